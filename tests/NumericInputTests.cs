/*
 * Checks the number entry form through NumberScreen, a subclass that records the IDs ButtonPress
 * receives and exposes the protected text box. The Show helper passes fixed texts, a bottom text
 * height of 28 and the menu captions, then sets the client area to 240×300 and handles pending
 * messages. Press finds the descriptor in layout 0 of the keypad cskMain whose Text matches and
 * clicks its centre through OnMouseDown and OnMouseUp. The keypad types into the form's active
 * text box, within its MaxLength.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Peldalio.Modules.NumericInput;
using Resco.Controls.Keyboard;
using Xunit;
using S = Peldalio.Modules.Skin.Skin;

namespace Peldalio.Modules.Tests
{
	/// <summary>
	/// A number screen as a calling program derives it.
	/// </summary>
	class NumberScreen : BasisInputForm
	{
		/// <summary>
		/// IDs are stored in the order they arrive, so tests can compare the whole sequence.
		/// </summary>
		public readonly List<int> Presses = new List<int>();

		protected override void ButtonPress(int ButtonID)
		{
			Presses.Add(ButtonID);
		}

		public TextBox Box
		{
			// Exposes the protected TxtboxNumber.
			get { return TxtboxNumber; }
		}
	}

	public class NumericInputTests : System.IDisposable
	{
		private readonly NumberScreen _screen = new NumberScreen();

		public NumericInputTests()
		{
			S.CurrentSkin = S.ColorForeground.Blue;
			S.BackgroundColor = S.ColorBackground.Black;
			_screen.ClientSize = new Size(240, 300);
		}

		public void Dispose()
		{
			_screen.Dispose();
		}

		private CustomKeyboard Keypad
		{
			get { return Ui.Get<CustomKeyboard>(_screen, "cskMain"); }
		}

		private KeyDescriptor KeyAt(int index)
		{
			// From the grid test, descriptors 0 to 9 are the digits and 10 to 12 form the top row.
			return Keypad.KeyboardLayouts[0].KeyDescriptors[index];
		}

		private void Show(string start, int maxLength, BasisInputForm.KeyboardType layout = BasisInputForm.KeyboardType.Clear_Backspace_Period)
		{
			_screen.Show("Amount", layout, start, maxLength, "Heading", "Above", "Below", 28, "Cancel", "OK");
			// The size is set again after Show, and DoEvents handles pending messages before the
			// test asserts anything.
			_screen.ClientSize = new Size(240, 300);
			Application.DoEvents();
		}

		private void Press(params string[] keys)
		{
			foreach (string text in keys)
			{
				// Find returns null when no key has that text, and the next line then throws
				// NullReferenceException.
				KeyDescriptor key = Keypad.KeyboardLayouts[0].KeyDescriptors.Find(k => k.Text == text);
				// Clicks the key's centre; for example, bounds (48, 200, 48, 33) give the point
				// (72, 216).
				Ui.Click(Keypad, key.Bounds.X + key.Bounds.Width / 2, key.Bounds.Y + key.Bounds.Height / 2);
			}
		}

		[Fact]
		public void ShowFillsTheScreen()
		{
			Show("42", 6);
			Assert.True(_screen.Visible);
			Assert.Equal("Heading", _screen.LabelHeading.Text);
			Assert.Equal("Above", Ui.Get<Label>(_screen, "lblInfotext_above").Text);
			Assert.Equal("Below", Ui.Get<Label>(_screen, "lblInfotext_below").Text);
			Assert.Equal(Peldalio.Modules.Skin.Dpi.Convert(28), Ui.Get<Label>(_screen, "lblInfotext_below").Height);
			Assert.Equal("42", _screen.Box.Text);
			Assert.Equal(6, _screen.Box.MaxLength);
			Assert.Equal(new[] { S.DarkColor(), S.GetTextColor() }, new[] { _screen.Box.BackColor, _screen.Box.ForeColor });
			Assert.Equal("Cancel", Ui.Get<MenuItem>(_screen, "mnuLeft").Text);
			Assert.Equal("OK", Ui.Get<MenuItem>(_screen, "mnuRight").Text);
			// The box must be the active control, because the keypad looks up ActiveControl to
			// type into it.
			Assert.Same(_screen.Box, _screen.ActiveControl);

			Show("", 0);
			// With MaxLength below 1 the keypad skips its length check, so nine characters,
			// including two periods, go in.
			Assert.True(_screen.Box.MaxLength < 1);
			Press("1", "2", "3", "4", "5", "6", "7", ".", ".");
			Assert.Equal("1234567..", _screen.Box.Text);
		}

		[Fact]
		public void MenusAndEnterReachTheScreen()
		{
			Show("1", 0);
			Ui.Menu(_screen, "mnuLeft");
			Ui.Menu(_screen, "mnuRight");
			Ui.Key(_screen.Box, Keys.Return);
			Ui.Key(_screen.Box, Keys.Escape);
			// Left menu, right menu and Return give three IDs in order; Escape adds none.
			Assert.Equal(new[] { -10, -20, -30 }, _screen.Presses);
		}

		[Fact]
		public void KeypadEditsTheNumber()
		{
			Show("", 0);
			Press("1", "2", ".", "5", "BCKSPC");
			// Backspace removes the "5" from "12.5".
			Assert.Equal("12.", _screen.Box.Text);
			Press("CLR");
			Assert.Equal("", _screen.Box.Text);
		}

		[Fact]
		public void PeriodGoesInAtTheCaretWithinMaxLength()
		{
			Show("123", 5);
			_screen.Box.SelectionStart = 2;
			Press(".");
			// With a limit of 5, the period goes in at caret 2, turning "123" into "12.3" and
			// leaving the caret after it at 3.
			Assert.Equal("12.3", _screen.Box.Text);
			Assert.Equal(3, _screen.Box.SelectionStart);
			_screen.Box.SelectionStart = 0;
			Press(".");
			Assert.Equal(".12.3", _screen.Box.Text);
			Press(".");
			// A third period would make 5 − 0 + 1 = 6 characters, which is over the limit of 5, so
			// it is refused.
			Assert.Equal(".12.3", _screen.Box.Text);
		}

		[Fact]
		public void BackspaceAtTheStartAndWithAllSelected()
		{
			Show("123", 0);
			_screen.Box.SelectionStart = 0;
			Press("BCKSPC");
			// With the caret at 0 there is nothing before it to delete.
			Assert.Equal("123", _screen.Box.Text);
			_screen.Box.SelectionStart = 2;
			Press("BCKSPC");
			// Caret at 2 deletes the "2", turning "123" into "13" with the caret at 1.
			Assert.Equal("13", _screen.Box.Text);
			Assert.Equal(1, _screen.Box.SelectionStart);
			_screen.Box.SelectAll();
			Press("BCKSPC");
			// With everything selected, Backspace removes the whole selection; on an empty box it
			// does nothing.
			Assert.Equal("", _screen.Box.Text);
			Press("BCKSPC");
			Assert.Equal("", _screen.Box.Text);
		}

		[Fact]
		public void KeypadLaidOutInAGrid()
		{
			Show("", 0);
			int col = _screen.ClientSize.Width / 5;
			int row = Keypad.Height / 3;
			Assert.Equal(_screen.ClientSize.Height, Keypad.Bottom);
			// Five columns by three rows: digit d sits in column d % 5, row 2 for 0–4 and row 1
			// for 5–9. For example, with col 48, digit 7 is at x 96 in row 1.
			for (int digit = 0; digit < 10; digit++)
				Assert.Equal(new Rectangle(col * (digit % 5), row * (digit < 5 ? 2 : 1), col, row), KeyAt(digit).Bounds);
			Assert.Equal(new Rectangle(0, 0, col, row), KeyAt(10).Bounds);
			Assert.Equal(new Rectangle(col, 0, col * 2, row), KeyAt(11).Bounds);
			Assert.Equal(new Rectangle(col * 3, 0, col * 2, row), KeyAt(12).Bounds);

			Show("", 0, BasisInputForm.KeyboardType.Clear_Backspace);
			row = Keypad.Height / 3;
			Assert.Equal(new Rectangle(0, 0, col * 2, row), KeyAt(10).Bounds);
			// This layout parks key 11 at x = form width + 1 with zero size, so it is neither
			// painted nor hit. Key 10 widens to two columns and key 12 to three.
			Assert.Equal(new Rectangle(_screen.Width + 1, 0, 0, 0), KeyAt(11).Bounds);
			Assert.Equal(new Rectangle(col * 2, 0, col * 3, row), KeyAt(12).Bounds);
		}

		[Theory]
		[InlineData(40, 28F, 14F)]
		[InlineData(25, 12F, 8F)]
		[InlineData(15, 8F, 7F)]
		public void FontsFollowTheRowHeight(int rowHeight, float digitSize, float functionSize)
		{
			Show("", 0);
			int keypadTop = _screen.ClientSize.Height - Keypad.Height;
			// Keeps the keypad's top and sets its height to three rows, so each row is rowHeight
			// high. The expected font sizes are 40 → 28/14, 25 → 12/8 and 15 → 8/7.
			_screen.ClientSize = new Size(240, keypadTop + rowHeight * 3);
			Assert.Equal(rowHeight, KeyAt(0).Bounds.Height);
			Assert.Equal(digitSize, KeyAt(0).Font.Size);
			Assert.Equal(functionSize, KeyAt(12).Font.Size);
		}

		[Fact]
		public void FocusShowsTheKeypadAndHidesTheInputPanel()
		{
			InputPanel panel = new InputPanel();
			// InputPanel.Enabled is static, so this new panel reads the same state the form
			// switches off.
			panel.Enabled = true;
			Show("123", 0);
			Assert.True(_screen.Box.Focused);
			Assert.True(Keypad.Visible);
			Assert.False(panel.Enabled);
			// On focus the caret goes to the end of "123".
			Assert.Equal(3, _screen.Box.SelectionStart);

			panel.Enabled = true;
			Ui.Call(_screen.Box, "OnLostFocus", System.EventArgs.Empty);
			Assert.False(Keypad.Visible);
			Assert.False(panel.Enabled);
		}

		[Fact]
		public void BottomTextInThreeColourings()
		{
			Show("", 0);
			Label below = Ui.Get<Label>(_screen, "lblInfotext_below");
			_screen.SetBottomText("Normal", BasisInputForm.TextType.Normal);
			// On Black: Normal is white on black, Highlighted is light on black, and
			// Highlighted_inverse is white on the dark colour.
			Assert.Equal(new[] { Color.White, Color.Black }, new[] { below.ForeColor, below.BackColor });
			_screen.SetBottomText("High", BasisInputForm.TextType.Highlighted);
			Assert.Equal(new[] { S.LightColor(), Color.Black }, new[] { below.ForeColor, below.BackColor });
			_screen.SetBottomText("Inverse", BasisInputForm.TextType.Highlighted_inverse);
			Assert.Equal(new[] { Color.White, S.DarkColor() }, new[] { below.ForeColor, below.BackColor });
			Assert.Equal("Inverse", below.Text);
		}
	}
}
