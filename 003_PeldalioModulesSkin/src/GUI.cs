namespace Peldalio.Modules.Skin
{
    using System.Windows.Forms;

    public static class GUI
    {
        /// <summary>
        /// High resolution (VGA) screens have twice the design DPI and want the large fonts.
        /// </summary>
        public static bool wantsLarge()
        {
            return Dpi.ScreenDpi() >= 192F;
        }

        /// <summary>
        /// While ShowStatus is true the text is shown in the skin's status colours; false gives
        /// the label its plain colours back.
        /// </summary>
        public static void UpdateStatusLabel(Label StatusLabel, string Text, bool ShowStatus)
        {
            if (ShowStatus)
            {
                Skin.SetStatusLabelColors(StatusLabel);
            }
            else
            {
                StatusLabel.ResetBackColor();
                StatusLabel.ResetForeColor();
            }
            StatusLabel.Text = Text;
            StatusLabel.Refresh();
        }
    }
}
