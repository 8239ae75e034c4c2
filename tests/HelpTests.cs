/*
 * Checks the help form: each test builds a manual of generated pages, shows it on a frmHelp with
 * an owner form, and then reads the DetailView held in the form's field dviInfoText. Keys, menu
 * clicks and mouse clicks go through the Ui helpers, which call the protected handlers by
 * reflection. The constructor sets Blue on Black, so the colours the tests expect can be taken
 * from Skin. Each page yields six rows, so page n starts at index 6 × (n − 1).
 */
using System.Drawing;
using System.Windows.Forms;
using Peldalio.Modules.Help;
using Resco.Controls.DetailView;
using Xunit;
using S = Peldalio.Modules.Skin.Skin;

namespace Peldalio.Modules.Tests
{
	public class HelpTests : System.IDisposable
	{
		/// <summary>
		/// xUnit builds the class anew for each test, so every test gets a fresh owner and help
		/// form, and Dispose closes both.
		/// </summary>
		private readonly Form _owner = new Form();
		private readonly frmHelp _help = new frmHelp();

		public HelpTests()
		{
			S.CurrentSkin = S.ColorForeground.Blue;
			S.BackgroundColor = S.ColorBackground.Black;
			// The owner is what Close Help shows again, as CloseHelpShowsTheOwnerAgain checks.
			_help.Owner = _owner;
		}

		public void Dispose()
		{
			_help.Dispose();
			_owner.Dispose();
		}

		private DetailView View
		{
			// Looks up the field by name through the base types; Ui.Get throws
			// MissingFieldException if the form has no field of that name.
			get { return Ui.Get<DetailView>(_help, "dviInfoText"); }
		}

		/// <summary>
		/// Pages of a title row and four rows, one of each item type: 6 items a page with the break.
		/// </summary>
		private static Manual Manual(bool english, int pages)
		{
			// The flag picks the language: true gives the English menu text and false gives "Lukk
			// Hjelp".
			Manual manual = new Manual(english);
			for (int p = 1; p <= pages; p++)
			{
				Help.Page page = new Help.Page("Page " + p);
				page.Items.Add(new Help.Item("Regular", Help.Item.ItemType.Regular));
				page.Items.Add(new Help.Item("Highlighted", Help.Item.ItemType.Highlighted));
				page.Items.Add(new Help.Item("Underlined", Help.Item.ItemType.Underlined));
				page.Items.Add(new Help.Item("Large", Help.Item.ItemType.Large));
				manual.Pages.Add(page);
			}
			return manual;
		}

		private void AssertHighlighted(int index)
		{
			// A row counts as highlighted when it has a white back and black text; every row
			// except page breaks must match i == index, so index −1 asserts that no row is
			// highlighted.
			for (int i = 0; i < View.Items.Count; i++)
				if (!(View.Items[i] is ItemPageBreak))
					Assert.Equal(i == index, View.Items[i].LabelBackColor == Color.White && View.Items[i].LabelForeColor == Color.Black);
		}

		[Fact]
		public void ShowBuildsARowPerItemAndABreakPerPage()
		{
			_help.Show(Manual(true, 3));
			Assert.True(_help.Visible);
			Assert.Equal(18, View.Items.Count);
			Assert.Equal(3, View.Pages.Count);
			// Three pages give a pager of 14 scaled by Dpi.Convert and no scroll bar; a one-page
			// manual gives the reverse, with pager 0 and scroll bar 6.
			Assert.Equal(Peldalio.Modules.Skin.Dpi.Convert(14), View.PagerHeight);
			Assert.Equal(0, View.ScrollbarWidth);
			Assert.Equal("Close Help", Ui.Get<MenuItem>(_help, "mnuLeft").Text);
			MenuItem next = Ui.Get<MenuItem>(_help, "mnuRight");
			Assert.Equal("==>", next.Text);
			Assert.True(next.Enabled);

			Resco.Controls.DetailView.Item title = View.Items[6];
			Assert.Equal("Page 2", title.Label);
			Assert.Equal(new[] { Color.Black, S.LightColor() }, new[] { title.LabelForeColor, title.LabelBackColor });
			// Title 9 pt bold; the Regular, Highlighted and Underlined items 8 pt; the Large item
			// 14 pt.
			Assert.Equal(new[] { 9F, 8F, 8F, 8F, 14F }, new[] { title.LabelFont.Size, View.Items[7].LabelFont.Size,
				View.Items[8].LabelFont.Size, View.Items[9].LabelFont.Size, View.Items[10].LabelFont.Size });
			Assert.True(title.LabelFont.Bold);
			Assert.True(View.Items[9].LabelFont.Underline);
			Assert.Equal(Color.Transparent, View.Items[7].LabelForeColor);
			Assert.Equal(S.LightColor(), View.Items[8].LabelForeColor);
			Assert.Equal(S.GetTextColor(), View.Items[10].LabelForeColor);
			Assert.IsType<ItemPageBreak>(View.Items[11]);
			// Page 2's break at index 11 carries page 2's own title.
			Assert.Equal("Page 2", View.Items[11].Text);
		}

