using System;
using System.Windows.Forms;

namespace SELVAZO.CORE
{
    /// <summary>
    /// Shows the wait cursor (or the "application starting" one) on a window while a using block
    /// runs, and the cursor it had before when the block ends.
    /// </summary>
    public class CursorWait : IDisposable
    {
        private readonly Control _control;
        private readonly Cursor _previous;
        private readonly bool _application;

        public CursorWait(Control control, bool appStarting = false, bool applicationCursor = false)
        {
            _control = control;
            _previous = control.Cursor;
            _application = applicationCursor;
            Cursor cursor = appStarting ? Cursors.AppStarting : Cursors.WaitCursor;
            control.Cursor = cursor;
            if (applicationCursor)
                Cursor.Current = cursor;
        }

        public void Dispose()
        {
            _control.Cursor = _previous;
            if (_application)
                Cursor.Current = Cursors.Default;
        }
    }
}
