using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallBackMode.Tests
{
    /// <summary>
    /// The camera SDK's entry points, as the tests read and set the cameras behind the form.
    /// </summary>
    static class Sdk
    {
        const string Dll = "cysuvclib_x64.dll";
        public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
        public static readonly Guid Still = new Guid("fb6c428a-0353-11d1-905f-0000c0cc16ba");
        public static readonly Guid YUY2 = new Guid("32595559-0000-0010-8000-00AA00389B71");
        public static readonly Guid MJPG = new Guid("47504A4D-0000-0010-8000-00AA00389B71");

        [DllImport(Dll)] public static extern void CysLibRelease();
        [DllImport(Dll)] public static extern IntPtr CysGetDeviceFromIndex(int index);
        [DllImport(Dll)] public static extern int CysGetOpenStatus(IntPtr cam);
        [DllImport(Dll)] public static extern int CysGetVideoStatus(IntPtr cam);
        [DllImport(Dll)] public static extern int CysGetCurrentMediaType(IntPtr cam, Guid pin, ref Guid format, ref int w, ref int h);
        [DllImport(Dll)] public static extern bool CysSetMediaType(IntPtr cam, Guid pin, Guid format, int w, int h, bool streaming);
        [DllImport(Dll)] public static extern bool CysGetDefaultPropty(IntPtr cam, int type, int index, ref int min, ref int max, ref int step, ref int def, ref int defFlag);
        [DllImport(Dll)] public static extern bool CysGetProperty(IntPtr cam, int type, int index, ref int val, ref int flag);
        [DllImport(Dll)] public static extern bool CysSetProperty(IntPtr cam, int type, int index, int val, int flag);

        public static string Current(IntPtr cam, Guid pin)
        {
            Guid f = Guid.Empty;
            int w = 0, h = 0;
            CysGetCurrentMediaType(cam, pin, ref f, ref w, ref h);
            return (f == MJPG ? "MJPG " : f == YUY2 ? "YUY2 " : "") + w + "x" + h;
        }

        public static int[] Property(IntPtr cam, int type, int index)
        {
            int val = 0, flag = 0;
            Assert.True(CysGetProperty(cam, type, index, ref val, ref flag));
            return new[] { val, flag };
        }

        public static int[] Default(IntPtr cam, int type, int index)
        {
            int min = 0, max = 0, step = 0, def = 0, defFlag = 0;
            bool ok = CysGetDefaultPropty(cam, type, index, ref min, ref max, ref step, ref def, ref defFlag);
            return ok ? new[] { def, defFlag } : null;
        }
    }

    /// <summary>
    /// The main window as the program opens it, driven as a user would; disposing it releases the
    /// cameras and puts their properties back to the defaults.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly Form1 Form;
        public readonly IntPtr Cam1, Cam2;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "cbm-" + Guid.NewGuid().ToString("N"));

        public App()
        {
            Directory.CreateDirectory(Dir);
            Form = new Form1();
            Form.Show();
            Pump(100);
            Cam1 = Sdk.CysGetDeviceFromIndex(0);
            Cam2 = Sdk.CysGetDeviceFromIndex(1);
        }

        /// <summary>
        /// The control by its designer field: under Mono, Controls.Find came back empty about once
        /// in fifteen full runs, for a reason not found.
        /// </summary>
        public T Get<T>(string name) where T : Control
        {
            return (T)this[name];
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public object this[string field]
        {
            get { return typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
            set { typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value); }
        }

        public CamMe Selected { get { return (CamMe)this["mSelectedCam"]; } }

        public void Choose(int index)
        {
            Get<ComboBox>("cbDevice").SelectedIndex = index;
            Pump(50);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump(50);
        }

        /// <summary>
        /// Chooses the camera and starts its preview, with snapshots going to Dir.
        /// </summary>
        public void Stream(int index)
        {
            Choose(index);
            Selected.mSnapDir = Dir;
            Click("btStartPreview");
            Pump(300);
        }

        public string[] Files(string pattern)
        {
            return Directory.GetFiles(Dir, pattern);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static bool PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Pump(10);
            }
            return done();
        }

        public void Dispose()
        {
            Sdk.CysLibRelease();
            foreach (IntPtr cam in new[] { Cam1, Cam2 })
            {
                for (int type = 0; type < 2; type++)
                {
                    for (int i = 0; i < 14; i++)
                    {
                        int[] def = Sdk.Default(cam, type, i);
                        if (def != null)
                        {
                            Sdk.CysSetProperty(cam, type, i, def[0], def[1]);
                        }
                    }
                }
            }
            Form.Dispose();
            Environment.SetEnvironmentVariable("CYSUVC_CAMERAS", null);
            Environment.SetEnvironmentVariable("CYSUVC_BUTTON", null);
            Directory.Delete(Dir, true);
        }
    }
}
