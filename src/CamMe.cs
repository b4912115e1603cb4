using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CallBackMode
{
    /// <summary>
    /// Per-camera state for preview, snapshot and display. The constructor sets only mDevPtr, so
    /// buffers, the event, the lock object and the window stay null until a caller assigns them.
    /// </summary>
    public class CamMe : IDisposable
    {
        public IntPtr mDevPtr;                  //Device Ptr
        public byte[] mImgBuf;                  //Preview image buffer
        /// <summary>
        /// Must be assigned before it is used in a lock statement, because locking on null throws
        /// ArgumentNullException.
        /// </summary>
        public object csImgBuf;                 //Preview image buffer sync
        /// <summary>
        /// A ManualResetEvent stays signaled until Reset is called, so each snapshot wait needs a
        /// Reset before the trigger.
        /// </summary>
        public ManualResetEvent mEventSnap;     //Snap event
        public byte[] mSnapBuf;                 //Snapshot image buffer
        public string mSnapDir;                 //Snapshot directory
        public string mSnapFormat;              //Snapshot format
        public int mJpgQuality;                 //Jpeg quality
        public bool mIsShowFps;                 //Whether is show frame rate

        /// <summary>
        /// A WinForms control may only be changed on the thread that created it. Updates from any
        /// other thread must go through Invoke or BeginInvoke.
        /// </summary>
        public PictureBox window;               //display window

        /// <summary>
        /// The pointer is stored as given. A zero pointer leaves DisplayName and DeviceName empty.
        /// </summary>
        public CamMe(IntPtr devPtr)
        {
            mDevPtr = devPtr;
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
                    // Lowercased like DeviceName, so callers must compare against lowercase text.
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

            // Only the flag is set here. Nothing held by the fields is released.
            disposed = true;
        }

        ~CamMe()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }
        #endregion
    }
}
