/*
 * Reads a serial number from an INI file two folders above the startup folder, initialises
 * CysUvcLib with it, runs Form1 until it closes, then releases the library.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace CallBackMode
{
    static class Program
    {
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetPrivateProfileStringW(string wszSection, string wszKey, string defaultReturn, StringBuilder wszValue, int size, string wszPath);
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int WritePrivateProfileStringW(string wszSection, string wszKey, string wszValue, string wszPath);

        private static void INIReadString(string wszPath, string wszSection, string wszKey, StringBuilder wszValue)
        {
            // Reads at most 100 characters; when the key or file is missing, the buffer receives
            // "-9999".
            GetPrivateProfileStringW(wszSection, wszKey, "-9999", wszValue, 100, wszPath);
        }
        private static uint INIReadLong(string wszPath, string wszSection, string wszKey)
        {
            StringBuilder buf = new StringBuilder(100);
            INIReadString(wszPath, wszSection, wszKey, buf);
            // The missing-key "-9999" or any non-numeric text makes Convert.ToUInt32 throw, ending
            // Main before LibInit runs.
            uint lRet = Convert.ToUInt32(buf.ToString());
            buf.Clear();
            return lRet;
        }
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // For example, a startup path of C:\a\b\bin yields C:\a\sn.ini.
            string wszPath = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath)) + @"\sn.ini";
            uint lSn = INIReadLong(wszPath, "sn", "sn");
            CysUvcLib.LibInit(lSn);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
            // Runs only after Application.Run returns, that is, once Form1 has closed.
            CysUvcLib.LibRelease();
        }
    }
}
