/*
 * Tests for the camera form, driven through the App harness and the Sdk camera calls: private
 * Form1 methods are called by name, controls are found by name and clicked or pressed, and results
 * are read back from the camera state, from saved files or from form fields. They cover the text
 * conversions, when a snapshot takes a still frame, how slider moves and auto toggles reach the
 * camera, skipping a camera another process holds, and the round trip of setting files.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using oModule.Controls;
using Xunit;

namespace CallBackMode.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void ResolutionAndFormatTextConvertBothWays()
        {
            using (App app = new App())
            {
                Assert.Equal("1280 × 720", app.Call("IntResToString", 1280, 720));
                // A zero width gives an empty string rather than "0 × 720".
                Assert.Equal("", app.Call("IntResToString", 0, 720));
                object[] args = { "1920 × 1080", 0, 0 };
                // Invoke writes the method's by-reference results back into the args array, so the
                // parsed width and height are read from slots 1 and 2.
                typeof(Form1).GetMethod("StringResToInt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(app.Form, args);
                Assert.Equal(new object[] { 1920, 1080 }, args.Skip(1));

                Assert.Equal("MJPG", app.Call("GUIDFormatToString", Sdk.MJPG));
                Assert.Equal("YUY2", app.Call("GUIDFormatToString", Sdk.YUY2));
                // A GUID that is not one of the two formats maps to empty text.
                Assert.Equal("", app.Call("GUIDFormatToString", Sdk.Preview));
                Assert.Equal(Sdk.MJPG, app.Call("StringFormatToGuid", "MJPG"));
                Assert.Equal(Sdk.YUY2, app.Call("StringFormatToGuid", "YUY2"));
                // An unknown name maps to Guid.Empty rather than throwing.
                Assert.Equal(Guid.Empty, app.Call("StringFormatToGuid", "H264"));
            }
        }

        static Size SnapSize(App app)
        {
            app.Click("btSnap");
            // Single throws unless exactly one JPEG was saved, so each call must delete its file
            // before the next snap.
            string file = app.Files("*.jpg").Single();
            Size size;
            // The bitmap is disposed before the delete because GDI+ keeps the file open while the
            // image lives.
            using (Bitmap bmp = new Bitmap(file))
            {
                size = bmp.Size;
            }
            File.Delete(file);
            return size;
        }

        [Fact]
        public void SnapshotTakesATriggeredStillOnlyWhenTheStillTypeDiffers()
        {
            using (App app = new App())
            {
                app.Stream(0);
                app.Get<ComboBox>("cbStillRes").SelectedItem = "1280 × 960";
                App.Pump(200);
                // Camera 1's snapshot has the chosen still size, not the preview size.
                Assert.Equal(new Size(1280, 960), SnapSize(app));

                // Camera 2 has no still pin: the preview frame is saved.
                MouseDownOn(app, "pbPreview7");
                app.Stream(1);
                // Sets camera 2's preview to 320 × 240 so that the saved frame's size shows it
                // came from the preview.
                Sdk.CysSetMediaType(app.Cam2, Sdk.Preview, Sdk.YUY2, 320, 240, false);
                App.Pump(200);
                Assert.Equal(new Size(320, 240), SnapSize(app));
            }
        }

        static void MouseDownOn(App app, string window)
        {
            JobTests.MouseDown(app.Get<PictureBox>(window), 5, 5);
        }

        [Theory]
        [InlineData(0, 0, "tbBrightness", "ProcAmp_TrackValueChanged")]
        [InlineData(1, 0, "tbPan", "CamCtl_TrackValueChanged")]
        public void SliderRules(int type, int index, string name, string handler)
        {
            using (App app = new App())
            {
                app.Stream(0);
                // Sdk.Property returns a value and a flag pair; going by the asserts below, 1 is
                // auto and 2 is manual, so this starts at -30 on auto.
                Sdk.CysSetProperty(app.Cam1, type, index, -30, 1);
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                TrackCheckBar2 bar = app.Get<TrackCheckBar2>(name);

                // On auto a slider move is not sent.
                JobTests.Press(bar, false);
                // The slider moved one step to -29, but the camera still holds -30.
                Assert.Equal(-29, bar.Value);
                Assert.Equal(new[] { -30, 1 }, Sdk.Property(app.Cam1, type, index));
                // Auto off sends the stored value.
                JobTests.Press(bar, true);
                // Turning auto off sends -30, the value the camera last held, not the slider's
                // -29.
                Assert.Equal(new[] { -30, 2 }, Sdk.Property(app.Cam1, type, index));
                JobTests.Press(bar, false);
                // With auto off, a move to -28 is sent with the manual flag.
                Assert.Equal(new[] { -28, 2 }, Sdk.Property(app.Cam1, type, index));
                // A value outside the slider's range is dropped.
                bar.Max = 20;
                bar.Value = 25;
                // The handler is called directly because setting Value from code raises no event.
                app.Call(handler, bar, EventArgs.Empty);
                Assert.Equal(new[] { -28, 2 }, Sdk.Property(app.Cam1, type, index));
                // Auto on sends the default.
                JobTests.Press(bar, true);
                // The default sent here is 0 with the auto flag.
                Assert.Equal(new[] { 0, 1 }, Sdk.Property(app.Cam1, type, index));
            }
        }

        [Fact]
        public void SliderRaisesEventsOnlyForTheUser()
        {
            TrackCheckBar2 bar = new TrackCheckBar2 { Size = new Size(268, 41), Max = 10 };
            int moves = 0, checks = 0;
            bar.TrackValueChanged += (s, e) => moves++;
            bar.CheckedChanged += (s, e) => checks++;

            bar.Value = 9;
            bar.Checked = true;
            // Percent 0.5 of a maximum of 10 gives a value of 5.
            bar.Percent = 0.5F;
            Assert.Equal(5, bar.Value);
            Assert.Equal("5", bar.ValueText);
            // Setting Value, Checked or Percent from code raises neither event.
            Assert.Equal(0, moves + checks);

            bar.Value = 9;
            JobTests.Press(bar, false);
            JobTests.Press(bar, false);
            // The second press at the maximum leaves 10, so only the first press counts as a move.
            Assert.Equal(10, bar.Value);
            Assert.Equal(1, moves);
            JobTests.Press(bar, true);
            // A press on the box toggles Checked from true to false and raises one event.
            Assert.False(bar.Checked);
            Assert.Equal(1, checks);
        }

        [Fact]
        public void CameraOpenElsewhereIsSkipped()
        {
            string lockFile = Path.Combine(Path.GetTempPath(), "cysuvc-standin-camera-2.lock");
            using (App app = new App())
            using (Process other = Process.Start("bash", "-c \"exec 9>'" + lockFile + "'; flock 9; exec sleep 60\""))
            {
                try
                {
                    // Waits until camera 2 reports an open status of 1 while the other process
                    // holds the lock.
                    Assert.True(App.PumpUntil(() => Sdk.CysGetOpenStatus(app.Cam2) == 1));
                    app.Choose(1);
                    app.Click("btStartPreview");
                    Assert.Equal(0, Sdk.CysGetVideoStatus(app.Cam2));
                    // No camera was added to the open list, so the preview was not started.
                    Assert.Empty((System.Collections.IEnumerable)app["mOpenCams"]);
                }
                finally
                {
                    // Disposing the process does not end it, so it is killed here to stop the
                    // sleep from outliving the test.
                    other.Kill();
                }
            }
        }

        [Fact]
        public void ReadSettingReadsTheKeysThatWriteSettingWrites()
        {
            using (App app = new App())
            {
                app.Stream(0);
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                string a = Path.Combine(app.Dir, "a.ini"), b = Path.Combine(app.Dir, "b.ini");
                app.Call("WriteSetting", app.Cam1, a);
                app.Call("ReadSetting", app.Cam1, a);
                app.Call("WriteSetting", app.Cam1, b);
                // Reading a file and writing again gives identical text, so the reader and the
                // writer use the same keys.
                Assert.Equal(File.ReadAllText(a), File.ReadAllText(b));
                Assert.DoesNotContain("-9999", File.ReadAllText(b));
            }
        }

        [Fact]
        public void NonNumericValueInALoadedIniStopsTheLoad()
        {
            using (App app = new App())
            {
                app.Choose(0);
                string ini = Path.Combine(app.Dir, "bad.ini");
                File.WriteAllText(ini, "[Brightness]\ndefvalue=abc\n");
                app["mSettingFilePath"] = ini;
                // PerformClick runs the handler at once, so the exception from parsing "abc"
                // reaches this call.
                Assert.Throws<FormatException>(() => app.Get<Button>("btStartPreview").PerformClick());
                // The failed load leaves camera 1 not streaming.
                Assert.Equal(0, Sdk.CysGetVideoStatus(app.Cam1));
            }
        }
    }
}
