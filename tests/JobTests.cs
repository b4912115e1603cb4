using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using oModule.Controls;
using Xunit;

namespace CallBackMode.Tests
{
    /// <summary>
    /// One test a job of the program, through the main window.
    /// </summary>
    public class JobTests
    {
        const int ProcAmp = 0, CamCtl = 1, Brightness = 0, Whitebalance = 7, Exposure = 4;

        static Process StartExe(string dir)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "CallBackMode.exe")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            return Process.Start(info);
        }

        static string RepoFile(string name)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "CallBackMode.csproj")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, name);
        }

        [Fact]
        public void StartReadsSnIniTwoFoldersUp()
        {
            string root = Path.Combine(Path.GetTempPath(), "cbm-" + Guid.NewGuid().ToString("N"));
            string exeDir = Path.Combine(root, "bin", "Debug");
            Directory.CreateDirectory(exeDir);
            File.Copy(typeof(Form1).Assembly.Location, Path.Combine(exeDir, "CallBackMode.exe"));
            try
            {
                using (Process p = StartExe(exeDir))
                {
                    Assert.True(p.WaitForExit(30000));
                    Assert.Contains("Convert.ToUInt32", p.StandardError.ReadToEnd());
                }

                File.Copy(RepoFile(Path.Combine("stubs", "sn.ini")), Path.Combine(root, "sn.ini"));
                using (Process p = StartExe(exeDir))
                {
                    bool exited = p.WaitForExit(5000);
                    if (!exited)
                    {
                        p.Kill();
                    }
                    Assert.False(exited, p.StandardError.ReadToEnd());
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void CameraListRefreshKeepsSelectionAndClosesAnUnpluggedCamera()
        {
            using (App app = new App())
            {
                ComboBox cb = app.Get<ComboBox>("cbDevice");
                Assert.Equal(new object[] { "stand-in camera 1", "stand-in camera 2" }, cb.Items.Cast<object>());

                app.Choose(1);
                Environment.SetEnvironmentVariable("CYSUVC_CAMERAS", "3");
                app.Click("btRefreshDevice");
                Assert.Equal(3, cb.Items.Count);
                Assert.Equal(1, cb.SelectedIndex);
                // While the camera streams, a refresh keeps the buffer that its thread copies into.
                app.Click("btStartPreview");
                byte[] frame = app.Selected.mImgBuf;
                app.Click("btRefreshDevice");
                Assert.Same(frame, app.Selected.mImgBuf);

                Environment.SetEnvironmentVariable("CYSUVC_CAMERAS", "1");
                app.Click("btRefreshDevice");
                Assert.Equal(1, Sdk.CysGetOpenStatus(app.Cam2));
                app.Choose(0);
                Assert.Equal(0, Sdk.CysGetOpenStatus(app.Cam2));
                Assert.Equal(1, Sdk.CysGetOpenStatus(app.Cam1));
            }
        }

        [Fact]
        public void ChoosingACameraOpensItAndFillsTheFormats()
        {
            using (App app = new App())
            {
                Sdk.CysSetMediaType(app.Cam1, Sdk.Preview, Sdk.MJPG, 1280, 720, false);
                app.Choose(0);
                Assert.Equal(1, Sdk.CysGetOpenStatus(app.Cam1));
                Assert.Equal("YUY2 640x480", Sdk.Current(app.Cam1, Sdk.Preview));
                Assert.Equal("YUY2", app.Get<ComboBox>("cbStreamingFormat").Text);
                Assert.Equal("640 × 480", app.Get<ComboBox>("cbStreamingRes").Text);
                Assert.Equal("YUY2", app.Get<ComboBox>("cbStillFormat").Text);
                Assert.Equal("640 × 480", app.Get<ComboBox>("cbStillRes").Text);
                Assert.Contains("1280 × 720", app.Get<ComboBox>("cbStreamingRes").Items.Cast<string>());
                Assert.Equal(BorderStyle.Fixed3D, app.Get<PictureBox>("pbPreview8").BorderStyle);
                Assert.Same(app.Selected, ((Form1.VideoWindow)((System.Collections.IList)app["mVideoWindows"])[0]).Cam);

                // Another camera chosen takes the window; the first, still plugged in, stays open.
                app.Choose(1);
                Assert.Equal(app.Cam2, app.Selected.mDevPtr);
                Assert.Equal(1, app.Get<ComboBox>("cbDevice").SelectedIndex);
                Assert.Equal(1, Sdk.CysGetOpenStatus(app.Cam2));
                Assert.Equal(1, Sdk.CysGetOpenStatus(app.Cam1));
            }
        }

        internal static void MouseDown(Control c, int x, int y)
        {
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            App.Pump(50);
        }

        [Fact]
        public void TwoPreviewWindowsStreamSideBySide()
        {
            using (App app = new App())
            {
                app.Stream(0);
                PictureBox first = app.Get<PictureBox>("pbPreview8"), second = app.Get<PictureBox>("pbPreview7");
                MouseDown(second, 5, 5);
                Assert.Equal(BorderStyle.Fixed3D, second.BorderStyle);
                Assert.Equal(BorderStyle.FixedSingle, first.BorderStyle);
                Assert.Equal("启动预览", app.Get<Button>("btStartPreview").Text);

                app.Stream(1);
                Assert.Equal(1, Sdk.CysGetVideoStatus(app.Cam1));
                Assert.Equal(1, Sdk.CysGetVideoStatus(app.Cam2));

                MouseDown(first, 5, 5);
                Assert.Equal(0, app.Get<ComboBox>("cbDevice").SelectedIndex);
                Assert.Equal("停止预览", app.Get<Button>("btStartPreview").Text);
            }
        }

        static Bitmap Shot(Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(Point.Empty, c.Size));
            return bmp;
        }

        [Fact]
        public void PreviewStartsUprightAndStops()
        {
            using (App app = new App())
            {
                // The threads on which the preview window is invalidated while it streams.
                var threads = new System.Collections.Concurrent.ConcurrentBag<int>();
                app.Get<PictureBox>("pbPreview8").Invalidated += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                app.Stream(0);
                Button bt = app.Get<Button>("btStartPreview");
                Assert.Equal(1, Sdk.CysGetVideoStatus(app.Cam1));
                Assert.Equal("停止预览", bt.Text);
                using (Bitmap bmp = Shot(app.Get<PictureBox>("pbPreview8")))
                {
                    // The pattern's white band is at the top of the picture.
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(bmp.Width / 2, 10).ToArgb());
                    Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(bmp.Width / 2, bmp.Height - 10).ToArgb());
                }
                Assert.NotEmpty(threads);
                Assert.All(threads, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));

                app.Click("btStartPreview");
                Assert.Equal(0, Sdk.CysGetVideoStatus(app.Cam1));
                Assert.Equal("启动预览", bt.Text);
            }
        }

        static int GreenYellowPixels(Bitmap bmp)
        {
            int n = 0;
            // The text stands on the pattern's white band.
            for (int y = 0; y < 25; y++)
            {
                for (int x = 0; x < 120; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    n += c.G > 200 && c.B < 100 ? 1 : 0;
                }
            }
            return n;
        }

        [Fact]
        public void ShowFrameRateDrawsItOnThePreview()
        {
            using (App app = new App())
            {
                app.Stream(0);
                PictureBox pb = app.Get<PictureBox>("pbPreview8");
                using (Bitmap bmp = Shot(pb))
                {
                    Assert.Equal(0, GreenYellowPixels(bmp));
                }
                app.Get<CheckBox>("ckShowFps").Checked = true;
                App.Pump(500);
                using (Bitmap bmp = Shot(pb))
                {
                    Assert.True(GreenYellowPixels(bmp) > 20);
                }

                // Each paint releases its bitmaps: two seconds of frames kept would take some 70 MB.
                long before = Process.GetCurrentProcess().WorkingSet64;
                App.Pump(2000);
                Assert.InRange(Process.GetCurrentProcess().WorkingSet64 - before, long.MinValue, 30000000L);

                // Selecting the same window again keeps the box ticked and the rate drawn.
                MouseDown(pb, 5, 5);
                Assert.True(app.Get<CheckBox>("ckShowFps").Checked);
                App.Pump(300);
                using (Bitmap bmp = Shot(pb))
                {
                    Assert.True(GreenYellowPixels(bmp) > 20);
                }
            }
        }

        [Fact]
        public void PreviewFormatAndSizeRestartTheStream()
        {
            using (App app = new App())
            {
                app.Stream(0);
                app.Get<ComboBox>("cbStreamingFormat").SelectedItem = "MJPG";
                app.Get<ComboBox>("cbStreamingRes").SelectedItem = "1280 × 720";
                App.Pump(100);
                Assert.Equal("MJPG 1280x720", Sdk.Current(app.Cam1, Sdk.Preview));
                Assert.Equal(1, Sdk.CysGetVideoStatus(app.Cam1));
                Assert.True(app.Get<TabControl>("tabMain").Enabled);
            }
        }

        [Fact]
        public void StillFormatAndSizeGoToTheStillPin()
        {
            using (App app = new App())
            {
                app.Stream(0);
                app.Get<ComboBox>("cbStillRes").SelectedItem = "1280 × 960";
                Assert.Equal("YUY2 1280x960", Sdk.Current(app.Cam1, Sdk.Still));
                Assert.Equal("YUY2 640x480", Sdk.Current(app.Cam1, Sdk.Preview));
            }
        }

        [Fact]
        public void SnapshotIsShownAndSavedInTheChosenFolderAndFormat()
        {
            using (App app = new App())
            {
                // With no camera chosen, the format box and the quality slider change no camera.
                app.Get<ComboBox>("cbSnapFileFormat").SelectedItem = ".png";
                TrackBar quality = app.Get<TrackBar>("tbJpgQuality");
                quality.Value = 90;
                typeof(TrackBar).GetMethod("OnScroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(quality, new object[] { EventArgs.Empty });
                Assert.Equal("90", app.Get<TextBox>("txtJpgQuality").Text);
                app.Stream(0);
                foreach (string ext in new[] { ".bmp", ".png", ".jpg" })
                {
                    app.Get<ComboBox>("cbSnapFileFormat").SelectedItem = ext;
                    app.Click("btSnap");
                    string file = Assert.Single(app.Files("*" + ext));
                    Assert.Matches(new Regex(@"^\d{17}\" + ext + "$"), Path.GetFileName(file));
                    using (Bitmap bmp = new Bitmap(file))
                    {
                        Assert.Equal(new Size(640, 480), bmp.Size);
                        Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(320, 10).ToArgb());
                    }
                }
                Assert.Equal(new Size(640, 480), app.Get<PictureBox>("pbSnapShow").Image.Size);
            }
        }

        [Fact]
        public void CameraButtonShowsAMessageAndSavesAStill()
        {
            using (App app = new App())
            {
                string button = Path.Combine(app.Dir, "button");
                Environment.SetEnvironmentVariable("CYSUVC_BUTTON", button);
                app.Stream(0);
                // Whether the snapshot box's picture has the white band at the top when it is set, and on which thread.
                bool? upright = null;
                int thread = 0;
                PictureBox snap = app.Get<PictureBox>("pbSnapShow");
                snap.Invalidated += (s, e) =>
                {
                    Bitmap shown = (Bitmap)snap.Image;
                    if (upright != null || shown == null)
                    {
                        return;
                    }
                    thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                    // Two points two bars apart: only the band, not the sliding bars, is white at both.
                    upright = shown.GetPixel(shown.Width / 4, 10).ToArgb() == Color.White.ToArgb()
                        && shown.GetPixel(shown.Width / 2, 10).ToArgb() == Color.White.ToArgb();
                };
                // The message box is modal on the UI thread, so it is found and closed from a timer
                // that ticks inside its loop.
                object text = null;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != app.Form);
                    if (box != null)
                    {
                        timer.Stop();
                        text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                File.WriteAllText(button, "");

                Assert.True(App.PumpUntil(() => app.Files("*.jpg").Length == 1));
                timer.Dispose();
                Assert.Equal("检测到硬件按键", text);
                Assert.True(upright);
                Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, thread);
            }
        }

        [Fact]
        public void RecordingWritesAnAviAndThePreviewResumes()
        {
            using (App app = new App())
            {
                app.Stream(0);
                string avi = Path.Combine(app.Dir, "rec.avi");
                // What the save dialog's OK leads to.
                Type lib = typeof(Form1).Assembly.GetType("CallBackMode.CysUvcLib");
                Assert.True((bool)lib.GetMethod("StartRecording").Invoke(null, new object[] { app.Cam1, avi }));
                Assert.Equal(3, Sdk.CysGetVideoStatus(app.Cam1));
                App.Pump(500);

                app.Click("btRecord");
                Assert.Equal("开始录像", app.Get<Button>("btRecord").Text);
                Assert.Equal(1, Sdk.CysGetVideoStatus(app.Cam1));
                Assert.Equal("停止预览", app.Get<Button>("btStartPreview").Text);

                byte[] b = File.ReadAllBytes(avi);
                int frames = BitConverter.ToInt32(b, 48), chunks = 0;
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(b, 0, 4));
                Assert.Equal(b.Length - 8, BitConverter.ToInt32(b, 4));
                Assert.Equal(640, BitConverter.ToInt32(b, 64));
                for (int at = 224; System.Text.Encoding.ASCII.GetString(b, at, 4) == "00db"; at += 8 + BitConverter.ToInt32(b, at + 4))
                {
                    chunks++;
                }
                Assert.True(frames > 5);
                Assert.Equal(frames, chunks);
            }
        }

        [Fact]
        public void DriverPagesAndTheFormatBoxesFollowTheCamera()
        {
            using (App app = new App())
            {
                // With no camera chosen the page button does nothing.
                app.Click("btSystemPropertyPage");
                app.Choose(0);
                app.Click("btSystemPropertyPage");
                Sdk.CysSetMediaType(app.Cam1, Sdk.Preview, Sdk.MJPG, 1920, 1080, false);
                app.Click("btSystemResPage");
                Assert.Equal(1, Sdk.CysGetVideoStatus(app.Cam1));
                Assert.Equal("MJPG", app.Get<ComboBox>("cbStreamingFormat").Text);
                Assert.Equal("1920 × 1080", app.Get<ComboBox>("cbStreamingRes").Text);
            }
        }

        [Fact]
        public void PropertyTabReadsValuesAndDisablesWhatTheCameraLacks()
        {
            using (App app = new App())
            {
                app.Stream(0);
                Sdk.CysSetProperty(app.Cam1, ProcAmp, Brightness, 20, 2);
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                Assert.Equal(20, app.Get<TrackCheckBar2>("tbBrightness").Value);
                Assert.False(app.Get<TrackCheckBar2>("tbBrightness").Checked);
                Assert.True(app.Get<TrackCheckBar2>("tbWB").Checked);
                Assert.False(app.Get<TrackCheckBar2>("tbRoll").Enabled);
                Assert.False(app.Get<TrackCheckBar2>("tbIris").Enabled);
                Assert.True(app.Get<TrackCheckBar2>("tbZoom").Enabled);
            }
        }

        /// <summary>
        /// Presses the slider's "+" or its auto box, as the mouse does.
        /// </summary>
        internal static void Press(TrackCheckBar2 bar, bool autoBox)
        {
            MouseDown(bar, autoBox ? bar.Width - 42 : bar.Width - 5, autoBox ? bar.Height / 4 : bar.Height * 3 / 4);
        }

        [Fact]
        public void SliderAndAutoBoxAreSentToTheCamera()
        {
            using (App app = new App())
            {
                // With no camera chosen a slider or auto box sends nothing.
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                Press(app.Get<TrackCheckBar2>("tbBrightness"), false);
                Press(app.Get<TrackCheckBar2>("tbExp"), true);
                app.Get<TabControl>("tabMain").SelectedIndex = 0;
                app.Stream(0);
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                Press(app.Get<TrackCheckBar2>("tbBrightness"), false);
                Assert.Equal(new[] { 1, 2 }, Sdk.Property(app.Cam1, ProcAmp, Brightness));
                Press(app.Get<TrackCheckBar2>("tbExp"), true);
                Assert.Equal(2, Sdk.Property(app.Cam1, CamCtl, Exposure)[1]);
            }
        }

        [Fact]
        public void ResetPutsEveryPropertyBackToTheDefault()
        {
            using (App app = new App())
            {
                // With no camera chosen the button does nothing.
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                app.Click("btResetProp");
                app.Get<TabControl>("tabMain").SelectedIndex = 0;
                app.Stream(0);
                Sdk.CysSetProperty(app.Cam1, ProcAmp, Brightness, 30, 2);
                Sdk.CysSetProperty(app.Cam1, ProcAmp, Whitebalance, 3000, 2);
                Sdk.CysSetProperty(app.Cam1, CamCtl, Exposure, -3, 2);
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                app.Click("btResetProp");
                Assert.Equal(new[] { 0, 2 }, Sdk.Property(app.Cam1, ProcAmp, Brightness));
                Assert.Equal(new[] { 4600, 1 }, Sdk.Property(app.Cam1, ProcAmp, Whitebalance));
                Assert.Equal(new[] { -6, 1 }, Sdk.Property(app.Cam1, CamCtl, Exposure));
                Assert.Equal(0, app.Get<TrackCheckBar2>("tbBrightness").Value);
                Assert.True(app.Get<TrackCheckBar2>("tbWB").Checked);
            }
        }

        internal static string Ini(string file, string section, string key)
        {
            string[] lines = File.ReadAllLines(file);
            int at = Array.IndexOf(lines, "[" + section + "]");
            return lines.Skip(at + 1).TakeWhile(l => !l.StartsWith("[")).Single(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        [Fact]
        public void SaveWritesEveryPropertyToAnIni()
        {
            using (App app = new App())
            {
                // With no camera chosen the button does nothing.
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                app.Click("btSaveProp");
                app.Get<TabControl>("tabMain").SelectedIndex = 0;
                app.Stream(0);
                Sdk.CysSetProperty(app.Cam1, ProcAmp, Brightness, 12, 2);
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                string ini = Path.Combine(app.Dir, "props.ini");
                // What the save dialog's OK leads to.
                app.Call("WriteSetting", app.Cam1, ini);
                string[] lines = File.ReadAllLines(ini);
                Assert.Equal(21, lines.Count(l => l.StartsWith("[")));
                Assert.Equal(21 * 7, lines.Count(l => l.Contains("=")));
                Assert.Equal("12", Ini(ini, "Brightness", "value"));
                Assert.Equal("-64", Ini(ini, "Brightness", "min"));
                Assert.Equal("1", Ini(ini, "Focus", "defflag"));
            }
        }

        [Fact]
        public void LoadedIniIsSentToTheCameraAtTheNextPreviewStart()
        {
            using (App app = new App())
            {
                app.Stream(0);
                app.Get<TabControl>("tabMain").SelectedTab = app.Get<TabPage>("tabProp");
                string ini = Path.Combine(app.Dir, "props.ini");
                app.Call("WriteSetting", app.Cam1, ini);
                File.WriteAllText(ini, File.ReadAllText(ini).Replace("[Contrast]\ndefvalue=50\ndefflag=2\nmin=0\nmax=100\nstep=1\nvalue=50", "[Contrast]\ndefvalue=50\ndefflag=2\nmin=0\nmax=100\nstep=1\nvalue=77"));
                Assert.Equal("77", Ini(ini, "Contrast", "value"));

                // What the open dialog's OK leads to.
                app["mSettingFilePath"] = ini;
                app.Get<TabControl>("tabMain").SelectedIndex = 0;
                app.Click("btStartPreview");
                Assert.Equal(50, Sdk.Property(app.Cam1, ProcAmp, 1)[0]);
                app.Click("btStartPreview");
                Assert.Equal(77, Sdk.Property(app.Cam1, ProcAmp, 1)[0]);
            }
        }
    }
}
