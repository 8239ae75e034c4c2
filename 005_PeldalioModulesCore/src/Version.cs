using System.Diagnostics;

namespace Peldalio.Modules.Core
{
	public static class Version
	{
		/// <summary>
		/// The product's web page, the address shown on the About screen's link.
		/// </summary>
		private const string PeldalioSeriesUrl = "http://www.product-home.example";

		/// <summary>
		/// Opens the product's web page in the device's browser.
		/// </summary>
		public static void GotoPeldalioSeries()
		{
			Process.Start( "iexplore.exe", PeldalioSeriesUrl );
		}
	}
}
