#pragma warning disable 1591

namespace DRARINIX {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Hover on tile 13 assigns all sixteen highlight images, leaving BImageColor13 as the only
        /// Visible one, so the result never depends on which tile was lit before. Hidden rather
        /// than Collapsed keeps each image's layout slot, so the grid does not reflow as the
        /// pointer moves between tiles.
        /// </summary>
        void BTBkColor13_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Visible;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Leaving tile 13 calls the same SetColorImageCollapsed used by every tile's leave
        /// handler, rather than reversing the assignments made on enter.
        /// </summary>
        void BTBkColor13_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }
        /// <summary>
        /// Marking the press handled stops the bubbling MouseLeftButtonDown route at this tile, so
        /// ancestor handlers not registered for handled events do not react to it. The color change
        /// itself waits for the button release.
        /// </summary>
        void BTBkColor13_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Applies color code 0x2 to the gear chosen in GlobalVariable.ChoiceDPIGearFlag. The order
        /// is fixed: stop rTimer, select sensor bank 1, write one register, select bank 0, restart
        /// rTimer. Every Write_Bank1 call must stay between the two bank switches.
        /// </summary>
        void BTBkColor13_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            // DataReg keeps its zero start value unless one of cases 1 to 4 assigns it.
            byte DataReg = 0x00;
            bool ioResult = false;
            // Only gear values 1 to 4 have a case. Any other value writes no register, field or
            // INI key, but the bank switches and the timer stop and restart still run.
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // The mask keeps the low four bits of set1 and replaces the top four with 2.
                    // Example: set1 = 0x35 gives 0x05 | 0x20 = 0x25.
                    DataReg = (byte)((set1 & 0x0F) | 0x20);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    // The same byte goes to GlobalVariable.DPI1Color and to set1. set1 must hold
                    // the latest value because the next tile release for gear 1 reads its low
                    // nibble.
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    // The INI value is the tile label "13", not the register byte, so Configure5
                    // records a grid position rather than the value sent to the sensor.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "13");
                    break;
                case 2:
                    DataReg = (byte)((set2 & 0x0F) | 0x20);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "13");
                    break;
                case 3:
                    DataReg = (byte)((set3 & 0x0F) | 0x20);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "13");
                    break;
                case 4:
                    DataReg = (byte)((set4 & 0x0F) | 0x20);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "13");
                    break;
                default:
                    break;
            }
            // Bank 0 is selected again only after the switch finishes. If a write call throws,
            // this line and the timer restart are skipped.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Same highlight pattern as tile 13, with BImageColor14 as the single Visible image.
        /// Assigning all sixteen clears any stale highlight left by a neighbouring tile.
        /// </summary>
        void BTBkColor14_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Visible;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Leave on tile 14 uses the shared reset, as every tile does.
        /// </summary>
        void BTBkColor14_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }
        /// <summary>
        /// As for every tile, the press is only marked handled, and nothing changes until the
        /// button is released.
        /// </summary>
        void BTBkColor14_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Tile 14 maps to color code 0x3. ChoiceDPIGearFlag is read at release time, so changing
        /// the selected gear between hover and release changes which register is written.
        /// </summary>
        void BTBkColor14_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0x25, left by an earlier tile 13 release, gives (0x25 &
                    // 0x0F) | 0x30 = 0x35. Only the upper four bits differ from before.
                    DataReg = (byte)((set1 & 0x0F) | 0x30);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    // The key name follows the gear, DPI1Color to DPI4Color, and the value is the
                    // literal tile label "14".
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "14");
                    break;
                case 2:
                    DataReg = (byte)((set2 & 0x0F) | 0x30);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "14");
                    break;
                case 3:
                    DataReg = (byte)((set3 & 0x0F) | 0x30);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "14");
                    break;
                case 4:
                    DataReg = (byte)((set4 & 0x0F) | 0x30);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "14");
                    break;
                default:
                    break;
            }
            // The bank returns to 0 whichever case ran, including the default.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Row 2 starts here. The highlight moves to BImageColor21, and all of row 1, including 13
        /// and 14, is hidden.
        /// </summary>
        void BTBkColor21_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Visible;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Leave on tile 21 defers to the shared reset.
        /// </summary>
        void BTBkColor21_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }
        /// <summary>
        /// Press on tile 21 is consumed so it does not bubble further.
        /// </summary>
        void BTBkColor21_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Tile 21 carries high nibble 4, which equals (row − 1) × 4 + (column − 1) = 1 × 4 + 0.
        /// Every tile here follows that formula, from 0x2 for tile 13 up to 0xA for tile 33.
        /// </summary>
        void BTBkColor21_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0x0B gives 0x0B | 0x40 = 0x4B. A set1 whose high nibble is
                    // zero simply gains the new code.
                    DataReg = (byte)((set1 & 0x0F) | 0x40);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "21");
                    break;
                case 2:
                    // Gear 2 masks set2, not set1, so each gear keeps its own low nibble
                    // independently of the others.
                    DataReg = (byte)((set2 & 0x0F) | 0x40);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "21");
                    break;
                case 3:
                    DataReg = (byte)((set3 & 0x0F) | 0x40);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "21");
                    break;
                case 4:
                    DataReg = (byte)((set4 & 0x0F) | 0x40);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    // The label "21" is saved under the gear-4 key only when gear 4 is the
                    // selected one.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "21");
                    break;
                default:
                    break;
            }
            // Return to bank 0 comes before the timer restart, so the timer resumes only once the
            // sensor is back on bank 0.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Hover on tile 22 lights BImageColor22 alone and hides the other fifteen images.
        /// </summary>
        void BTBkColor22_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Visible;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Tile 22 leave uses the shared reset.
        /// </summary>
        void BTBkColor22_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }
        /// <summary>
        /// The press stops here, and the work happens on release.
        /// </summary>
        void BTBkColor22_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Tile 22 maps to color code 0x5, that is 1 × 4 + 1, in the high nibble of the selected
        /// gear's register.
        /// </summary>
        void BTBkColor22_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0xAF gives 0x0F | 0x50 = 0x5F. The old high nibble 0xA is
                    // discarded entirely, not combined with the new one.
                    DataReg = (byte)((set1 & 0x0F) | 0x50);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "22");
                    break;
                case 2:
                    DataReg = (byte)((set2 & 0x0F) | 0x50);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "22");
                    break;
                case 3:
                    // Gear 3 pairs Write_Bank1_DPI3_Register with set3 and
                    // GlobalVariable.DPI3Color. All three names must change together if this case
                    // is edited.
                    DataReg = (byte)((set3 & 0x0F) | 0x50);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "22");
                    break;
                case 4:
                    DataReg = (byte)((set4 & 0x0F) | 0x50);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    // Gear 4 stores label "22" under key DPI4Color in Configure5.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "22");
                    break;
                default:
                    break;
            }
            // The sensor is switched back to bank 0 even if no case matched.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Hover on tile 23 shows BImageColor23 and hides every other image in rows 1 to 4.
        /// </summary>
        void BTBkColor23_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Visible;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Leave on tile 23 defers to SetColorImageCollapsed.
        /// </summary>
        void BTBkColor23_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }
        /// <summary>
        /// Press on tile 23 is marked handled so the routed event goes no further.
        /// </summary>
        void BTBkColor23_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Tile 23 writes color code 0x6, from 1 × 4 + 2. The stop, bank switch and write sequence
        /// is the same as for the other tiles.
        /// </summary>
        void BTBkColor23_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0x52 gives 0x02 | 0x60 = 0x62.
                    DataReg = (byte)((set1 & 0x0F) | 0x60);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "23");
                    break;
                case 2:
                    DataReg = (byte)((set2 & 0x0F) | 0x60);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "23");
                    break;
                case 3:
                    // Gear 3 reads set3 for the low nibble, so a fresh gear 3 keeps whatever low
                    // bits set3 already held.
                    DataReg = (byte)((set3 & 0x0F) | 0x60);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "23");
                    break;
                case 4:
                    // Gear 4 keeps set4's low nibble. Example: set4 = 0x4E gives 0x0E | 0x60 =
                    // 0x6E.
                    DataReg = (byte)((set4 & 0x0F) | 0x60);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "23");
                    break;
                default:
                    break;
            }
            // Bank 0 is restored once the single register write is done.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Tile 24 is the last tile of row 2. Its hover shows BImageColor24 alone.
        /// </summary>
        void BTBkColor24_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Visible;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Tile 24 leave uses the shared reset.
        /// </summary>
        void BTBkColor24_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }
        /// <summary>
        /// The tile 24 press is consumed, and the color applies on release.
        /// </summary>
        void BTBkColor24_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Tile 24 uses color code 0x7, from 1 × 4 + 3. rTimer stays stopped from here until the
        /// last line of the handler.
        /// </summary>
        void BTBkColor24_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0x9C gives 0x0C | 0x70 = 0x7C.
                    DataReg = (byte)((set1 & 0x0F) | 0x70);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    // Label "24" is saved, so a later read of DPI1Color returns the tile position.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "24");
                    break;
                case 2:
                    DataReg = (byte)((set2 & 0x0F) | 0x70);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "24");
                    break;
                case 3:
                    DataReg = (byte)((set3 & 0x0F) | 0x70);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "24");
                    break;
                case 4:
                    // Gear 4 follows the same mask. Example: set4 = 0x31 gives 0x71.
                    DataReg = (byte)((set4 & 0x0F) | 0x70);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "24");
                    break;
                default:
                    break;
            }
            // The return to bank 0 is unconditional once the switch completes.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Row 3 begins. BImageColor31 becomes the only Visible image, and rows 1, 2 and 4 are
        /// hidden.
        /// </summary>
        void BTBkColor31_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Visible;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Leave on tile 31 defers to the shared reset.
        /// </summary>
        void BTBkColor31_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }

        /// <summary>
        /// Press on tile 31 is consumed to stop bubbling.
        /// </summary>
        void BTBkColor31_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// Tile 31 writes color code 0x8, from 2 × 4 + 0. From this tile on, the top bit of the
        /// byte is set.
        /// </summary>
        void BTBkColor31_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0x21 gives 0x01 | 0x80 = 0x81. The int result never exceeds
                    // 0xFF, so the byte cast loses nothing.
                    DataReg = (byte)((set1 & 0x0F) | 0x80);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    // Label "31" goes under the gear-1 key in Configure5.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "31");
                    break;
                case 2:
                    DataReg = (byte)((set2 & 0x0F) | 0x80);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "31");
                    break;
                case 3:
                    DataReg = (byte)((set3 & 0x0F) | 0x80);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "31");
                    break;
                case 4:
                    // Gear 4 keeps set4's low nibble. Example: set4 = 0x7F gives 0x8F.
                    DataReg = (byte)((set4 & 0x0F) | 0x80);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "31");
                    break;
                default:
                    break;
            }
            // Bank 0 is selected again before the timer resumes.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Hover on tile 32 lights BImageColor32 and hides the other fifteen images.
        /// </summary>
        void BTBkColor32_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Visible;
            BImageColor33.Visibility = System.Windows.Visibility.Hidden;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Leave on tile 32 uses the shared reset.
        /// </summary>
        void BTBkColor32_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }

        /// <summary>
        /// The tile 32 press is consumed, and the release does the work.
        /// </summary>
        void BTBkColor32_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// Tile 32 maps to color code 0x9, from 2 × 4 + 1.
        /// </summary>
        void BTBkColor32_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0x83 gives 0x03 | 0x90 = 0x93.
                    DataReg = (byte)((set1 & 0x0F) | 0x90);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "32");
                    break;
                case 2:
                    // Gear 2 reads and updates set2 only, so gears 1, 3 and 4 keep their previous
                    // bytes.
                    DataReg = (byte)((set2 & 0x0F) | 0x90);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "32");
                    break;
                case 3:
                    DataReg = (byte)((set3 & 0x0F) | 0x90);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "32");
                    break;
                case 4:
                    DataReg = (byte)((set4 & 0x0F) | 0x90);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    // Gear 4 stores label "32" under DPI4Color.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "32");
                    break;
                default:
                    break;
            }
            // The sensor goes back to bank 0 even for a gear value outside 1 to 4.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            rTimer.Start();
        }
        /// <summary>
        /// Tile 33 hover shows BImageColor33 and hides the rest. BImageColor34 and row 4 remain
        /// Hidden here.
        /// </summary>
        void BTBkColor33_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            BImageColor11.Visibility = System.Windows.Visibility.Hidden;
            BImageColor12.Visibility = System.Windows.Visibility.Hidden;
            BImageColor13.Visibility = System.Windows.Visibility.Hidden;
            BImageColor14.Visibility = System.Windows.Visibility.Hidden;
            BImageColor21.Visibility = System.Windows.Visibility.Hidden;
            BImageColor22.Visibility = System.Windows.Visibility.Hidden;
            BImageColor23.Visibility = System.Windows.Visibility.Hidden;
            BImageColor24.Visibility = System.Windows.Visibility.Hidden;
            BImageColor31.Visibility = System.Windows.Visibility.Hidden;
            BImageColor32.Visibility = System.Windows.Visibility.Hidden;
            BImageColor33.Visibility = System.Windows.Visibility.Visible;
            BImageColor34.Visibility = System.Windows.Visibility.Hidden;
            BImageColor41.Visibility = System.Windows.Visibility.Hidden;
            BImageColor42.Visibility = System.Windows.Visibility.Hidden;
            BImageColor43.Visibility = System.Windows.Visibility.Hidden;
            BImageColor44.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Leave on tile 33 defers to SetColorImageCollapsed.
        /// </summary>
        void BTBkColor33_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            SetColorImageCollapsed();
        }

        /// <summary>
        /// The tile 33 press is marked handled and does nothing else.
        /// </summary>
        void BTBkColor33_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// Tile 33 uses color code 0xA, the highest of the nine codes here, from (3 − 1) × 4 + (3 −
        /// 1) = 10.
        /// </summary>
        void BTBkColor33_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            rTimer.Stop();
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte DataReg = 0x00;
            bool ioResult = false;
            switch (GlobalVariable.ChoiceDPIGearFlag) {
                case 1:
                    // Example: set1 = 0x07 gives 0x07 | 0xA0 = 0xA7.
                    DataReg = (byte)((set1 & 0x0F) | 0xA0);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI1Color = DataReg;
                    set1 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "33");
                    break;
                case 2:
                    DataReg = (byte)((set2 & 0x0F) | 0xA0);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI2Color = DataReg;
                    set2 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "33");
                    break;
                case 3:
                    // Gear 3 keeps set3's low nibble. Example: set3 = 0x94 gives 0xA4.
                    DataReg = (byte)((set3 & 0x0F) | 0xA0);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI3Color = DataReg;
                    set3 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "33");
                    break;
                case 4:
                    // Gear 4 masks set4. Example: set4 = 0x6D gives 0xAD.
                    DataReg = (byte)((set4 & 0x0F) | 0xA0);
                    ioResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, DataReg);
                    GlobalVariable.DPI4Color = DataReg;
                    set4 = DataReg;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "33");
                    break;
                default:
                    break;
            }
            // Bank 0 is restored after whichever case ran.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            // Restarting rTimer last keeps it stopped for the whole bank-1 exchange. With an
            // out-of-range gear, it is stopped and started with no write in between.
            rTimer.Start();
        }
    }
}
