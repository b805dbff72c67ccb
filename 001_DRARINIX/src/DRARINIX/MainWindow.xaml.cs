/*
 * Sets up a WPF window that configures a USB device through libusbK. The constructor looks the
 * device up by vendor and product ID and quits if it is absent. It then restores saved labels and
 * resends the last configuration and five macros to the service. After that it paints the
 * interface from Position images and GlobalVariable colours and text. Three DispatcherTimers
 * handle later work: uTimer and CheckServiceTimer start at once, while mTimer is only configured.
 * WriteIni saves the six key-function labels to the INI section Configure1.
 */
using System;
using System.Collections.Generic;
using libusbK;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
namespace DRARINIX
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Variable

        //These are flags to check the mouse arrow moving state
        private bool IsDPIArrow1Move = false;
        private bool IsDPIArrow2Move = false;
        private bool IsDPIArrow3Move = false;
        private bool IsDPIArrow4Move = false;
        private bool IsMouseMoveSpeedArrowMove = false;
        private bool IsDoubleClickSpeedArrowMove = false;
        private bool IsWheelSpeedArrowMove = false;
        public List<Photo> photos = new List<Photo>();
        private bool upflag = false;
        private bool downflag = false;
        private byte keyboardDownFlag = 0;//非功能按键标记位
        private byte keyboardUpFlag = 0;
        private byte keyboardTimeDownFlag = 0;//宏时间第0位0按下1抬起
        private byte keyboardTimeUpFlag = 0;//自动或手动
        private string keydownold = null;
        private string keyupold = null;

        /// <summary>
        /// cfgStruct and the five macro structs are always passed together, in the order myMacro0
        /// to myMacro4, to both LoadSentData and SendDataToService, so that order must stay the
        /// same in both calls.
        /// </summary>
        ConfigurationStruct.CfgStruct cfgStruct = new ConfigurationStruct.CfgStruct();
        ConfigurationStruct.MacroStruct myMacro0 = new ConfigurationStruct.MacroStruct();
        ConfigurationStruct.MacroStruct myMacro1 = new ConfigurationStruct.MacroStruct();
        ConfigurationStruct.MacroStruct myMacro2 = new ConfigurationStruct.MacroStruct();
        ConfigurationStruct.MacroStruct myMacro3 = new ConfigurationStruct.MacroStruct();
        ConfigurationStruct.MacroStruct myMacro4 = new ConfigurationStruct.MacroStruct();

        private byte[] data = new byte[1];

        private byte set1 = 0;//統計A頁面修改更新次數預設為0
        private byte set2 = 0;
        private byte set3 = 0;
        private byte set4 = 0;
        private byte RGBMode = 0, RGBSpeed = 0; //錄RGB顯示模式
        private byte rate = 0;
        private byte NoDeviceCount = 0; //偵測不到USB次數
        private bool findID = false;


        #endregion

        #region Constructor
        /// <summary>
        /// The order of steps matters: device lookup (which may exit), then the INI and service
        /// resend, then the interface, then the timers. The process therefore ends before any
        /// interface work if no matching device is attached.
        /// </summary>
        public MainWindow()
        {
            // InitializeComponent must come first, because the named elements such as AImage and
            // ATBkKey1 are null until the XAML has been loaded.
            InitializeComponent();
            //Show the icon
            string tmp = IniFile.INI.ReadIni("Configure2", "IconPath");
            // RelativeOrAbsolute lets the IconPath entry hold either a path relative to the
            // application or a full path, without throwing on either form.
            Uri iconUri = new Uri(tmp, UriKind.RelativeOrAbsolute);
            this.Icon = BitmapFrame.Create(iconUri);
            // lst創建並管理一串連結的USB接口的裝置資訊
            lst = new LstK(KLST_FLAG.NONE);//KLST_FLAG.NONE就是不用做任何動作           
            /*通過裝置地址和廠商ID找到USB的ID*/
            bool result = lst.FindByVidPid(GlobalVariable.vid, GlobalVariable.pid, out deviceinfo);//out是方法返回多個返回值
            // A false result means no attached device matched GlobalVariable.vid and
            // GlobalVariable.pid. In that case deviceinfo is not usable for UsbK.
            if (!result)
            {
                // Exit code 0 ends the process silently, so a missing device shows no window and
                // no error.
                System.Environment.Exit(0);
            }

            // usb提供一個非同步的方式操作USB裝置
            usb = new UsbK(deviceinfo);

            #region   通过产品ID和厂商ID获得USB设备断点值
            //1：通過KLST_FLAG.NONE獲得所有已安裝的USB裝置；
            //2：通過KLST_DEVINFO_HANDLE的deviceinfo找出指定的USB裝置；
            //3：對找出的USB裝置進行初始化對象usb。
            #endregion
            lst.Free();


            // ReadIni runs before the resend, so the key labels shown match the configuration that
            // the service receives again.
            ReadIni();
            // The configuration and macros the service last took stand behind the labels just
            // read; the service gets them again, as it starts with the defaults.
            if (ConfigurationStruct.InitCfgStruct.LoadSentData(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4))
            {
                ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
            }



            //Replace Main UI
            this.AImage.Source = PublicFunction.GetPartImage(Position.imageA1, 0, 0, 900, 700);
            // Each GetPartImage call takes a region starting at 0,0 whose width and height are
            // given by the last two arguments, for example 30 by 25 for the minimise and close
            // buttons.
            this.AImageMin.Source = PublicFunction.GetPartImage(Position.imageAMin, 0, 0, 30, 25);
            this.AImageClose.Source = PublicFunction.GetPartImage(Position.imageAClose, 0, 0, 30, 25);
            this.DImageLogo1.Source = PublicFunction.GetPartImage(Position.imageDLog, 0, 0, 199, 35);
            //Show Main UI
            this.DTBkShowDriverName.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowDriverNameColorA, GlobalVariable.ShowDriverNameColorR, GlobalVariable.ShowDriverNameColorG, GlobalVariable.ShowDriverNameColorB));
            this.DTBkShowDriverName.Text = GlobalVariable.ShowDriverName;//Show the Version and Released Date
            this.DTBkLogoName.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowLogoNameColorA, GlobalVariable.ShowLogoNameColorR, GlobalVariable.ShowLogoNameColorG, GlobalVariable.ShowLogoNameColorB));
            this.DTBkLogoName.Text = GlobalVariable.ShowLogoName;

            // At start the Set tab label gets the DisableDefaultForeground colour while the other
            // three tab labels get white, so the Set tab starts out drawn differently from the
            // rest.
            this.ATBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisableDefaultForegroundA, GlobalVariable.DisableDefaultForegroundR, GlobalVariable.DisableDefaultForegroundG, GlobalVariable.DisableDefaultForegroundB));
            this.ATBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            this.ATbkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            this.ATBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            // All six key-function labels, including the CPI key, share one colour, so changing
            // PageACurrnetKeyFunctionColor restyles all of them together.
            this.ATBkKey1.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
            this.ATBkKey2.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
            this.ATBkKey3.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
            this.ATBkKey4.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
            this.ATBkKey5.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
            this.ATBkCPIKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));

            this.ATBkShowPageA.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageADescriptionColorA, GlobalVariable.ShowPageADescriptionColorR, GlobalVariable.ShowPageADescriptionColorG, GlobalVariable.ShowPageADescriptionColorB));
            this.ATBkShowPageA.Text = GlobalVariable.ShowPageADescriptionStr;
            this.ATBkSet.Text = GlobalVariable.PageAMouseSetStr;
            // The labels read set, performance, advance, macro from top to bottom, but take the
            // page strings A, B, D, C in that order. Advance shows the page D string and Macro
            // shows the page C string.
            this.ATBkPerformance.Text = GlobalVariable.PageBMousePerformanceStr;
            this.ATbkAdvance.Text = GlobalVariable.PageDMouseAdvanceStr;
            this.ATBkMacro.Text = GlobalVariable.PageCMouseMacroStr;

            //Run DispatcherTimer
            uTimer = new DispatcherTimer();
            // Tick handlers of a DispatcherTimer run on the UI thread. uTimer_Tick therefore
            // cannot fire until the constructor has returned and the dispatcher loop is running.
            uTimer.Interval = TimeSpan.FromMilliseconds(GlobalVariable.uTimerDelay); //每兩秒刷新一次狀態
            uTimer.Tick += new EventHandler(uTimer_Tick);//為uTimer添加事件處理   
            uTimer.Start();
            // mTimer gets an interval and a handler but is not started here, so mTimer_Tick does
            // not run until Start is called on it.
            mTimer = new DispatcherTimer();
            mTimer.Interval = TimeSpan.FromMilliseconds(GlobalVariable.mTimerDelay); //每十秒刷新一次配置
            mTimer.Tick += new EventHandler(mTimer_Tick);

            //Show the device
            this.DImageWarn.Source = PublicFunction.GetPartImage(Position.DImageWarnPath, 0, 0, 400, 300);
            this.DTBkShowWarmName.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowWarmNameColorA, GlobalVariable.ShowWarmNameColorR, GlobalVariable.ShowWarmNameColorG, GlobalVariable.ShowWarmNameColorB)); ;
            this.DTBkShowWarmName.Text = GlobalVariable.ShowWarnNameStr;
            this.DTBkSHowWarmDescription.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowWarmDescriptionColorA, GlobalVariable.ShowWarmDescriptionColorR, GlobalVariable.ShowWarmDescriptionColorG, GlobalVariable.ShowWarmDescriptionColorB)); ;
            this.DTBkSHowWarmDescription.Text = GlobalVariable.ShowWarnDescritpionStr;



            // PageABC is a shared global rather than a field, so other code that reads it sees
            // page 1 as current from the moment the window is built.
            GlobalVariable.PageABC = 1;

            // CheckServiceTimer starts last, after every label and image has been set, so its
            // first tick finds the interface complete.
            CheckServiceTimer = new DispatcherTimer();
            CheckServiceTimer.Interval = TimeSpan.FromMilliseconds(GlobalVariable.CheckServiceTimerDelay);
            CheckServiceTimer.Tick += new EventHandler(CheckServiceTimer_Tick);
            CheckServiceTimer.Start();



        }




        #endregion

        #region CommunicationData   !!! Don't over 64 bytes

        #region Save Kye Funciton

        /// <summary>
        /// Saves the current text of the six key-function labels, so persistence depends on what
        /// those TextBlocks show and not on cfgStruct. An empty label is written as an empty value.
        /// </summary>
        private void WriteIni()
        {
            IniFile.INI.WriteIni("Configure1", "key1", ATBkKey1.Text);
            IniFile.INI.WriteIni("Configure1", "key2", ATBkKey2.Text);
            IniFile.INI.WriteIni("Configure1", "key3", ATBkKey3.Text);
            IniFile.INI.WriteIni("Configure1", "key4", ATBkKey4.Text);
            IniFile.INI.WriteIni("Configure1", "key5", ATBkKey5.Text);
            // key6 holds the CPI key label rather than a sixth numbered key, so the INI keys and
            // the on-screen labels do not match one to one.
            IniFile.INI.WriteIni("Configure1", "key6", ATBkCPIKey.Text);
        }
        #endregion

        #endregion
    }



}
