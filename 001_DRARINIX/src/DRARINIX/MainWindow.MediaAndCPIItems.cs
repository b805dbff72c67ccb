/*
 * Binds page-A menu actions to mouse keys: media actions go to keys 1 to 5, and CPI-key actions go
 * to key 6. A media click closes the menus and reads GlobalVariable.choiceKeyFlag to pick which
 * key's slot in the shared cfgStruct to overwrite. It then updates that key's label and the
 * service INI, and sends the whole cfgStruct with the five myMacro fields through
 * InitCfgStruct.SendDataToService. A CPI click does not use cfgStruct: it writes a
 * GlobalVariable.CPIKeyAs* constant straight to a bank-1 register over USB through the shared pkt,
 * usb and transferred fields, then records the choice in the key 6 label, KeyStr[5], CPIKeyFunc
 * and the INI. Hover handlers recolour an entry on enter and restore it on leave, and entering a
 * CPI entry also closes the 6-key sub-menus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Timers;
using System.Windows.Threading;
using System.Runtime.Remoting;
using System.ServiceProcess;
using ConfigurationStruct;
using IniFile;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        // Entr AKey Parent Menu Click Event
        #region Functions for Parent Menu of page A

        private void ATBkMediaDownMusic_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Both menus are closed before the switch, so they close on every click, even when
            // choiceKeyFlag matches no case below.
            ExitParentMenu();
            ExitMediaMenu();
            // choiceKeyFlag holds the key being edited, 1 to 5. Any other value matches no case
            // and leaves cfgStruct, the labels and the INI untouched, yet the unchanged cfgStruct
            // is still sent to the service at the end of the method.
            switch (GlobalVariable.choiceKeyFlag)
            {
                // Each key owns one cfgStruct.function entry and four data bytes that start at
                // four times that index. Key 1 uses function[11] and data[44..47], key 2
                // function[10] and data[40..43], key 3 function[9] and data[36..39], key 4
                // function[7] and data[28..31], key 5 function[8] and data[32..35]. Keys 4 and 5
                // are not in index order, so copy these numbers exactly when adding a case.
                case 1:
                    {
                        // Every media handler in this file writes function value 3. Only the
                        // fourth data byte differs between the actions.
                        cfgStruct.function[11] = 3;
                        // The first three bytes of the key's group are cleared, so no byte from an
                        // earlier binding of this key stays behind.
                        cfgStruct.data[44] = 0;
                        cfgStruct.data[45] = 0;
                        cfgStruct.data[46] = 0;
                        // 181 is the code this handler stores in the fourth byte of the group. The
                        // volume-up, volume-down and mute handlers put 233, 234 and 226 in the
                        // same position.
                        cfgStruct.data[47] = 181;

                        // The label text comes from MediaMenu[3], not from the INI string written
                        // below, so the two can differ if the menu text changes.
                        ATBkKey1.Text = GlobalVariable.MediaMenu[3];
                        // KeyStr is zero-based, so key n is stored at KeyStr[n-1]: key 1 at index
                        // 0, key 5 at index 4.
                        GlobalVariable.KeyStr[0] = GlobalVariable.MediaMenu[3];

                        // The INI keeps the binding under section Configure1 as a fixed English
                        // value per action, whatever text MediaMenu shows on screen.
                        IniFile.INI.WriteServiceIni("Configure1", "key1", "Prev Track");

                        break;
                    }
                // Key 2 sits one group below key 1: function[10], and since 10 × 4 = 40, data[40]
                // to data[43].
                case 2:
                    {
                        // The write order matches key 1: function first, then three zero bytes,
                        // then the action code in the last byte.
                        cfgStruct.function[10] = 3;
                        cfgStruct.data[40] = 0;
                        cfgStruct.data[41] = 0;
                        cfgStruct.data[42] = 0;
                        cfgStruct.data[43] = 181;

                        ATBkKey2.Text = GlobalVariable.MediaMenu[3];
                        GlobalVariable.KeyStr[1] = GlobalVariable.MediaMenu[3];

                        IniFile.INI.WriteServiceIni("Configure1", "key2", "Prev Track");

                        break;
                    }
                case 3:
                    {
                        // 9 × 4 = 36, so key 3's four bytes are data[36] to data[39].
                        cfgStruct.function[9] = 3;
                        cfgStruct.data[36] = 0;
                        cfgStruct.data[37] = 0;
                        cfgStruct.data[38] = 0;
                        cfgStruct.data[39] = 181;

                        ATBkKey3.Text = GlobalVariable.MediaMenu[3];
                        GlobalVariable.KeyStr[2] = GlobalVariable.MediaMenu[3];

                        IniFile.INI.WriteServiceIni("Configure1", "key3", "Prev Track");

                        break;
                    }
                case 4:
                    {
                        // Key 4 uses function[7], which is below key 5's function[8]; its group
                        // starts at 7 × 4 = 28.
                        cfgStruct.function[7] = 3;
                        cfgStruct.data[28] = 0;
                        cfgStruct.data[29] = 0;
                        cfgStruct.data[30] = 0;
                        cfgStruct.data[31] = 181;

                        ATBkKey4.Text = GlobalVariable.MediaMenu[3];
                        GlobalVariable.KeyStr[3] = GlobalVariable.MediaMenu[3];

                        IniFile.INI.WriteServiceIni("Configure1", "key4", "Prev Track");

                        break;
                    }
                case 5:
                    {
                        // Key 5 uses function[8], so its bytes start at 8 × 4 = 32 and run to
                        // data[35].
                        cfgStruct.function[8] = 3;
                        cfgStruct.data[32] = 0;
                        cfgStruct.data[33] = 0;
                        cfgStruct.data[34] = 0;
                        cfgStruct.data[35] = 181;

                        ATBkKey5.Text = GlobalVariable.MediaMenu[3];
                        GlobalVariable.KeyStr[4] = GlobalVariable.MediaMenu[3];

                        IniFile.INI.WriteServiceIni("Configure1", "key5", "Prev Track");

                        break;
                    }

            }

            string tmpStr = null;
            
            // The whole cfgStruct is sent with all five macro fields, not just the changed slot,
            // so the service gets the full current configuration. The call must stay after the
            // switch so the new bytes are included.
            tmpStr = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);


        }

        //MediaVolume Plus
        private void ATBkMediaVolumePlus_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ATBkMediaVolumePlus.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // Hover colours come from the ChangePageAChoiceKeyFunction* globals, and a new brush
            // is built on every enter, so a change to those globals shows on the next hover.
            ATBkMediaVolumePlus.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

        }

        /// <summary>
        /// Undoes MouseEnter: the foreground returns to the PageAChoiceKeyFunction* colour and the
        /// background brush is removed.
        /// </summary>
        private void ATBkMediaVolumePlus_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMediaVolumePlus.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));

            // Null removes the background brush instead of painting a colour, so the entry shows
            // whatever lies behind it.
            ATBkMediaVolumePlus.Background = null;

        }



        /// <summary>
        /// Binds volume up to the key in choiceKeyFlag. It uses the same slot layout and flow as
        /// the previous-track handler, with 233 as the code and MediaMenu[4] as the label.
        /// </summary>
        private void ATBkMediaVolumePlus_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Menus close first, as in every media click handler, whatever the key flag holds.
            ExitParentMenu();
            ExitMediaMenu();
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    {
                        cfgStruct.function[11] = 3;
                        cfgStruct.data[44] = 0;
                        cfgStruct.data[45] = 0;
                        cfgStruct.data[46] = 0;
                        // Only this last byte carries the action; the three before it are zeroed
                        // so the group reads 0, 0, 0, 233.
                        cfgStruct.data[47] = 233;

                        // MediaMenu[4] is the volume-up text, used for both the key 1 label and
                        // KeyStr[0].
                        ATBkKey1.Text = GlobalVariable.MediaMenu[4];
                        GlobalVariable.KeyStr[0] = GlobalVariable.MediaMenu[4];

                        // Later loads from this INI see "Volume up" for key1; the value is the
                        // same for all five keys, and only the key name changes.
                        IniFile.INI.WriteServiceIni("Configure1", "key1", "Volume up");

                        break;
                    }
                case 2:
                    {
                        cfgStruct.function[10] = 3;
                        cfgStruct.data[40] = 0;
                        cfgStruct.data[41] = 0;
                        cfgStruct.data[42] = 0;
                        // For key 2 the code lands in data[43], the last byte of the 40..43 group.
                        cfgStruct.data[43] = 233;

                        ATBkKey2.Text = GlobalVariable.MediaMenu[4];
                        GlobalVariable.KeyStr[1] = GlobalVariable.MediaMenu[4];

                        IniFile.INI.WriteServiceIni("Configure1", "key2", "Volume up");

                        break;
                    }
                case 3:
                    {
                        cfgStruct.function[9] = 3;
                        cfgStruct.data[36] = 0;
                        cfgStruct.data[37] = 0;
                        cfgStruct.data[38] = 0;
                        cfgStruct.data[39] = 233;

                        ATBkKey3.Text = GlobalVariable.MediaMenu[4];
                        GlobalVariable.KeyStr[2] = GlobalVariable.MediaMenu[4];

                        IniFile.INI.WriteServiceIni("Configure1", "key3", "Volume up");

                        break;
                    }
                case 4:
                    {
                        cfgStruct.function[7] = 3;
                        cfgStruct.data[28] = 0;
                        cfgStruct.data[29] = 0;
                        cfgStruct.data[30] = 0;
                        // Key 4's code byte is data[31], the end of the group that starts at 28.
                        cfgStruct.data[31] = 233;

                        ATBkKey4.Text = GlobalVariable.MediaMenu[4];
                        GlobalVariable.KeyStr[3] = GlobalVariable.MediaMenu[4];

                        IniFile.INI.WriteServiceIni("Configure1", "key4", "Volume up");

                        break;
                    }
                case 5:
                    {
                        cfgStruct.function[8] = 3;
                        cfgStruct.data[32] = 0;
                        cfgStruct.data[33] = 0;
                        cfgStruct.data[34] = 0;
                        // Key 5's code byte is data[35], the end of the group that starts at 32.
                        cfgStruct.data[35] = 233;

                        ATBkKey5.Text = GlobalVariable.MediaMenu[4];
                        GlobalVariable.KeyStr[4] = GlobalVariable.MediaMenu[4];

                        IniFile.INI.WriteServiceIni("Configure1", "key5", "Volume up");

                        break;
                    }

            }

            string tmpStr = null;

            // The service is updated on every click, after the chosen slot, if any, has been
            // rewritten.
            tmpStr = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);


        }


        //MediaVolume Minus
        private void ATBkMediaVolumeMinus_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ATBkMediaVolumeMinus.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // Same enter colours as the other entries; the background brush is replaced, not
            // changed in place.
            ATBkMediaVolumeMinus.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

        }

        /// <summary>
        /// Restores the idle look of the volume-down entry after the pointer leaves.
        /// </summary>
        private void ATBkMediaVolumeMinus_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMediaVolumeMinus.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // A null background means no brush is drawn, matching the other leave handlers.
            ATBkMediaVolumeMinus.Background = null;

        }



        /// <summary>
        /// Binds volume down to the key in choiceKeyFlag, with code 234 in the fourth data byte and
        /// MediaMenu[5] as the display text.
        /// </summary>
        private void ATBkMediaVolumeMinus_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            ExitParentMenu();
            ExitMediaMenu();
            // Cases 1 to 5 map to the same cfgStruct slots as in the other media handlers; no
            // other value changes anything.
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    {
                        cfgStruct.function[11] = 3;
                        cfgStruct.data[44] = 0;
                        cfgStruct.data[45] = 0;
                        cfgStruct.data[46] = 0;
                        // 234 is the only byte here that differs from the volume-up handler's 233.
                        cfgStruct.data[47] = 234;

                        // MediaMenu[5] is copied to both the label and KeyStr, so the two agree
                        // after this click.
                        ATBkKey1.Text = GlobalVariable.MediaMenu[5];
                        GlobalVariable.KeyStr[0] = GlobalVariable.MediaMenu[5];

                        // The INI value "Volume down" replaces any earlier action stored for key1.
                        IniFile.INI.WriteServiceIni("Configure1", "key1", "Volume down");

                        break;
                    }
                case 2:
                    {
                        cfgStruct.function[10] = 3;
                        cfgStruct.data[40] = 0;
                        cfgStruct.data[41] = 0;
                        cfgStruct.data[42] = 0;
                        cfgStruct.data[43] = 234;

                        ATBkKey2.Text = GlobalVariable.MediaMenu[5];
                        GlobalVariable.KeyStr[1] = GlobalVariable.MediaMenu[5];

                        IniFile.INI.WriteServiceIni("Configure1", "key2", "Volume down");

                        break;
                    }
                case 3:
                    {
                        cfgStruct.function[9] = 3;
                        cfgStruct.data[36] = 0;
                        cfgStruct.data[37] = 0;
                        cfgStruct.data[38] = 0;
                        cfgStruct.data[39] = 234;

                        ATBkKey3.Text = GlobalVariable.MediaMenu[5];
                        GlobalVariable.KeyStr[2] = GlobalVariable.MediaMenu[5];

                        IniFile.INI.WriteServiceIni("Configure1", "key3", "Volume down");

                        break;
                    }
                case 4:
                    {
                        cfgStruct.function[7] = 3;
                        cfgStruct.data[28] = 0;
                        cfgStruct.data[29] = 0;
                        cfgStruct.data[30] = 0;
                        cfgStruct.data[31] = 234;

                        ATBkKey4.Text = GlobalVariable.MediaMenu[5];
                        GlobalVariable.KeyStr[3] = GlobalVariable.MediaMenu[5];

                        IniFile.INI.WriteServiceIni("Configure1", "key4", "Volume down");

                        break;
                    }
                case 5:
                    {
                        cfgStruct.function[8] = 3;
                        cfgStruct.data[32] = 0;
                        cfgStruct.data[33] = 0;
                        cfgStruct.data[34] = 0;
                        // Key 5's fourth byte, data[35], takes the volume-down code.
                        cfgStruct.data[35] = 234;


                        ATBkKey5.Text = GlobalVariable.MediaMenu[5];
                        GlobalVariable.KeyStr[4] = GlobalVariable.MediaMenu[5];


                        IniFile.INI.WriteServiceIni("Configure1", "key5", "Volume down");

                        break;
                    }

            }
            string tmpStr = null;

            // Sends the full structure and macros, as the other media handlers do, once the switch
            // has run.
            tmpStr = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);


        }

        //MediaVolume Off
        private void ATBkMediaVolumeOff_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ATBkMediaVolumeOff.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // Highlights the mute entry with the shared hover background colour.
            ATBkMediaVolumeOff.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

        }

        /// <summary>
        /// Puts the mute entry back to its idle foreground.
        /// </summary>
        private void ATBkMediaVolumeOff_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkMediaVolumeOff.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));

            // The background is cleared rather than set to a colour.
            ATBkMediaVolumeOff.Background = null;

        }



        /// <summary>
        /// Binds mute/unmute with code 226 and MediaMenu[6]. In each case this handler sets the
        /// key's label but does not write GlobalVariable.KeyStr, unlike the three media handlers
        /// above.
        /// </summary>
        private void ATBkMediaVolumeOff_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            ExitParentMenu();
            ExitMediaMenu();
            // choiceKeyFlag picks the slot as before; an unmatched value still leads to the send
            // below.
            switch (GlobalVariable.choiceKeyFlag)
            {
                case 1:
                    {
                        cfgStruct.function[11] = 3;
                        cfgStruct.data[44] = 0;
                        cfgStruct.data[45] = 0;
                        cfgStruct.data[46] = 0;
                        // 226 in the fourth byte marks this key as mute/unmute.
                        cfgStruct.data[47] = 226;

                        // Only the on-screen label takes the MediaMenu[6] text here.
                        ATBkKey1.Text = GlobalVariable.MediaMenu[6];

                        // "Mute/Unmute" is the INI value stored for key1.
                        IniFile.INI.WriteServiceIni("Configure1", "key1", "Mute/Unmute");

                        break;

                    }
                case 2:
                    {
                        cfgStruct.function[10] = 3;
                        cfgStruct.data[40] = 0;
                        cfgStruct.data[41] = 0;
                        cfgStruct.data[42] = 0;
                        cfgStruct.data[43] = 226;

                        ATBkKey2.Text = GlobalVariable.MediaMenu[6];

                        IniFile.INI.WriteServiceIni("Configure1", "key2", "Mute/Unmute");

                        break;
                    }
                case 3:
                    {
                        cfgStruct.function[9] = 3;
                        cfgStruct.data[36] = 0;
                        cfgStruct.data[37] = 0;
                        cfgStruct.data[38] = 0;
                        cfgStruct.data[39] = 226;

                        ATBkKey3.Text = GlobalVariable.MediaMenu[6];

                        IniFile.INI.WriteServiceIni("Configure1", "key3", "Mute/Unmute");

                        break;
                    }
                case 4:
                    {
                        cfgStruct.function[7] = 3;
                        cfgStruct.data[28] = 0;
                        cfgStruct.data[29] = 0;
                        cfgStruct.data[30] = 0;
                        cfgStruct.data[31] = 226;

                        ATBkKey4.Text = GlobalVariable.MediaMenu[6];

                        IniFile.INI.WriteServiceIni("Configure1", "key4", "Mute/Unmute");

                        break;
                    }
                case 5:
                    {
                        cfgStruct.function[8] = 3;
                        cfgStruct.data[32] = 0;
                        cfgStruct.data[33] = 0;
                        cfgStruct.data[34] = 0;
                        cfgStruct.data[35] = 226;


                        ATBkKey5.Text = GlobalVariable.MediaMenu[6];



                        // Key 5's INI entry is written last in its case, after cfgStruct and the
                        // label.
                        IniFile.INI.WriteServiceIni("Configure1", "key5", "Mute/Unmute");

                        break;
                    }

            }


            string tmpStr = null;

            // The send covers all keys, so the other keys' slots are sent again unchanged.
            tmpStr = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);


        }

        //CPI Forward
        private void ATBkCPIAsFront_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ATBkCPIAsFront.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // CPI entries use the same hover colours as the media entries.
            ATBkCPIAsFront.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));


            // Entering a CPI entry also closes the CPI, window and media sub-menus of the 6-key
            // menu, so an open sub-menu is dismissed when the pointer moves onto this entry.
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        /// <summary>
        /// Leaving restores only the colours; it reopens no sub-menu that was closed on enter.
        /// </summary>
        private void ATBkCPIAsFront_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsFront.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));

            // Clears the hover background.
            ATBkCPIAsFront.Background = null;

        }



        /// <summary>
        /// Binds forward to key 6. It does not read choiceKeyFlag or touch cfgStruct; the setting
        /// goes straight to the device over USB.
        /// </summary>
        private void ATBkCPIAsFront_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {


            // The USB calls share the window's pkt, usb and transferred fields. Each returned flag
            // goes into result, but none of them stops the sequence, so the bank switches, menus,
            // label, CPIKeyFunc and INI all update even when a step returns false.
            bool result = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            // Write protection is disabled after entering sensor mode and before bank 1 is
            // selected, the same order every CPI handler uses.
            result = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

            // The value written is the same GlobalVariable constant that is stored in CPIKeyFunc
            // below, so the in-memory setting matches what was sent.
            result = MyUSBControl.USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsFront);


            // Bank 0 is selected again after the write, so any later USB code begins from bank 0.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            // Unlike hover, a click also closes the 6-key parent menu, so the whole menu goes away
            // once a choice is made.
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();

            // Parent6KeyMenu is indexed by action: 0 forward, 1 back, 2 double click, 3 RGB, 4
            // browser.
            ATBkCPIKey.Text = GlobalVariable.Parent6KeyMenu[0];
            // KeyStr[5] holds key 6's name, after the five media keys at indexes 0 to 4.
            GlobalVariable.KeyStr[5] = GlobalVariable.Parent6KeyMenu[0];

            // CPIKeyFunc keeps the last constant written to the register.
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsFront;


            // Key 6 is stored as key6 in Configure1, the same section the media handlers use for
            // keys 1 to 5.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Forward");

        }

        //CPI Back
        private void ATBkCPIAsBack_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ATBkCPIAsBack.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // Hover background for the back entry, built from the shared colour values.
            ATBkCPIAsBack.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));

            // Closes the 6-key sub-menus while this entry is hovered, as the other CPI entries do.
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        /// <summary>
        /// Restores the back entry's idle colours.
        /// </summary>
        private void ATBkCPIAsBack_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsBack.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));

            // No background brush while idle.
            ATBkCPIAsBack.Background = null;

        }



        /// <summary>
        /// Binds backward to key 6 with the GlobalVariable.CPIKeyAsBack constant, following the
        /// same USB sequence as forward.
        /// </summary>
        private void ATBkCPIAsBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Sensor mode comes first; every later call in this handler uses the same pkt, usb and
            // transferred fields.
            bool result = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            result = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

            // Only the constant differs from the forward handler; the register write call is
            // identical.
            result = MyUSBControl.USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsBack);


            // Returns the sensor to bank 0 before the UI is touched.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);



            // All four 6-key menus close after the device write has been issued.
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();



            // Index 1 of Parent6KeyMenu is the back entry's text.
            ATBkCPIKey.Text = GlobalVariable.Parent6KeyMenu[1];
            GlobalVariable.KeyStr[5] = GlobalVariable.Parent6KeyMenu[1];


            // Records the back constant so CPIKeyFunc matches the register just written.
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsBack;
            // "Backward" is the INI value for key6.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Backward");
        }

        //CPI DoubleClick
        private void ATBkCPIAsDoubleClick_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ATBkCPIAsDoubleClick.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // Hover background for the double-click entry.
            ATBkCPIAsDoubleClick.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
            // Entering this entry closes any open 6-key sub-menu.
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        /// <summary>
        /// Restores the double-click entry when the pointer leaves.
        /// </summary>
        private void ATBkCPIAsDoubleClick_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBkCPIAsDoubleClick.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));

            // Clears its background brush.
            ATBkCPIAsDoubleClick.Background = null;

        }



        /// <summary>
        /// Binds double click to key 6 with CPIKeyAsDoubleClick, using the same sensor-mode,
        /// write-protect and bank sequence as the other CPI handlers.
        /// </summary>
        private void ATBkCPIAsDoubleClick_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // The sequence always begins by entering sensor mode.
            bool result = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            result = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

            // Writes the double-click constant into the bank-1 CPI key register.
            result = MyUSBControl.USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsDoubleClick);


            // Bank 0 again, so the device ends in the same bank after every CPI click.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            // Closes the parent menu and its three sub-menus after the write.
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
            // Parent6KeyMenu[2] is the double-click text, shown on the key 6 label and kept in
            // KeyStr[5].
            ATBkCPIKey.Text = GlobalVariable.Parent6KeyMenu[2];
            GlobalVariable.KeyStr[5] = GlobalVariable.Parent6KeyMenu[2];


            // CPIKeyFunc now holds the double-click constant.
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsDoubleClick;
            // Saved to the INI as "Double click".
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Double click");

        }

        //CPI RGB
        private void ATBKCPIAsRGB_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ATBKCPIAsRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // Hover background for the RGB entry.
            ATBKCPIAsRGB.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
            // The same three sub-menus close on enter as for the other CPI entries.
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
        }

        /// <summary>
        /// Restores the RGB entry's idle foreground.
        /// </summary>
        private void ATBKCPIAsRGB_MouseLeave(object sender, MouseEventArgs e)
        {
            ATBKCPIAsRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));

            // Idle state has no background brush.
            ATBKCPIAsRGB.Background = null;

        }



        /// <summary>
        /// Binds the RGB switch to key 6 with CPIKeyAsRGB, through the same USB sequence.
        /// </summary>
        private void ATBKCPIAsRGB_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Enters sensor mode before write protection is lifted.
            bool result = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            result = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

            // The register receives the RGB constant; the returned flag is kept in result, as in
            // the other steps.
            result = MyUSBControl.USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsRGB);


            // Switches back to bank 0 after the register write.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
            // Index 3 of Parent6KeyMenu is the RGB entry.
            ATBkCPIKey.Text = GlobalVariable.Parent6KeyMenu[3];
            GlobalVariable.KeyStr[5] = GlobalVariable.Parent6KeyMenu[3];


            // CPIKeyFunc is set to the same RGB constant sent above.
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsRGB;


            // The INI keeps "RGB switch" for key6.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "RGB switch");

        }


        //CPI Browser
        private void ARBkCPIAsBrowser_MouseEnter(object sender, MouseEventArgs e)
        {
            //Shift the color of forground and backgound

            ARBkCPIAsBrowser.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG,
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB));

            // Hover background for the browser entry.
            ARBkCPIAsBrowser.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG,
          GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB));
            // Closes the 6-key sub-menus when the pointer enters this entry.
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();

        }

        /// <summary>
        /// Leave restores the browser entry's colours.
        /// </summary>
        private void ARBkCPIAsBrowser_MouseLeave(object sender, MouseEventArgs e)
        {
            ARBkCPIAsBrowser.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorA,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
           GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));

            // Background returns to none.
            ARBkCPIAsBrowser.Background = null;

        }



        /// <summary>
        /// Binds the browser action to key 6 with CPIKeyAsBrowse, through the same USB sequence as
        /// the other CPI handlers.
        /// </summary>
        private void ARBkCPIAsBrowser_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Sensor mode first, then write protect, then bank 1, the order every CPI click keeps.
            bool result = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            result = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

            // Writes CPIKeyAsBrowse to the bank-1 CPI key register.
            result = MyUSBControl.USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsBrowse);


            // Bank 0 is restored before the menus are closed.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            Exit6KeyParentMenu();
            Exit6KeyCPIMenu();
            Exit6KeyWindowMenu();
            Exit6KeyMediaMenu();
            // Parent6KeyMenu[4], the last of the five entries, labels the browser action.
            ATBkCPIKey.Text = GlobalVariable.Parent6KeyMenu[4];
            GlobalVariable.KeyStr[5] = GlobalVariable.Parent6KeyMenu[4];


            // CPIKeyFunc keeps the browser constant that matches the device write.
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsBrowse;
            // "Browser" is stored as key6's INI value, replacing any earlier CPI action.
            IniFile.INI.WriteServiceIni("Configure1", "key6", "Browser");

        }

        #endregion



    }
}
