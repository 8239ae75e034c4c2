/*
 * Shows the program's version number and date from Cache, with menu text in English or Norwegian,
 * and a link that opens the product web page. Check updates hides this form and hands control to a
 * new frmMainmenu that has this form as its Owner. OK shows this form's own Owner again and then
 * closes. Resizing keeps the picture square between the version label and the link.
 */
using System;
using System.Windows.Forms;

namespace Peldalio.Modules.Version
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Menu text and version label are set on every display, so a language change made since
        /// the last display is picked up.
        /// </summary>
        public void Show()
        {
            // Display labels according to language selection
            if (Cache.Language == Cache.LanguageSelection.English)
            {
                this.mnuGetUpdate.Text = "Check updates";
            }
            else
            {   // Norwegian default
                this.mnuGetUpdate.Text = "NY versjon?";
            }


            mnuGetUpdate.Enabled = true;
            lblVersionNo.Text = "Ver " + Cache.VersionNo + " (" + Cache.VersionDate + ")";

            base.Show();
        }

        public new void Close() 
        {
            base.Close();
        }

        private void ResizeForm(object sender, EventArgs e)
        {
            // With the designer layout, the link top of 231 minus the label height of 16 leaves
            // 215, so the picture becomes 215 by 215 at top 16, and its left is 120 - 107 = 13.
            int _padding = lnkPeldalioSeries.Top - lblVersionNo.Height;

            pictureBox1.Top = lblVersionNo.Height;
            pictureBox1.Height = _padding;
            pictureBox1.Width = pictureBox1.Height;

            // Keeps the picture square and inside the form when the form is narrower than the free
            // height.
            if (pictureBox1.Width > this.Width)
            {
                pictureBox1.Width = this.Width;
                pictureBox1.Height = this.Width;
            }
            pictureBox1.Left = this.Width / 2 - pictureBox1.Width / 2;
        }

        #region -- events ----
        // ====================================================================
        //  Events
        // ====================================================================

        private void mnuOK_Click(object sender, EventArgs e)
        {
            // Owner must be set by whoever opened this form before OK is chosen.
            Owner.Show();
            Close();
        }

        private void mnuGetUpdate_Click(object sender, EventArgs e)
        { // Contact server for new version
            frmMainmenu c = new frmMainmenu();
            c.Owner = this;
            c.Text = this.Text;
            // This form is hidden rather than closed, because the version check keeps it as the
            // form to return to.
            this.Hide();
            c.ManualVersionCheckMenu_show(this); // check for new version...
        }

        private void lnkPeldalioSeries_Click(object sender, EventArgs e)
        {            
            // Cerate message bilingvually
            if (Cache.Language == Cache.LanguageSelection.English)
            {
                // The version label shows the status while the page opens and is cleared
                // afterwards.
                Peldalio.Modules.Skin.GUI.UpdateStatusLabel(lblVersionNo, "Opening webpage...", true);
            }
            else
            {   // Norwegian default
                Peldalio.Modules.Skin.GUI.UpdateStatusLabel(lblVersionNo, "Åpner websiden...", true);
            }

            Core.Version.GotoPeldalioSeries();

            Peldalio.Modules.Skin.GUI.UpdateStatusLabel(lblVersionNo, "", false);
        }
        #endregion
    }
}
