/*
 * Shows a help Manual as a paged Resco DetailView that is driven by arrow keys and two soft-menu
 * items. Show throws away the items built by the designer. It then adds, for each Page, a centred
 * title item, one text item per manual Item and a page break that closes the page, so page
 * boundaries are the page-break items. Left and Right, and the right menu item, step between pages
 * and wrap around at either end. Up and Down move a white-background, black-text highlight within
 * the current page. The three _prev fields hold the highlighted item's original label colours and
 * index, so every move and every page change can restore that item before another one is marked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Peldalio.Modules.Help
{
    public partial class frmHelp : System.Windows.Forms.Form
    {
        #region "Private members"

        /// <summary>
        /// Label back colour that the currently marked item had before it was recoloured; written
        /// back to that item when the mark moves on.
        /// </summary>
        private Color _prevBackColor = Color.White;
        private Color _prevForeColor = Color.Black;
        /// <summary>
        /// Items index of the marked item, or -1 when nothing is marked; PageChanging only restores
        /// colours when this is above -1.
        /// </summary>
        private int _prevItemIndex = -1;

        #endregion

        #region "Constructor"

        public frmHelp()
        {
            InitializeComponent();
        }

        #endregion
 
        #region "Public methods"

        /// <summary>
        /// Rebuilds the whole view from HelpManual and makes the form visible. Because Items is
        /// cleared first, the same form instance can be shown again with a different manual.
        /// </summary>
        public void Show(Manual HelpManual, bool ShowScrollbars)
        {
            if (ShowScrollbars)
            {
                this.dviInfoText.ScrollbarWidth = 6;
            }
            else
            {
                this.dviInfoText.ScrollbarWidth = 0;
            }
            _manual = HelpManual;
            // With a single page there is nothing to page through, so the pager strip gets zero
            // height. With two or more pages it gets a height of 14 passed through the Dpi
            // conversion.
            if (_manual.Pages.Count < 2)
            {
                this.dviInfoText.PagerHeight = 0;
            }
            else
            {
                this.dviInfoText.PagerHeight = Skin.Dpi.Convert(14);
            }
            this.BackColor = Skin.Skin.GetBackgroundColor();
            this.ForeColor = Skin.Skin.GetTextColor();
            this.dviInfoText.BackColor = Skin.Skin.GetBackgroundColor();
            this.dviInfoText.ForeColor = Skin.Skin.GetTextColor();
            this.dviInfoText.Items.Clear();
            // Any previous selection index pointed into the item list that was just cleared, so it
            // is reset to keep PageChanging from recolouring a stale index.
            _prevItemIndex = -1;
            if (_manual.isEnglish)
            {
                this.mnuLeft.Text = "Close Help";
            }
            else
            {
                this.mnuLeft.Text = "Lukk Hjelp";
            }
            // Only the end colour of the gradient follows the skin; the start colour is kept as
            // the designer set it.
            this.dviInfoText.GradientBackColor.EndColor = Skin.Skin.MediumColor();
            this.Show();

            foreach (Page p in HelpManual.Pages)
            {
                Resco.Controls.DetailView.ItemTextBox item_title = new Resco.Controls.DetailView.ItemTextBox();
                item_title.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
                item_title.Label = p.Title;
                item_title.LabelAlignment = HorizontalAlignment.Center;
                item_title.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
                item_title.LabelForeColor = Color.Black;
                item_title.LabelBackColor = Skin.Skin.LightColor();
                item_title.Height = 0;
                item_title.LabelAutoHeight = true;
                // Titles use bold serif at 16 points in large mode and 9 otherwise. Text lines use
                // 14 or 8 points, except the Large type, which uses 20 or 14.
                if (Skin.GUI.wantsLarge())
                {
                    item_title.LabelFont = new Font(FontFamily.GenericSerif, 16, FontStyle.Bold);
                }
                else
                {
                    item_title.LabelFont = new Font(FontFamily.GenericSerif, 9, FontStyle.Bold);
                }
                // Height 0 with LabelAutoHeight on and AutoHeight off lets the label alone decide
                // the row height, so long wrapped titles are not cut off.
                item_title.AutoHeight = false;
                this.dviInfoText.Items.Add(item_title);
                foreach (Item i in p.Items)
                {

                    Resco.Controls.DetailView.ItemTextBox item_textLine = new Resco.Controls.DetailView.ItemTextBox();
                    item_textLine.Style = Resco.Controls.DetailView.RescoItemStyle.Flat;
                    item_textLine.Height = 0;
                    item_textLine.AutoHeight = false;
                    item_textLine.LabelAutoHeight = true;

                    item_textLine.Label = i.Text;
                    item_textLine.LabelAlignment = HorizontalAlignment.Left;
                    item_textLine.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;

                    int normal_font_size = 8;
                    if (Skin.GUI.wantsLarge())
                        normal_font_size = 14;

                    // An item type that matches none of the four cases keeps the ItemTextBox
                    // defaults for font and colours.
                    switch (i.Type)
                    {
                        case Item.ItemType.Regular:
                            {
                                item_textLine.LabelFont = new Font(FontFamily.GenericSerif ,normal_font_size , FontStyle.Regular);
                                item_textLine.LabelForeColor = Color.Transparent;
                                item_textLine.LabelBackColor = Color.Transparent;
                                break;
                            }
                        case Item.ItemType.Highlighted:
                            {
                                item_textLine.LabelFont = new Font(FontFamily.GenericSerif, normal_font_size, FontStyle.Regular);
                                item_textLine.LabelForeColor = Skin.Skin.LightColor();
                                item_textLine.LabelBackColor = Color.Transparent;
                                break;
                            }
                        case Item.ItemType.Underlined:
                            {
                                item_textLine.LabelFont = new Font(FontFamily.GenericSerif, normal_font_size, FontStyle.Underline);
                                item_textLine.LabelForeColor = Skin.Skin.GetTextColor();
                                item_textLine.LabelBackColor = Color.Transparent;
                                break;
                            }
                        case Item.ItemType.Large:
                            {
                                if (Skin.GUI.wantsLarge())
                                {
                                    item_textLine.LabelFont = new Font(FontFamily.GenericSerif, 20, FontStyle.Regular);                                  
                                }
                                else
                                {
                                    item_textLine.LabelFont = new Font(FontFamily.GenericSerif, 14, FontStyle.Regular);
                                }
                                item_textLine.LabelForeColor = Skin.Skin.GetTextColor();
                                item_textLine.LabelBackColor = Color.Transparent;
                                break;
                            }
                    }
                    this.dviInfoText.Items.Add(item_textLine);

                }
                // The break carries the page title as its text and ends the page. The GetFirst and
                // GetLast helpers count on each page being closed by such a break.
                Resco.Controls.DetailView.ItemPageBreak ipb = new Resco.Controls.DetailView.ItemPageBreak();
                ipb.Text = p.Title;
                this.dviInfoText.Items.Add(ipb);
            }
            // This counts the pages the control actually built, not the pages in the manual. With
            // one page or none, the right menu item is blanked and disabled.
            if (this.dviInfoText.Pages.Count > 1)
            {
                this.mnuRight.Text = "==>";
                this.mnuRight.Enabled = true;
            }
            else
            {
                this.mnuRight.Text = "";
                this.mnuRight.Enabled = false;
            }
        }

        /// <summary>
        /// Convenience overload that shows the manual with the scrollbar width set to zero.
        /// </summary>
        public void Show(Manual HelpManual)
        {
            this.Show(HelpManual, false);
        }

        #endregion

        #region "Private methods"

        private Manual _manual;

        #region "Controlling movement"

        private void mnuRight_Click(object sender, EventArgs e)
        {
            MoveRight();
        }

        /// <summary>
        /// Shows the owning form again and only hides this one, so the instance stays alive for
        /// later Show calls. The caller must have set Owner before this runs.
        /// </summary>
        private void mnuLeft_Click(object sender, EventArgs e)
        {
            this.Owner.Show();
            this.Hide();
        }

        /// <summary>
        /// Restores the marked item, then shows the previous page, wrapping from page 0 to the last
        /// page. It selects the new page's first item and records that item's colours and index.
        /// Unlike MoveUp and MoveDown, it does not paint the white highlight.
        /// </summary>
        private void MoveLeft()
        {
            if (this.dviInfoText.SelectedItem != null)
            {
                this.dviInfoText.SelectedItem.LabelBackColor = _prevBackColor;
                this.dviInfoText.SelectedItem.LabelForeColor = _prevForeColor;
            }
            if (dviInfoText.CurrentPageIndex == 0)
            {
                this.dviInfoText.Pages[this.dviInfoText.Pages.Count - 1].Show();
            }
            else
            {
                this.dviInfoText.Pages[this.dviInfoText.CurrentPageIndex - 1].Show();
            }
            this.dviInfoText.SelectedItem = this.dviInfoText.Items[GetFirstItemOnCurrentPage()];
            _prevBackColor = this.dviInfoText.SelectedItem.LabelBackColor;
            _prevForeColor = this.dviInfoText.SelectedItem.LabelForeColor;
            _prevItemIndex = this.dviInfoText.SelectedItem.Index;
        }

        /// <summary>
        /// Mirror of MoveLeft going forward. From the last page it wraps to page 0, so with 3 pages
        /// the order runs 0, 1, 2, 0.
        /// </summary>
        private void MoveRight()
        {
            if (this.dviInfoText.SelectedItem != null)
            {
                this.dviInfoText.SelectedItem.LabelBackColor = _prevBackColor;
                this.dviInfoText.SelectedItem.LabelForeColor = _prevForeColor;
            }
            if (dviInfoText.CurrentPageIndex == this.dviInfoText.Pages.Count - 1)
            {
                this.dviInfoText.Pages[0].Show();
            }
            else
            {
                this.dviInfoText.Pages[this.dviInfoText.CurrentPageIndex + 1].Show();
            }
            this.dviInfoText.SelectedItem = this.dviInfoText.Items[GetFirstItemOnCurrentPage()];
            _prevBackColor = this.dviInfoText.SelectedItem.LabelBackColor;
            _prevForeColor = this.dviInfoText.SelectedItem.LabelForeColor;
            _prevItemIndex = this.dviInfoText.SelectedItem.Index;
        }

        /// <summary>
        /// Items index of the first item on the current page. Page 0 starts at 0; any later page
        /// starts one past the previous page's break. Example: page 0 holds a title at 0, lines at
        /// 1 and 2 and its break at 3, so page 1 starts at 4.
        /// </summary>
        public int GetFirstItemOnCurrentPage()
        {
            if (this.dviInfoText.CurrentPage.PageIndex == 0)
            {
                return 0;
            }
            else
            {
                return this.dviInfoText.Pages[this.dviInfoText.CurrentPage.PageIndex - 1].PagingItem.Index + 1;
            }
        }

        /// <summary>
        /// One before the current page's own break. In the example above, page 0 ends at index 2.
        /// </summary>
        public int GetLastItemOnCurrentPage()
        {
            return this.dviInfoText.CurrentPage.PagingItem.Index - 1;
        }


        /// <summary>
        /// Moves the highlight one item up, stopping at the page's first item instead of wrapping.
        /// Example: a page starting at 4 with item 5 marked goes to 4, and a further Up stays on 4.
        /// With no selection, the first item of the page is marked.
        /// </summary>
        private void MoveUp()
        {
            int first_item = GetFirstItemOnCurrentPage();
            int selected_item_index = first_item;
            if (this.dviInfoText.SelectedItem != null)
            {
                this.dviInfoText.SelectedItem.LabelBackColor = _prevBackColor;
                this.dviInfoText.SelectedItem.LabelForeColor = _prevForeColor;
                selected_item_index = this.dviInfoText.SelectedItem.Index - 1;
                if (selected_item_index < first_item)
                {
                    selected_item_index = first_item;
                }
            }
            else
            {
                _prevBackColor = this.dviInfoText.Items[selected_item_index].LabelBackColor;
                _prevForeColor = this.dviInfoText.Items[selected_item_index].LabelForeColor;
            }
            // The target's own colours are saved before it is painted, so the next move or page
            // change can put them back.
            _prevBackColor = this.dviInfoText.Items[selected_item_index].LabelBackColor;
            _prevForeColor = this.dviInfoText.Items[selected_item_index].LabelForeColor;
            this.dviInfoText.Items[selected_item_index].LabelBackColor = Color.White;
            this.dviInfoText.Items[selected_item_index].LabelForeColor = Color.Black;
            _prevItemIndex = this.dviInfoText.Items[selected_item_index].Index;
            this.dviInfoText.SelectedItem = this.dviInfoText.Items[selected_item_index];
        }

        /// <summary>
        /// Moves the highlight one item down, stopping at the page's last item. Example: on page 0
        /// above, with item 2 marked, Down stays on 2 because index 3 is the break.
        /// </summary>
        private void MoveDown()
        {
            int first_item = GetFirstItemOnCurrentPage();
            int selected_item_index = first_item;
            if (this.dviInfoText.SelectedItem != null)
            {
                this.dviInfoText.SelectedItem.LabelBackColor = _prevBackColor;
                this.dviInfoText.SelectedItem.LabelForeColor = _prevForeColor;
                selected_item_index = this.dviInfoText.SelectedItem.Index + 1;
                if (selected_item_index > GetLastItemOnCurrentPage())
                {
                    selected_item_index = GetLastItemOnCurrentPage();
                }
            }
            else
            {
                _prevBackColor = this.dviInfoText.Items[selected_item_index].LabelBackColor;
                _prevForeColor = this.dviInfoText.Items[selected_item_index].LabelForeColor;
            }
            _prevBackColor = this.dviInfoText.Items[selected_item_index].LabelBackColor;
            _prevForeColor = this.dviInfoText.Items[selected_item_index].LabelForeColor;
            this.dviInfoText.Items[selected_item_index].LabelBackColor = Color.White;
            this.dviInfoText.Items[selected_item_index].LabelForeColor = Color.Black;
            _prevItemIndex = this.dviInfoText.Items[selected_item_index].Index;
            this.dviInfoText.SelectedItem = this.dviInfoText.Items[selected_item_index];
        }

        /// <summary>
        /// Maps each arrow key to one move. The checks are separate ifs, but a single key code can
        /// match only one of them.
        /// </summary>
        private void dviInfoText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                MoveLeft();
            }
            if (e.KeyCode == Keys.Right)
            {
                MoveRight();
            }
            if (e.KeyCode == Keys.Up)
                MoveUp();
            if (e.KeyCode == Keys.Down)
                MoveDown();
        }
        #endregion

        /// <summary>
        /// After any page change nothing is selected and no index is recorded, so the next Up or
        /// Down starts from the first item of the new page.
        /// </summary>
        private void dviInfoText_PageChanged(object sender, EventArgs e)
        {
            this.dviInfoText.SelectedItem = null;
            _prevItemIndex = -1;
        }

        /// <summary>
        /// Puts the saved colours back on the marked item before the page changes, so its white
        /// highlight does not remain on the page being left.
        /// </summary>
        private void dviInfoText_PageChanging(object sender, Resco.Controls.DetailView.PageChangeEventArgs e)
        {
            if (_prevItemIndex > -1)
            {
                this.dviInfoText.Items[_prevItemIndex].LabelBackColor = _prevBackColor;
                this.dviInfoText.Items[_prevItemIndex].LabelForeColor = _prevForeColor;
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
        #endregion
    }
}
