using System.Runtime.InteropServices;

namespace SELVAZO
{
    /// <summary>What User32's GetLastInputInfo fills: its own size and the tick of the last input.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }
}