		[Fact]
		public void ShownAgainWithAOnePageNorwegianManual()
		{
			_help.Show(Manual(true, 3));
			// Leaves page 0 first, so the next assert proves that showing again resets
			// CurrentPageIndex to 0.
			Ui.Key(View, Keys.Right);
			_help.Show(Manual(false, 1), true);
			Assert.Equal(6, View.Items.Count);
			Assert.Equal(0, View.CurrentPageIndex);
			Assert.Equal(0, View.PagerHeight);
			Assert.Equal(6, View.ScrollbarWidth);
			Assert.Equal("Lukk Hjelp", Ui.Get<MenuItem>(_help, "mnuLeft").Text);
			Assert.False(Ui.Get<MenuItem>(_help, "mnuRight").Enabled);
			// With only one page, Right leaves the index at 0.
			Ui.Key(View, Keys.Right);
			Assert.Equal(0, View.CurrentPageIndex);
		}

		[Fact]
		public void PagingWrapsRoundBothEnds()
		{
			_help.Show(Manual(true, 3));
			// The right menu item pages forward, as the Right key does.
			Ui.Menu(_help, "mnuRight");
			Assert.Equal(1, View.CurrentPageIndex);
			Ui.Key(View, Keys.Right);
			Assert.Equal(2, View.CurrentPageIndex);
			Ui.Key(View, Keys.Right);
			// Right on the last page (2) wraps to 0, and Left on page 0 wraps back to 2.
			Assert.Equal(0, View.CurrentPageIndex);
			Ui.Key(View, Keys.Left);
			Assert.Equal(2, View.CurrentPageIndex);
			Ui.Key(View, Keys.Left);
			Assert.Equal(1, View.CurrentPageIndex);
			// After a page change the selection is that page's title: page index 1 starts at row
			// 6.
			Assert.Same(View.Items[6], View.SelectedItem);
		}

		[Fact]
		public void UpAndDownMoveTheHighlightWithinThePage()
		{
			_help.Show(Manual(true, 3));
			// Up on the first row keeps the highlight there.
			Ui.Key(View, Keys.Up);
			AssertHighlighted(0);
			Ui.Key(View, Keys.Up);
			AssertHighlighted(0);
			Ui.Key(View, Keys.Down);
			AssertHighlighted(1);
			// When the highlight leaves the title, its light back colour comes back.
			Assert.Equal(S.LightColor(), View.Items[0].LabelBackColor);
			// From row 1, six Downs stop at row 4, the last item before the break at row 5.
			for (int i = 0; i < 6; i++)
				Ui.Key(View, Keys.Down);
			AssertHighlighted(4);
			// The Regular row goes back to a transparent back once the highlight passes.
			Assert.Equal(Color.Transparent, View.Items[1].LabelBackColor);
			Ui.Key(View, Keys.Up);
			AssertHighlighted(3);
		}

		[Fact]
		public void ColoursComeBackWhenThePageChanges()
		{
			_help.Show(Manual(true, 3));
			Ui.Key(View, Keys.Down);
			Ui.Key(View, Keys.Down);
			Ui.Key(View, Keys.Right);
			// After the page change no row is highlighted, and row 1 of page 1 has its plain
			// colours again.
			AssertHighlighted(-1);
			Assert.Equal(Color.Transparent, View.Items[1].LabelBackColor);

			Ui.Key(View, Keys.Down);
			Ui.Key(View, Keys.Down);
			// On page 2, two Downs from the title at row 6 reach row 8.
			AssertHighlighted(8);
			// The pager strip along the bottom: a click on the third title shows page 3.
			View.Size = new Size(240, 294);
			// The y coordinate is half a pager height above the bottom edge, so the click lands in
			// the middle of the strip.
			Ui.Click(View, 200, 294 - View.PagerHeight / 2);
			Assert.Equal(2, View.CurrentPageIndex);
			AssertHighlighted(-1);
			// Row 8 is a Highlighted-type item, and it gets its light text colour back after the
			// page change.
			Assert.Equal(S.LightColor(), View.Items[8].LabelForeColor);
		}

		[Fact]
		public void CloseHelpShowsTheOwnerAgain()
		{
			// Show and then Hide leave the owner hidden, so the Visible assert proves that Close
			// Help showed it again.
			_owner.Show();
			_owner.Hide();
			_help.Show(Manual(true, 2));
			Ui.Menu(_help, "mnuLeft");
			Assert.True(_owner.Visible);
			Assert.False(_help.Visible);
		}
	}
}
