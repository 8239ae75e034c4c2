namespace Peldalio.Modules.Version
{
    partial class frmAbout
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnuOK;
        private System.Windows.Forms.MenuItem mnuGetUpdate;
        private System.Windows.Forms.Label lblVersionNo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mnuNewVersion;
        private System.Windows.Forms.MainMenu mainMenu2;
        private System.Windows.Forms.Label lblFendalixIndustries;
        private System.Windows.Forms.LinkLabel lnkPeldalioSeries;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuOK = new System.Windows.Forms.MenuItem();
            this.mnuGetUpdate = new System.Windows.Forms.MenuItem();
            this.lblVersionNo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuNewVersion = new System.Windows.Forms.MenuItem();
            this.mainMenu2 = new System.Windows.Forms.MainMenu();
            this.lblFendalixIndustries = new System.Windows.Forms.Label();
            this.lnkPeldalioSeries = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuOK);
            this.mainMenu1.MenuItems.Add(this.mnuGetUpdate);
            // 
            // mnuOK
            // 
            this.mnuOK.Text = "OK";
            this.mnuOK.Click += new System.EventHandler(this.mnuOK_Click);
            // 
            // mnuGetUpdate
            // 
            this.mnuGetUpdate.Text = "Check updates";
            this.mnuGetUpdate.Click += new System.EventHandler(this.mnuGetUpdate_Click);
            // 
            // lblVersionNo
            // 
            this.lblVersionNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVersionNo.Font = new System.Drawing.Font("Segoe Condensed", 8F, System.Drawing.FontStyle.Regular);
            this.lblVersionNo.Location = new System.Drawing.Point(0, 0);
            this.lblVersionNo.Name = "lblVersionNo";
            this.lblVersionNo.Size = new System.Drawing.Size(240, 16);
            this.lblVersionNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(54, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 113);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Lukk";
            // 
            // mnuNewVersion
            // 
            this.mnuNewVersion.Text = "Get Update";
            // 
            // mainMenu2
            // 
            this.mainMenu2.MenuItems.Add(this.menuItem1);
            this.mainMenu2.MenuItems.Add(this.mnuNewVersion);
            // 
            // lblFendalixIndustries
            // 
            this.lblFendalixIndustries.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFendalixIndustries.Font = new System.Drawing.Font("Segoe Condensed", 10F, System.Drawing.FontStyle.Regular);
            this.lblFendalixIndustries.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblFendalixIndustries.Location = new System.Drawing.Point(0, 251);
            this.lblFendalixIndustries.Name = "lblFendalixIndustries";
            this.lblFendalixIndustries.Size = new System.Drawing.Size(240, 17);
            this.lblFendalixIndustries.Text = "By Fendalix Industries";
            this.lblFendalixIndustries.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lnkPeldalioSeries
            // 
            this.lnkPeldalioSeries.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lnkPeldalioSeries.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lnkPeldalioSeries.ForeColor = System.Drawing.Color.FromArgb(0, 64, 192);
            this.lnkPeldalioSeries.Location = new System.Drawing.Point(0, 231);
            this.lnkPeldalioSeries.Name = "lnkPeldalioSeries";
            this.lnkPeldalioSeries.Size = new System.Drawing.Size(240, 20);
            this.lnkPeldalioSeries.TabIndex = 5;
            this.lnkPeldalioSeries.Text = "www.product-home.example";
            this.lnkPeldalioSeries.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnkPeldalioSeries.Click += new System.EventHandler(this.lnkPeldalioSeries_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lnkPeldalioSeries);
            this.Controls.Add(this.lblFendalixIndustries);
            this.Controls.Add(this.lblVersionNo);
            this.Controls.Add(this.pictureBox1);
            this.Menu = this.mainMenu1;
            this.Name = "frmAbout";
            this.Text = "Form1";
            this.Resize += new System.EventHandler(this.ResizeForm);
            this.ResumeLayout(false);
        }
    }
}
