using System.Runtime.InteropServices;

namespace BrowserPasswordCheckerDll
{
    /// <summary>
    /// Sequential layout keeps the fields in declared order so the struct can be marshalled to
    /// native window code; reordering them would misread the data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MINMAXINFO
    {
        public POINT ptReserved;
        public POINT ptMaxSize;
        public POINT ptMaxPosition;
        public POINT ptMinTrackSize;
        public POINT ptMaxTrackSize;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// Determines if a window is docked and if so, on which side of the screen it is docked. 
    /// </summary>
    public enum WindowDockPosition
    {
        Undocked,
        Left,
        Right
    }

    /// <summary>
    /// Determines the Monitor that should be used when the GetMonitorInfo function is called
    /// <see cref="http://msdn.microsoft.com/en-us/library/dd145064(v=VS.85).aspx"/>
    /// </summary>
    enum MonitorOptions : uint
    {
        /// <summary>
        /// Zero asks for no monitor when the window lies off every display.
        /// </summary>
        MONITOR_DEFAULTTONULL = 0x00000000,
        MONITOR_DEFAULTTOPRIMARY = 0x00000001,
        MONITOR_DEFAULTTONEAREST = 0x00000002
    }
}
