/*
 * Checks the static Skin class: its colour getters for each skin and background, label colouring,
 * AdvancedList row template colouring, and writing the choice to Skin.xml and reading it back.
 * Skin keeps its state in static members, so the constructor resets skin, background, style and
 * the file folder before every test. Parallel runs are turned off for the assembly in Ui.cs, so no
 * two tests share that state at once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;
using Xunit;
using S = Peldalio.Modules.Skin.Skin;

namespace Peldalio.Modules.Tests
{
	public class SkinTests : IDisposable
	{
		/// <summary>
		/// GUID format "N" gives 32 hex digits with no hyphens, so each test instance gets its own
		/// folder name; the folder is not created here.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "skin-" + Guid.NewGuid().ToString("N"));

		public SkinTests()
		{
			S.CurrentSkin = S.ColorForeground.Blue;
			S.BackgroundColor = S.ColorBackground.Black;
			S.CurrentStyle = S.StyleType.Flat2;
			// Points WriteToFile and ReadFromFile at the temporary folder.
			S.xmlFilePath = _folder;
		}

		public void Dispose()
		{
			// The check is needed because a test that never touches the file leaves no folder, and
			// Directory.Delete throws on a missing one.
			if (Directory.Exists(_folder))
				Directory.Delete(_folder, true);
		}

		private static AdvancedList List(int templates)
		{
			AdvancedList list = new AdvancedList();
			// Templates are added in order, so their indexes match the numbers passed to the
			// ApplySkin2 methods.
			for (int i = 0; i < templates; i++)
				list.Templates.Add(new RowTemplate());
			return list;
		}

		[Fact]
		public void ColoursFollowSkinAndBackground()
		{
			S.CurrentSkin = S.ColorForeground.Green;
			S.BackgroundColor = S.ColorBackground.White;
			// Green on White: dark, medium and light shades, with black text on a white
			// background.
			Assert.Equal(Color.FromArgb(0, 140, 0), S.DarkColor());
			Assert.Equal(Color.FromArgb(0x66, 0xa5, 0x66), S.MediumColor());
			Assert.Equal(Color.FromArgb(0xc0, 0xff, 0xc0), S.LightColor());
			Assert.Equal(Color.DarkGreen, S.SeperatorColor());
			Assert.Equal(Color.Black, S.GetTextColor());
			Assert.Equal(Color.White, S.GetBackgroundColor());

			S.CurrentSkin = S.ColorForeground.Purple;
			S.BackgroundColor = S.ColorBackground.Black;
			Assert.Equal(Color.FromArgb(80, 50, 80), S.DarkColor());
			Assert.Equal(Color.Purple, S.SeperatorColor());
			Assert.Equal(Color.White, S.GetTextColor());
			Assert.Equal(Color.Black, S.GetBackgroundColor());
		}

		[Fact]
		public void SkinOutsideTheEnumFallsBack()
		{
			// 7 is cast into ColorForeground, and the getters then give the grey shades checked
			// below.
			S.CurrentSkin = (S.ColorForeground)7;
			Assert.Equal(Color.DarkGray, S.DarkColor());
			Assert.Equal(Color.DarkGray, S.MediumColor());
			Assert.Equal(Color.DarkGray, S.SeperatorColor());
			Assert.Equal(Color.FromArgb(210, 210, 210), S.LightColor());
			Label label = new Label();
			S.SetStatusLabelColors(label);
			// For this value the status colour equals the light colour, and the highlight colour
			// is Gray.
			Assert.Equal(Color.FromArgb(210, 210, 210), label.BackColor);
			S.SetHighlightLabelColors(label);
			Assert.Equal(Color.Gray, label.BackColor);
		}

		[Fact]
		public void LabelColours()
		{
			S.CurrentSkin = S.ColorForeground.Gray;
			S.BackgroundColor = S.ColorBackground.White;
			Label heading = new Label(), text = new Label(), status = new Label(), highlight = new Label();
			S.ApplySkin2HeadingLabel(heading);
			S.ApplySkin2TextLabel(text);
			S.SetStatusLabelColors(status);
			S.SetHighlightLabelColors(highlight);
			// On White, heading and text labels both get a white back and black text.
			Assert.Equal(new[] { Color.White, Color.Black }, new[] { heading.BackColor, heading.ForeColor });
			Assert.Equal(new[] { Color.White, Color.Black }, new[] { text.BackColor, text.ForeColor });
			// Gray's status shade is (210,210,210), not the light colour (220,220,220).
			Assert.Equal(new[] { Color.FromArgb(210, 210, 210), Color.Black }, new[] { status.BackColor, status.ForeColor });
			Assert.Equal(new[] { Color.Gray, Color.White }, new[] { highlight.BackColor, highlight.ForeColor });
		}

		[Theory]
		[InlineData(S.StyleType.Flat2, true)]
		[InlineData(S.StyleType.Raised, true)]
		[InlineData(S.StyleType.Flat, false)]
		public void TemplatesBySkinAndStyle(S.StyleType style, bool gradient)
		{
			S.CurrentStyle = style;
			AdvancedList list = List(3);
			// From the asserts below, template 0 receives the unselected colouring, and templates
			// 1 and 2 the selected one.
			S.ApplySkin2template(list, 0, 1, 2);
			Assert.Equal(new[] { Color.Black, Color.White, Color.Black }, new[] { list.BackColor, list.ForeColor, list.GridColor });
			foreach (int selected in new[] { 1, 2 })
			{
				RowTemplate t = list.Templates[selected];
				Assert.Equal(Color.FromArgb(0, 90, 160), t.BackColor);
				Assert.Equal(Color.White, t.ForeColor);
				Assert.Equal(gradient, t.UseGradient);
				// Only Flat2 gives a transparent middle colour. Raised and Flat give (0, 70, 130).
				// Only Flat2 and Raised use a vertical gradient; Flat has no gradient and a
				// horizontal fill.
				Color middle = style == S.StyleType.Flat2 ? Color.Transparent : Color.FromArgb(0, 70, 130);
				Assert.Equal(middle, t.GradientBackColor.MiddleColor1);
				Assert.Equal(gradient ? FillDirection.Vertical : FillDirection.Horizontal, t.GradientBackColor.FillDirection);
			}
			RowTemplate unselected = list.Templates[0];
			Assert.Equal(new[] { Color.Black, Color.White }, new[] { unselected.BackColor, unselected.ForeColor });
			Assert.Equal(gradient, unselected.UseGradient);
			// Without a gradient, the unselected start colour stays Color.Empty.
			Assert.Equal(gradient ? Color.FromArgb(60, 60, 60) : Color.Empty, unselected.GradientBackColor.StartColor);
		}

		[Fact]
		public void UnselectedTemplateOnWhiteWinsOverSelected()
		{
			S.BackgroundColor = S.ColorBackground.White;
			S.CurrentSkin = S.ColorForeground.Red;
			AdvancedList list = List(2);
			// Template 1 is passed as both unselected and selected, and the unselected colouring
			// wins: a white back, black text and a grey start. Template 0 gets the red accent.
			S.ApplySkin2template(list, 1, 0, 1);
			Assert.Equal(Color.FromArgb(210, 30, 30), list.Templates[0].BackColor);
			Assert.Equal(new[] { Color.White, Color.Black }, new[] { list.Templates[1].BackColor, list.Templates[1].ForeColor });
			Assert.Equal(Color.FromArgb(210, 210, 210), list.Templates[1].GradientBackColor.StartColor);
		}

		[Fact]
		public void MenuTemplatesGetFixedColours()
		{
			// The method reaches index 12, so 13 templates are needed; with 12 it throws, as the
			// line below checks.
			AdvancedList list = List(13);
			S.ApplySkin2templateMenu(list, 3, 4, 5);
			foreach (int i in new[] { 0, 5, 6, 7, 8 })
				Assert.Equal(new[] { Color.Black, Color.White }, new[] { list.Templates[i].BackColor, list.Templates[i].ForeColor });
			Assert.Equal(new[] { Color.DarkBlue, Color.White }, new[] { list.Templates[11].BackColor, list.Templates[11].ForeColor });
			Assert.Equal(new[] { Color.Black, Color.FromArgb(150, 0xc0, 0xff) }, new[] { list.Templates[12].BackColor, list.Templates[12].ForeColor });
			Assert.Equal(Color.FromArgb(0, 90, 160), list.Templates[4].BackColor);
			Assert.Throws<ArgumentOutOfRangeException>(() => S.ApplySkin2templateMenu(List(12), 1, 2));
			// Selected 7 and 8 get the plain colours too; on White these differ from the white text
			// on the accent that a selected row has.
			S.BackgroundColor = S.ColorBackground.White;
			S.ApplySkin2templateMenu(list, 3, 7, 8);
			foreach (int i in new[] { 7, 8 })
				Assert.Equal(new[] { Color.White, Color.Black }, new[] { list.Templates[i].BackColor, list.Templates[i].ForeColor });
		}

		[Fact]
		public void WrittenChoiceIsReadBack()
		{
			S.CurrentSkin = S.ColorForeground.Red;
			S.BackgroundColor = S.ColorBackground.White;
			S.CurrentStyle = S.StyleType.Raised;
			// The values are changed before reading back, so the asserts prove that they come from
			// the file.
			S.WriteToFile();
			S.CurrentSkin = S.ColorForeground.Blue;
			S.BackgroundColor = S.ColorBackground.Black;
			S.CurrentStyle = S.StyleType.Flat;
			S.ReadFromFile();
			Assert.Equal(S.ColorForeground.Red, S.CurrentSkin);
			Assert.Equal(S.ColorBackground.White, S.BackgroundColor);
			Assert.Equal(S.StyleType.Raised, S.CurrentStyle);
		}

		[Fact]
		public void BadValuesAreSkippedAndAMissingFileKeepsValues()
		{
			// With no file present, the values stay as they were and ReadFromFile creates the
			// folder.
			S.ReadFromFile();
			Assert.Equal(S.ColorForeground.Blue, S.CurrentSkin);
			Assert.True(Directory.Exists(_folder));

			// The lowercase background and style of the first element are taken, and skin ends as
			// 7 from the later element.
			File.WriteAllText(Path.Combine(_folder, "Skin.xml"),
				"<SkinXml><s skin='Orange' bckgrnd='white' style='raised'/><s skin='7'/></SkinXml>");
			S.ReadFromFile();
			Assert.Equal((S.ColorForeground)7, S.CurrentSkin);
			Assert.Equal(S.ColorBackground.White, S.BackgroundColor);
			Assert.Equal(S.StyleType.Raised, S.CurrentStyle);
			Assert.Equal(Color.DarkGray, S.DarkColor());
		}
	}
}
