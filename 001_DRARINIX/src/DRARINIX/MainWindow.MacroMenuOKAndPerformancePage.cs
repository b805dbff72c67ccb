/*
 * Handles the mouse events for the main window's macro-assignment menu, title bar, page tabs and
 * performance page. Confirming the macro menu matches the chosen macro to a slot and marks one of
 * five keys as a macro key in the shared cfgStruct. It fills the matching myMacro record, saves
 * both to the service INI, then passes cfgStruct and all five macro records to SendDataToService.
 * Each rate button works in two steps: button-down records the choice and recolours the other rate
 * buttons, and button-up writes a register value to the device through USBCTL while rTimer is
 * paused. The shared rate field keeps the last register value chosen, and the MouseLeave handlers
 * read it to keep the selected button highlighted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MyCommand;
using MyUSBControl;
using Microsoft.Win32; 
using System.ServiceProcess;
using System.Net.NetworkInformation;

namespace DRARINIX
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Confirms the macro menu: binds the selected macro to the key named by
        /// GlobalVariable.choiceKeyFlag and sends the whole configuration to the service. The menu
        /// is then closed. If nothing is selected, the configuration is still sent unchanged and
        /// the menu still closes.
        /// </summary>
        private void ATBkMacroMenuOK_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Starts as the position in the list box and is replaced by the slot number only if a
            // name match is found below.
            int macroIndex = 0;
            macroIndex = AListBoxMacroMenuMacro.SelectedIndex;
            // SelectedIndex is -1 when no entry is selected, so the whole binding step is skipped.
            if (macroIndex > (-1))
            {
                // The list holds only the used slots, so the macro is the slot whose name is the
                // selected entry's text (its 37-character ListBoxItem prefix removed).
                string name = AListBoxMacroMenuMacro.Items[macroIndex].ToString().Remove(0, 37);
                // Searches the 20 name slots in order and takes the first match. If no name
                // matches, macroIndex keeps the list position. Example: with slots 0 and 3 used,
                // the second entry is at list position 1 but matches slot 3.
                for (int j = 0; j < 20; j++)
                {
                    if (name == GlobalVariable.macroNameStr[j])
                    {
                        macroIndex = j;
                        break;
                    }
                }
                // Each case follows the same steps for one key, but with its own function index,
                // data offsets, macro record and INI keys. A value outside 1 to 5 leaves cfgStruct
                // untouched, yet it is still sent below.
                switch (GlobalVariable.choiceKeyFlag)
                {
                    // Key 1 uses data bytes 44 to 47, laid out as two reserve bytes, the run-way
                    // byte, then the slot number.
                    case 1:
                        // Marks key 1's function entry as a macro, so the four data bytes below
                        // describe which macro it runs.
                        cfgStruct.function[(int)ConfigurationStruct.KeyIndex.e_Key1] = (byte)ConfigurationStruct.FunctionName.e_Macro;
                        cfgStruct.data[44] = Command.MacroReserve;
                        cfgStruct.data[45] = Command.MacroReserve;
                        cfgStruct.data[46] = Command.MacroRunWay;
                        // Convert.ToByte throws an OverflowException for values above 255. The
                        // slot index found by the search is at most 19.
                        cfgStruct.data[47] = Convert.ToByte(macroIndex);
                        // Runs before the loop below reads row macroIndex of
                        // GlobalVariable.MacroData.
                        MacroDataProcess.ArrayDataToMacroData(macroIndex);
                        // A freshly constructed record supplies start, len, mode and type, so
                        // these four fields are reset to the type's initial values each time. Only
                        // num, count and data come from the chosen macro.
                        ConfigurationStruct.Macro1Struct tmpMacro0 = new ConfigurationStruct.Macro1Struct();
                        myMacro0.start = tmpMacro0.start;
                        myMacro0.num = macroIndex;
                        myMacro0.len = tmpMacro0.len;
                        myMacro0.mode = tmpMacro0.mode;
                        myMacro0.type = tmpMacro0.type;
                        // Uses the loop count stored for the same slot. Like the slot number, it
                        // must fit in a byte or Convert.ToByte throws.
                        myMacro0.count = Convert.ToByte( GlobalVariable.LoopCount[macroIndex]);
                        // Copies all 256 entries of the slot's row, so myMacro0.data must hold at
                        // least 256 elements.
                        for (int i = 0; i < 256; i++)
                        {
                            myMacro0.data[i] = GlobalVariable.MacroData[macroIndex, i];
                        }
                        // The key's label is the macro-key prefix followed by the macro name shown
                        // in the menu. KeyStr[0] keeps the same text for key 1.
                        ATBkKey1.Text = GlobalVariable.ShowKeyIsMacroKey + ATBkMacroMenuMacro.Text;
                        GlobalVariable.KeyStr[0] = ATBkKey1.Text;
                        // Two INI entries are written: the key's function is set to "Macro" in
                        // Configure1, and the serialized macro record is stored in Configure4.
                        IniFile.INI.WriteServiceIni("Configure1", "key1", "Macro");
                        IniFile.INI.WriteServiceIni("Configure4", "Key1Macro", ConfigurationStruct.InitCfgStruct.MacroStructToString(myMacro0));
                        break;
                    // Key 2 follows the same steps with data bytes 40 to 43 and the myMacro1
                    // record.
                    case 2:
                        cfgStruct.function[(int)ConfigurationStruct.KeyIndex.e_Key2] = (byte)ConfigurationStruct.FunctionName.e_Macro;
                        cfgStruct.data[40] = Command.MacroReserve;
                        cfgStruct.data[41] = Command.MacroReserve;
                        cfgStruct.data[42] = Command.MacroRunWay;
                        cfgStruct.data[43] = Convert.ToByte(macroIndex);
                        MacroDataProcess.ArrayDataToMacroData(macroIndex);
                        ConfigurationStruct.Macro1Struct tmpMacro1 = new ConfigurationStruct.Macro1Struct();
                        myMacro1.start = tmpMacro1.start;
                        myMacro1.num = macroIndex;
                        myMacro1.len = tmpMacro1.len;
                        myMacro1.mode = tmpMacro1.mode;
                        myMacro1.type = tmpMacro1.type;
                        myMacro1.count =Convert.ToByte( GlobalVariable.LoopCount[macroIndex]);
                        for (int i = 0; i < 256; i++)
                        {
                            myMacro1.data[i] = GlobalVariable.MacroData[macroIndex, i];
                        }
                        ATBkKey2.Text = GlobalVariable.ShowKeyIsMacroKey + ATBkMacroMenuMacro.Text;
                        GlobalVariable.KeyStr[1] = ATBkKey2.Text;
                        IniFile.INI.WriteServiceIni("Configure1", "key2", "Macro");
                        IniFile.INI.WriteServiceIni("Configure4", "Key2Macro", ConfigurationStruct.InitCfgStruct.MacroStructToString(myMacro1));
                        break;
                    // Key 3 uses data bytes 36 to 39 and fills myMacro2 from a Macro2Struct.
                    case 3:
                        cfgStruct.function[(int)ConfigurationStruct.KeyIndex.e_Key3] = (byte)ConfigurationStruct.FunctionName.e_Macro;
                        cfgStruct.data[36] = Command.MacroReserve;
                        cfgStruct.data[37] = Command.MacroReserve;
                        cfgStruct.data[38] = Command.MacroRunWay;
                        cfgStruct.data[39] = Convert.ToByte(macroIndex);
                        MacroDataProcess.ArrayDataToMacroData(macroIndex);
                        ConfigurationStruct.Macro2Struct tmpMacro2 = new ConfigurationStruct.Macro2Struct();
                        myMacro2.start = tmpMacro2.start;
                        myMacro2.num = macroIndex;
                        myMacro2.len = tmpMacro2.len;
                        myMacro2.mode = tmpMacro2.mode;
                        myMacro2.type = tmpMacro2.type;
                        myMacro2.count = Convert.ToByte(GlobalVariable.LoopCount[macroIndex]);
                        for (int i = 0; i < 256; i++)
                        {
                            myMacro2.data[i] = GlobalVariable.MacroData[macroIndex, i];
                        }
                        ATBkKey3.Text = GlobalVariable.ShowKeyIsMacroKey + ATBkMacroMenuMacro.Text;
                        GlobalVariable.KeyStr[2] = ATBkKey3.Text;
                        IniFile.INI.WriteServiceIni("Configure1", "key3", "Macro");
                        IniFile.INI.WriteServiceIni("Configure4", "Key3Macro", ConfigurationStruct.InitCfgStruct.MacroStructToString(myMacro2));
                        break;
                    // Key 4 uses bytes 28 to 31 rather than the next lower block. It is paired
                    // with myMacro4, which is built from a Macro4Struct.
                    case 4:
                        cfgStruct.function[(int)ConfigurationStruct.KeyIndex.e_Key4] = (byte)ConfigurationStruct.FunctionName.e_Macro;
                        cfgStruct.data[28] = Command.MacroReserve;
                        cfgStruct.data[29] = Command.MacroReserve;
                        cfgStruct.data[30] = Command.MacroRunWay;
                        cfgStruct.data[31] = Convert.ToByte(macroIndex);
                        MacroDataProcess.ArrayDataToMacroData(macroIndex);
                        ConfigurationStruct.Macro4Struct tmpMacro4 = new ConfigurationStruct.Macro4Struct();
                        myMacro4.start = tmpMacro4.start;
                        myMacro4.num = macroIndex;
                        myMacro4.len = tmpMacro4.len;
                        myMacro4.mode = tmpMacro4.mode;
                        myMacro4.type = tmpMacro4.type;
                        myMacro4.count = Convert.ToByte(GlobalVariable.LoopCount[macroIndex]);
                        for (int i = 0; i < 256; i++)
                        {
                            myMacro4.data[i] = GlobalVariable.MacroData[macroIndex, i];
                        }
                        ATBkKey4.Text = GlobalVariable.ShowKeyIsMacroKey + ATBkMacroMenuMacro.Text;
                        GlobalVariable.KeyStr[3] = ATBkKey4.Text;
                        IniFile.INI.WriteServiceIni("Configure1", "key4", "Macro");
                        IniFile.INI.WriteServiceIni("Configure4", "Key4Macro", ConfigurationStruct.InitCfgStruct.MacroStructToString(myMacro4));
                        break;
                    // Key 5 uses bytes 32 to 35 and is paired with myMacro3 from a Macro3Struct.
                    // Example: choiceKeyFlag 5 with slot 2 sets data[35] to 2 and writes the
                    // record under "Key5Macro".
                    case  5:
                        cfgStruct.function[(int)ConfigurationStruct.KeyIndex.e_Key5] = (byte)ConfigurationStruct.FunctionName.e_Macro;
                        cfgStruct.data[32] = Command.MacroReserve;
                        cfgStruct.data[33] = Command.MacroReserve;
                        cfgStruct.data[34] = Command.MacroRunWay;
                        cfgStruct.data[35] = Convert.ToByte(macroIndex);
                        MacroDataProcess.ArrayDataToMacroData(macroIndex);
                        ConfigurationStruct.Macro3Struct tmpMacro3 = new ConfigurationStruct.Macro3Struct();
                        myMacro3.start = tmpMacro3.start;
                        myMacro3.num = macroIndex;
                        myMacro3.len = tmpMacro3.len;
                        myMacro3.mode = tmpMacro3.mode;
                        myMacro3.type = tmpMacro3.type;
                        myMacro3.count = Convert.ToByte(GlobalVariable.LoopCount[macroIndex]);
                        for (int i = 0; i < 256; i++)
                        {
                            myMacro3.data[i] = GlobalVariable.MacroData[macroIndex, i];
                        }
                        ATBkKey5.Text = GlobalVariable.ShowKeyIsMacroKey + ATBkMacroMenuMacro.Text;
                        GlobalVariable.KeyStr[4] = ATBkKey5.Text;
                        IniFile.INI.WriteServiceIni("Configure1", "key5", "Macro");
                        IniFile.INI.WriteServiceIni("Configure4", "Key5Macro", ConfigurationStruct.InitCfgStruct.MacroStructToString(myMacro3));
                        break;
                }
            }
            
            //**********************12-04-13 write for send cfg info to service to set the cfg********
            string szErr = null;
            // All five macro records are sent together with cfgStruct, so records for keys not
            // changed here are sent as they were. The result text is kept in szErr.
            szErr = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
            // The menu closes whether or not a key was changed.
            ExitMacroMenu();
        }
        /// <summary>
        /// Hover colour for the Cancel text. The MouseLeave handler below restores the normal menu
        /// colour.
        /// </summary>
        private void ATBkMacroMenuCancel_MouseEnter(object sender, MouseEventArgs e)
        {
            ATBkMacroMenuCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroKeyMenuForegroundA, GlobalVariable.ChangeMacroKeyMenuForegroundR, GlobalVariable.ChangeMacroKeyMenuForegroundG, GlobalVariable.ChangeMacroKeyMenuForegroundB));
        }

        private void ATBkMacroMenuCancel_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMacroMenuCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroKeyMenuColorA, GlobalVariable.MacroKeyMenuColorR, GlobalVariable.MacroKeyMenuColorG, GlobalVariable.MacroKeyMenuColorB));
        }

        /// <summary>
        /// Closes the macro menu without touching cfgStruct and without sending anything to the
        /// service.
        /// </summary>
        private void ATBkMacroMenuCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitMacroMenu();
        }

        /// <summary>
        /// A mouse press on BImage closes the RGB mode menu.
        /// </summary>
        private void BImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ExitRGBModeMenu();
        }

        /// <summary>
        /// The minimize and close icons are shown only while the pointer is over their text blocks
        /// and collapsed again on leave.
        /// </summary>
        private void BTBkMin_MouseEnter(object sender, MouseEventArgs e)
        {
            BImageMin.Visibility = Visibility.Visible;
        }

        private void BTBkMin_MouseLeave(object sender, MouseEventArgs e)
        {
            BImageMin.Visibility = Visibility.Collapsed;
        }

        private void BTBkMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void BTBkClose_MouseEnter(object sender, MouseEventArgs e)
        {
            BImageClose.Visibility = Visibility.Visible;
        }

        private void BTBkClose_MouseLeave(object sender, MouseEventArgs e)
        {
            BImageClose.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shuts down the device session, then saves settings and closes the window. The device
        /// calls run in a fixed order: bank 0 is selected first, then write protection is turned
        /// back on, and finally sensor mode is left. This undoes the state that the rate handlers
        /// leave the device in.
        /// </summary>
        private void BTBkClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each call's result is stored in status in turn, and nothing reads it before the
            // window closes.
            bool status;
            status = USBCTL.Enter_Sensor_Bank0(
                pkt,
                usb,
                transferred);
            status = USBCTL.Enable_Write_Protect(
                pkt,
                usb,
                transferred);
            status = USBCTL.Exit_Sensor_Mode(
                pkt,
                usb,
                transferred);
            // Stops the periodic timer before WriteIni and Close, so no tick runs during shutdown.
            rTimer.Stop();
            WriteIni();
            // The flag is set just before Close.
            GlobalVariable.isNotify = true;
            this.Close();
        }

        private void BTBkSet_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA, GlobalVariable.ChangeDefaultWhiteColorR, GlobalVariable.ChangeDefaultWhiteColorG, GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void BTBkSet_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
        }

        /// <summary>
        /// Sets page 1 and closes the performance, macro and advance pages. The macro menu is not
        /// closed here.
        /// </summary>
        private void BTBkSet_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 1;
            ExitPerformanecePage();
            ExitMacroPage();
            ExitAdvancePage();
        }

        private void BTBkPerformance_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void BTBkPerformance_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Only records page 2. No page is opened or closed here.
        /// </summary>
        private void BTBkPerformance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 2;
        }
      
        private void BTBkAdvance_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA, GlobalVariable.ChangeDefaultWhiteColorR, GlobalVariable.ChangeDefaultWhiteColorG, GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void BTBkAdvance_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
        }

        /// <summary>
        /// Sets page 4 and opens the advance page, then closes the performance page, the macro menu
        /// and the macro page.
        /// </summary>
        private void BTBkAdvance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 4;
            InitAdvancePage();
            ExitPerformanecePage();
            ExitMacroMenu();
            ExitMacroPage();
        }

        private void BTBkMacro_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA, GlobalVariable.ChangeDefaultWhiteColorR, GlobalVariable.ChangeDefaultWhiteColorG, GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void BTBkMacro_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
        }

        /// <summary>
        /// Sets page 3 and opens the macro page. It closes the performance and advance pages, but
        /// not the macro menu.
        /// </summary>
        private void BTBkMacro_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 3;
            InitMacroPage();
            ExitPerformanecePage();
            ExitAdvancePage();
        }

        /// <summary>
        /// All four rate buttons share one highlight colour on hover. Clicking a button removes the
        /// highlight from the other three.
        /// </summary>
        private void BTBkRate125_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
        }

        /// <summary>
        /// Keeps the highlight on leave if 194, the value this button writes, is the last rate
        /// chosen. Otherwise it restores the normal colour. Example: after a 125 click, rate is 194
        /// and the button stays highlighted.
        /// </summary>
        private void BTBkRate125_MouseLeave(object sender, MouseEventArgs e)
        {
            if (rate == 194)
            {
                BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
            }
            else
            {
                BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            }
        }

        /// <summary>
        /// Button-down only records the choice and updates colours. The device is written in the
        /// MouseLeftButtonUp handler.
        /// </summary>
        private void BTBkRate125_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RateData= GlobalVariable.Rate125;
            GlobalVariable.isRateChoice = true; 
            // Marking the event handled stops this MouseLeftButtonDown from bubbling up to parent
            // elements' handlers.
            e.Handled = true;

            // Only the other three buttons are reset. This one keeps the hover highlight it
            // already has, and its MouseLeave check keeps it highlighted.
            BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            // The register value this button writes. The MouseLeave handlers compare rate against
            // it.
            rate = 194;
        }
        /// <summary>
        /// Writes the 125 choice to the device. rTimer is stopped around the USB sequence so that
        /// no tick runs between these calls.
        /// </summary>
        private void BTBkRate125_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.isRateChoice = true;
            rTimer.Stop();
            //**********12-03-30 for write rate to mouse**********
            bool status;
            // Sequence: sensor mode, write protection off, bank 1, the rate register, then back to
            // bank 0 before the timer restarts. Write protection is turned back on, and sensor
            // mode left, only in the close handler.
            status = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            status = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            status = USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);            
            // Rate value 194 goes into the bank 1 rate register. Each call's status overwrites the
            // previous one.
            status = USBCTL.Write_Bank1_Rate_Fun_Register(
                pkt,
                usb,
                transferred,
                194);
            status = USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            //**********12-03-30 for write rate to mouse**********
            rTimer.Start();
            // The INI stores the label "125", not the register value.
            IniFile.INI.WriteServiceIni("Configure5", "Rate", "125");
        }

        private void BTBkRate250_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
        }

        /// <summary>
        /// Stays highlighted only while rate holds 130, the value the 250 button writes.
        /// </summary>
        private void BTBkRate250_MouseLeave(object sender, MouseEventArgs e)
        {
            if (rate == 130)
            {
                BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
            }
            else
            {
                BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            }
        }

        /// <summary>
        /// Same as the 125 button, but records Rate250 and resets the 125, 500 and 1000 buttons.
        /// </summary>
        private void BTBkRate250_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RateData = GlobalVariable.Rate250;
            GlobalVariable.isRateChoice = true;
            e.Handled = true;

            BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            // This value must match both the MouseLeave check and the value written in
            // MouseLeftButtonUp.
            rate = 130;
        }
        /// <summary>
        /// Same device sequence as the 125 button, but writes 130 and stores "250" in the INI.
        /// </summary>
        private void BTBkRate250_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.isRateChoice = true;
            rTimer.Stop();
            //**********12-03-30 for write rate to mouse**********
            bool status;
            status = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            status = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            status = USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            status = USBCTL.Write_Bank1_Rate_Fun_Register(
                pkt,
                usb,
                transferred,
                130);
            status = USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            //**********12-03-30 for write rate to mouse**********
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "Rate", "250");
        }

        private void BTBkRate500_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
        }

        /// <summary>
        /// Stays highlighted only while rate holds 66, the value the 500 button writes.
        /// </summary>
        private void BTBkRate500_MouseLeave(object sender, MouseEventArgs e)
        {
            if (rate == 66)
            {
                BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
            }
            else
            {
                BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            }
        }

        /// <summary>
        /// Records Rate500 and resets the 125, 250 and 1000 buttons.
        /// </summary>
        private void BTBkRate500_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RateData = GlobalVariable.Rate500;
            GlobalVariable.isRateChoice = true;
            e.Handled = true;

            BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            rate = 66;
        }
        /// <summary>
        /// Same device sequence, but writes 66 and stores "500" in the INI.
        /// </summary>
        private void BTBkRate500_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.isRateChoice = true;
            rTimer.Stop();
            //**********12-03-30 for write rate to mouse**********
            bool status;
            status = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            status = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            status = USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);           
            status = USBCTL.Write_Bank1_Rate_Fun_Register(
                pkt,
                usb,
                transferred,
                66);
            status = USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            //**********12-03-30 for write rate to mouse**********
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "Rate", "500");
        }

        private void BTBkRate1000_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
        }

        private void BTBkRate1000_MouseLeave(object sender, MouseEventArgs e)
        {
            // Stays highlighted only while rate holds 2, the value the 1000 button writes.
            if (rate == 2)
            {
                BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA, GlobalVariable.ChangePageBChoiceRateColorR, GlobalVariable.ChangePageBChoiceRateColorG, GlobalVariable.ChangePageBChoiceRateColorB));
            }
            else
            {
                BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            }
        }

        /// <summary>
        /// Records Rate1000 and resets the other three rate buttons.
        /// </summary>
        private void BTBkRate1000_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.RateData = GlobalVariable.Rate1000;
            GlobalVariable.isRateChoice = true;
            e.Handled = true;

            BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA, GlobalVariable.PageBChoiceRateColorR, GlobalVariable.PageBChoiceRateColorG, GlobalVariable.PageBChoiceRateColorB));
            rate = 2;//1000
        }
        /// <summary>
        /// Same device sequence, but writes 2 to the rate register and stores "1000" in the INI.
        /// </summary>
        private void BTBkRate1000_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.isRateChoice = true;
            rTimer.Stop();
            //**********12-03-30 for write rate to mouse**********
            bool status;
            status = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            status = USBCTL.Disable_Write_Protect(pkt, usb, transferred);

            status = USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            status = USBCTL.Write_Bank1_Rate_Fun_Register(
                pkt,
                usb,
                transferred,
                2);
            status = USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            //**********12-03-30 for write rate to mouse**********
            rTimer.Start();
            IniFile.INI.WriteServiceIni("Configure5", "Rate", "1000");
        }
        private void BTBkChoiceRGB_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkChoiceRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRGBModeColorA, GlobalVariable.ChangePageBChoiceRGBModeColorR, GlobalVariable.ChangePageBChoiceRGBModeColorG, GlobalVariable.ChangePageBChoiceRGBModeColorB));
        }

        private void BTBkChoiceRGB_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkChoiceRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRGBModeColorA, GlobalVariable.PageBChoiceRGBModeColorR, GlobalVariable.PageBChoiceRGBModeColorG, GlobalVariable.PageBChoiceRGBModeColorB));
        }

        /// <summary>
        /// Marks button-down as handled, so parent handlers do not see it. The actual work is done
        /// on button-up.
        /// </summary>
        private void BTBkChoiceRGB_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Toggles the RGB mode menu and pauses rTimer while it opens or closes.
        /// </summary>
        private void BTBkChoiceRGB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rTimer.Stop();
            // The menu image's Visibility is the open/closed state: Collapsed opens the menu, and
            // any other value closes it.
            if (BImageRGBModeMenu.Visibility == Visibility.Collapsed)
            {
                InitRGBModeMenu();
            }
            else
            {
                ExitRGBModeMenu();
            }
            rTimer.Start();
        }

        /// <summary>
        /// On hover, both the foreground and a background brush change. On leave, the foreground is
        /// restored and the background brush is removed.
        /// </summary>
        private void BTBkOpenRGB_MouseEnter(object sender, MouseEventArgs e)
        {
            BTBkOpenRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseColorA, GlobalVariable.ChangePageBRGBOpenOrCloseColorR, GlobalVariable.ChangePageBRGBOpenOrCloseColorG, GlobalVariable.ChangePageBRGBOpenOrCloseColorB));
            BTBkOpenRGB.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorA, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorR, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorG, GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorB));
        }

        private void BTBkOpenRGB_MouseLeave(object sender, MouseEventArgs e)
        {
            BTBkOpenRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBRGBOpenOrCloseColorA, GlobalVariable.PageBRGBOpenOrCloseColorR, GlobalVariable.PageBRGBOpenOrCloseColorG, GlobalVariable.PageBRGBOpenOrCloseColorB));
            // Sets no brush at all rather than a coloured one, so the control has no background
            // fill until the pointer returns.
            BTBkOpenRGB.Background = null;
        }
    }
}
