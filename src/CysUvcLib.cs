/*
 * Binds the managed program to a native 64-bit UVC camera library through P/Invoke, adding the
 * enums, constants and format and pin GUIDs that its calls take as arguments. Every function is a
 * static extern declaration, so nothing here checks call order or keeps state; device handles come
 * from GetDeviceFromIndex as IntPtr values and are passed back into the other calls. CamInfo and
 * CamMe use the handle and name functions, sizing their name buffers with CYS_MAX_WSTR_SIZE.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CallBackMode
{
    /// <summary>
    /// No access modifier is given, so the class is internal to its assembly and is used only
    /// through its static members.
    /// </summary>
    class CysUvcLib
    {
        //Video Status
        public enum VideoStatus
        {
            /// <summary>
            /// Members after Stoped take 1, 2 and 3 by implicit numbering, so casting the int 2
            /// gives Paused.
            /// </summary>
            Stoped = 0,
            Streaming,
            Paused,
            StreamingCapture
        }

        #region Define Numerical

        //max char size
        public const int CYS_MAX_WSTR_SIZE = 260;

        #endregion

        #region Define Enum
        //Values that represent properties
        public enum PropIndex
        {
            //Image properties.
            Brightness = 0,
            Contrast,
            Hue,
            Saturation,
            Sharpness,
            Gamma,
            Colorenable,
            Whitebalance,
            BacklightCompensation,
            Gain,
            Reserved1,
            Reserved2,
            Reserved3,
            /// <summary>
            /// PowerLine is 13, counting from Brightness at 0 with the three reserved slots
            /// included.
            /// </summary>
            PowerLine,
            //Camera control properties.
            Pan = 0,
            /// <summary>
            /// Pan restarts the numbering at 0, so Tilt is 1, the same value as Contrast. The
            /// property calls take a separate type argument next to the index, and that type tells
            /// the two groups apart. Enum.ToString on a shared value may return either name.
            /// </summary>
            Tilt,
            Roll,
            Zoom,
            Exposure,
            Iris,
            Focus,
        };

        //Values that represent camera property controll type
        public enum PropType
        {
            /// <summary>
            /// ProcAmp is 0 and CamCtl is 1.
            /// </summary>
            ProcAmp = 0,  // color control prpoerty type
            CamCtl,       // camera controll property type
        }

        //Property types as the int type argument
        public const int VideoProcAmp = (int)PropType.ProcAmp;
        /// <summary>
        /// Held as int constants because the native property calls take their type argument as an
        /// int, not as the enum.
        /// </summary>
        public const int CameraControl = (int)PropType.CamCtl;

        //Open Status
        public enum OpenStatus
        {
            Closed = 0,
            Opened = 1
        }

        #endregion

        #region Global define
        //Global parameter
        //YUY2 pixel format
        public static Guid Format_YUY2 { get { return new Guid("32595559-0000-0010-8000-00AA00389B71"); } }
        //MJPG pixel format
        public static Guid Format_MJPG { get { return new Guid("47504A4D-0000-0010-8000-00AA00389B71"); } }

        //All preview pin's category
        public static Guid Pin_Preview { get { return new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba"); } }
        //All still pin's category
        public static Guid Pin_Still { get { return new Guid("fb6c428a-0353-11d1-905f-0000c0cc16ba"); } }

        #endregion

        #region CySuperCap Primary Interface

        /// <summary>
        /// Every import names cysuvclib_x64.dll, so the calls only load in a 64-bit process.
        /// EntryPoint maps each shorter managed name to the library's exported symbol.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysLibInit", CharSet = CharSet.Unicode)]
        public static extern bool LibInit(uint sn);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysLibRelease", CharSet = CharSet.Unicode)]
        public static extern void LibRelease();

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysEnumVideoDevices", CharSet = CharSet.Unicode)]
        public static extern int EnumVideoDevices();

        /// <summary>
        /// A zero handle is what CamInfo and CamMe test before calling the name functions.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetDeviceFromIndex", CharSet = CharSet.Unicode)]
        public static extern IntPtr GetDeviceFromIndex(int index);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysIsSameDevie", CharSet = CharSet.Unicode)]
        public static extern bool IsSameDevie(IntPtr pCam1, IntPtr pCam2);

        /// <summary>
        /// CharSet.Unicode marshals the StringBuilder as a writable UTF-16 buffer of its capacity.
        /// The callers shown allocate CYS_MAX_WSTR_SIZE characters and ignore the bool result, then
        /// lower-case the text.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetFriendlyName", CharSet = CharSet.Unicode)]
        public static extern bool GetFriendlyName(IntPtr pCam, StringBuilder wszName);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetDisplayName", CharSet = CharSet.Unicode)]
        public static extern bool GetDisplayName(IntPtr pCam, StringBuilder wszName);

        /// <summary>
        /// The pin category is passed by value, Pin_Preview or Pin_Still, and the native side
        /// writes the count back through pCount.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysEnumMediaTypes", CharSet = CharSet.Unicode)]
        public static extern int EnumMediaTypes(IntPtr pCam, Guid guidPinCategory, ref int pCount);

        /// <summary>
        /// The format GUID, width and height come back through the ref arguments, so the caller
        /// passes in initialised variables and reads them after the call.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetMediaTypeFromIndex", CharSet = CharSet.Unicode)]
        public static extern int GetMediaTypeFromIndex(IntPtr pCam, Guid guidPinCategory, int index,
            ref Guid pguidFormat, ref int plWidth, ref int plHeight);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetCurrentMediaType", CharSet = CharSet.Unicode)]
        public static extern int GetCurrentMediaType(IntPtr pCam, Guid guidPinCategory,
                                ref Guid pguidFormat, ref int plWidth, ref int plHeight);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysSetMediaType", CharSet = CharSet.Unicode)]
        public static extern bool SetMediaType(IntPtr pCam, Guid guidPinCategory, Guid guidFormat,
                                                    int lWidth, int lHeight, bool streaming);

        /// <summary>
        /// hwndParent is a native window handle passed as IntPtr.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysCallPreviewMediaTypePage", CharSet = CharSet.Unicode)]
        public static extern bool CallPreviewMediaTypePage(IntPtr pCam, IntPtr hwndParent, bool startstreaming);

        //Image property
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetDefaultPropty", CharSet = CharSet.Unicode)]
        public static extern bool GetDefaultPropty(IntPtr pCam, int type, int index, ref int pmin, ref int pmax,
            ref int pstep, ref int pdefaultVal, ref int pdefaultFalg);

        /// <summary>
        /// type takes VideoProcAmp or CameraControl, and index takes a PropIndex member cast to
        /// int; value and flag come back through the refs.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetProperty", CharSet = CharSet.Unicode)]
        public static extern bool GetProperty(IntPtr pCam, int type, int index, ref int pval, ref int pflag);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysSetProperty", CharSet = CharSet.Unicode)]
        public static extern bool SetProperty(IntPtr pCam, int type, int index, int val, int flag);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysCallPropertyPage", CharSet = CharSet.Unicode)]
        public static extern bool CallPropertyPage(IntPtr pCam, IntPtr hwndParent);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysOpenDevice", CharSet = CharSet.Unicode)]
        public static extern bool OpenDevice(IntPtr pCam);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysConfigDevice", CharSet = CharSet.Unicode)]
        public static extern bool ConfigDevice(IntPtr pCam);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysCloseDevice", CharSet = CharSet.Unicode)]
        public static extern void CloseDevice(IntPtr pCam);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetOpenStatus", CharSet = CharSet.Unicode)]
        public static extern int GetOpenStatus(IntPtr pCam);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysStartStreaming", CharSet = CharSet.Unicode)]
        public static extern bool StartStreaming(IntPtr pCam);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysStopStreaming", CharSet = CharSet.Unicode)]
        public static extern bool StopStreaming(IntPtr pCam);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGetVideoStatus", CharSet = CharSet.Unicode)]
        public static extern int GetVideoStatus(IntPtr pCam);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysCaculateFrameRate", CharSet = CharSet.Unicode)]
        public static extern double CaculateFrameRate(IntPtr pCam, bool enable, int interval);

        //Alloc buffer size
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGrabberStreamingFrameSize", CharSet = CharSet.Unicode)]
        public static extern bool GrabberStreamingFrameSize(IntPtr pCam, ref int lbufSize);

        /// <summary>
        /// A byte[] is passed as a pointer to its first element, so the native side sees no length.
        /// GrabberStreamingFrameSize reports a byte count through its ref argument for sizing the
        /// array.
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysGrabberStreamingFrame", CharSet = CharSet.Unicode)]
        public static extern bool GrabberStreamingFrame(IntPtr pCam, byte[] pImageBuf);

        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysTrigStill", CharSet = CharSet.Unicode)]
        public static extern bool TrigStill(IntPtr pCam);

        /// <summary>
        /// The delegate instance handed to RegisterStreamingCallback must stay referenced from
        /// managed code for as long as the library may call it. Otherwise the garbage collector can
        /// free it and the native call lands on a freed thunk.
        /// </summary>
        public delegate void CallbackDelegateStreamingCB(IntPtr pCam, IntPtr pBuffer, int lBufferSize);
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysRegisterStreamingCallback", CharSet = CharSet.Unicode)]
        public static extern bool RegisterStreamingCallback(IntPtr pCam, CallbackDelegateStreamingCB callback);

        /// <summary>
        /// The same lifetime rule holds for the still-image delegate. pBuffer is a raw native
        /// pointer with lBufferSize bytes, read with Marshal.Copy.
        /// </summary>
        public delegate void CallbackDelegateStillCB(IntPtr pCam, IntPtr pBuffer, int lBufferSize, bool isSoftwareTrig);
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysRegisterStillCallback", CharSet = CharSet.Unicode)]
        public static extern bool RegisterStillCallback(IntPtr pCam, CallbackDelegateStillCB callback);

        //record file
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysStartRecording", CharSet = CharSet.Unicode)]
        public static extern bool StartRecording(IntPtr pCam, [MarshalAs(UnmanagedType.LPWStr)]string wszRecordFilePath);

        /// <summary>
        /// StartRecording, just above, marshals its path as a null-terminated UTF-16 string
        /// (LPWStr).
        /// </summary>
        [DllImport("cysuvclib_x64.dll", EntryPoint = "CysStopRecording", CharSet = CharSet.Unicode)]
        public static extern bool StopRecording(IntPtr pCam);

        #endregion
    }
}
