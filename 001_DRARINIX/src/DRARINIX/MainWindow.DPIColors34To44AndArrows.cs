/*
 * Handles mouse events for colour swatches 34 and 41 to 44 and for the four DPI arrows. Hovering a
 * swatch shows one highlight image out of sixteen, and leaving hides it again through
 * SetColorImageCollapsed. Releasing the button on a swatch runs a fixed sequence: stop rTimer,
 * switch the sensor to bank 1, write one register byte for the DPI gear named by
 * GlobalVariable.ChoiceDPIGearFlag, mirror that byte into GlobalVariable, set1–set4 and the INI
 * file, switch back to bank 0, then restart rTimer. Pressing an arrow records where a drag starts.
 * DPIArrow1DoMove then slides arrow 1 along a fixed canvas track, snaps the position to a DPI step
 * and redraws the progress bar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using libusbK;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Sets all sixteen BImageColor images, not just this one, so exactly one highlight (34) is
        /// visible. Any highlight left over from another swatch is cleared even if that swatch's
        /// MouseLeave never ran.
        /// </summary>
        private void BTBkColor34_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.BImageColor11.Visibility = Visibility.Collapsed;
            this.BImageColor12.Visibility = Visibility.Collapsed;
            this.BImageColor13.Visibility = Visibility.Collapsed;
            this.BImageColor14.Visibility = Visibility.Collapsed;
            this.BImageColor21.Visibility = Visibility.Collapsed;
            this.BImageColor22.Visibility = Visibility.Collapsed;
            this.BImageColor23.Visibility = Visibility.Collapsed;
            this.BImageColor24.Visibility = Visibility.Collapsed;
            this.BImageColor31.Visibility = Visibility.Collapsed;
            this.BImageColor32.Visibility = Visibility.Collapsed;
            this.BImageColor33.Visibility = Visibility.Collapsed;
            this.BImageColor34.Visibility = Visibility.Visible;
            this.BImageColor41.Visibility = Visibility.Collapsed;
            this.BImageColor42.Visibility = Visibility.Collapsed;
            this.BImageColor43.Visibility = Visibility.Collapsed;
            this.BImageColor44.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hiding the highlight is left to the shared SetColorImageCollapsed helper, so every
        /// swatch returns to the same resting state.
        /// </summary>
        private void BTBkColor34_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColorImageCollapsed();
        }

        /// <summary>
        /// Marking the press handled stops the routed MouseLeftButtonDown from bubbling to ancestor
        /// elements. The write itself happens only on button-up.
        /// </summary>
        private void BTBkColor34_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void BTBkColor34_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // rTimer stays stopped for the whole bank-1 sequence and starts again only after bank
            // 0 is selected at the end, so it does not tick while the sensor is in bank 1.
            rTimer.Stop();

            // Bank 1 must be entered before any of the four DPI register writes below. If
            // ChoiceDPIGearFlag is outside 1–4, the default case writes nothing and changes no
            // state, but the sensor is still switched to bank 1 and back to bank 0.
            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte writeData = 0;
            bool writeFlag = false;
            switch (GlobalVariable.ChoiceDPIGearFlag)
            {
                case 1:
                    // Because & binds tighter than |, this is (set1 & 0x0f) | 0xb0. It keeps the
                    // low nibble of set1 and replaces the high nibble with 0xB. For example, set1
                    // = 0x25 gives 0x05 | 0xB0 = 0xB5.
                    writeData = (byte)(set1 & 0x0f | 0xb0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI1Color = writeData;
                    // set1 is updated to the byte just written, so the next swatch click keeps
                    // this same low nibble. GlobalVariable.DPI1Color gets the identical value.
                    set1 = writeData;
                    // The INI entry records the swatch label "34", not the register byte that was
                    // written to the sensor.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "34");
                    break;
                case 2:
                    // Gear 2 follows the same pattern using set2 and the DPI2 register. For
                    // example, set2 = 0x13 gives 0xB3.
                    writeData = (byte)(set2 & 0x0f | 0xb0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI2Color = writeData;
                    set2 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "34");
                    break;
                case 3:
                    writeData = (byte)(set3 & 0x0f | 0xb0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI3Color = writeData;
                    set3 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "34");
                    break;
                case 4:
                    writeData = (byte)(set4 & 0x0f | 0xb0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI4Color = writeData;
                    set4 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "34");
                    break;
                default:
                    break;
            }

            // Restores bank 0 after the write, matching the Enter_Sensor_Bank1 call at the start,
            // whichever case ran.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            // Restarted only here, after the sensor is back in bank 0.
            rTimer.Start();
        }

        /// <summary>
        /// Same full reset of the sixteen highlight images as the other swatches, but with only 41
        /// visible.
        /// </summary>
        private void BTBkColor41_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.BImageColor11.Visibility = Visibility.Collapsed;
            this.BImageColor12.Visibility = Visibility.Collapsed;
            this.BImageColor13.Visibility = Visibility.Collapsed;
            this.BImageColor14.Visibility = Visibility.Collapsed;
            this.BImageColor21.Visibility = Visibility.Collapsed;
            this.BImageColor22.Visibility = Visibility.Collapsed;
            this.BImageColor23.Visibility = Visibility.Collapsed;
            this.BImageColor24.Visibility = Visibility.Collapsed;
            this.BImageColor31.Visibility = Visibility.Collapsed;
            this.BImageColor32.Visibility = Visibility.Collapsed;
            this.BImageColor33.Visibility = Visibility.Collapsed;
            this.BImageColor34.Visibility = Visibility.Collapsed;
            this.BImageColor41.Visibility = Visibility.Visible;
            this.BImageColor42.Visibility = Visibility.Collapsed;
            this.BImageColor43.Visibility = Visibility.Collapsed;
            this.BImageColor44.Visibility = Visibility.Collapsed;
        }

        private void BTBkColor41_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColorImageCollapsed();
        }

        private void BTBkColor41_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Keeps the press from bubbling, as with the other swatches.
            e.Handled = true;
        }

        /// <summary>
        /// Same stop-timer, bank 1, write, bank 0, restart sequence as swatch 34, but this swatch
        /// puts 0xC in the high nibble.
        /// </summary>
        private void BTBkColor41_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            rTimer.Stop();

            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte writeData = 0;
            bool writeFlag = false;
            switch (GlobalVariable.ChoiceDPIGearFlag)
            {
                case 1:
                    // The low nibble of set1 is kept and the high nibble becomes 0xC. For example,
                    // set1 = 0xB5 gives 0xC5. Swatches 34, 41, 42, 43 and 44 use the consecutive
                    // high nibbles 0xB to 0xF.
                    writeData = (byte)(set1 & 0x0f | 0xc0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI1Color = writeData;
                    set1 = writeData;
                    // The INI entry records the label "41", not the byte 0xCn.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "41");
                    break;
                case 2:
                    writeData = (byte)(set2 & 0x0f | 0xc0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI2Color = writeData;
                    set2 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "41");
                    break;
                case 3:
                    writeData = (byte)(set3 & 0x0f | 0xc0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI3Color = writeData;
                    set3 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "41");
                    break;
                case 4:
                    // Gear 4 follows the same pattern. For example, set4 = 0x07 gives 0xC7, which
                    // is also stored back into set4.
                    writeData = (byte)(set4 & 0x0f | 0xc0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI4Color = writeData;
                    set4 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "41");
                    break;
                default:
                    break;
            }

            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            rTimer.Start();
        }

        /// <summary>
        /// Shows only highlight 42 and collapses the other fifteen.
        /// </summary>
        private void BTBkColor42_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.BImageColor11.Visibility = Visibility.Collapsed;
            this.BImageColor12.Visibility = Visibility.Collapsed;
            this.BImageColor13.Visibility = Visibility.Collapsed;
            this.BImageColor14.Visibility = Visibility.Collapsed;
            this.BImageColor21.Visibility = Visibility.Collapsed;
            this.BImageColor22.Visibility = Visibility.Collapsed;
            this.BImageColor23.Visibility = Visibility.Collapsed;
            this.BImageColor24.Visibility = Visibility.Collapsed;
            this.BImageColor31.Visibility = Visibility.Collapsed;
            this.BImageColor32.Visibility = Visibility.Collapsed;
            this.BImageColor33.Visibility = Visibility.Collapsed;
            this.BImageColor34.Visibility = Visibility.Collapsed;
            this.BImageColor41.Visibility = Visibility.Collapsed;
            this.BImageColor42.Visibility = Visibility.Visible;
            this.BImageColor43.Visibility = Visibility.Collapsed;
            this.BImageColor44.Visibility = Visibility.Collapsed;
        }

        private void BTBkColor42_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColorImageCollapsed();
        }

        private void BTBkColor42_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same sequence as the other swatches, but with high nibble 0xD.
        /// </summary>
        private void BTBkColor42_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            rTimer.Stop();

            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte writeData = 0;
            bool writeFlag = false;
            switch (GlobalVariable.ChoiceDPIGearFlag)
            {
                case 1:
                    // For example, set1 = 0xC5 gives (0x05) | 0xD0 = 0xD5.
                    writeData = (byte)(set1 & 0x0f | 0xd0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI1Color = writeData;
                    set1 = writeData;
                    // Saves the swatch label "42" under DPI1Color.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "42");
                    break;
                case 2:
                    writeData = (byte)(set2 & 0x0f | 0xd0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI2Color = writeData;
                    set2 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "42");
                    break;
                case 3:
                    writeData = (byte)(set3 & 0x0f | 0xd0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI3Color = writeData;
                    set3 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "42");
                    break;
                case 4:
                    writeData = (byte)(set4 & 0x0f | 0xd0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI4Color = writeData;
                    set4 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "42");
                    break;
                default:
                    break;
            }

            // Bank 0 is restored before the timer restarts, as in every swatch handler.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            rTimer.Start();
        }

        /// <summary>
        /// Shows only highlight 43 and collapses the other fifteen.
        /// </summary>
        private void BTBkColor43_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.BImageColor11.Visibility = Visibility.Collapsed;
            this.BImageColor12.Visibility = Visibility.Collapsed;
            this.BImageColor13.Visibility = Visibility.Collapsed;
            this.BImageColor14.Visibility = Visibility.Collapsed;
            this.BImageColor21.Visibility = Visibility.Collapsed;
            this.BImageColor22.Visibility = Visibility.Collapsed;
            this.BImageColor23.Visibility = Visibility.Collapsed;
            this.BImageColor24.Visibility = Visibility.Collapsed;
            this.BImageColor31.Visibility = Visibility.Collapsed;
            this.BImageColor32.Visibility = Visibility.Collapsed;
            this.BImageColor33.Visibility = Visibility.Collapsed;
            this.BImageColor34.Visibility = Visibility.Collapsed;
            this.BImageColor41.Visibility = Visibility.Collapsed;
            this.BImageColor42.Visibility = Visibility.Collapsed;
            this.BImageColor43.Visibility = Visibility.Visible;
            this.BImageColor44.Visibility = Visibility.Collapsed;
        }

        private void BTBkColor43_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColorImageCollapsed();
        }

        private void BTBkColor43_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same sequence, but with high nibble 0xE.
        /// </summary>
        private void BTBkColor43_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            rTimer.Stop();

            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte writeData = 0;
            bool writeFlag = false;
            switch (GlobalVariable.ChoiceDPIGearFlag)
            {
                case 1:
                    // For example, set1 = 0xD5 gives 0xE5. Only the high nibble changes between
                    // swatches; the low nibble carries over.
                    writeData = (byte)(set1 & 0x0f | 0xe0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI1Color = writeData;
                    set1 = writeData;
                    // Saves the label "43" rather than the byte 0xE5.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "43");
                    break;
                case 2:
                    writeData = (byte)(set2 & 0x0f | 0xe0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI2Color = writeData;
                    set2 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "43");
                    break;
                case 3:
                    writeData = (byte)(set3 & 0x0f | 0xe0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI3Color = writeData;
                    set3 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "43");
                    break;
                case 4:
                    writeData = (byte)(set4 & 0x0f | 0xe0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI4Color = writeData;
                    set4 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "43");
                    break;
                default:
                    break;
            }

            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            rTimer.Start();
        }

        /// <summary>
        /// Shows only highlight 44 and collapses the other fifteen.
        /// </summary>
        private void BTBkColor44_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.BImageColor11.Visibility = Visibility.Collapsed;
            this.BImageColor12.Visibility = Visibility.Collapsed;
            this.BImageColor13.Visibility = Visibility.Collapsed;
            this.BImageColor14.Visibility = Visibility.Collapsed;
            this.BImageColor21.Visibility = Visibility.Collapsed;
            this.BImageColor22.Visibility = Visibility.Collapsed;
            this.BImageColor23.Visibility = Visibility.Collapsed;
            this.BImageColor24.Visibility = Visibility.Collapsed;
            this.BImageColor31.Visibility = Visibility.Collapsed;
            this.BImageColor32.Visibility = Visibility.Collapsed;
            this.BImageColor33.Visibility = Visibility.Collapsed;
            this.BImageColor34.Visibility = Visibility.Collapsed;
            this.BImageColor41.Visibility = Visibility.Collapsed;
            this.BImageColor42.Visibility = Visibility.Collapsed;
            this.BImageColor43.Visibility = Visibility.Collapsed;
            this.BImageColor44.Visibility = Visibility.Visible;
        }

        private void BTBkColor44_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColorImageCollapsed();
        }

        private void BTBkColor44_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same sequence, but with the highest high nibble, 0xF.
        /// </summary>
        private void BTBkColor44_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            rTimer.Stop();

            MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            byte writeData = 0;
            bool writeFlag = false;
            switch (GlobalVariable.ChoiceDPIGearFlag)
            {
                case 1:
                    // For example, set1 = 0xE5 gives 0xF5. The result always lies in 0xF0–0xFF.
                    writeData = (byte)(set1 & 0x0f | 0xf0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI1Color = writeData;
                    set1 = writeData;
                    // Saves the label "44" under the gear's colour key.
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Color", "44");
                    break;
                case 2:
                    writeData = (byte)(set2 & 0x0f | 0xf0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI2Color = writeData;
                    set2 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Color", "44");
                    break;
                case 3:
                    writeData = (byte)(set3 & 0x0f | 0xf0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI3Color = writeData;
                    set3 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Color", "44");
                    break;
                case 4:
                    writeData = (byte)(set4 & 0x0f | 0xf0);
                    writeFlag = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, writeData);
                    GlobalVariable.DPI4Color = writeData;
                    set4 = writeData;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Color", "44");
                    break;
                default:
                    break;
            }

            // Leaves the sensor in bank 0 for later operations.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            rTimer.Start();
        }

        /// <summary>
        /// Has no body, so hovering or clicking the DPI1 value text changes nothing. The same holds
        /// for the DPI2–DPI4 value handlers that follow.
        /// </summary>
        private void BTBkDPI1Data_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void BTBkDPI1Data_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void BTBkDPI1Data_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void BTBkDPI1Data_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void BTBkDPI2Data_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void BTBkDPI2Data_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void BTBkDPI2Data_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void BTBkDPI2Data_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void BTBkDPI3Data_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void BTBkDPI3Data_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void BTBkDPI3Data_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void BTBkDPI3Data_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void BTBkDPI4Data_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void BTBkDPI4Data_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void BTBkDPI4Data_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void BTBkDPI4Data_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }



        /// <summary>
        /// Has no body. For the arrows, only button-down does any work.
        /// </summary>
        private void BImageDPI1Arrow_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void BImageDPI1Arrow_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Starts a drag of arrow 1. The flag is raised and the pointer position is saved as the
        /// origin for the first offset in DPIArrow1DoMove. GetPosition(null) measures relative to
        /// the window's root, so later positions must be read the same way. None of the arrow
        /// button-up handlers here clear the flag.
        /// </summary>
        private void BImageDPI1Arrow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            IsDPIArrow1Move = true;
            DPIArrow1Point = e.GetPosition(null);
        }

        private void BImageDPI1Arrow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void BImageDPI2Arrow_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void BImageDPI2Arrow_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same as arrow 1, but fills IsDPIArrow2Move and DPIArrow2Point.
        /// </summary>
        private void BImageDPI2Arrow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            IsDPIArrow2Move = true;
            DPIArrow2Point = e.GetPosition(null);

        }

        private void BImageDPI2Arrow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void BImageDPI3Arrow_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void BImageDPI3Arrow_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same as arrow 1, but fills IsDPIArrow3Move and DPIArrow3Point.
        /// </summary>
        private void BImageDPI3Arrow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            IsDPIArrow3Move = true;
            DPIArrow3Point = e.GetPosition(null);

        }

        private void BImageDPI3Arrow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void BImageDPI4Arrow_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void BImageDPI4Arrow_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same as arrow 1, but fills IsDPIArrow4Move and DPIArrow4Point.
        /// </summary>
        private void BImageDPI4Arrow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            IsDPIArrow4Move = true;
            DPIArrow4Point = e.GetPosition(null);

        }

        private void BImageDPI4Arrow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Moves arrow 1 along the track by the pointer's horizontal movement since the last saved
        /// point, clamped to 542–763. It maps the rounded position to a DPI step from 200 to 3200
        /// in steps of 200 with flags 1–16, stores the step in GlobalVariable and under INI
        /// DPI1Speed, shows it in BTBkDPI1Data and sizes BImageProgress. For example, arrow Left
        /// 600, saved X 300 and pointer X 305 give current 605, which falls in 601–609, so the
        /// result is 1200 and flag 6.
        /// </summary>
        private void DPIArrow1DoMove(Image image, MouseEventArgs e)
        {
            // Only X is used, so vertical pointer movement never affects the arrow.
            double offset = e.GetPosition(null).X - DPIArrow1Point.X;
            double current = Canvas.GetLeft(image) + offset;
            // At or past either end the arrow is pinned and the else branch is skipped.
            // DPIGearData, the flag, the INI entry, the text and the bar get that end's values.
            if (current <= 542)
            {
                // For example, arrow at 545 with the pointer moving 10 left gives 535, which is
                // pinned to 542 and yields 200 and flag 1. The 287 passed to
                // ShowDPIReturnGearArrow1 is the same Top the else branch gives the bar.
                current = 542;
                GlobalVariable.DPIGearData = 200;
                GlobalVariable.DPIArrow1MouseUpFlag = 1;
                IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "200");
                BTBkDPI1Data.Text = GlobalVariable.DPIGearData.ToString();
                ShowDPIReturnGearArrow1(BImageProgress, image, 287, BTBkDPI1Data.Text);
            }
            else if (current >= 763)
            {
                // For example, arrow at 760 with the pointer moving 8 right gives 768, which is
                // pinned to 763 and yields 3200 and flag 16.
                current = 763;
                GlobalVariable.DPIGearData = 3200;
                GlobalVariable.DPIArrow1MouseUpFlag = 16;
                IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "3200");
                BTBkDPI1Data.Text = GlobalVariable.DPIGearData.ToString();
                ShowDPIReturnGearArrow1(BImageProgress, image, 287, BTBkDPI1Data.Text);
            }
            else
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // value. So 546.5 becomes 546 (200), and a current of 542.4 becomes 542, which
                // matches no band below.
                int width = Convert.ToInt32(current);

                // The bands are open ranges with gaps between them, such as 547–549, 559–561 and
                // 596–600. In a gap no branch runs, so DPIGearData, the flag and the INI entry
                // keep their previous values, while the text and bar below still update. Upper
                // bands are wider, for example 697–711 for 2600.
                if (width > 542 && width < 547)
                {
                    GlobalVariable.DPIGearData = 200;
                    GlobalVariable.DPIArrow1MouseUpFlag = 1;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "200");
                }
                else if (width > 549 && width < 559)
                {
                    GlobalVariable.DPIGearData = 400;
                    GlobalVariable.DPIArrow1MouseUpFlag = 2;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "400");
                }
                else if (width > 561 && width < 571)
                {
                    GlobalVariable.DPIGearData = 600;
                    GlobalVariable.DPIArrow1MouseUpFlag = 3;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "600");
                }
                else if (width > 573 && width < 583)
                {
                    GlobalVariable.DPIGearData = 800;
                    GlobalVariable.DPIArrow1MouseUpFlag = 4;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "800");
                }
                else if (width > 585 && width < 595)
                {
                    GlobalVariable.DPIGearData = 1000;
                    GlobalVariable.DPIArrow1MouseUpFlag = 5;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "1000");
                }
                else if (width > 600 && width < 610)
                {
                    GlobalVariable.DPIGearData = 1200;
                    GlobalVariable.DPIArrow1MouseUpFlag = 6;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "1200");
                }
                else if (width > 613 && width < 623)
                {
                    GlobalVariable.DPIGearData = 1400;
                    GlobalVariable.DPIArrow1MouseUpFlag = 7;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "1400");
                }
                else if (width > 626 && width < 636)
                {
                    GlobalVariable.DPIGearData = 1600;
                    GlobalVariable.DPIArrow1MouseUpFlag = 8;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "1600");
                }
                else if (width > 639 && width < 649)
                {
                    GlobalVariable.DPIGearData = 1800;
                    GlobalVariable.DPIArrow1MouseUpFlag = 9;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "1800");
                }
                else if (width > 652 && width < 662)
                {
                    GlobalVariable.DPIGearData = 2000;
                    GlobalVariable.DPIArrow1MouseUpFlag = 10;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "2000");
                }
                else if (width > 665 && width < 675)
                {
                    GlobalVariable.DPIGearData = 2200;
                    GlobalVariable.DPIArrow1MouseUpFlag = 11;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "2200");
                }
                else if (width > 680 && width < 690)
                {
                    GlobalVariable.DPIGearData = 2400;
                    GlobalVariable.DPIArrow1MouseUpFlag = 12;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "2400");
                }
                else if (width > 696 && width < 712)
                {
                    GlobalVariable.DPIGearData = 2600;
                    GlobalVariable.DPIArrow1MouseUpFlag = 13;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "2600");
                }
                else if (width > 715 && width < 731)
                {
                    GlobalVariable.DPIGearData = 2800;
                    GlobalVariable.DPIArrow1MouseUpFlag = 14;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "2800");
                }
                else if (width > 734 && width < 750)
                {
                    GlobalVariable.DPIGearData = 3000;
                    GlobalVariable.DPIArrow1MouseUpFlag = 15;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "3000");
                }
                else if (width > 755 && width < 763)
                {
                    // The band for 3200 covers 756–762, because 763 and above are handled by the
                    // pinned branch.
                    GlobalVariable.DPIGearData = 3200;
                    GlobalVariable.DPIArrow1MouseUpFlag = 16;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI1Speed", "3200");
                }

                // Shows whatever DPIGearData holds now, which is the previous value when the width
                // falls in a gap.
                BTBkDPI1Data.Text = GlobalVariable.DPIGearData.ToString();

                // The bar is anchored at (542, 287). Canvas gives Left precedence when Left and
                // Right are both set, so the Right of 763 does not move it.
                Canvas.SetLeft(BImageProgress, 542);
                Canvas.SetTop(BImageProgress, 287);
                Canvas.SetRight(BImageProgress, 763);
                // The bar's width is the distance from the track start. For example, a width of
                // 605 gives 63.
                BImageProgress.Width = width - 542;
                BImageProgress.Height = 14;
                // The slice taken from imageBProgress starts at 542, 287 and is one pixel wider
                // than the Width set above. For example, a width of 605 gives a 64-pixel-wide by
                // 14-pixel-high slice.
                BImageProgress.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, 287, width - 542 + 1, 14);
            }
            // Uses the clamped value, so the arrow never leaves 542–763 however far the pointer
            // travels.
            Canvas.SetLeft(image, current);
            // The saved point moves on every call, so each offset is relative to the previous
            // event only. For example, with the arrow pinned at 763, moving the pointer 20 further
            // right leaves it at 763. Moving back 5 then gives 758 at once, with no need to make
            // up the 20 first.
            DPIArrow1Point = e.GetPosition(null);

        }
    }
}
