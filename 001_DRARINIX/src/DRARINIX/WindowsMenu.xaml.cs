/*
 * Handles mouse events for the entries of the Windows and Group pop-up menus of the main window,
 * which bind a shortcut action to one of five configurable keys. Hovering an entry repaints it
 * with the highlight colours held in GlobalVariable, and leaving restores the normal foreground
 * and clears the background. Clicking an entry first calls ExitParentMenu and the Exit method of
 * its submenu, then uses GlobalVariable.choiceKeyFlag to pick the key. It writes a function code
 * and four data bytes into that key's slots of the shared cfgStruct, updates the key's label and
 * GlobalVariable.KeyStr, and stores a text name in the Configure1 section of the service ini.
 * Every click handler ends by passing cfgStruct and the five macro fields to SendDataToService.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DRARINIX
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Highlights the "All choose" entry while the pointer is over it. The colour comes from
        /// the ChangePageAChoiceKeyFunction ARGB components, which are shared by every hover
        /// handler here, so changing those globals restyles all entries at once.
        /// </summary>
        private void ATBkWindowsChoiceAll_MouseEnter(object sender, MouseEventArgs e)
        {
            // Color.FromArgb takes alpha first, then red, green and blue. A fresh brush is built
            // on each enter event, so a change to the globals at runtime takes effect on the next
            // hover without any extra refresh code.
            this.ATBkWindowsChoiceAll.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsChoiceAll.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }
        /// <summary>
        /// Undoes the hover highlight. The foreground goes back to the PageAChoiceKeyFunction
        /// colour rather than to whatever the XAML set, so those globals must match the entry's
        /// normal look.
        /// </summary>
        private void ATBkWindowsChoiceAll_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsChoiceAll.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // A null Background means no background brush is painted, which is how the entry looks
            // before any hover.
            this.ATBkWindowsChoiceAll.Background = null;
        }
        /// <summary>
        /// Binds the "All choose" action to the key currently being configured. The five cases
        /// share one pattern, and only the slot indexes, the label target and the ini key differ.
        /// </summary>
        private void ATBkWindowsChoiceAll_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Both menus are closed before the switch runs, so they close even when choiceKeyFlag
            // matches none of the cases.
            ExitParentMenu();
            ExitWindowsMenu();
            // choiceKeyFlag 1 to 5 selects the key. Any other value skips every assignment and
            // leaves cfgStruct, the labels and the ini untouched, but the send at the end still
            // runs with the current struct.
            switch (GlobalVariable.choiceKeyFlag)
            {
                // Each key owns one function slot and a block of four data bytes whose start index
                // is four times the function index. For key1 the function index is 11, so the data
                // block starts at 11 × 4 = 44 and runs through 47.
                case 1:
                    // The value 2 is written to the function slot by every click handler in this
                    // file, for both Windows and Group entries.
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0;
                    cfgStruct.data[45] = 1;
                    cfgStruct.data[46] = 1;
                    // The fourth byte is the only one that differs among the Windows-menu entries:
                    // 4 here, then 9 for Search, 17 for New, 19 for Print and 22 for Save. The
                    // first three bytes stay 0, 1, 1.
                    cfgStruct.data[47] = 4;
                    // The visible label takes the localisable text from WindowsMenu[4], and KeyStr
                    // keeps the same string at index choiceKeyFlag − 1, so that KeyStr[0] belongs
                    // to key1.
                    this.ATBkKey1.Text = GlobalVariable.WindowsMenu[4];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[4];
                    // The ini gets a fixed English name instead of the displayed text. Whatever
                    // reads Configure1/key1 back has to recognise "All choose" exactly as spelled.
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "All choose");
                    break;
                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 1;
                    cfgStruct.data[42] = 1;
                    cfgStruct.data[43] = 4;
                    this.ATBkKey2.Text = GlobalVariable.WindowsMenu[4];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "All choose");
                    break;
                // Key3 uses function index 9, so its data block is 9 × 4 = 36 through 39.
                case 3:
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 1;
                    cfgStruct.data[38] = 1;
                    cfgStruct.data[39] = 4;
                    this.ATBkKey3.Text = GlobalVariable.WindowsMenu[4];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "All choose");
                    break;
                // The function indexes do not follow the key numbers in order. Key4 uses index 7
                // and key5 uses index 8, while keys 1 to 3 use 11, 10 and 9. The data base still
                // follows the same rule: 7 × 4 = 28.
                case 4:
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 1;
                    cfgStruct.data[30] = 1;
                    cfgStruct.data[31] = 4;
                    this.ATBkKey4.Text = GlobalVariable.WindowsMenu[4];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "All choose");
                    break;
                // Key5 maps to function index 8, so its data block is 8 × 4 = 32 through 35, which
                // sits between key4's block (28) and key3's block (36).
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 1;
                    cfgStruct.data[34] = 1;
                    cfgStruct.data[35] = 4;
                    this.ATBkKey5.Text = GlobalVariable.WindowsMenu[4];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "All choose");
                    break;
            }
            string result = null;
            // The whole cfgStruct goes out together with all five macro fields, not just the slots
            // changed above. The service therefore receives the current setting of every key on
            // each click.
            result = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);//send to service
        }
        /// <summary>
        /// Applies the same hover highlight to the Search entry as the other entries use.
        /// </summary>
        private void ATBkWindowsSearch_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsSearch.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsSearch.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }
        /// <summary>
        /// Restores the Search entry to its normal foreground and removes the highlight background.
        /// </summary>
        private void ATBkWindowsSearch_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsSearch.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsSearch.Background = null;
        }
        /// <summary>
        /// Binds Search to the chosen key. Apart from the fourth data byte (9), WindowsMenu[5] as
        /// the label and "Search" as the ini value, it follows the All choose handler slot for
        /// slot.
        /// </summary>
        private void ATBkWindowsSearch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitWindowsMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0;
                    cfgStruct.data[45] = 1;
                    cfgStruct.data[46] = 1;
                    // Key1's block runs from 44 to 47, and only byte 47 carries the action code,
                    // here 9.
                    cfgStruct.data[47] = 9;
                    this.ATBkKey1.Text = GlobalVariable.WindowsMenu[5];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[5];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Search");
                    break;
                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 1;
                    cfgStruct.data[42] = 1;
                    cfgStruct.data[43] = 9;
                    this.ATBkKey2.Text = GlobalVariable.WindowsMenu[5];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[5];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Search");
                    break;
                case 3:
                    // Key3's block, 36 to 39, receives the same 0, 1, 1, 9 sequence as the other
                    // keys.
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 1;
                    cfgStruct.data[38] = 1;
                    cfgStruct.data[39] = 9;
                    this.ATBkKey3.Text = GlobalVariable.WindowsMenu[5];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[5];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Search");
                    break;
                case 4:
                    // Key4 again uses function index 7 and data 28 to 31. The same key-to-slot
                    // mapping has to stay identical in every handler, or one action would land in
                    // another key's slots.
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 1;
                    cfgStruct.data[30] = 1;
                    cfgStruct.data[31] = 9;
                    this.ATBkKey4.Text = GlobalVariable.WindowsMenu[5];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[5];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Search");
                    break;
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 1;
                    cfgStruct.data[34] = 1;
                    cfgStruct.data[35] = 9;
                    this.ATBkKey5.Text = GlobalVariable.WindowsMenu[5];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[5];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Search");
                    break;
            }
            string result = null;
            // The send happens after the ini write, so the ini already holds the new name when the
            // service is given the updated struct.
            result = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);//send to service
        }
        /// <summary>
        /// Hover highlight for the New entry, using the shared ChangePageAChoiceKeyFunction
        /// colours.
        /// </summary>
        private void ATBkWindowsNew_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsNew.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsNew.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }
        /// <summary>
        /// Restores the New entry after hover by resetting its foreground and clearing its
        /// background.
        /// </summary>
        private void ATBkWindowsNew_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsNew.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsNew.Background = null;
        }
        /// <summary>
        /// Binds New to the chosen key, with action code 17, label WindowsMenu[6] and ini value
        /// "New".
        /// </summary>
        private void ATBkWindowsNew_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitWindowsMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0;
                    cfgStruct.data[45] = 1;
                    cfgStruct.data[46] = 1;
                    // For key1 the block ends up as data[44..47] = 0, 1, 1, 17, with function[11]
                    // = 2.
                    cfgStruct.data[47] = 17;
                    this.ATBkKey1.Text = GlobalVariable.WindowsMenu[6];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[6];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "New");
                    break;
                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 1;
                    cfgStruct.data[42] = 1;
                    cfgStruct.data[43] = 17;
                    this.ATBkKey2.Text = GlobalVariable.WindowsMenu[6];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[6];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "New");
                    break;
                case 3:
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 1;
                    cfgStruct.data[38] = 1;
                    // Key3 gets the same code, 17, in byte 39, the last byte of its block that
                    // starts at 36.
                    cfgStruct.data[39] = 17;
                    this.ATBkKey3.Text = GlobalVariable.WindowsMenu[6];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[6];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "New");
                    break;
                case 4:
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 1;
                    cfgStruct.data[30] = 1;
                    cfgStruct.data[31] = 17;
                    this.ATBkKey4.Text = GlobalVariable.WindowsMenu[6];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[6];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "New");
                    break;
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 1;
                    cfgStruct.data[34] = 1;
                    // Key5 writes its code into byte 35, the end of its block that starts at 32 =
                    // 8 × 4.
                    cfgStruct.data[35] = 17;
                    this.ATBkKey5.Text = GlobalVariable.WindowsMenu[6];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[6];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "New");
                    break;
            }
            string result = null;
            // The send runs whether or not a case matched, as in the other click handlers.
            result = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);//send to service
        }
        /// <summary>
        /// Hover highlight for the Print entry.
        /// </summary>
        private void ATBkWindowsPrint_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsPrint.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsPrint.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }
        /// <summary>
        /// Resets the Print entry's colours when the pointer leaves it.
        /// </summary>
        private void ATBkWindowsPrint_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsPrint.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsPrint.Background = null;
        }
        /// <summary>
        /// Binds Print to the chosen key, with action code 19, label WindowsMenu[7] and ini value
        /// "Print".
        /// </summary>
        private void ATBkWindowsPrint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitWindowsMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0;
                    cfgStruct.data[45] = 1;
                    cfgStruct.data[46] = 1;
                    // Byte 47 takes 19 for key1. The three bytes before it are unchanged from the
                    // other Windows entries.
                    cfgStruct.data[47] = 19;
                    this.ATBkKey1.Text = GlobalVariable.WindowsMenu[7];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[7];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Print");
                    break;
                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 1;
                    cfgStruct.data[42] = 1;
                    cfgStruct.data[43] = 19;
                    this.ATBkKey2.Text = GlobalVariable.WindowsMenu[7];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[7];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Print");
                    break;
                case 3:
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 1;
                    cfgStruct.data[38] = 1;
                    // Key3's last byte, 39, gets 19.
                    cfgStruct.data[39] = 19;
                    this.ATBkKey3.Text = GlobalVariable.WindowsMenu[7];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[7];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Print");
                    break;
                case 4:
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 1;
                    cfgStruct.data[30] = 1;
                    cfgStruct.data[31] = 19;
                    this.ATBkKey4.Text = GlobalVariable.WindowsMenu[7];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[7];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Print");
                    break;
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 1;
                    cfgStruct.data[34] = 1;
                    // Key5's last byte, 35, gets 19.
                    cfgStruct.data[35] = 19;
                    this.ATBkKey5.Text = GlobalVariable.WindowsMenu[7];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[7];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Print");
                    break;
            }
            string result = null;
            // The five macro fields are sent unchanged alongside the struct. Only cfgStruct is
            // modified here.
            result = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);//send to service
        }
        /// <summary>
        /// Hover highlight for the Save entry.
        /// </summary>
        private void ATBkWindowsSave_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsSave.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsSave.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }
        /// <summary>
        /// Restores the Save entry's normal foreground and clears its background.
        /// </summary>
        private void ATBkWindowsSave_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ATBkWindowsSave.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            this.ATBkWindowsSave.Background = null;
        }
        /// <summary>
        /// Binds Save to the chosen key, with action code 22, label WindowsMenu[8] and ini value
        /// "Save". This is the last of the Windows-menu entries, which take WindowsMenu indexes 4
        /// to 8 in order.
        /// </summary>
        private void ATBkWindowsSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitWindowsMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0;
                    cfgStruct.data[45] = 1;
                    cfgStruct.data[46] = 1;
                    // For key1 the resulting block is data[44..47] = 0, 1, 1, 22.
                    cfgStruct.data[47] = 22;
                    this.ATBkKey1.Text = GlobalVariable.WindowsMenu[8];
                    GlobalVariable.KeyStr[0] = GlobalVariable.WindowsMenu[8];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Save");
                    break;
                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 1;
                    cfgStruct.data[42] = 1;
                    cfgStruct.data[43] = 22;
                    this.ATBkKey2.Text = GlobalVariable.WindowsMenu[8];
                    GlobalVariable.KeyStr[1] = GlobalVariable.WindowsMenu[8];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Save");
                    break;
                case 3:
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0;
                    cfgStruct.data[37] = 1;
                    cfgStruct.data[38] = 1;
                    cfgStruct.data[39] = 22;
                    this.ATBkKey3.Text = GlobalVariable.WindowsMenu[8];
                    GlobalVariable.KeyStr[2] = GlobalVariable.WindowsMenu[8];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Save");
                    break;
                case 4:
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 1;
                    cfgStruct.data[30] = 1;
                    // Key4 uses byte 31, the end of its block 28 to 31, for the code 22.
                    cfgStruct.data[31] = 22;
                    this.ATBkKey4.Text = GlobalVariable.WindowsMenu[8];
                    GlobalVariable.KeyStr[3] = GlobalVariable.WindowsMenu[8];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Save");
                    break;
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0;
                    cfgStruct.data[33] = 1;
                    cfgStruct.data[34] = 1;
                    cfgStruct.data[35] = 22;
                    this.ATBkKey5.Text = GlobalVariable.WindowsMenu[8];
                    GlobalVariable.KeyStr[4] = GlobalVariable.WindowsMenu[8];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Save");
                    break;
            }
            string result = null;
            // As in every click handler here, SendDataToService receives cfgStruct and the macros
            // in the same order.
            result = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);//send to service
        }
        /// <summary>
        /// Hover highlight for the Group-menu entry. It uses the same colour globals as the
        /// Windows-menu entries, so both menus look the same.
        /// </summary>
        private void ATBkGroupSwitchWindow_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ATBkGroupSwitchWindow.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            this.ATBkGroupSwitchWindow.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }
        /// <summary>
        /// Restores the Group-menu entry's colours when the pointer leaves it.
        /// </summary>
        private void ATBkGroupSwitchWindow_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ATBkGroupSwitchWindow.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            this.ATBkGroupSwitchWindow.Background = null;
        }
        /// <summary>
        /// Binds the Group-menu window-switch action to the chosen key. It closes the Group submenu
        /// through ExitGroupMenu instead of ExitWindowsMenu, and it writes a different second data
        /// byte.
        /// </summary>
        private void ATBkGroupSwitchWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            // ExitGroupMenu runs after ExitParentMenu, the same order the Windows handlers use
            // with their own submenu.
            ExitGroupMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    cfgStruct.data[44] = 0;
                    // The second byte of the block is 4 here instead of 1, and the fourth byte is
                    // 43. For key1 the block becomes data[44..47] = 0, 4, 1, 43.
                    cfgStruct.data[45] = 4;
                    cfgStruct.data[46] = 1;
                    cfgStruct.data[47] = 43;
                    // The label and KeyStr come from GroupMenu[0], not WindowsMenu, so the
                    // displayed text follows the Group menu's own strings.
                    this.ATBkKey1.Text = GlobalVariable.GroupMenu[0];
                    GlobalVariable.KeyStr[0] = GlobalVariable.GroupMenu[0];
                    // The ini stores the literal "Alt+Tab" for this entry, no matter what
                    // GroupMenu[0] displays.
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Alt+Tab");
                    break;
                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0;
                    cfgStruct.data[41] = 4;
                    cfgStruct.data[42] = 1;
                    cfgStruct.data[43] = 43;
                    this.ATBkKey2.Text = GlobalVariable.GroupMenu[0];
                    GlobalVariable.KeyStr[1] = GlobalVariable.GroupMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Alt+Tab");
                    break;
                case 3:
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0;
                    // Key3's block, 36 to 39, becomes 0, 4, 1, 43.
                    cfgStruct.data[37] = 4;
                    cfgStruct.data[38] = 1;
                    cfgStruct.data[39] = 43;
                    this.ATBkKey3.Text = GlobalVariable.GroupMenu[0];
                    GlobalVariable.KeyStr[2] = GlobalVariable.GroupMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Alt+Tab");
                    break;
                case 4:
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0;
                    cfgStruct.data[29] = 4;
                    cfgStruct.data[30] = 1;
                    cfgStruct.data[31] = 43;
                    this.ATBkKey4.Text = GlobalVariable.GroupMenu[0];
                    GlobalVariable.KeyStr[3] = GlobalVariable.GroupMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Alt+Tab");
                    break;
                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0;
                    // Key5's block, 32 to 35, becomes 0, 4, 1, 43, while function[8] is set to 2.
                    cfgStruct.data[33] = 4;
                    cfgStruct.data[34] = 1;
                    cfgStruct.data[35] = 43;
                    this.ATBkKey5.Text = GlobalVariable.GroupMenu[0];
                    GlobalVariable.KeyStr[4] = GlobalVariable.GroupMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Alt+Tab");
                    break;
            }
            string result = null;
            // Sends the updated struct and the macros to the service, the same way the
            // Windows-menu handlers do.
            result = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);//send to service
        }
        /// <summary>
        /// Hover highlight for the Group-menu close-window entry, using the shared highlight
        /// colours.
        /// </summary>
        private void ATBkGroupCloseWindow_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ATBkGroupCloseWindow.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));
            this.ATBkGroupCloseWindow.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG, GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
        }
        /// <summary>
        /// Restores the close-window entry's normal foreground and clears its background after
        /// hover.
        /// </summary>
        private void ATBkGroupCloseWindow_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ATBkGroupCloseWindow.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            this.ATBkGroupCloseWindow.Background = null;
        }
    }
}
