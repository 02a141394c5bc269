/*
 * Runs the program's start in three ways: Program.Main invoked by reflection on a thread of its
 * own, MainForm built and run on its own thread, and the built program started twice as separate
 * mono processes. Two of the tests point XDG_CONFIG_HOME at a new temporary folder, so their
 * settings start empty, and delete that folder afterwards. The test thread polls with WaitFor,
 * copies the open forms through OpenForms, and reaches window state by Invoke on the window's
 * thread. Each window thread is ended with Application.ExitThread and must be joined within 30
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using talribex.personal;
using talribex.personal.Controls;
using talribex.personal.hardware;
using talribex.personal.hardware.Protocol;
using Xunit;

namespace OopsAssistant.Tests
{
    /// <summary>
    /// The program's start (Program.Main as the start command runs it) and its main window in
    /// offline mode, driven from the test thread while the window runs its own message loop.
    /// </summary>
    [Collection("Windows Forms")]
    public class StartTests
    {
        [Fact]
        public void StartTakesTheSavedLanguageAndServiceModeAndReportsOnlyTheUnknownSwitch()
        {
            // A fresh folder for the settings; the earlier value is put back in finally.
            var config = Path.Combine(Path.GetTempPath(), "oops-start-" + Guid.NewGuid().ToString("N"));
            var savedConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            try
            {
                // Saved as the menus save them: the language and the service mode.
                ApplicationSettings.Init();
                ApplicationSettings.SetParameter(ApplicationSettings.SetPar.CULTURE, "en-US");
                ApplicationSettings.SetParameter(ApplicationSettings.SetPar.SERVICEMODE, true);
                ApplicationSettings.Save();

                // The box's beep would keep a thread busy on a machine without a sound card.
                talribex.T_controls.T_messageBox.EnableSound = false;
                // Main is a non-public static method, so it is found by reflection and called with
                // an unknown switch and /multi.
                var main = typeof(MainForm).Assembly.GetType("talribex.personal.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                var thread = new Thread(() => main.Invoke(null, new object[] { new[] { "/bogus", "/multi" } }));
                // STA, as Windows Forms windows and dialogs require.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();

                var messages = new List<string>();
                var form = WaitFor(() => {
                    // The unknown switch's box (001's message box) is answered like a user would.
                    foreach (var box in OpenForms().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null))
                    {
                        // Tag marks a box as handled, so a later poll does not read it again while
                        // it closes.
                        box.Tag = "seen";
                        // The labels are read and the box closed on the box's own thread.
                        box.Invoke((Action)(() => {
                            messages.Add(string.Join("|", Labels(box).Where(text => text != "")));
                            box.Close();
                        }));
                    }
                    // Polling ends when a visible MainForm appears; boxes are answered while it
                    // waits.
                    return OpenForms().OfType<MainForm>().FirstOrDefault(f => f.Visible);
                });
                try
                {
                    // The style and whether the service tab exists are read in one Invoke on the
                    // window's thread.
                    var (style, serviceTab) = ((MetroFramework.MetroColorStyle, bool))form.Invoke(
                        (Func<(MetroFramework.MetroColorStyle, bool)>)(() => (form.Style, form.Controls.Find("mTab_appService", true).Any())));

                    Assert.Equal(new[] { "Unknown command: /bogus" }, messages);
                    // The window's language, as its message boxes were given it.
                    var culture = (CultureInfo)typeof(talribex.T_controls.TMetroMessageBox)
                        .GetField("culture", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    // One tuple compares the culture, the colour style and the service tab
                    // together.
                    Assert.Equal(("en-US", MetroFramework.MetroColorStyle.Orange, true), (culture.Name, style, serviceTab));
                }
                finally
                {
                    // ExitThread ends the message loop from the window's thread, so the test
                    // thread can join it.
                    form.Invoke((Action)Application.ExitThread);
                    Assert.True(thread.Join(TimeSpan.FromSeconds(30)));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfig);
                talribex.T_controls.T_messageBox.EnableSound = true;
                // The temporary settings folder is removed only if it was created.
                if (Directory.Exists(config)) Directory.Delete(config, true);
            }
        }

        [Fact]
        public void OfflineEditsOfAPhoneNumberAndASettingReachTheDeviceMemory()
        {
            // Settings are applied on the test thread before the window's thread builds the form.
            ProductSettings.ApplySettings();
            MainForm form = null;
            var thread = new Thread(() => {
                // A port no device answers on: the window stays without a device even if one is plugged.
                form = new MainForm(new CultureInfo("en-US"), Customization.TALRIBEX, false, false, false, false, "COM99", -1);
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Invoke can only be used once the form's handle exists on the other thread.
            WaitFor(() => form != null && form.IsHandleCreated ? form : null);
            try
            {
                // File > Use offline, then its warning box is closed as a user would.
                var offline = (ToolStripMenuItem)form.Invoke((Func<ToolStripMenuItem>)(() =>
                    ((MenuStrip)form.Controls.Find("mainMenu", true).Single()).Items.OfType<ToolStripMenuItem>()
                        .SelectMany(item => item.DropDownItems.OfType<ToolStripMenuItem>()).Single(item => item.Name == "useOfflineToolStripMenuItem")));
                // It is enabled once the window has found no device.
                WaitFor(() => (bool)form.Invoke((Func<bool>)(() => offline.Enabled)) ? offline : null);
                // BeginInvoke rather than Invoke: the click opens a modal warning, which would
                // block Invoke until it closed.
                form.BeginInvoke((Action)offline.PerformClick);
                // The warning is found by its type name among the visible forms.
                var warning = WaitFor(() => OpenForms().FirstOrDefault(f => f.GetType().Name == "MetroMsgBox" && f.Visible));
                warning.Invoke((Action)warning.Close);
                // Offline, the tabs show.
                WaitFor(() => form.Controls.Find("mTabBlock", true).SingleOrDefault(c => (bool)form.Invoke((Func<bool>)(() => c.Visible))));

                // Both edits and the read of the pending changes run in one Invoke, so the
                // variation holds both.
                var variation = (Dictionary<Enum_parameterCode, object>)form.Invoke((Func<Dictionary<Enum_parameterCode, object>>)(() => {
                    ((PhoneTextControl)form.Controls.Find("tb_number_1", true).Single()).Text = "3331234567";
                    ((TrackControlHide)form.Controls.Find("param_alarm_actDelay", true).Single()).Value = 7;
                    var memory = (DeviceMemory)typeof(MainForm).GetField("_myMemory", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    return memory.GetVariation();
                }));

                Assert.Equal("3331234567", Convert.ToString(variation[Enum_parameterCode.PARAM_TELEPHONE_NUMBER_1]));
                // The activation delay control shows up as PARAM_BUTTON_1_LATE.
                Assert.Equal(7, Convert.ToInt32(variation[Enum_parameterCode.PARAM_BUTTON_1_LATE]));
            }
            finally
            {
                // The window thread is ended and must be joined within 30 seconds.
                form.Invoke((Action)Application.ExitThread);
                Assert.True(thread.Join(TimeSpan.FromSeconds(30)));
            }
        }

        [Fact]
        public void ASecondCopyStartedWithoutMultiIsRefused()
        {
            var folder = Path.Combine(Path.GetTempPath(), "oops-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var copies = new List<Process>();
            try
            {
                // The first copy must reach its main interface before the second starts, so the
                // second meets a running session.
                var first = Start(folder, copies);
                WaitFor(() => Has(first, "Loading main interface"));
                var second = Start(folder, copies);
                WaitFor(() => Has(second, "Another session is still running!"));
                // Has gives null when no line matched: the second copy had not logged loading its
                // interface.
                Assert.Null(Has(second, "Loading main interface"));
            }
            finally
            {
                // Copies still running are killed before their folder is deleted.
                foreach (var copy in copies.Where(copy => !copy.HasExited)) copy.Kill();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Log lines per started process, filled by output events on other threads, so each list is
        /// locked whenever it is read or written.
        /// </summary>
        private static readonly Dictionary<Process, List<string>> consoles = new Dictionary<Process, List<string>>();

        /// <summary>
        /// The program as the start command runs it, in its own process, with its settings and
        /// temporary files in the given folder; its log lines are gathered from its console.
        /// </summary>
        private static Process Start(string folder, List<Process> copies)
        {
            // mono runs the built program from the test's output folder with its console output
            // redirected to this test.
            var info = new ProcessStartInfo("mono", "OopsAssistant.exe /showmeconsole")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = folder;
            // TMPDIR sends the copy's temporary files to the same folder, so both copies share it.
            info.EnvironmentVariables["TMPDIR"] = folder;
            var process = new Process { StartInfo = info };
            var lines = consoles[process] = new List<string>();
            // Output arrives on another thread; a null Data marks the end of the stream and is
            // skipped.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.Start();
            copies.Add(process);
            // Asynchronous reading can only begin after Start.
            process.BeginOutputReadLine();
            return process;
        }

        private static string Has(Process copy, string text)
        {
            var lines = consoles[copy];
            lock (lines) return lines.FirstOrDefault(line => line.Contains(text));
        }

        /// <summary>
        /// Polls every 100 ms for up to 60 seconds; a non-null result ends the wait, otherwise
        /// TimeoutException.
        /// </summary>
        private static T WaitFor<T>(Func<T> found) where T : class
        {
            var deadline = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < deadline)
            {
                var result = found();
                if (result != null) return result;
                Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        private static Form[] OpenForms()
        {
            // The list changes while the program's threads open and close windows.
            while (true)
            {
                // A copy taken while another thread opens or closes a form throws
                // InvalidOperationException, and the loop tries again until one copy succeeds.
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// Texts of every Label below the control, depth first, with each child's own text before
        /// its descendants'.
        /// </summary>
        private static IEnumerable<string> Labels(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => (child is Label ? new[] { child.Text } : new string[0]).Concat(Labels(child)));
    }
}
