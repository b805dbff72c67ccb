/*
 * Lets the user reassign the fifth key, open the CPI key's menu, and pick a mouse function (left,
 * right, middle, backward, forward or double click) for whichever key was last chosen. Hover
 * handlers swap label brushes built from ARGB components in GlobalVariable, and leave handlers
 * restore them. Clicking key 5 opens the shared parent menu and sets GlobalVariable.choiceKeyFlag
 * to 5; clicking an item afterwards reads that flag to pick which four-byte slot of cfgStruct.data
 * and which cfgStruct.function entry to overwrite. Each item click then updates the key's label
 * and KeyStr entry, writes an INI entry, and resends the whole cfgStruct with the five macros
 * through InitCfgStruct.SendDataToService. Opening any menu first closes the other menus, so at
 * most one menu family stays open.
 */
using IniFile;
using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml.Serialization;
using ConfigurationStruct;
using System.Windows.Controls.Primitives;

using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;


namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Highlights key 5's label while the pointer is over it. A new brush is built from the
        /// four ChangePageACurrnetKeyFunctionColor components on every entry, and the leave handler
        /// below restores the PageA colours, so the two handlers must keep using matching colour
        /// groups.
        /// </summary>
        private void ATBkKey5_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkKey5.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageACurrnetKeyFunctionColorA, GlobalVariable.ChangePageACurrnetKeyFunctionColorR,
            GlobalVariable.ChangePageACurrnetKeyFunctionColorG, GlobalVariable.ChangePageACurrnetKeyFunctionColorB));
        }

        /// <summary>
        /// Restores key 5's resting foreground from the PageACurrnetKeyFunctionColor components.
        /// Only the foreground changes, because the enter handler leaves the background untouched.
        /// </summary>
        private void ATBkKey5_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkKey5.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR,
                GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
        }


        /// <summary>
        /// Toggles the parent menu for key 5, but only when one of keys 1 to 4 still shows the
        /// leftKey text; otherwise the click is passed to initOneLeftKey and no menu opens.
        /// </summary>
        private void ATBkKey5_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Compares the visible Text of the other four key labels with GlobalVariable.leftKey.
            // Key 5's own text is not part of the test, so if key 5 is the only key showing
            // leftKey, control goes to the else branch.
            if ((ATBkKey1.Text == GlobalVariable.leftKey) || (ATBkKey2.Text == GlobalVariable.leftKey) || (ATBkKey3.Text == GlobalVariable.leftKey) || (ATBkKey4.Text == GlobalVariable.leftKey))
            {
                // A collapsed parent menu means this click opens it. A visible one means this
                // click closes it, so repeated clicks toggle the menu.
                if (AImageParent.Visibility == Visibility.Collapsed)
                {
                    InitParentMenu(-144);
                    // The item click handlers read this flag to choose the slots they overwrite.
                    // Setting it to 5 makes the next item click write cfgStruct.function[8] and
                    // cfgStruct.data[32..35], and update ATBkKey5 and KeyStr[4].
                    GlobalVariable.choiceKeyFlag = 5;

                    // Closes every other menu, including all four 6Key menus, so only the freshly
                    // opened parent menu remains visible.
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
                    // The parent menu was already open, so the click closes it together with every
                    // submenu and every 6Key menu. choiceKeyFlag keeps its last value.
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
                // None of keys 1 to 4 shows leftKey, so the menu is skipped and
                // GlobalVariable.KeepOneLeftKey is handed to initOneLeftKey instead.
                initOneLeftKey(GlobalVariable.KeepOneLeftKey);
            }
        }

        /// <summary>
        /// Hover highlight for the CPI key label. It uses the same
        /// ChangePageACurrnetKeyFunctionColor components as key 5, so both labels highlight
        /// identically.
        /// </summary>
        private void ATBkCPIKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkCPIKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageACurrnetKeyFunctionColorA, GlobalVariable.ChangePageACurrnetKeyFunctionColorR,
            GlobalVariable.ChangePageACurrnetKeyFunctionColorG, GlobalVariable.ChangePageACurrnetKeyFunctionColorB));
        }

        /// <summary>
        /// Restores the CPI key label's resting foreground, mirroring the enter handler above.
        /// </summary>
        private void ATBkCPIKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkCPIKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageACurrnetKeyFunctionColorA, GlobalVariable.PageACurrnetKeyFunctionColorR,
                GlobalVariable.PageACurrnetKeyFunctionColorG, GlobalVariable.PageACurrnetKeyFunctionColorB));
        }

        /// <summary>
        /// Toggles the CPI key's own menu, which is tracked by AImageCPIKeyParentMenu rather than
        /// AImageParent. Unlike key 5, this handler does not change choiceKeyFlag.
        /// </summary>
        private void ATBkCPIKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Collapsed means the menu is closed, so this click opens it through
            // Init6KeyParentMenu.
            if (AImageCPIKeyParentMenu.Visibility == Visibility.Collapsed)
            {
                Init6KeyParentMenu();

                // After opening, the 6Key submenus and the whole parent-menu family are closed, so
                // the two menu families never show at the same time.
                Exit6KeyCPIMenu();
                Exit6KeyWindowMenu();
                Exit6KeyMediaMenu();

                ExitParentMenu();
                ExitWindowsMenu();
                ExitGroupMenu();
                ExitMediaMenu();
            }
            else
            {
                // The CPI menu was already visible, so every menu in both families is closed. That
                // includes Exit6KeyParentMenu, which hides the menu this key opened.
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

        /// <summary>
        /// Hover highlight for the Left item. Unlike the key labels, both foreground and background
        /// are set, from the ChangePageAChoiceKeyFunction colour groups.
        /// </summary>
        private void ATBkLeftKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkLeftKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkLeftKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Hovering an item closes the Windows, Group and Media submenus, so a submenu opened
            // from a sibling item disappears when the pointer moves onto this one.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Restores the Left item's resting foreground. Its background is cleared rather than
        /// replaced.
        /// </summary>
        private void ATBkLeftKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkLeftKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Setting Background to null removes the hover brush entirely, so the item shows
            // whatever lies behind it instead of a fixed colour.
            ATBkLeftKey.Background = null;
        }

        /// <summary>
        /// Assigns the left button to the key recorded in choiceKeyFlag. Each key owns one
        /// cfgStruct.function entry n and the data bytes 4n to 4n+3. For example, with flag 5, n is
        /// 8, so data[32] is 0, data[33] holds button code 1, data[34] is 0 and data[35] holds
        /// click count 1.
        /// </summary>
        private void ATBkLeftKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The parent menu is closed before the switch, so it closes even when the flag matches
            // no case.
            ExitParentMenu();
            // The flag selects the key: 1 to 5 map to function indices 11, 10, 9, 7 and 8. Any
            // other value skips every write but still reaches the send below.
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    // Function code 7 is written for every button item in this file; the items
                    // differ only in the data bytes.
                    cfgStruct.function[11] = 7;
                    // Key 1's block starts at 44 = 11 × 4. Byte 45 carries the button code, and
                    // byte 47 carries the click count, which is 1 here.
                    cfgStruct.data[44] = 0;
                    cfgStruct.data[45] = 1;//左键
                    cfgStruct.data[46] = 0x00;
                    cfgStruct.data[47] = 0x01;

                    // ParentMenu[0] is the Left item's display text. Index 0 ties it to this
                    // handler, just as the right, middle, backward, forward and double-click
                    // handlers use indices 1 to 5.
                    ATBkKey1.Text = GlobalVariable.ParentMenu[0];
                    // KeyStr is indexed by key number minus one, so key 1 stores its label in
                    // KeyStr[0].
                    GlobalVariable.KeyStr[0] = GlobalVariable.ParentMenu[0];

                    // Stores the choice under section Configure1, with the key name matching the
                    // key number and an English label that does not depend on ParentMenu's text.
                    INI.WriteServiceIni("Configure1", "key1", "Left Button");
                    break;

                // Key 2 uses function[10] and data[40..43], because 10 × 4 = 40.
                case 2:
                    cfgStruct.function[10] = 7;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 1;//左键
                    cfgStruct.data[42] = 0x00;
                    cfgStruct.data[43] = 0x01;

                    ATBkKey2.Text = GlobalVariable.ParentMenu[0];
                    GlobalVariable.KeyStr[1] = GlobalVariable.ParentMenu[0];

                    INI.WriteServiceIni("Configure1", "key2", "Left Button");
                    break;

                // Key 3 uses function[9] and data[36..39], because 9 × 4 = 36.
                case 3:
                    cfgStruct.function[9] = 7;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 1;//左键
                    cfgStruct.data[38] = 0x00;
                    cfgStruct.data[39] = 0x01;

                    ATBkKey3.Text = GlobalVariable.ParentMenu[0];
                    GlobalVariable.KeyStr[2] = GlobalVariable.ParentMenu[0];

                    INI.WriteServiceIni("Configure1", "key3", "Left Button");
                    break;

                // Key 4 uses function[7] and data[28..31], while key 5 below uses function[8]. The
                // slots do not descend in key order, so keep this mapping when copying a case.
                case 4:
                    cfgStruct.function[7] = 7;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 1;//左键
                    cfgStruct.data[30] = 0x00;
                    cfgStruct.data[31] = 0x01;

                    ATBkKey4.Text = GlobalVariable.ParentMenu[0];
                    GlobalVariable.KeyStr[3] = GlobalVariable.ParentMenu[0];

                    INI.WriteServiceIni("Configure1", "key4", "Left Button");
                    break;

                // Key 5 uses function[8] and data[32..35], which matches the flag value that key
                // 5's click handler sets.
                case 5:
                    cfgStruct.function[8] = 7;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 1;//左键
                    cfgStruct.data[34] = 0x00;
                    cfgStruct.data[35] = 0x01;

                    ATBkKey5.Text = GlobalVariable.ParentMenu[0];
                    GlobalVariable.KeyStr[4] = GlobalVariable.ParentMenu[0];

                    INI.WriteServiceIni("Configure1", "key5", "Left Button");
                    break;

                // An unmatched flag changes nothing in cfgStruct, the labels or the INI file. The
                // unchanged struct is still sent below.
                default:
                    break;
            }

            String tmp = null;
            // The whole cfgStruct and all five macros are resent after every item click, not just
            // the changed bytes, so cfgStruct must already hold every key's current settings when
            // this runs.
            tmp = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the Right item, using the same foreground and background colour
        /// groups as the other items.
        /// </summary>
        private void ATBkRightKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkRightKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkRightKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Closes the sibling submenus while the pointer is over this item, as the Left item
            // does.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Restores the Right item's resting foreground and drops its hover background.
        /// </summary>
        private void ATBkRightKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkRightKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkRightKey.Background = null;
        }

        /// <summary>
        /// Assigns the right button to the chosen key. It writes the same function index and data
        /// block per flag as the Left handler, but with button code 2. For example, with flag 2,
        /// data[41] becomes 2 and data[43] stays a single click.
        /// </summary>
        private void ATBkRightKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Closes the parent menu before the key's slots are rewritten.
            ExitParentMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 7;
                    cfgStruct.data[44] = 0;
                    // Code 2 marks the right button. The codes used across these handlers are 1,
                    // 2, 4, 8 and 0x10, each a different single bit.
                    cfgStruct.data[45] = 2;//右键
                    cfgStruct.data[46] = 0x00;
                    cfgStruct.data[47] = 0x01;

                    // The Right item's label comes from ParentMenu[1].
                    ATBkKey1.Text = GlobalVariable.ParentMenu[1];
                    GlobalVariable.KeyStr[0] = GlobalVariable.ParentMenu[1];

                    // Records the English label "Right Button" for key 1 under Configure1.
                    INI.WriteServiceIni("Configure1", "key1", "Right Button");
                    break;

                // Key 2's right-button block is function[10] and data[40..43].
                case 2:
                    cfgStruct.function[10] = 7;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 2;//右键
                    cfgStruct.data[42] = 0x00;
                    cfgStruct.data[43] = 0x01;

                    ATBkKey2.Text = GlobalVariable.ParentMenu[1];
                    GlobalVariable.KeyStr[1] = GlobalVariable.ParentMenu[1];

                    INI.WriteServiceIni("Configure1", "key2", "Right Button");
                    break;

                // Key 3's right-button block is function[9] and data[36..39].
                case 3:
                    cfgStruct.function[9] = 7;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 2;//右键
                    cfgStruct.data[38] = 0x00;
                    cfgStruct.data[39] = 0x01;

                    ATBkKey3.Text = GlobalVariable.ParentMenu[1];
                    GlobalVariable.KeyStr[2] = GlobalVariable.ParentMenu[1];

                    INI.WriteServiceIni("Configure1", "key3", "Right Button");
                    break;

                // Key 4's right-button block is function[7] and data[28..31].
                case 4:
                    cfgStruct.function[7] = 7;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 2;//右键
                    cfgStruct.data[30] = 0x00;
                    cfgStruct.data[31] = 0x01;

                    ATBkKey4.Text = GlobalVariable.ParentMenu[1];
                    GlobalVariable.KeyStr[3] = GlobalVariable.ParentMenu[1];

                    INI.WriteServiceIni("Configure1", "key4", "Right Button");
                    break;

                // Key 5's right-button block is function[8] and data[32..35].
                case 5:
                    cfgStruct.function[8] = 7;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 2;//右键
                    cfgStruct.data[34] = 0x00;
                    cfgStruct.data[35] = 0x01;

                    ATBkKey5.Text = GlobalVariable.ParentMenu[1];
                    GlobalVariable.KeyStr[4] = GlobalVariable.ParentMenu[1];

                    INI.WriteServiceIni("Configure1", "key5", "Right Button");
                    break;

                // An unmatched flag leaves every slot untouched.
                default:
                    break;
            }

            String tmp = null;
            // The full configuration and all five macros are resent, even when no case matched.
            tmp = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the Middle item, using the shared item colour groups.
        /// </summary>
        private void ATBkMiddleKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkMiddleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkMiddleKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Closes the sibling submenus while the pointer is over this item.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Restores the Middle item's resting foreground and removes its background brush.
        /// </summary>
        private void ATBkMiddleKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkMiddleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMiddleKey.Background = null;
        }

        /// <summary>
        /// Assigns the middle button to the chosen key. It follows the same slot mapping as the
        /// Left and Right handlers, but with button code 4, and the label comes from ParentMenu[2].
        /// </summary>
        private void ATBkMiddleKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Closes the parent menu before the switch.
            ExitParentMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 7;
                    cfgStruct.data[44] = 0;
                    // Code 4 marks the middle button. With a click count of 1 in byte 47, the key
                    // acts as a single middle click.
                    cfgStruct.data[45] = 4;//中键
                    cfgStruct.data[46] = 0x00;
                    cfgStruct.data[47] = 0x01;

                    ATBkKey1.Text = GlobalVariable.ParentMenu[2];
                    GlobalVariable.KeyStr[0] = GlobalVariable.ParentMenu[2];

                    // Records "Middle Button" as key 1's INI label.
                    INI.WriteServiceIni("Configure1", "key1", "Middle Button");
                    break;

                // Key 2's middle-button block is function[10] and data[40..43].
                case 2:
                    cfgStruct.function[10] = 7;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 4;//中键
                    cfgStruct.data[42] = 0x00;
                    cfgStruct.data[43] = 0x01;

                    ATBkKey2.Text = GlobalVariable.ParentMenu[2];
                    GlobalVariable.KeyStr[1] = GlobalVariable.ParentMenu[2];

                    INI.WriteServiceIni("Configure1", "key2", "Middle Button");
                    break;

                // Key 3's middle-button block is function[9] and data[36..39].
                case 3:
                    cfgStruct.function[9] = 7;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 4;//中键
                    cfgStruct.data[38] = 0x00;
                    cfgStruct.data[39] = 0x01;

                    ATBkKey3.Text = GlobalVariable.ParentMenu[2];
                    GlobalVariable.KeyStr[2] = GlobalVariable.ParentMenu[2];

                    INI.WriteServiceIni("Configure1", "key3", "Middle Button");
                    break;

                // Key 4's middle-button block is function[7] and data[28..31].
                case 4:
                    cfgStruct.function[7] = 7;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 4;//中键
                    cfgStruct.data[30] = 0x00;
                    cfgStruct.data[31] = 0x01;

                    ATBkKey4.Text = GlobalVariable.ParentMenu[2];
                    GlobalVariable.KeyStr[3] = GlobalVariable.ParentMenu[2];

                    INI.WriteServiceIni("Configure1", "key4", "Middle Button");
                    break;

                // Key 5's middle-button block is function[8] and data[32..35].
                case 5:
                    cfgStruct.function[8] = 7;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 4;//中键
                    cfgStruct.data[34] = 0x00;
                    cfgStruct.data[35] = 0x01;

                    ATBkKey5.Text = GlobalVariable.ParentMenu[2];
                    GlobalVariable.KeyStr[4] = GlobalVariable.ParentMenu[2];

                    INI.WriteServiceIni("Configure1", "key5", "Middle Button");
                    break;

                // An unmatched flag writes nothing.
                default:
                    break;
            }
            String tmp = null;
            // Every key's settings are resent together, as in the other item handlers.
            tmp = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the Backward item.
        /// </summary>
        private void ATBkBackKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkBackKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkBackKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Closes the sibling submenus while the pointer is over this item.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Restores the Backward item's resting colours and clears its background.
        /// </summary>
        private void ATBkBackKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkBackKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkBackKey.Background = null;
        }

        /// <summary>
        /// Assigns the backward side button to the chosen key with button code 8. The label comes
        /// from ParentMenu[3], and the INI text is "Backward".
        /// </summary>
        private void ATBkBackKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Closes the parent menu before the switch.
            ExitParentMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 7;
                    cfgStruct.data[44] = 0;
                    // Code 8 marks the backward button. It is the fourth single-bit code after 1,
                    // 2 and 4.
                    cfgStruct.data[45] = 8;//后退
                    cfgStruct.data[46] = 0x00;
                    cfgStruct.data[47] = 0x01;

                    // The Backward item's label comes from ParentMenu[3].
                    ATBkKey1.Text = GlobalVariable.ParentMenu[3];
                    GlobalVariable.KeyStr[0] = GlobalVariable.ParentMenu[3];

                    INI.WriteServiceIni("Configure1", "key1", "Backward");
                    break;

                // Key 2's backward-button block is function[10] and data[40..43].
                case 2:
                    cfgStruct.function[10] = 7;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 8;//后退
                    cfgStruct.data[42] = 0x00;
                    cfgStruct.data[43] = 0x01;

                    ATBkKey2.Text = GlobalVariable.ParentMenu[3];
                    GlobalVariable.KeyStr[1] = GlobalVariable.ParentMenu[3];

                    INI.WriteServiceIni("Configure1", "key2", "Backward");
                    break;

                // Key 3's backward-button block is function[9] and data[36..39].
                case 3:
                    cfgStruct.function[9] = 7;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 8;//后退
                    cfgStruct.data[38] = 0x00;
                    cfgStruct.data[39] = 0x01;

                    ATBkKey3.Text = GlobalVariable.ParentMenu[3];
                    GlobalVariable.KeyStr[2] = GlobalVariable.ParentMenu[3];

                    INI.WriteServiceIni("Configure1", "key3", "Backward");
                    break;

                // Key 4's backward-button block is function[7] and data[28..31].
                case 4:
                    cfgStruct.function[7] = 7;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 8;//后退
                    cfgStruct.data[30] = 0x00;
                    cfgStruct.data[31] = 0x01;

                    ATBkKey4.Text = GlobalVariable.ParentMenu[3];
                    GlobalVariable.KeyStr[3] = GlobalVariable.ParentMenu[3];

                    INI.WriteServiceIni("Configure1", "key4", "Backward");
                    break;

                // Key 5's backward-button block is function[8] and data[32..35].
                case 5:
                    cfgStruct.function[8] = 7;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 8;//后退
                    cfgStruct.data[34] = 0x00;
                    cfgStruct.data[35] = 0x01;

                    ATBkKey5.Text = GlobalVariable.ParentMenu[3];
                    GlobalVariable.KeyStr[4] = GlobalVariable.ParentMenu[3];

                    INI.WriteServiceIni("Configure1", "key5", "Backward");
                    break;

                // An unmatched flag leaves the configuration untouched.
                default:
                    break;
            }
            String tmp = null;
            // The full configuration is resent after the write.
            tmp = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the Forward item.
        /// </summary>
        private void ATBkFrontKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkFrontKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkFrontKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Closes the sibling submenus while the pointer is over this item.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Restores the Forward item's resting colours and clears its background.
        /// </summary>
        private void ATBkFrontKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkFrontKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkFrontKey.Background = null;
        }

        /// <summary>
        /// Assigns the forward side button to the chosen key with button code 0x10. The label comes
        /// from ParentMenu[4], and the INI text is "Forward".
        /// </summary>
        private void ATBkFrontKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Closes the parent menu before the switch.
            ExitParentMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 7;
                    cfgStruct.data[44] = 0;
                    // 0x10 is 16, the next bit after backward's 8, so the five button codes never
                    // overlap.
                    cfgStruct.data[45] = 0x10;//前进
                    cfgStruct.data[46] = 0x00;
                    cfgStruct.data[47] = 0x01;

                    // The Forward item's label comes from ParentMenu[4].
                    ATBkKey1.Text = GlobalVariable.ParentMenu[4];
                    GlobalVariable.KeyStr[0] = GlobalVariable.ParentMenu[4];

                    INI.WriteServiceIni("Configure1", "key1", "Forward");
                    break;

                // Key 2's forward-button block is function[10] and data[40..43].
                case 2:
                    cfgStruct.function[10] = 7;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 0x10;//前进
                    cfgStruct.data[42] = 0x00;
                    cfgStruct.data[43] = 0x01;

                    ATBkKey2.Text = GlobalVariable.ParentMenu[4];
                    GlobalVariable.KeyStr[1] = GlobalVariable.ParentMenu[4];

                    INI.WriteServiceIni("Configure1", "key2", "Forward");
                    break;

                // Key 3's forward-button block is function[9] and data[36..39].
                case 3:
                    cfgStruct.function[9] = 7;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 0x10;//前进
                    cfgStruct.data[38] = 0x00;
                    cfgStruct.data[39] = 0x01;

                    ATBkKey3.Text = GlobalVariable.ParentMenu[4];
                    GlobalVariable.KeyStr[2] = GlobalVariable.ParentMenu[4];

                    INI.WriteServiceIni("Configure1", "key3", "Forward");
                    break;

                // Key 4's forward-button block is function[7] and data[28..31].
                case 4:
                    cfgStruct.function[7] = 7;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 0x10;//前进
                    cfgStruct.data[30] = 0x00;
                    cfgStruct.data[31] = 0x01;

                    ATBkKey4.Text = GlobalVariable.ParentMenu[4];
                    GlobalVariable.KeyStr[3] = GlobalVariable.ParentMenu[4];

                    INI.WriteServiceIni("Configure1", "key4", "Forward");
                    break;

                // Key 5's forward-button block is function[8] and data[32..35].
                case 5:
                    cfgStruct.function[8] = 7;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 0x10;//前进
                    cfgStruct.data[34] = 0x00;
                    cfgStruct.data[35] = 0x01;

                    ATBkKey5.Text = GlobalVariable.ParentMenu[4];
                    GlobalVariable.KeyStr[4] = GlobalVariable.ParentMenu[4];

                    INI.WriteServiceIni("Configure1", "key5", "Forward");
                    break;

                // An unmatched flag writes nothing.
                default:
                    break;
            }
            String tmp = null;
            // The full configuration is resent after the write.
            tmp = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the Double click item.
        /// </summary>
        private void ATBkDoubleKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkDoubleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            ATBkDoubleKey.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Closes the sibling submenus while the pointer is over this item.
            ExitWindowsMenu();
            ExitGroupMenu();
            ExitMediaMenu();
        }

        /// <summary>
        /// Restores the Double click item's resting colours and clears its background.
        /// </summary>
        private void ATBkDoubleKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkDoubleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkDoubleKey.Background = null;
        }

        /// <summary>
        /// Assigns a left double click to the chosen key. It uses the same button code as the Left
        /// item, 1, but writes 0x02 instead of 0x01 into the block's fourth byte, so only that byte
        /// tells the two assignments apart.
        /// </summary>
        private void ATBkDoubleKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Closes the parent menu before the switch.
            ExitParentMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 7;
                    cfgStruct.data[44] = 0;
                    // The button byte is the same as a plain left click.
                    cfgStruct.data[45] = 1;//左键
                    cfgStruct.data[46] = 0x00;
                    // The click count byte becomes 2. For key 1 this is data[47], at offset 3 of
                    // the block starting at 44.
                    cfgStruct.data[47] = 0x02;//双击           

                    // The Double click item's label comes from ParentMenu[5], the last of the six
                    // indices used in this file.
                    ATBkKey1.Text = GlobalVariable.ParentMenu[5];
                    GlobalVariable.KeyStr[0] = GlobalVariable.ParentMenu[5];

                    INI.WriteServiceIni("Configure1", "key1", "Double click");
                    break;

                // For key 2, byte 43 carries the count of 2.
                case 2:
                    cfgStruct.function[10] = 7;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 1;//左键
                    cfgStruct.data[42] = 0x00;
                    cfgStruct.data[43] = 0x02;//双击

                    ATBkKey2.Text = GlobalVariable.ParentMenu[5];
                    GlobalVariable.KeyStr[1] = GlobalVariable.ParentMenu[5];

                    INI.WriteServiceIni("Configure1", "key2", "Double click");
                    break;

                // For key 3, byte 39 carries the count of 2.
                case 3:
                    cfgStruct.function[9] = 7;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 1;//左键
                    cfgStruct.data[38] = 0x00;
                    cfgStruct.data[39] = 0x02;//双击

                    ATBkKey3.Text = GlobalVariable.ParentMenu[5];
                    GlobalVariable.KeyStr[2] = GlobalVariable.ParentMenu[5];

                    INI.WriteServiceIni("Configure1", "key3", "Double click");
                    break;

                // For key 4, byte 31 carries the count of 2.
                case 4:
                    cfgStruct.function[7] = 7;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 1;//左键
                    cfgStruct.data[30] = 0x00;
                    cfgStruct.data[31] = 0x02;//双击

                    ATBkKey4.Text = GlobalVariable.ParentMenu[5];
                    GlobalVariable.KeyStr[3] = GlobalVariable.ParentMenu[5];

                    INI.WriteServiceIni("Configure1", "key4", "Double click");
                    break;

                // For key 5, byte 35 carries the count of 2.
                case 5:
                    cfgStruct.function[8] = 7;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 1;//左键
                    cfgStruct.data[34] = 0x00;
                    cfgStruct.data[35] = 0x02;//双击

                    ATBkKey5.Text = GlobalVariable.ParentMenu[5];
                    GlobalVariable.KeyStr[4] = GlobalVariable.ParentMenu[5];

                    INI.WriteServiceIni("Configure1", "key5", "Double click");
                    break;

                // An unmatched flag leaves every key's block as it was.
                default:
                    break;
            }
            String tmp = null;
            // The full configuration is resent, so the double-click setting takes effect together
            // with every other key's current values.
            tmp = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }
    }
}
