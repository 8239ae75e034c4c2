namespace Peldalio.Modules.Version
{
    partial class frmUpdater
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnuLeft;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblDataUpdated;
        private System.Windows.Forms.Timer tmrStartup;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuLeft = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblDataUpdated = new System.Windows.Forms.Label();
            this.tmrStartup = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuLeft);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // mnuLeft
            // 
            this.mnuLeft.Text = "Tilbake";
            this.mnuLeft.Click += new System.EventHandler(this.mnuLeft_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "";
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(3, 79);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(237, 39);
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeading.ForeColor = System.Drawing.Color.White;
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(240, 20);
            this.lblHeading.Text = "Oppgradere til ny versjon";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblStatus.Location = new System.Drawing.Point(0, 47);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(240, 24);
            this.lblStatus.Text = "Kobler opp...";
            // 
            // lblDataUpdated
            // 
            this.lblDataUpdated.ForeColor = System.Drawing.Color.White;
            this.lblDataUpdated.Location = new System.Drawing.Point(0, 135);
            this.lblDataUpdated.Name = "lblDataUpdated";
            this.lblDataUpdated.Size = new System.Drawing.Size(240, 16);
            this.lblDataUpdated.Text = "(123 av 4832 bytes)";
            this.lblDataUpdated.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tmrStartup
            // 
            this.tmrStartup.Enabled = true;
            this.tmrStartup.Tick += new System.EventHandler(this.tmrStartup_Tick);
            // 
            // frmUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblDataUpdated);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lblHeading);
            this.ForeColor = System.Drawing.Color.White;
            this.Menu = this.mainMenu1;
            this.Name = "frmUpdater";
            this.Resize += new System.EventHandler(this.frmUpdater_Resize);
            this.ResumeLayout(false);
        }
    }
}
