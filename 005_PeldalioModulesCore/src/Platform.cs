using Microsoft.WindowsCE.Forms;

namespace Peldalio.Modules.Core
{
	public static class Platform
	{
		/// <summary>
		/// True on a Pocket PC, as the device reports its platform.
		/// </summary>
		public static bool IsPocketPC()
		{
			return SystemSettings.Platform == WinCEPlatform.PocketPC;
		}
	}
}
