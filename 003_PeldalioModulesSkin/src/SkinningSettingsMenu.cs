/*
 * Builds a skinned menu screen from a list of ButtonInfo rows. Show stores the menu ID and rows,
 * sets the heading and menu texts, and rebuilds the row panel through CreateRow. Each row becomes
 * a docked Label whose font, colours and height follow the row's kind. A choosable row, like the
 * two menu items, reports its presses through ButtonPress, and form activation reaches
 * FormGotFocus. A deriving screen overrides these hooks and may read _menuID and _buttons, which
 * every Show call replaces.
 */
namespace Peldalio.Modules.Skin
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// How a text row of a SkinningSettingsMenu is written.
    /// </summary>
    public enum FontFormatType
    {
        /// <summary>
        /// CreateRow maps each value to a font and alignment. Heading is 12-point bold and centred.
        /// HeadingMinus1ColorWhite is 10-point bold, white on the skin's dark colour, left-aligned.
        /// Text is 9-point regular and centred. TextLeftAlign falls to the default case: 9-point
        /// regular, left-aligned.
        /// </summary>
        Heading,
        HeadingMinus1ColorWhite,
        Text,
        TextLeftAlign
    }

    /// <summary>
    /// One row of a SkinningSettingsMenu: blank, a text row, or a row the user can choose.
    /// </summary>
    public class ButtonInfo
    {
        /// <summary>
        /// The string fields default to "" because CreateRow tests their Length without any null
        /// check.
        /// </summary>
        public string ID = "";
        public string Heading = "";
        public string Info = "";
        public string Description = "";
        public string Icon = "";
        /// <summary>
        /// These defaults, with an empty Heading, are what CreateRow treats as a blank 8-pixel
        /// spacer row.
        /// </summary>
        public FontFormatType FontFormat = FontFormatType.Text;
        public bool Choosable = false;

        /// <summary>
        /// A blank row.
        /// </summary>
        public ButtonInfo()
        {
        }

        /// <summary>
        /// A plain text row is never choosable, so it gets no click handler. An empty Text with
        /// FontFormatType.Text gives the same spacer as the parameterless constructor; any other
        /// format still gives a measured, formatted row.
        /// </summary>
        public ButtonInfo(string Text, FontFormatType FontFormat)
        {
            this.Heading = Text;
            this.FontFormat = FontFormat;
        }

        /// <summary>
        /// A row that can be chosen. Heading and Info share its first line, Description comes below;
        /// Icon is a file in the menu's icon folder.
        /// </summary>
        public ButtonInfo(string ID, string Heading, string Info, string Description, string Icon)
        {
            // ButtonPress receives the row's position in the Buttons, not this ID, so a screen
            // that wants the ID has to look the row up by that index.
            this.ID = ID;
            this.Heading = Heading;
            this.Info = Info;
            this.Description = Description;
            this.Icon = Icon;
            this.Choosable = true;
        }
    }

    public class Buttons : List<ButtonInfo>
    {
        /// <summary>
        /// Takes the same index that ButtonPress reports for a chosen row. Like the List indexer,
        /// an index out of range throws ArgumentOutOfRangeException.
        /// </summary>
        public ButtonInfo Find_byIndex(int Index)
        {
            return this[Index];
        }
    }

    /// <summary>
    /// A skinned menu screen: a heading, one row per ButtonInfo and two menu items. Deriving
    /// screens get the presses through ButtonPress: -10 is the left menu, -20 the right menu, and a
    /// chosen row gives its index in the Buttons.
    /// </summary>
    public class SkinningSettingsMenu : Form
    {
        /// <summary>
        /// Both fields are set by each Show call. _buttons refers to the caller's own list object,
        /// so later changes to that list are seen here without a new Show.
        /// </summary>
        protected string _menuID = "";
        protected Buttons _buttons = new Buttons();

        private MainMenu mnuMain;
        private MenuItem mnuLeft;
        private MenuItem mnuRight;
        private Label lblHeading;
        private Label lblProgress;
        private Panel pnlRows;

        /// <summary>
        /// Builds the controls in code. The order of Controls.Add matters because docking is
        /// applied from the last-added control backwards.
        /// </summary>
        public SkinningSettingsMenu()
        {
            this.mnuMain = new MainMenu();
            this.mnuLeft = new MenuItem();
            this.mnuRight = new MenuItem();
            this.lblHeading = new Label();
            this.lblProgress = new Label();
            this.pnlRows = new Panel();
            this.SuspendLayout();
            this.mnuMain.MenuItems.Add(this.mnuLeft);
            this.mnuMain.MenuItems.Add(this.mnuRight);
            // The menu items send the fixed IDs through ButtonPress, while rows send their
            // non-negative index, so the two ranges can't clash.
            this.mnuLeft.Click += delegate { ButtonPress(-10); };
            this.mnuRight.Click += delegate { ButtonPress(-20); };
            this.lblHeading.Dock = DockStyle.Top;
            this.lblHeading.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblHeading.Height = 24;
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // lblProgress fills the same area as pnlRows and stays hidden until
            // ProgressBar_justText brings it to the front.
            this.lblProgress.Dock = DockStyle.Fill;
            this.lblProgress.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblProgress.TextAlign = ContentAlignment.MiddleCenter;
            this.lblProgress.Visible = false;
            this.pnlRows.AutoScroll = true;
            this.pnlRows.Dock = DockStyle.Fill;
            // Sizes here are 96 DPI design units; AutoScaleMode.Dpi rescales them on screens with
            // a different DPI.
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.pnlRows);
            // lblHeading is added last so it docks first and takes the top strip. pnlRows and
            // lblProgress then fill what is left below it.
            this.Controls.Add(this.lblHeading);
            this.Menu = this.mnuMain;
            // Activated fires each time the form becomes active again, for example when the user
            // comes back to it from another window.
            this.Activated += delegate(object sender, EventArgs e) { FormGotFocus(sender, e); };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The short overload turns icons off: the folder is empty, the sizes are 0 and ShowIcons
        /// is false.
        /// </summary>
        public void Show(string MenuID, string Heading, Buttons Buttons, string MenuLeft, string MenuRight)
        {
            this.Show(MenuID, Heading, Buttons, MenuLeft, MenuRight, "", 0, 0, false);
        }

        /// <summary>
        /// With ShowIcons, each chosable row keeps room for an IconWidth x IconHeight icon, drawn
        /// from the row's Icon file in IconFolder where it has one.
        /// </summary>
        public void Show(string MenuID, string Heading, Buttons Buttons, string MenuLeft, string MenuRight,
                         string IconFolder, int IconWidth, int IconHeight, bool ShowIcons)
        {
            _menuID = MenuID;
            _buttons = Buttons;
            this.lblHeading.Text = Heading;
            this.mnuLeft.Text = MenuLeft;
            this.mnuRight.Text = MenuRight;
            // Only the right menu item can be disabled, and only when its text is empty; the left
            // item always stays enabled.
            this.mnuRight.Enabled = MenuRight.Length > 0;
            // The skin colours are read on every Show, so a skin change shows up the next time any
            // menu is shown.
            this.BackColor = Skin.GetBackgroundColor();
            this.ForeColor = Skin.GetTextColor();
            Skin.ApplySkin2HeadingLabel(this.lblHeading);
            Skin.ApplySkin2TextLabel(this.lblProgress);

            this.pnlRows.SuspendLayout();
            this.pnlRows.Controls.Clear();
            // Text is measured for the panel width minus a scroll bar. With a 240-pixel panel and
            // a 16-pixel bar, text wraps at 224, so row heights hold whether or not the bar
            // appears.
            int width = this.pnlRows.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            // Rows docked to the top stack from the last one added, so they are added in reverse.
            for (int index = Buttons.Count - 1; index >= 0; index--)
            {
                // Without icons both sizes become 0. CreateRow then adds no icon padding, and its
                // minimum height IconHeight + 2 falls to 2.
                this.pnlRows.Controls.Add(CreateRow(Buttons[index], index, width, IconFolder, ShowIcons ? IconWidth : 0, ShowIcons ? IconHeight : 0));
            }
            this.pnlRows.ResumeLayout();
            // Clears any wait text left from an earlier use. Refresh then paints the form straight
            // away instead of waiting for the next paint message.
            ProgressBar_hide();
            base.Show();
            this.Refresh();
        }

        /// <summary>
        /// For a choosable row with Heading "Sound", Info "On" and Description "Beeps", the text is
        /// "Sound  On", a new line, then "Beeps". Its height is the larger of the wrapped text
        /// height + 6 and IconHeight + 2: a 28-pixel text with 32-pixel icons gives max(34, 34) =
        /// 34.
        /// </summary>
        private Label CreateRow(ButtonInfo Button, int Index, int Width, string IconFolder, int IconWidth, int IconHeight)
        {
            Label row = new Label();
            row.Dock = DockStyle.Top;
            Skin.ApplySkin2TextLabel(row);
            if (Button.Choosable)
            {
                row.Text = Button.Heading + (Button.Info.Length > 0 ? "  " + Button.Info : "")
                         + (Button.Description.Length > 0 ? Environment.NewLine + Button.Description : "");
                row.Font = new Font("Tahoma", 9F, FontStyle.Bold);
                row.TextAlign = ContentAlignment.MiddleLeft;
                Skin.SetHighlightLabelColors(row);
                row.Cursor = Cursors.Hand;
                // Each row's handler keeps its own Index parameter, so each row reports its own
                // position.
                row.Click += delegate { ButtonPress(Index); };
                if (IconWidth > 0)
                {
                    // The padding is kept even when no icon file is drawn, so the text of every
                    // choosable row starts at the same place.
                    row.Padding = new Padding(IconWidth + 2, 0, 0, 0);
                    string iconFile = Path.Combine(IconFolder, Button.Icon);
                    // A missing or unnamed icon file is skipped without any message; the row then
                    // shows only its text.
                    if (Button.Icon.Length > 0 && File.Exists(iconFile))
                    {
                        row.Image = new Bitmap(Image.FromFile(iconFile), IconWidth, IconHeight);
                        row.ImageAlign = ContentAlignment.MiddleLeft;
                    }
                }
            }
            else if (Button.Heading.Length == 0 && Button.FontFormat == FontFormatType.Text)
            {
                // Returns early so the fixed 8-pixel height is not replaced by a measured one.
                row.Height = 8;
                return row;
            }
            else
            {
                row.Text = Button.Heading;
                switch (Button.FontFormat)
                {
                    case FontFormatType.Heading:
                        row.Font = new Font("Tahoma", 12F, FontStyle.Bold);
                        row.TextAlign = ContentAlignment.MiddleCenter;
                        break;
                    case FontFormatType.HeadingMinus1ColorWhite:
                        row.Font = new Font("Tahoma", 10F, FontStyle.Bold);
                        row.BackColor = Skin.DarkColor();
                        row.ForeColor = Color.White;
                        row.TextAlign = ContentAlignment.MiddleLeft;
                        break;
                    case FontFormatType.Text:
                        row.Font = new Font("Tahoma", 9F, FontStyle.Regular);
                        row.TextAlign = ContentAlignment.MiddleCenter;
                        break;
                    default:
                        row.Font = new Font("Tahoma", 9F, FontStyle.Regular);
                        row.TextAlign = ContentAlignment.MiddleLeft;
                        break;
                }
            }
            // A proposed height of 0 leaves the height open for WordBreak. Math.Max keeps the
            // width at least 1 when the padding is wider than the row.
            Size text = TextRenderer.MeasureText(row.Text, row.Font, new Size(Math.Max(1, Width - row.Padding.Left), 0), TextFormatFlags.WordBreak);
            row.Height = Math.Max(text.Height + 6, IconHeight + 2);
            return row;
        }

        /// <summary>
        /// Shows a wait text over the rows until ProgressBar_hide or the next Show.
        /// </summary>
        public void ProgressBar_justText(string Text)
        {
            // The text stays on top of the rows until it is hidden; Refresh paints it at once.
            this.lblProgress.Text = Text;
            this.lblProgress.Visible = true;
            this.lblProgress.BringToFront();
            this.Refresh();
        }

        /// <summary>
        /// Only hides the label and keeps its text. Show calls this on every display.
        /// </summary>
        public void ProgressBar_hide()
        {
            this.lblProgress.Visible = false;
        }

        /// <summary>
        /// The default does nothing. An override receives -10, -20, or the index of a chosen row.
        /// </summary>
        protected virtual void ButtonPress(int ButtonID)
        {
        }

        protected virtual void FormGotFocus(object sender, EventArgs e)
        {
        }

        protected virtual void OptionButtonChanged(int OldIndex, int NewIndex)
        {
        }

        protected virtual void CheckButtonClicked(int buttonIndex)
        {
        }

        public virtual void Skin_BackButtonPressed(int ButtonID)
        {
        }

        protected virtual void TimerMain_Tick(object sender, EventArgs e)
        {
        }

        protected virtual void txt_KeyDown(KeyEventArgs e)
        {
        }

        protected virtual void txt_TextHasChanged(string NewText)
        {
        }
    }
}
