// Stand-in for DevComponents DotNetBar (Dpi), written from this program's callers.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Sizes scaled to the screen's DPI.</summary>
    public static class Dpi
    {
        private static float? _factor;

        /// <summary>Screen DPI over 96.</summary>
        public static float Factor
        {
            get
            {
                if (_factor == null)
                {
                    try
                    {
                        using (var g = Graphics.FromHwnd(System.IntPtr.Zero)) _factor = g.DpiY / 96f;
                    }
                    catch
                    {
                        _factor = 1f;
                    }
                }
                return _factor.Value;
            }
        }

        public static int Height(int pixels) { return (int)(pixels * Factor); }

        public static int Width(int pixels) { return (int)(pixels * Factor); }

        public static int Height14 { get { return Height(14); } }
    }
}
