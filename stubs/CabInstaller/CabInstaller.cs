// Stand-in for the CAB file of the sample application MyApp and for the device's CAB installer,
// which this machine doesn't have. The portal stand-in serves this program as CABS/MyApp.CAB;
// when the downloaded file is started, it installs nothing but appends a line saying what it
// installed to Installed.txt in the device's download folder.
using System;
using System.IO;
using System.Reflection;

static class CabInstaller
{
	static void Main()
	{
		string cab = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
		File.AppendAllText("\\Application Data\\Fendalix Industries\\Installed.txt",
			string.Format("{0:s} installed MyApp from {1}{2}", DateTime.Now, cab, Environment.NewLine));
	}
}
