using Microsoft.WindowsCE.Forms;

namespace Peldalio.Modules.Core
{
	public static class Keyboard
	{
		private static InputPanel _inputPanel = new InputPanel();

		/// <summary>
		/// Sets the device's input panel (SIP) to Enabled; the callers pass false to take it down.
		/// </summary>
		public static void SIP_hide( bool Enabled )
		{
			_inputPanel.Enabled = Enabled;
		}
	}
}
