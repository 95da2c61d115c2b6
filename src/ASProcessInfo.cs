/*
 * Starts an external program for a file path and keeps at most one tracked process per path, so a
 * repeat request brings the running window forward instead of starting another copy. Run finds or
 * creates the entry under the list lock, and Start either restores the live window or builds the
 * command from application settings. When the process exits, the entry is dropped, and the static
 * Dispose releases any handles still held.
 */
namespace FlexGuiLauncher {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Runtime.InteropServices;

	internal class ASProcessInfo {

        /// <summary>
        /// Shared by all entries and also used as the lock object; the constructor adds entries and
        /// EndEditProcess removes them.
        /// </summary>
        private static ArrayList _processList = new ArrayList();

        const int SW_RESTORE = 9;
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

		private Process _process;
		private string _fpath;
		/// <summary>
		/// Registers itself in the shared list, so the caller must hold the list lock, as Run does.
		/// </summary>
		private ASProcessInfo(string path) {
			_fpath = path;
			_processList.Add(this);
		}

		/// <summary>
		/// Returns the first entry whose path matches, ignoring case under the current culture;
		/// entries blanked by Dispose hold an empty path.
		/// </summary>
		private static ASProcessInfo FindProcessInfo(string path) {
			foreach (object o in _processList) {
				ASProcessInfo proc = o as ASProcessInfo;
				if( proc != null) {
					if(path.Equals(proc._fpath, StringComparison.CurrentCultureIgnoreCase)) {
						return proc;
					}
				}
			}
			return null;
		}

        /// <summary>
        /// Releases every process handle but leaves the entries in the list, with their paths
        /// blanked. The list and the processes are only touched under its lock, as the Exited
        /// handler runs on a pool thread.
        /// </summary>
        public static void Dispose() {
            lock (_processList) {
                foreach (object o in _processList) {
                    ASProcessInfo proc = o as ASProcessInfo;
                    if (proc != null) {
                        if (proc._process != null) {
                            proc._process.Close();
                            proc._process.Dispose();
                            proc._process = null;
                        }
                        proc._fpath = "";
                    }
                }
            }
        }

		public static bool Run(string fpath) {
			return Run(fpath, "0");
		}

		public static bool Run(string fpath, string row) {
			// Lookup and creation happen under one lock, so two calls for the same path share one
			// entry.
			lock (_processList) {
				ASProcessInfo proc = FindProcessInfo(fpath);
				if(proc != null) {
					return proc.Start(row);
				}

				return (new ASProcessInfo(fpath)).Start(row);
			}
		}

		private bool Start(string row) {
			try {
				int.Parse(row);
			}
			catch {
			}
			// A live process is only restored and focused; the row is not passed to it.
			if(_process != null && !_process.HasExited) {
				//すでに起動済み
				if(IsIconic(_process.MainWindowHandle)) {
					ShowWindowAsync(_process.MainWindowHandle, SW_RESTORE);
				}
				SetForegroundWindow(_process.MainWindowHandle);
			}
			else {
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.FileName = Properties.Settings.Default.strAsOpenExe;
                if (psi.FileName == string.Empty)
                {
                    psi.FileName = _fpath;
                } else {
                    // With a template of -l %row and row 12, the arguments become -l 12 followed
                    // by the quoted path, which is appended because the template has no %fname.
                    if(Properties.Settings.Default.strAsOpenParam != string.Empty) {
                        psi.Arguments = Properties.Settings.Default.strAsOpenParam;
                        psi.Arguments = psi.Arguments.Replace("%row", row);
                        if (psi.Arguments.IndexOf("%fname") > -1) {
                            psi.Arguments = psi.Arguments.Replace("%fname", "\"" + _fpath + "\"");
                        } else {
                            psi.Arguments = psi.Arguments + " \"" + _fpath + "\"";
                        }
                    } else {
                        psi.Arguments = _fpath;
                    }
                }
				psi.UseShellExecute = true;
				psi.ErrorDialog = true;
				// Process.Start can return null when no new process is started, and then the next
				// Run for this path starts again.
				_process = Process.Start(psi);
				if (_process != null) {
					_process.Exited += EndEditProcess;
					_process.EnableRaisingEvents = true;
				}
			}
			return true;
		}

		private void EndEditProcess(object sender, System.EventArgs e) {
			lock (_processList) {
				// Dispose or a newer start may have replaced the process meanwhile.
				if (_process != sender) {
					return;
				}
				_process.Close();
				_process.Dispose();
				_process = null;

				_processList.Remove(this);
			}
		}

	}
}
