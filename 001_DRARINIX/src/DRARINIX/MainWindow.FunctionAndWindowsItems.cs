/*
 * Handles mouse events for the key-function chooser in the main window. Hovering an entry
 * recolours it from the hover colours held in GlobalVariable, and leaving restores it; hovering a
 * category also opens or closes the three hover submenus. Clicking a category switches to its
 * page. The key being configured comes from the shared GlobalVariable.choiceKeyFlag (1 to 5),
 * which every submenu-opening and assignment handler here reads. Clicking Cut, Copy, Paste or
 * Revocation writes a function code and four data bytes into that key's slot of cfgStruct, updates
 * the key's label and GlobalVariable.KeyStr, records the choice in the service INI, and then sends
 * the whole configuration to the service.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Animation;
using MyHook;
using System.Windows.Threading;
using System.ServiceProcess;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using ConfigurationStruct;


namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        #region "切换界面，选择按键功能的事件"
        //切换进入单一按键功能界面
        private void ATBkSingleKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
           
            // Both brushes are built fresh on each hover from the four ARGB components in
            // GlobalVariable, so changing those values changes the hover look of every entry in
            // this file at once.
            ATBkSingleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkSingleKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Entering this entry closes all three hover submenus, because the single-key category
            // opens none of its own; the normal, advanced and media entries below each close only
            // the other two and then open their own, so at most one of them stays open.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Restores the resting foreground colour from the PageAChoiceKeyFunction values.
        /// </summary>
        private void ATBkSingleKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkSingleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Null removes the hover brush entirely rather than painting a resting colour.
            ATBkSingleKey.Background = null;
        }

        /// <summary>
        /// Clicking switches to the single-key page; unlike the other categories, it also starts a
        /// keyboard hook whose key presses go to dHook_KeyDown_SingleKey.
        /// </summary>
        private void ATBkSingleKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ExitParentMenu();
            InitSingleKeyMenu();

            // The hook is created and subscribed only on the first click, so later clicks reuse
            // the same instance and the handler is attached once.
            if (dHookSingleKey == null)
            {
                dHookSingleKey = new KeyDownHook();
                dHookSingleKey.KeyDown += new System.Windows.Forms.KeyEventHandler(dHook_KeyDown_SingleKey);  
            }         
            // Start is called on every click, including when the hook already exists from an
            // earlier click.
            dHookSingleKey.Start();
        }

        //切换到组合按键功能界面

        private void ATBkFireKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same hover styling as the single-key entry.
            ATBkFireKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkFireKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // A fire-key choice opens no hover submenu, so all three are closed.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Resting colour and no background, as for every entry here.
        /// </summary>
        private void ATBkFireKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkFireKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkFireKey.Background = null;
        }

        /// <summary>
        /// Switches to the fire-key page after closing the parent menu; no keyboard hook is started
        /// for this category.
        /// </summary>
        private void ATBkFireKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ExitParentMenu();
            InitFireKeyMenu();
        }

        //切换到常规键盘功能界面
        private void ATBkNormalKeyboardKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same hover styling; in addition, this entry opens the Windows submenu on hover.
            ATBkNormalKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkNormalKeyboardKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Only the group and media submenus are closed here, since the Windows submenu is
            // opened just below.
            ExitGroupMenu();
            ExitMediaMenu();

            //弹出Windows系统常见功能菜单（windows Key, C,V,Z）
            switch (GlobalVariable.choiceKeyFlag)
            {
                // The value passed to InitWindowsMenu depends on which key is being configured.
                // For example, flag 3 passes 58 and flag 4 passes -10. A flag outside 1 to 5
                // matches no case, so no submenu opens.
                case 1: //Windows Key
                     InitWindowsMenu(-57);
                     break;
                case 2: //Key C
                    InitWindowsMenu(0);
                    break;
                case 3: //Key V
                    InitWindowsMenu(58);
                    break;
                case 4: //Key Z
                    InitWindowsMenu(-10);
                    break;
                // The Fn key case passes 48, a value no other key uses for this submenu.
                case 5: //Fn Key
                    InitWindowsMenu(48);
                    break;
            }
        }

        /// <summary>
        /// Leaving the entry does not close the Windows submenu; it is closed by entering another
        /// category or by clicking a submenu item.
        /// </summary>
        private void ATBkNormalKeyboardKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkNormalKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkNormalKeyboardKey.Background = null;
        }

        /// <summary>
        /// Clicking does nothing; this category's submenu is opened by MouseEnter instead.
        /// </summary>
        private void ATBkNormalKeyboardKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
   
        }

        //切换到高级键盘功能界面
        private void ATBkAdvanceKeyboardKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same hover styling; this entry opens the group submenu.
            ATBkAdvanceKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkAdvanceKeyboardKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
           
            // Closes the Windows and media submenus before the group submenu is opened below.
            ExitWindowsMenu();
            ExitMediaMenu();

            //弹出Group系统常见功能菜单（Office三大组件）
            switch (GlobalVariable.choiceKeyFlag)
            {
                // The values for the group submenu differ from the Windows submenu's for the same
                // key: flag 3 gives -38 here but 58 there, and flag 4 gives -202 here but -10
                // there.
                case 1: //Windows Key
                     InitGroupMenu(-57);
                    break;
                case 2: //Key C
                    InitGroupMenu(0);
                    break;
                case 3: //Key V
                    InitGroupMenu(-38);
                    break;
                case 4: //Key Z
                    InitGroupMenu(-202);
                    break;
                case 5: //Fn Key
                    InitGroupMenu(-144);
                    break;
            }
        }

        /// <summary>
        /// Restores the resting look; the group submenu stays open.
        /// </summary>
        private void ATBkAdvanceKeyboardKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkAdvanceKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkAdvanceKeyboardKey.Background = null;
        }

        /// <summary>
        /// Clicking does nothing; the group submenu is opened on hover.
        /// </summary>
        private void ATBkAdvanceKeyboardKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        //切换到媒体功能界面
        private void ATBkMediaKeyboardKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same hover styling; this entry opens the media submenu.
            ATBkMediaKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaKeyboardKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Closes the Windows and group submenus before the media submenu is opened below.
            ExitWindowsMenu();
            ExitGroupMenu();

            //弹出Media系统常见功能菜单（播放器功能）
            switch (GlobalVariable.choiceKeyFlag)
            {
                // Flags 2 and 5 both pass 0 to InitMediaMenu, and flags 3 and 4 pass 58 and -58.
                case 1: //Windows Key
                    InitMediaMenu(-57);
                    break;
                case 2: //Key C
                    InitMediaMenu(0);
                    break;
                case 3: //Key V
                    InitMediaMenu(58);
                    break;
                case 4: //Key Z
                    InitMediaMenu(-58);
                    break;
                case 5: //Fn Key
                    InitMediaMenu(0);
                    break;
            }
        }

        /// <summary>
        /// Restores the resting look; the media submenu stays open.
        /// </summary>
        private void ATBkMediaKeyboardKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkMediaKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaKeyboardKey.Background = null;
        }

        /// <summary>
        /// Clicking does nothing; the media submenu is opened on hover.
        /// </summary>
        private void ATBkMediaKeyboardKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        //切换到宏设置界面
        private void ATBkMacroKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same hover styling as the other categories.
            ATBkMacroKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkMacroKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Like the single-key and fire-key entries, the macro entry opens no hover submenu, so
            // all three are closed.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        private void ATBkMacroKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkMacroKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMacroKey.Background = null;
        }

        /// <summary>
        /// Switches to the macro page after closing the parent menu.
        /// </summary>
        private void ATBkMacroKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ExitParentMenu();
            InitMacroMenu();
        }
        #endregion

        #region "Windows按键常用组合功能"
        /// <summary>
        /// Cut entry of the Windows submenu; its hover only recolours the entry and opens or closes
        /// nothing.
        /// </summary>
        private void ATBkWindowsCut_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsCut.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsCut.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the resting look of the Cut entry.
        /// </summary>
        private void ATBkWindowsCut_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsCut.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsCut.Background = null;
        }

        /// <summary>
        /// Assigns Cut to the key chosen by choiceKeyFlag, then pushes the configuration to the
        /// service; the Copy, Paste and Revocation handlers below follow the same steps with
        /// different values.
        /// </summary>
        private void ATBkWindowsCut_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Both menus are closed first, whichever key is selected and even if no case below
            // matches.
            ExitParentMenu();
            ExitWindowsMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                // Flag 1 maps to function slot 11 and data bytes 44 to 47. Each slot n owns data
                // bytes 4n to 4n+3, so 11 × 4 = 44.
                case 1: //Windows Key
                    // The function code is 2 for every entry of this submenu and every key.
                    cfgStruct.function[11] = 2;
                    // The first three bytes are 0x00, 0x01, 0x01 for every entry of this submenu;
                    // only the fourth byte (0x1B for Cut) changes between Cut, Copy, Paste and
                    // Revocation.
                    cfgStruct.data[44] = 0x00;
                    cfgStruct.data[45] = 0x01;
                    cfgStruct.data[46] = 0x01;
                    cfgStruct.data[47] = 0x1B;
                    // WindowsMenu[0] is the display text for Cut. Flag 1 shows it on ATBkKey1 and
                    // stores it in KeyStr[0], so label index and KeyStr index differ by one.
                    ATBkKey1.Text = GlobalVariable.WindowsMenu[0];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[0];
                    // The INI receives a fixed English action name rather than the WindowsMenu
                    // text. It goes under section Configure1, with key names key1 to key5
                    // following the flag.
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Cut");
                    break;
                // Flag 2 uses slot 10 and bytes 40 to 43 (10 × 4 = 40), with ATBkKey2, KeyStr[1]
                // and key2.
                case 2: //Key C
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0x00;
                    cfgStruct.data[41] = 0x01;
                    cfgStruct.data[42] = 0x01;
                    cfgStruct.data[43] = 0x1B;
                    ATBkKey2.Text = GlobalVariable.WindowsMenu[0];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Cut");
                    break;
                // Flag 3 uses slot 9 and bytes 36 to 39, with ATBkKey3, KeyStr[2] and key3.
                case 3: //Key V
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0x00;
                    cfgStruct.data[37] = 0x01;
                    cfgStruct.data[38] = 0x01;
                    cfgStruct.data[39] = 0x1B;
                    ATBkKey3.Text = GlobalVariable.WindowsMenu[0];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Cut");
                    break;
                // Flag 4 uses slot 7 and bytes 28 to 31, one slot below flag 5's slot 8, even
                // though the label and INI key are numbered 4. Slot order is therefore 11, 10, 9,
                // 7, 8 for flags 1 to 5.
                case 4: //Key Z
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0x00;
                    cfgStruct.data[29] = 0x01;
                    cfgStruct.data[30] = 0x01;
                    cfgStruct.data[31] = 0x1B;
                    ATBkKey4.Text = GlobalVariable.WindowsMenu[0];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Cut");
                    break;
                // This case has no key comment, but it is flag 5: slot 8, bytes 32 to 35,
                // ATBkKey5, KeyStr[4] and INI key key5.
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0x00;
                    cfgStruct.data[33] = 0x01;
                    cfgStruct.data[34] = 0x01;
                    cfgStruct.data[35] = 0x1B;
                    ATBkKey5.Text = GlobalVariable.WindowsMenu[0];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Cut");
                    break;
            }

            //将配置信息通知给服务程序
            string strMessageShow = null;
            // The send runs after the switch whether or not a case matched. With a flag outside 1
            // to 5, cfgStruct goes out unchanged by this handler. Each send carries cfgStruct
            // together with the five macro objects myMacro0 to myMacro4.
            strMessageShow = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Copy entry of the Windows submenu; its hover only recolours the entry.
        /// </summary>
        private void ATBkWindowsCopy_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsCopy.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsCopy.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the resting look of the Copy entry.
        /// </summary>
        private void ATBkWindowsCopy_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsCopy.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsCopy.Background = null;
        }

        /// <summary>
        /// Same flow as Cut, but with WindowsMenu[1] as display text, 0x06 as the fourth data byte
        /// and Copy as the INI value.
        /// </summary>
        private void ATBkWindowsCopy_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Menus close before the configuration is changed, as in the Cut handler.
            ExitParentMenu();
            ExitWindowsMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                // The slot mapping is identical to the Cut handler: flag 1 maps to slot 11 and
                // bytes 44 to 47, down to flag 5 at slot 8 and bytes 32 to 35.
                case 1: //Windows Key
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0x00;
                    cfgStruct.data[45] = 0x01;
                    cfgStruct.data[46] = 0x01;
                    // The fourth byte is the only data difference from the Cut handler for the
                    // same key.
                    cfgStruct.data[47] = 0x06;
                    ATBkKey1.Text = GlobalVariable.WindowsMenu[1];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[1];
                    // Overwrites whatever action key1 had before; the INI holds only the latest
                    // choice per key.
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Copy");
                    break;
                case 2: //Key C
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0x00;
                    cfgStruct.data[41] = 0x01;
                    cfgStruct.data[42] = 0x01;
                    cfgStruct.data[43] = 0x06;
                    ATBkKey2.Text = GlobalVariable.WindowsMenu[1];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Copy");
                    break;
                case 3: //Key V
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0x00;
                    cfgStruct.data[37] = 0x01;
                    cfgStruct.data[38] = 0x01;
                    cfgStruct.data[39] = 0x06;
                    ATBkKey3.Text = GlobalVariable.WindowsMenu[1];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Copy");
                    break;
                // Flag 4 again writes slot 7 (bytes 28 to 31), not slot 8.
                case 4: //Key Z
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0x00;
                    cfgStruct.data[29] = 0x01;
                    cfgStruct.data[30] = 0x01;
                    cfgStruct.data[31] = 0x06;
                    ATBkKey4.Text = GlobalVariable.WindowsMenu[1];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Copy");
                    break;
                // Flag 5 writes slot 8, bytes 32 to 35.
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0x00;
                    cfgStruct.data[33] = 0x01;
                    cfgStruct.data[34] = 0x01;
                    cfgStruct.data[35] = 0x06;
                    ATBkKey5.Text = GlobalVariable.WindowsMenu[1];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Copy");
                    break;
            }

            //将配置信息通知给服务程序
            string strMessageShow = null;
            // Sends the updated configuration and the five macro objects to the service, exactly
            // as the Cut handler does.
            strMessageShow = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Paste entry of the Windows submenu; its hover only recolours the entry.
        /// </summary>
        private void ATBkWindowsPaste_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsPaste.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsPaste.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the resting look of the Paste entry.
        /// </summary>
        private void ATBkWindowsPaste_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsPaste.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsPaste.Background = null;
        }

        /// <summary>
        /// Same flow as Cut, but with WindowsMenu[2] as display text, 0x19 as the fourth data byte
        /// and Paste as the INI value.
        /// </summary>
        private void ATBkWindowsPaste_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitWindowsMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                // For example, flag 1 sets function[11] to 2 and writes 0x00, 0x01, 0x01, 0x19
                // into data[44] to data[47].
                case 1: //Windows Key
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0x00;
                    cfgStruct.data[45] = 0x01;
                    cfgStruct.data[46] = 0x01;
                    cfgStruct.data[47] = 0x19;
                    ATBkKey1.Text = GlobalVariable.WindowsMenu[2];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Paste");
                    break;
                case 2: //Key C
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0x00;
                    cfgStruct.data[41] = 0x01;
                    cfgStruct.data[42] = 0x01;
                    cfgStruct.data[43] = 0x19;
                    ATBkKey2.Text = GlobalVariable.WindowsMenu[2];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Paste");
                    break;
                case 3: //Key V
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0x00;
                    cfgStruct.data[37] = 0x01;
                    cfgStruct.data[38] = 0x01;
                    cfgStruct.data[39] = 0x19;
                    ATBkKey3.Text = GlobalVariable.WindowsMenu[2];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Paste");
                    break;
                // Flag 4 writes slot 7 (bytes 28 to 31), keeping the same non-monotonic order as
                // the other handlers.
                case 4: //Key Z
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0x00;
                    cfgStruct.data[29] = 0x01;
                    cfgStruct.data[30] = 0x01;
                    cfgStruct.data[31] = 0x19;
                    ATBkKey4.Text = GlobalVariable.WindowsMenu[2];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Paste");
                    break;
                // Flag 5 writes slot 8, bytes 32 to 35.
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0x00;
                    cfgStruct.data[33] = 0x01;
                    cfgStruct.data[34] = 0x01;
                    cfgStruct.data[35] = 0x19;
                    ATBkKey5.Text = GlobalVariable.WindowsMenu[2];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Paste");
                    break;
            }

            //将配置信息通知给服务程序
            string strMessageShow = null;
            // The send follows the switch, so it runs even when no key case matched.
            strMessageShow = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Revocation entry of the Windows submenu; its hover only recolours the entry.
        /// </summary>
        private void ATBkWindowsRevocation_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsRevocation.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsRevocation.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }

        /// <summary>
        /// Restores the resting look of the Revocation entry.
        /// </summary>
        private void ATBkWindowsRevocation_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkWindowsRevocation.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsRevocation.Background = null;
        }

        /// <summary>
        /// Same flow as Cut, but with WindowsMenu[3] as display text, 0x1D as the fourth data byte
        /// and Recall as the INI value.
        /// </summary>
        private void ATBkWindowsRevocation_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitWindowsMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                // Flag 1 ends up with 0x00, 0x01, 0x01, 0x1D in data[44] to data[47], and
                // function[11] set to 2.
                case 1: //Windows Key
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0x00;
                    cfgStruct.data[45] = 0x01;
                    cfgStruct.data[46] = 0x01;
                    cfgStruct.data[47] = 0x1D;
                    ATBkKey1.Text = GlobalVariable.WindowsMenu[3];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[3];
                    // The INI value written is Recall, not the control's name Revocation.
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Recall");
                    break;
                case 2: //Key C
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0x00;
                    cfgStruct.data[41] = 0x01;
                    cfgStruct.data[42] = 0x01;
                    cfgStruct.data[43] = 0x1D;
                    ATBkKey2.Text = GlobalVariable.WindowsMenu[3];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Recall");
                    break;
                case 3: //Key V
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0x00;
                    cfgStruct.data[37] = 0x01;
                    cfgStruct.data[38] = 0x01;
                    cfgStruct.data[39] = 0x1D;
                    ATBkKey3.Text = GlobalVariable.WindowsMenu[3];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Recall");
                    break;
                // Flag 4 writes slot 7 (bytes 28 to 31), matching the other three handlers.
                case 4: //Key Z
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0x00;
                    cfgStruct.data[29] = 0x01;
                    cfgStruct.data[30] = 0x01;
                    cfgStruct.data[31] = 0x1D;
                    ATBkKey4.Text = GlobalVariable.WindowsMenu[3];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Recall");
                    break;
                // Flag 5 writes slot 8, bytes 32 to 35, with ATBkKey5, KeyStr[4] and INI key key5.
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0x00;
                    cfgStruct.data[33] = 0x01;
                    cfgStruct.data[34] = 0x01;
                    cfgStruct.data[35] = 0x1D;
                    ATBkKey5.Text = GlobalVariable.WindowsMenu[3];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Recall");
                    break;
            }

            //将配置信息通知给服务程序
            string strMessageShow = null;
            // As in the other three handlers, the full configuration is sent once, after the
            // switch.
            strMessageShow = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }
        #endregion
    }
}
