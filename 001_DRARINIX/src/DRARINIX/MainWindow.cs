/*
 * Declares the state of the main window's partial class and one image-loading helper. The state is
 * keyboard down and up hooks, remembered positions for DPI and speed arrow marks, dispatcher
 * timers, a service controller, libusbK device handles and key timestamps.
 */
namespace DRARINIX
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media.Imaging;
  using System.Windows.Threading;
  using System.Windows.Controls.Primitives;
  using Microsoft.Win32;
  using MyHook;
  using Microsoft.VisualBasic;
  using System.ServiceProcess;
  using System.Windows.Interop;
  using libusbK;
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    KeyDownHook dHookSingleKey;
    Point DPIArrow1Point = new Point();//記憶DPIマーク座標
    Point DPIArrow2Point = new Point();
    Point DPIArrow3Point = new Point();
    Point DPIArrow4Point = new Point();
    Point MouseMoveSpeedArrowPoint = new Point();
    Point DoubleClickSpeedArrowPoint = new Point();
    Point WheelSpeedArrowPoint = new Point();
    KeyDownHook dHook;
    KeyUpHook uHook;
    Photo EListboxDataItem = new Photo();//項目

    KLST_DEVINFO_HANDLE deviceinfo;
    LstK lst;

    /// <summary>
    /// Unlike the other timers, these two are public static, so every window instance and any other
    /// class share the same two timers.
    /// </summary>
    public static DispatcherTimer rTimer = new DispatcherTimer();//DPI記録タイマー
    public static DispatcherTimer nTimer = new DispatcherTimer();//DPI色タイマー
    DispatcherTimer uTimer = new DispatcherTimer();//mousedouble
    DispatcherTimer xTimer = new DispatcherTimer();//dpiprogress
    DispatcherTimer mTimer = new DispatcherTimer();//mousedoublelab
    DispatcherTimer dTimer = new DispatcherTimer();//dpiprogresslab
    DispatcherTimer CheckServiceTimer = new DispatcherTimer();//監視Serviceタイマー
    private ServiceController sc;
    private DateTime LastKeyDownTimeOld { get; set; }
    private DateTime LastKeyUpTimeOld { get; set; }
    private DateTime LastKeyDownTime { get; set; }
    private DateTime LastKeyUpTime { get; set; }
    /// <summary>
    /// Builds the image between BeginInit and EndInit. RelativeOrAbsolute accepts either kind of
    /// path string. A null or malformed string throws from the Uri constructor before any image is
    /// returned.
    /// </summary>
    private BitmapImage Show_Image(String str)
    {
      BitmapImage image1 = new BitmapImage();
      image1.BeginInit();
      image1.UriSource = new Uri(str, UriKind.RelativeOrAbsolute);
      image1.EndInit();
      return image1;
    }
  }
}
