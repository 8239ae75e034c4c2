using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Peldalio.Modules.Version
{
	/// <summary>
	/// Downloads a new version and starts its installation.
	/// </summary>
	public partial class frmUpdater : System.Windows.Forms.Form
	{
        /// <summary>
        /// Each read asks for at most 64 KiB. The same buffer is reused for every block.
        /// </summary>
        const int DataBlockSize = 65536; // Size of data block while downloading	
		private string _filename = "";

		private HttpWebRequest	_webReq;
		private HttpWebResponse	_webResponse;
		private FileStream		_fs;
		private byte[]			dataBuffer;
        private string _updateUrl;

		private	 string _Status;
		/// <summary>
		/// Callers on worker threads set _Status first and then Invoke this, so the label is
		/// written on the UI thread.
		/// </summary>
		private void SetStatus(object sender,System.EventArgs e)
		{
			this.lblStatus.Text = _Status;
			Application.DoEvents();
		}

		private int _pbVal;
		public void UpdateProgressValue(object sender,System.EventArgs e)
		{
			// ProgressBar rejects a Value above Maximum. If the content length is unknown, Maximum
			// is 0 and the bar stays empty.
			this.pbProgress.Value = Math.Min(_pbVal, this.pbProgress.Maximum);
			Application.DoEvents();
		}

		private int _maxVal;
		public void SetProgressMax(object sender,System.EventArgs e)
		{
			// A response without a content length gives -1: the bar then has no maximum to fill.
			this.pbProgress.Maximum = Math.Max(_maxVal, 0);
			Application.DoEvents();
		}

		private void SetDataUpdated(object sender,System.EventArgs e)
		{			
            this.lblDataUpdated.Text = GetAsKb(_pbVal) + "kb / " + GetAsKb(_maxVal) + "kb";
			Application.DoEvents();
		}

		private string GetAsKb(int SizeInBytes)
		{
			// Truncates rather than rounds, so 1500 bytes shows as 1.
			int SizeInKb = (int) (SizeInBytes / (1024.0));
			return SizeInKb.ToString();
		}

		// Imports for IO control
		[DllImport("coredll", SetLastError=true)]
		private static extern IntPtr LocalAlloc(int flags, int size);

		[DllImport("coredll",SetLastError=true)]
		private static extern void LocalFree(IntPtr ptr);

		private string GetCurrentDirectory()
		{
			// Get current module that is executing
			Module[] ThisModule = Assembly.GetExecutingAssembly().GetModules();
			// Then get the fullpath to the module
			string Path = ThisModule[0].FullyQualifiedName;
			// Now get the directory.
			string DirToUse = System.IO.Path.GetDirectoryName(Path);
			return DirToUse;
		}

		/// <summary>
		/// Runs on a worker thread, so every control change goes through Invoke.
		/// </summary>
		void ResponseReceived(IAsyncResult res)
		{
            // Write message bilingvually
            if (Cache.Language == Cache.LanguageSelection.English)
            {
                _Status = "Downloading file...";
            }
            else
            {   // Norwegian default
                _Status = "Laster ned fil...";
            }
			lblStatus.Invoke(new EventHandler(SetStatus));			

			try 
			{
				// Back aborts the request, which makes this throw with RequestCanceled. That case
				// returns without a message. For other errors ex.Response may be null.
				_webResponse = (HttpWebResponse)_webReq.EndGetResponse(res); 
			}
			catch(WebException ex) 
			{
				// User cancelled it; any other error is shown.
				if (ex.Status != WebExceptionStatus.RequestCanceled)
				{
					_webResponse = (HttpWebResponse)ex.Response;
					DownloadFailed();
				}
				return;
			}
			// We are connected, now read the data in
			
			// This will allow the main thread to run okay.
			dataBuffer = new byte[DataBlockSize];		

			// Set the pb to max.
			_maxVal = (int)_webResponse.ContentLength;
			pbProgress.Invoke(new EventHandler(SetProgressMax));

			// FileMode.Create overwrites any earlier download in the same file.
			_fs = new FileStream(GetFilename(),FileMode.Create);

			// Read the data

			_webResponse.GetResponseStream().BeginRead(dataBuffer,0,DataBlockSize,new AsyncCallback(OnDataRead),this);	
		}

		void OnDataRead(IAsyncResult res)
		{
			// Check we are still looking for data (user might have pressed cancel)
			try
			{
				// A null _fs means Back was pressed, so the read chain stops here.
				if (_fs != null)
				{
					int rxBytes = _webResponse.GetResponseStream().EndRead(res);
					_fs.Write(dataBuffer,0,rxBytes);
					_pbVal += rxBytes;
					pbProgress.Invoke(new EventHandler(UpdateProgressValue));
					lblDataUpdated.Invoke(new EventHandler(SetDataUpdated));
					// A read of zero bytes marks the end of the stream.
					if (rxBytes > 0)
					{
						// We have more to read, so read some more.
						_webResponse.GetResponseStream().BeginRead(dataBuffer,0,DataBlockSize,new AsyncCallback(OnDataRead),this);
					}
					else
					{
						// We're done, close up the file. A download cut short fails.
						if (_pbVal < _maxVal)
							throw new IOException("The download ended early");
						// The file is closed before AllDone runs, so the installer opens a
						// complete file.
						_fs.Close();
						_fs = null;
						_webResponse.Close();
						Invoke(new EventHandler(AllDone));
					}			
				}
			} 
			catch
			{
				// After Back the file is already closed and nothing is shown.
				if (_fs != null)
					DownloadFailed();
			}
		}

		/// <summary>
		/// Called from worker threads. Each close is guarded, so it copes with a null response or
		/// file.
		/// </summary>
		private void DownloadFailed()
		{
			if (_fs != null)
			{
				_fs.Close();
				_fs = null;
			}
			if (_webResponse != null)
			{
				_webResponse.Close();
			}
			// Write message bilingvually
			if (Cache.Language == Cache.LanguageSelection.English)
			{
				_Status = "Download failed";
			}
			else
			{   // Norwegian default
				_Status = "Nedlasting feilet";
			}
			lblStatus.Invoke(new EventHandler(SetStatus));
		}

		private string GetFilename()
		{
			// The path is built once, so the download and the start of the installation use the
			// same file.
			if (_filename == "")
			{
                string Folder = "\\Application Data\\Fendalix Industries";
                if (Directory.Exists(Folder) == false)
                {
                    // The parent folder is created before the child.
                    if (Directory.Exists("\\Application Data") == false)
                    {
                        Directory.CreateDirectory("\\Application Data");
                    }
                    if (Directory.Exists(Folder) == false)
                    {
                        Directory.CreateDirectory(Folder);
                    }
                }

                _filename = Folder + "\\Download.CAB";
			}
			return _filename;
		}

		void AllDone(object sender,System.EventArgs e)
		{
            // Write message bilingvually
            if (Cache.Language == Cache.LanguageSelection.English)
            {
                _Status = "Starting installation...";
            }
            else
            {   // Norwegian default
                _Status = "Starter installasjon...";
            }

			lblStatus.Invoke(new EventHandler(SetStatus));

			// We're done - attempt to run the CAB.
			ProcessStartInfo psi = new ProcessStartInfo();
			psi.FileName = GetFilename();
			// The whole application exits right after the start, not just this form.
			Process.Start(psi);
			// And also exit.
			Application.Exit();
		}

		private void frmUpdater_Resize(object sender,System.EventArgs e)
		{
            // Display status in middle of screen
            this.pbProgress.Left = 0;
            this.pbProgress.Width = this.Width;
            // Centres the bar 20 pixels above the middle. With height 268 and bar height 39: 134 -
            // 19 - 20 = 95.
            this.pbProgress.Top = this.Height / 2 - this.pbProgress.Height/2 - 20;

            this.lblStatus.Left = 0;
            this.lblStatus.Width = this.pbProgress.Width;
            this.lblStatus.Top =  this.pbProgress.Top - this.lblStatus.Height;

            this.lblDataUpdated.Top =  this.pbProgress.Top + this.pbProgress.Height;
            this.lblDataUpdated.Left = 0;
            this.lblDataUpdated.Width = this.pbProgress.Width;            
		}

		private void RemoveRegistryKey()
		{
		}

		#region "Public Methods"
        public void Show(string UpdateUrl)
		{
			this.lblStatus.Text = "";
			this.lblDataUpdated.Text = "";
			// The bar stays hidden until the timer tick starts the request.
			this.pbProgress.Visible = false;

            // Display labels according to language selection
            if (Cache.Language == Cache.LanguageSelection.English)
            {
                this.lblHeading.Text = "Upgrading to new version";
            }
            else
            {   // Norwegian default
                this.lblHeading.Text = "Oppgraderer til ny versjon";
            }

            // Display labels according to language selection
            if (Cache.Language == Cache.LanguageSelection.English)
            {
                this.mnuLeft.Text = "Back";
            }
            else
            {   // Norwegian default
                this.mnuLeft.Text = "Tilbake";
            }

            // Must be set before the first timer tick, which sends the request to this URL.
            _updateUrl = UpdateUrl;
            
			base.Show();
        } // End of Show method
		#endregion

		#region "Constructor"
		public frmUpdater()
		{
			InitializeComponent();
			this.lblStatus.Text = "";
			this.lblDataUpdated.Text = "";
		}
		#endregion

		// -------- controlling events ----------------------------------
		#region "Events"
		private void mnuLeft_Click(object sender, System.EventArgs e)
		{	// Abort update
			// Stops a pending tick from starting a request after leaving.
			tmrStartup.Enabled = false;
			if (_webReq != null)
			{
				// A pending callback then ends with RequestCanceled and shows nothing.
				_webReq.Abort();
			}
			if (_fs != null)
			{
				_fs.Close();
			}
			// Clearing _fs tells OnDataRead to stop and skip the failure message.
			_fs = null;

			Owner.Show();
			this.Close();
		}
        #endregion

        private void tmrStartup_Tick(object sender, EventArgs e)
        {
            // Disabled at once, so the request is started only once.
            tmrStartup.Enabled = false;
            // Write message bilingvually
            if (Cache.Language == Cache.LanguageSelection.English)
            {
                this.lblStatus.Text = "Connecting...";
            }
            else
            {   // Norwegian default
                this.lblStatus.Text = "Kobler opp...";
            }         

            _webReq = (HttpWebRequest)HttpWebRequest.Create(_updateUrl);
            _webReq.BeginGetResponse(new AsyncCallback(ResponseReceived), null);

            // The bar becomes visible only if the form is shown.
            this.pbProgress.Visible = this.Visible;
        }
	}
}
