using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;

namespace SELVAZO
{
    /// <summary>
    /// Lets the user pick one customer out of several that match; CustomerUID gives the Id of the
    /// choice, 0 when none was chosen.
    /// </summary>
    public class customerfilter : Form
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
        private readonly Button _ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public customerfilter(IEnumerable<Customer> customers)
        {
            Text = "Select a person";
            Width = 420;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            _list.DisplayMember = "Value";
            _list.ValueMember = "Key";
            _list.DataSource = customers.Select(c => new KeyValuePair<int, string>(c.Id, c.Name + "  " + c.Email + "  " + c.Mobile + "  " + c.CustomerUID)).ToList();
            _list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            Controls.Add(_list);
            Controls.Add(_ok);
            AcceptButton = _ok;
        }

        public int CustomerUID()
        {
            return _list.SelectedValue is int id ? id : 0;
        }
    }
}
