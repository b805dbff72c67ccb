/*
 * Sets up the pop-up menu that assigns a function to the sixth button, whose current choice is
 * shown in ATBkCPIKey. Hovering any entry recolors it with the ChangePage brush colours, and
 * leaving restores the normal PageA foreground with no background. The CPI, Windows and Media
 * entries also open their own submenu and close the other two. Clicking a leaf entry sends a fixed
 * USBCTL sequence through the shared pkt, usb and transferred fields: sensor mode, write protect
 * off, Bank1, write the function code, then Bank0. It then closes the menus and records the choice
 * in ATBkCPIKey.Text, GlobalVariable.KeyStr[5], GlobalVariable.CPIKeyFunc and the key6 entry of
 * section Configure1 in the service INI file.
 */
using System.Windows;
using MyUSBControl;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;

namespace DRARINIX
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Hover highlight for the Calculator entry. It opens no submenu, so entering it closes all
        /// three submenus, including one a neighbouring entry's leave handler left open.
        /// </summary>
        private void ATBkCPIAsCalculator_MouseEnter(object sender, MouseEventArgs e)
        {
            // A new brush is built on every enter from the four ARGB bytes held in GlobalVariable,
            // so changing those bytes changes the hover look of every entry in this file without
            // touching the handlers.
            ATBkCPIAsCalculator.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCalculator.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        /// <summary>
        /// Undoes the hover: the foreground goes back to the normal PageA colour and the background
        /// is set to null rather than to a brush, so whatever lies behind the entry shows through.
        /// </summary>
        private void ATBkCPIAsCalculator_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCalculator.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCalculator.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsCalculator_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // The device is driven in a fixed order: sensor mode, write protect off, Bank1, then
            // the register write. Every click handler in this file repeats the same four steps and
            // differs only in the code it writes.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            // Calculator writes the literal 0xFB, where the other entries use a named
            // GlobalVariable code. The same literal is stored into CPIKeyFunc below, and the two
            // must stay equal if either is changed.
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, 0xFB);
            if (Flag)
            {
            }
            else
            {
            }
            // The return to Bank0 runs whatever Flag holds, so the switch to Bank1 made above is
            // undone on both branches before the menus and stored state are touched.
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Calculator sits directly in the parent menu, so this click closes the parent menu
            // and all three submenus.
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
            // The label comes from Parent6KeyMenu[5], the parent menu's own string for this entry,
            // and the same string goes into KeyStr[5]. Index 5 is the only slot this file writes,
            // and it matches the INI key name key6.
            ATBkCPIKey.Text = GlobalVariable.Parent6KeyMenu[5];
            GlobalVariable.KeyStr[5] = GlobalVariable.Parent6KeyMenu[5];
            // CPIKeyFunc keeps the code just sent to the device. It, the label and the INI entry
            // are updated after the device calls, regardless of Flag.
            GlobalVariable.CPIKeyFunc = 0xFB;

            // The choice is saved as a readable name rather than the numeric code: section
            // Configure1, key key6, value Calculator. Every click handler here writes a different
            // value to this same key, so the most recent click is what the file holds.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Calculator");
        }

        /// <summary>
        /// Hovering the CPI entry opens the CPI submenu, whose Sniper and SW click handlers take
        /// their labels from CPI6KeyMenu. It also closes the Windows and Media submenus.
        /// </summary>
        private void ATBkCPIAsCPI_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCPI.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCPI.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            Init6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        /// <summary>
        /// Leaving the CPI entry closes the Windows and Media submenus but not the CPI submenu, so
        /// that submenu stays shown after the pointer moves off this entry. It is closed later by
        /// another entry's enter handler or by a Sniper or SW click.
        /// </summary>
        private void ATBkCPIAsCPI_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCPI.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCPI.Background = null;
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        //CPI 用按键键
        private void ATBkCPIAsCPI_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Hovering the Windows entry opens the Windows submenu, whose Ctrl, Win, Copy, Paste and
        /// PageUp click handlers take their labels from Windows6KeyMenu. It also closes the CPI and
        /// Media submenus.
        /// </summary>
        private void ATBkCPIAsWindows_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsWindows.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsWindows.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            Exit6KeyCPIMenu();
            Init6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        /// <summary>
        /// Follows the CPI entry's pattern: the Windows submenu is left open and the other two are
        /// closed.
        /// </summary>
        private void ATBkCPIAsWindows_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsWindows.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsWindows.Background = null;
            Exit6KeyCPIMenu();
            Exit6KeyMediaMenu();
        }

        //CPI 用按键键
        private void ATBkCPIAsWindows_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Hovering the Media entry opens the Media submenu and closes the CPI and Windows
        /// submenus, mirroring the CPI and Windows entries.
        /// </summary>
        private void ATBkCPIAsMedia_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsMedia.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsMedia.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Init6KeyMediaMenu();
        }

        /// <summary>
        /// Leaves the Media submenu open and closes the other two, so moving off this entry keeps
        /// its own submenu visible.
        /// </summary>
        private void ATBkCPIAsMedia_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsMedia.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsMedia.Background = null;

            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
        }

        //CPI 用按键键
        private void ATBkCPIAsMedia_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Sniper and the entries after it are submenu leaves. Their hover handlers only recolor
        /// and neither open nor close any menu, so the submenu opened from the parent entry stays
        /// visible while the pointer moves over them.
        /// </summary>
        private void ATBkCPIAsSniper_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsSniper.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsSniper.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the normal foreground and clears the background, leaving every menu as it was.
        /// </summary>
        private void ATBkCPIAsSniper_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsSniper.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsSniper.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsSniper_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // Same device sequence as the Calculator click; only the value written differs, here
            // GlobalVariable.CPIKeyAsSniper.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsSniper);
            if (Flag)
            {
            }
            else
            {
            }
            // Bank0 is restored before any menu or stored state changes, in the same order as
            // every other click handler here.
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Sniper belongs to the CPI submenu, so only the parent menu and the CPI submenu are
            // closed. The Windows and Media submenus were already closed when the CPI entry was
            // hovered.
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            // Example: after this click, ATBkCPIKey.Text and KeyStr[5] both hold CPI6KeyMenu[0],
            // CPIKeyFunc equals CPIKeyAsSniper, and key6 in Configure1 reads Sniper.
            ATBkCPIKey.Text = GlobalVariable.CPI6KeyMenu[0];
            GlobalVariable.KeyStr[5] = GlobalVariable.CPI6KeyMenu[0];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsSniper;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Sniper");
        }

        /// <summary>
        /// Plain hover highlight; like the other leaf entries, it leaves the open CPI submenu
        /// alone.
        /// </summary>
        private void ATBkCPIAsSW_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsSW.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsSW.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the normal PageA foreground and a null background.
        /// </summary>
        private void ATBkCPIAsSW_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsSW.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsSW.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsSW_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // Writes GlobalVariable.CPIKeyAsCPISW using the same mode, write-protect, Bank1,
            // write, Bank0 order.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsCPISW);
            if (Flag)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // SW is the second CPI submenu entry, so the parent menu and the CPI submenu are
            // closed, as for Sniper.
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            // The label uses CPI6KeyMenu[1], the index right after Sniper's, and KeyStr[5]
            // receives the same string.
            ATBkCPIKey.Text = GlobalVariable.CPI6KeyMenu[1];
            GlobalVariable.KeyStr[5] = GlobalVariable.CPI6KeyMenu[1];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsCPISW;

            // The stored value for this entry is Cycles rather than the entry's name. Any code
            // reading key6 back has to match these exact strings, including the space in Prev page
            // further down.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Cycles");
        }

        /// <summary>
        /// Hover highlight for Ctrl, the first Windows submenu entry in this file.
        /// </summary>
        private void ATBkCPIAsCtrl_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCtrl.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCtrl.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Clears the highlight without changing which menus are open.
        /// </summary>
        private void ATBkCPIAsCtrl_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCtrl.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCtrl.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsCtrl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // Same device sequence, writing GlobalVariable.CPIKeyAsCtrl.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsCtrl);
            if (Flag)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Ctrl belongs to the Windows submenu, so the parent menu and the Windows submenu are
            // closed instead of the CPI one.
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();
            // Windows6KeyMenu[0] supplies the label and the KeyStr[5] string, and CPIKeyFunc
            // becomes CPIKeyAsCtrl.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[0];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[0];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsCtrl;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Ctrl");
        }

        /// <summary>
        /// Hover highlight for the Win entry of the Windows submenu.
        /// </summary>
        private void ATBkCPIAsWin_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsWin.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsWin.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Clears the highlight only.
        /// </summary>
        private void ATBkCPIAsWin_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsWin.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsWin.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsWin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // Same device sequence, writing GlobalVariable.CPIKeyAsWin.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsWin);
            if (Flag)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Closes the parent menu and the Windows submenu that holds this entry.
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();
            // Index 1 of Windows6KeyMenu. The Windows entries here use indexes 0 to 4 in their
            // order in this file.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[1];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[1];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsWin;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Win");
        }

        /// <summary>
        /// Hover highlight for the Copy entry.
        /// </summary>
        private void ATBkCPIAsCopy_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCopy.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCopy.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Clears the highlight only.
        /// </summary>
        private void ATBkCPIAsCopy_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsCopy.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCopy.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsCopy_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // Same device sequence, writing GlobalVariable.CPIKeyAsCopy.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsCopy);
            if (Flag)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Closes the parent menu and the Windows submenu.
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();
            // Example: after a Copy click, the label and KeyStr[5] hold Windows6KeyMenu[2],
            // CPIKeyFunc equals CPIKeyAsCopy, and key6 reads Copy.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[2];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[2];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsCopy;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Copy");
        }

        /// <summary>
        /// Hover highlight for the Paste entry.
        /// </summary>
        private void ATBkCPIAsPaste_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPaste.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPaste.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Clears the highlight only.
        /// </summary>
        private void ATBkCPIAsPaste_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPaste.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPaste.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsPaste_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // Same device sequence, writing GlobalVariable.CPIKeyAsPaste.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsPaste);
            if (Flag)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Closes the parent menu and the Windows submenu.
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();
            // Windows6KeyMenu[3] supplies both the visible label and the stored KeyStr[5] string.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[3];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[3];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsPaste;

            IniFile.INI.WriteServiceIni("Configure1", "key6", "Paste");
        }

        /// <summary>
        /// Hover highlight for the PageUp entry.
        /// </summary>
        private void ATBkCPIAsPageUp_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPageUp.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPageUp.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Clears the highlight only.
        /// </summary>
        private void ATBkCPIAsPageUp_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPageUp.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPageUp.Background = null;
        }

        //CPI 用按键键
        private void ATBkCPIAsPageUp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool Flag;
            // Same device sequence, writing GlobalVariable.CPIKeyAsPageUp.
            Flag = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            Flag = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Flag = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsPageUp);
            if (Flag)
            {
            }
            else
            {
            }
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Closes the parent menu and the Windows submenu.
            Exit6KeyParentMenu();
            Exit6KeyWindowMenu();
            // Windows6KeyMenu[4] supplies the label, and CPIKeyFunc becomes CPIKeyAsPageUp.
            ATBkCPIKey.Text = GlobalVariable.Windows6KeyMenu[4];
            GlobalVariable.KeyStr[5] = GlobalVariable.Windows6KeyMenu[4];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsPageUp;

            // The stored name is Prev page, with a space, rather than the entry's name PageUp.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Prev page");
        }

        /// <summary>
        /// Hover highlight for the PageDown entry, built from the same ChangePage colour bytes as
        /// every other entry.
        /// </summary>
        private void ATBkCPIAsPageDown_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPageDown.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPageDown.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the normal PageA foreground and a null background, leaving every menu as it
        /// was.
        /// </summary>
        private void ATBkCPIAsPageDown_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsPageDown.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPageDown.Background = null;
        }
    }
}
