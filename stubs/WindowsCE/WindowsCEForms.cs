// Stand-in for Microsoft.WindowsCE.Forms of a Pocket PC device, which this machine is not. It
// answers as a Pocket PC would, so the device code runs here, and holds only the members that
// Peldalio.Modules.NumericInput and Peldalio.Modules.Core call.
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
	public enum WinCEPlatform { Unknown, PocketPC, Smartphone, WinCEGeneric }

	public static class SystemSettings
	{
		/// <summary>
		/// The platform the device reports: this stand-in is a Pocket PC.
		/// </summary>
		public static WinCEPlatform Platform
		{
			get { return WinCEPlatform.PocketPC; }
		}
	}

	public enum InputMode { Default, AlphaCurrent, AlphaABC, AlphaT9, Numeric }

	public static class InputModeEditor
	{
		/// <summary>
		/// The device switches the control's hardware keypad mode. A desktop keyboard has no
		/// modes, so there is nothing to switch here.
		/// </summary>
		public static void SetInputMode(Control control, InputMode mode)
		{
		}
	}

	/// <summary>
	/// The device's soft input panel (SIP). There is one panel per device, so every instance
	/// shows the same state.
	/// </summary>
	public class InputPanel : Component
	{
		private static bool _enabled;

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}
	}
}
