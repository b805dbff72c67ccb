/*
 * Lets the user reassign the mouse key tracked at KeyStr index 5 (saved as "key6") to a Windows or
 * media action, and runs the close and minimize controls of a single-key capture menu. Each pick
 * handler sends a fixed USB sequence through USBCTL using the window's shared pkt, usb and
 * transferred fields: enter sensor mode, disable write protect, select bank 1, write the chosen
 * code to the CPI key function register, then return to bank 0. Afterwards it closes the menus and
 * updates the label, GlobalVariable.KeyStr[5] and GlobalVariable.CPIKeyFunc. Finally it writes a
 * text label to the service ini under Configure1/key6. Hover handlers swap between two
 * GlobalVariable colour sets. A keyboard hook handler shows the captured key, and the min/close
 * buttons stop that hook.
 */
using MyHook;
using MyUSBControl;
using libusbK;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.ServiceProcess;
using System.Windows.Input;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Sets the key to the Windows-menu entry at index 5. Every pick handler below follows this
        /// same order. The bank 1 register write comes only after sensor mode and write-protect
        /// removal, and bank 0 is selected again afterwards. Change all of them together if the
        /// sequence changes.
        /// </summary>
        private void ATBkCPIAsPageDown_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ret is overwritten by each later call, so only the register write's result reaches
            // the if below. The results of entering sensor mode and disabling write protect are
            // never examined.
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
                                    
            // The return value of the bank switch is not captured, so a failed switch does not
            // stop the register write that follows.
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            // GlobalVariable.CPIKeyAsPageDown is the code sent to the device. The same value is
            // copied into CPIKeyFunc further down, which keeps the in-memory state equal to what
            // was written.
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsPageDown);
            if(ret)
            {
            }
            else
            {
            }
            // Both branches above are empty, so bank 0 is selected again whether or not the write
            // succeeded. The sensor is therefore left on bank 0 when the handler returns.
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            

            // Closes the parent key menu and then the Windows submenu that held this entry. The
            // media handlers later in the file close the media submenu instead.
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();

            // The same Windows6KeyMenu entry feeds both the on-screen label and KeyStr[5]. The two
            // therefore stay identical. They are updated even when the USB write returned false,
            // because nothing branches on ret.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[5];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[5];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsPageDown;

            // The ini value is a fixed English string, not the Windows6KeyMenu text. Changing the
            // menu text does not change what is stored under Configure1/key6.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Next page");


        }

        /// <summary>
        /// Hover highlight uses the ChangePage… colour set for both foreground and background. A
        /// new brush is built from the four ARGB components on every enter.
        /// </summary>
        private void ATBkCPIAsShowDest_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsShowDest.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsShowDest.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the normal PageAChoice… foreground and clears the background to null. The entry
        /// then shows no highlight fill until the next hover.
        /// </summary>
        private void ATBkCPIAsShowDest_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsShowDest.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsShowDest.Background = null;
        }

        /// <summary>
        /// Sets the key to the Windows-menu entry at index 6, sending
        /// GlobalVariable.CPIKeyAsShowDest. It stores "Win+D" in the ini.
        /// </summary>
        private void ATBkCPIAsShowDest_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            // Only this write's result lands in ret; the earlier calls' results are replaced
            // before being checked.
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsShowDest);
            if(ret)
            {
            }
            else
            {
            }
            // Bank 0 is restored unconditionally, as in every pick handler.
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();

            // Index 6 of Windows6KeyMenu goes to both the label and KeyStr[5], one past the Page
            // Down entry.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[6];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[6];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsShowDest;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Win+D");
        }

        /// <summary>
        /// Same highlight pattern as the other entries: the ChangePage… colours while the pointer
        /// is over the entry.
        /// </summary>
        private void ATBkCPIAsMyComputer_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsMyComputer.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsMyComputer.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        private void ATBkCPIAsMyComputer_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsMyComputer.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsMyComputer.Background = null;
        }

        /// <summary>
        /// Sets the key to the Windows-menu entry at index 7. It stores "My Computer" in the ini.
        /// </summary>
        private void ATBkCPIAsMyComputer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            // The register code is the literal 250 rather than a GlobalVariable constant.
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,250);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();

            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[7];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[7];
            // CPIKeyFunc is set to the same literal 250. If the code sent at the register write
            // changes, this value must change with it or the saved state will disagree with the
            // device.
            GlobalVariable.CPIKeyFunc = 250;

            // Like the other handlers, the ini label is written even if the USB write failed.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "My Computer");
        }

        /// <summary>
        /// Hover enter for the Close Window entry: switches to the highlight colour set.
        /// </summary>
        private void ATBkCPIAsCloseWindow_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCloseWindow.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCloseWindow.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave: back to the normal foreground, with no background brush.
        /// </summary>
        private void ATBkCPIAsCloseWindow_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCloseWindow.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCloseWindow.Background = null;
        }

        /// <summary>
        /// Sets the key to the Windows-menu entry at index 8. It stores "Ctrl+W" in the ini.
        /// </summary>
        private void ATBkCPIAsCloseWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            // Literal 252 is sent here and repeated below for CPIKeyFunc. The two literals must be
            // kept equal.
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,252);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();

            // Index 8 is the last Windows6KeyMenu entry used in this file; the Windows entries
            // here use indices 5 through 8.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[8];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[8];
            GlobalVariable.CPIKeyFunc = 252;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Ctrl+W");

        }

        /// <summary>
        /// Hover enter for the first media entry; same colour set as the Windows entries.
        /// </summary>
        private void ATBkCPIAsPlayOrPause_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPlayOrPause.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPlayOrPause.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave restores the normal foreground and clears the background.
        /// </summary>
        private void ATBkCPIAsPlayOrPause_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPlayOrPause.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPlayOrPause.Background = null;
        }

        /// <summary>
        /// First of the media handlers. It sends GlobalVariable.CPIKeyAsPalyOrPause and labels the
        /// key with MediaMenu[0]. The media handlers use MediaMenu indices 0 through 6 in the order
        /// they appear in this file.
        /// </summary>
        private void ATBkCPIAsPlayOrPause_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsPalyOrPause);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            // Closes the media submenu rather than the Windows submenu, since this entry lives
            // there.
            Exit6KeyMediaMenu();

            ATBkCPIKey.Text = GlobalVariable.MediaMenu[0];
            GlobalVariable.KeyStr[5] = GlobalVariable.MediaMenu[0];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsPalyOrPause;

            // Stored ini label is "Play/Pause", independent of MediaMenu[0]'s text.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Play/Pause");
        }

        /// <summary>
        /// Hover enter for the Stop entry.
        /// </summary>
        private void ATBkCPIAsStop_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsStop.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsStop.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave for the Stop entry.
        /// </summary>
        private void ATBkCPIAsStop_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsStop.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsStop.Background = null;
        }

        /// <summary>
        /// Sets the key to MediaMenu[1] and sends CPIKeyAsStop. The USB sequence is the same as in
        /// the other handlers.
        /// </summary>
        private void ATBkCPIAsStop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsStop);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyMediaMenu();

            ATBkCPIKey.Text = GlobalVariable.MediaMenu[1];
            GlobalVariable.KeyStr[5] = GlobalVariable.MediaMenu[1];
            // CPIKeyFunc takes the same constant passed to the register write above.
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsStop;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Stop");
        }

        /// <summary>
        /// Hover enter for the UpMusic entry.
        /// </summary>
        private void ATBkCPIAsUpMusic_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsUpMusic.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsUpMusic.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave for the UpMusic entry.
        /// </summary>
        private void ATBkCPIAsUpMusic_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsUpMusic.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsUpMusic.Background = null;
        }

        /// <summary>
        /// Sets the key to MediaMenu[2] with CPIKeyAsUpMusic. The ini label written for it is "Next
        /// Track".
        /// </summary>
        private void ATBkCPIAsUpMusic_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsUpMusic);
            if(ret)
            {
            }
            else
            {
            }
            // Bank 0 is reselected even when the write above returned false.
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyMediaMenu();

            ATBkCPIKey.Text = GlobalVariable.MediaMenu[2];
            GlobalVariable.KeyStr[5] = GlobalVariable.MediaMenu[2];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsUpMusic;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Next Track");



        }

        /// <summary>
        /// Hover enter for the DownMusic entry.
        /// </summary>
        private void ATBkCPIAsDownMusic_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsDownMusic.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsDownMusic.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave for the DownMusic entry.
        /// </summary>
        private void ATBkCPIAsDownMusic_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsDownMusic.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsDownMusic.Background = null;
        }

        /// <summary>
        /// Sets the key to MediaMenu[3] with CPIKeyAsDownMusic. The ini label written for it is
        /// "Prev Track".
        /// </summary>
        private void ATBkCPIAsDownMusic_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsDownMusic);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyMediaMenu();

            // Label and KeyStr[5] share one source string, so they cannot drift apart within this
            // handler.
            ATBkCPIKey.Text = GlobalVariable.MediaMenu[3];
            GlobalVariable.KeyStr[5] = GlobalVariable.MediaMenu[3];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsDownMusic;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Prev Track");

        }

        /// <summary>
        /// Hover enter for the volume up entry.
        /// </summary>
        private void ATBkCPIAsVolumeUp_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsVolumeUp.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeUp.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave for the volume up entry.
        /// </summary>
        private void ATBkCPIAsVolumeUp_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsVolumeUp.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeUp.Background = null;
        }

        /// <summary>
        /// Sets the key to MediaMenu[4] with CPIKeyAsVolumeUp and saves "Volume up".
        /// </summary>
        private void ATBkCPIAsVolumeUp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
                   
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsVolumeUp);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyMediaMenu();

            ATBkCPIKey.Text = GlobalVariable.MediaMenu[4];
            GlobalVariable.KeyStr[5] = GlobalVariable.MediaMenu[4];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsVolumeUp;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Volume up");
        }

        /// <summary>
        /// Hover enter for the volume down entry.
        /// </summary>
        private void ATBkCPIAsVolumeDown_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsVolumeDown.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeDown.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave for the volume down entry.
        /// </summary>
        private void ATBkCPIAsVolumeDown_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsVolumeDown.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeDown.Background = null;
        }

        /// <summary>
        /// Sets the key to MediaMenu[5] with CPIKeyAsVolumeDown and saves "Volume down".
        /// </summary>
        private void ATBkCPIAsVolumeDown_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

            ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsVolumeDown);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyMediaMenu();

            ATBkCPIKey.Text = GlobalVariable.MediaMenu[5];
            GlobalVariable.KeyStr[5] = GlobalVariable.MediaMenu[5];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsVolumeDown;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Volume down");
        }

        /// <summary>
        /// Hover enter for the mute entry.
        /// </summary>
        private void ATBkCPIAsVolumeOff_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsVolumeOff.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeOff.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Hover leave for the mute entry.
        /// </summary>
        private void ATBkCPIAsVolumeOff_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsVolumeOff.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeOff.Background = null;
        }

        /// <summary>
        /// Sets the key to MediaMenu[6], the highest media index used here, with CPIKeyAsVolumeOff.
        /// It saves "Mute/Unmute".
        /// </summary>
        private void ATBkCPIAsVolumeOff_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           bool ret=USBCTL.Enter_Sensor_Mode(pkt,usb,transferred);

           ret=USBCTL.Disable_Write_Protect(pkt,usb,transferred);
            USBCTL.Enter_Sensor_Bank1(pkt,usb,transferred);
            ret=USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt,usb,transferred,GlobalVariable.CPIKeyAsVolumeOff);
            if(ret)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt,usb,transferred);
            Exit6KeyParentMenu();
            Exit6KeyMediaMenu();

            // As in every handler, UI text and shared state change after the USB sequence,
            // whatever its outcome.
            ATBkCPIKey.Text = GlobalVariable.MediaMenu[6];
            GlobalVariable.KeyStr[5] = GlobalVariable.MediaMenu[6];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsVolumeOff;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Mute/Unmute");
        }


        /// <summary>
        /// Key-down callback of the single-key capture hook. It takes Windows Forms KeyEventArgs
        /// rather than WPF ones. Each key press replaces the text box contents, so only the most
        /// recent key is shown.
        /// </summary>
        private void dHook_KeyDown_SingleKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // PublicFunction.KeyValueToStr turns the pressed key data into the display string.
            ATBxSingleKeyMenuKey.Text = PublicFunction.KeyValueToStr(e);
        }

        /// <summary>
        /// Shows the minimize icon only while the pointer is over its area.
        /// </summary>
        private void ATBkSignleKeyMenuMin_MouseEnter(object sender, MouseEventArgs e)
        {
            AImageSignleKeyMenuMin.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hidden keeps the icon's layout space, so the menu does not shift when it disappears.
        /// </summary>
        private void ATBkSignleKeyMenuMin_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageSignleKeyMenuMin.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Closes the single-key menu first, then stops the capture hook. Key presses are then no
        /// longer written into the text box.
        /// </summary>
        private void ATBkSignleKeyMenuMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitSingleMenu();

            // The hook field may never have been assigned, so Stop is called only when it exists.
            if (dHookSingleKey != null)
            {
                dHookSingleKey.Stop();
            }
        }

        /// <summary>
        /// Shows the close icon while hovered.
        /// </summary>
        private void ATBkSignleKeyMenuClose_MouseEnter(object sender, MouseEventArgs e)
        {
            AImageSignleKeyMenuClose.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the close icon again; its space stays reserved.
        /// </summary>
        private void ATBkSignleKeyMenuClose_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageSignleKeyMenuClose.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Close does the same as minimize: exit the menu and stop the hook if one was created.
        /// </summary>
        private void ATBkSignleKeyMenuClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitSingleMenu();

            if (dHookSingleKey != null)
            {
                dHookSingleKey.Stop();
            }
        }
    }
}
