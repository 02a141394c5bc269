/*
 * Exercises program and firmware updates against a local update server started by a Python script,
 * and writes firmware to a device supplied by DeviceFixture. UpdateServer starts the script in its
 * constructor with its own temp root and port, adds a pre-release folder, and stops and deletes
 * everything in Dispose. Each test builds an Updater through NewUpdater, which records every
 * process message in a list, and then checks the returned update type and the last message. The
 * DFU tests check the progress codes and, for a good file, the firmware version the device reports
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using talribex.dfu;
using Talribex.Update;
using talribex.personal.hardware.Protocol;
using Xunit;

namespace OopsAssistant.Tests
{
    /// <summary>
    /// The update server stand-in (stubs/update-server.py) on a port of its own, serving a folder
    /// of its own, for the tests of this class.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        public const string Host = "service.maker.example";
        public const int Port = 55121;
        public const string User = "YOUR_UPDATE_USERNAME";
        public const string Password = "YOUR_UPDATE_PASSWORD";
        /// <summary>
        /// A GUID in the folder name gives each fixture instance its own root, and Dispose removes
        /// it together with the sibling Root + ".log" file.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "oops-update-test-" + Guid.NewGuid());
        private readonly string script;

        public UpdateServer()
        {
            // Walks up from the test binaries' folder until one of its ancestors contains
            // stubs/update-server.py.
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "stubs", "update-server.py"))) folder = folder.Parent;
            script = Path.Combine(folder.FullName, "stubs", "update-server.py");
            // The start command must exit with 0, and it must create the served tree under Root,
            // because the next lines copy the 1.1.0 installer from it.
            Assert.Equal(0, Run("start"));
            // A pre-release newer than the release, offered only when pre-releases are allowed.
            var beta = Path.Combine(Root, "oops_assistant", "1.2.0-beta");
            Directory.CreateDirectory(beta);
            // The pre-release holds the same installer bytes as the release; the tests look only
            // at version selection.
            File.Copy(Path.Combine(Root, "oops_assistant", "1.1.0", "OopsAssistantSetup.exe"), Path.Combine(beta, "OopsAssistantSetup.exe"));
        }

        public string FirmwareFile => Path.Combine(Root, "firmware", "oops", "talribex", "4400", "oops_4400.dfu");

        private int Run(string command)
        {
            // WaitForExit blocks until the script returns, so start and stop have finished before
            // the exit code is checked.
            using (var process = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{script}\" {command} --root \"{Root}\" --port {Port}") { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            Run("stop");
            Directory.Delete(Root, true);
            File.Delete(Root + ".log");
        }
    }

    /// <summary>
    /// xUnit builds each class fixture once for the whole class, so every test shares one server
    /// and one device, but each test gets a new instance of this class and so an empty messages
    /// list.
    /// </summary>
    public class UpdateTests : IClassFixture<UpdateServer>, IClassFixture<DeviceFixture>
    {
        private readonly UpdateServer server;
        private readonly DeviceFixture device;
        private readonly List<Enum_processMessage> messages = new List<Enum_processMessage>();

        public UpdateTests(UpdateServer server, DeviceFixture device)
        {
            this.server = server;
            this.device = device;
        }

        private Updater NewUpdater(int port, string folder, string extension, Version current, bool prerelease)
        {
            // The handler records every message so tests can assert on messages.Last() after each
            // call.
            var updater = new Updater(UpdateServer.Host, port, UpdateServer.User, UpdateServer.Password, folder, extension, current, prerelease, false);
            updater.ProcessMessageEvent += (sender, e) => messages.Add(e.Data);
            return updater;
        }

        [Fact]
        public void NewerProgramIsFoundAndDownloaded()
        {
            var current = typeof(Updater).Assembly.GetName().Version;
            var folder = Path.Combine(Path.GetTempPath(), "oops-download-" + Guid.NewGuid());
            var percents = new List<int>();
            using (var updater = NewUpdater(UpdateServer.Port, "oops_assistant", "exe", current, false))
            {
                updater.PercentDownloadEvent += (sender, e) => percents.Add(e.Data);
                // Pre-releases are off here, so 1.2.0-beta is skipped and 1.1.0 is reported.
                Assert.Equal(Enum_updateType.MajorNewVersion, updater.CheckUpdatePresence(out var newVersion));
                Assert.Equal(new Version(1, 1, 0), newVersion);

                // The last message and last percentage must show a finished download, and the
                // saved file must match the served installer byte for byte.
                updater.DownloadUpdate(folder);
                Assert.Equal(Enum_processMessage.FINISHED_DOWNLOADING, messages.Last());
                Assert.Equal(100, percents.Last());
                Assert.Equal(File.ReadAllBytes(Path.Combine(server.Root, "oops_assistant", "1.1.0", "OopsAssistantSetup.exe")),
                    File.ReadAllBytes(updater.LastDownloadedFile));
            }
            Directory.Delete(folder, true);

            using (var updater = NewUpdater(UpdateServer.Port, "oops_assistant", "exe", current, true))
            {
                // With pre-releases allowed, 1.2.0-beta wins and comes back as Version(1, 2, 0)
                // without its suffix.
                Assert.Equal(Enum_updateType.PreNewVersion, updater.CheckUpdatePresence(out var newVersion));
                Assert.Equal(new Version(1, 2, 0), newVersion);
            }
        }

        [Fact]
        public void NoUpdateWhenTheDeviceHasTheNewestFirmware()
        {
            // CheckFwUpdate gives the device's version as new Version(firmware, 1).
            using (var updater = NewUpdater(UpdateServer.Port, "firmware/oops/talribex", "dfu", new Version(4400, 1), false))
            {
                // The current version 4400.1 matches the served oops_4400.dfu, so no update is
                // offered.
                Assert.Equal(Enum_updateType.NoUpdate, updater.CheckUpdatePresence(out _));
                Assert.Equal(Enum_processMessage.NO_UPDATE_AVAILABLE, messages.Last());
            }
        }

        [Fact]
        public void UnreachableServerGivesNetworkError()
        {
            // Nothing listens on Port + 1, so the check gives NothingToDo and reports
            // NETWORK_ERROR.
            using (var updater = NewUpdater(UpdateServer.Port + 1, "oops_assistant", "exe", new Version(1, 0), false))
            {
                Assert.Equal(Enum_updateType.NothingToDo, updater.CheckUpdatePresence(out _));
                Assert.Equal(Enum_processMessage.NETWORK_ERROR, messages.Last());
            }
        }

        [Fact]
        public void FirmwareWrittenInDfuModeComesBackAsTheDevicesVersion()
        {
            // The connection count is taken first so the wait can see the device come back in DFU
            // mode; the command is sent through the form's Invoke so that it runs on the form's
            // thread.
            var dfuConnections = device.DfuConnections;
            device.Form.Invoke((Action)device.Device.SendDFUCommand);
            DeviceFixture.Wait(() => device.DfuConnections > dfuConnections, 20);
            // The current record count marks a starting point, so Since(start) looks only at
            // records added after the firmware write.
            var start = device.Count(a => true);
            var codes = new List<Enum_DFUupdateMessage>();
            var dfu = new DFUFirmwareUpdate();
            dfu.OnFirmwareUpdateProgress += (sender, e) => codes.Add(e.Code);

            dfu.UpdateFirmware(server.FirmwareFile, true);
            // After the write, the test waits for the device to answer a firmware version request
            // before it checks the result.
            DeviceFixture.Wait(() => device.Since(start).Any(a => a.Code == Enum_commandCode.COMMAND_GET_FWVERSION), 30);

            Assert.Equal(Enum_DFUupdateMessage.PROGRAM_COMPLETED, codes.Last());
            Assert.Contains(Enum_DFUupdateMessage.ERASING_DEVICE, codes);
            Assert.Contains(Enum_DFUupdateMessage.WRITING_DEVICE, codes);
            Assert.Equal("4400", device.Since(start).First(a => a.Code == Enum_commandCode.COMMAND_GET_FWVERSION).DataObj);
        }

        [Fact]
        public void DamagedFirmwareFileIsRefused()
        {
            var file = Path.GetTempFileName();
            var bytes = File.ReadAllBytes(server.FirmwareFile);
            // Flipping the lowest bit of the middle byte keeps the file size but changes its
            // content.
            bytes[bytes.Length / 2] ^= 0x01;
            File.WriteAllBytes(file, bytes);
            var codes = new List<Enum_DFUupdateMessage>();
            var dfu = new DFUFirmwareUpdate();
            dfu.OnFirmwareUpdateProgress += (sender, e) => codes.Add(e.Code);

            dfu.UpdateFirmware(file, true);
            File.Delete(file);

            // Assert.Single requires that the corruption code is the only one, so no erasing or
            // writing step was reported.
            Assert.Equal(Enum_DFUupdateMessage.ERROR_CORRUPTED_FILE, Assert.Single(codes));
        }
    }
}
