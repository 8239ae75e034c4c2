/*
 * Provides a base form for typing a number into one text box, using either an on-screen custom
 * keyboard or the device's numeric input mode, with two soft menu buttons. A caller fills in the
 * labels, limits and start value through Show. Derived classes implement ButtonPress to react to
 * the left menu (-10), the right menu (-20) and Return (-30). The keyboard's function keys
 * (Backspace, CLR, Period) edit the text at the caret through Backspace, DEL and InsertChar. On
 * Pocket PC with _autoShowKeyboard set, ResizeMe lays the 13 keys out as a five-column, three-row
 * grid, and it runs again on every Resize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Peldalio.Modules.Core;
using Peldalio.Modules.Skin;

namespace Peldalio.Modules.NumericInput
{
	public abstract class BasisInputForm : System.Windows.Forms.Form
	{
		#region Fields

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem mnuLeft;
		private System.Windows.Forms.MenuItem mnuRight;

		private Resco.Controls.Keyboard.CustomKeyboard cskMain;

		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.Label lblInfotext_above;
		private System.Windows.Forms.TextBox txtAmount;
		private Label lblAirTop;
		private Label lblInfotext_below;
		private Label lblAirBottom;

		#endregion

		#region Properties

		/// <summary>
		/// Disposes the components container only when called from Dispose() and only if it exists,
		/// then lets the base form release its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Selects the colour pair that SetBottomText applies to the lower info label.
		/// </summary>
		public enum TextType { Normal, Highlighted, Highlighted_inverse }
		/// <summary>
		/// Setting this only replaces the field; it does not add the new box to Controls or move
		/// the focus and key handlers onto it.
		/// </summary>
		protected TextBox TxtboxNumber {
			get
			{
				return this.txtAmount;
			}
			set
			{
				this.txtAmount = value;
			}
		}
		public Label LabelHeading
		{
			get
			{
				return this.lblHeading;
			}
			set
			{
				this.lblHeading = value;
			}
		}

		
		#endregion
		#region Variables

		/// <summary>
		/// Receives -10 for the left menu, -20 for the right menu and -30 for Return pressed in the
		/// text box.
		/// </summary>
		protected abstract void ButtonPress( int ButtonID );
		/// <summary>
		/// Read by ResizeMe to decide how the top row of keys is laid out, so it must be set before
		/// ResizeMe runs.
		/// </summary>
		protected KeyboardType _keyboardtype = KeyboardType.Clear_Backspace_Period;
		protected string _menuID = "";
		protected string _title = "";
		/// <summary>
		/// Static, so one value is shared by every input form; when false, ResizeMe skips its
		/// layout and GotFocus hides the custom keyboard.
		/// </summary>
		protected static bool _autoShowKeyboard = true;

		#endregion

		public BasisInputForm()
		{
			this.InitializeComponent();
			// Called after InitializeComponent, so every control already exists when Dpi.Set
			// receives the form.
			Dpi.Set(this);
		}

		/// <summary>
		/// Sets colors
		/// </summary>
		private void SetColor()
		{
			this.txtAmount.BackColor = Skin.Skin.DarkColor();
			this.txtAmount.ForeColor = Skin.Skin.GetTextColor();
		}

		/// <summary>
		/// The order matters: the keyboard type is stored before ResizeMe so the top row matches
		/// it, and Focus runs last so GotFocus shows the keyboard on a fully built form.
		/// </summary>
		public void Show( string MenuID, KeyboardType KeyboardLayout, string StartNumber, int MaxLength, string Title,
							string TopText, string BottomText, int HeightOfBottomText, string MenuLeft, string MenuRight )
		{
			// Any value below 1, such as -5, becomes 0, which InsertChar treats as having no
			// length limit.
			if ( MaxLength < 1 )
				this.txtAmount.MaxLength = 0;
			else
				this.txtAmount.MaxLength = MaxLength;
			this._keyboardtype = KeyboardLayout;
			this._menuID = MenuID;
			this.mnuLeft.Text = MenuLeft;
			this.mnuRight.Text = MenuRight;
			this.txtAmount.Text = StartNumber;
			this.lblHeading.Text = Title;
			this.lblInfotext_above.Text = TopText;
			SetBottomText( BottomText, TextType.Normal );
			// The height is given in design units and converted for the screen; for example, 28
			// stays 28 only when Dpi.Convert leaves it unscaled.
			this.lblInfotext_below.Height = Dpi.Convert( HeightOfBottomText );

			SetColor();
			ResizeMe();
			this.Show();
			// Switches the device's own input method to numbers for this text box, so hardware
			// keys type digits.
			Microsoft.WindowsCE.Forms.InputModeEditor.SetInputMode( txtAmount, Microsoft.WindowsCE.Forms.InputMode.Numeric );
			txtAmount.Focus();
		}

		/// <summary>
		/// The parameter named Skin hides the Skin namespace inside this method, which is why the
		/// colour calls below spell out the full namespace. A TextType outside the three cases
		/// leaves the colours unchanged. Focus returns to the text box afterwards.
		/// </summary>
		public void SetBottomText( string NewText, TextType Skin )
		{
			this.lblInfotext_below.Text = NewText;
			switch ( Skin )
			{
				case TextType.Normal:
					this.lblInfotext_below.ForeColor = Peldalio.Modules.Skin.Skin.GetTextColor();
					this.lblInfotext_below.BackColor = Peldalio.Modules.Skin.Skin.GetBackgroundColor();
					break;
				case TextType.Highlighted:
					this.lblInfotext_below.ForeColor = Peldalio.Modules.Skin.Skin.LightColor();
					this.lblInfotext_below.BackColor = Peldalio.Modules.Skin.Skin.GetBackgroundColor();
					break;
				case TextType.Highlighted_inverse:
					this.lblInfotext_below.ForeColor = Peldalio.Modules.Skin.Skin.GetTextColor();
					this.lblInfotext_below.BackColor = Peldalio.Modules.Skin.Skin.DarkColor();
					break;
			}
			// Repaints at once instead of waiting for the next paint message.
			this.lblInfotext_below.Refresh();
			this.txtAmount.Focus();
		}

		#region Resize

		private void BasisInputForm_Resize(object sender, EventArgs e)
		{
			ResizeMe();
		}

		private void ResizeMe()
		{
			if ( Platform.IsPocketPC() && _autoShowKeyboard)
			{// Changes formated according to screen size
				// The keyboard takes the height left below lblAirBottom: with a 268 client height,
				// a top of 116 and a height of 6, that is 146.
				cskMain.Height = this.ClientSize.Height - this.lblAirBottom.Top - this.lblAirBottom.Height;
				// Integer division already truncates, so the width of 240 gives 48 per column and
				// the keyboard height of 146 gives 48 per row.
				Int16 ColWidth = Convert.ToInt16( Math.Floor( (decimal)(this.ClientSize.Width / 5) ) );
				Int16 RowHeight = Convert.ToInt16( Math.Floor( (decimal)(cskMain.Height / 3) ) );
				// The font size is chosen from the converted row height: above 30 uses large
				// fonts, below 20 uses small fonts, and 20 to 30 uses normal fonts.
				Int32 RowHeight_px = Dpi.Convert( RowHeight );
				Font NormalFont, SmallFont;
				if ( RowHeight_px > 30 )
				{// Large
					NormalFont = new Font( FontFamily.GenericSansSerif, 28, FontStyle.Bold );
					SmallFont = new Font( FontFamily.GenericSansSerif, 14, FontStyle.Bold );
				}
				else if ( RowHeight_px < 20 )
				{// Small
					NormalFont = new Font( FontFamily.GenericSansSerif, 8, FontStyle.Bold );
					SmallFont = new Font( FontFamily.GenericSansSerif, 7, FontStyle.Bold );
				}
				else
				{// Normal
					NormalFont = new Font( FontFamily.GenericSansSerif, 12, FontStyle.Bold );
					SmallFont = new Font( FontFamily.GenericSansSerif, 8, FontStyle.Bold );
				}

				// Hidden while all the key bounds change, then shown and refreshed once at the
				// end.
				cskMain.Visible = false;

				// Descriptor indexes match the digits because the designer added the keys in
				// order: 0–4 fill the bottom row from left to right, and 5–9 fill the middle row.
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 0 ].Bounds = new Rectangle( 0, RowHeight * 2, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 0 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 1 ].Bounds = new Rectangle( ColWidth, RowHeight * 2, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 1 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 2 ].Bounds = new Rectangle( ColWidth * 2, RowHeight * 2, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 2 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 3 ].Bounds = new Rectangle( ColWidth * 3, RowHeight * 2, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 3 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 4 ].Bounds = new Rectangle( ColWidth * 4, RowHeight * 2, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 4 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 5 ].Bounds = new Rectangle( 0, RowHeight, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 5 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 6 ].Bounds = new Rectangle( ColWidth, RowHeight, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 6 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 7 ].Bounds = new Rectangle( ColWidth * 2, RowHeight, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 7 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 8 ].Bounds = new Rectangle( ColWidth * 3, RowHeight, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 8 ].Font = NormalFont;

				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 9 ].Bounds = new Rectangle( ColWidth * 4, RowHeight, ColWidth, RowHeight );
				cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 9 ].Font = NormalFont;

				// Top row: index 10 is CLR, 11 is Period and 12 is Backspace. With a period, CLR
				// spans one column, Period spans columns 1–2 and Backspace spans columns 3–4.
				switch ( this._keyboardtype )
				{
					case KeyboardType.Clear_Backspace_Period:
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 10 ].Bounds = new Rectangle( 0, 0, ColWidth, RowHeight );
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 10 ].Font = SmallFont;
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 11 ].Bounds = new Rectangle( ColWidth, 0, ColWidth * 2, RowHeight );
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 11 ].Font = SmallFont;
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 12 ].Bounds = new Rectangle( ColWidth * 3, 0, ColWidth * 2, RowHeight );
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 12 ].Font = SmallFont;
						break;
					case KeyboardType.Clear_Backspace:
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 10 ].Bounds = new Rectangle( 0, 0, ColWidth * 2, RowHeight );
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 10 ].Font = SmallFont;
						// Without a period, the Period key is given zero size and placed past the
						// right edge, while CLR spans two columns and Backspace spans three.
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 11 ].Bounds = new Rectangle( this.Width + 1, 0, 0, 0 );
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 11 ].Font = SmallFont;
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 12 ].Bounds = new Rectangle( ColWidth * 2, 0, ColWidth * 3, RowHeight );
						cskMain.KeyboardLayouts[ 0 ].KeyDescriptors[ 12 ].Font = SmallFont;
						break;
				}
				cskMain.Visible = true;
				cskMain.Refresh();
			}
		}

		#endregion
		#region Event handling

		/// <summary>
		/// Only on Pocket PC does this switch between the custom keyboard and the system one.
		/// </summary>
		private void txtAmount_GotFocus( object sender, EventArgs e )
		{
			if ( Platform.IsPocketPC() )
			{
				if ( _autoShowKeyboard )
				{
					Keyboard.SIP_hide( false );
					cskMain.Visible = true;
					cskMain.ShowSipKeyboard( this );
				}
				else
				{
					cskMain.Visible = false;
					cskMain.HideSipKeyboard( this );
				}
			}
			// Moves the caret to the end, so the next InsertChar appends.
			this.txtAmount.SelectionStart = this.txtAmount.Text.Length;
		}

		private void txtAmount_LostFocus( object sender, EventArgs e )
		{
			Keyboard.SIP_hide( false );
			this.cskMain.HideSipKeyboard( this );
		}

		/// <summary>
		/// Only Return is mapped, to -30; every other key goes to the text box unchanged.
		/// </summary>
		private void txtAmount_KeyDown( object sender, KeyEventArgs e )
		{
			switch ( e.KeyCode )
			{
				case Keys.Return:
					this.ButtonPress( -30 );
					break;
			}
		}

		private void mnuLeft_Click( object sender, EventArgs e )
		{
			ButtonPress( -10 );
		}

		private void mnuRight_Click( object sender, EventArgs e )
		{
			ButtonPress( -20 );
		}

		#endregion

		#region Keyboard codes


		private void cskMain_KeyboardKeyUp( object sender, Resco.Controls.Keyboard.KeyPressedEventArgs e )
		{
			// Only layout 0 exists, so any other index is ignored.
			switch ( this.cskMain.ActiveLayoutIndex )
			{
				case 0:
					this.HandleKeyboard0( e );
					break;
			}
		}

		private void HandleKeyboard0( Resco.Controls.Keyboard.KeyPressedEventArgs e )
		{
			// The digit keys have KeyText values D0 to D9, so they match no case here and take no
			// action in this handler.
			switch ( e.Key.KeyText )
			{
				case "Backspace":
					this.Backspace();
					break;
				case "CLR":
					this.DEL();
					break;
				case "Period":
					InsertChar( "." );
					break;
			}
		}

		/// <summary>
		/// Inserts at the caret and ignores any selection length. Nothing is inserted once the
		/// length reaches a positive MaxLength. Example: with "12" and the caret at 1, inserting
		/// "." gives "1.2" with the caret at 2.
		/// </summary>
		private void InsertChar( string char2insert )
		{
			if ( this.txtAmount.MaxLength < 1 || this.txtAmount.Text.Length < this.txtAmount.MaxLength )
			{
				this.txtAmount.SuspendLayout();
				Int32 Position = this.txtAmount.SelectionStart;
				if ( Position == this.txtAmount.Text.Length )
				{// At end
					this.txtAmount.Text = this.txtAmount.Text + char2insert;
				}
				else if ( Position == 0 )
				{// At start
					this.txtAmount.Text = char2insert + this.txtAmount.Text;
				}
				else
				{// At middle
					this.txtAmount.Text = this.txtAmount.Text.Substring( 0, Position ) + char2insert + this.txtAmount.Text.Substring( Position, this.txtAmount.Text.Length - Position );
				}
				this.txtAmount.SelectionStart = Position + 1;
				this.txtAmount.ResumeLayout();
			}
		}

		/// <summary>
		/// Removes the character before the caret. Example: with "123" and the caret at 2, the
		/// result is "13" with the caret at 1.
		/// </summary>
		private void Backspace()
		{
			if ( this.txtAmount.Text == null || this.txtAmount.Text.Length == 0 )
				return;
			Int32 Position = this.txtAmount.SelectionStart;
			// When the whole text is selected from the start, it is cleared, and the Position 0
			// check below then returns. A partial selection starting at 0 changes nothing.
			if ( Position == 0 && this.txtAmount.SelectionLength == this.txtAmount.Text.Length )
			{// All
				this.txtAmount.Text = "";
			}
			if ( Position == 0 )
				return;
			this.txtAmount.SuspendLayout();
			this.txtAmount.Text = this.txtAmount.Text.Remove( Position - 1, 1 );
			this.txtAmount.SelectionStart = Position - 1;
			this.txtAmount.ResumeLayout();
		}

		/// <summary>
		/// Clears everything; the caret position is left to the TextBox.
		/// </summary>
		private void DEL()
		{
			this.txtAmount.Text = "";
		}

		/// <summary>
		/// Chooses whether ResizeMe shows the Period key in the top row.
		/// </summary>
		public enum KeyboardType { Clear_Backspace, Clear_Backspace_Period }

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the 240×268 design layout. On Pocket PC, ResizeMe overwrites the key bounds and
		/// fonts. The top-docked labels and the text box are added in reverse of their on-screen
		/// order because WinForms docks from the end of the Controls collection.
		/// </summary>
		private void InitializeComponent()
		{
			Resco.Controls.Keyboard.Layout layout1 = new Resco.Controls.Keyboard.Layout();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor0 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor1 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor2 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor3 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor4 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor5 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor6 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor7 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor8 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor9 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor Clear = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor keyDescriptor10 = new Resco.Controls.Keyboard.KeyDescriptor();
			Resco.Controls.Keyboard.KeyDescriptor Delete = new Resco.Controls.Keyboard.KeyDescriptor();
			this.mnuMain = new System.Windows.Forms.MainMenu();
			this.mnuLeft = new System.Windows.Forms.MenuItem();
			this.mnuRight = new System.Windows.Forms.MenuItem();
			this.cskMain = new Resco.Controls.Keyboard.CustomKeyboard();
			this.lblHeading = new System.Windows.Forms.Label();
			this.lblInfotext_above = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblAirTop = new System.Windows.Forms.Label();
			this.lblInfotext_below = new System.Windows.Forms.Label();
			this.lblAirBottom = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.MenuItems.Add(this.mnuLeft);
			this.mnuMain.MenuItems.Add(this.mnuRight);
			// 
			// mnuLeft
			// 
			this.mnuLeft.Text = "Left";
			this.mnuLeft.Click += new System.EventHandler(this.mnuLeft_Click);
			// 
			// mnuRight
			// 
			this.mnuRight.Text = "Right";
			this.mnuRight.Click += new System.EventHandler(this.mnuRight_Click);
			// 
			// cskMain
			// 
			this.cskMain.AutoCorrectForVgaDevice = false;
			this.cskMain.BackColor = System.Drawing.Color.Black;
			this.cskMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			layout1.Height = 130;
			keyDescriptor0.BackColor = System.Drawing.Color.Black;
			keyDescriptor0.Bounds = new System.Drawing.Rectangle(0, 68, 60, 34);
			keyDescriptor0.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor0.ForeColor = System.Drawing.Color.White;
			keyDescriptor0.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor0.Keys = System.Windows.Forms.Keys.D0;
			keyDescriptor0.KeyText = "D0";
			keyDescriptor0.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor0.Name = "KeyDescriptor0";
			keyDescriptor0.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor0.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor0.Text = "0";
			keyDescriptor0.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor1.BackColor = System.Drawing.Color.Black;
			keyDescriptor1.BorderWidth = 4F;
			keyDescriptor1.Bounds = new System.Drawing.Rectangle(60, 68, 60, 34);
			keyDescriptor1.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor1.ForeColor = System.Drawing.Color.White;
			keyDescriptor1.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor1.Keys = System.Windows.Forms.Keys.D1;
			keyDescriptor1.KeyText = "D1";
			keyDescriptor1.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor1.Name = "KeyDescriptor1";
			keyDescriptor1.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor1.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor1.Text = "1";
			keyDescriptor1.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor2.BackColor = System.Drawing.Color.Black;
			keyDescriptor2.Bounds = new System.Drawing.Rectangle(0, 34, 60, 34);
			keyDescriptor2.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor2.ForeColor = System.Drawing.Color.White;
			keyDescriptor2.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor2.Keys = System.Windows.Forms.Keys.D2;
			keyDescriptor2.KeyText = "D2";
			keyDescriptor2.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor2.Name = "KeyDescriptor2";
			keyDescriptor2.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor2.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor2.Text = "2";
			keyDescriptor2.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor3.BackColor = System.Drawing.Color.Black;
			keyDescriptor3.Bounds = new System.Drawing.Rectangle(60, 34, 60, 34);
			keyDescriptor3.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor3.ForeColor = System.Drawing.Color.White;
			keyDescriptor3.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor3.Keys = System.Windows.Forms.Keys.D3;
			keyDescriptor3.KeyText = "D3";
			keyDescriptor3.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor3.Name = "KeyDescriptor3";
			keyDescriptor3.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor3.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor3.Text = "3";
			keyDescriptor3.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor4.BackColor = System.Drawing.Color.Black;
			keyDescriptor4.Bounds = new System.Drawing.Rectangle(120, 34, 60, 34);
			keyDescriptor4.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor4.ForeColor = System.Drawing.Color.White;
			keyDescriptor4.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor4.Keys = System.Windows.Forms.Keys.D4;
			keyDescriptor4.KeyText = "D4";
			keyDescriptor4.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor4.Name = "KeyDescriptor4";
			keyDescriptor4.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor4.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor4.Text = "4";
			keyDescriptor4.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor5.BackColor = System.Drawing.Color.Black;
			keyDescriptor5.Bounds = new System.Drawing.Rectangle(180, 34, 60, 34);
			keyDescriptor5.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor5.ForeColor = System.Drawing.Color.White;
			keyDescriptor5.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor5.Keys = System.Windows.Forms.Keys.D5;
			keyDescriptor5.KeyText = "D5";
			keyDescriptor5.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor5.Name = "KeyDescriptor5";
			keyDescriptor5.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor5.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor5.Text = "5";
			keyDescriptor5.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor6.BackColor = System.Drawing.Color.Black;
			keyDescriptor6.Bounds = new System.Drawing.Rectangle(0, 0, 60, 34);
			keyDescriptor6.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor6.ForeColor = System.Drawing.Color.White;
			keyDescriptor6.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor6.Keys = System.Windows.Forms.Keys.D6;
			keyDescriptor6.KeyText = "D6";
			keyDescriptor6.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor6.Name = "KeyDescriptor6";
			keyDescriptor6.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor6.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor6.Text = "6";
			keyDescriptor6.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor7.BackColor = System.Drawing.Color.Black;
			keyDescriptor7.Bounds = new System.Drawing.Rectangle(60, 0, 60, 34);
			keyDescriptor7.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor7.ForeColor = System.Drawing.Color.White;
			keyDescriptor7.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor7.Keys = System.Windows.Forms.Keys.D7;
			keyDescriptor7.KeyText = "D7";
			keyDescriptor7.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor7.Name = "KeyDescriptor7";
			keyDescriptor7.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor7.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor7.Text = "7";
			keyDescriptor7.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor8.BackColor = System.Drawing.Color.Black;
			keyDescriptor8.Bounds = new System.Drawing.Rectangle(120, 0, 60, 34);
			keyDescriptor8.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor8.ForeColor = System.Drawing.Color.White;
			keyDescriptor8.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor8.Keys = System.Windows.Forms.Keys.D8;
			keyDescriptor8.KeyText = "D8";
			keyDescriptor8.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor8.Name = "KeyDescriptor8";
			keyDescriptor8.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor8.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor8.Text = "8";
			keyDescriptor8.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor9.BackColor = System.Drawing.Color.Black;
			keyDescriptor9.Bounds = new System.Drawing.Rectangle(180, 0, 60, 34);
			keyDescriptor9.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold);
			keyDescriptor9.ForeColor = System.Drawing.Color.White;
			keyDescriptor9.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor9.Keys = System.Windows.Forms.Keys.D9;
			keyDescriptor9.KeyText = "D9";
			keyDescriptor9.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor9.Name = "KeyDescriptor9";
			keyDescriptor9.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor9.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor9.Text = "9";
			keyDescriptor9.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			Clear.BackColor = System.Drawing.Color.Black;
			Clear.Bounds = new System.Drawing.Rectangle(190, 68, 40, 34);
			Clear.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			Clear.ForeColor = System.Drawing.Color.White;
			Clear.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			Clear.IsFunctionKey = true;
			Clear.KeyText = "CLR";
			Clear.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			Clear.Name = "Clear";
			Clear.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			Clear.SelectedForeColor = System.Drawing.Color.White;
			Clear.Text = "CLR";
			Clear.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			keyDescriptor10.BackColor = System.Drawing.Color.Black;
			keyDescriptor10.Bounds = new System.Drawing.Rectangle(0, 0, 0, 0);
			keyDescriptor10.ForeColor = System.Drawing.Color.White;
			keyDescriptor10.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			keyDescriptor10.IsFunctionKey = true;
			keyDescriptor10.KeyText = "Period";
			keyDescriptor10.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			keyDescriptor10.Name = "KeyDescriptor.";
			keyDescriptor10.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			keyDescriptor10.SelectedForeColor = System.Drawing.Color.White;
			keyDescriptor10.Text = ".";
			keyDescriptor10.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			Delete.BackColor = System.Drawing.Color.Black;
			Delete.Bounds = new System.Drawing.Rectangle(120, 68, 60, 34);
			Delete.Font = new System.Drawing.Font("Courier New", 18F, System.Drawing.FontStyle.Bold);
			Delete.ForeColor = System.Drawing.Color.White;
			Delete.GradientBackColor = new Resco.Controls.Keyboard.GradientColor(System.Drawing.Color.LightGray, System.Drawing.Color.DarkGray, Resco.Controls.Keyboard.FillDirection.ForwardDiagonal);
			Delete.IsFunctionKey = true;
			Delete.KeyText = "Backspace";
			Delete.KeyValueSource = Resco.Controls.Keyboard.KeyDescriptor.KeyDataSource.Text;
			Delete.Name = "Delete";
			Delete.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			Delete.SelectedForeColor = System.Drawing.Color.White;
			Delete.Text = "BCKSPC";
			Delete.TextAlignment = Resco.Controls.Keyboard.Alignment.MiddleCenter;
			layout1.KeyDescriptors.Add(keyDescriptor0);
			layout1.KeyDescriptors.Add(keyDescriptor1);
			layout1.KeyDescriptors.Add(keyDescriptor2);
			layout1.KeyDescriptors.Add(keyDescriptor3);
			layout1.KeyDescriptors.Add(keyDescriptor4);
			layout1.KeyDescriptors.Add(keyDescriptor5);
			layout1.KeyDescriptors.Add(keyDescriptor6);
			layout1.KeyDescriptors.Add(keyDescriptor7);
			layout1.KeyDescriptors.Add(keyDescriptor8);
			layout1.KeyDescriptors.Add(keyDescriptor9);
			layout1.KeyDescriptors.Add(Clear);
			layout1.KeyDescriptors.Add(keyDescriptor10);
			layout1.KeyDescriptors.Add(Delete);
			layout1.Name = "Layout1";
			layout1.UseSkin = Resco.Controls.Keyboard.SkinType.User;
			this.cskMain.KeyboardLayouts.Add(layout1);
			this.cskMain.Location = new System.Drawing.Point(0, 170);
			this.cskMain.Name = "cskMain";
			this.cskMain.Size = new System.Drawing.Size(240, 98);
			this.cskMain.TabIndex = 38;
			this.cskMain.TabStop = false;
			this.cskMain.Visible = false;
			this.cskMain.KeyboardKeyUp += new Resco.Controls.Keyboard.KeyPressedEventHandler(this.cskMain_KeyboardKeyUp);
			// 
			// lblHeading
			// 
			this.lblHeading.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblHeading.ForeColor = System.Drawing.Color.White;
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(240, 24);
			this.lblHeading.Text = "lblHeading";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInfotext_above
			// 
			this.lblInfotext_above.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblInfotext_above.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfotext_above.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblInfotext_above.ForeColor = System.Drawing.Color.White;
			this.lblInfotext_above.Location = new System.Drawing.Point(0, 24);
			this.lblInfotext_above.Name = "lblInfotext_above";
			this.lblInfotext_above.Size = new System.Drawing.Size(240, 16);
			this.lblInfotext_above.Text = "Enter searchtext or leave blank to find all.";
			// 
			// txtAmount
			// 
			this.txtAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
			this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtAmount.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAmount.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
			this.txtAmount.ForeColor = System.Drawing.Color.White;
			this.txtAmount.Location = new System.Drawing.Point(0, 40);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(240, 42);
			this.txtAmount.TabIndex = 50;
			this.txtAmount.Text = "0";
			this.txtAmount.GotFocus += new System.EventHandler(this.txtAmount_GotFocus);
			this.txtAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmount_KeyDown);
			this.txtAmount.LostFocus += new System.EventHandler(this.txtAmount_LostFocus);
			// 
			// lblAirTop
			// 
			this.lblAirTop.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblAirTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAirTop.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblAirTop.ForeColor = System.Drawing.Color.White;
			this.lblAirTop.Location = new System.Drawing.Point(0, 82);
			this.lblAirTop.Name = "lblAirTop";
			this.lblAirTop.Size = new System.Drawing.Size(240, 6);
			// 
			// lblInfotext_below
			// 
			this.lblInfotext_below.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblInfotext_below.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfotext_below.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblInfotext_below.ForeColor = System.Drawing.Color.White;
			this.lblInfotext_below.Location = new System.Drawing.Point(0, 88);
			this.lblInfotext_below.Name = "lblInfotext_below";
			this.lblInfotext_below.Size = new System.Drawing.Size(240, 28);
			this.lblInfotext_below.Text = "lblInfotext_below";
			// 
			// lblAirBottom
			// 
			this.lblAirBottom.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblAirBottom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAirBottom.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblAirBottom.ForeColor = System.Drawing.Color.White;
			this.lblAirBottom.Location = new System.Drawing.Point(0, 116);
			this.lblAirBottom.Name = "lblAirBottom";
			this.lblAirBottom.Size = new System.Drawing.Size(240, 6);
			// 
			// BasisInputForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lblAirBottom);
			this.Controls.Add(this.lblInfotext_below);
			this.Controls.Add(this.lblAirTop);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.lblInfotext_above);
			this.Controls.Add(this.lblHeading);
			this.Controls.Add(this.cskMain);
			this.Menu = this.mnuMain;
			this.Name = "BasisInputForm";
			this.Text = "InputForm";
			this.Resize += new System.EventHandler(this.BasisInputForm_Resize);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
