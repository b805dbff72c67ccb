/*
 * Handles hover and click events for the group and media entries of the main window's key-function
 * menus. Hover handlers swap each entry's text and background brushes between two colour sets held
 * in GlobalVariable. Each click handler first calls ExitParentMenu and then the group or media
 * exit method. It then reads GlobalVariable.choiceKeyFlag (1 to 5) to pick one key slot and
 * updates that slot in four places: a function code and four-byte data record in the shared
 * cfgStruct, that key's text block, GlobalVariable.KeyStr, and the Configure1 section of the
 * service INI. Last, it passes the whole cfgStruct and the five myMacro fields to
 * InitCfgStruct.SendDataToService, so every struct change must be made before that call.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ConfigurationStruct;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Binds the key slot chosen by GlobalVariable.choiceKeyFlag to the entry labelled
        /// GlobalVariable.GroupMenu[1] and stores the INI label "Ctrl+W". Every click handler in
        /// this class maps the slot the same way: flags 1, 2, 3, 4 and 5 go to function indexes 11,
        /// 10, 9, 7 and 8, and the slot's data record starts at four times that index. So flag 4
        /// writes function[7] and data[28] to data[31], not the next index down.
        /// </summary>
        private void ATBkGroupCloseWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Both exit calls run before the switch. So they run even when choiceKeyFlag matches
            // no case and nothing is rebound.
            ExitParentMenu();
            ExitGroupMenu();

            // A flag outside 1 to 5 matches no case. Then cfgStruct, the key text, KeyStr and the
            // INI all stay as they were, yet the unchanged struct is still sent at the end.
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    // Function code 2 is what each of the four group-entry handlers here writes;
                    // the media-entry handlers write 3.
                    cfgStruct.function[11] = 2;
                    // The record starts at 11 * 4 = 44, so slot 1 owns data[44] to data[47]. In
                    // every group entry the first byte is 0 and the third is 1; only the second
                    // and fourth bytes vary, and here they are 4 and 0x3d. All four bytes are
                    // written, so the previous binding's record is fully replaced.
                    cfgStruct.data[44] = 0; cfgStruct.data[45] = 4; cfgStruct.data[46] = 1; cfgStruct.data[47] = 0x3d;

                    // The shown text comes from the GroupMenu array, while the INI gets a fixed
                    // string literal. The two values come from different sources and need not
                    // match.
                    ATBkKey1.Text = GlobalVariable.GroupMenu[1];
                    // KeyStr is zero-based: slot n is stored at KeyStr[n - 1], so slot 1 uses
                    // index 0.
                    GlobalVariable.KeyStr[0] = GlobalVariable.GroupMenu[1];
                    // The INI key name carries the slot number, so slot 1 is key1. The value is
                    // written before the send below, so the stored label changes whatever the send
                    // returns.
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Ctrl+W");
                    break;

                case 2:
                    // Slot 2 uses function index 10, so its record is data[40] to data[43] (10 * 4
                    // = 40).
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0; cfgStruct.data[41] = 4; cfgStruct.data[42] = 1; cfgStruct.data[43] = 0x3d;

                    ATBkKey2.Text = GlobalVariable.GroupMenu[1];
                    GlobalVariable.KeyStr[1] = GlobalVariable.GroupMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Ctrl+W");
                    break;

                case 3:
                    // Slot 3 uses function index 9, so its record is data[36] to data[39] (9 * 4 =
                    // 36).
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0; cfgStruct.data[37] = 4; cfgStruct.data[38] = 1; cfgStruct.data[39] = 0x3d;

                    ATBkKey3.Text = GlobalVariable.GroupMenu[1];
                    GlobalVariable.KeyStr[2] = GlobalVariable.GroupMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Ctrl+W");
                    break;

                case 4:
                    // Slot 4 maps to index 7 (data[28] to data[31]), which is below slot 5's index
                    // 8. Adding or reordering slots has to keep this crossed pairing in every
                    // handler.
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0; cfgStruct.data[29] = 4; cfgStruct.data[30] = 1; cfgStruct.data[31] = 0x3d;

                    ATBkKey4.Text = GlobalVariable.GroupMenu[1];
                    GlobalVariable.KeyStr[3] = GlobalVariable.GroupMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Ctrl+W");
                    break;

                case 5:
                    // Slot 5 uses function index 8, so its record is data[32] to data[35] (8 * 4 =
                    // 32).
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0; cfgStruct.data[33] = 4; cfgStruct.data[34] = 1; cfgStruct.data[35] = 0x3d;

                    ATBkKey5.Text = GlobalVariable.GroupMenu[1];
                    GlobalVariable.KeyStr[4] = GlobalVariable.GroupMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Ctrl+W");
                    break;
            }

            string returnString = null;
            // The whole cfgStruct goes out together with the five macro fields, not just the slot
            // that changed. So every slot's current code and record are sent on each click.
            returnString = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Highlights the entry while the pointer is over it, using the ChangePageA colour set for
        /// both text and background. A new brush is built on every entry.
        /// </summary>
        private void ATBkGroupMyComputer_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each channel is cast to byte. If these globals are wider integers, only the low
            // eight bits survive in the default unchecked context, so 300 would become 44.
            ATBkGroupMyComputer.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB)));

            ATBkGroupMyComputer.Background = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB)));
        }

        /// <summary>
        /// Undoes the hover highlight. The text colour returns to the PageA colour set, not to the
        /// brush the element had before the hover.
        /// </summary>
        private void ATBkGroupMyComputer_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkGroupMyComputer.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorB)));

            // A null Background paints no brush at all, so whatever lies behind the entry shows
            // through instead of a fixed colour.
            ATBkGroupMyComputer.Background = null;
        }

        /// <summary>
        /// Follows the same flow and slot mapping as the close-window handler. Here the label is
        /// GroupMenu[2], the INI value is "My Computer", and the data bytes are 0, 0x08, 1, 0x08.
        /// </summary>
        private void ATBkGroupMyComputer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            // The group exit is used because this entry belongs to the group menu. The media
            // handlers further down call ExitMediaMenu instead.
            ExitGroupMenu();

            // Only the second and fourth data bytes and the label differ from the other group
            // handlers. The flag-to-index mapping is identical.
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    // Here the second and fourth bytes are both 0x08, so slot 1 ends as
                    // data[44..47] = 0, 8, 1, 8.
                    cfgStruct.data[44] = 0; cfgStruct.data[45] = 0x08; cfgStruct.data[46] = 1; cfgStruct.data[47] = 0x08;

                    ATBkKey1.Text = GlobalVariable.GroupMenu[2];
                    GlobalVariable.KeyStr[0] = GlobalVariable.GroupMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "My Computer");
                    break;

                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0; cfgStruct.data[41] = 0x08; cfgStruct.data[42] = 1; cfgStruct.data[43] = 0x08;

                    ATBkKey2.Text = GlobalVariable.GroupMenu[2];
                    GlobalVariable.KeyStr[1] = GlobalVariable.GroupMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "My Computer");
                    break;

                case 3:
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0; cfgStruct.data[37] = 0x08; cfgStruct.data[38] = 1; cfgStruct.data[39] = 0x08;

                    ATBkKey3.Text = GlobalVariable.GroupMenu[2];
                    GlobalVariable.KeyStr[2] = GlobalVariable.GroupMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "My Computer");
                    break;

                case 4:
                    // Slot 4 again maps to function index 7 and data[28] onward, not to index 8.
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0; cfgStruct.data[29] = 0x08; cfgStruct.data[30] = 1; cfgStruct.data[31] = 0x08;

                    ATBkKey4.Text = GlobalVariable.GroupMenu[2];
                    GlobalVariable.KeyStr[3] = GlobalVariable.GroupMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "My Computer");
                    break;

                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0; cfgStruct.data[33] = 0x08; cfgStruct.data[34] = 1; cfgStruct.data[35] = 0x08;

                    ATBkKey5.Text = GlobalVariable.GroupMenu[2];
                    GlobalVariable.KeyStr[4] = GlobalVariable.GroupMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "My Computer");
                    break;
            }

            string returnString = null;
            // This send also happens when the switch matched no case, carrying the unchanged
            // struct.
            returnString = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Same highlight as the other entries, using the ChangePageA colours, applied to the Run
        /// entry.
        /// </summary>
        private void ATBkGroupRun_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkGroupRun.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB)));

            ATBkGroupRun.Background = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB)));
        }

        /// <summary>
        /// Restores the Run entry's PageA text colour and clears its background to null.
        /// </summary>
        private void ATBkGroupRun_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkGroupRun.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorB)));

            ATBkGroupRun.Background = null;
        }

        /// <summary>
        /// Rebinds the chosen slot to the entry labelled GroupMenu[3] and stores the INI value
        /// "Run". The data bytes are 0, 0x08, 1, 0x15.
        /// </summary>
        private void ATBkGroupRun_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitGroupMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    // Worked example for slot 1: function[11] becomes 2 and data[44..47] becomes
                    // 0, 8, 1, 0x15 (21 decimal).
                    cfgStruct.data[44] = 0; cfgStruct.data[45] = 0x08; cfgStruct.data[46] = 1; cfgStruct.data[47] = 0x15;

                    ATBkKey1.Text = GlobalVariable.GroupMenu[3];
                    GlobalVariable.KeyStr[0] = GlobalVariable.GroupMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Run");
                    break;

                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0; cfgStruct.data[41] = 0x08; cfgStruct.data[42] = 1; cfgStruct.data[43] = 0x15;

                    ATBkKey2.Text = GlobalVariable.GroupMenu[3];
                    GlobalVariable.KeyStr[1] = GlobalVariable.GroupMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Run");
                    break;

                case 3:
                    // Slot 3: function[9] = 2 and data[36..39] = 0, 8, 1, 0x15.
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0; cfgStruct.data[37] = 0x08; cfgStruct.data[38] = 1; cfgStruct.data[39] = 0x15;

                    ATBkKey3.Text = GlobalVariable.GroupMenu[3];
                    GlobalVariable.KeyStr[2] = GlobalVariable.GroupMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Run");
                    break;

                case 4:
                    // Slot 4 writes function[7] and data[28..31], following the crossed pairing
                    // with slot 5.
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0; cfgStruct.data[29] = 0x08; cfgStruct.data[30] = 1; cfgStruct.data[31] = 0x15;

                    ATBkKey4.Text = GlobalVariable.GroupMenu[3];
                    GlobalVariable.KeyStr[3] = GlobalVariable.GroupMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Run");
                    break;

                case 5:
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0; cfgStruct.data[33] = 0x08; cfgStruct.data[34] = 1; cfgStruct.data[35] = 0x15;

                    ATBkKey5.Text = GlobalVariable.GroupMenu[3];
                    GlobalVariable.KeyStr[4] = GlobalVariable.GroupMenu[3];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Run");
                    break;
            }

            string returnString = null;
            // The struct now holds the Run record for the chosen slot and is sent with the macro
            // fields.
            returnString = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the show-desktop entry, built from the ChangePageA foreground and
        /// background globals.
        /// </summary>
        private void ATBkGroupShowDesktop_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkGroupShowDesktop.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB)));

            ATBkGroupShowDesktop.Background = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB)));
        }

        /// <summary>
        /// Restores the show-desktop entry's PageA text colour and removes its background brush.
        /// </summary>
        private void ATBkGroupShowDesktop_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkGroupShowDesktop.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorB)));

            ATBkGroupShowDesktop.Background = null;
        }

        /// <summary>
        /// Rebinds the chosen slot to the entry labelled GroupMenu[4] and stores the INI value
        /// "Win+D". The data bytes are 0, 0x08, 1, 0x07.
        /// </summary>
        private void ATBkGroupShowDesktop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitGroupMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 2;
                    // Worked example for slot 1: data[44..47] becomes 0, 8, 1, 7. This shares the
                    // second byte 0x08 with the My Computer and Run entries and differs only in
                    // the fourth byte.
                    cfgStruct.data[44] = 0; cfgStruct.data[45] = 0x08; cfgStruct.data[46] = 1; cfgStruct.data[47] = 0x07;

                    ATBkKey1.Text = GlobalVariable.GroupMenu[4];
                    GlobalVariable.KeyStr[0] = GlobalVariable.GroupMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Win+D");
                    break;

                case 2:
                    cfgStruct.function[10] = 2;
                    cfgStruct.data[40] = 0; cfgStruct.data[41] = 0x08; cfgStruct.data[42] = 1; cfgStruct.data[43] = 0x07;

                    ATBkKey2.Text = GlobalVariable.GroupMenu[4];
                    GlobalVariable.KeyStr[1] = GlobalVariable.GroupMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Win+D");
                    break;

                case 3:
                    cfgStruct.function[9] = 2;
                    cfgStruct.data[36] = 0; cfgStruct.data[37] = 0x08; cfgStruct.data[38] = 1; cfgStruct.data[39] = 0x07;

                    ATBkKey3.Text = GlobalVariable.GroupMenu[4];
                    GlobalVariable.KeyStr[2] = GlobalVariable.GroupMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Win+D");
                    break;

                case 4:
                    cfgStruct.function[7] = 2;
                    cfgStruct.data[28] = 0; cfgStruct.data[29] = 0x08; cfgStruct.data[30] = 1; cfgStruct.data[31] = 0x07;

                    ATBkKey4.Text = GlobalVariable.GroupMenu[4];
                    GlobalVariable.KeyStr[3] = GlobalVariable.GroupMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Win+D");
                    break;

                case 5:
                    // Slot 5 writes function[8] and data[32..35], one index above slot 4.
                    cfgStruct.function[8] = 2;
                    cfgStruct.data[32] = 0; cfgStruct.data[33] = 0x08; cfgStruct.data[34] = 1; cfgStruct.data[35] = 0x07;

                    ATBkKey5.Text = GlobalVariable.GroupMenu[4];
                    GlobalVariable.KeyStr[4] = GlobalVariable.GroupMenu[4];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Win+D");
                    break;
            }

            string returnString = null;
            // The struct is sent after the switch, so it carries the show-desktop record when a
            // slot matched.
            returnString = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the play/pause media entry. It uses the same ChangePageA colour set
        /// as the group entries.
        /// </summary>
        private void ATBkMediaPlayOrPause_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkMediaPlayOrPause.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                    (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA), (byte)
                    (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR), (byte)
                    (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG), (byte)
                    (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaPlayOrPause.Background = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB)));
        }

        /// <summary>
        /// Restores the play/pause entry's PageA text colour and sets its background to null.
        /// </summary>
        private void ATBkMediaPlayOrPause_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMediaPlayOrPause.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaPlayOrPause.Background = null;
        }

        /// <summary>
        /// Media-entry clicks differ from group-entry clicks in three ways. They call ExitMediaMenu
        /// instead of ExitGroupMenu, write function code 3, and set the first three data bytes to
        /// 0, leaving only the fourth byte to vary. Here the label is MediaMenu[0], the INI value
        /// is "Play/Pause", and the fourth byte is 0xcd.
        /// </summary>
        private void ATBkMediaPlayOrPause_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitMediaMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    // A slot holds a single function code. Choosing a media entry therefore
                    // replaces an earlier group code 2 with 3 in the same array element.
                    cfgStruct.function[11] = 3;
                    // Worked example for slot 1: data[44..47] becomes 0, 0, 0, 0xcd. Because all
                    // four bytes are set, no byte of an earlier group record, such as its third
                    // byte 1, survives.
                    cfgStruct.data[44] = 0; cfgStruct.data[45] = 0x00; cfgStruct.data[46] = 0x00; cfgStruct.data[47] = 0xcd;

                    ATBkKey1.Text = GlobalVariable.MediaMenu[0];
                    GlobalVariable.KeyStr[0] = GlobalVariable.MediaMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Play/Pause");
                    break;

                case 2:
                    cfgStruct.function[10] = 3;
                    cfgStruct.data[40] = 0; cfgStruct.data[41] = 0x00; cfgStruct.data[42] = 0x00; cfgStruct.data[43] = 0xcd;

                    ATBkKey2.Text = GlobalVariable.MediaMenu[0];
                    GlobalVariable.KeyStr[1] = GlobalVariable.MediaMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Play/Pause");
                    break;

                case 3:
                    cfgStruct.function[9] = 3;
                    cfgStruct.data[36] = 0; cfgStruct.data[37] = 0x00; cfgStruct.data[38] = 0x00; cfgStruct.data[39] = 0xcd;

                    ATBkKey3.Text = GlobalVariable.MediaMenu[0];
                    GlobalVariable.KeyStr[2] = GlobalVariable.MediaMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Play/Pause");
                    break;

                case 4:
                    // Slot 4 uses function[7] and data[28..31], the same crossed pairing as in the
                    // group handlers.
                    cfgStruct.function[7] = 3;
                    cfgStruct.data[28] = 0; cfgStruct.data[29] = 0x00; cfgStruct.data[30] = 0x00; cfgStruct.data[31] = 0xcd;

                    ATBkKey4.Text = GlobalVariable.MediaMenu[0];
                    GlobalVariable.KeyStr[3] = GlobalVariable.MediaMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Play/Pause");
                    break;

                case 5:
                    cfgStruct.function[8] = 3;
                    cfgStruct.data[32] = 0; cfgStruct.data[33] = 0x00; cfgStruct.data[34] = 0x00; cfgStruct.data[35] = 0xcd;

                    ATBkKey5.Text = GlobalVariable.MediaMenu[0];
                    GlobalVariable.KeyStr[4] = GlobalVariable.MediaMenu[0];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Play/Pause");
                    break;
            }

            string returnString = null;
            // The media binding reaches the service only through this call, after all five-case
            // bookkeeping is done.
            returnString = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the stop media entry, using the ChangePageA colours.
        /// </summary>
        private void ATBkMediaStop_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkMediaStop.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaStop.Background = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB)));
        }

        /// <summary>
        /// Restores the stop entry's PageA text colour and clears its background.
        /// </summary>
        private void ATBkMediaStop_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMediaStop.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaStop.Background = null;
        }

        /// <summary>
        /// Rebinds the chosen slot to the entry labelled MediaMenu[1] with the INI value "Stop".
        /// The record is 0, 0, 0, 0xb7.
        /// </summary>
        private void ATBkMediaStop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitMediaMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 3;
                    // Worked example for slot 1: function[11] becomes 3 and data[44..47] becomes
                    // 0, 0, 0, 0xb7.
                    cfgStruct.data[44] = 0; cfgStruct.data[45] = 0x00; cfgStruct.data[46] = 0x00; cfgStruct.data[47] = 0xb7;

                    ATBkKey1.Text = GlobalVariable.MediaMenu[1];
                    GlobalVariable.KeyStr[0] = GlobalVariable.MediaMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Stop");
                    break;

                case 2:
                    cfgStruct.function[10] = 3;
                    cfgStruct.data[40] = 0; cfgStruct.data[41] = 0x00; cfgStruct.data[42] = 0x00; cfgStruct.data[43] = 0xb7;

                    ATBkKey2.Text = GlobalVariable.MediaMenu[1];
                    GlobalVariable.KeyStr[1] = GlobalVariable.MediaMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Stop");
                    break;

                case 3:
                    cfgStruct.function[9] = 3;
                    cfgStruct.data[36] = 0; cfgStruct.data[37] = 0x00; cfgStruct.data[38] = 0x00; cfgStruct.data[39] = 0xb7;

                    ATBkKey3.Text = GlobalVariable.MediaMenu[1];
                    GlobalVariable.KeyStr[2] = GlobalVariable.MediaMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Stop");
                    break;

                case 4:
                    // Slot 4 again writes function[7] and data[28..31].
                    cfgStruct.function[7] = 3;
                    cfgStruct.data[28] = 0; cfgStruct.data[29] = 0x00; cfgStruct.data[30] = 0x00; cfgStruct.data[31] = 0xb7;

                    ATBkKey4.Text = GlobalVariable.MediaMenu[1];
                    GlobalVariable.KeyStr[3] = GlobalVariable.MediaMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Stop");
                    break;

                case 5:
                    cfgStruct.function[8] = 3;
                    cfgStruct.data[32] = 0; cfgStruct.data[33] = 0x00; cfgStruct.data[34] = 0x00; cfgStruct.data[35] = 0xb7;
                    
                    ATBkKey5.Text = GlobalVariable.MediaMenu[1];
                    GlobalVariable.KeyStr[4] = GlobalVariable.MediaMenu[1];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Stop");
                    break;
            }

            string returnString = null;
            // Sends the struct with the stop record in the chosen slot, or unchanged if no case
            // matched.
            returnString = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the media entry named ATBkMediaUpMusic, using the ChangePageA
        /// colours.
        /// </summary>
        private void ATBkMediaUpMusic_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkMediaUpMusic.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                       (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA), (byte)
                       (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR), (byte)
                       (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG), (byte)
                       (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaUpMusic.Background = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB)));
        }

        /// <summary>
        /// Restores the ATBkMediaUpMusic entry's PageA text colour and clears its background.
        /// </summary>
        private void ATBkMediaUpMusic_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMediaUpMusic.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaUpMusic.Background = null;
        }

        /// <summary>
        /// Rebinds the chosen slot to the entry labelled MediaMenu[2]. The INI value stored is
        /// "Next Track" and the record is 0, 0, 0, 0xb6.
        /// </summary>
        private void ATBkMediaUpMusic_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitParentMenu();
            ExitMediaMenu();

            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    cfgStruct.function[11] = 3;
                    // Worked example for slot 1: data[44..47] becomes 0, 0, 0, 0xb6. This differs
                    // from the stop record only in the last byte (0xb6 against 0xb7).
                    cfgStruct.data[44] = 0; cfgStruct.data[45] = 0x00; cfgStruct.data[46] = 0x00; cfgStruct.data[47] = 0xb6;

                    ATBkKey1.Text = GlobalVariable.MediaMenu[2];
                    GlobalVariable.KeyStr[0] = GlobalVariable.MediaMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key1", "Next Track");
                    break;

                case 2:
                    cfgStruct.function[10] = 3;
                    cfgStruct.data[40] = 0; cfgStruct.data[41] = 0x00; cfgStruct.data[42] = 0x00; cfgStruct.data[43] = 0xb6;

                    ATBkKey2.Text = GlobalVariable.MediaMenu[2];
                    GlobalVariable.KeyStr[1] = GlobalVariable.MediaMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key2", "Next Track");
                    break;

                case 3:
                    cfgStruct.function[9] = 3;
                    cfgStruct.data[36] = 0; cfgStruct.data[37] = 0x00; cfgStruct.data[38] = 0x00; cfgStruct.data[39] = 0xb6;

                    ATBkKey3.Text = GlobalVariable.MediaMenu[2];
                    GlobalVariable.KeyStr[2] = GlobalVariable.MediaMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key3", "Next Track");
                    break;

                case 4:
                    cfgStruct.function[7] = 3;
                    cfgStruct.data[28] = 0; cfgStruct.data[29] = 0x00; cfgStruct.data[30] = 0x00; cfgStruct.data[31] = 0xb6;

                    ATBkKey4.Text = GlobalVariable.MediaMenu[2];
                    GlobalVariable.KeyStr[3] = GlobalVariable.MediaMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key4", "Next Track");
                    break;

                case 5:
                    // Slot 5 writes function[8] and data[32..35].
                    cfgStruct.function[8] = 3;
                    cfgStruct.data[32] = 0; cfgStruct.data[33] = 0x00; cfgStruct.data[34] = 0x00; cfgStruct.data[35] = 0xb6;

                    ATBkKey5.Text = GlobalVariable.MediaMenu[2];
                    GlobalVariable.KeyStr[4] = GlobalVariable.MediaMenu[2];
                    IniFile.INI.WriteServiceIni("Configure1", "key5", "Next Track");
                    break;
            }

            string returnString = null;
            // Sends the full struct, now holding the MediaMenu[2] record for the chosen slot.
            returnString = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Hover highlight for the ATBkMediaDownMusic entry, built from the same ChangePageA
        /// foreground and background globals as every other entry here.
        /// </summary>
        private void ATBkMediaDownMusic_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkMediaDownMusic.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaDownMusic.Background = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG), (byte)
                        (GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB)));
        }

        /// <summary>
        /// Restores the ATBkMediaDownMusic entry's PageA text colour and sets its background to
        /// null, matching the other leave handlers.
        /// </summary>
        private void ATBkMediaDownMusic_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMediaDownMusic.Foreground = new SolidColorBrush(Color.FromArgb((byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorA), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorR), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorG), (byte)
                        (GlobalVariable.PageAChoiceKeyFunctionForegroundColorB)));

            ATBkMediaDownMusic.Background = null;
        }
    }
}
