/*
 * Drives cameras through CysUvcLib from a WinForms window with nine preview tiles. It lists
 * devices, opens the one picked in cbDevice, binds it to the selected tile and then starts or
 * stops streaming, recording and stills on request. Frames arrive on the library's callbacks, are
 * copied into the camera's byte buffers under a lock and are drawn on the UI thread by
 * pbPreview_Paint. Image properties are kept in two Prop tables indexed by library property id,
 * mirrored by slider controls and saved to or loaded from INI files. The shared state is
 * mSelectedCam, mSelectedWnd and mOpenCams, and a camera must be opened and then set up by InitCam
 * before its callbacks find it or its buffers exist.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Collections.Generic;
using System.Threading;

namespace CallBackMode
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 视频流数据回调绑定函数
        /// </summary>
        private CysUvcLib.CallbackDelegateStreamingCB mStreamingDataCallback;
        /// <summary>
        /// 静态图数据回调绑定函数
        /// </summary>
        private CysUvcLib.CallbackDelegateStillCB mStillDataCallback;
        /// <summary>
        /// 启动预览的默认视频流媒体类型
        /// </summary>
        private Guid INIT_STREAMING_FORMAT = CysUvcLib.Format_YUY2;
        /// <summary>
        /// 启动预览的默认视频流格式宽
        /// </summary>
        private const int INIT_STREAMING_WIDTH = 640;
        /// <summary>
        /// 启动预览的默认视频流格式高
        /// </summary>
        private const int INIT_STREAMING_HEIGHT = 480;
        /// <summary>
        /// 启动预览的默认静态图媒体类型
        /// </summary>
        private Guid INIT_STILL_FORMAT = CysUvcLib.Format_YUY2;
        /// <summary>
        /// 启动预览的默认静态图宽
        /// </summary>
        private const int INIT_STILL__WIDTH = 640;
        /// <summary>
        /// 启动预览的默认静态图高
        /// </summary>
        private const int INIT_STILL__HEIGHT = 480;
        /// <summary>
        /// 选中的相机
        /// </summary>
        private CamMe mSelectedCam;

        /// <summary>
        /// 选中的显示窗体
        /// </summary>
        private VideoWindow mSelectedWnd;

        /// <summary>
        /// 当前连接的相机信息
        /// </summary>
        private List<CamInfo> mCamsInfos = new List<CamInfo>();
        /// <summary>
        /// 打开的相机列表
        /// </summary>
        private List<CamMe> mOpenCams = new List<CamMe>();
        /// <summary>
        /// 显示窗体列表
        /// </summary>
        private List<VideoWindow> mVideoWindows = new List<VideoWindow>();

        /// <summary>
        /// 相机配置文件路径
        /// </summary>
        private string mSettingFilePath = "";

        /// <summary>
        /// 图像缓存的最大长度
        /// </summary>
        private const long mImageBufferSizeMax = 47250000L;


        /// <summary>
        /// Win32 INI reader used by INIReadString: the value of wszKey in section wszSection is
        /// copied into wszValue, up to size characters, and defaultReturn is copied instead when
        /// the file, section or key is absent.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetPrivateProfileStringW(string wszSection, string wszKey, string defaultReturn, StringBuilder wszValue, int size, string wszPath);
        /// <summary>
        /// Writes one key=value entry into the named section of the INI file at wszPath;
        /// INIWriteString and INIWriteInt wrap it and ignore its return value.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int WritePrivateProfileStringW(string wszSection, string wszKey, string wszValue, string wszPath);

        /// <summary>
        /// 刷新相机列表到combox
        /// </summary>
        /// <param name="oldDeviceId"></param>
        public void RefreshCamInfoListToCombox(string oldDeviceId, ComboBox cb)
        {
            // Rebuilds mCamsInfos and the combo items from a fresh enumeration, so combo index i
            // and mCamsInfos[i] always name the same camera, the CamInfo built from device index
            // i.
            int nCamCount = 0;
            int nSelIndex = -1;

            // Each old CamInfo is disposed before the list is emptied; mSelectedCam is a separate
            // CamMe and is not touched here.
            foreach (var cam in mCamsInfos)
            {
                cam.Dispose();
            }

            mCamsInfos.Clear();
            cb.Items.Clear();

            //连接的相机个数
            nCamCount = CysUvcLib.EnumVideoDevices();


            for (int i = 0; i < nCamCount; i++)
            {
                CamInfo info = new CamInfo(i);
                mCamsInfos.Add(info);
                cb.Items.Add(info.DeviceName);
                // An empty oldDeviceId selects nothing; otherwise the match is by Contains on
                // DisplayName, and if several names contain it the last one wins because the loop
                // keeps overwriting nSelIndex.
                if ((oldDeviceId != "") && info.DisplayName.Contains(oldDeviceId))
                {
                    nSelIndex = i;
                }
            }

            if (nSelIndex > -1)
            {
                // On a DropDownList, setting Text selects the item with that text, which raises
                // SelectedIndexChanged and so runs cbDevice_SelectedIndexChanged for the
                // reselected camera.
                cb.Text = mCamsInfos[nSelIndex].DeviceName;
            }

        }

        private void RefreshCams()
        {
            // wszOldDeviceId stays empty when no camera is selected, so the refresh then leaves
            // cbDevice with no selection.
            StringBuilder wszOldDeviceId = new StringBuilder(CysUvcLib.CYS_MAX_WSTR_SIZE);
            if (mSelectedCam != null)
            {
                CysUvcLib.GetDisplayName(mSelectedCam.mDevPtr, wszOldDeviceId);
            }

            RefreshCamInfoListToCombox(wszOldDeviceId.ToString(), cbDevice);
        }

        /// <summary>
        /// 根据索引查找相机信息，并新建相机
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private CamMe NewACamFromIndex(int index)
        {
            CamMe cam = null;
            // Index -1 (nothing selected) or an empty device list gives null. A new CamMe starts
            // with quality 75 and ".jpg", the same values RefreshCamSnapJpgQuality and
            // RefreshCamSnapFileFormat fall back to.
            if (index > -1 && mCamsInfos.Count > 0)
            {
                IntPtr pDev = mCamsInfos[index].DevPtr;
                cam = new CamMe(pDev);
                cam.mJpgQuality = 75;               
                cam.mSnapFormat = ".jpg";
            }

            return cam;
        }


        /// <summary>
        /// 根据选择的索引值刷新当前相机
        /// </summary>
        /// <param name="index"></param>
        private void RefreshSelectedCamFromIndex(int index)
        {
            CamMe cam = mSelectedCam;
            if (cam != null)
            {
                foreach (var info in mCamsInfos)
                {
                    // A selected camera that is still connected stays open. Only one that is gone
                    // is closed below, and the chosen index is selected either way.
                    if (info.DisplayName == cam.DisplayName)
                    {//选中相机
                        cam = null;
                        break;
                    }
                }

                CloseCam(cam);//关闭当前选中相机
            }

            CamMe camNew = null;
            if (index > -1 && mCamsInfos.Count > 0)
            {
                string id = mCamsInfos[index].DisplayName;

                //1、打开相机列表检查是否存在
                CamMe camOpend = mOpenCams.Find(x => (string.Compare(id, x.DisplayName) == 0));
                // Reusing the CamMe already in mOpenCams keeps its buffers, snapshot settings and
                // registered callbacks; only a camera not opened yet gets a new CamMe from
                // NewACamFromIndex.
                if (camOpend != null)
                {
                    camNew = camOpend;
                }
                else
                {//从系统中新建一个相机
                    camNew = NewACamFromIndex(index);
                }
            }

            // mSelectedCam can become null here (index -1 or no devices); the caller opens and
            // initialises whatever it ends up with.
            mSelectedCam = camNew;
        }

        #region 相机操作

        /// <summary>
        /// 关闭相机并析构相机
        /// </summary>
        /// <param name="cam"></param>
        private void CloseCam(CamMe cam)
        {
            if (cam == null)
            {
                return;
            }

            CysUvcLib.CloseDevice(cam.mDevPtr);
            // After removal, callbacks for this device pointer find no camera and are ignored.
            // mSelectedWnd must be set before this runs, because its PictureBox is invalidated
            // below. The lock keeps the camera threads' lookups from seeing the list mid-change.
            lock (mOpenCams)
            {
                mOpenCams.Remove(cam);
            }

            //释放缓存
            if (cam.mImgBuf != null)
            {
                cam.mImgBuf = null;
            }
            // Each buffer, and below the lock object, is replaced by a fresh one of
            // mImageBufferSizeMax bytes, the same size InitCam allocates, so nothing from the
            // closed device's frames stays in them.
            cam.mImgBuf = new byte[mImageBufferSizeMax];//预览缓存

            if (cam.mSnapBuf != null)
            {
                cam.mSnapBuf = null;
            }
            cam.mSnapBuf = new byte[mImageBufferSizeMax];//拍照缓存

            if (cam.csImgBuf != null)
            {
                cam.csImgBuf = null;
            }
            cam.csImgBuf = new object();

            //刷新界面
            mSelectedWnd.Pb.Invalidate();

            //释放局部变量
            cam.Dispose();
            cam = null;
        }

        /// <summary>
        /// 打开相机
        /// </summary>
        /// <param name="cam"></param>
        private void OpenCam(CamMe cam)
        {
            if (cam == null)
            {
                return;
            }
            // Only a camera added to mOpenCams at the end receives frames, because both callbacks
            // look cameras up there by device pointer; the Opened and failed-open returns leave it
            // out of the list.
            int nOpenStatus = CysUvcLib.GetOpenStatus(cam.mDevPtr);
            if (nOpenStatus == (int)CysUvcLib.OpenStatus.Opened)
            {//已经有别的进程把这个相机打开了
                return;
            }

            //打开相机
            if (!CysUvcLib.OpenDevice(cam.mDevPtr))
            {
                MessageBox.Show("打开设备失败，请检查连接！");
                return;
            }
            // Same lock object the callbacks hold for their lookups, so they never see the list
            // while it is being changed.
            lock (mOpenCams)
            {
                mOpenCams.Add(cam);//把新建的相机添加到已经打开的相机列表
            }
        }

        /// <summary>
        /// 初始化相机状态：格式、缓存、回调
        /// </summary>
        /// <param name="cam"></param>
        private void InitCam(CamMe cam)
        {
            if (cam == null)
            {
                return;
            }

            // The media-type enumeration just below runs even for a camera that is already
            // streaming, and EnumPinMediTypesToComBox first calls SetMediaType with the INIT_
            // defaults for each pin.
            IntPtr pCam = cam.mDevPtr;
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            //枚举相机支持的媒体格式
            EnumMediatypes(cam);

            // A camera already set up and streaming (chosen again, or by 刷新) keeps its buffers,
            // event and callbacks: its thread writes into them, and a buffer set to null below
            // would crash it.
            if (cam.mImgBuf != null && CysUvcLib.GetVideoStatus(pCam) != (int)CysUvcLib.VideoStatus.Stoped)
            {
                return;
            }

            //释放缓存
            if (cam.mImgBuf != null) { cam.mImgBuf = null; }
            // Buffers, lock object and snapshot event are all created before the callbacks are
            // registered, so the first frame or still that arrives already has an array to be
            // copied into and an event to set.
            cam.mImgBuf = new byte[mImageBufferSizeMax];//预览缓存

            if (cam.mSnapBuf != null) { cam.mSnapBuf = null; }
            cam.mSnapBuf = new byte[mImageBufferSizeMax];//拍照缓存

            if (cam.csImgBuf != null) { cam.csImgBuf = null; }
            cam.csImgBuf = new object();

            if (cam.mEventSnap != null) { cam.mEventSnap = null; }
            cam.mEventSnap = new ManualResetEvent(false);


            //注册相机图像数据回调函数
            CysUvcLib.RegisterStreamingCallback(pCam, mStreamingDataCallback);
            // The delegates passed here are the ones kept in mStreamingDataCallback and
            // mStillDataCallback for the form's lifetime; a delegate referenced only by native
            // code could be collected by the GC while the library still calls it.
            CysUvcLib.RegisterStillCallback(pCam, mStillDataCallback);

            CysUvcLib.ConfigDevice(pCam);
        }

        /// <summary>
        /// 启动相机预览
        /// </summary>
        /// <param name="cam"></param>
        private void OnStartPreview(CamMe cam)
        {
            if (cam == null)
            {
                return;
            }

            IntPtr pCam = cam.mDevPtr;
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            //获取相机视频流状态
            int nVideoStatus = CysUvcLib.GetVideoStatus(pCam);
            // The button toggles between Stoped and Streaming.
            if (nVideoStatus == (int)CysUvcLib.VideoStatus.Stoped)
            {//未启动视频流
                Thread.Sleep(100);
                //1、获取相机属性的默认值
                InitDefualtProperties(pCam);

                //2、加载相机默认属性
                if (Path.GetExtension(mSettingFilePath) == ".ini")
                {
                    // The settings file is loaded only when mSettingFilePath ends in ".ini",
                    // compared case-sensitively; with the initial "" Path.GetExtension returns ""
                    // and the camera keeps its own values.
                    ReadSetting(pCam, mSettingFilePath);//读取硬盘文件
                    // Order matters: InitDefualtProperties has just filled defaults and slider
                    // ranges from the camera, then ReadSetting overwrites every Prop field from
                    // the file, so the file's val and flag are what is sent to the camera here.
                    WriteSettingToCam(pCam);//写入相机
                }

                //3、启动预览
                if (CysUvcLib.StartStreaming(pCam))
                {
                    // The button text changes only when StartStreaming reports success, so a
                    // failed start leaves it as it was.
                    btStartPreview.Text = "停止预览";
                }
            }
            else if (nVideoStatus == (int)CysUvcLib.VideoStatus.Streaming)
            {//启动了video流
                // A recording camera (StreamingCapture) matches neither branch, so the button does
                // nothing until StartRecord stops the recording.
                if (CysUvcLib.StopStreaming(pCam))
                {
                    btStartPreview.Text = "启动预览";
                }
            }
        }
        #endregion
        public Form1()
        {
            InitializeComponent();

            //初始化显示窗体
            VideoWindow wnd = null;

            // One VideoWindow per child of pbPanel, in Controls order; pbPreview8 is added first,
            // so mVideoWindows[0], the window used when nothing is selected yet, is pbPreview8,
            // the top-left tile.
            foreach (var ctrl in pbPanel.Controls)
            {
                wnd = new VideoWindow(ctrl as PictureBox);
                wnd.Selected = false;
                wnd.Cam = null;

                mVideoWindows.Add(wnd);
            }

            //初始化相机预览回调函数
            mStreamingDataCallback = new CysUvcLib.CallbackDelegateStreamingCB(StreamingDataCallback);

            //初始化相机拍照回调函数
            mStillDataCallback = new CysUvcLib.CallbackDelegateStillCB(StillDataCallback);

            //预览控制属性控件
            mProcAmpControl = new oModule.Controls.TrackCheckBar2[procAmpNum]
            {
                tbBrightness,tbContrast,tbHue, tbSaturation,tbSharpness,tbGamma,null,
                tbWB, tbBacklight, tbGain, null, null, null, tbPowerline    
            };
            //预览属性控件值改变事件
            for (int i = 0; i < procAmpNum; i++)
            {
                // Slot i of mProcAmpControl is the control for library property index i and for
                // ProcAmpType[i]; the null slots 6, 10, 11 and 12 (ColorEnable and the three
                // Reserved entries) have no slider and get no handlers.
                if (mProcAmpControl[i] != null)
                {
                    mProcAmpControl[i].TrackValueChanged += new EventHandler(ProcAmp_TrackValueChanged);
                    mProcAmpControl[i].CheckedChanged += new EventHandler(ProcAmp_CheckedChanged);
                }
            }
            //镜头控制属性控件
            mCamCtlControl = new oModule.Controls.TrackCheckBar2[camCtlNum]
            {
                tbPan, tbTilt, tbRoll, tbZoom, tbExp, tbIris, tbFocus
            };

            //镜头控制属性控件值改变事件
            for (int i = 0; i < camCtlNum; i++)
            {
                // Slot i is the slider for CamCtlType[i], Pan through Focus; this array has no
                // null slots, so the check never skips an entry.
                if (mCamCtlControl[i] != null)
                {
                    mCamCtlControl[i].TrackValueChanged += new EventHandler(CamCtl_TrackValueChanged);
                    mCamCtlControl[i].CheckedChanged += new EventHandler(CamCtl_CheckedChanged);
                }
            }
        }


        /// <summary>
        ///  主窗口加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Fills cbDevice at start-up; with no camera selected yet nothing is reselected, so no
            // camera opens until the user picks one.
            RefreshCams();
        }

        private void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: the camera is chosen (reusing an open one), opened, then initialised,
            // and only then bound to a window; the first time, the window is mVideoWindows[0].
            int index = ((ComboBox)sender).SelectedIndex;

            RefreshSelectedCamFromIndex(index);
            OpenCam(mSelectedCam);
            InitCam(mSelectedCam);

            if (mSelectedWnd == null)
            {
                RefreshSelectedWnd(mVideoWindows[0].Pb);
            }
            // Window and camera point at each other: Paint finds the camera through wnd.Cam, and
            // the streaming callback repaints through cam.window.
            mSelectedWnd.Cam = mSelectedCam;
            mSelectedCam.window = mSelectedWnd.Pb;
            // RefreshCamUI detaches this handler while it syncs cbDevice, so the refresh does not
            // re-enter this method.
            RefreshCamUI(mSelectedCam);
        }


        private void btStartPreview_Click(object sender, EventArgs e)
        {
            OnStartPreview(mSelectedCam);
        }

        /// <summary>
        /// 相机预览数据回调函数
        /// </summary>
        /// <param name="pCam"></param>
        /// <param name="pBuffer"></param>
        /// <param name="lBufferSize"></param>
        private void StreamingDataCallback(IntPtr pCam, IntPtr pBuffer, int lBufferSize)
        {
            // Runs on the library's thread, not the UI thread; empty or null frames are dropped
            // before any lookup.
            if (lBufferSize == 0)
            {
                return;
            }
            if (pBuffer == IntPtr.Zero)
            {
                return;
            }

            //相机
            CamMe cam;
            lock (mOpenCams)
            {
                cam = mOpenCams.Find(x => x.mDevPtr == pCam);
            }
            if (cam != null)
            {
                // Held on cam.csImgBuf, the same object DisplayImage and GetSnapImageData lock, so
                // a paint or snapshot never reads a frame that is only partly copied. The copy
                // length is whatever the library reports for this frame.
                lock (cam.csImgBuf)
                {
                    Marshal.Copy(pBuffer, cam.mImgBuf, 0, lBufferSize);
                }
                //刷新到显示窗体: a control is only safe to touch on the UI thread, so the repaint is
                // handed there. Once the window is closed there is no handle to hand it to.
                if (cam.window.IsHandleCreated)
                {
                    // BeginInvoke only queues the repaint and returns, so the camera thread never
                    // waits for the UI; the drawing itself happens later in pbPreview_Paint.
                    cam.window.BeginInvoke(new MethodInvoker(cam.window.Invalidate));
                }
            }
        }


        /// <summary>
        /// 预览窗体绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbPreview_Paint(object sender, PaintEventArgs e)
        {
            // All nine tiles share this handler; the VideoWindow for the sender supplies the
            // camera, and a tile with no window or no camera keeps only its background.
            PictureBox pb = (sender as PictureBox);
            VideoWindow wnd = mVideoWindows.Find(x => x.Pb.Equals(pb));
            if (wnd == null)
            {
                return;
            }

            CamMe cam = wnd.Cam;
            if (cam == null)
            {
                return;
            }

            //显示图像
            DisplayImage(cam, pb, e.Graphics);
        }

        private void pbPreview_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            // A click makes that tile the selected window and its camera, possibly null, the
            // selected camera; RefreshCamUI changes the combos with their handlers detached, so
            // the click opens or reconfigures no camera.
            RefreshSelectedWnd(pb);
            RefreshCamUI(mSelectedWnd.Cam);
            mSelectedCam = mSelectedWnd.Cam;
        }

        /// <summary>
        /// 预览截图。相机输出图像显示到预览窗口
        /// </summary>
        /// <param name="cam"></param>
        /// <param name="pb"></param>
        /// <param name="g"></param>
        private void DisplayImage(CamMe cam, PictureBox pb, Graphics g)
        {
            if (cam == null)
            {
                return;
            }

            //相机video尚未启动，则不显示图像
            if ((int)CysUvcLib.VideoStatus.Stoped == CysUvcLib.GetVideoStatus(cam.mDevPtr))
            {
                return;
            }

            // The size is read from the preview pin's current media type on every paint, so a
            // change made through ChangeMediatypeFromCombox or the system page shows on the next
            // frame; a 0 × 0 result draws nothing.
            Guid mediatype = Guid.Empty;
            int cx = 0;
            int cy = 0;
            CysUvcLib.GetCurrentMediaType(cam.mDevPtr, CysUvcLib.Pin_Preview, ref mediatype, ref cx, ref cy);

            if (cx != 0 && cy != 0)
            {
                Bitmap bf = null;
                lock (cam.csImgBuf)
                {
                    // BytesToImage reads cx × cy × 3 bytes from the buffer, e.g. 921600 bytes for
                    // 640 × 480, while the lock stops the streaming callback from overwriting it.
                    bf = BytesToImage(cx, cy, cam.mImgBuf);
                }
                if (bf != null)
                {
                    // Rotate180FlipX equals RotateNoneFlipY: it mirrors the rows top to bottom,
                    // the same flip SnapShot applies to stills.
                    bf.RotateFlip(RotateFlipType.Rotate180FlipX);

                    Bitmap bf2 = null;
                    #region 帧率
                    // The overlay follows the shared ckShowFps checkbox rather than
                    // cam.mIsShowFps, so when checked it is drawn on every streaming tile; it is
                    // drawn on a copy, and the first bitmap is disposed once copied.
                    if (ckShowFps.Checked)
                    {
                        //构建Bitmap复制原图
                        bf2 = new Bitmap(bf);
                        bf.Dispose();
                        //构建一个bitmap的绘图对象
                        Graphics g1 = Graphics.FromImage(bf2);
                        //绘制帧率文本
                        DrawText(cam, g1, new Rectangle(2, 5, 200, 30));
                        g1.Dispose();
                    }
                    else
                    {
                        bf2 = bf;
                    }
                    #endregion

                    //显示缩放位图
                    g.DrawImage(bf2, pb.ClientRectangle);

                    //释放资源
                    if (bf2 != null)
                    {
                        // Whichever branch produced bf2, the bitmap made for this paint is
                        // disposed here after drawing.
                        bf2.Dispose();
                        bf2 = null;
                    }
                }
            }
        }


        /// <summary>
        /// 静态图捕获
        /// </summary>
        /// <param name="pCam"></param>
        /// <param name="pBuffer"></param>
        /// <param name="lBufferSize"></param>
        /// <param name="isSoftwareTrig"></param>
        private void StillDataCallback(IntPtr pCam, IntPtr pBuffer, int lBufferSize, bool isSoftwareTrig)
        {
            if (lBufferSize == 0)
            {
                return;
            }
            if (pBuffer == IntPtr.Zero)
            {
                return;
            }

            //相机
            CamMe cam;
            lock (mOpenCams)
            {
                cam = mOpenCams.Find(x => x.mDevPtr == pCam);
            }
            if (cam != null)
            {
                // The still is copied into mSnapBuf before mEventSnap is set, so GetSnapImageData,
                // which waits on the event, reads a complete still.
                Marshal.Copy(pBuffer, cam.mSnapBuf, 0, lBufferSize);
                cam.mEventSnap.Set();

                // A still that was not triggered by TrigStill comes from the camera itself. It is
                // saved through the same SnapShot path. This callback runs on the camera's thread,
                // so the message box and SnapShot, which changes pbSnapShow, go to the UI thread.
                if (!isSoftwareTrig)
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show("检测到硬件按键");
                        SnapShot(cam);
                    }));
                }
            }

        }

        #region 控件响应
        /// <summary>
        /// 加载预设参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLoadCamProperty_Click(object sender, EventArgs e)
        {
            // Only remembers the chosen path; the file is applied the next time OnStartPreview
            // starts a stopped camera. Cancelling keeps the previous path.
            OpenFileDialog pDlg = new OpenFileDialog();//设置文件对话框属性

            pDlg.RestoreDirectory = true;
            pDlg.InitialDirectory = ".\\";

            pDlg.Filter = "Setting File(*.ini)|*.ini";
            pDlg.ValidateNames = true;
            pDlg.CheckPathExists = true;
            pDlg.CheckFileExists = true;

            //打开文件对话框
            if (pDlg.ShowDialog() == DialogResult.OK)
            {
                string path = pDlg.FileName;
                txtLoadCamProperty.Text = path;
                mSettingFilePath = path;
            }
            pDlg.Dispose();
        }

        private IntPtr SelectCamFromCombox(ComboBox cb)
        {
            // Maps a combo index straight to the library's device pointer; no selection (-1) gives
            // IntPtr.Zero.
            int index = cb.SelectedIndex;
            if (index > -1)
            {
                return CysUvcLib.GetDeviceFromIndex(index);
            }
            return IntPtr.Zero;
        }

        private IntPtr SelectCam()
        {
            return SelectCamFromCombox(cbDevice);
        }


        private void ZeroProperty()
        {
            // Sets defFlag, flag, val, step, min and max of every entry in both tables to -9999,
            // the same value INIReadInt returns for a missing key; defVal is not touched.
            for (int i = 0; i < procAmpNum; i++)
            {
                procAmp[i].defFlag = -9999;
                procAmp[i].defFlag = -9999;
                procAmp[i].flag = -9999;
                procAmp[i].val = -9999;
                procAmp[i].step = -9999;
                procAmp[i].min = -9999;
                procAmp[i].max = -9999;
            }

            for (int i = 0; i < camCtlNum; i++)
            {
                camCtl[i].defFlag = -9999;
                camCtl[i].defFlag = -9999;
                camCtl[i].flag = -9999;
                camCtl[i].val = -9999;
                camCtl[i].step = -9999;
                camCtl[i].min = -9999;
                camCtl[i].max = -9999;
            }
        }
        private void InitDefualtProperties(IntPtr pCam)
        {
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            // The locals are shared by both loops and copied out only when the call succeeds, so a
            // property whose query fails keeps whatever its Prop entry held before.
            int val = -9999;
            int flag = -9999;
            int min = -9999;
            int max = -9999;
            int step = -9999;

            for (int i = 0; i < procAmpNum; i++)
            {
                if (CysUvcLib.GetDefaultPropty(pCam, CysUvcLib.VideoProcAmp,
                    i, ref min, ref max, ref step, ref val, ref flag))
                {
                    procAmp[i].min = min;
                    procAmp[i].max = max;
                    // A reported step of 0 is stored as 1, e.g. min 0, max 255, step 0 gives step
                    // 1. Only Min and Max reach the slider; the step stays in the table and is
                    // saved by WriteSetting.
                    procAmp[i].step = step == 0 ? 1 : step;
                    procAmp[i].defFlag = flag;
                    procAmp[i].defVal = val;

                    if (mProcAmpControl[i] != null)
                    {
                        mProcAmpControl[i].Min = min;
                        mProcAmpControl[i].Max = max;
                    }
                }


            }

            for (int i = 0; i < camCtlNum; i++)
            {
                if (CysUvcLib.GetDefaultPropty(pCam, CysUvcLib.CameraControl,
                    i, ref min, ref max, ref step, ref val, ref flag))
                {
                    camCtl[i].min = min;
                    camCtl[i].max = max;
                    camCtl[i].step = step == 0 ? 1 : step;
                    camCtl[i].defFlag = flag;
                    camCtl[i].defVal = val;

                    if (mCamCtlControl[i] != null)
                    {
                        mCamCtlControl[i].Min = min;
                        mCamCtlControl[i].Max = max;
                    }
                }
            }
        }

        private void INIReadString(string wszPath, string wszSection, string wszKey, StringBuilder wszValue)
        {
            // A missing file, section or key yields "-9999"; the size argument limits the read to
            // 20 characters.
            GetPrivateProfileStringW(wszSection, wszKey, "-9999", wszValue, 20, wszPath);
        }
        private int INIReadInt(string wszPath, string wszSection, string wszKey)
        {
            StringBuilder wszValue = new StringBuilder(50);

            INIReadString(wszPath, wszSection, wszKey, wszValue);
            string tem = wszValue.ToString();
            wszValue.Clear();
            // int.Parse turns the default into -9999; a value that is not an integer throws
            // FormatException, which is caught neither here nor in ReadSetting, so one bad entry
            // ends the load at that point.
            return int.Parse(tem);
        }

        private void INIWriteString(string wszPath, string wszSection, string wszKey, string wszValue)
        {
            WritePrivateProfileStringW(wszSection, wszKey, wszValue, wszPath);
        }

        private void INIWriteInt(string wszPath, string wszSection, string wszKey, int value)
        {
            // Numbers are written with ToString, so -9999 entries are saved as "-9999" and read
            // back unchanged.
            INIWriteString(wszPath, wszSection, wszKey, value.ToString());
        }

        private void ReadSetting(IntPtr pCam, string wszSettingPath)
        {
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            // One INI section per property, named by ProcAmpType[i] or CamCtlType[i], with keys
            // defvalue, defflag, min, max, step, value and flag; WriteSetting uses the same names,
            // so its files read back field for field, Reserved entries included.
            for (int i = 0; i < procAmpNum; i++)
            {
                procAmp[i].defVal = INIReadInt(wszSettingPath, ProcAmpType[i], "defvalue");
                procAmp[i].defFlag = INIReadInt(wszSettingPath, ProcAmpType[i], "defflag");
                procAmp[i].min = INIReadInt(wszSettingPath, ProcAmpType[i], "min");
                procAmp[i].max = INIReadInt(wszSettingPath, ProcAmpType[i], "max");
                procAmp[i].step = INIReadInt(wszSettingPath, ProcAmpType[i], "step");
                procAmp[i].val = INIReadInt(wszSettingPath, ProcAmpType[i], "value");
                procAmp[i].flag = INIReadInt(wszSettingPath, ProcAmpType[i], "flag");
            }

            for (int i = 0; i < camCtlNum; i++)
            {
                camCtl[i].defVal = INIReadInt(wszSettingPath, CamCtlType[i], "defvalue");
                camCtl[i].defFlag = INIReadInt(wszSettingPath, CamCtlType[i], "defflag");
                camCtl[i].min = INIReadInt(wszSettingPath, CamCtlType[i], "min");
                camCtl[i].max = INIReadInt(wszSettingPath, CamCtlType[i], "max");
                camCtl[i].step = INIReadInt(wszSettingPath, CamCtlType[i], "step");
                camCtl[i].val = INIReadInt(wszSettingPath, CamCtlType[i], "value");
                camCtl[i].flag = INIReadInt(wszSettingPath, CamCtlType[i], "flag");
            }
        }

        private void WriteSetting(IntPtr pCam, string wszSettingPath)
        {
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            // Writes the in-memory tables, not values read from the camera at save time; they hold
            // what InitDefualtProperties, InitProperties, RefreshCamProperties, ReadSetting and
            // the slider handlers last stored.
            for (int i = 0; i < procAmpNum; i++)
            {
                INIWriteInt(wszSettingPath, ProcAmpType[i], "defvalue", procAmp[i].defVal);
                INIWriteInt(wszSettingPath, ProcAmpType[i], "defflag", procAmp[i].defFlag);
                INIWriteInt(wszSettingPath, ProcAmpType[i], "min", procAmp[i].min);
                INIWriteInt(wszSettingPath, ProcAmpType[i], "max", procAmp[i].max);
                INIWriteInt(wszSettingPath, ProcAmpType[i], "step",    procAmp[i].step);
                INIWriteInt(wszSettingPath, ProcAmpType[i], "value",   procAmp[i].val);
                INIWriteInt(wszSettingPath, ProcAmpType[i], "flag",    procAmp[i].flag);
            }

            for (int i = 0; i < camCtlNum; i++)
            {
                INIWriteInt(wszSettingPath, CamCtlType[i], "defvalue",    camCtl[i].defVal);
                INIWriteInt(wszSettingPath, CamCtlType[i], "defflag",    camCtl[i].defFlag);
                INIWriteInt(wszSettingPath, CamCtlType[i], "min",    camCtl[i].min);
                INIWriteInt(wszSettingPath, CamCtlType[i], "max",    camCtl[i].max);
                INIWriteInt(wszSettingPath, CamCtlType[i], "step",    camCtl[i].step);
                INIWriteInt(wszSettingPath, CamCtlType[i], "value",   camCtl[i].val);
                INIWriteInt(wszSettingPath, CamCtlType[i], "flag",    camCtl[i].flag);
            }

        }

        private void WriteSettingToCam(IntPtr pCam)
        {
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            for (int i = 0; i < procAmpNum; i++)
            {
                // Every index is sent, including entries with no slider; SetProperty's result is
                // not checked, so a property the camera rejects is passed over without notice.
                CysUvcLib.SetProperty(pCam, CysUvcLib.VideoProcAmp, i, procAmp[i].val, procAmp[i].flag);
            }

            for (int i = 0; i < camCtlNum; i++)
            {
                CysUvcLib.SetProperty(pCam, CysUvcLib.CameraControl, i, camCtl[i].val, camCtl[i].flag);
            }
        }
        #endregion

        private void btRefreshDevice_Click(object sender, EventArgs e)
        {
            RefreshCams();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }


        #region 工具函数

        /// <summary>
        /// 数据格式转换
        /// </summary>
        /// <param name="guidFormat"></param>
        /// <returns></returns>
        private string GUIDFormatToString(Guid guidFormat)
        {
            // Only MJPG and YUY2 have names; any other GUID, like Guid.Empty, gives "", which
            // matches no combo item.
            if (guidFormat == Guid.Empty)
            {
                return "";
            }
            string str = "";
            if (guidFormat == CysUvcLib.Format_MJPG)
            {
                str = "MJPG";
            }
            else if (guidFormat == CysUvcLib.Format_YUY2)
            {
                str = "YUY2";
            }

            return str;
        }

        private Guid StringFormatToGuid(string wszFormat)
        {
            // Inverse of GUIDFormatToString: null, "" or an unknown name gives Guid.Empty.
            if (string.IsNullOrEmpty(wszFormat))
            {
                return Guid.Empty;
            }

            Guid guidFormat = Guid.Empty;

            if (wszFormat == "MJPG")
            {
                guidFormat = CysUvcLib.Format_MJPG;
            }
            else if (wszFormat == "YUY2")
            {
                guidFormat = CysUvcLib.Format_YUY2;
            }

            return guidFormat;
        }

        private string IntResToString(int w, int h)
        {
            if (w == 0 || h == 0)
            {
                return "";
            }
            // E.g. (1280, 720) gives "1280 × 720"; the × sign is what StringResToInt splits on, so
            // both methods must use the same character.
            return w.ToString() + " × " + h.ToString();
        }

        private void StringResToInt(string wszRes, ref int w, ref int h)
        {
            // On null or "" w and h stay as passed in. E.g. "1280 × 720" splits into "1280 " and "
            // 720", which trim and parse to 1280 and 720; text without × makes Res[1] throw
            // IndexOutOfRangeException.
            if (string.IsNullOrEmpty(wszRes))
            {
                return;
            }
            string[] Res = wszRes.Split('×');
            string w1 = Res[0].Trim();
            string h1 = Res[1].Trim();

            w = int.Parse(w1);
            h = int.Parse(h1);
        }

        /// <summary>
        /// 字节数组转换为图片
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="bgr24Data"></param>
        /// <returns></returns>
        private Bitmap BytesToImage(int width, int height, byte[] bgr24Data)
        {
            //BGR顺序
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            // The source is copied in one block of width × height × 3 bytes straight to Scan0, so
            // the buffer has to hold 24-bit rows packed exactly at the bitmap's stride; e.g. a
            // width of 640 gives 1920-byte rows.
            var bmpData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            Marshal.Copy(bgr24Data, 0, bmpData.Scan0, width * height * 3);
            bitmap.UnlockBits(bmpData);

            return bitmap;
        }

        private void DrawText(CamMe cam, Graphics g, Rectangle rc)
        {
            if (cam == null)
            {
                return;
            }

            // The rate comes from the library for this device and is printed to one decimal, e.g.
            // 29.97 prints "30.0 fps"; it is drawn left-aligned, vertically centred and unwrapped
            // in rc, and every GDI+ object is released by its using block.
            double frameRate = CysUvcLib.CaculateFrameRate(cam.mDevPtr, ckShowFps.Checked, 15);
            string sText = string.Format("{0:F1} fps", frameRate);

            using (StringFormat sFormat = new StringFormat())
            {
                sFormat.Alignment = StringAlignment.Near;
                sFormat.LineAlignment = StringAlignment.Center;
                sFormat.FormatFlags = StringFormatFlags.NoWrap;

                using (SolidBrush sBrush = new SolidBrush(Color.GreenYellow))
                {
                    using (Font font = new Font("Arial", 20))
                    {
                        g.DrawString(sText, font, sBrush, rc, sFormat);
                    }
                }
            }
        }
        #endregion

        #region 预览
        private void cbStreamingFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // tabMain is disabled while the media type changes and enabled again after; both
            // preview combos call the same method, which reads format and resolution together from
            // both boxes.
            tabMain.Enabled = false;
            ChangeMediatypeFromCombox(mSelectedCam, CysUvcLib.Pin_Preview, cbStreamingFormat, cbStreamingRes);
            tabMain.Enabled = true;
        }

        private void cbStreamingRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabMain.Enabled = false;
            ChangeMediatypeFromCombox(mSelectedCam, CysUvcLib.Pin_Preview, cbStreamingFormat, cbStreamingRes);
            tabMain.Enabled = true;

        }

        private void cbStillFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the preview pair, but applied to the still pin with the still combos.
            tabMain.Enabled = false;
            ChangeMediatypeFromCombox(mSelectedCam, CysUvcLib.Pin_Still, cbStillFormat, cbStillRes);
            tabMain.Enabled = true;
        }

        private void cbStillRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabMain.Enabled = false;
            ChangeMediatypeFromCombox(mSelectedCam, CysUvcLib.Pin_Still, cbStillFormat, cbStillRes);
            tabMain.Enabled = true;
        }

        private void StartRecord(CamMe cam)
        {
            if (cam == null)
            {
                return;
            }

            IntPtr pCam = cam.mDevPtr;
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            //检查录像状态
            if (CysUvcLib.GetVideoStatus(pCam) == (int)CysUvcLib.VideoStatus.StreamingCapture)
            {//正在录像
                // Recording is detected by the StreamingCapture status; after StopRecording
                // succeeds OnStartPreview is called, which starts preview if the camera is now
                // Stoped or stops it if it is Streaming.
                if (CysUvcLib.StopRecording(pCam))
                {
                    btRecord.Text = "开始录像";
                    OnStartPreview(cam);
                }
            }
            else
            {//启动录像
                // Any other status, stopped or previewing, asks for an .avi path; cancelling the
                // dialog does nothing, and the button text changes only when StartRecording
                // succeeds.
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.InitialDirectory = ".\\";
                dlg.Filter = "avi(*.avi)|*.avi";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string path = dlg.FileName;
                    if (CysUvcLib.StartRecording(pCam, path))
                    {
                        btRecord.Text = "停止录像";
                    }
                }
            }
        }
        private void btRecord_Click(object sender, EventArgs e)
        {
            StartRecord(mSelectedCam);
        }

        /// <summary>
        /// 调用系统属性页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSystemPropertyPage_Click(object sender, EventArgs e)
        {
            if (mSelectedCam == null)
            {
                return;
            }

            // The form's handle is passed so the library's page has this window as its owner.
            CysUvcLib.CallPropertyPage(mSelectedCam.mDevPtr, this.Handle);
        }

        /// <summary>
        /// 调用系统分辨率页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSystemResPage_Click(object sender, EventArgs e)
        {
            if (mSelectedCam == null)
            {
                return;
            }

            IntPtr pCam = mSelectedCam.mDevPtr;

            CysUvcLib.CallPreviewMediaTypePage(pCam, this.Handle, true);

            Guid mediatype = Guid.Empty;
            int cx = 0;
            int cy = 0;
            // After the page closes, the combos are set from whatever preview type is current now;
            // setting Text selects the matching item, and since the handlers stay attached here,
            // that selection runs ChangeMediatypeFromCombox.
            CysUvcLib.GetCurrentMediaType(pCam, CysUvcLib.Pin_Preview, ref mediatype, ref cx, ref cy);
            string wszRes = IntResToString(cx, cy);
            string wszFormat = GUIDFormatToString(mediatype);
            cbStreamingFormat.Text = wszFormat;
            cbStreamingRes.Text = wszRes;
        }
        #endregion

        #region 拍照

        private void GetSnapImageData(CamMe cam, byte[] pSnapBuf, ref int cx, ref int cy)
        {
            if (cam == null)
            {
                return;
            }

            IntPtr pCam = cam.mDevPtr;

            //抓拍流和预览流格式
            Guid previewGUI = Guid.Empty;
            int w1 = 0;
            int h1 = 0;

            Guid stillGUI = Guid.Empty;
            int w2 = 0;
            int h2 = 0;

            //1、取原始视频格式
            CysUvcLib.GetCurrentMediaType(pCam, CysUvcLib.Pin_Preview, ref previewGUI, ref w1, ref h1);

            //2、取静态图格式
            int nStillRet = CysUvcLib.GetCurrentMediaType(pCam, CysUvcLib.Pin_Still, ref stillGUI, ref w2, ref h2);

            // A still query that returns -1, or a still pin set to the same format and size as the
            // preview, means the current preview frame is used: the whole mImgBuf is copied under
            // the frame lock and the preview's size is reported.
            if ((previewGUI == stillGUI && w1 == w2 && h1 == h2) || (nStillRet == -1))
            {
                lock (cam.csImgBuf)
                {
                    cam.mImgBuf.CopyTo(pSnapBuf, 0);
                    cx = w1;
                    cy = h1;
                }
            }
            else
            {
                // The still arrives through StillDataCallback, which writes into cam.mSnapBuf and
                // sets mEventSnap. The wait gives up after 5000 ms, and then cx and cy stay 0.
                CysUvcLib.TrigStill(pCam);
                bool isStill = cam.mEventSnap.WaitOne(5000);
                // Reset after the wait, so the next snapshot waits for a new still and does not
                // pass on the signal from this one.
                cam.mEventSnap.Reset();

                if (isStill)
                {
                    cx = w2;
                    cy = h2;
                }
            }
        }

        private string GetSnapshotFilePath(CamMe cam)
        {
            if (cam == null)
            {
                return "";
            }

            //1、图片存储目录
            string wszPath = cam.mSnapDir + Path.DirectorySeparatorChar;

            //2、文件命名
            string wszFileame = string.Format("{0:d}{1:d2}{2:d2}{3:d2}{4:d2}{5:d2}{6:d3}",
                DateTime.Now.Year,
                DateTime.Now.Month,
                DateTime.Now.Day,
                DateTime.Now.Hour,
                DateTime.Now.Minute,
                DateTime.Now.Second,
                DateTime.Now.Millisecond);
            // The name is the local time to the millisecond: year as is, then month, day, hour,
            // minute and second as two digits each and milliseconds as three, e.g. month 3 prints
            // "03"; two snapshots in the same millisecond get the same name.
            wszPath += wszFileame;


            // mSnapFormat already includes the dot, e.g. ".png", so it is appended as is; an empty
            // mSnapDir gives a path that starts with the separator.
            wszPath += cam.mSnapFormat;

            return wszPath;
        }

        private ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            // Linear search of the installed GDI+ encoders by MIME type; null when none matches.
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// 拍照
        /// </summary>
        /// <param name="cam"></param>

        private void SnapShot(CamMe cam)
        {
            if (cam == null)
            {
                return;
            }

            int cx = 0;
            int cy = 0;

            GetSnapImageData(cam, cam.mSnapBuf, ref cx, ref cy);
            // cx and cy stay 0 when the still wait timed out or no camera data was taken, so
            // nothing is shown or saved.
            if (cx == 0 || cy == 0)
            {//没有收到静态图
                return;
            }
            Bitmap bf = BytesToImage(cx, cy, cam.mSnapBuf);
            if (bf == null)
            {
                return;
            }

            //释放缓存
            cam.mSnapBuf = null;
            // The bitmap holds its own copy of the pixels, so the snapshot buffer can be replaced
            // at once; the new array keeps the mImageBufferSizeMax size.
            cam.mSnapBuf = new byte[mImageBufferSizeMax];//拍照缓存

            if (pbSnapShow.Image != null)
            {
                // The previous snapshot image is disposed before it is replaced, so its GDI+
                // memory is freed.
                pbSnapShow.Image.Dispose();
            }
            //垂直翻转
            bf.RotateFlip(RotateFlipType.Rotate180FlipX);
            pbSnapShow.Image = bf;

            //获取保存路径
            string path = GetSnapshotFilePath(cam);

            ImageCodecInfo myImageCodecInfo = null;
            EncoderParameters myEncoderParameters = null;

            // mSnapFormat, set from cbSnapFileFormat, decides both the extension in the path and
            // the encoder; each of the three listed extensions maps to its MIME type.
            if (cam.mSnapFormat == ".bmp")
            {//bmp
                myImageCodecInfo = GetEncoderInfo("image/bmp");
            }
            else if (cam.mSnapFormat == ".jpg")
            {//jpg
                myImageCodecInfo = GetEncoderInfo("image/jpeg");
            }
            else if (cam.mSnapFormat == ".png")
            {//png
               myImageCodecInfo = GetEncoderInfo("image/png");
            }

            // Create an Encoder object based on the GUID for the Quality parameter category.
            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

            // Create an EncoderParameters object. 
            myEncoderParameters = new EncoderParameters(1);

            // Use the camera's configured compression quality
            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, cam.mJpgQuality);
            // The quality parameter is attached whatever the format; mJpgQuality comes from
            // tbJpgQuality, 0 to 100.
            myEncoderParameters.Param[0] = myEncoderParameter;
            
            bf.Save(path, myImageCodecInfo, myEncoderParameters);
        }

        private void btSnap_Click(object sender, EventArgs e)
        {
            // SnapShot can hold the UI thread for up to 5000 ms while GetSnapImageData waits for a
            // still; tabMain stays disabled until it returns.
            tabMain.Enabled = false;
            SnapShot(mSelectedCam);
            tabMain.Enabled = true;
        }

        private void cbSnapFileFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mSelectedCam != null)
            {
                // The item text (".jpg", ".bmp" or ".png") is stored as is and later serves as
                // both extension and encoder key.
                mSelectedCam.mSnapFormat = cbSnapFileFormat.Text;
            }
        }

        private void btSnapDir_Click(object sender, EventArgs e)
        {
            var fileDialog = new FolderBrowserDialog();

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                var directory = fileDialog.SelectedPath;
                // The text box is updated even with no camera selected; RefreshCamSnapDirUI later
                // gives that text to any camera whose directory is still empty.
                txtSnapDir.Text = directory;
                if (mSelectedCam != null)
                {
                    mSelectedCam.mSnapDir = directory;
                }
            }

            fileDialog.Dispose();
        }

        private void tbJpgQuality_Scroll(object sender, EventArgs e)
        {
            // Scroll is raised only for user moves, so RefreshCamSnapJpgQuality setting Value does
            // not land here; the range is 0 to 100 from the designer.
            int val = tbJpgQuality.Value;
            if (mSelectedCam != null)
            {
                mSelectedCam.mJpgQuality = val;
            }
            txtJpgQuality.Text = val.ToString();
        }

        #endregion

        #region 属性页
        private void InitProperties(IntPtr pCam)
        {
            int value = -9999;
            int flag = -10;
            // Reads each property's live value and flag; a supported one enables its slider and
            // ticks the box when flag is 1, an unsupported one disables it. value and flag carry
            // over between iterations but are used only after a successful read.
            for (int i = 0; i < procAmpNum; i++)
            {
                if (CysUvcLib.GetProperty(pCam, CysUvcLib.VideoProcAmp, i, ref value, ref flag))
                {
                    procAmp[i].val = value;
                    procAmp[i].flag = flag;

                    if (mProcAmpControl[i] != null)
                    {
                        mProcAmpControl[i].Enabled = true;
                        mProcAmpControl[i].Value = value;
                        mProcAmpControl[i].Checked = (flag == 1);
                    }
                }
                else if (mProcAmpControl[i] != null)
                {
                    mProcAmpControl[i].Enabled = false;
                }
            }

            for (int i = 0; i < camCtlNum; i++)
            {
                if (CysUvcLib.GetProperty(pCam, CysUvcLib.CameraControl, i, ref value, ref flag))
                {
                    camCtl[i].val = value;
                    camCtl[i].flag = flag;

                    if (mCamCtlControl[i] != null)
                    {
                        mCamCtlControl[i].Enabled = true;
                        mCamCtlControl[i].Value = value;
                        mCamCtlControl[i].Checked = (flag == 1);
                    }
                }
                else if (mCamCtlControl[i] != null)
                {
                    mCamCtlControl[i].Enabled = false;
                }
            }

        }
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl ctrl = sender as TabControl;
            // Properties are reloaded only when switching to tabProp with a camera selected;
            // RefreshCamProperties covers a camera change while the tab is already showing.
            if (ctrl.TabPages.IndexOf(tabProp) == ctrl.SelectedIndex && mSelectedCam != null)
            {
                InitProperties(mSelectedCam.mDevPtr);
            }
        }
        private void ResetAllProp(IntPtr pCam)
        {
            int value = -9999;
            int flag = -10;
            for (int i = 0; i < procAmpNum; i++)
            {
                // Sends each property's stored default value and flag; the slider follows only
                // when SetProperty succeeds, and procAmp and camCtl keep their previous val and
                // flag.
                value = procAmp[i].defVal;
                flag = procAmp[i].defFlag;
                if (CysUvcLib.SetProperty(pCam, CysUvcLib.VideoProcAmp, i, value, flag))
                {
                    if (mProcAmpControl[i] != null)
                    {
                        mProcAmpControl[i].Value = value;
                        mProcAmpControl[i].Checked = (flag == 1);
                    }
                }
            }

            for (int i = 0; i < camCtlNum; i++)
            {
                value = camCtl[i].defVal;
                flag = camCtl[i].defFlag;
                if (CysUvcLib.SetProperty(pCam, CysUvcLib.CameraControl, i, value, flag))
                {
                    if (mCamCtlControl[i] != null)
                    {
                        mCamCtlControl[i].Value = value;
                        mCamCtlControl[i].Checked = (flag == 1);
                    }
                }
            }
        }

        private void btResetProp_Click(object sender, EventArgs e)
        {
            if (mSelectedCam == null)
            {
                return;
            }

            ResetAllProp(mSelectedCam.mDevPtr);
        }

        private void SaveProperties(IntPtr pCam)
        {
            if (pCam == IntPtr.Zero)
            {
                return;
            }

            //保存文件对话框
            SaveFileDialog pDlg = new SaveFileDialog();
            pDlg.InitialDirectory = ".\\";
            pDlg.Filter = "ini(*.ini)|*.ini";


            if (pDlg.ShowDialog() == DialogResult.OK)
            {
                // The saved file also becomes mSettingFilePath, so the next start of a stopped
                // camera's preview loads it.
                mSettingFilePath = pDlg.FileName;
                WriteSetting(pCam, pDlg.FileName);
            }
            pDlg.Dispose();
        }
        private void btSaveProp_Click(object sender, EventArgs e)
        {
            if (mSelectedCam == null)
            {
                return;
            }

            SaveProperties(mSelectedCam.mDevPtr);
        }

        private void CamCtl_CheckedChanged(object sender, EventArgs e)
        {
            oModule.Controls.TrackCheckBar2 ctrl = sender as oModule.Controls.TrackCheckBar2;
            int index = -1;

            // The sender is matched to its slot by reference, and that slot index is the library
            // property id.
            for (int i = 0; i < camCtlNum; i++)
            {
                if (mCamCtlControl[i] != null && mCamCtlControl[i] == ctrl)
                {
                    index = i;
                    break;
                }
            }

            if (index < 0 || mSelectedCam == null)
            {
                return;
            }

            // Checked sends flag 1 with the stored default; unchecked sends flag 2 with the last
            // stored value. E.g. defVal 0 and val 5 send (0, 1) when checked and (5, 2) when
            // unchecked. Only the flag is recorded on success.
            int flag = ctrl.Checked ? 1 : 2;
            int val = camCtl[index].val;
            if (flag == 1)
            {
                val = camCtl[index].defVal;
            }

            if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, CysUvcLib.CameraControl, index, val, flag))
            {
                camCtl[index].flag = flag;
            }
        }

        private void CamCtl_TrackValueChanged(object sender, EventArgs e)
        {
            oModule.Controls.TrackCheckBar2 ctrl = sender as oModule.Controls.TrackCheckBar2;
            int index = -1;

            for (int i = 0; i < camCtlNum; i++)
            {
                if (mCamCtlControl[i] != null && mCamCtlControl[i] == ctrl)
                {
                    index = i;
                    break;
                }
            }

            if (index < 0 || mSelectedCam == null)
            {
                return;
            }

            // While flag is 1 slider moves are ignored, so the camera's own setting is not
            // overridden.
            int flag = camCtl[index].flag;
            if (flag == 1)
            {
                return;
            }

            //进度条
            int val = ctrl.Value;

            // Values outside the slider's Min to Max, which InitDefualtProperties set from the
            // camera, are dropped, e.g. with Min -10 and Max 10 a value of 12 is not sent; val is
            // stored only when SetProperty succeeds.
            if (val < ctrl.Min)
            {
                return;
            }

            if (val > ctrl.Max)
            {
                return;
            }

            if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, CysUvcLib.CameraControl, index, val, flag))
            {
                camCtl[index].val = val;
            }
        }

        private void ProcAmp_CheckedChanged(object sender, EventArgs e)
        {
            oModule.Controls.TrackCheckBar2 ctrl = sender as oModule.Controls.TrackCheckBar2;
            int index = -1;

            for (int i = 0; i < procAmpNum; i++)
            {
                if (mProcAmpControl[i] != null && mProcAmpControl[i] == ctrl)
                {
                    index = i;
                    break;
                }
            }

            if (index < 0 || mSelectedCam == null)
            {
                return;
            }

            // Same rules as CamCtl_CheckedChanged, applied to the VideoProcAmp properties.
            int flag = ctrl.Checked ? 1 : 2;
            int val = procAmp[index].val;
            if (flag == 1)
            {
                val = procAmp[index].defVal;
            }

            if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, CysUvcLib.VideoProcAmp, index, val, flag))
            {
                procAmp[index].flag = flag;
            }
        }
  

        private void ProcAmp_TrackValueChanged(object sender, EventArgs e)
        {
            oModule.Controls.TrackCheckBar2 ctrl = sender as oModule.Controls.TrackCheckBar2;
            int index = -1;

            for (int i = 0; i < procAmpNum; i++)
            {
                if (mProcAmpControl[i] != null && mProcAmpControl[i] == ctrl)
                {
                    index = i;
                    break;
                }
            }

            if (index < 0 || mSelectedCam == null)
            {
                return;
            }

            // Mirrors CamCtl_TrackValueChanged for the VideoProcAmp table: ignored while flag is
            // 1, range-checked against the slider, stored only on success.
            int flag = procAmp[index].flag;
            if (flag == 1)
            {
                return;
            }

            //进度条
            int val = ctrl.Value;

            if (val < ctrl.Min)
            {
                return;
            }

            if (val > ctrl.Max)
            {
                return;
            }
            if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, CysUvcLib.VideoProcAmp, index, val, flag))
            {
                procAmp[index].val = val;
            }
        }
        #endregion

        #region 用户界面

        /// <summary>
        /// 刷新显示窗体选中状态
        /// </summary>
        /// <param name="pb"></param>
        private void RefreshWindowUI(PictureBox pb)
        {
            // Every child of pbPanel is taken as a PictureBox; the chosen one gets a 3D border and
            // all others a single line.
            foreach (Control item in pbPanel.Controls)
            {
                if (pb.Equals(item as PictureBox))
                {
                    pb.BorderStyle = BorderStyle.Fixed3D;
                }
                else
                {
                    (item as PictureBox).BorderStyle = BorderStyle.FixedSingle;
                }
            }
        }

        /// <summary>
        /// 刷新相机信息显示界面
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamNameUI(CamMe cam)
        {
            int camIndex = -1;

            if (cam != null)
            {
                //查找当前相机在列表中的索引
                for (int i = 0; i < mCamsInfos.Count; i++)
                {
                    if (cam.mDevPtr == mCamsInfos[i].DevPtr)
                    {
                        camIndex = i;
                        break;
                    }
                }
            }

            // camIndex is -1 for a null camera or one not in mCamsInfos, which clears the
            // selection; the match is by device pointer, and the handler is detached so syncing
            // the combo does not reopen a camera.
            if (cbDevice.SelectedIndex != camIndex)
            {
                cbDevice.SelectedIndexChanged -= cbDevice_SelectedIndexChanged;
                cbDevice.SelectedIndex = camIndex;
                cbDevice.SelectedIndexChanged += cbDevice_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 刷新相机格式界面
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamMediatypeUI(CamMe cam)
        {
            //预览
            Guid guid = Guid.Empty;
            int cx = 0;
            int cy = 0;
            string wszOutRes = "";
            string wszFormat = "";

            if (cam != null)
            {
                CysUvcLib.GetCurrentMediaType(cam.mDevPtr, CysUvcLib.Pin_Preview, ref guid, ref cx, ref cy);
            }
            wszOutRes = IntResToString(cx, cy);
            wszFormat = GUIDFormatToString(guid);

            // The text compare ignores case, but IndexOf needs an exact item, and -1 clears the
            // selection; the handler is detached so syncing the display does not change the
            // camera's media type.
            if (string.Compare(cbStreamingFormat.Text, wszFormat, true) != 0)
            {
                this.cbStreamingFormat.SelectedIndexChanged -= new EventHandler(this.cbStreamingFormat_SelectedIndexChanged);
                int at = cbStreamingFormat.Items.IndexOf(wszFormat);
                cbStreamingFormat.SelectedIndex = at;
                this.cbStreamingFormat.SelectedIndexChanged += new EventHandler(this.cbStreamingFormat_SelectedIndexChanged);
            }

            if (string.Compare(cbStreamingRes.Text, wszOutRes, true) != 0)
            {
                this.cbStreamingRes.SelectedIndexChanged -= new EventHandler(this.cbStreamingRes_SelectedIndexChanged);
                int at = cbStreamingRes.Items.IndexOf(wszOutRes);
                cbStreamingRes.SelectedIndex = at;
                this.cbStreamingRes.SelectedIndexChanged += new EventHandler(this.cbStreamingRes_SelectedIndexChanged);
            }

            //静态图
            if (cam != null)
            {
                // For a null camera guid, cx and cy still hold the empty preview values, so the
                // still combos are cleared too.
                CysUvcLib.GetCurrentMediaType(cam.mDevPtr, CysUvcLib.Pin_Still, ref guid, ref cx, ref cy);
            }
            wszOutRes = IntResToString(cx, cy);
            wszFormat = GUIDFormatToString(guid);

            if (string.Compare(cbStillFormat.Text, wszFormat, true) != 0)
            {
                this.cbStillFormat.SelectedIndexChanged -= new EventHandler(this.cbStillFormat_SelectedIndexChanged);
                int at = cbStillFormat.Items.IndexOf(wszFormat);
                cbStillFormat.SelectedIndex = at;
                this.cbStillFormat.SelectedIndexChanged += new EventHandler(this.cbStillFormat_SelectedIndexChanged);
            }

            if (string.Compare(cbStillRes.Text, wszOutRes, true) != 0)
            {
                this.cbStillRes.SelectedIndexChanged -= new EventHandler(this.cbStillRes_SelectedIndexChanged);
                int at = cbStillRes.Items.IndexOf(wszOutRes);
                cbStillRes.SelectedIndex = at;
                this.cbStillRes.SelectedIndexChanged += new EventHandler(this.cbStillRes_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// 刷新video预览状态
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamVideoStatusUI(CamMe cam)
        {
            int nStatus = (int)CysUvcLib.VideoStatus.Stoped;
            if (cam != null)
            {
                nStatus = CysUvcLib.GetVideoStatus(cam.mDevPtr);
            }

            // Any status other than Stoped, recording included, shows the stop text.
            if (nStatus == (int)CysUvcLib.VideoStatus.Stoped)
            {//空
                btStartPreview.Text = "启动预览";
            }
            else
            {//非空
                btStartPreview.Text = "停止预览";
            }
        }

        /// <summary>
        /// 刷新是否显示帧率
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamFpsUI(CamMe cam)
        {
            bool isShowFps = false;
            if (cam != null)
            {
                isShowFps = cam.mIsShowFps;
            }

            // The checkbox mirrors the camera's own flag; the handler is detached so the sync does
            // not write back into mSelectedCam.
            if (ckShowFps.Checked != isShowFps)
            {
                this.ckShowFps.CheckedChanged -= new EventHandler(this.ckShowFps_CheckedChanged);
                ckShowFps.Checked = isShowFps;
                this.ckShowFps.CheckedChanged += new EventHandler(this.ckShowFps_CheckedChanged);
            }
        }

        private void ckShowFps_CheckedChanged(object sender, EventArgs e)
        {
            if (mSelectedCam != null)
            {
                mSelectedCam.mIsShowFps = ckShowFps.Checked;
            }
        }

        /// <summary>
        /// 刷新保存图片路径
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamSnapDirUI(CamMe cam)
        {
            string dir = "";
            if (cam != null)
            {
                dir = cam.mSnapDir;
                // Fallback order is the camera's directory, then the text box, then the desktop;
                // the result is stored on the camera, so it keeps it from then on. A null camera
                // gives "" and clears the box.
                if (string.IsNullOrEmpty(dir))
                {
                    dir = txtSnapDir.Text;
                    if (string.IsNullOrEmpty(dir))
                    {
                        //获取桌面目录
                        dir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }
                }

                cam.mSnapDir = dir;
            }

            if (txtSnapDir.Text != dir)
            {
                txtSnapDir.Text = dir;
            }
        }

        /// <summary>
        /// 刷新拍照格式
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamSnapFileFormat(CamMe cam)
        {
            string fmt = "";
            if (cam != null)
            {
                fmt = cam.mSnapFormat;
                // An empty format becomes ".jpg" and is stored on the camera; a null camera leaves
                // "", which IndexOf maps to -1 and so clears the selection.
                if (string.IsNullOrEmpty(fmt))
                {
                    cam.mSnapFormat = fmt = ".jpg";
                }
            }

            if (string.Compare(cbSnapFileFormat.Text, fmt, true) != 0)
            {
                this.cbSnapFileFormat.SelectedIndexChanged -= new EventHandler(this.cbSnapFileFormat_SelectedIndexChanged);
                int at = cbSnapFileFormat.Items.IndexOf(fmt);
                cbSnapFileFormat.SelectedIndex = at;
                this.cbSnapFileFormat.SelectedIndexChanged += new EventHandler(this.cbSnapFileFormat_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// 刷新JPG存储的压缩质量
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamSnapJpgQuality(CamMe cam)
        {
            // 75 when no camera is selected, the same value NewACamFromIndex gives a new camera.
            int pos = 75;
            if (cam != null)
            {
                pos = cam.mJpgQuality;
            }

            if (tbJpgQuality.Value != pos)
            {
                tbJpgQuality.Value = pos;
            }

            if (txtJpgQuality.Text != pos.ToString())
            {
                txtJpgQuality.Text = pos.ToString();
            }
        }

        /// <summary>
        /// 刷新属性界面
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamProperties(CamMe cam)
        {
            // Same reads as InitProperties, but only while tabProp is showing, so switching
            // cameras on the first tab makes no property queries.
            if (this.tabMain.SelectedTab != tabProp || cam == null)
            {//非属性页
                return;
            }

            int value = -9999;
            int flag = -10;
            for (int i = 0; i < procAmpNum; i++)
            {
                if (CysUvcLib.GetProperty(cam.mDevPtr, CysUvcLib.VideoProcAmp, i, ref value, ref flag))
                {
                    procAmp[i].val = value;
                    procAmp[i].flag = flag;

                    if (mProcAmpControl[i] != null)
                    {
                        mProcAmpControl[i].Enabled = true;
                        mProcAmpControl[i].Value = value;
                        mProcAmpControl[i].Checked = (flag == 1);
                    }
                }
                else if (mProcAmpControl[i] != null)
                {
                    mProcAmpControl[i].Enabled = false;
                }
            }

            for (int i = 0; i < camCtlNum; i++)
            {
                if (CysUvcLib.GetProperty(cam.mDevPtr, CysUvcLib.CameraControl, i, ref value, ref flag))
                {
                    camCtl[i].val = value;
                    camCtl[i].flag = flag;

                    if (mCamCtlControl[i] != null)
                    {
                        mCamCtlControl[i].Enabled = true;
                        mCamCtlControl[i].Value = value;
                        mCamCtlControl[i].Checked = (flag == 1);
                    }
                }
                else if (mCamCtlControl[i] != null)
                {
                    mCamCtlControl[i].Enabled = false;
                }
            }
        }
        /// <summary>
        /// 刷新相机UI
        /// </summary>
        /// <param name="cam"></param>
        private void RefreshCamUI(CamMe cam)
        {
            // Each step reads from cam or falls back for null; the steps that change combos or the
            // checkbox detach their handlers first, so the refresh does not call back into the
            // camera-changing handlers.
            RefreshCamNameUI(cam);
            RefreshCamMediatypeUI(cam);
            RefreshCamVideoStatusUI(cam);
            RefreshCamFpsUI(cam);

            RefreshCamSnapDirUI(cam);
            RefreshCamSnapFileFormat(cam);
            RefreshCamSnapJpgQuality(cam);

            RefreshCamProperties(cam);
        }

        /// <summary>
        /// 刷新选中窗体
        /// </summary>
        /// <param name="pb"></param>
        private void RefreshSelectedWnd(PictureBox pb)
        {
            // Only the VideoWindow holding pb ends up Selected and becomes mSelectedWnd; if pb is
            // in none, all are deselected and mSelectedWnd keeps its old value.
            foreach (VideoWindow item in mVideoWindows)
            {
                if (item.Pb.Equals(pb))
                {
                    mSelectedWnd = item;
                    if (!item.Selected)
                    {
                        item.Selected = true;
                    }
                }
                else
                {
                    item.Selected = false;
                }
            }

            RefreshWindowUI(pb);
        }
        #endregion

        /// <summary>
        /// 相机显示窗体
        /// </summary>
        public class VideoWindow
        {
            /// <summary>
            /// Pb is set at construction; Cam is assigned by cbDevice_SelectedIndexChanged and
            /// Selected by RefreshSelectedWnd. One instance exists per tile.
            /// </summary>
            public PictureBox Pb;
            public CamMe Cam;
            public bool Selected;

            public VideoWindow(PictureBox pb)
            {
                Pb = pb;
            }
        }

        #region 预览图像属性

        //图像属性结构体
        struct Prop
        {
            /// <summary>
            /// One property's state: defVal and defFlag from the camera's defaults or a settings
            /// file, val and flag as last read or set, min, max and step as its range.
            /// </summary>
            public int defVal;
            public int defFlag;//1-auto
            public int val;
            public int flag;//1-auto
            public int min;
            public int max;
            public int step;
        };

        /// <summary>
        /// 预览控制属性个数
        /// </summary>
        private const int procAmpNum = 14;
        /// <summary>
        /// 镜头控制属性个数
        /// </summary>
        private const int camCtlNum = 7;

        /// <summary>
        /// 预览控制属性控件
        /// </summary>
        private oModule.Controls.TrackCheckBar2[] mProcAmpControl;
        /// <summary>
        /// 镜头控制属性控件
        /// </summary>
        private oModule.Controls.TrackCheckBar2[] mCamCtlControl;

        /// <summary>
        /// Indexed by library property id; the 14 and 7 entries line up slot for slot with
        /// ProcAmpType, CamCtlType, mProcAmpControl and mCamCtlControl.
        /// </summary>
        private Prop[] procAmp = new Prop[procAmpNum];
        private Prop[] camCtl = new Prop[camCtlNum];

        /// <summary>
        /// The names are also the INI section names in ReadSetting and WriteSetting; renaming one
        /// makes existing files fall back to -9999 for that property.
        /// </summary>
        private string[] ProcAmpType = new string[procAmpNum] {
        "Brightness", "Contrast","Hue", "Saturation","Sharpness", "Gamma", "ColorEnable",
        "Whitebalance", "BacklightCompensation",	"Gain", "Reserved1", "Reserved2", "Reserved3", "PowerLine"
        };
        private string[] CamCtlType = new string[camCtlNum] {
        "Pan","Tilt","Roll", "Zoom", "Exposure","Iris","Focus"
        };


        #endregion

        /// <summary>
        /// 枚举相机支持的媒体类型
        /// </summary>
        /// <param name="cam"></param>
        private void EnumMediatypes(CamMe cam)
        {
            // The four handlers are detached while the combos are filled, since setting Text
            // during filling would otherwise run ChangeMediatypeFromCombox; -= with a new delegate
            // removes the attached one because delegates with the same target and method compare
            // equal.
            this.cbStreamingFormat.SelectedIndexChanged -= new EventHandler(this.cbStreamingFormat_SelectedIndexChanged);
            this.cbStreamingRes.SelectedIndexChanged -= new EventHandler(this.cbStreamingRes_SelectedIndexChanged);

            this.cbStillFormat.SelectedIndexChanged -= new EventHandler(this.cbStillFormat_SelectedIndexChanged);
            this.cbStillRes.SelectedIndexChanged -= new EventHandler(this.cbStillRes_SelectedIndexChanged);

            EnumMediaTypesToComBox(cam, this.cbStreamingFormat, this.cbStreamingRes,
                this.cbStillFormat, this.cbStillRes);

            this.cbStreamingFormat.SelectedIndexChanged += new EventHandler(this.cbStreamingFormat_SelectedIndexChanged);
            this.cbStreamingRes.SelectedIndexChanged += new EventHandler(this.cbStreamingRes_SelectedIndexChanged);

            this.cbStillFormat.SelectedIndexChanged += new EventHandler(this.cbStillFormat_SelectedIndexChanged);
            this.cbStillRes.SelectedIndexChanged += new EventHandler(this.cbStillRes_SelectedIndexChanged);
        }

        /// <summary>
        /// 枚举相机支持的预览管脚格式
        /// </summary>
        /// <param name="cam"></param>
        /// <param name="pinCategory"></param>
        /// <param name="cbFormat"></param>
        /// <param name="cbRes"></param>
        private void EnumPinMediTypesToComBox(CamMe cam, Guid pinCategory,
    System.Windows.Forms.ComboBox cbFormat, System.Windows.Forms.ComboBox cbRes)
        {
            if (cam == null)
            {
                return;
            }
            IntPtr pCam = cam.mDevPtr;

            if (pCam == IntPtr.Zero)
            {
                return;
            }

            // Before enumerating, the pin is set to its INIT_ default, YUY2 at 640 × 480 for both
            // pins.
            if (pinCategory == CysUvcLib.Pin_Preview)
            {
                CysUvcLib.SetMediaType(pCam, pinCategory, INIT_STREAMING_FORMAT, INIT_STREAMING_WIDTH, INIT_STREAMING_HEIGHT, false);
            }
            else if (pinCategory == CysUvcLib.Pin_Still)
            {
                CysUvcLib.SetMediaType(pCam, pinCategory, INIT_STILL_FORMAT, INIT_STILL__WIDTH, INIT_STILL__HEIGHT, false);
            }

            int streamingFormatCount = 0;
            CysUvcLib.EnumMediaTypes(pCam, pinCategory, ref streamingFormatCount);
            if (streamingFormatCount < 1)
            {
                return;
            }

            Guid outFormat = Guid.Empty;
            int outWidth = 0;
            int outHeight = 0;
            string wszFormat = "";
            string wszRes = "";

            Guid curFormat = Guid.Empty;
            int curWidth = 0;
            int curHeight = 0;
            CysUvcLib.GetCurrentMediaType(pCam, pinCategory, ref curFormat, ref curWidth, ref curHeight);


            // The library lists each format and resolution pair; each string is added once and the
            // combo text is set to the entry matching the current type. E.g. YUY2 640 × 480, YUY2
            // 1280 × 720 and MJPG 640 × 480 give two formats and two resolutions. Items are not
            // cleared here.
            for (int i = 0; i < streamingFormatCount; i++)
            {
                CysUvcLib.GetMediaTypeFromIndex(pCam, pinCategory, i, ref outFormat, ref outWidth, ref outHeight);

                wszFormat = GUIDFormatToString(outFormat);

                //添加格式
                if (cbFormat.FindString(wszFormat) < 0)
                {
                    cbFormat.Items.Add(wszFormat);

                    if (outFormat == curFormat)
                    {
                        // Setting Text on a DropDownList selects that item; EnumMediatypes has
                        // detached the handlers, so this does not change the camera.
                        cbFormat.Text = wszFormat;
                    }
                }

                wszRes = IntResToString(outWidth, outHeight);

                if (cbRes.FindString(wszRes) < 0)
                {
                    cbRes.Items.Add(wszRes);

                    if (outWidth == curWidth && outHeight == curHeight)
                    {
                        cbRes.Text = wszRes;
                    }
                }
            }
        }

        /// <summary>
        /// 枚举相机支持的预览和静态管脚
        /// </summary>
        /// <param name="cam"></param>
        /// <param name="cbPreviewFormat"></param>
        /// <param name="cbPreviewRes"></param>
        /// <param name="cbStillFormat"></param>
        /// <param name="cbStillRes"></param>
        private void EnumMediaTypesToComBox(CamMe cam, System.Windows.Forms.ComboBox cbPreviewFormat, System.Windows.Forms.ComboBox cbPreviewRes,
    System.Windows.Forms.ComboBox cbStillFormat, System.Windows.Forms.ComboBox cbStillRes)
        {
            // Preview pin first, then still pin, each into its own pair of combos.
            EnumPinMediTypesToComBox(cam, CysUvcLib.Pin_Preview, cbPreviewFormat, cbPreviewRes);
            EnumPinMediTypesToComBox(cam, CysUvcLib.Pin_Still, cbStillFormat, cbStillRes);
        }

        /// <summary>
        /// 修改预览分辨率
        /// </summary>
        /// <param name="cam"></param>
        /// <param name="pinCategory"></param>
        /// <param name="cbFormat"></param>
        /// <param name="cbRes"></param>
        private void ChangeMediatypeFromCombox(CamMe cam, Guid pinCategory,
    System.Windows.Forms.ComboBox cbFormat, System.Windows.Forms.ComboBox cbRes)
        {
            if (cam == null)
            {
                return;
            }
            // Both boxes are read together, e.g. "MJPG" and "1280 × 720" give MJPG at 1280 by 720;
            // an empty resolution leaves cx and cy at 0, and an unknown format gives Guid.Empty,
            // passed on unchanged.
            string wszFormat = cbFormat.Text;
            string wszRes = cbRes.Text;

            Guid fmt = Guid.Empty;
            int cx = 0;
            int cy = 0;
            fmt = StringFormatToGuid(wszFormat);
            StringResToInt(wszRes, ref cx, ref cy);

            //1、停止预览: a stopped preview stays stopped after the change
            bool isStreaming = CysUvcLib.GetVideoStatus(cam.mDevPtr) != (int)CysUvcLib.VideoStatus.Stoped;
            CysUvcLib.StopStreaming(cam.mDevPtr);

            //2、修改分辨率 
            cam.mImgBuf = null;
            // The preview buffer is replaced and the tile repainted while streaming is stopped,
            // and DisplayImage draws nothing for a stopped camera, so the tile shows only its
            // background during the change.
            cam.mImgBuf = new byte[mImageBufferSizeMax];
            cam.window.Invalidate();

            CysUvcLib.SetMediaType(cam.mDevPtr, pinCategory, fmt, cx, cy, true);

            //3、启动预览
            if (isStreaming)
            {
                // Streaming restarts only if it was running before the change.
                CysUvcLib.StartStreaming(cam.mDevPtr);
            }
        }
    }
}
