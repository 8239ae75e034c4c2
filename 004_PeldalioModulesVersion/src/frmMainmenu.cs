/*
 * Runs a manual update check on a skinned menu form. It shows a waiting screen, asks Cache whether
 * a newer version exists, and then either fetches and lists the changelog or shows a message box.
 * Each screen goes through the base Show with a menu ID string, and ButtonPress routes presses by
 * that _menuID; message-box presses are further split by _callingFunctionality. _callingForm is
 * the form revealed again when this menu closes, so one of the two entry methods must set it
 * before CloseMe runs. Choosing to upgrade opens an updater form aimed at a CAB download for this
 * application ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Peldalio.Modules.Skin;

namespace Peldalio.Modules.Version {
    public class frmMainmenu : SkinningSettingsMenu {
        /// <summary>
        /// This is the form CloseMe shows again. It stays null until ManualVersionCheckMenu_show or
        /// VersionDifferenceMenu_showAndFetchChangeLog assigns it.
        /// </summary>
        private Form _callingForm = null;
        /// <summary>
        /// Icon width and height passed to the base Show for the check screen; it is set to 30
        /// there.
        /// </summary>
        private int _iconSize = 0;

        //########################################################################################
        //########################################################################################
        //########################################################################################
        //                    CONTROL   MAIN   MENU
        //########################################################################################
        //########################################################################################
        //########################################################################################
        private string _callingFunctionality = "";

        /// <summary>
        /// The form starts hidden with the application ID as its caption. DoEvents lets pending
        /// window messages run so the hide takes effect before any menu is shown.
        /// </summary>
        public frmMainmenu() {
            this.Hide();
            this.Text = Cache.ApplicationID;
            Application.DoEvents();
        }

        //########################################################################################
        //########################################################################################
        //########################################################################################
        //  SECTION  EVENTS  Messages sent to skin-controlling object
        //########################################################################################
        //########################################################################################
        //########################################################################################
        private void CloseMe() {
            // The calling form is shown before this one closes, so a window stays visible. A null
            // _callingForm throws here.
            _callingForm.Show();
            this.Close();
        }

        protected override void FormGotFocus(object sender, EventArgs e) {
        }

        protected override void OptionButtonChanged(int OldIndex, int NewIndex) {
            base.OptionButtonChanged(OldIndex, NewIndex);

            switch (_menuID) {
                case "ListMenu":
                    break;
            }
        }

        /// <summary>
        /// _menuID is the ID given as the first argument to the last Show call. Menus not listed
        /// fall through to the base handling.
        /// </summary>
        protected override void ButtonPress(int ButtonID) {
            switch (_menuID) {
                case "MessageBox":
                    MessageBox_click(ButtonID);
                    break;
                case "VersionDifferenceMenu":
                    VersionDifferenceMenu_click(ButtonID);
                    break;
                default:
                    base.ButtonPress(ButtonID);
                    break;
            }
        }

        protected override void CheckButtonClicked(int buttonIndex) {
            switch (_menuID) {
                case "ListMenu":
                    break;
            }
        }

        //skining specific
        public override void Skin_BackButtonPressed(int ButtonID) {
        }

        //########################################################################################
        //########################################################################################
        //########################################################################################
        //                    VERSION CHECK
        //########################################################################################
        //########################################################################################
        //########################################################################################
        public void ManualVersionCheckMenu_show(Form CallingForm) {
            _callingForm = CallingForm;

            Buttons buttons = new Buttons();
            _iconSize = 30;
            buttons.Add(new ButtonInfo("", FontFormatType.Heading));
            buttons.Add(new ButtonInfo());

            // The check screen holds only an empty heading and a spacer row. The progress text is
            // drawn before the update check runs.
            this.Show("CheckForUpdates", "CheckForUpdates", buttons, "Minimize", "New list", "", _iconSize, _iconSize, true);
            base.ProgressBar_justText("Please wait...");

            try {
                // The call runs inline, so the form waits here until it returns. Any exception
                // from this call, or from the changelog step below, lands in the catch.
                Cache.CheckForUpdates_GuiThread(Cache.ApplicationID, Cache.VersionNo);

                // An empty VersionNo_newer means no newer version. Any other value opens the
                // changelog view, with the base Owner as the form to return to.
                if (Cache.VersionNo_newer != "") {
                    VersionDifferenceMenu_showAndFetchChangeLog(base.Owner);
                }
                else {
                    Messagebox_show("NoNewVersion", "You have latest version", "You already have the latest version of " + Cache.ApplicationID + " installed.", "You should check regularily for new versions (if you have turned of automatic version checking), or else you might miss important bugfixes or cool new features! ;)", "");
                }
            }
            catch {
                // All three texts end up on the failure screen. Its OK press reaches
                // MessageBox_click, which closes back to the calling form.
                Messagebox_show("ManualVersionCheckFailed", "Versioncheck failed", "The versioncheck failed, either due to problems with the www.updateportal.example webserver, or you internet connection.", "You can try again later, since this most likely was a temporary issue.", "You can also check for new versions (and new programs) directly at the www.updateportal.example website.");
            }
        }

        //########################################################################################
        //########################################################################################
        //########################################################################################
        //                    MESSAGEBOX
        //########################################################################################
        //########################################################################################
        //########################################################################################

        public void Messagebox_show(string CallingFunctionality, string Heading, string Text1, string Text2, string Text3) {
            // This value is kept so MessageBox_click can tell whose box was answered.
            _callingFunctionality = CallingFunctionality;
            Buttons buttons = new Buttons();

            // Each non-empty text becomes a left-aligned row followed by an empty spacer row, and
            // null or empty texts are skipped. For example, Text1 and Text2 set with Text3 empty
            // gives four rows.
            if (Text1 != null && Text1.Length > 0) {
                buttons.Add(new ButtonInfo(Text1, FontFormatType.TextLeftAlign));
                buttons.Add(new ButtonInfo());
            }

            if (Text2 != null && Text2.Length > 0) {
                buttons.Add(new ButtonInfo(Text2, FontFormatType.TextLeftAlign));
                buttons.Add(new ButtonInfo());
            }

            if (Text3 != null && Text3.Length > 0) {
                buttons.Add(new ButtonInfo(Text3, FontFormatType.TextLeftAlign));
                buttons.Add(new ButtonInfo());
            }

            // The "MessageBox" menu ID sends this screen's presses to MessageBox_click.
            this.Show("MessageBox", Heading, buttons, "OK", "");
        }

        private void MessageBox_click(int ButtonID) {
            // Only these two callers close the form. Any other value, such as one passed to
            // MessageboxYesNo_show, leaves the box open.
            switch (_callingFunctionality) {
                case "NoNewVersion":
                    CloseMe();
                    break;
                case "ManualVersionCheckFailed":
                    CloseMe();
                    break;
            }
        }

        /// <summary>
        /// This box uses the same "MessageBox" menu ID as Messagebox_show, so YES and NO also go to
        /// MessageBox_click, split by CallingFunctionality.
        /// </summary>
        public void MessageboxYesNo_show(string CallingFunctionality, string Heading, string Text) {
            _callingFunctionality = CallingFunctionality;
            Buttons buttons = new Buttons();
            buttons.Add(new ButtonInfo());
            buttons.Add(new ButtonInfo(Text, FontFormatType.Text));

            this.Show("MessageBox", Heading, buttons, "YES", "NO");
        }

        //########################################################################################
        //########################################################################################
        //########################################################################################
        //                    TIMER
        //########################################################################################
        //########################################################################################
        //########################################################################################
        protected override void TimerMain_Tick(object sender, EventArgs e) {
        }

        //########################################################################################
        //########################################################################################
        //########################################################################################
        //                    TEXTBOXES
        //########################################################################################
        //########################################################################################
        //########################################################################################
        protected override void txt_KeyDown(KeyEventArgs e) {

        }

        protected override void txt_TextHasChanged(string NewText) {
        }
        //########################################################################################
        //########################################################################################
        //########################################################################################
        //                    VERSION
        //########################################################################################
        //########################################################################################
        //########################################################################################

        private void UpgradeMenu_show() {
            // The updater is owned by this form and shares its caption. Its download address is
            // the portal's CABS path plus the application ID plus ".CAB".
            frmUpdater frm = new frmUpdater();
            frm.Owner = this;
            frm.Text = this.Text;
            frm.Show("http://www.updateportal.example/CABS/" + Cache.ApplicationID + ".CAB");
        }

        //#################################
        //SHOW LIST WITH VERSION-DIFFERENCE
        public void VersionDifferenceMenu_show() {
            Buttons buttons = new Buttons();
            buttons.Add(new ButtonInfo());
            // VersionDifferenceMenu_click finds this row by its ID "DownloadNewVersion", so that
            // row also starts the upgrade.
            buttons.Add(new ButtonInfo("DownloadNewVersion", "Upgrade to new version", "", "", ""));
            buttons.Add(new ButtonInfo("Below are all changes in newer version (you have version \"" + Cache.VersionNo + "\").", FontFormatType.TextLeftAlign));
            buttons.Add(new ButtonInfo("Whats changed " + Cache.VersionNo + " => " + Cache.VersionNo_newer + ":", FontFormatType.HeadingMinus1ColorWhite));
            // There is one row per change line, each carrying its log's version and creation date.
            // For example, two logs with three and two lines give five rows.
            foreach (ChangeLog log in Cache.Changelog) {
                foreach (string thisListItem in log.ChangeInfo) {
                    buttons.Add(new ButtonInfo("-", log.VersionNo, log.Created, thisListItem, ""));
                }
            }

            // The Back and UPGRADE buttons reach VersionDifferenceMenu_click as the negative IDs
            // it tests for.
            this.Show("VersionDifferenceMenu", "Newer version!", buttons, "Back", "UPGRADE", "", 30, 30, true);
        }

        public void VersionDifferenceMenu_showAndFetchChangeLog(Form CallingForm) {
            _callingForm = CallingForm;

            // The caller becomes this form's owner and also supplies its caption.
            this.Owner = CallingForm;
            this.Text = CallingForm.Text;

            Buttons buttons = new Buttons();
            buttons.Add(new ButtonInfo("", FontFormatType.Heading));
            buttons.Add(new ButtonInfo());

            // A placeholder screen comes first so the progress text is visible while
            // FetchChangelog runs. The call to VersionDifferenceMenu_show afterwards replaces it
            // with the full list built from the fetched Cache.Changelog.
            this.Show("VersionDifferenceMenu", "Newer version!", buttons, "Back", "UPGRADE", "", 30, 30, true);
            base.ProgressBar_justText("Fetching changelog...");
            Cache.FetchChangelog();
            base.ProgressBar_hide();

            VersionDifferenceMenu_show();
        }

        private void VersionDifferenceMenu_click(int ButtonID) {
            // The negative IDs are handled first: -10 closes back to the calling form and -20
            // opens the updater. Any other ID is a row index looked up in _buttons.
            if (ButtonID == -10) {
                CloseMe();
                return;
            }
            if (ButtonID == -20) {
                UpgradeMenu_show();
                return;
            }

            // A row whose ID is not "DownloadNewVersion", such as a changelog line, does nothing
            // when pressed.
            ButtonInfo thisButtonInfo = _buttons.Find_byIndex(ButtonID);
            switch (thisButtonInfo.ID) {
                case "DownloadNewVersion":
                    UpgradeMenu_show();
                    break;
            }
        }
    }

    /// <summary>
    /// Holds one version's changelog entry. Each string in ChangeInfo is listed as its own row,
    /// tagged with VersionNo and Created.
    /// </summary>
    public class ChangeLog {
        public int Index { get; set; }
        public string VersionNo { get; set; }
        public string Created { get; set; }
        public List<string> ChangeInfo { get; set; }
    }
}
