/*
 * Tests the geofence control, its saved settings, and MainForm's address label. The first test
 * draws an area by typing its corners and encodes it as a parameter through DeviceMemory and
 * Protocol. It checks the bytes, then feeds them back as the device's answer into a second
 * control. The second test saves three settings and reads them through a new ControlSettings,
 * restoring the old values afterwards. The third calls MainForm's geocoding handler on a form that
 * was never constructed and has only its address label set.
 */
using System;
using System.Device.Location;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using talribex.personal;
using talribex.personal.Controls;
using talribex.personal.hardware;
using talribex.personal.hardware.Protocol;
using talribex.personal.Properties;
using Xunit;

namespace OopsAssistant.Tests
{
    /// <summary>
    /// Shares the "Windows Forms" collection with the other form tests, and xUnit runs the tests of
    /// one collection one at a time.
    /// </summary>
    [Collection("Windows Forms")]
    public class GeofenceTests
    {
        /// <summary>
        /// NonPublic reaches protected and private members: here Control's mouse handlers, private
        /// fields and a private handler.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void AreaDrawnIsWrittenToTheParameterBytesAndReadBack()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // The corners are typed with dots, as an English user writes them.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                // The form is shown at a fixed size, so the map and its panels get handles and a
                // layout before they are clicked.
                using (var form = new Form { Size = new System.Drawing.Size(1000, 500) })
                {
                    var drawn = new GeofenceControl { Dock = DockStyle.Fill, Tag = "PARAM_GEOFENCE_AREAS" };
                    form.Controls.Add(drawn);
                    form.Show();
                    // The corners are typed twice: first for a selection that the right click
                    // discards, then for the area that is saved.
                    void TypeCorners()
                    {
                        // A double click on the map opens the panel for typing the corners.
                        Find(drawn, "panel_manual").Show();
                        Find(drawn, "manual_lat_1").Text = "41.91";
                        Find(drawn, "manual_lon_1").Text = "12.46";
                        Find(drawn, "manual_lat_2").Text = "41.90";
                        Find(drawn, "manual_lon_2").Text = "12.48";
                        ((Button)Find(drawn, "butt_manualSet")).PerformClick();
                    }
                    TypeCorners();
                    // a right click on the map discards the selection, so Save finds none
                    var right = new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0);
                    // OnMouseDown and OnMouseUp are protected, so they are invoked by reflection
                    // with a right-button event at (10, 10).
                    typeof(Control).GetMethod("OnMouseDown", Private).Invoke(Find(drawn, "map"), new object[] { right });
                    typeof(Control).GetMethod("OnMouseUp", Private).Invoke(Find(drawn, "map"), new object[] { right });
                    ((Button)Find(Find(drawn, "geoArea1"), "mbut_save")).PerformClick();
                    // With no selection left, Save leaves the first area unused.
                    Assert.False(((GeofenceAreaControl)Find(drawn, "geoArea1")).IsUsed);
                    TypeCorners();
                    // saved as the second area (ID 1)
                    ((Button)Find(Find(drawn, "geoArea2"), "mbut_save")).PerformClick();

                    var memory = new DeviceMemory(CultureInfo.InvariantCulture);
                    memory.AllocateControlInMemory(drawn);
                    var written = Protocol.CreateCommandData(Enum_commandCode.CODE_TypeSetParam, Enum_parameterCode.PARAM_GEOFENCE_AREAS,
                        memory.GetVariation()[Enum_parameterCode.PARAM_GEOFENCE_AREAS]);

                    // code, length, then five slots of 32 bytes: eight floats each, the inner
                    // corners (top, left, bottom, right), then the outer ones
                    var areas = written.Skip(4).ToArray();
                    Assert.Equal(160, areas.Length);
                    // Slot 1 starts at byte 32, and float i of that slot sits at byte 32 + 4·i.
                    var slot = Enumerable.Range(0, 8).Select(i => (double)BitConverter.ToSingle(areas, 32 + 4 * i)).ToArray();
                    // The values are rounded to 4 places because the corners passed through single
                    // precision and come back only close to the typed ones.
                    Assert.Equal(new[] { 41.91, 12.46, 41.90, 12.48 }, slot.Take(4).Select(v => Math.Round(v, 4)));
                    double margin = ControlSettings.Default.FENCE_INNER_OUTER_DISTANCE;
                    // From the inner top-left corner, the outer top at the same longitude and the
                    // outer left at the same latitude must each lie the configured margin away,
                    // within 2 metres.
                    Assert.InRange(new GeoCoordinate(slot[0], slot[1]).GetDistanceTo(new GeoCoordinate(slot[4], slot[1])), margin - 2, margin + 2);
                    Assert.InRange(new GeoCoordinate(slot[0], slot[1]).GetDistanceTo(new GeoCoordinate(slot[0], slot[5])), margin - 2, margin + 2);
                    // The outer bottom lies south of the inner bottom and the outer right east of
                    // the inner right, so the outer box encloses the inner one.
                    Assert.True(slot[6] < slot[2] && slot[7] > slot[3]);
                    // Slot 0 and slots 2 to 4 stay zero, since only the second area was saved.
                    Assert.All(areas.Take(32).Concat(areas.Skip(64)), b => Assert.Equal(0, b));

