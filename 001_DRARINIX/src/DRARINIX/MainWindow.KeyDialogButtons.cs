/*
 * Handles the pop-up menus for assigning a single key, a fire (repeat) key or a macro to one of
 * five buttons. Hover handlers either swap a text block's foreground brush using colour components
 * from GlobalVariable or show and hide an icon image. Each OK handler closes its menu first and
 * acts only if the key box holds text. It picks the button from GlobalVariable.choiceKeyFlag and
 * writes a four-byte block of cfgStruct.data plus a function code. It then updates the button
 * label and the KeyStr cache, records the choice in the service INI file and sends the whole
 * configuration with the five macro buffers through SendDataToService.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        // SingleKey Window

        private void ATBkSingleKeyMenuOK_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover colour for the OK text; MouseLeave restores the menu's normal colour, so the
            // two handlers must stay paired.
            ATBkSingleKeyMenuOK.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.ChangeSingleKeyMenuForegroundA,
                                        GlobalVariable.ChangeSingleKeyMenuForegroundR,
                                        GlobalVariable.ChangeSingleKeyMenuForegroundG,
                                        GlobalVariable.ChangeSingleKeyMenuForegroundB));
        }

        private void ATBkSingleKeyMenuOK_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkSingleKeyMenuOK.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.SingleKeyMenuColorA,
                                        GlobalVariable.SingleKeyMenuColorR,
                                        GlobalVariable.SingleKeyMenuColorG,
                                        GlobalVariable.SingleKeyMenuColorB));
        }

        /// <summary>
        /// Commits the single-key choice. The button number in choiceKeyFlag (1 to 5) maps to
        /// function index n, and the bytes written are data[4n] to data[4n+3]. Key1 uses n=11 (44
        /// to 47), Key2 n=10 (40 to 43), Key3 n=9 (36 to 39), Key4 n=7 (28 to 31) and Key5 n=8 (32
        /// to 35). Key4 and Key5 are therefore not in ascending index order.
        /// </summary>
        private void ATBkSingleKeyMenuOK_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // OK
        {
            // The menu is closed before anything is read, and ATBxSingleKeyMenuKey.Text is still
            // read below after ExitSingleMenu returns.
            ExitSingleMenu();

            // With an empty key box nothing is written, saved or sent, but the key hook is still
            // stopped further down.
            if (ATBxSingleKeyMenuKey.Text != "")
            {
                // A flag outside 1 to 5 matches no case, so cfgStruct is left unchanged but is
                // still sent to the service below.
                switch (GlobalVariable.choiceKeyFlag)
                {
                    case 1: // Key1
                        // Function code 2 is written for both single and fire keys; the two modes
                        // differ only in the layout of the four data bytes.
                        cfgStruct.function[11] = 2;
                        // Single-key layout: byte 0 is 0, byte 1 is the high byte of the USB key
                        // code, byte 2 is 1 and byte 3 is the low byte. For a code of 0x00E1,
                        // data[45]=0x00 and data[47]=0xE1.
                        cfgStruct.data[44] = 0;
                        // PCKeyToUSBKey is called twice with the same text, once for each half of
                        // the 16-bit code.
                        cfgStruct.data[45] = (byte)((PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF00) >> 8);
                        cfgStruct.data[46] = 1;
                        cfgStruct.data[47] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF);

                        ATBkKey1.Text = GlobalVariable.ShowKeyIsSingleKey + ATBxSingleKeyMenuKey.Text;
                        // KeyStr[0..4] mirrors the five button labels, so index = button number -
                        // 1.
                        GlobalVariable.KeyStr[0] = ATBkKey1.Text;

                        // Classifies the code by its halves. A code of 0x00E1 (high 0, low
                        // non-zero) is saved as "Single button" and 0x0100 (high non-zero, low 0)
                        // as "Single button special". When both halves are zero or both are
                        // non-zero, neither branch runs and the previous Configure1 value stays.
                        if (cfgStruct.data[45] == 0 && cfgStruct.data[47] != 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key1", "Single button");
                        }
                        else if (cfgStruct.data[45] != 0 && cfgStruct.data[47] == 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key1", "Single button special");
                        }
                        // The key name is saved to Configure2 whichever branch above ran.
                        IniFile.INI.WriteServiceIni("Configure2", "Key1SingleKey", ATBxSingleKeyMenuKey.Text);
                        break;


                    case 2: // Key2
                        // Same steps as Key1, using function[10] and data[40..43].
                        cfgStruct.function[10] = 2;
                        cfgStruct.data[40] = 0;
                        cfgStruct.data[41] = (byte)((PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF00) >> 8);
                        cfgStruct.data[42] = 1;
                        cfgStruct.data[43] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF);

                        ATBkKey2.Text = GlobalVariable.ShowKeyIsSingleKey + ATBxSingleKeyMenuKey.Text;
                        GlobalVariable.KeyStr[1] = ATBkKey2.Text;

                        if (cfgStruct.data[41] == 0 && cfgStruct.data[43] != 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key2", "Single button");
                        }
                        else if (cfgStruct.data[41] != 0 && cfgStruct.data[43] == 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key2", "Single button special");
                        }
                        IniFile.INI.WriteServiceIni("Configure2", "Key2SingleKey", ATBxSingleKeyMenuKey.Text);
                        break;


                    case 3: // Key3
                        // Same steps as Key1, using function[9] and data[36..39].
                        cfgStruct.function[9] = 2;
                        cfgStruct.data[36] = 0;
                        cfgStruct.data[37] = (byte)((PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF00) >> 8);
                        cfgStruct.data[38] = 1;
                        cfgStruct.data[39] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF);

                        ATBkKey3.Text = GlobalVariable.ShowKeyIsSingleKey + ATBxSingleKeyMenuKey.Text;
                        GlobalVariable.KeyStr[2] = ATBkKey3.Text;

                        if (cfgStruct.data[37] == 0 && cfgStruct.data[39] != 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key3", "Single button");
                        }
                        else if (cfgStruct.data[37] != 0 && cfgStruct.data[39] == 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key3", "Single button special");
                        }
                        IniFile.INI.WriteServiceIni("Configure2", "Key3SingleKey", ATBxSingleKeyMenuKey.Text);
                        break;


                    case 4: // Key4
                        // Key4 uses function[7] and data[28..31], the block below Key5's.
                        cfgStruct.function[7] = 2;
                        cfgStruct.data[28] = 0;             
                        cfgStruct.data[29] = (byte)((PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF00) >> 8);                          
                        cfgStruct.data[30] = 1;             
                        cfgStruct.data[31] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF);

                        ATBkKey4.Text = GlobalVariable.ShowKeyIsSingleKey + ATBxSingleKeyMenuKey.Text;
                        GlobalVariable.KeyStr[3] = ATBkKey4.Text;

                        if (cfgStruct.data[29] == 0 && cfgStruct.data[31] != 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key4", "Single button");
                        }
                        else if (cfgStruct.data[29] != 0 && cfgStruct.data[31] == 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key4", "Single button special");
                        }
                        IniFile.INI.WriteServiceIni("Configure2", "Key4SingleKey", ATBxSingleKeyMenuKey.Text);
                        break;

                    case 5: // Key5
                        // Key5 uses function[8] and data[32..35].
                        cfgStruct.function[8] = 2;
                        cfgStruct.data[32] = 0;             
                        cfgStruct.data[33] = (byte)((PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF00) >> 8);                          
                        cfgStruct.data[34] = 1;             
                        cfgStruct.data[35] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxSingleKeyMenuKey.Text) & 0xFF);

                        ATBkKey5.Text = GlobalVariable.ShowKeyIsSingleKey + ATBxSingleKeyMenuKey.Text;
                        GlobalVariable.KeyStr[4] = ATBkKey5.Text;

                        if (cfgStruct.data[33] == 0 && cfgStruct.data[35] != 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key5", "Single button");
                        }
                        else if (cfgStruct.data[33] != 0 && cfgStruct.data[35] == 0)
                        {
                            IniFile.INI.WriteServiceIni("Configure1", "key5", "Single button special");
                        }
                        IniFile.INI.WriteServiceIni("Configure2", "Key5SingleKey", ATBxSingleKeyMenuKey.Text);
                        break;

                }

                string returnStr = null;
                // Sends the updated struct together with all five macro buffers to the service, so
                // every slot is sent, not just the edited one.
                returnStr = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
            }
            // The hook is stopped on OK whether or not a key was entered; the null check covers
            // the case where no hook was created.
            if (dHookSingleKey != null)
            {
                dHookSingleKey.Stop();
            }

        }

        /// <summary>
        /// Cancel shares the OK button's hover colours.
        /// </summary>
        private void ATBkSingleKeyMenuCancel_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkSingleKeyMenuCancel.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.ChangeSingleKeyMenuForegroundA,
                                        GlobalVariable.ChangeSingleKeyMenuForegroundR,
                                        GlobalVariable.ChangeSingleKeyMenuForegroundG,
                                        GlobalVariable.ChangeSingleKeyMenuForegroundB));
        }

        private void ATBkSingleKeyMenuCancel_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkSingleKeyMenuCancel.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.SingleKeyMenuColorA,
                                        GlobalVariable.SingleKeyMenuColorR,
                                        GlobalVariable.SingleKeyMenuColorG,
                                        GlobalVariable.SingleKeyMenuColorB));
        }

        /// <summary>
        /// Cancel closes the menu and stops the key hook without touching cfgStruct or the INI
        /// file.
        /// </summary>
        private void ATBkSingleKeyMenuCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // Cancel
        {
            ExitSingleMenu();
            if (dHookSingleKey != null)
            {
                dHookSingleKey.Stop();
            }
        }

        // FireKey Window
        private void ATBkFireKeyMenuMin_MouseEnter(object sender, MouseEventArgs e)
        {
            // The icon is shown only while the pointer is over the text block.
            AImageFireKeyMenuMin.Visibility = System.Windows.Visibility.Visible;
        }

        private void ATBkFireKeyMenuMin_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageFireKeyMenuMin.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Both the minimise and close glyphs simply close the fire-key menu without saving.
        /// </summary>
        private void ATBkFireKeyMenuMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // exit
        {
            ExitFireKeyMenu();
        }

        private void ATBkFireKeyMenuClose_MouseEnter(object sender, MouseEventArgs e)
        {
            AImageFireKeyMenuClose.Visibility = System.Windows.Visibility.Visible;
        }

        private void ATBkFireKeyMenuClose_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageFireKeyMenuClose.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ATBkFireKeyMenuClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // exit
        {
            ExitFireKeyMenu();
        }

        private void ATBxFireKeyMenuKey_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the fire-key name in upper case, so the label, the INI value and the text
            // passed to PCKeyToUSBKey are all upper case.
            ATBxFireKeyMenuKey.Text = ATBxFireKeyMenuKey.Text.ToUpper();
        }

        private void ATBxFireKeyMenuSpeed_KeyDown(object sender, KeyEventArgs e)
        {
            // Only top-row digits D0 to D9 and numpad digits NumPad0 to NumPad9 pass; any other
            // key is marked handled so it is not delivered as input. This relies on each digit
            // range being contiguous in the Key enum.
            if (!(e.Key >= Key.D0 && e.Key <= Key.D9) && !(e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Checks the text again after every change, because text can arrive by routes other than
        /// KeyDown, such as pasting.
        /// </summary>
        private void ATBxFireKeyMenuSpeed_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ATBxFireKeyMenuSpeed.Text != "")
            {
                int num = 0;
                string numStr = ATBxFireKeyMenuSpeed.Text;
                // NumberStyles.None accepts digits only, with no sign, spaces or separators. Text
                // that fails to parse, including digit strings too large for Int32, clears the
                // box.
                if (!Int32.TryParse(numStr, NumberStyles.None, CultureInfo.InvariantCulture, out num)) { ATBxFireKeyMenuSpeed.Text = ""; return; }
                // Clamps to the byte range, e.g. "300" becomes "255", so Convert.ToByte in the OK
                // handler gets a value from 0 to 255.
                if (num > 255) { ATBxFireKeyMenuSpeed.Text = "255"; }
            }
        }

        /// <summary>
        /// Same digit-only filter as the speed box.
        /// </summary>
        private void ATBxFireKeyMenuCount_KeyDown(object sender, KeyEventArgs e)
        {
            if (!(e.Key >= Key.D0 && e.Key <= Key.D9) && !(e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void ATBxFireKeyMenuCount_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ATBxFireKeyMenuCount.Text != "")
            {
                int num = 0;
                string numStr = ATBxFireKeyMenuCount.Text;
                // Same parse-or-clear rule as the speed box.
                if (!Int32.TryParse(numStr, NumberStyles.None, CultureInfo.InvariantCulture, out num)) { ATBxFireKeyMenuCount.Text = ""; return; }
                // Clamps the repeat count to 255, the most one data byte can hold.
                if (num > 255) { ATBxFireKeyMenuCount.Text = "255"; }
            }
        }

        private void ATBkFireKeyMenuOK_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkFireKeyMenuOK.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.ChangeFireKeyMenuForegroundA,
                                        GlobalVariable.ChangeFireKeyMenuForegroundR,
                                        GlobalVariable.ChangeFireKeyMenuForegroundG,
                                        GlobalVariable.ChangeFireKeyMenuForegroundB));
        }

        private void ATBkFireKeyMenuOK_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkFireKeyMenuOK.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.FireKeyMenuColorA,
                                        GlobalVariable.FireKeyMenuColorR,
                                        GlobalVariable.FireKeyMenuColorG,
                                        GlobalVariable.FireKeyMenuColorB));
        }

        /// <summary>
        /// Commits the fire-key choice into the same per-button data block the single-key menu
        /// uses, so it replaces any single-key setting on that button.
        /// </summary>
        private void ATBkFireKeyMenuOK_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // OK
        {
            ExitFireKeyMenu();

            // An empty key box means nothing is saved or sent.
            if (ATBxFireKeyMenuKey.Text != "")
            {
                // A blank count defaults to "1" and a blank speed to "5". These defaults are
                // written back into the boxes, so the INI file stores them too.
                if (ATBxFireKeyMenuCount.Text == "") { ATBxFireKeyMenuCount.Text = "1"; }
                if (ATBxFireKeyMenuSpeed.Text == "") { ATBxFireKeyMenuSpeed.Text = "5"; }

                // Button-to-slot mapping matches the single-key handler: Key1→11, Key2→10, Key3→9,
                // Key4→7, Key5→8, with data at 4n to 4n+3.
                switch (GlobalVariable.choiceKeyFlag)
                {
                    case 1: // Key1
                        cfgStruct.function[11] = 2;
                        // Fire layout: byte 0 is speed, byte 1 is 0, byte 2 is count and byte 3 is
                        // the low byte of the USB code. With speed "5", count "1" and code 0x00E1,
                        // data[44..47] = 5, 0, 1, 0xE1.
                        cfgStruct.data[44] = System.Convert.ToByte(ATBxFireKeyMenuSpeed.Text);
                        cfgStruct.data[45] = 0;
                        cfgStruct.data[46] = System.Convert.ToByte(ATBxFireKeyMenuCount.Text);
                        // Only the low byte of the key code is kept; any high byte is dropped.
                        cfgStruct.data[47] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxFireKeyMenuKey.Text) & 0xFF);

                        ATBkKey1.Text = GlobalVariable.ShowKeyIsFrieKey + ATBxFireKeyMenuKey.Text;
                        GlobalVariable.KeyStr[0] = ATBkKey1.Text;

                        // Configure1 records the mode; Configure3 holds the key, speed and count
                        // as the text shown in the boxes.
                        IniFile.INI.WriteServiceIni("Configure1", "key1", "Fire key");
                        IniFile.INI.WriteServiceIni("Configure3", "Key1FireKey", ATBxFireKeyMenuKey.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key1FireSpeed", ATBxFireKeyMenuSpeed.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key1FireTimes", ATBxFireKeyMenuCount.Text);
                        break;


                    case 2: // Key2
                        // Same steps as Key1, using function[10] and data[40..43].
                        cfgStruct.function[10] = 2;
                        cfgStruct.data[40] = System.Convert.ToByte(ATBxFireKeyMenuSpeed.Text);
                        cfgStruct.data[41] = 0;
                        cfgStruct.data[42] = System.Convert.ToByte(ATBxFireKeyMenuCount.Text);
                        cfgStruct.data[43] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxFireKeyMenuKey.Text) & 0xFF);

                        ATBkKey2.Text = GlobalVariable.ShowKeyIsFrieKey + ATBxFireKeyMenuKey.Text;
                        GlobalVariable.KeyStr[1] = ATBkKey2.Text;
                        
                        IniFile.INI.WriteServiceIni("Configure1", "key2", "Fire key");
                        IniFile.INI.WriteServiceIni("Configure3", "Key2FireKey", ATBxFireKeyMenuKey.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key2FireSpeed", ATBxFireKeyMenuSpeed.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key2FireTimes", ATBxFireKeyMenuCount.Text);
                        break;


                    case 3: // Key3
                        // Same steps as Key1, using function[9] and data[36..39].
                        cfgStruct.function[9] = 2;
                        cfgStruct.data[36] = System.Convert.ToByte(ATBxFireKeyMenuSpeed.Text);
                        cfgStruct.data[37] = 0;
                        cfgStruct.data[38] = System.Convert.ToByte(ATBxFireKeyMenuCount.Text);
                        cfgStruct.data[39] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxFireKeyMenuKey.Text) & 0xFF);

                        ATBkKey3.Text = GlobalVariable.ShowKeyIsFrieKey + ATBxFireKeyMenuKey.Text;
                        GlobalVariable.KeyStr[2] = ATBkKey3.Text;

                        IniFile.INI.WriteServiceIni("Configure1", "key3", "Fire key");
                        IniFile.INI.WriteServiceIni("Configure3", "Key3FireKey", ATBxFireKeyMenuKey.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key3FireSpeed", ATBxFireKeyMenuSpeed.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key3FireTimes", ATBxFireKeyMenuCount.Text);
                        break;


                    case 4: // Key4
                        // Key4 uses function[7] and data[28..31].
                        cfgStruct.function[7] = 2;
                        cfgStruct.data[28] = System.Convert.ToByte(ATBxFireKeyMenuSpeed.Text);
                        cfgStruct.data[29] = 0;
                        cfgStruct.data[30] = System.Convert.ToByte(ATBxFireKeyMenuCount.Text);
                        cfgStruct.data[31] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxFireKeyMenuKey.Text) & 0xFF);

                        ATBkKey4.Text = GlobalVariable.ShowKeyIsFrieKey + ATBxFireKeyMenuKey.Text;
                        GlobalVariable.KeyStr[3] = ATBkKey4.Text;

                        IniFile.INI.WriteServiceIni("Configure1", "key4", "Fire key");
                        IniFile.INI.WriteServiceIni("Configure3", "Key4FireKey", ATBxFireKeyMenuKey.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key4FireSpeed", ATBxFireKeyMenuSpeed.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key4FireTimes", ATBxFireKeyMenuCount.Text);
                        break;


                    case 5: // Key5
                        // Key5 uses function[8] and data[32..35].
                        cfgStruct.function[8] = 2;
                        cfgStruct.data[32] = System.Convert.ToByte(ATBxFireKeyMenuSpeed.Text);
                        cfgStruct.data[33] = 0;
                        cfgStruct.data[34] = System.Convert.ToByte(ATBxFireKeyMenuCount.Text);
                        cfgStruct.data[35] = (byte)(PublicFunction.PCKeyToUSBKey(ATBxFireKeyMenuKey.Text) & 0xFF);

                        ATBkKey5.Text = GlobalVariable.ShowKeyIsFrieKey + ATBxFireKeyMenuKey.Text;
                        GlobalVariable.KeyStr[4] = ATBkKey5.Text;

                        IniFile.INI.WriteServiceIni("Configure1", "key5", "Fire key");
                        IniFile.INI.WriteServiceIni("Configure3", "Key5FireKey", ATBxFireKeyMenuKey.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key5FireSpeed", ATBxFireKeyMenuSpeed.Text);
                        IniFile.INI.WriteServiceIni("Configure3", "Key5FireTimes", ATBxFireKeyMenuCount.Text);
                        break;
                }

                string returnStr = null;
                // As with the single key, the full configuration and all five macros are sent.
                returnStr = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
            }
        }

        private void ATBkFireKeyMenuCancel_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkFireKeyMenuCancel.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.ChangeFireKeyMenuForegroundA,
                                        GlobalVariable.ChangeFireKeyMenuForegroundR,
                                        GlobalVariable.ChangeFireKeyMenuForegroundG,
                                        GlobalVariable.ChangeFireKeyMenuForegroundB));
        }

        private void ATBkFireKeyMenuCancel_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkFireKeyMenuCancel.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.FireKeyMenuColorA,
                                        GlobalVariable.FireKeyMenuColorR,
                                        GlobalVariable.FireKeyMenuColorG,
                                        GlobalVariable.FireKeyMenuColorB));
        }

        private void ATBkFireKeyMenuCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // Cancel
        {
            // Unlike the single-key Cancel, this handler stops no hook.
            ExitFireKeyMenu();
        }

        // MacroKey Window

        private void ATBkMacroMenuMin_MouseEnter(object sender, MouseEventArgs e)
        {
            AImageMacroMenuMin.Visibility = System.Windows.Visibility.Visible;
        }

        private void ATBkMacroMenuMin_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageMacroMenuMin.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ATBkMacroMenuMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // exit
        {
            // Both the minimise and close glyphs close the macro menu without saving.
            ExitMacroMenu();
        }

        private void ATBkMacroMenuClose_MouseEnter(object sender, MouseEventArgs e)
        {
            AImageMacroMenuClose.Visibility = System.Windows.Visibility.Visible;
        }

        private void ATBkMacroMenuClose_MouseLeave(object sender, MouseEventArgs e)
        {
            AImageMacroMenuClose.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ATBkMacroMenuClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)  // exit
        {
            ExitMacroMenu();
        }

        private void ATBkMacroMenuMacro_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover and leave use the Display colour sets, not the MacroKeyMenu set used by OK.
            ATBkMacroMenuMacro.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.DisplayMacroKeyMenuColorA,
                                        GlobalVariable.DisplayMacroKeyMenuColorR,
                                        GlobalVariable.DisplayMacroKeyMenuColorG,
                                        GlobalVariable.DisplayMacroKeyMenuColorB));
        }

        private void ATBkMacroMenuMacro_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMacroMenuMacro.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.DisplayChangeMacroForegroundA,
                                        GlobalVariable.DisplayChangeMacroForegroundR,
                                        GlobalVariable.DisplayChangeMacroForegroundG,
                                        GlobalVariable.DisplayChangeMacroForegroundB));
        }

        /// <summary>
        /// Toggles the drop-down list of macro names. The items are cleared on every click,
        /// including when the list is being hidden.
        /// </summary>
        private void ATBkMacroMenuMacro_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AListBoxMacroMenuMacro.Items.Clear();
            if (AListBoxMacroMenuMacro.Visibility == System.Windows.Visibility.Collapsed)
            {
                // Scans the 20 macro slots and lists only those flagged in isNewMacro. List
                // positions therefore differ from slot numbers when slots are skipped: if only
                // slots 0 and 3 are flagged, they appear at list indices 0 and 1.
                for (int i = 0; i < 20; i++)
                {
                    if (GlobalVariable.isNewMacro[i])
                    {
                        ListBoxItem myListBoxItem = new ListBoxItem();
                        myListBoxItem.Content = GlobalVariable.macroNameStr[i];
                        AListBoxMacroMenuMacro.Items.Add(myListBoxItem);
                    }
                }
                AListBoxMacroMenuMacro.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                AListBoxMacroMenuMacro.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Copies the chosen macro name into the menu's text block and closes the list.
        /// </summary>
        private void AListBoxMacroMenuMacro_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int mIndex = 0;
            mIndex = AListBoxMacroMenuMacro.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, for example after Items.Clear empties
            // the list.
            if (mIndex > -1)
            {
                // ListBoxItem.ToString() returns "System.Windows.Controls.ListBoxItem: " followed
                // by its content. That prefix is 35 + 2 = 37 characters, so removing them leaves
                // the macro name.
                ATBkMacroMenuMacro.Text = AListBoxMacroMenuMacro.Items[mIndex].ToString().Remove(0, 37);
                AListBoxMacroMenuMacro.Visibility = System.Windows.Visibility.Collapsed;
            }
        }


        private void ATBkMacroMenuOK_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover colour for the macro menu's OK text; MouseLeave restores MacroKeyMenuColor.
            ATBkMacroMenuOK.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.ChangeMacroKeyMenuForegroundA,
                                        GlobalVariable.ChangeMacroKeyMenuForegroundR,
                                        GlobalVariable.ChangeMacroKeyMenuForegroundG,
                                        GlobalVariable.ChangeMacroKeyMenuForegroundB));
        }

        private void ATBkMacroMenuOK_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMacroMenuOK.Foreground =
                        new SolidColorBrush(
                            Color.FromArgb(GlobalVariable.MacroKeyMenuColorA,
                                        GlobalVariable.MacroKeyMenuColorR,
                                        GlobalVariable.MacroKeyMenuColorG,
                                        GlobalVariable.MacroKeyMenuColorB));
        }

    }
}
