/*
 * A command-line host that tries out one module, chosen by the first argument. "skin" writes skin
 * settings, resets them in memory, reads them back and prints them. "numeric" runs a derived
 * number screen, "help" builds a three-page manual for frmHelp, and "about" fills Cache for
 * frmAbout. Help and about first show an owner window, whose button hides it and opens the
 * module's screen. A run that is handled returns 0; anything else prints the usage and returns 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Peldalio.Modules.Help;
using Peldalio.Modules.NumericInput;
using Peldalio.Modules.Version;
using SkinSettings = Peldalio.Modules.Skin.Skin;

namespace Peldalio.Modules.Example
{
	/// <summary>
	/// A number screen as a calling program derives it: prints the number on Enter or the right
	/// menu, closes on the left menu.
	/// </summary>
	class NumberScreen : BasisInputForm
	{
		public NumberScreen()
		{
			this.Size = new Size( 240, 320 );
		}

		/// <summary>
		/// Every ID other than -10 ends in the else branch, so any other press the base form
		/// reports also prints the number.
		/// </summary>
		protected override void ButtonPress( int ButtonID )
		{
			if ( ButtonID == -10 )
				this.Close();
			else
				Console.WriteLine( this.TxtboxNumber.Text );
		}
	}

	static class Program
	{
		[STAThread]
		static int Main( string[] args )
		{
			// With no arguments the module is "", which falls through to the usage line.
			string module = args.Length > 0 ? args[ 0 ] : "";
			if ( module == "skin" && args.Length == 4 )
			{
				// Parsing ignores case, so "blue" gives Blue. An unknown name throws
				// ArgumentException, which nothing here catches.
				SkinSettings.CurrentSkin = (SkinSettings.ColorForeground)Enum.Parse( typeof( SkinSettings.ColorForeground ), args[ 1 ], true );
				SkinSettings.BackgroundColor = (SkinSettings.ColorBackground)Enum.Parse( typeof( SkinSettings.ColorBackground ), args[ 2 ], true );
				SkinSettings.CurrentStyle = (SkinSettings.StyleType)Enum.Parse( typeof( SkinSettings.StyleType ), args[ 3 ], true );
				// The values are written, then replaced in memory by fixed ones before
				// ReadFromFile, so what is printed comes from the file, not from the parsed
				// arguments.
				SkinSettings.WriteToFile();
				SkinSettings.CurrentSkin = SkinSettings.ColorForeground.Blue;
				SkinSettings.BackgroundColor = SkinSettings.ColorBackground.Black;
				SkinSettings.CurrentStyle = SkinSettings.StyleType.Flat2;
				SkinSettings.ReadFromFile();
				Console.WriteLine( "Skin {0}, background {1}, style {2}", SkinSettings.CurrentSkin, SkinSettings.BackgroundColor, SkinSettings.CurrentStyle );
				Console.WriteLine( "Dark {0}\nMedium {1}\nLight {2}\nSeperator {3}\nText {4}\nBackground {5}", SkinSettings.DarkColor(), SkinSettings.MediumColor(),
					SkinSettings.LightColor(), SkinSettings.SeperatorColor(), SkinSettings.GetTextColor(), SkinSettings.GetBackgroundColor() );
				return 0;
			}
			if ( module == "numeric" && args.Length == 5 )
			{
				NumberScreen screen = new NumberScreen();
				// The start number, args[4], is passed before the three texts args[1] to args[3],
				// unlike their order on the command line.
				screen.Show( "Example", BasisInputForm.KeyboardType.Clear_Backspace_Period, args[ 4 ], 0, args[ 1 ], args[ 2 ], args[ 3 ], 28, "Close", "OK" );
				Application.Run( screen );
				return 0;
			}
			if ( module == "help" )
			{
				// Only an exact "en" gives English; any other second argument, or none, gives
				// Norwegian.
				Manual manual = new Manual( args.Length > 1 && args[ 1 ] == "en" );
				for ( int p = 1; p <= 3; p++ )
				{
					Page page = new Page( "Page " + p );
					page.Items.Add( new Item( "Regular text of page " + p + ".", Item.ItemType.Regular ) );
					page.Items.Add( new Item( "Highlighted text.", Item.ItemType.Highlighted ) );
					page.Items.Add( new Item( "Underlined text.", Item.ItemType.Underlined ) );
					page.Items.Add( new Item( "Large text", Item.ItemType.Large ) );
					manual.Pages.Add( page );
				}
				Form owner = OwnerWindow( "Help" );
				frmHelp help = new frmHelp();
				help.Owner = owner;
				// The owner's only control, Controls[0], is the button from OwnerWindow; a click
				// hides the owner and shows the help on the built manual.
				owner.Controls[ 0 ].Click += delegate { owner.Hide(); help.Show( manual ); };
				Application.Run( owner );
				return 0;
			}
			if ( module == "about" && args.Length == 5 )
			{
				Cache.ApplicationID = args[ 1 ];
				Cache.VersionNo = args[ 2 ];
				Cache.VersionDate = args[ 3 ];
				// Any value other than "en" selects Norwegian, so "no" and mistyped values give
				// the same result.
				Cache.Language = args[ 4 ] == "en" ? Cache.LanguageSelection.English : Cache.LanguageSelection.Norwegian;
				Form owner = OwnerWindow( "About" );
				owner.Controls[ 0 ].Click += delegate
				{
					// A new frmAbout is made on each click, after Cache has been filled from the
					// arguments.
					frmAbout about = new frmAbout();
					about.Owner = owner;
					about.Text = Cache.ApplicationID;
					owner.Hide();
					about.Show();
				};
				Application.Run( owner );
				return 0;
			}
			// This line is also reached when a known module has the wrong number of arguments,
			// such as "skin" with only two.
			Console.Error.WriteLine( "usage: skin SKIN BACKGROUND STYLE | numeric TITLE TOPTEXT BOTTOMTEXT STARTNUMBER | help [en] | about APPID VERSION DATE en|no" );
			return 1;
		}

		/// <summary>
		/// The calling program's window, with one button that opens the module's screen.
		/// </summary>
		static Form OwnerWindow( string ButtonText )
		{
			// OwnerWindow uses the same 240 x 268 client size as the skinned menu screens.
			Form owner = new Form();
			owner.Text = "Example";
			owner.ClientSize = new Size( 240, 268 );
			Button open = new Button();
			open.Text = ButtonText;
			open.Dock = DockStyle.Top;
			owner.Controls.Add( open );
			return owner;
		}
	}
}
