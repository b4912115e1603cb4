using System;
using System.Text;

namespace CallBackMode
{
    /// <summary>
    /// Holds the native device pointer for one camera found by index. Both name properties read it
    /// on every access, and a zero pointer makes both return an empty string.
    /// </summary>
    public class CamInfo : IDisposable
    {
        private IntPtr mDevPtr = IntPtr.Zero;   //Device Ptr

        //Constructor
        public CamInfo(int index)
        {
            mDevPtr = CysUvcLib.GetDeviceFromIndex(index);
        }

        //Device Ptr
        public IntPtr DevPtr
        {
            get { return mDevPtr; }
        }

        //Display Name
        public string DisplayName
        {
            get
            {
                string strRet = "";
                if (mDevPtr != IntPtr.Zero)
                {
                    StringBuilder szDisplayName = new StringBuilder(CysUvcLib.CYS_MAX_WSTR_SIZE);
                    CysUvcLib.GetDisplayName(mDevPtr, szDisplayName);
                    // Names are lowercased, so any comparison against them must also use lowercase
                    // text.
                    strRet = szDisplayName.ToString().ToLower();
                }

                return strRet;
            }
        }

        //Device Name
        public string DeviceName
        {
            get
            {
                string strRet = "";
                if (mDevPtr != IntPtr.Zero)
                {
                    StringBuilder szDevName = new StringBuilder(CysUvcLib.CYS_MAX_WSTR_SIZE);
                    CysUvcLib.GetFriendlyName(mDevPtr, szDevName);
                    strRet = szDevName.ToString().ToLower();
                }

                return strRet;
            }
        }

        #region IDispos method
        /// <summary>
        /// Releases the unmanaged resources used by this instance and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// If value is true, releases all resources, otherwise only releases unmanaged resources.
        /// </param>
        private bool disposed;      //Indicate object whether is diposed

        public void Dispose()
        {
            if (this == null)
                return;

            // Dispose of the managed and unmanaged resources
            Dispose(true);

            // Tell the garbage collector that the object doesn't require any
            // cleanup when collected because Dispose was called.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Don't dispose more than once
            if (disposed)
                return;

            // Only the flag is set here. The device pointer is neither released nor cleared.
            disposed = true;
        }

        ~CamInfo()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }
        #endregion
    }
}