                    // the device answers a read with what it stored
                    var frame = Protocol.CreateFrame((byte)Enum_commandCode.CODE_TypeGetParam,
                        new[] { (byte)Enum_answer.ANSWER_OperationSuccesfully }.Concat(written).ToArray());
                    var shown = new GeofenceControl { Tag = "PARAM_GEOFENCE_AREAS" };
                    form.Controls.Add(shown);
                    var reloaded = new DeviceMemory(CultureInfo.InvariantCulture);
                    reloaded.AllocateControlInMemory(shown);
                    // The second control is bound to its own DeviceMemory and receives the stored
                    // bytes as if they had been read from the device.
                    reloaded.StoreReadData(new Answer(frame));

                    // The control gets exactly the 160 bytes that were written.
                    Assert.Equal(areas, shown.Value);
                    // a parameter the device has unlocks the tab: its "not available" label goes
                    Assert.False(Find(shown, "lbl_notAvailable").Visible);
                    // The label text uses a dot because the en-US culture is still in force here.
                    Assert.Equal("41.91", Find(Find(shown, "geoArea2"), "lbl_lat_1").Text);
                    // Data read from the device is not a change, so nothing is left to commit.
                    Assert.Empty(reloaded.GetVariation());

                    // a value without the area, as a loaded file's, takes its outer fence off the map too
                    shown.Value = new byte[160];
                    // geofenceOuterOverlay is private, so reflection reads it to count the
                    // polygons left on the map.
                    Assert.Empty(((GMap.NET.WindowsForms.GMapOverlay)typeof(GeofenceControl).GetField("geofenceOuterOverlay", Private).GetValue(shown)).Polygons);
                }
            }
            finally
            {
                // The thread's culture is restored even when an assert fails, so later code parses
                // with the culture it started with.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void GeofenceSettingsAreSavedAndReadAtTheNextStart()
        {
            using (var control = new GeofenceControl())
            {
                // Every setting's current value is kept, so that finally can put all of them back.
                var before = Enum.GetValues(typeof(GeofenceControl.Enum_settings)).Cast<GeofenceControl.Enum_settings>()
                    .ToDictionary(setting => setting, control.GetSetting);
                try
                {
                    // These three values are what the new ControlSettings below must read back.
                    control.SetSetting(GeofenceControl.Enum_settings.FENCE_INNER_OUTER_DISTANCE, 250);
                    control.SetSetting(GeofenceControl.Enum_settings.MINIMUM_INNER_SIDE_SIZE, 40);
                    control.SetSetting(GeofenceControl.Enum_settings.SHOW_OUTER_FENCE, false);
                    control.SaveSettings();

                    // what the program reads from the settings file when it starts again
                    var next = (ControlSettings)Activator.CreateInstance(typeof(ControlSettings), true);
                    Assert.Equal(250, next.FENCE_INNER_OUTER_DISTANCE);
                    Assert.Equal(40, next.MINIMUM_INNER_SIDE_SIZE);
                    Assert.False(next.SHOW_OUTER_FENCE);
                }
                finally
                {
                    // Restoring and saving in finally means a failed assert doesn't leave changed
                    // settings in the file for the next start.
                    foreach (var pair in before) control.SetSetting(pair.Key, pair.Value);
                    control.SaveSettings();
                }
            }
        }

        [Fact]
        public void AddressLabelShowsTheGeocodingAnswerAndKeepsItsTextOnARefusal()
        {
            // Only the handler of the geocoding answer runs: the window needs none of its parts
            // but the address label.
            var form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            // The garbage collector is kept from finalizing a form that was never built.
            GC.SuppressFinalize(form);
            var label = new MetroLabel { Text = "-" };
            typeof(MainForm).GetField("lbl_mapAddress", Private).SetValue(form, label);

            Answer(form, @"{ ""results"": [ { ""formatted_address"": ""Via Dante 1, 20121 Milano MI, Italy"",
                ""geometry"": { ""location"": { ""lat"": 45.4642, ""lng"": 9.19 } } } ], ""status"": ""OK"" }");
            // An OK answer puts the first result's formatted address on the label.
            Assert.Equal("Via Dante 1, 20121 Milano MI, Italy", label.Text);

            Answer(form, @"{ ""error_message"": ""The provided API key is invalid."", ""results"": [], ""status"": ""REQUEST_DENIED"" }");
            // A denied request leaves the last address in place.
            Assert.Equal("Via Dante 1, 20121 Milano MI, Italy", label.Text);
        }

        private static void Answer(MainForm form, string json)
        {
            // The event arguments have no public constructor. This one is passed the JSON as the
            // result, no error, not cancelled, and the form as user state.
            var args = (DownloadStringCompletedEventArgs)Activator.CreateInstance(typeof(DownloadStringCompletedEventArgs), Private, null,
                new object[] { json, null, false, form }, null);
            // The handler is private and is called with a null sender.
            typeof(MainForm).GetMethod("webClient_DownloadStringCompleted", Private).Invoke(form, new object[] { null, args });
        }

        /// <summary>
        /// The search covers all descendants, and Single fails the test unless exactly one control
        /// has the name.
        /// </summary>
        private static Control Find(Control parent, string name) => parent.Controls.Find(name, true).Single();
    }
}
