namespace Peldalio.Modules.Help
{
    partial class frmHelp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        /// <summary>
        /// Replaced in Show by the English or Norwegian label.
        /// </summary>
        private System.Windows.Forms.MenuItem mnuLeft;
        /// <summary>
        /// Show sets the text and enabled state from the number of pages.
        /// </summary>
        private System.Windows.Forms.MenuItem mnuRight;
        /// <summary>
        /// Show overwrites the pager height, scrollbar width, colours and gradient end colour set
        /// for this control in InitializeComponent.
        /// </summary>
        private Resco.Controls.DetailView.DetailView dviInfoText;
        /// <summary>
        /// The items from here to SharedInfo are designer placeholders. Show clears them before
        /// adding the manual's pages.
        /// </summary>
        private Resco.Controls.DetailView.Item gen_heading;
        private Resco.Controls.DetailView.Item gen_info;
        private Resco.Controls.DetailView.Item gen_info2;
        private Resco.Controls.DetailView.Item gen_info3;
        private Resco.Controls.DetailView.Item gen_info4;
        private Resco.Controls.DetailView.ItemPageBreak Locations;
        private Resco.Controls.DetailView.Item cid_heading;
        private Resco.Controls.DetailView.Item cid_general;
        private Resco.Controls.DetailView.Item cid_info2;
        private Resco.Controls.DetailView.Item cid_info3;
        private Resco.Controls.DetailView.ItemPageBreak Basestations;
        private Resco.Controls.DetailView.Item sta_heading;
        private Resco.Controls.DetailView.Item sta_general;
        private Resco.Controls.DetailView.Item sta_general2;
        private Resco.Controls.DetailView.Item sta_general3;
        private Resco.Controls.DetailView.ItemPageBreak Stations;
        private Resco.Controls.DetailView.Item sha_heading;
        private Resco.Controls.DetailView.Item sha_general;
        private Resco.Controls.DetailView.Item sha_general2;
        private Resco.Controls.DetailView.Item sha_general3;
        private Resco.Controls.DetailView.ItemPageBreak SharedInfo;

