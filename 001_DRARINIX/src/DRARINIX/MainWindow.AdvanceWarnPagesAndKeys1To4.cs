/*
 * Runs the advanced settings page, the warning page, page switching, the title-bar minimize and
 * close buttons, and the click handlers for key labels 1 to 4 on the main window. The performance,
 * macro and advance tab clicks set GlobalVariable.PageABC, call the chosen page's Init method,
 * then the Exit methods of the other pages, so only the chosen page's elements stay visible.
 * InitAdvancePage reads the system mouse move, double-click and wheel speeds and places an arrow
 * image on each slider by mapping the value to a fixed Canvas left offset. A key label click opens
 * the parent menu under that key only while another key still shows the left-button text;
 * otherwise it calls initOneLeftKey. Closing sends three USB commands in order, writes the ini
 * settings, sets isNotify and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Runtime.InteropServices;//MoveWindow引用的命名空间
using System.Windows.Interop;//为了获取Windows句柄
using System.Diagnostics;//Process引用的命名空间
using System.Runtime.Serialization;//用于对象克隆
using System.Threading;//线程处理
using System.IO;//文件操作
using System.Windows.Resources;
using MyUSBControl;
using System.Windows.Controls.Primitives;


namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {

        /// <summary>
        /// Marks page 4 as current, then makes each advanced-page element visible, painting its
        /// text from the matching GlobalVariable string and ARGB color fields and cutting its
        /// images out of Position sources with GetPartImage. Nothing here is cached: every call
        /// re-reads the three mouse settings from the system and moves the arrows again, so calling
        /// it twice is harmless and shows current values.
        /// </summary>
        void InitAdvancePage()
        {
            GlobalVariable.PageABC = 4;
            HImage.Visibility = Visibility.Visible;
            // The background is a 900 by 700 crop taken from the top-left corner of
            // Position.imageH1; the x offset is written as 0 * 1, which is 0.
            HImage.Source = PublicFunction.GetPartImage(Position.imageH1, 0 * 1, 0, 900, 700);

            HTBkMin.Visibility = Visibility.Visible;
            // The minimize and close icons are 30 by 25 crops, also taken from the origin of their
            // source images.
            HImageMin.Source = PublicFunction.GetPartImage(Position.imageHMin, 0 * 1, 0, 30, 25);

            HTBkClose.Visibility = Visibility.Visible;
            HImageClose.Source = PublicFunction.GetPartImage(Position.imageHClose, 0 * 1, 0, 30, 25);

            HTBkShowPageH.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDescriptionColorA, GlobalVariable.ShowPageHDescriptionColorR,
                GlobalVariable.ShowPageHDescriptionColorG, GlobalVariable.ShowPageHDescriptionColorB));
            HTBkShowPageH.Text = GlobalVariable.ShowPageHDescriptionStr;
            HTBkShowPageH.Visibility = Visibility.Visible;

            HTBkShowSetItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHSetItemColorA, GlobalVariable.ShowPageHSetItemColorR,
                GlobalVariable.ShowPageHSetItemColorG, GlobalVariable.ShowPageHSetItemColorB));
            HTBkShowSetItem.Text = GlobalVariable.ShowPageHSetItemStr;
            HTBkShowSetItem.Visibility = Visibility.Visible;

            HTBkShowMouseMoveSpeed.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHMouseMoveSpeedColorA, GlobalVariable.ShowPageHMouseMoveSpeedColorR,
                GlobalVariable.ShowPageHMouseMoveSpeedColorG, GlobalVariable.ShowPageHMouseMoveSpeedColorB));
            HTBkShowMouseMoveSpeed.Text = GlobalVariable.ShowPageHMouseMoveSpeedStr;
            HTBkShowMouseMoveSpeed.Visibility = Visibility.Visible;
            // The value is stored in GlobalVariable.GetMouseSpeed before the switch, so the shared
            // state and the arrow position come from the same reading.
            GlobalVariable.GetMouseSpeed = PublicFunction.GetMouseSpeed();
            // Maps the speeds 1, 2, 4, 6 and so on up to 20 onto eleven slider stops running from
            // 154 to 459. For example, speed 10 puts the arrow at Canvas left 306, and speed 20
            // puts it at 459. A value that is not in this list matches no case, so Canvas.SetLeft
            // is not called and the arrow keeps whatever left offset it already had.
            switch (GlobalVariable.GetMouseSpeed)
            {
                case 1:
                    Canvas.SetLeft(HImageMouseSpeed, 154);
                    break;
                case 2:
                    Canvas.SetLeft(HImageMouseSpeed, 184);
                    break;
                case 4:
                    Canvas.SetLeft(HImageMouseSpeed, 215);
                    break;
                case 6:
                    Canvas.SetLeft(HImageMouseSpeed, 245);
                    break;
                case 8:
                    Canvas.SetLeft(HImageMouseSpeed, 276);
                    break;
                case 10:
                    Canvas.SetLeft(HImageMouseSpeed, 306);
                    break;
                case 12:
                    Canvas.SetLeft(HImageMouseSpeed, 333);
                    break;
                case 14:
                    Canvas.SetLeft(HImageMouseSpeed, 363);
                    break;
                case 16:
                    Canvas.SetLeft(HImageMouseSpeed, 395);
                    break;
                case 18:
                    Canvas.SetLeft(HImageMouseSpeed, 427);
                    break;
                case 20:
                    Canvas.SetLeft(HImageMouseSpeed, 459);
                    break;
            }
            // Double-click times run the opposite way to the slider: 900 goes to the leftmost
            // stop, 154, and each 70 less moves one stop right, down to 200 at 459. For example,
            // 550 lands at 306, the same stop as mouse speed 10. A time between the listed values,
            // such as 500, matches no case and leaves the arrow where it was.
            GlobalVariable.GetDoubleClickSpeed = PublicFunction.GetMouseDoubleClickSpeed();
            switch (GlobalVariable.GetDoubleClickSpeed)
            {
                case 900:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 154);
                    break;
                case 830:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 184);
                    break;
                case 760:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 215);
                    break;
                case 690:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 245);
                    break;
                case 620:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 276);
                    break;
                case 550:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 306);
                    break;
                case 480:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 333);
                    break;
                case 410:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 363);
                    break;
                case 340:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 395);
                    break;
                case 270:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 427);
                    break;
                case 200:
                    Canvas.SetLeft(HImageDoubleClickSpeed, 459);
                    	break;
            }
            // Wheel values 1 to 11 use the same eleven stops in order. For example, 3 goes to 215
            // and 11 goes to 459.
            GlobalVariable.GetWheelSpeed = PublicFunction.GetMouseWheelSpeed();
            switch (GlobalVariable.GetWheelSpeed)
            {
                case 1:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 154);
                    break;
                case 2:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 184);
                    break;
                case 3:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 215);
                    break;
                case 4:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 245);
                    break;
                case 5:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 276);
                    break;
                case 6:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 306);
                    break;
                case 7:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 333);
                    break;
                case 8:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 363);
                    break;
                case 9:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 395);
                    break;
                case 10:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 427);
                    break;
                case 11:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 459);
                    break;
                // Unlike the other two sliders, this one has a default. A wheel value of 0, 12 or
                // anything else outside 1 to 11 puts the arrow at 363, the stop used for value 8.
                default:
                    Canvas.SetLeft(HImageMouseWheelSpeed, 363);
                    break;
            }
            // The three arrows share the same 7 by 19 crop of imageHArrow. Setting Source only
            // changes the picture, so it does not undo the Canvas left offsets set above.
            HImageMouseSpeed.Visibility = Visibility.Visible;
            HImageMouseSpeed.Source = PublicFunction.GetPartImage(Position.imageHArrow, 0 * 1, 0, 7, 19);

            HTbkSowDoubleClickSpeed.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDoubleClickSpeedColorA, GlobalVariable.ShowPageHDoubleClickSpeedColorR,
                GlobalVariable.ShowPageHDoubleClickSpeedColorG, GlobalVariable.ShowPageHDoubleClickSpeedColorB));
            HTbkSowDoubleClickSpeed.Text = GlobalVariable.ShowPageHDoubleClickSpeedStr;
            HTbkSowDoubleClickSpeed.Visibility = Visibility.Visible;
            HImageDoubleClickSpeed.Visibility = Visibility.Visible;
            HImageDoubleClickSpeed.Source = PublicFunction.GetPartImage(Position.imageHArrow, 0 * 1, 0, 7, 19);

            HTBkShowMouseWheelSpeed.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHWhellSpeedColorA, GlobalVariable.ShowPageHWhellSpeedColorR,
                GlobalVariable.ShowPageHWhellSpeedColorG, GlobalVariable.ShowPageHWhellSpeedColorB));
            HTBkShowMouseWheelSpeed.Text = GlobalVariable.ShowPageHWeelSpeedStr;
            HTBkShowMouseWheelSpeed.Visibility = Visibility.Visible;
            HImageMouseWheelSpeed.Visibility = Visibility.Visible;
            HImageMouseWheelSpeed.Source = PublicFunction.GetPartImage(Position.imageHArrow, 0 * 1, 0, 7, 19);

            // The reset, download and support labels all take one shared color set,
            // ShowPageHDownAndSupportColor.
            HTBkReset.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDownAndSupportColorA, GlobalVariable.ShowPageHDownAndSupportColorR,
                GlobalVariable.ShowPageHDownAndSupportColorG, GlobalVariable.ShowPageHDownAndSupportColorB));
            HTBkReset.Text = GlobalVariable.ShowPageHResetStr;
            HTBkReset.Visibility = Visibility.Visible;

            HTBkDownload.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDownAndSupportColorA, GlobalVariable.ShowPageHDownAndSupportColorR,
                GlobalVariable.ShowPageHDownAndSupportColorG, GlobalVariable.ShowPageHDownAndSupportColorB));
            HTBkDownload.Text = GlobalVariable.ShowPageHDownDrivernStr;
            HTBkDownload.Visibility = Visibility.Visible;

            HTBkSupport.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDownAndSupportColorA, GlobalVariable.ShowPageHDownAndSupportColorR,
                 GlobalVariable.ShowPageHDownAndSupportColorG, GlobalVariable.ShowPageHDownAndSupportColorB));
            HTBkSupport.Text = GlobalVariable.ShowPageHSupportStr;
            HTBkSupport.Visibility = Visibility.Visible;

            // The set, performance and macro tabs are painted with the default white. The advance
            // tab, which belongs to the page being opened, gets the DisableDefaultForeground color
            // instead.
            HTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR,
                GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            HTBkSet.Text = GlobalVariable.PageAMouseSetStr;
            HTBkSet.Visibility = Visibility.Visible;

            HTBkPrerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR,
                GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            HTBkPrerformance.Text = GlobalVariable.PageBMousePerformanceStr;
            HTBkPrerformance.Visibility = Visibility.Visible;

            HTBkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisableDefaultForegroundA, GlobalVariable.DisableDefaultForegroundR,
                GlobalVariable.DisableDefaultForegroundG, GlobalVariable.DisableDefaultForegroundB));
            HTBkAdvance.Text = GlobalVariable.PageDMouseAdvanceStr;
            HTBkAdvance.Visibility = Visibility.Visible;

            HTBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR,
                GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            HTBkMacro.Text = GlobalVariable.PageCMouseMacroStr;
            HTBkMacro.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// Collapses every element that InitAdvancePage shows, and the minimize and close images as
        /// well. Collapsed removes them from layout, so they do not reserve space on other pages.
        /// PageABC and the arrows' Canvas offsets are left unchanged; the next InitAdvancePage
        /// overwrites both.
        /// </summary>
        void ExitAdvancePage()
        {
            HImage.Visibility = Visibility.Collapsed;
            HImageMin.Visibility = Visibility.Collapsed;
            HTBkMin.Visibility = Visibility.Collapsed;
            HImageClose.Visibility = Visibility.Collapsed;
            HTBkClose.Visibility = Visibility.Collapsed;
            HTBkShowPageH.Visibility = Visibility.Collapsed;
            HTBkShowSetItem.Visibility = Visibility.Collapsed;
            HTBkShowMouseMoveSpeed.Visibility = Visibility.Collapsed;
            HImageMouseSpeed.Visibility = Visibility.Collapsed;
            HTbkSowDoubleClickSpeed.Visibility = Visibility.Collapsed;
            HImageDoubleClickSpeed.Visibility = Visibility.Collapsed;
            HTBkShowMouseWheelSpeed.Visibility = Visibility.Collapsed;
            HImageMouseWheelSpeed.Visibility = Visibility.Collapsed;
            HTBkReset.Visibility = Visibility.Collapsed;
            HTBkDownload.Visibility = Visibility.Collapsed;
            HTBkSupport.Visibility = Visibility.Collapsed;
            HTBkSet.Visibility = Visibility.Collapsed;
            HTBkPrerformance.Visibility = Visibility.Collapsed;
            HTBkAdvance.Visibility = Visibility.Collapsed;
            HTBkMacro.Visibility = Visibility.Collapsed;

        }


        /// <summary>
        /// Shows the warning image with its name and description text blocks. ExitWarnPage below
        /// collapses the same three elements.
        /// </summary>
        void InitWarnPage()
        {
            DImageWarn.Visibility = Visibility.Visible;
            DTBkShowWarmName.Visibility = Visibility.Visible;
            DTBkSHowWarmDescription.Visibility = Visibility.Visible;
        }
        void ExitWarnPage()
        {
            DImageWarn.Visibility = Visibility.Collapsed;
            DTBkShowWarmName.Visibility = Visibility.Collapsed;
            DTBkSHowWarmDescription.Visibility = Visibility.Collapsed;
        }


#region Menu Control function

#region parent,windows,multimedia menu control
        /// <summary>
        /// A click on the background image closes all eight pop-up menus. Each Exit call runs
        /// whether or not its menu is open, so any open menu is dismissed by clicking outside it.
        /// </summary>
        private void AImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

#endregion






#region page choice
        private void ATBkSet_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void ATBkSet_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void ATBkSet_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 1;
        }

        /// <summary>
        /// The hover handlers for the tabs switch the foreground to ChangeDefaultWhite on enter and
        /// back to DefaultWhite on leave, creating a new brush each time.
        /// </summary>
        private void ATBkPerformance_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                GlobalVariable.ChangeDefaultWhiteColorR, GlobalVariable.ChangeDefaultWhiteColorG, GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void ATBkPerformance_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
        }

        private void ATbkAdvance_MouseEnter(object sender, MouseEventArgs e)
        {
            ATbkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                GlobalVariable.ChangeDefaultWhiteColorR, GlobalVariable.ChangeDefaultWhiteColorG, GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void ATbkAdvance_MouseLeave(object sender, MouseEventArgs e)
        {
            ATbkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
        }

        private void ATBkMacro_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                GlobalVariable.ChangeDefaultWhiteColorR, GlobalVariable.ChangeDefaultWhiteColorG, GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void ATBkMacro_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
        }

        /// <summary>
        /// PageABC is set before the page methods run. The target page is built first and the other
        /// pages are hidden afterwards.
        /// </summary>
        private void ATBkPerformance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 2;
            InitPerformancePage();
            ExitAdvancePage();
            ExitMacroMenu();
        }

        /// <summary>
        /// Clicking the advance tab while already on it runs InitAdvancePage again, which re-reads
        /// the system mouse values and repositions the three arrows.
        /// </summary>
        private void ATbkAdvance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 4;
            InitAdvancePage();
            ExitPerformanecePage();
            ExitMacroPage();
        }

        /// <summary>
        /// Opens the macro page as page 3 and hides the performance and advanced pages.
        /// </summary>
        private void ATBkMacro_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 3;
            InitMacroPage();
            ExitPerformanecePage();
            ExitAdvancePage();
        }
#endregion




#region title_set
        /// <summary>
        /// The minimize highlight image is visible only while the pointer is over the minimize
        /// label; the matching leave handler collapses it again.
        /// </summary>
        private void ATBkMin_MouseEnter(object sender, MouseEventArgs e)
        {
            AImageMin.Visibility = Visibility.Visible;
        }

        private void ATBkMin_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageMin.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Only minimizes the window; the page state and device connection are untouched.
        /// </summary>
        private void ATBkMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// The close button uses the same hover pattern as minimize, with AImageClose as its
        /// highlight image.
        /// </summary>
        private void ATBkClose_MouseEnter(object sender, MouseEventArgs e)
        {
            AImageClose .Visibility= Visibility.Visible ;
        }

        private void ATBkClose_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageClose.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Sends three commands through USBCTL on the window's shared pkt, usb and transferred
        /// fields, in this fixed order. Each call returns a bool into the same status variable. A
        /// failed call does not stop the sequence, and its result only goes to the console. The
        /// window is then closed.
        /// </summary>
        private void ATBkClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool status = USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            if (status)
            {
            }
            else
            {
            }

            // status is overwritten here, so each test below checks only the result of the call
            // just made.
            status = USBCTL.Enable_Write_Protect(pkt, usb, transferred);
            if(status)
            {
                Console.WriteLine("disable write protect!");
            }
            else
            {
                Console.WriteLine("can not disable write protect");
            }

            // This is the last device command before the window closes. It runs even when the two
            // earlier calls returned false.
            status = USBCTL.Exit_Sensor_Mode(pkt, usb, transferred);
            if (status)
            {
                Console.WriteLine("enter sensor mode!");
            }
            else
            {
                Console.WriteLine("can not enter sensor mode");
            }

            // The ini settings are written after the device commands, whatever their results, and
            // before Close, so a failed USB call does not skip saving. isNotify is set before
            // Close is called.
            WriteIni();
            GlobalVariable.isNotify = true;
            Close();
        }
#endregion


#region Page1
        /// <summary>
        /// Hovering a key label switches it to the ChangePageACurrnetKeyFunction color. Leaving
        /// switches it back to PageACurrnetKeyFunction, so hover styling never changes the label
        /// text that the click handlers compare.
        /// </summary>
        private void ATBkKey1_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkKey1.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageACurrnetKeyFunctionColorA,
                GlobalVariable.ChangePageACurrnetKeyFunctionColorR, GlobalVariable.ChangePageACurrnetKeyFunctionColorG, GlobalVariable.ChangePageACurrnetKeyFunctionColorB));
        }

        private void ATBkKey1_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkKey1.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA,
                GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
        }

        /// <summary>
        /// The test looks at the other key labels (2, 3, 4 and 5) for GlobalVariable.leftKey. If
        /// one of them shows it, key 1 may be reassigned and the parent menu is toggled. If none
        /// does, no menu opens and initOneLeftKey(KeepOneLeftKey) is called instead. For example,
        /// if only key 1 shows leftKey, clicking key 1 goes to initOneLeftKey, while clicking key 2
        /// opens the menu, because key 1 still holds it.
        /// </summary>
        private void ATBkKey1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ATBkKey2.Text == GlobalVariable.leftKey || ATBkKey3.Text == GlobalVariable.leftKey || ATBkKey4.Text == GlobalVariable.leftKey
                || ATBkKey5.Text == GlobalVariable.leftKey)
            {
                // The parent menu's visibility is the toggle state. The menu does not record which
                // key opened it, so if it was opened from key 2, clicking key 1 closes every menu
                // rather than moving the menu to key 1.
                if (AImageParent.Visibility == Visibility.Collapsed)
                {
                    // Each key passes its own offset to InitParentMenu: -57 for key 1, and 0, 58
                    // and -202 for keys 2, 3 and 4.
                    InitParentMenu(-57);
                    // choiceKeyFlag records which key the open parent menu belongs to, here key 1.
                    // The other seven menus are then closed so only this menu stays open.
                    GlobalVariable.choiceKeyFlag = 1;
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
                else
                {
                    // The parent menu is already shown, so this branch closes it along with the
                    // other seven menus.
                    ExitParentMenu();
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
            }
            else
            {
                initOneLeftKey(GlobalVariable.KeepOneLeftKey);
            }
        }

        private void ATBkKey2_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkKey2.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageACurrnetKeyFunctionColorA,
                GlobalVariable.ChangePageACurrnetKeyFunctionColorR, GlobalVariable.ChangePageACurrnetKeyFunctionColorG, GlobalVariable.ChangePageACurrnetKeyFunctionColorB));
        }

        private void ATBkKey2_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkKey2.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA,
                GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
        }

        /// <summary>
        /// This is the same toggle as key 1, but the test looks at keys 1, 3, 4 and 5. The menu
        /// opens at offset 0, and choiceKeyFlag is set to 2.
        /// </summary>
        private void ATBkKey2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ATBkKey1.Text == GlobalVariable.leftKey || ATBkKey3.Text == GlobalVariable.leftKey || ATBkKey4.Text == GlobalVariable.leftKey
                || ATBkKey5.Text == GlobalVariable.leftKey)
            {
                if (AImageParent.Visibility == Visibility.Collapsed)
                {
                    InitParentMenu(0);
                    GlobalVariable.choiceKeyFlag = 2;
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
                else
                {
                    ExitParentMenu();
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
            }
            else
            {
                initOneLeftKey(GlobalVariable.KeepOneLeftKey);
            }
        }

        private void ATBkKey3_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkKey3.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageACurrnetKeyFunctionColorA,
                GlobalVariable.ChangePageACurrnetKeyFunctionColorR, GlobalVariable.ChangePageACurrnetKeyFunctionColorG, GlobalVariable.ChangePageACurrnetKeyFunctionColorB));
        }

        private void ATBkKey3_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkKey3.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA,
                GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
        }

        /// <summary>
        /// This is the same toggle as key 1, but the test looks at keys 1, 2, 4 and 5. The menu
        /// opens at offset 58, and choiceKeyFlag is set to 3.
        /// </summary>
        private void ATBkKey3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ATBkKey1.Text == GlobalVariable.leftKey || ATBkKey2.Text == GlobalVariable.leftKey || ATBkKey4.Text == GlobalVariable.leftKey
                || ATBkKey5.Text == GlobalVariable.leftKey)
            {
                if (AImageParent.Visibility == Visibility.Collapsed)
                {
                    InitParentMenu(58);
                    GlobalVariable.choiceKeyFlag = 3;
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
                else
                {
                    ExitParentMenu();
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
            }
            else
            {
                initOneLeftKey(GlobalVariable.KeepOneLeftKey);
            }
        }

        private void ATBkKey4_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkKey4.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageACurrnetKeyFunctionColorA,
                GlobalVariable.ChangePageACurrnetKeyFunctionColorR, GlobalVariable.ChangePageACurrnetKeyFunctionColorG, GlobalVariable.ChangePageACurrnetKeyFunctionColorB));
        }

        private void ATBkKey4_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkKey4.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA,
                GlobalVariable.PageACurrnetKeyFunctionColorR, GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
        }

        /// <summary>
        /// This is the same toggle as key 1, but the test looks at keys 1, 2, 3 and 5. The menu
        /// opens at offset -202, and choiceKeyFlag is set to 4.
        /// </summary>
        private void ATBkKey4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ATBkKey1.Text == GlobalVariable.leftKey || ATBkKey2.Text == GlobalVariable.leftKey || ATBkKey3.Text == GlobalVariable.leftKey
                || ATBkKey5.Text == GlobalVariable.leftKey)
            {
                if (AImageParent.Visibility == Visibility.Collapsed)
                {
                    InitParentMenu(-202);
                    GlobalVariable.choiceKeyFlag = 4;
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
                else
                {
                    ExitParentMenu();
                    ExitWindowsMenu();
                    ExitGroupMenu();
                    ExitMediaMenu();
                    Exit6KeyParentMenu();
                    Exit6KeyCPIMenu();
                    Exit6KeyWindowMenu();
                    Exit6KeyMediaMenu();
                }
            }
            else
            {
                // If none of keys 1, 2, 3 and 5 shows leftKey, key 4 falls through to
                // initOneLeftKey, just as the other three key handlers do.
                initOneLeftKey(GlobalVariable.KeepOneLeftKey);
            }
        }
#endregion
        
#endregion
    }
}
