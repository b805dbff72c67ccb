/*
 * Handles mouse input for three groups of controls: the RGB lighting mode menu, the four DPI gear
 * selectors, and the 4×4 grid of colour swatches. Mode buttons change their brushes on hover and
 * record GlobalVariable.RGBMode on press. On release they pause rTimer, send one fixed register
 * sequence over USB, close the menu, copy their caption to BTBkChoiceRGB and save the mode text
 * under section "Configure5". Gear buttons set GlobalVariable.ChoiceDPIGearFlag. A colour swatch's
 * release reads that flag to decide which of the four DPI colour registers and set1..set4 fields
 * it updates, so a gear should be chosen before a swatch is clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.ServiceProcess;
using libusbK;
using static libusbK.UsbK;
using System.Media;
namespace DRARINIX
{
    /// <summary>
    /// Mainwindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Press handler for the breathing entry. It only records the choice; the USB write happens
        /// in the matching Up handler below.
        /// </summary>
        private void BTBkOpenRGB_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // RGBMode records the chosen mode on press: 0 breathing, 1 off, 2 always on, 3
            // six-colour, 4 twelve-colour, 5 the 768-colour cycle. The device is written only on
            // button release.
            GlobalVariable.RGBMode = GlobalVariable.RGBModeIsOpen;
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Applies breathing mode to the device. Each mode Up handler in this file follows the same
        /// order: pause rTimer, USB register sequence, close menu, update caption, restart rTimer,
        /// persist to ini.
        /// </summary>
        private void BTBkOpenRGB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // rTimer stays stopped for the whole register sequence and the menu update, and is
            // restarted only after the sensor is back in Bank 0.
            rTimer.Stop();

            bool j = false;
            // Enter sensor mode and clear write protection first, then switch to Bank 1, which
            // holds the LED mode register. The Bank 1 write is only attempted after these two
            // steps.
            j = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_Segment_Cycle_Register(pkt, usb, transferred);
            // Every handler in this file that enters Bank 1 returns to Bank 0 before it finishes.
            // The colour handlers below enter Bank 1 on their own and also rely on starting from
            // Bank 0.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            ExitRGBModeMenu();
            // The menu header takes the selected item's own caption, so the shown label always
            // matches the item that was released.
            BTBkChoiceRGB.Text = BTBkOpenRGB.Text;
            rTimer.Start();
            // The stored value is a literal that differs for each mode handler ("LED Breathing",
            // "LED OFF", "LED always ON", "6 Cycles", "12 Cycles", "768 Cycles"), not the numeric
            // RGBMode.
            IniFile.INI.WriteServiceIni("Configure5", "RGBMode", "LED Breathing");
        }

        /// <summary>
        /// Hover highlight for a menu item, using the ChangePage… foreground and background colour
        /// sets from GlobalVariable.
        /// </summary>
        private void BTBkCloseRGB_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkCloseRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseColorA, GlobalVariable.ChangePageBRGBOpenOrCloseColorR, GlobalVariable.ChangePageBRGBOpenOrCloseColorG, GlobalVariable.ChangePageBRGBOpenOrCloseColorB));
            BTBkCloseRGB.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorA, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorR, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorG, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorB));
        }

        /// <summary>
        /// Restores the normal PageB… foreground. Setting Background to null, rather than to a
        /// colour, leaves the item with no fill of its own, so whatever lies behind it shows
        /// through.
        /// </summary>
        private void BTBkCloseRGB_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkCloseRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB));
            BTBkCloseRGB.Background = null;
        }

        /// <summary>
        /// Records the off mode on press; nothing is sent to the device until release.
        /// </summary>
        private void BTBkCloseRGB_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RGBMode = GlobalVariable.RGBModeIsClose;
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Same sequence as the breathing handler. The only differences are the Bank 1 register
        /// written (close cycle), the caption copied and the ini text "LED OFF".
        /// </summary>
        private void BTBkCloseRGB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();

            bool j = false;
            j = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            // This is the one step that differs between the mode handlers. Everything before and
            // after it must stay in the same order for the other five handlers to behave the same
            // way.
            j = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Close_Cycle_Register(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            ExitRGBModeMenu();
            BTBkChoiceRGB.Text = BTBkCloseRGB.Text;
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "RGBMode", "LED OFF");
        }

        /// <summary>
        /// Hover styling identical to the other mode items. It uses the ChangePage… colour set,
        /// which the Leave handler undoes.
        /// </summary>
        private void BTBkAlwaysOn_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkAlwaysOn.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseColorA, GlobalVariable.ChangePageBRGBOpenOrCloseColorR, GlobalVariable.ChangePageBRGBOpenOrCloseColorG, GlobalVariable.ChangePageBRGBOpenOrCloseColorB));
            BTBkAlwaysOn.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorA, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorR, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorG, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorB));
        }

        private void BTBkAlwaysOn_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkAlwaysOn.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB));
            BTBkAlwaysOn.Background = null;
        }

        /// <summary>
        /// Records the always-on mode on press.
        /// </summary>
        private void BTBkAlwaysOn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RGBMode = GlobalVariable.RGBModeIsAlwaysOn;
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Writes the always-on register inside the same Bank 1 window and saves "LED always ON".
        /// </summary>
        private void BTBkAlwaysOn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();

            bool j = false;
            j = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Always_On_Register(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            ExitRGBModeMenu();
            BTBkChoiceRGB.Text = BTBkAlwaysOn.Text;
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "RGBMode", "LED always ON");
        }

        /// <summary>
        /// Hover styling for the six-colour cycle item.
        /// </summary>
        private void BTBk6ColorCycle_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBk6ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseColorA, GlobalVariable.ChangePageBRGBOpenOrCloseColorR, GlobalVariable.ChangePageBRGBOpenOrCloseColorG, GlobalVariable.ChangePageBRGBOpenOrCloseColorB));
            BTBk6ColorCycle.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorA, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorR, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorG, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorB));
        }

        /// <summary>
        /// Reverts the six-colour item to its normal foreground and removes its hover background.
        /// </summary>
        private void BTBk6ColorCycle_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBk6ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB));
            BTBk6ColorCycle.Background = null;

        }

        /// <summary>
        /// Records the six-colour cycle mode on press.
        /// </summary>
        private void BTBk6ColorCycle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RGBMode = GlobalVariable.RGBModeIs6ColorCycle;
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Writes the breath and six-colour cycle register and saves "6 Cycles" once the caption
        /// has been updated.
        /// </summary>
        private void BTBk6ColorCycle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();
            bool j = false;
            j = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_6Color_Cycle_Register(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            ExitRGBModeMenu();
            BTBkChoiceRGB.Text = BTBk6ColorCycle.Text;
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "RGBMode", "6 Cycles");
        }

        /// <summary>
        /// Hover styling for the twelve-colour cycle item.
        /// </summary>
        private void BTBk12ColorCycle_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBk12ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseColorA, GlobalVariable.ChangePageBRGBOpenOrCloseColorR, GlobalVariable.ChangePageBRGBOpenOrCloseColorG, GlobalVariable.ChangePageBRGBOpenOrCloseColorB));
            BTBk12ColorCycle.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorA, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorR, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorG, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorB));
        }

        private void BTBk12ColorCycle_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBk12ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB));
            BTBk12ColorCycle.Background = null;
        }

        /// <summary>
        /// Records the twelve-colour cycle mode on press.
        /// </summary>
        private void BTBk12ColorCycle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RGBMode = GlobalVariable.RGBModeIs12ColorCycle;
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Same register sequence with the twelve-colour cycle register. The ini value is "12
        /// Cycles".
        /// </summary>
        private void BTBk12ColorCycle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();

            bool j = false;
            j = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_12Color_Cycle_Register(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            ExitRGBModeMenu();
            BTBkChoiceRGB.Text = BTBk12ColorCycle.Text;
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "RGBMode", "12 Cycles");
        }

        /// <summary>
        /// Hover styling for the 768-colour cycle item.
        /// </summary>
        private void BTBk768ColorCycle_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBk768ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseColorA, GlobalVariable.ChangePageBRGBOpenOrCloseColorR, GlobalVariable.ChangePageBRGBOpenOrCloseColorG, GlobalVariable.ChangePageBRGBOpenOrCloseColorB));
            BTBk768ColorCycle.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorA, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorR, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorG, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorB));
        }

        private void BTBk768ColorCycle_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBk768ColorCycle.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB));
            BTBk768ColorCycle.Background = null;
        }

        /// <summary>
        /// Records the 768-colour cycle mode on press.
        /// </summary>
        private void BTBk768ColorCycle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RGBMode = GlobalVariable.RGBModeIs768ColorCycle;
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Same register sequence with the 768-colour cycle register. The ini value is "768
        /// Cycles".
        /// </summary>
        private void BTBk768ColorCycle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();

            bool j = false;
            j = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            j = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_768Color_Cycle_Register(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            ExitRGBModeMenu();
            BTBkChoiceRGB.Text = BTBk768ColorCycle.Text;
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "RGBMode", "768 Cycles");
        }

        /// <summary>
        /// Gear buttons change only their foreground on hover. Unlike the mode menu items, they get
        /// no background brush, so Leave has nothing to clear.
        /// </summary>
        private void BTBkChoiceDPI1_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI1.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceDPIGearColorA, GlobalVariable.ChangePageBChoiceDPIGearColorR, GlobalVariable.ChangePageBChoiceDPIGearColorG, GlobalVariable.ChangePageBChoiceDPIGearColorB));

        }

        /// <summary>
        /// Returns gear 1's text to the normal PageBChoiceDPIGear colour.
        /// </summary>
        private void BTBkChoiceDPI1_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI1.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA, GlobalVariable.PageBChoiceDPIGearColorR, GlobalVariable.PageBChoiceDPIGearColorG, GlobalVariable.PageBChoiceDPIGearColorB));
        }

        /// <summary>
        /// Selecting a gear happens on press, not release. Exactly one of the four BImageChoiceDPI
        /// markers is made visible, and ChoiceDPIGearFlag gets the gear number that the colour
        /// handlers switch on.
        /// </summary>
        private void BTBkChoiceDPI1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            BImageChoiceDPI1.Visibility = Visibility.Visible;
            BImageChoiceDPI2.Visibility = Visibility.Collapsed;
            BImageChoiceDPI3.Visibility = Visibility.Collapsed;
            BImageChoiceDPI4.Visibility = Visibility.Collapsed;
            GlobalVariable.ChoiceDPIGearFlag = 1;

            // rTimer is stopped and nTimer started here. Neither Up handler for the gears touches
            // them, so rTimer runs again only after a later handler in this file restarts it, for
            // example a colour or mode release.
            rTimer.Stop();
            nTimer.Start();


        }

        /// <summary>
        /// Intentionally empty: the gear choice is completed in the press handler.
        /// </summary>
        private void BTBkChoiceDPI1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void BTBkChoiceDPI2_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI2.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceDPIGearColorA, GlobalVariable.ChangePageBChoiceDPIGearColorR, GlobalVariable.ChangePageBChoiceDPIGearColorG, GlobalVariable.ChangePageBChoiceDPIGearColorB));
        }

        private void BTBkChoiceDPI2_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI2.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA, GlobalVariable.PageBChoiceDPIGearColorR, GlobalVariable.PageBChoiceDPIGearColorG, GlobalVariable.PageBChoiceDPIGearColorB));
        }

        /// <summary>
        /// Same as gear 1, but it shows the second marker and sets the flag to 2.
        /// </summary>
        private void BTBkChoiceDPI2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            BImageChoiceDPI1.Visibility = Visibility.Collapsed;
            BImageChoiceDPI2.Visibility = Visibility.Visible;
            BImageChoiceDPI3.Visibility = Visibility.Collapsed;
            BImageChoiceDPI4.Visibility = Visibility.Collapsed;
            GlobalVariable.ChoiceDPIGearFlag = 2;

            rTimer.Stop();
            nTimer.Start();
        }

        private void BTBkChoiceDPI2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void BTBkChoiceDPI3_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI3.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceDPIGearColorA, GlobalVariable.ChangePageBChoiceDPIGearColorR, GlobalVariable.ChangePageBChoiceDPIGearColorG, GlobalVariable.ChangePageBChoiceDPIGearColorB));
        }

        private void BTBkChoiceDPI3_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI3.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA, GlobalVariable.PageBChoiceDPIGearColorR, GlobalVariable.PageBChoiceDPIGearColorG, GlobalVariable.PageBChoiceDPIGearColorB));
        }

        /// <summary>
        /// Shows the third marker only and sets the flag to 3 for the colour handlers.
        /// </summary>
        private void BTBkChoiceDPI3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            BImageChoiceDPI1.Visibility = Visibility.Collapsed;
            BImageChoiceDPI2.Visibility = Visibility.Collapsed;
            BImageChoiceDPI3.Visibility = Visibility.Visible;
            BImageChoiceDPI4.Visibility = Visibility.Collapsed;
            GlobalVariable.ChoiceDPIGearFlag = 3;

            rTimer.Stop();
            nTimer.Start();
        }

        private void BTBkChoiceDPI3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void BTBkChoiceDPI4_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI4.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceDPIGearColorA, GlobalVariable.ChangePageBChoiceDPIGearColorR, GlobalVariable.ChangePageBChoiceDPIGearColorG, GlobalVariable.ChangePageBChoiceDPIGearColorB));
        }

        private void BTBkChoiceDPI4_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkChoiceDPI4.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA, GlobalVariable.PageBChoiceDPIGearColorR, GlobalVariable.PageBChoiceDPIGearColorG, GlobalVariable.PageBChoiceDPIGearColorB));
        }

        /// <summary>
        /// Shows the fourth marker only and sets the flag to 4. Flag values 1 to 4 are the only
        /// ones the colour switch acts on.
        /// </summary>
        private void BTBkChoiceDPI4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            BImageChoiceDPI1.Visibility = Visibility.Collapsed;
            BImageChoiceDPI2.Visibility = Visibility.Collapsed;
            BImageChoiceDPI3.Visibility = Visibility.Collapsed;
            BImageChoiceDPI4.Visibility = Visibility.Visible;
            GlobalVariable.ChoiceDPIGearFlag = 4;

            rTimer.Stop();
            nTimer.Start();
        }

        private void BTBkChoiceDPI4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Hides all sixteen swatch highlight images. Their names follow row then column of the 4×4
        /// grid (11 to 44). Each swatch's Leave handler calls this.
        /// </summary>
        private void SetColorImageCollapsed()
        {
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
        }

        /// <summary>
        /// Shows the highlight for swatch 11 and hides the other fifteen. The result is the same as
        /// calling SetColorImageCollapsed and then showing this one image.
        /// </summary>
        private void BTBkColor11_MouseEnter(object sender, MouseEventArgs e)
        {
            BImageColor11.Visibility = Visibility.Visible;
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
        }

        /// <summary>
        /// When the pointer leaves, no swatch highlight remains, whichever one was shown.
        /// </summary>
        private void BTBkColor11_MouseLeave(object sender, MouseEventArgs e)
        {
            SetColorImageCollapsed();
        }

        /// <summary>
        /// The press only stops the event from routing further; the colour is applied on release.
        /// </summary>
        private void BTBkColor11_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Applies swatch 11 to the gear chosen by ChoiceDPIGearFlag. Bank 1 is entered before the
        /// switch and Bank 0 restored after it. Unlike the mode handlers, this one does not call
        /// Enter_Sensor_Mode or Disable_Write_Protect.
        /// </summary>
        private void BTBkColor11_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();
            // Bank 1 is entered even when the flag matches no case. The later Bank 0 call
            // therefore always pairs with it.
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            bool j = false;
            byte s = 0;

            // The flag selects which register, GlobalVariable field, setN field and ini key are
            // updated. Only one gear changes per click.
            switch (GlobalVariable.ChoiceDPIGearFlag)
            {
                case 1:
                    // Because & binds tighter than |, this keeps the low four bits of set1 and
                    // clears the high four; swatch 11's code 0x00 sets nothing. Example: set1 =
                    // 0x5A gives 0x0A.
                    s = (byte)(set1 & 0x0f | 0x00);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, s);
                    // The same byte goes to both DPI1Color and set1, so the next swatch click
                    // starts from the value just written. It keeps the low nibble that the mask
                    // preserves.
                    GlobalVariable.DPI1Color = s;
                    set1 = s;
                    // The ini stores the button number "11", not the byte that was written. The
                    // byte itself is kept in GlobalVariable.DPI1Color and set1.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "11");
                    break;
                case 2:
                    s = (byte)(set2 & 0x0f | 0x00);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, s);
                    GlobalVariable.DPI2Color = s;
                    set2 = s;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "11");
                    break;
                case 3:
                    s = (byte)(set3 & 0x0f | 0x00);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, s);
                    GlobalVariable.DPI3Color = s;
                    set3 = s;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "11");
                    break;
                case 4:
                    s = (byte)(set4 & 0x0f | 0x00);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, s);
                    GlobalVariable.DPI4Color = s;
                    set4 = s;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "11");
                    break;
                // With a flag outside 1 to 4, nothing is written, no fields or ini keys change and
                // j stays false.
                default:
                    break;
            }

            // A message is printed only when the register write reported success; a missing gear
            // choice also leaves j false.
            if (j)
            {
                Console.WriteLine("set color11 success");
            }
            // Returns to Bank 0 before restarting rTimer, matching the order used by the mode
            // handlers.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            rTimer.Start();
        }

        /// <summary>
        /// Shows the highlight for swatch 12 only; every other image in the grid is collapsed.
        /// </summary>
        private void BTBkColor12_MouseEnter(object sender, MouseEventArgs e)
        {
            BImageColor11.Visibility = Visibility.Collapsed;
            BImageColor12.Visibility = Visibility.Visible;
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
        }

        /// <summary>
        /// Clears all swatch highlights when the pointer leaves swatch 12.
        /// </summary>
        private void BTBkColor12_MouseLeave(object sender, MouseEventArgs e)
        {
            SetColorImageCollapsed();
        }

        /// <summary>
        /// Stops routing of the press; the device write waits for release.
        /// </summary>
        private void BTBkColor12_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;//路由事件是否已经被处理过
        }

        /// <summary>
        /// Same flow as swatch 11. The only difference is that the high four bits are set to 0x1
        /// before the byte is written to the selected gear's register.
        /// </summary>
        private void BTBkColor12_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            bool j = false;
            byte s = 0;

            switch (GlobalVariable.ChoiceDPIGearFlag)
            {
                case 1:
                    // Low nibble of set1 kept, high nibble forced to 1. Example: set1 = 0x0A gives
                    // (0x0A & 0x0F) | 0x10 = 0x1A, and a previous 0x5A also gives 0x1A.
                    s = (byte)(set1 & 0x0f | 0x10);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, s);
                    GlobalVariable.DPI1Color = s;
                    set1 = s;
                    // As for swatch 11, the ini records the swatch number "12", while the byte
                    // itself goes into DPI1Color and set1.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "12");
                    break;
                case 2:
                    s = (byte)(set2 & 0x0f | 0x10);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, s);
                    GlobalVariable.DPI2Color = s;
                    set2 = s;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "12");
                    break;
                case 3:
                    s = (byte)(set3 & 0x0f | 0x10);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, s);
                    GlobalVariable.DPI3Color = s;
                    set3 = s;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "12");
                    break;
                case 4:
                    s = (byte)(set4 & 0x0f | 0x10);
                    j = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, s);
                    GlobalVariable.DPI4Color = s;
                    set4 = s;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "12");
                    break;
                default:
                    break;
            }

            // Bank 0 is restored and rTimer restarted in every case, including when the flag
            // matched no gear. This handler prints no success message.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
    }
}
