/*
 * Entry point of the desktop application. It loads the settings file, takes flag defaults from it
 * and lets command-line switches override them. A named global mutex plus InstanceFileLock allow
 * only one instance unless /multi is given, with one retry after two seconds. Product constants
 * are applied and the log is started before the main form is built, so a rejected second instance
 * still leaves a log entry. Any exception thrown while building or running the form is written to
 * the log as a crash report and shown in a message box.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using talribex.logger;
using talribex.T_controls;
using talribex.T_tools;

namespace talribex.personal {
	static class Program {
		#region Commands
		private const string CMD_MULTI = "/multi";
		private const string CMD_SHOWCONSOLE = "/showmeconsole";
		private const string CMD_LOG_TO_FILE = "/logtofile";
		private const string CMD_LOGLEVEL = "/loglevel=";
		private const string CMD_FORCECOM = "/forcecom";
		private const string CMD_FORCEDVERSION = "/forceversion";
		private const string CMD_PRERELEASE = "/getprerelease";
		private const string CMD_FORCE_UPDATE = "/forcelatestupdate";
		private const string CMD_FORCE_SUPERPIPPO = "/iosonosuperpippo";
		#endregion

		private static CultureInfo globalCultureInfo;

		[STAThread]
		private static void Main(string[] args) {
            Thread.CurrentThread.Name = "Main thread";
            // Nothing else runs if the settings file cannot be loaded, because every default below
            // is read from it.
            if (!ApplicationSettings.Init(false)) {
                Console.WriteLine("SETTING FILE ERROR!");
                return;
            }

			// Defaults come from the settings. Apart from the log level and the forced port or
			// version, switches can only turn flags on, and SERVICEMODE has no switch at all.
			bool bRelease = false;
			bool multiInstance = false;
			bool forceConfirmUpdate = false;
			bool bForceSuperPippo = ApplicationSettings.GetBool(ApplicationSettings.SetPar.GODMODE);
			bool bWriteToFile = ApplicationSettings.GetBool(ApplicationSettings.SetPar.SERVICEMODE);
			string forceCom = "";
			int forceThisVersionApplication = -1;
			
            bool logToFile = ApplicationSettings.GetBool(ApplicationSettings.SetPar.LOGTOFILE);
            bool logToConsole = ApplicationSettings.GetBool(ApplicationSettings.SetPar.LOGTOCONSOLE);
            Enum_logLevel loglevel = (Enum_logLevel)ApplicationSettings.GetInt(ApplicationSettings.SetPar.LOGLEVEL);

            try { // do NOT translate this string!
                // An invalid culture name throws here, and the thread's current culture is used
                // instead.
                globalCultureInfo = new CultureInfo(ApplicationSettings.GetString(ApplicationSettings.SetPar.CULTURE));
            } catch (Exception) {
                Log.Error("BAD CULTURE SETTINGS!");
                globalCultureInfo = Thread.CurrentThread.CurrentCulture;
            }

			T_StringAndArrayTools.EncodingMode = Encoding.GetEncoding("iso-8859-1");
            if (args.Length != 0) {
				foreach (string commandLine in args) {
					// Set by the default case for every argument that is not an exact switch, then
					// cleared by whichever prefix check below recognises it. For example
					// /loglevel=5 matches no case of the inner switch, so it stays set and the
					// unknown-command box is shown.
					bool errorInCommand = false;
					switch (commandLine) {
						case CMD_PRERELEASE: {
							bRelease = true;
							break;
						}
						case CMD_FORCE_UPDATE: {
							forceConfirmUpdate = true;
							break;
						}
						case CMD_FORCE_SUPERPIPPO: {
							bForceSuperPippo = true;
							break;
						}
						case CMD_MULTI: {
							multiInstance = true;
							break;
						}
						case CMD_LOG_TO_FILE: {
							logToFile = true;
							break;
						}
						case CMD_SHOWCONSOLE: {
                            logToConsole = true;
							break;
						}
						default: {
							errorInCommand = true;
							break;
						}
					}

					if (commandLine.StartsWith(CMD_FORCECOM)) {
						// Example: /forcecom3 gives forceCom "COM3", on Linux the USB serial port /dev/ttyACM3.
						forceCom = (Environment.OSVersion.Platform == PlatformID.Unix ? "/dev/ttyACM" : "COM") + commandLine.Replace(CMD_FORCECOM, "");
						errorInCommand = false;
					}

					if (commandLine.StartsWith(CMD_LOGLEVEL)) {
						// Accepts the number or the upper-case name. The text is compared exactly,
						// so lower-case names are not recognised.
						switch (commandLine.Replace(CMD_LOGLEVEL, "")){
							case "0":
							case "OFF": {
								loglevel = Enum_logLevel.Off;
								errorInCommand = false;
								break;
							}
							case "1":
							case "ERROR": {
								loglevel = Enum_logLevel.Error;
								errorInCommand = false;
								break;
							}
							case "2":
							case "WARNING": {
								loglevel = Enum_logLevel.Warning;
								errorInCommand = false;
								break;
							}
							case "3":
							case "NORMAL": {
								loglevel = Enum_logLevel.Normal;
								errorInCommand = false;
								break;
							}
							case "4":
							case "DEBUG": {
								loglevel = Enum_logLevel.Debug;
								errorInCommand = false;
								break;
							}
						}
					}

					// The text after the prefix is converted to an integer; without this switch
					// the value stays -1.
					if (commandLine.StartsWith(CMD_FORCEDVERSION)) {
						forceThisVersionApplication = Convert.ToInt32(commandLine.Replace(CMD_FORCEDVERSION, ""));
						errorInCommand = false;
					}

					if (errorInCommand) {
						T_messageBox.Show($"Unknown command: {commandLine}");
					}
				}
			}

            bool isExisting = false;
            // The Global\\ prefix makes the mutex name visible across all sessions on the machine,
            // not only the current one.
            using (Mutex mutex = new Mutex(false, "Global\\" + Application.ProductName)) {
                // if you want your app to be limited to a single instance
                // you can use this code and if it's not 'running' start...
                if (!multiInstance && !(mutex.WaitOne(0, false) && InstanceFileLock.Take(Application.ProductName))) {
                    // One retry after two seconds. The start counts as a second instance only if
                    // the mutex or the file lock is still unavailable then.
                    Thread.Sleep(2000);
                    if (!(mutex.WaitOne(0, false) && InstanceFileLock.Take(Application.ProductName))) {
                        isExisting = true;
                    }
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                
                // Must precede Log.StartLog, whose LogFilePath uses PRODUCTOR_NAME set by
                // ApplySettings. The path is CommonApplicationData, then producer name, product
                // name and log.
                ProductSettings.ApplySettings();
                Log.StartLog(new LogConfiguration {
                    CopyRightYear = "2016-2017",
                    LogLevel = loglevel,
                    ShowConsole = logToConsole,
                    LogToFile = logToFile,
                    LogFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ApplicationMemory.PRODUCTOR_NAME, Application.ProductName, "log")
                });

                try {
                    // A detected second instance still reaches this point, so its attempt is
                    // recorded in the log before the message box after the using block.
                    if (!isExisting) {
                        Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.NoneEnabled;
                        var form = new MainForm(globalCultureInfo, ApplicationMemory.PRODUCTOR_CUSTOMIZATION, forceConfirmUpdate, bRelease, bForceSuperPippo, bWriteToFile, forceCom, forceThisVersionApplication);
                        // When the form raises this event, the restart is left to the WinForms
                        // Application class.
                        form.RestartApplicationEvent += (sender, eventArgs) => { Application.Restart();};
                        if (!form.IsDisposed) { // perchè alle volte l'applicazione fallisce perchè tiene il controllo del primo s=istema e non si chiude automaticamente, ho la form viene comunque chiusa dalla validazione della password di super pippo
                            Application.Run(form);
                        }
                    } else {
                        Log.Error("Another session is still running!");
                    }
                    
                } catch (Exception ex) {
                    // Writes a crash report with time, source, message, inner exception and stack
                    // trace, then shows only the message to the user.
                    Log.Error("---------------------------------------------------------------------------");
                    Log.Error("--- CRASH REPORT ---");
                    Log.Error(DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    Log.Error(ex.Source);
                    Log.Error(ex.Message);
                    if (ex.InnerException != null) {
                        Log.Error(ex.InnerException.ToString());
                    }
                    Log.Error(ex.StackTrace);
                    Log.Error("--- End of crash report ---");
                    Log.Error("---------------------------------------------------------------------------");
                    T_messageBox.Show($"{ex.Message}", Internationalization.Strings.LABEL_WARNING, T_MsgBoxButtons.OK, T_MsgBoxIcon.Error);
                } finally {
                    // Runs after a normal close, a crash report or a rejected second instance
                    // alike.
                    Log.Info($"Application stopped at {(DateTime.Now.ToString(CultureInfo.InvariantCulture))}");
                    Log.Info("-------------------------------------------------------------------------------------------------------------------");
                }
            }

	        // Shown after the using block, once the mutex has been disposed.
	        if (isExisting) {
	            T_messageBox.Show($"{Application.ProductName} {Internationalization.Strings.ALREADY_RUNNING}", @"Oops!");
	        }
	        
		}
	}
}
