/*
 * Checks three things: a configuration saved to a file comes back into the bound controls, a file
 * is refused or only warned about depending on its lines, and SetDefaultData resets the controls.
 * xUnit builds a new instance for each test. The constructor therefore binds four controls on a
 * fresh form to a fresh DeviceMemory and creates a folder that Dispose deletes. Saving and loading
 * each open a modal file dialog and then a message box. AsUser answers both from a timer while the
 * call is blocked in them, and returns the box's text for the asserts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using talribex.personal.Controls;
using talribex.personal.hardware;
using talribex.personal.hardware.Internationalization;
using talribex.personal.hardware.Protocol;
using Xunit;

namespace OopsAssistant.Tests
{
    /// <summary>
    /// File > Save, File > Load and Set default data, through DeviceMemory and the controls bound
    /// to it as MainForm binds them. The file dialogs and message boxes are answered as a user
    /// would: the file name typed in the dialog, then OK on the box.
    /// </summary>
    [Collection("Windows Forms")]
    public sealed class ConfigurationFileTests : IDisposable
    {
        private readonly MetroForm form = new MetroForm();
        private readonly DeviceMemory memory = new DeviceMemory(CultureInfo.InvariantCulture);
        private readonly TextControl deviceId = new TextControl { Tag = "PARAM_TELEPHONE_ID_STRING" };
        private readonly TrackControlHide ringVolume = new TrackControlHide { Tag = "PARAM_RING_VOLUME" };
        private readonly ToggleControl autoAnswer = new ToggleControl { Tag = "PARAM_AUTOMATIC_ANSWER" };
        private readonly TimeZonesControl timeZone = new TimeZonesControl { Tag = "PARAM_TIME_ZONE" };
        /// <summary>
        /// A new GUID per instance keeps each test's files apart. The folder holds the saved files
        /// and, when one is emitted, the entry program.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "oops-configuration-" + Guid.NewGuid().ToString("N"));

        public ConfigurationFileTests()
        {
            Directory.CreateDirectory(folder);
            if (Assembly.GetEntryAssembly() == null)
            {
                // The test host runs the tests in an application domain of their own, which has no
                // entry assembly, and the file names the program that wrote it: the domain gets an
                // empty program run in it, as a started program's domain has.
                var name = new AssemblyName("OopsAssistant.Tests.Entry");
                // The program is saved into the test's folder, so Dispose removes it together with
                // the files.
                var program = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, folder);
                var type = program.DefineDynamicModule(name.Name, name.Name + ".exe").DefineType("Entry");
                var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
                main.GetILGenerator().Emit(OpCodes.Ret);
                type.CreateType();
                program.SetEntryPoint(main);
                program.Save(name.Name + ".exe");
                // Running the saved program in this domain is the step that makes it the entry
                // assembly; its Main only returns.
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, name.Name + ".exe"));
            }
            // Controls go onto the form, which SaveConfiguration and LoadConfiguration receive.
            // Each control is then bound to memory by its Tag, which names its parameter.
            foreach (Control control in new Control[] { deviceId, ringVolume, autoAnswer, timeZone })
            {
                form.Controls.Add(control);
                memory.AllocateControlInMemory(control);
            }
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete removes the .oops files and any emitted program together.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SavedConfigurationLoadsBackIntoTheControlsAndIsCommitted()
        {
            var file = Path.Combine(folder, "saved.oops");
            deviceId.Value = "Nonna Pina";
            ringVolume.Value = 8;
            autoAnswer.Checked = true;
            timeZone.Value = -5;
            Assert.Equal(Strings.SAVESUCCESS, AsUser(file, () => memory.SaveConfiguration(form)));

            // Resetting first means the asserts below pass only if the load put the saved values
            // back.
            memory.SetDefaultData();
            var message = AsUser(file, () => memory.LoadConfiguration(form));

            // The file was written moments before, so the success message is expected to carry
            // today's long date right after LOADSUCCESS.
            Assert.StartsWith(Strings.LOADSUCCESS + " " + DateTime.Now.ToLongDateString(), message);
            Assert.Equal("Nonna Pina", deviceId.Value);
            Assert.Equal(8, ringVolume.Value);
            Assert.True(autoAnswer.Checked);
            Assert.Equal(-5, timeZone.Value);
            // Loaded values count as changes still to send: the variation holds them, with the
            // time zone as a signed byte.
            var variation = memory.GetVariation();
            Assert.Equal(8, variation[Enum_parameterCode.PARAM_RING_VOLUME]);
            Assert.Equal((sbyte)-5, variation[Enum_parameterCode.PARAM_TIME_ZONE]);

            // a list with nothing chosen, as a value that is not in it leaves it
            var logMode = new ComboFilteredControl { Tag = "PARAM_UART_DEBUG_FLAGS", ComboFilteredStrings = new[] { "Off", "On" }, ComboValues = new[] { 0, 1 } };
            form.Controls.Add(logMode);
            memory.AllocateControlInMemory(logMode);
            // 2 is not among ComboValues (0 and 1), so the list is left with nothing chosen, and
            // saving must still succeed.
            logMode.Value = 2;
            Assert.Equal(Strings.SAVESUCCESS, AsUser(Path.Combine(folder, "unchosen.oops"), () => memory.SaveConfiguration(form)));
        }

        [Fact]
        public void DamagedFileIsRefusedAndAFileOfAnotherDeviceWarns()
        {
            var damaged = Path.Combine(folder, "damaged.oops");
            // The last line has a name but no § separator and no value, which makes the whole file
            // unreadable.
            File.WriteAllText(damaged, "131226101500\nheader\nPARAM_RING_VOLUME§9\nPARAM_TELEPHONE_ID_STRING");
            ringVolume.Value = 2;
            Assert.StartsWith(Strings.LOADERROR, AsUser(damaged, () => memory.LoadConfiguration(form)));
            // The well-formed ring volume line before the bad one was not applied either, so a
            // refused file changes nothing.
            Assert.Equal(2, ringVolume.Value);

            var foreign = Path.Combine(folder, "foreign.oops");
            // Every line here is well formed, but one names a parameter that none of these
            // controls has.
            File.WriteAllText(foreign, "131226101500\nheader\nPARAM_RING_VOLUME§9\nPARAM_OF_ANOTHER_DEVICE§1\n");
            var message = AsUser(foreign, () => memory.LoadConfiguration(form));

            // The date in this message is expected to come from the file's first line, not from
            // the clock.
            Assert.StartsWith(Strings.LOADSUCCESS + " " + new DateTime(2026, 12, 13).ToLongDateString(), message);
            // The unknown name doesn't stop the load: the known value is applied and the message
            // ends with LOAD_PARAM_MISSING.
            Assert.EndsWith(Strings.LOAD_PARAM_MISSING, message.TrimEnd());
            Assert.Equal(9, ringVolume.Value);
        }

        [Fact]
        public void SetDefaultDataResetsTheControls()
        {
            deviceId.Value = "Nonno Gino";
            ringVolume.Value = 9;
            autoAnswer.Checked = true;
            timeZone.Value = 3;

            // The expected defaults are an empty id, volume 5, automatic answer off and time zone
            // 0.
            memory.SetDefaultData();

            Assert.Equal("", deviceId.Value);
            Assert.Equal(5, ringVolume.Value);
            Assert.False(autoAnswer.Checked);
            Assert.Equal(0, timeZone.Value);
        }

        /// <summary>
        /// Runs an action that opens the file dialog and then a message box: types the file name
        /// in the dialog and accepts it, clicks the box's button, and returns the box's message.
        /// </summary>
        private static string AsUser(string file, Action action)
        {
            string message = null;
            // A Windows Forms timer ticks on this thread's message loop. That loop keeps running
            // inside the modal dialog and the box that action opens, so the handler can drive them
            // while action() is still blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // Dialogs are told apart from the other visible forms by their title.
                var dialog = open.FirstOrDefault(f => f.Text == Strings.SAVEDIALOGTITLE || f.Text == Strings.LOADDIALOGTITLE);
                if (dialog != null)
                {
                    // The editable combo box is the dialog's file name field, so setting its Text
                    // is the same as typing the name.
                    Descendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    ((Button)dialog.AcceptButton).PerformClick();
                    // The box opens only after the dialog closes, so it is handled on a later
                    // tick.
                    return;
                }
                var box = open.FirstOrDefault(f => f.GetType().Name == "MetroMsgBox");
                if (box == null) return;
                // The box's first label holds the message. Clicking its first button closes the
                // box, which lets action() return.
                message = Descendants(box).OfType<MetroLabel>().First().Text;
                Descendants(box).OfType<MetroButton>().First().PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing the timer in finally stops it even when action throws, so it can't
                // answer a later test's dialogs.
                timer.Dispose();
            }
            // This is null when no message box was seen.
            return message;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // The walk is depth first: each child is yielded before its own descendants.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
