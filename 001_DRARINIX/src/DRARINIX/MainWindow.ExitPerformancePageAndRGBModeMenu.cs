/*
 * Hides the performance page's controls and its RGB mode menu, and shows that menu, for the
 * partial MainWindow class. ExitPerformanecePage collapses the page elements, calls
 * ExitRGBModeMenu, makes three USBCTL calls over the shared pkt, usb and transferred fields, and
 * stops rTimer and nTimer when GlobalVariable.isInitPageB is set. InitRGBModeMenu and
 * ExitRGBModeMenu act on the same seven elements, so calling one undoes the other. Texts, colours
 * and image regions come from GlobalVariable, Position and PublicFunction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using MyUSBControl;
using libusbK;
using System.Windows.Forms;
using Microsoft.Win32;
using Application = System.Windows.Application;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Leaves the page in four stages: collapse the page's own elements, close the RGB mode
        /// menu, run the USB sequence, then stop the timers. Every stage but the last runs
        /// unconditionally, so calling this when the page was never built still makes the USB
        /// calls.
        /// </summary>
        public void ExitPerformanecePage()
        {                        
            // Collapsed, not Hidden, is used throughout, so WPF gives these elements no layout
            // space while they are off. The background image and the minimise and close images and
            // labels go first.
            BImage.Visibility = Visibility.Collapsed;
            BImageMin.Visibility = Visibility.Collapsed;
            BTBkMin.Visibility = Visibility.Collapsed;
            BImageClose.Visibility = Visibility.Collapsed;
            BTBkClose.Visibility = Visibility.Collapsed;
            
            // Page labels for colour, DPI and report rate, including all four rate choices 125,
            // 250, 500 and 1000.
            BTBkShowPageB.Visibility = Visibility.Collapsed;
            BTBkShowRGBColor.Visibility = Visibility.Collapsed;
            BTBkShowDPIGearColor.Visibility = Visibility.Collapsed;
            BTBkShowDPISpeed.Visibility = Visibility.Collapsed;
            BTBkShowRateSpeed.Visibility = Visibility.Collapsed;
            BTBkRate125.Visibility = Visibility.Collapsed;
            BTBkRate250.Visibility = Visibility.Collapsed;
            BTBkRate500.Visibility = Visibility.Collapsed;
            BTBkRate1000.Visibility = Visibility.Collapsed;
            BTBkChoiceRGB.Visibility = Visibility.Collapsed;

            // Each of the four DPI slots has both an image and a label, so both sets are collapsed
            // here.
            BImageChoiceDPI1.Visibility = Visibility.Collapsed;
            BImageChoiceDPI2.Visibility = Visibility.Collapsed;
            BImageChoiceDPI3.Visibility = Visibility.Collapsed;
            BImageChoiceDPI4.Visibility = Visibility.Collapsed;

            BTBkChoiceDPI1.Visibility = Visibility.Collapsed;
            BTBkChoiceDPI2.Visibility = Visibility.Collapsed;
            BTBkChoiceDPI3.Visibility = Visibility.Collapsed;
            BTBkChoiceDPI4.Visibility = Visibility.Collapsed;

            // The colour grid is 4 by 4, numbered by row then column from Color11 to Color44, and
            // each cell has three layers: a label here, an image below and a rectangle further
            // down, 48 elements in all.
            BTBkColor11.Visibility = Visibility.Collapsed;
            BTBkColor12.Visibility = Visibility.Collapsed;
            BTBkColor13.Visibility = Visibility.Collapsed;
            BTBkColor14.Visibility = Visibility.Collapsed;
            BTBkColor21.Visibility = Visibility.Collapsed;
            BTBkColor22.Visibility = Visibility.Collapsed;
            BTBkColor23.Visibility = Visibility.Collapsed;
            BTBkColor24.Visibility = Visibility.Collapsed;
            BTBkColor31.Visibility = Visibility.Collapsed;
            BTBkColor32.Visibility = Visibility.Collapsed;
            BTBkColor33.Visibility = Visibility.Collapsed;
            BTBkColor34.Visibility = Visibility.Collapsed;
            BTBkColor41.Visibility = Visibility.Collapsed;
            BTBkColor42.Visibility = Visibility.Collapsed;
            BTBkColor43.Visibility = Visibility.Collapsed;
            BTBkColor44.Visibility = Visibility.Collapsed;

            BImageColor11.Visibility = Visibility.Collapsed;
            BImageColor12.Visibility = Visibility.Collapsed;
            BImageColor13.Visibility = Visibility.Collapsed;
            BImageColor14.Visibility = Visibility.Collapsed;
            BImageColor21.Visibility = Visibility.Collapsed;
            BImageColor22.Visibility = Visibility.Collapsed;
            BImageColor23.Visibility = Visibility.Collapsed;
            BImageColor24.Visibility = Visibility.Collapsed;
            BImageColor31.Visibility = Visibility.Collapsed;
            BImageColor32.Visibility = Visibility.Collapsed;
            BImageColor33.Visibility = Visibility.Collapsed;
            BImageColor34.Visibility = Visibility.Collapsed;
            BImageColor41.Visibility = Visibility.Collapsed;
            BImageColor42.Visibility = Visibility.Collapsed;
            BImageColor43.Visibility = Visibility.Collapsed;
            BImageColor44.Visibility = Visibility.Collapsed;

            // DPI value labels, progress images and arrow markers for the four slots.
            BTBkDPI1Data.Visibility = Visibility.Collapsed;
            BTBkDPI2Data.Visibility = Visibility.Collapsed;
            BTBkDPI3Data.Visibility = Visibility.Collapsed;
            BTBkDPI4Data.Visibility = Visibility.Collapsed;
            BImageProgress.Visibility = Visibility.Collapsed;
            BImageProgress1.Visibility = Visibility.Collapsed;
            BImageProgress2.Visibility = Visibility.Collapsed;
            BImageProgress3.Visibility = Visibility.Collapsed;
            BImageDPI1Arrow.Visibility = Visibility.Collapsed;
            BImageDPI2Arrow.Visibility = Visibility.Collapsed;
            BImageDPI3Arrow.Visibility = Visibility.Collapsed;
            BImageDPI4Arrow.Visibility = Visibility.Collapsed;

            // Labels for the settings, performance, advanced and macro sections.
            BTBkSet.Visibility = Visibility.Collapsed;
            BTBkPerformance.Visibility = Visibility.Collapsed;
            BTBkAdvance.Visibility = Visibility.Collapsed;
            BTBkMacro.Visibility = Visibility.Collapsed;

            BRectColor11.Visibility = Visibility.Collapsed;
            BRectColor12.Visibility = Visibility.Collapsed;
            BRectColor13.Visibility = Visibility.Collapsed;
            BRectColor14.Visibility = Visibility.Collapsed;
            BRectColor21.Visibility = Visibility.Collapsed;
            BRectColor22.Visibility = Visibility.Collapsed;
            BRectColor23.Visibility = Visibility.Collapsed;
            BRectColor24.Visibility = Visibility.Collapsed;
            BRectColor31.Visibility = Visibility.Collapsed;
            BRectColor32.Visibility = Visibility.Collapsed;
            BRectColor33.Visibility = Visibility.Collapsed;
            BRectColor34.Visibility = Visibility.Collapsed;
            BRectColor41.Visibility = Visibility.Collapsed;
            BRectColor42.Visibility = Visibility.Collapsed;
            BRectColor43.Visibility = Visibility.Collapsed;
            BRectColor44.Visibility = Visibility.Collapsed;

            // Closes the RGB mode menu too, since its seven elements are not among those collapsed
            // above and would otherwise stay visible.
            ExitRGBModeMenu();   

            // Each USB call takes the shared pkt, usb and transferred fields and returns a bool
            // into one local, so after the third call the local holds only the Exit_Sensor_Mode
            // result. The calls run in a fixed order: Enter_Sensor_Bank0, Enable_Write_Protect,
            // Exit_Sensor_Mode.
            bool USBRtnStatus = USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            USBRtnStatus = USBCTL.Enable_Write_Protect(pkt, usb, transferred);

            USBRtnStatus = USBCTL.Exit_Sensor_Mode(pkt, usb, transferred);

            // rTimer and nTimer are stopped only when GlobalVariable.isInitPageB is true; when it
            // is false they are left untouched.
            if (GlobalVariable.isInitPageB)
            {
                rTimer.Stop();
                nTimer.Stop();
            }
        }

     	/// <summary>
     	/// Shows the RGB mode menu: its background image plus six option labels, each given its
     	/// text from GlobalVariable and the same ARGB colour.
     	/// </summary>
     	private void InitRGBModeMenu()
        {
            BImageRGBModeMenu.Visibility = Visibility.Visible;
            // The menu image is the part of the file at Position.BImageChoiceRGBModePath that
            // GetPartImage returns for the arguments 0, 0, 211 and 145, so new menu artwork of
            // another size needs these numbers checked.
            BImageRGBModeMenu.Source = PublicFunction.GetPartImage(Position.BImageChoiceRGBModePath, 0, 0, 211, 145);

            BTBkOpenRGB.Visibility = Visibility.Visible;
            BTBkOpenRGB.Text = GlobalVariable.ShowOpenRGBStr;
            // A new SolidColorBrush is built for each label from the four PageBRGBOpenOrCloseColor
            // bytes, so later changes to those globals do not recolour labels already shown until
            // this method runs again.
            BTBkOpenRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB)); 

            BTBkCloseRGB.Visibility = Visibility.Visible;
            BTBkCloseRGB.Text = GlobalVariable.ShowCloseRGBStr;
            BTBkCloseRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB)); 

            BTBkAlwaysOn.Visibility = Visibility.Visible;
            BTBkAlwaysOn.Text = GlobalVariable.ShowAlwaysOnRGBStr;
            BTBkAlwaysOn.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB)); 

            BTBk6ColorCycle.Visibility = Visibility.Visible;
            BTBk6ColorCycle.Text = GlobalVariable.Show6ColorCycleRGBStr;
            BTBk6ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB)); 

            BTBk12ColorCycle.Visibility = Visibility.Visible;
            BTBk12ColorCycle.Text = GlobalVariable.Show12ColorCycleRGBStr;
            BTBk12ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB)); 

            BTBk768ColorCycle.Visibility = Visibility.Visible;
            BTBk768ColorCycle.Text = GlobalVariable.Show768ColorCycleRGBStr;
            BTBk768ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB)); 
        }

		/// <summary>
		/// Collapses exactly the seven elements InitRGBModeMenu makes visible, leaving their text
		/// and brushes in place for the next time the menu is shown.
		/// </summary>
		private void ExitRGBModeMenu()
        {
            BImageRGBModeMenu.Visibility = Visibility.Collapsed;
            BTBkOpenRGB.Visibility = Visibility.Collapsed;
            BTBkCloseRGB.Visibility = Visibility.Collapsed;
            BTBkAlwaysOn.Visibility = Visibility.Collapsed;
            BTBk6ColorCycle.Visibility = Visibility.Collapsed;
            BTBk12ColorCycle.Visibility = Visibility.Collapsed;
            BTBk768ColorCycle.Visibility = Visibility.Collapsed;
        }
    }
}
