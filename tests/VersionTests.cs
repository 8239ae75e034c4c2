/*
 * Checks the about form, the update check and the updater against a local HTTP server, which is
 * started as a python3 process once for the class through IClassFixture. Broken downloads are
 * imitated by raw TcpListeners. Each test sets WebRequest.DefaultWebProxy to a loopback port, so
 * requests that use the default proxy reach whichever listener is current. The flow runs from
 * frmAbout through mnuGetUpdate to a frmMainmenu owned by the about form, and from its upgrade row
 * to a frmUpdater owned by the menu. Cache holds the application ID, version, date and language
 * that the forms read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Peldalio.Modules.Version;
using Xunit;
using S = Peldalio.Modules.Skin.Skin;

namespace Peldalio.Modules.Tests
{
	/// <summary>
	/// The update portal stand-in with its sample data (MyApp, newest 1.2.0), on a free loopback port.
	/// </summary>
	public class Portal : IDisposable
	{
		/// <summary>
		/// FreePort binds to port 0 so the system picks a free port, reads the port number and
		/// releases it again.
		/// </summary>
		public readonly int Port = FreePort();
		private readonly Process _server;

		public Portal()
		{
			// Arguments are the script, its data folder and the port; with UseShellExecute false
			// the process is started directly.
			_server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" \"{1}\" {2}",
				Ui.RepoPath("stubs/UpdatePortal/portal.py"), Ui.RepoPath("stubs/UpdatePortal/portal"), Port)) { UseShellExecute = false });
			// Waits up to 20 s until a TCP connection succeeds, which shows the server is
			// listening; if it never does, the fixture fails.
			Assert.True(Ui.Pump(() => { try { new TcpClient("127.0.0.1", Port).Close(); return true; } catch (SocketException) { return false; } }));
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void Dispose()
		{
			// Ends the server process when the fixture is disposed after the class's last test.
			_server.Kill();
		}
	}

	public class VersionTests : IClassFixture<Portal>, IDisposable
	{
		/// <summary>
		/// The folder where the updater saves Download.CAB and where the tests look for
		/// Installed.txt.
		/// </summary>
		private const string Downloads = "\\Application Data\\Fendalix Industries\\";
		private readonly Form _owner = new Form();
		private readonly frmAbout _about = new frmAbout();

		public VersionTests(Portal portal)
		{
			Directory.CreateDirectory(Downloads);
			// The proxy is set per test because some tests replace it with another port.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", portal.Port);
			S.CurrentSkin = S.ColorForeground.Blue;
			Cache.ApplicationID = "MyApp";
			Cache.VersionNo = "1.2.0";
			Cache.VersionDate = "2026-01-05";
			Cache.Language = Cache.LanguageSelection.English;
			_about.Owner = _owner;
		}

		public void Dispose()
		{
			_about.Dispose();
			_owner.Dispose();
		}

		private static List<string> Rows(Form menu)
		{
			// Gives the texts of pnlRows' controls in reverse of the collection order; the tests
			// index into that order, so row 1 is the upgrade row.
			return Ui.Get<Panel>(menu, "pnlRows").Controls.Cast<Control>().Reverse().Select(c => c.Text).ToList();
		}

		private static string Heading(Form menu)
		{
			return Ui.Get<Label>(menu, "lblHeading").Text;
		}

		private frmMainmenu CheckUpdates()
		{
			_about.Show();
			Ui.Menu(_about, "mnuGetUpdate");
			Assert.False(_about.Visible);
			// Checking hides the about form and opens exactly one owned menu form; Single throws
			// if there is none or more than one.
			return (frmMainmenu)_about.OwnedForms.Single();
		}

		[Fact]
		public void AboutShowsTheVersionAndOkReturnsToTheOwner()
		{
			_about.Show();
			Assert.Equal("Ver 1.2.0 (2026-01-05)", Ui.Get<Label>(_about, "lblVersionNo").Text);
			Assert.Equal("Check updates", Ui.Get<MenuItem>(_about, "mnuGetUpdate").Text);
			PictureBox picture = Ui.Get<PictureBox>(_about, "pictureBox1");
			Assert.NotNull(picture.Image);
			_about.ClientSize = new Size(240, 300);
			// The picture sits right below the version label and is square and centred; for
			// example, with a form 250 wide and a picture 100 wide, Left is 75.
			Assert.Equal(Ui.Get<Label>(_about, "lblVersionNo").Height, picture.Top);
			Assert.Equal(picture.Width, picture.Height);
			Assert.Equal(_about.Width / 2 - picture.Width / 2, picture.Left);

			Cache.Language = Cache.LanguageSelection.Norwegian;
			_about.Show();
			// Showing the form again re-reads Cache.Language.
			Assert.Equal("NY versjon?", Ui.Get<MenuItem>(_about, "mnuGetUpdate").Text);
			Ui.Menu(_about, "mnuOK");
			Assert.True(_owner.Visible);
			// OK shows the owner again and disposes the about form.
			Assert.True(_about.IsDisposed);
		}

		[Theory]
		[InlineData(Cache.LanguageSelection.English, "Opening webpage...")]
		[InlineData(Cache.LanguageSelection.Norwegian, "Åpner websiden...")]
		public void LinkOpensTheWebPage(Cache.LanguageSelection language, string status)
		{
			string browser = Ui.RepoPath("stubs/Browser");
			string record = Path.Combine(browser, "opened.txt");
			File.Delete(record);
			// Puts the browser folder first on PATH, using the ":" separator; the test expects the
			// program there to write the URL it was given to opened.txt.
			Environment.SetEnvironmentVariable("PATH", browser + ":" + Environment.GetEnvironmentVariable("PATH"));
			Cache.Language = language;
			_about.Show();
			Label label = Ui.Get<Label>(_about, "lblVersionNo");
			List<string> shown = new List<string>();
			// Records each text change with its back colour as ARGB.
			label.TextChanged += delegate { shown.Add(label.Text + "/" + label.BackColor.ToArgb()); };

			Ui.Call(Ui.Get<LinkLabel>(_about, "lnkPeldalioSeries"), "OnClick", EventArgs.Empty);
			Assert.True(Ui.Pump(() => File.Exists(record)));
			Assert.Equal("http://www.product-home.example", File.ReadAllText(record).Trim());
			// Two changes are expected: the status text on a fixed colour, then an empty text on
			// the form's own back colour.
			Assert.Equal(new[] { status + "/" + Color.FromArgb(150, 0xc0, 0xff).ToArgb(), "/" + _about.BackColor.ToArgb() }, shown);
		}

		[Fact]
		public void SameVersionAsThePortalIsTheLatest()
		{
			frmMainmenu menu = CheckUpdates();
			Assert.Equal("You have latest version", Heading(menu));
			Assert.Contains("You already have the latest version of MyApp installed.", Rows(menu));
			Ui.Menu(menu, "mnuLeft");
			Assert.True(_about.Visible);
			Assert.True(menu.IsDisposed);

			// Compared as version numbers: 1.10.0 is newer than the portal's 1.2.0.
			Cache.CheckForUpdates_GuiThread("MyApp", "1.10.0");
			// An empty VersionNo_newer means the check found nothing newer than the version passed
			// in.
			Assert.Equal("", Cache.VersionNo_newer);
		}

		[Fact]
		public void NewerVersionListsTheChangesAndBackReturns()
		{
			Cache.VersionNo = "1.0.0";
			frmMainmenu menu = CheckUpdates();
			Assert.Equal("Newer version!", Heading(menu));
			List<string> rows = Rows(menu);
			Assert.Equal("Upgrade to new version", rows[1]);
			Assert.Equal("Whats changed 1.0.0 => 1.2.0:", rows[3]);
			Assert.Equal(new[] {
				"1.2.0  2026-06-01" + Environment.NewLine + "Numbers can be typed with a period.",
				"1.2.0  2026-06-01" + Environment.NewLine + "The help pages wrap round.",
				"1.1.0  2026-03-15" + Environment.NewLine + "Skins are shared between the programs." }, rows.Skip(4));
			// The progress label is hidden once the check has finished.
			Assert.False(Ui.Get<Label>(menu, "lblProgress").Visible);
			Ui.Menu(menu, "mnuLeft");
			Assert.True(_about.Visible);
		}

		[Fact]
		public void UnreachablePortalFailsTheCheck()
		{
			// Nothing listens on a port that has just been released, so the connection is refused
			// and the check fails.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Portal.FreePort());
			frmMainmenu menu = CheckUpdates();
			Assert.Equal("Versioncheck failed", Heading(menu));
			Ui.Menu(menu, "mnuLeft");
			Assert.True(_about.Visible);
		}

		[Fact]
		public void UpgradeDownloadsAndStartsTheInstaller()
		{
			File.Delete(Downloads + "Installed.txt");
			Cache.VersionNo = "1.0.0";
			frmMainmenu menu = CheckUpdates();
			// The "Upgrade to new version" row, chosen by its index.
			Ui.Call(Ui.Get<Panel>(menu, "pnlRows").Controls.Cast<Control>().Reverse().ElementAt(1), "OnClick", EventArgs.Empty);
			// Clicking the row opens one frmUpdater owned by the menu.
			frmUpdater updater = (frmUpdater)menu.OwnedForms.Single();
			Assert.Equal("Upgrading to new version", Ui.Get<Label>(updater, "lblHeading").Text);
			// Waits up to 20 s for the installer run to write Installed.txt.
			Assert.True(Ui.Pump(() => File.Exists(Downloads + "Installed.txt")));
			Assert.EndsWith("installed MyApp from Download.CAB", File.ReadAllText(Downloads + "Installed.txt").Trim());
			long size = new FileInfo(Downloads + "Download.CAB").Length;
			// Kilobytes come from integer division; for example, 5000 bytes shows as "4kb / 4kb".
			Assert.Equal(size / 1024 + "kb / " + size / 1024 + "kb", Ui.Get<Label>(updater, "lblDataUpdated").Text);
			Assert.Equal("Starting installation...", Ui.Get<Label>(updater, "lblStatus").Text);
			// The progress bar counts bytes, so at the end it equals the file size.
			Assert.Equal(size, Ui.Get<ProgressBar>(updater, "pbProgress").Value);
		}

		/// <summary>
		/// Listens on a free loopback port and points the portal's address at it.
		/// </summary>
		private static TcpListener Listen()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			// No answer comes unless a test accepts on this listener.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			return listener;
		}

		/// <summary>
		/// A portal that sends the first 2 kb of a 1 MB CAB, then nothing, or closes the connection.
		/// </summary>
		private static TcpListener CutPortal(bool close)
		{
			TcpListener portal = Listen();
			portal.BeginAcceptTcpClient(result =>
			{
				TcpClient client = portal.EndAcceptTcpClient(result);
				NetworkStream stream = client.GetStream();
				// Reads at most 4096 bytes of the request and ignores them.
				stream.Read(new byte[4096], 0, 4096);
				// The header announces 1048576 bytes (1024 kb), but only 2048 follow.
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 1048576\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(new byte[2048], 0, 2048);
				// Closing ends the download short, which gives "Download failed"; leaving the
				// connection open stalls it at "2kb / 1024kb".
				if (close)
					client.Close();
			}, null);
			return portal;
		}

		private static frmUpdater Updater(Form menu)
		{
			// Shown and then hidden, so the owner is hidden while the updater runs and Back has to
			// show it again.
			menu.Show();
			frmUpdater updater = new frmUpdater();
			updater.Owner = menu;
			menu.Hide();
			updater.Show("http://www.updateportal.example/CABS/MyApp.CAB");
			return updater;
		}

		[Fact]
		public void BackAbortsTheDownload()
		{
			// Back before the download starts: it never starts.
			TcpListener idle = Listen();
			// Back is pressed right after Show on a listener that never accepts a connection.
			Ui.Menu(Updater(new Form()), "mnuLeft");
			Stopwatch watch = Stopwatch.StartNew();
			Ui.Pump(() => watch.ElapsedMilliseconds > 500);
			// After 500 ms of pumping, nothing is waiting on the listener, so no connection was
			// attempted.
			Assert.False(idle.Pending());
			idle.Stop();

			TcpListener slow = CutPortal(false);
			Form menu = new Form();
			frmUpdater updater = Updater(menu);
			Label progress = Ui.Get<Label>(updater, "lblDataUpdated");
			// Waits until the label reports the 2048 bytes received against the announced 1 MB.
			Assert.True(Ui.Pump(() => progress.Text == "2kb / 1024kb"));
			Ui.Menu(updater, "mnuLeft");
			Assert.True(menu.Visible);
			Assert.True(updater.IsDisposed);
			// The bytes already received stay in Download.CAB after Back.
			Assert.Equal(2048, new FileInfo(Downloads + "Download.CAB").Length);
			slow.Stop();
		}

		[Fact]
		public void DownloadCutShortFails()
		{
			TcpListener portal = CutPortal(true);
			frmUpdater updater = Updater(new Form());
			// Waits up to 20 s for the status that follows the closed connection.
			Assert.True(Ui.Pump(() => Ui.Get<Label>(updater, "lblStatus").Text == "Download failed"));
			portal.Stop();
		}

		[Fact]
		public void YesNoQuestion()
		{
			frmMainmenu menu = new frmMainmenu();
			menu.MessageboxYesNo_show("Delete", "Sure?", "Delete all?");
			Assert.True(menu.Visible);
			Assert.Equal("Sure?", Heading(menu));
			// The rows are an empty one followed by the message.
			Assert.Equal(new[] { "", "Delete all?" }, Rows(menu));
			Assert.Equal("YES", Ui.Get<MenuItem>(menu, "mnuLeft").Text);
			Assert.Equal("NO", Ui.Get<MenuItem>(menu, "mnuRight").Text);
			// The menu is not a field, so the test disposes it itself.
			menu.Dispose();
		}
	}
}
