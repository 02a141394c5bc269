/*
 * Runs DeviceInterface against a simulated device started by a shell script. It checks reading,
 * writing, retries, refusals, status polling and the switch to DFU mode. One DeviceFixture serves
 * every test in the "device" collection. It starts the device and builds the controls and a
 * DeviceInterface on a thread that keeps a message loop going. It also records the answers,
 * corrupted frames, refusals and connections that the interface's events report. A test notes the
 * answer count, acts on the form thread through Invoke, then waits for answers after that count.
 * Faults and the device's memory travel through files in its state folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using talribex.personal.Controls;
using talribex.personal.hardware;
using talribex.personal.hardware.Protocol;
using talribex.T_tools;
using Xunit;

// Windows Forms on Mono draws text with libgdiplus, which crashes when two threads lay out text at
// once: the device fixture's form thread and the control tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OopsAssistant.Tests
{
    /// <summary>
    /// Starts the simulated device (stubs/device/device.sh) and a DeviceInterface on a form's
    /// thread, wired as MainForm wires it, and waits until it has connected and read the device.
    /// </summary>
    public sealed class DeviceFixture : IDisposable
    {
        /// <summary>
        /// This is the number of parameter reads one full synchronisation is expected to answer.
        /// The fixture and the tests wait for at least this many GET answers.
        /// </summary>
        internal const int PARAMETERS_ASKED = 87;
        /// <summary>
        /// Four levels up from the test binaries' folder is where stubs/device/device.sh is found.
        /// </summary>
        internal static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", ".."));
        /// <summary>
        /// This is the folder DfuDevice.StateFolder falls back to, and the fixture reads memory,
        /// writes faults and deletes dfu there.
        /// </summary>
        internal static readonly string State = Path.Combine(Path.GetTempPath(), "oops-device");

        private readonly FormThread uiThread;
        internal Form Form;
        internal DeviceInterface Device;
        internal DeviceMemory Memory;
        internal TextControl DeviceId;
        internal TrackControlHide RingVolume;
        internal ToggleControl AutoAnswer;
        internal TimeZonesControl TimeZone;
        /// <summary>
        /// The answer handler adds to this list and tests read it from their own thread, so every
        /// access locks the list.
        /// </summary>
        internal readonly List<Answer> Answers = new List<Answer>();
        /// <summary>
        /// These counters are raised with Interlocked from event handlers. Tests compare them
        /// before and after acting.
        /// </summary>
        internal int CorruptedFrames;
        internal int DfuConnections;
        internal int SerialConnections;
        internal readonly List<Answer> Unsupported = new List<Answer>();

        public DeviceFixture()
        {
            // The device has to be running before the interface starts looking for it.
            Script("start");
            // Everything that touches the form or the controls is built on this thread, which then
            // keeps pumping messages.
            uiThread = new FormThread(() => {
                Form = new Form();
                Memory = new DeviceMemory(CultureInfo.InvariantCulture);
                DeviceId = new TextControl { Tag = "PARAM_TELEPHONE_ID_STRING" };
                RingVolume = new TrackControlHide { Tag = "PARAM_RING_VOLUME" };
                AutoAnswer = new ToggleControl { Tag = "PARAM_AUTOMATIC_ANSWER" };
                TimeZone = new TimeZonesControl { Tag = "PARAM_TIME_ZONE" };
                foreach (Control control in new Control[] { DeviceId, RingVolume, AutoAnswer, TimeZone })
                {
                    Form.Controls.Add(control);
                    Memory.AllocateControlInMemory(control);
                }
                T_StringAndArrayTools.EncodingMode = Encoding.UTF8;
                Device = new DeviceInterface(Form.Handle, -1, null, Form);
                Device.ConnectedCOMDeviceEvent += (s, e) => {
                    Interlocked.Increment(ref SerialConnections);
                    // BeginInvoke posts StartSynch to the form thread and returns, so the event's
                    // raiser isn't held up while synchronisation starts.
                    Form.BeginInvoke((Action)Device.StartSynch);
                };
                Device.ConnectedDFUDeviceEvent += (s, e) => Interlocked.Increment(ref DfuConnections);
                Device.AnswerReceivedEvent += (s, e) => {
                    lock (Answers) Answers.Add(e.Data);
                    if (e.Data.Code == Enum_commandCode.COMMAND_GET)
                        Form.BeginInvoke((Action)(() => Memory.StoreReadData(e.Data)));
                    if (e.Data.Code == Enum_commandCode.COMMAND_GET_FWVERSION)
                        Form.BeginInvoke((Action)(() => Device.AskMainThings(Convert.ToUInt32((string)e.Data.DataObj))));
                };
                Device.ReceivedCorruptedDataEvent += (s, e) => Interlocked.Increment(ref CorruptedFrames);
                Device.CommandUnsupportedEvent += (s, e) => { lock (Unsupported) Unsupported.Add(e.Data); };
                Device.Start();
            }, "the device's form");
            // The constructor returns only after a first full read, waiting 60 seconds at most, so
            // tests start from a synchronised device.
            Wait(() => Count(a => a.Code == Enum_commandCode.COMMAND_GET) >= PARAMETERS_ASKED, 60);
        }

        internal int Count(Func<Answer, bool> which)
        {
            lock (Answers) return Answers.Count(which);
        }

        internal List<Answer> Since(int index)
        {
            // Returns a copy of the answers recorded after index. Tests pass the count they noted
            // before acting.
            lock (Answers) return Answers.Skip(index).ToList();
        }

        internal static void Wait(Func<bool> condition, int seconds)
        {
            // Polls every 20 ms. Once seconds pass without the condition holding, the assert fails
            // the test.
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "the device did not answer in time");
                Thread.Sleep(20);
            }
        }

        /// <summary>The simulated device's memory: parameter name to its bytes.</summary>
        internal static Dictionary<string, byte[]> DeviceMemory()
        {
            // Each line is a name, a space and a hex value with two digits per byte. For example,
            // "PARAM_X 0A01" gives PARAM_X → {0x0A, 0x01}.
            return File.ReadAllLines(Path.Combine(State, "memory")).Select(l => l.Split(' '))
                .ToDictionary(f => f[0], f => Enumerable.Range(0, f[1].Length / 2).Select(i => Convert.ToByte(f[1].Substring(2 * i, 2), 16)).ToArray());
        }

        /// <summary>Makes the device spoil its next answer to a command ("corrupt X" or "refuse X").</summary>
        internal static void Fault(string fault)
        {
            File.WriteAllText(Path.Combine(State, "faults.new"), fault + "\n");
            // The file is written under another name and then moved, so the device never reads it
            // half-written. File.Move fails while faults still exists, so the previous fault must
            // already have been taken.
            File.Move(Path.Combine(State, "faults.new"), Path.Combine(State, "faults"));
        }

        internal static void Script(string arguments)
        {
            using (var script = Process.Start(new ProcessStartInfo("sh", Path.Combine(Root, "stubs", "device", "device.sh") + " " + arguments) { UseShellExecute = false }))
            {
                // The script gets three minutes at most and must exit with 0.
                Assert.True(script.WaitForExit(180000), "device.sh " + arguments + " did not end");
                Assert.Equal(0, script.ExitCode);
            }
        }

        public void Dispose()
        {
            // The device and the form are disposed on the thread that created them, before that
            // thread's loop stops.
            Form.Invoke((Action)(() => { Device.Dispose(); Form.Dispose(); }));
            uiThread.Dispose();
            Script("stop");
        }
    }

    /// <summary>
    /// A test's own thread for its forms: it runs create, then a message loop that ends without
    /// Application.ExitThread, whose quit message Mono would leave to the thread that first used
    /// Windows Forms (another test's).
    /// </summary>
    internal sealed class FormThread : IDisposable
    {
        private readonly Thread thread;
        /// <summary>
        /// volatile makes the loop on the form thread see the write that Dispose makes.
        /// </summary>
        private volatile bool stopping;

        internal FormThread(Action create, string what)
        {
            var ready = new ManualResetEventSlim();
            thread = new Thread(() => {
                // create runs before ready is set, so the constructor returns only once the forms
                // exist.
                create();
                ready.Set();
                while (!stopping)
                {
                    // Pending messages, including Invoke and BeginInvoke calls, are processed
                    // between short sleeps.
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // The thread is a background thread, so a loop that outlasts the 5-second Join can't
            // keep the process alive.
            thread.IsBackground = true;
            thread.Start();
            Assert.True(ready.Wait(TimeSpan.FromSeconds(60)), what + " did not start");
        }

        public void Dispose()
        {
            stopping = true;
            thread.Join(5000);
        }
    }

    /// <summary>
    /// xUnit creates one DeviceFixture for all tests in this collection and disposes it after the
    /// last one. Each test therefore starts from whatever state the previous test left.
    /// </summary>
    [CollectionDefinition("device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }

    [Collection("device")]
    public class HardwareTests
    {
        private readonly DeviceFixture fixture;

        public HardwareTests(DeviceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>The value the device keeps, read the way the answer's value is typed.</summary>
        private static object Stored(object like, byte[] raw)
        {
            // The runtime type of the answer's value chooses the decoding. Strings drop trailing
            // NULs, so "1300\0\0" gives "1300". Byte arrays are compared as they are, and any type
            // not listed uses the first byte.
            switch (like)
            {
                case string _: return Encoding.UTF8.GetString(raw).TrimEnd('\0');
                case ushort _: return BitConverter.ToUInt16(raw, 0);
                case short _: return BitConverter.ToInt16(raw, 0);
                case uint _: return BitConverter.ToUInt32(raw, 0);
                case byte[] _: return raw;
                default: return raw[0];
            }
        }

        [Fact]
        public void ReloadReadsTheFirmwareVersionAndEveryParameter()
        {
            var start = fixture.Count(a => true);
            // AskDeviceVersion runs on the form thread. The version answer then makes the
            // fixture's handler ask for the parameters.
            fixture.Form.Invoke((Action)fixture.Device.AskDeviceVersion);
            DeviceFixture.Wait(() => fixture.Since(start).Count(a => a.Code == Enum_commandCode.COMMAND_GET) >= DeviceFixture.PARAMETERS_ASKED, 60);

            var answers = fixture.Since(start);
            Assert.Equal("1300", answers.First(a => a.Code == Enum_commandCode.COMMAND_GET_FWVERSION).DataObj);
            // Answers marked NotSupported are left out of the comparison with the stored values.
            var read = answers.Where(a => a.Code == Enum_commandCode.COMMAND_GET && !a.NotSupported).ToList();
            var memory = DeviceFixture.DeviceMemory();
            foreach (var answer in read)
            {
                Assert.Equal(Stored(answer.DataObj, memory[answer.ParameterCode.ToString()]), answer.DataObj);
            }
            // firmware 1300 has every parameter but those of firmware 4299 and up
            Assert.Equal(DeviceFixture.PARAMETERS_ASKED - 8, read.Count);
            // The geofence areas arrive as 160 bytes: five slots of 32.
            Assert.Contains(read, a => a.ParameterCode == Enum_parameterCode.PARAM_GEOFENCE_AREAS && ((byte[])a.DataObj).Length == 160);
        }

        [Fact]
        public void ChangedControlsAreCommittedStoredAndReadBack()
        {
            var start = fixture.Count(a => true);
            Dictionary<Enum_parameterCode, object> variations = null;
            fixture.Form.Invoke((Action)(() => {
                // Each value flips between two choices, so all four controls change whatever an
                // earlier test left, and all four show up in the variation.
                fixture.DeviceId.Value = fixture.DeviceId.Value == "Nonna Pina" ? "Nonno Gino" : "Nonna Pina";
                fixture.RingVolume.Value = fixture.RingVolume.Value == 7 ? 8 : 7;
                fixture.AutoAnswer.Checked = !fixture.AutoAnswer.Checked;
                fixture.TimeZone.Value = fixture.TimeZone.Value == -5 ? 3 : -5;
                variations = fixture.Memory.GetVariation();
                fixture.Device.CommitVariations(variations);
            }));
            // Four GET answers are expected to follow the writes, one for each parameter changed.
            DeviceFixture.Wait(() => fixture.Since(start).Count(a => a.Code == Enum_commandCode.COMMAND_GET) >= 4, 20);
            Dictionary<Enum_parameterCode, object> left = null;
            fixture.Form.Invoke((Action)(() => left = fixture.Memory.GetVariation()));

            Assert.Equal(4, variations.Count);
            // Once those read answers are stored, nothing remains to commit.
            Assert.Empty(left);
            var memory = DeviceFixture.DeviceMemory();
            Assert.Equal(fixture.DeviceId.Value, Encoding.UTF8.GetString(memory["PARAM_TELEPHONE_ID_STRING"]).TrimEnd('\0'));
            Assert.Equal(fixture.RingVolume.Value, memory["PARAM_RING_VOLUME"][0]);
            Assert.Equal(fixture.AutoAnswer.Checked ? 1 : 0, memory["PARAM_AUTOMATIC_ANSWER"][0]);
            // The time zone is signed, so its byte is read as sbyte: 0xFB gives -5.
            Assert.Equal(fixture.TimeZone.Value, (sbyte)memory["PARAM_TIME_ZONE"][0]);
        }

        [Fact]
        public void AnswerThatDoesNotServeTheRequestIsAskedAgain()
        {
            var start = fixture.Count(a => true);
            var corrupted = fixture.CorruptedFrames;
            DeviceFixture.Fault("corrupt CODE_TypeSetParam");
            fixture.Form.Invoke((Action)(() => fixture.Device.CommitVariations(new Dictionary<Enum_parameterCode, object> { { Enum_parameterCode.PARAM_SMS_PASSWORD, "4321" } })));
            // The wait needs both the corrupted frame and a later read answer.
            DeviceFixture.Wait(() => fixture.Since(start).Any(a => a.Code == Enum_commandCode.COMMAND_GET) && fixture.CorruptedFrames > corrupted, 20);

            Assert.Equal(corrupted + 1, fixture.CorruptedFrames);
            // The password is stored although the first answer was corrupted, and only one frame
            // was corrupted, so the request was sent again.
            Assert.Equal("4321", fixture.Since(start).First(a => a.Code == Enum_commandCode.COMMAND_GET).DataObj);

            // a result type that no request expects
            start = fixture.Count(a => true);
            // This time the answer carries a result type that no request expects.
            DeviceFixture.Fault("refuse CODE_TypeSetParam ANSWER_FreeOperationResult1");
            fixture.Form.Invoke((Action)(() => fixture.Device.CommitVariations(new Dictionary<Enum_parameterCode, object> { { Enum_parameterCode.PARAM_SMS_PASSWORD, "5678" } })));
            DeviceFixture.Wait(() => fixture.Since(start).Any(a => a.Code == Enum_commandCode.COMMAND_GET), 20);
            Assert.Equal("5678", fixture.Since(start).First(a => a.Code == Enum_commandCode.COMMAND_GET).DataObj);

            // a late answer to another command leaves the request to its timeout
            using (var logic = new Logic())
            {
                var sent = 0;
                logic.DataToSendEvent += (s, e) => Interlocked.Increment(ref sent);
                logic.AddParameterRequest(Enum_commandCode.CODE_GetBatteryLevel);
                // Logic runs on its own here: after the battery request, it is fed a frame for a
                // different command, byte by byte.
                foreach (var b in talribex.personal.hardware.Protocol.Protocol.CreateFrame((byte)Enum_commandCode.CODE_GetGsmLevel, new byte[] { 0, (byte)'3' }))
                    logic.Port_device_DataReceived(b);
                // Two sends are expected: the request, then the same request again after its
                // timeout, because the unrelated frame didn't complete it.
                DeviceFixture.Wait(() => sent == 2, 5);
            }
        }

        [Fact]
        public void RefusedRequestIsDroppedAndTheQueueGoesOn()
        {
            var start = fixture.Count(a => true);
            int unsupported;
            // Refusals recorded before this test are skipped by this count.
            lock (fixture.Unsupported) unsupported = fixture.Unsupported.Count;
            var before = Encoding.UTF8.GetString(DeviceFixture.DeviceMemory()["PARAM_GPRS_APN"]).TrimEnd('\0');
            DeviceFixture.Fault("refuse CODE_TypeSetParam");
            fixture.Form.Invoke((Action)(() => fixture.Device.CommitVariations(new Dictionary<Enum_parameterCode, object> { { Enum_parameterCode.PARAM_GPRS_APN, before + "x" } })));
            DeviceFixture.Wait(() => fixture.Since(start).Any(a => a.Code == Enum_commandCode.COMMAND_GET), 20);

            // Exactly one refusal is expected, reported under the update parameter value code.
            lock (fixture.Unsupported) Assert.Equal(Enum_commandCode.CODE_UPDATE_PARAMETER_VALUE, fixture.Unsupported.Skip(unsupported).Single().Code);
            // The refused write left the APN as it was, and the read after it still came, so the
            // queue went on.
            Assert.Equal(before, fixture.Since(start).First(a => a.Code == Enum_commandCode.COMMAND_GET).DataObj);
        }

        [Fact]
        public void StatusPollShowsPositionLevelsBatteryAndImei()
        {
            var start = fixture.Count(a => true);
            var shown = new[] { Enum_commandCode.MODULE_FIND, Enum_commandCode.MODULE_GSMLEVEL, Enum_commandCode.MODULE_SIGNAL, Enum_commandCode.BATTERY_LEVEL, Enum_commandCode.DEVICE_CALL };
            fixture.Form.Invoke((Action)fixture.Device.AskDeviceVersion);
            // IMEI answers of "INVALID" don't end the wait. It lasts until all five codes and a
            // real IMEI have arrived, 40 seconds at most.
            DeviceFixture.Wait(() => shown.All(code => fixture.Since(start).Any(a => a.Code == code)) && fixture.Since(start).Any(a => a.Code == Enum_commandCode.MODULE_IMEI && (string)a.DataObj != "INVALID"), 40);

            var answers = fixture.Since(start);
            // The position answer must be three lines once the empty lines between CR and LF are
            // dropped.
            Assert.Equal(3, ((string)answers.Last(a => a.Code == Enum_commandCode.MODULE_FIND).DataObj).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.InRange((int)answers.Last(a => a.Code == Enum_commandCode.MODULE_GSMLEVEL).DataObj, 1, 4);
            Assert.Matches("^[0-9]{15}$", (string)answers.Last(a => a.Code == Enum_commandCode.MODULE_IMEI).DataObj);
        }

        [Fact]
        public void BootloaderCommandTurnsTheDeviceIntoADfuDeviceUntilItRestarts()
        {
            var dfu = fixture.DfuConnections;
            var serial = fixture.SerialConnections;
            // The bootloader command is expected to show up as a new DFU connection.
            fixture.Form.Invoke((Action)fixture.Device.SendDFUCommand);
            DeviceFixture.Wait(() => fixture.DfuConnections > dfu, 20);
            Assert.Equal(EnumUSBStatus.DFU, fixture.Device.USBStatus);

            var start = fixture.Count(a => true);
            // Deleting dfu is what leaving DFU mode does, and the device then returns on its
            // serial port.
            File.Delete(Path.Combine(DeviceFixture.State, "dfu"));
            // Back on serial, the device is synchronised again, with every parameter read.
            DeviceFixture.Wait(() => fixture.Since(start).Count(a => a.Code == Enum_commandCode.COMMAND_GET) >= DeviceFixture.PARAMETERS_ASKED, 60);
            Assert.Equal(serial + 1, fixture.SerialConnections);
            Assert.Equal(EnumUSBStatus.CONNECTED, fixture.Device.USBStatus);
        }
    }
}
