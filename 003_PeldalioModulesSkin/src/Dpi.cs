namespace Peldalio.Modules.Skin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Sizes in the code are design units for a 96 DPI screen. Convert scales them to the real DPI
    /// of the screen, the same way AutoScaleMode.Dpi scales the forms.
    /// </summary>
    public static class Dpi
    {
        private const float DesignDpi = 96F;
        private static float _screenDpi = 0F;

        /// <summary>
        /// Takes the DPI of the screen the form is shown on; Convert scales by it from then on.
        /// </summary>
        public static void Set(Form Form2Scale)
        {
            using (Graphics g = Form2Scale.CreateGraphics())
            {
                _screenDpi = g.DpiX;
            }
        }

        public static int Convert(int DesignUnits)
        {
            return (int)(DesignUnits * ScreenDpi() / DesignDpi);
        }

        /// <summary>
        /// The DPI taken by Set, else that of the primary screen.
        /// </summary>
        internal static float ScreenDpi()
        {
            if (_screenDpi == 0F)
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    _screenDpi = g.DpiX;
                }
            }
            return _screenDpi;
        }
    }
}