        #region Windows Mobile / Windows Standard code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuLeft = new System.Windows.Forms.MenuItem();
            this.mnuRight = new System.Windows.Forms.MenuItem();
            this.dviInfoText = new Resco.Controls.DetailView.DetailView();
            this.gen_heading = new Resco.Controls.DetailView.Item();
            this.gen_info = new Resco.Controls.DetailView.Item();
            this.gen_info2 = new Resco.Controls.DetailView.Item();
            this.gen_info3 = new Resco.Controls.DetailView.Item();
            this.gen_info4 = new Resco.Controls.DetailView.Item();
            this.Locations = new Resco.Controls.DetailView.ItemPageBreak();
            this.cid_heading = new Resco.Controls.DetailView.Item();
            this.cid_general = new Resco.Controls.DetailView.Item();
            this.cid_info2 = new Resco.Controls.DetailView.Item();
            this.cid_info3 = new Resco.Controls.DetailView.Item();
            this.Basestations = new Resco.Controls.DetailView.ItemPageBreak();
            this.sta_heading = new Resco.Controls.DetailView.Item();
            this.sta_general = new Resco.Controls.DetailView.Item();
            this.sta_general2 = new Resco.Controls.DetailView.Item();
            this.sta_general3 = new Resco.Controls.DetailView.Item();
            this.Stations = new Resco.Controls.DetailView.ItemPageBreak();
            this.sha_heading = new Resco.Controls.DetailView.Item();
            this.sha_general = new Resco.Controls.DetailView.Item();
            this.sha_general2 = new Resco.Controls.DetailView.Item();
            this.sha_general3 = new Resco.Controls.DetailView.Item();
            this.SharedInfo = new Resco.Controls.DetailView.ItemPageBreak();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuLeft);
            this.mainMenu1.MenuItems.Add(this.mnuRight);
            // 
            // mnuLeft
            // 
            this.mnuLeft.Text = "Lukk Hjelp";
            this.mnuLeft.Click += new System.EventHandler(this.mnuLeft_Click);
            // 
            // mnuRight
            // 
            this.mnuRight.Text = "==>";
            this.mnuRight.Click += new System.EventHandler(this.mnuRight_Click);
            // 
            // dviInfoText
            // 
            this.dviInfoText.BackColor = System.Drawing.Color.Black;
            this.dviInfoText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dviInfoText.ForeColor = System.Drawing.Color.White;
            this.dviInfoText.GradientBackColor = new Resco.Controls.DetailView.GradientColor(System.Drawing.Color.Black, System.Drawing.Color.Purple, Resco.Controls.DetailView.FillDirection.TopToBottom);
            this.dviInfoText.Items.Add(this.gen_heading);
            this.dviInfoText.Items.Add(this.gen_info);
            this.dviInfoText.Items.Add(this.gen_info2);
            this.dviInfoText.Items.Add(this.gen_info3);
            this.dviInfoText.Items.Add(this.gen_info4);
            this.dviInfoText.Items.Add(this.Locations);
            this.dviInfoText.Items.Add(this.cid_heading);
            this.dviInfoText.Items.Add(this.cid_general);
            this.dviInfoText.Items.Add(this.cid_info2);
            this.dviInfoText.Items.Add(this.cid_info3);
            this.dviInfoText.Items.Add(this.Basestations);
            this.dviInfoText.Items.Add(this.sta_heading);
            this.dviInfoText.Items.Add(this.sta_general);
            this.dviInfoText.Items.Add(this.sta_general2);
            this.dviInfoText.Items.Add(this.sta_general3);
            this.dviInfoText.Items.Add(this.Stations);
            this.dviInfoText.Items.Add(this.sha_heading);
            this.dviInfoText.Items.Add(this.sha_general);
            this.dviInfoText.Items.Add(this.sha_general2);
            this.dviInfoText.Items.Add(this.sha_general3);
            this.dviInfoText.Items.Add(this.SharedInfo);
            this.dviInfoText.LabelWidth = 51;
            this.dviInfoText.Location = new System.Drawing.Point(0, 0);
            this.dviInfoText.Name = "dviInfoText";
            this.dviInfoText.PagerHeight = 14;
            this.dviInfoText.ScrollbarWidth = 7;
            this.dviInfoText.Size = new System.Drawing.Size(240, 294);
            this.dviInfoText.TabIndex = 64;
            this.dviInfoText.TouchScrolling = true;
            this.dviInfoText.TouchSensitivity = 8;
            this.dviInfoText.UseGradient = true;
            this.dviInfoText.PageChanged += new System.EventHandler(this.dviInfoText_PageChanged);
            this.dviInfoText.PageChanging += new Resco.Controls.DetailView.PageChangingEventHandler(this.dviInfoText_PageChanging);
            this.dviInfoText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dviInfoText_KeyDown);
            // 
            // gen_heading
            // 
            this.gen_heading.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.gen_heading.LabelHeight = 0;
            this.gen_heading.Name = "gen_heading";
            this.gen_heading.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.gen_heading.Text = "Lokasjoner";
            this.gen_heading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gen_heading.TextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.gen_heading.TextForeColor = System.Drawing.Color.Transparent;
            // 
            // gen_info
            // 
            this.gen_info.Height = 0;
            this.gen_info.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.gen_info.Label = "Lokasjoner gjør det mulig å automatisk vise informasjon, utfra \"hvor du befinner de" +
                "g\".";
            this.gen_info.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.gen_info.LabelAutoHeight = true;
            this.gen_info.LabelForeColor = System.Drawing.Color.White;
            this.gen_info.Name = "gen_info";
            this.gen_info.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.gen_info.TextForeColor = System.Drawing.Color.Transparent;
            // 
            // gen_info2
            // 
            this.gen_info2.AutoHeight = true;
            this.gen_info2.Height = 48;
            this.gen_info2.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.gen_info2.LabelHeight = 2;
            this.gen_info2.Name = "gen_info2";
            this.gen_info2.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.gen_info2.Text = "Når du er hjemme, så ønsker du å automtisk få opp info for en stasjon, og når du " +
                "er på jobben en annen.";
            this.gen_info2.TextForeColor = System.Drawing.Color.Transparent;
            // 
            // gen_info3
            // 
            this.gen_info3.AutoHeight = true;
            this.gen_info3.Height = 48;
            this.gen_info3.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.gen_info3.LabelHeight = 0;
            this.gen_info3.Name = "gen_info3";
            this.gen_info3.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.gen_info3.Text = "Du kan selv fritt bestemme hva dine lokasjoner skal hete, men et tips er f.eks \"Hj" +
                "emme\", \"Jobben\", \"Hytta\", \"Skolen\", osv.";
            this.gen_info3.TextForeColor = System.Drawing.Color.Transparent;
            // 
            // gen_info4
            // 
            this.gen_info4.AutoHeight = true;
            this.gen_info4.Height = 33;
            this.gen_info4.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.gen_info4.LabelHeight = 0;
            this.gen_info4.Name = "gen_info4";
            this.gen_info4.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.gen_info4.Text = "Bruk piltastene for å bla mellom hjelp-sidene (eller klikk menyknappen \"==>\").";
            this.gen_info4.TextForeColor = System.Drawing.Color.Transparent;
            // 
            // Locations
            // 
            this.Locations.Name = "Locations";
            this.Locations.Text = "Lokasjoner";
            // 
            // cid_heading
            // 
            this.cid_heading.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.cid_heading.LabelHeight = 0;
            this.cid_heading.Name = "cid_heading";
            this.cid_heading.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.cid_heading.Text = "Basestasjon / CellID";
            this.cid_heading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cid_heading.TextBackColor = System.Drawing.Color.Black;
            this.cid_heading.TextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.cid_heading.TextForeColor = System.Drawing.Color.White;
            // 
            // cid_general
            // 
            this.cid_general.AutoHeight = true;
            this.cid_general.Height = 48;
            this.cid_general.LabelHeight = 0;
            this.cid_general.Name = "cid_general";
            this.cid_general.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.cid_general.Text = "Du kan linke en lokasjon mot CellID\'r/basestasjon. Det er dette som gjør det mulig" +
                " å automatisk \"vite hvor du er hen\".";
            this.cid_general.TextBackColor = System.Drawing.Color.White;
            // 
            // cid_info2
            // 
            this.cid_info2.AutoHeight = true;
            this.cid_info2.Height = 48;
            this.cid_info2.LabelHeight = 0;
            this.cid_info2.Name = "cid_info2";
            this.cid_info2.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.cid_info2.Text = "Det ofte er mer enn en basestasjon på hver lokasjon (sjelden mer enn 3).  Du kan d" +
                "og linke så mange du vil (større område).";
            this.cid_info2.TextBackColor = System.Drawing.Color.White;
            // 
            // cid_info3
            // 
            this.cid_info3.AutoHeight = true;
            this.cid_info3.Height = 63;
            this.cid_info3.LabelHeight = 0;
            this.cid_info3.Name = "cid_info3";
            this.cid_info3.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.cid_info3.Text = "Hvis programmet ikke alltid \"skjønner\" at du f.eks. er \"hjemme\", så forsøk å link" +
                "e mot basestasjoner igjen, og du vil tilslutt ha alle CellID\'r i området.";
            this.cid_info3.TextBackColor = System.Drawing.Color.White;
            // 
            // Basestations
            // 
            this.Basestations.Name = "Basestations";
            this.Basestations.Text = "Basestasjoner";
            // 
            // sta_heading
            // 
            this.sta_heading.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.sta_heading.LabelHeight = 0;
            this.sta_heading.Name = "sta_heading";
            this.sta_heading.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sta_heading.Text = "Stations";
            this.sta_heading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sta_heading.TextBackColor = System.Drawing.Color.Black;
            this.sta_heading.TextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.sta_heading.TextForeColor = System.Drawing.Color.White;
            // 
            // sta_general
            // 
            this.sta_general.AutoHeight = true;
            this.sta_general.Height = 33;
            this.sta_general.LabelHeight = 0;
            this.sta_general.Name = "sta_general";
            this.sta_general.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sta_general.Text = "Og siste brikke i puslespillet er å linke en lokasjon mot en stasjon.";
            this.sta_general.TextBackColor = System.Drawing.Color.White;
            // 
            // sta_general2
            // 
            this.sta_general2.AutoHeight = true;
            this.sta_general2.Height = 48;
            this.sta_general2.LabelHeight = 0;
            this.sta_general2.Name = "sta_general2";
            this.sta_general2.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sta_general2.Text = "Og da kan programmet automatisk vise denne stasjonen ved oppstart når du er på ak" +
                "kurat den lokasjonen.";
            this.sta_general2.TextBackColor = System.Drawing.Color.White;
            // 
            // sta_general3
            // 
            this.sta_general3.AutoHeight = true;
            this.sta_general3.Height = 18;
            this.sta_general3.LabelHeight = 0;
            this.sta_general3.Name = "sta_general3";
            this.sta_general3.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sta_general3.Text = "Og livet ditt blir bittelittegranne enklere! :-)";
            this.sta_general3.TextBackColor = System.Drawing.Color.White;
            // 
            // Stations
            // 
            this.Stations.Name = "Stations";
            this.Stations.Text = "Stasjoner";
            // 
            // sha_heading
            // 
            this.sha_heading.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.sha_heading.LabelHeight = 0;
            this.sha_heading.Name = "sha_heading";
            this.sha_heading.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sha_heading.Text = "Informasjonen deles";
            this.sha_heading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sha_heading.TextBackColor = System.Drawing.Color.Black;
            this.sha_heading.TextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.sha_heading.TextForeColor = System.Drawing.Color.White;
            // 
            // sha_general
            // 
            this.sha_general.AutoHeight = true;
            this.sha_general.Height = 63;
            this.sha_general.LabelHeight = 0;
            this.sha_general.Name = "sha_general";
            this.sha_general.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sha_general.Text = "Selve lokasjonsinformasjon (dvs. \"navn\" og \"linkede GsmTårn\") deles mellom alle Tr" +
                "ineSeries programmer som bruker lokasjoner.";
            this.sha_general.TextBackColor = System.Drawing.Color.White;
            // 
            // sha_general2
            // 
            this.sha_general2.AutoHeight = true;
            this.sha_general2.Height = 63;
            this.sha_general2.LabelHeight = 0;
            this.sha_general2.Name = "sha_general2";
            this.sha_general2.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sha_general2.Text = "Det vil si at når du f.eks har laget en lokasjon som heter \"Hjemme\" i Peldalio-I-Fart" +
                "a, så vil denne lokasjonen også dukke opp i PeldalioPåHjul.";
            this.sha_general2.TextBackColor = System.Drawing.Color.White;
            // 
            // sha_general3
            // 
            this.sha_general3.AutoHeight = true;
            this.sha_general3.Height = 33;
            this.sha_general3.LabelHeight = 0;
            this.sha_general3.Name = "sha_general3";
            this.sha_general3.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
            this.sha_general3.Text = "...så da er det bare å sette i gang og definere et par lokasjoner! ;-)";
            this.sha_general3.TextBackColor = System.Drawing.Color.White;
            // 
            // SharedInfo
            // 
            this.SharedInfo.Name = "SharedInfo";
            this.SharedInfo.Text = "Info deles";
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.dviInfoText);
            this.Location = new System.Drawing.Point(0, 0);
            this.Menu = this.mainMenu1;
            this.Name = "frmHelp";
            this.Text = "Help";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
