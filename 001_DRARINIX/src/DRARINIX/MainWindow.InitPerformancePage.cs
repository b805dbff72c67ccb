/*
 * Reads a mouse-style sensor's settings over USB and fills the performance page of the main window
 * from them. InitPerformancePage first calls Enter_Sensor_Mode and Disable_Write_Protect, then
 * reads a gear index from bank 0. It then switches to bank 1 to read four per-slot bytes plus
 * mode, speed and rate bytes, and returns to bank 0. Each byte is decoded through switch
 * statements into label text, visibility and brushes on named controls, and several bytes are
 * copied into GlobalVariable statics and window fields that other members share. It ends by
 * creating two DispatcherTimers on the window and starting only one of them.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;


using MyUSBControl;

using System.Timers;
using System.Windows.Threading;

namespace DRARINIX
{
    public partial class MainWindow
    {
        //数据信息设置
        private void InitPerformancePage()
        {

            // Both statics are written before any USB call, so they already hold their new values
            // even if a later device call throws. The flag is set to true on every call and
            // nothing in this method resets it, while PageABC is given the value 2.
            GlobalVariable.isInitPageB = true;

            GlobalVariable.PageABC = 2;

            //其他寄存器操作
            bool status = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);

            // Enter_Sensor_Mode and Disable_Write_Protect run before any register read. Each
            // returned bool overwrites status and none is tested, so a failing step does not stop
            // the sequence: the reads below still run and their results are used as returned. The
            // shared pkt, usb and transferred fields are passed to every call in the same order.
            status = USBCTL.Disable_Write_Protect(pkt, usb, transferred);

            //Check Data Fix Register
            int dpigear = USBCTL.Read_Bank0_DPI_Gear_Register(pkt, usb, transferred);
            // The gear value is read before Enter_Sensor_Bank1 below, while the device has not yet
            // been switched to bank 1. Values 0x00 to 0x03 map to ChoiceDPIGearFlag 1 to 4.
            // Exactly one of the four BImageChoiceDPI indicators is shown, the matching BTBkDPI
            // data label gets the CurrentPageBDisplayDPIDataColor brush, and the other three get
            // the ordinary PageBDisplayDPIDataColor brush. For example, dpigear 0x02 gives flag 3,
            // shows BImageChoiceDPI3 and colours BTBkDPI3Data.
            switch (dpigear)
            {
                // The flag is one-based, so register value 0x00 becomes 1 and selects the first
                // indicator and the first data label.
                case 0x00:
                    GlobalVariable.ChoiceDPIGearFlag = 1;
                    BImageChoiceDPI1.Visibility = Visibility.Visible;
                    BImageChoiceDPI2.Visibility = Visibility.Hidden;
                    BImageChoiceDPI3.Visibility = Visibility.Hidden;
                    BImageChoiceDPI4.Visibility = Visibility.Hidden;

                    // Only the selected slot gets the Current colour components. Each brush is a
                    // new SolidColorBrush built with Color.FromArgb, which takes its four bytes in
                    // alpha, red, green, blue order, here read from four separate byte statics.
                    BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorR,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorG,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    break;

                // Mirrors the 0x00 case with the second slot selected: the flag becomes 2, only
                // BImageChoiceDPI2 is visible, and only BTBkDPI2Data gets the Current colour.
                case 0x01:
                    GlobalVariable.ChoiceDPIGearFlag = 2;
                    BImageChoiceDPI1.Visibility = Visibility.Hidden;
                    BImageChoiceDPI2.Visibility = Visibility.Visible;
                    BImageChoiceDPI3.Visibility = Visibility.Hidden;
                    BImageChoiceDPI4.Visibility = Visibility.Hidden;

                    BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                  GlobalVariable.PageBDisplayDPIDataColorR,
                                  GlobalVariable.PageBDisplayDPIDataColorG,
                                  GlobalVariable.PageBDisplayDPIDataColorB
                                  ));
                    BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorR,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorG,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    break;

                // Register value 0x02 selects the third slot: the flag becomes 3, only the third
                // indicator is visible, and BTBkDPI3Data is the one label given the Current
                // colour.
                case 0x02:
                    GlobalVariable.ChoiceDPIGearFlag = 3;
                    BImageChoiceDPI1.Visibility = Visibility.Hidden;
                    BImageChoiceDPI2.Visibility = Visibility.Hidden;
                    BImageChoiceDPI3.Visibility = Visibility.Visible;
                    BImageChoiceDPI4.Visibility = Visibility.Hidden;

                    BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                      GlobalVariable.PageBDisplayDPIDataColorR,
                                      GlobalVariable.PageBDisplayDPIDataColorG,
                                      GlobalVariable.PageBDisplayDPIDataColorB
                                      ));
                    BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorR,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorG,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    break;

                // Register value 0x03 selects the fourth slot and is the largest value with a
                // case, giving the flag its highest value, 4.
                case 0x03:
                    GlobalVariable.ChoiceDPIGearFlag = 4;
                    BImageChoiceDPI1.Visibility = Visibility.Hidden;
                    BImageChoiceDPI2.Visibility = Visibility.Hidden;
                    BImageChoiceDPI3.Visibility = Visibility.Hidden;
                    BImageChoiceDPI4.Visibility = Visibility.Visible;

                    BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));
                    BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorR,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorG,
                                   GlobalVariable.CurrentPageBDisplayDPIDataColorB
                                   ));
                    break;

                // Any gear value above 0x03 falls through silently. ChoiceDPIGearFlag then keeps
                // whatever it held before this call, and no indicator or label is changed.
                default:
                    break;
            }
            // The switch to bank 1 must come before the Read_Bank1 calls below, and
            // Enter_Sensor_Bank0 further down runs only after every bank 1 byte has been read.
            // Moving any Read_Bank1 call outside that window would change which bank is active
            // when it runs. As before, the returned status is overwritten by the next call without
            // being checked.
            status = USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

            // A raw control transfer is sent between the bank switch and the first bank 1 read.
            // Under the USB bmRequestType layout, 0x40 is a host-to-device vendor request
            // addressed to the device. Length 0 with IntPtr.Zero as the buffer means there is no
            // data stage. The values written here stay on the shared pkt object after this call.
            pkt.RequestType = 0x40;
            pkt.Request = 0x01;
            pkt.Value = 0x0100;
            pkt.Index = 0x2009;
            pkt.Length = 0;
            // The byte count comes back through the out parameter into the transferred field, and
            // that same field is then passed to the following USBCTL reads.
            status = usb.ControlTransfer(pkt, System.IntPtr.Zero, 0, out transferred, System.IntPtr.Zero);

            // set1 keeps the whole byte, but only its low nibble chooses the value shown. The full
            // byte is stored in DPI1Color, and the low nibble plus one goes into
            // DPIArrow1MouseUpFlag, giving a range of 1 to 16. For example, set1 = 0x37 stores
            // 0x37 as DPI1Color, sets the flag to 8 and selects case 0x07.
            set1 = USBCTL.Read_Bank1_DPI1_Register(pkt, usb, transferred);
            GlobalVariable.DPI1Color = set1;
            GlobalVariable.DPIArrow1MouseUpFlag = (byte)((set1 & 0x0f) + 1);

            // Each of the sixteen low-nibble values maps to a label of 200 times (nibble + 1):
            // 0x00 gives "200", 0x07 gives "1600", 0x0f gives "3200". Because the mask limits the
            // value to 0 through 15, every possible result has a case and no default is needed.
            // Every case then calls ShowDPIReturnGearArrow1 with the same progress image, arrow
            // image and 287 for this first row.
            switch (set1 & 0x0f)
            {
                case 0x00: BTBkDPI1Data.Text = "200";
                    // The label text is assigned before the call because ShowDPIReturnGearArrow1
                    // receives BTBkDPI1Data.Text as its last argument; swapping the two statements
                    // would pass the previous text instead of the newly decoded value.
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x01: BTBkDPI1Data.Text = "400";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x02: BTBkDPI1Data.Text = "600";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x03: BTBkDPI1Data.Text = "800";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x04: BTBkDPI1Data.Text = "1000";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                // Nibble 0x05 gives 200 times 6, which is "1200", and DPIArrow1MouseUpFlag was
                // already set to 6 above.
                case 0x05: BTBkDPI1Data.Text = "1200";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x06: BTBkDPI1Data.Text = "1400";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x07: BTBkDPI1Data.Text = "1600";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x08: BTBkDPI1Data.Text = "1800";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x09: BTBkDPI1Data.Text = "2000";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x0a: BTBkDPI1Data.Text = "2200";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x0b: BTBkDPI1Data.Text = "2400";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x0c: BTBkDPI1Data.Text = "2600";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x0d: BTBkDPI1Data.Text = "2800";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                case 0x0e: BTBkDPI1Data.Text = "3000";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;

                // The highest nibble, 0x0f, gives 200 times 16, which is "3200", matching a
                // DPIArrow1MouseUpFlag of 16 set above.
                case 0x0f: BTBkDPI1Data.Text = "3200";
                    ShowDPIReturnGearArrow1(BImageProgress, BImageDPI1Arrow, 287, BTBkDPI1Data.Text);
                    break;
            }

            // Row 2 repeats the row 1 decoding on set2: the full byte goes to DPI2Color and the
            // nibble plus one to DPIArrow2MouseUpFlag. For instance, set2 = 0xA4 gives a flag of 5
            // and the text "1000", while the upper nibble 0xA only survives in DPI2Color.
            set2 = USBCTL.Read_Bank1_DPI2_Register(pkt, usb, transferred);
            GlobalVariable.DPI2Color = set2;
            GlobalVariable.DPIArrow2MouseUpFlag = (byte)((set2 & 0x0f) + 1);
            // Same sixteen-case table as row 1, but this row passes BImageProgress1,
            // BImageDPI2Arrow and 358 to ShowDPIReturnGearArrow1. The third argument rises by 71
            // from row to row: 287, 358, 429 and 500.
            switch (set2 & 0x0f)
            {
                case 0x00: BTBkDPI2Data.Text = "200";
                    // As in row 1, the text is written first so the call receives the freshly
                    // decoded value through BTBkDPI2Data.Text.
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x01: BTBkDPI2Data.Text = "400";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x02: BTBkDPI2Data.Text = "600";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x03: BTBkDPI2Data.Text = "800";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x04: BTBkDPI2Data.Text = "1000";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x05: BTBkDPI2Data.Text = "1200";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x06: BTBkDPI2Data.Text = "1400";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x07: BTBkDPI2Data.Text = "1600";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x08: BTBkDPI2Data.Text = "1800";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x09: BTBkDPI2Data.Text = "2000";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x0a: BTBkDPI2Data.Text = "2200";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x0b: BTBkDPI2Data.Text = "2400";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x0c: BTBkDPI2Data.Text = "2600";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x0d: BTBkDPI2Data.Text = "2800";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x0e: BTBkDPI2Data.Text = "3000";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;

                case 0x0f: BTBkDPI2Data.Text = "3200";
                    ShowDPIReturnGearArrow1(BImageProgress1, BImageDPI2Arrow, 358, BTBkDPI2Data.Text);
                    break;
            }

            // Row 3 decodes set3 in the same way into DPI3Color and DPIArrow3MouseUpFlag. For
            // example, set3 = 0x0f yields a flag of 16 and the text "3200".
            set3 = USBCTL.Read_Bank1_DPI3_Register(pkt, usb, transferred);
            GlobalVariable.DPI3Color = set3;
            GlobalVariable.DPIArrow3MouseUpFlag = (byte)((set3 & 0x0f) + 1);
            // Every case passes BImageProgress2, BImageDPI3Arrow and 429, so a change to this
            // row's images or number must be made in all sixteen cases.
            switch (set3 & 0x0f)
            {
                case 0x00: BTBkDPI3Data.Text = "200";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x01: BTBkDPI3Data.Text = "400";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x02: BTBkDPI3Data.Text = "600";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x03: BTBkDPI3Data.Text = "800";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x04: BTBkDPI3Data.Text = "1000";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x05: BTBkDPI3Data.Text = "1200";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x06: BTBkDPI3Data.Text = "1400";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x07: BTBkDPI3Data.Text = "1600";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x08: BTBkDPI3Data.Text = "1800";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x09: BTBkDPI3Data.Text = "2000";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x0a: BTBkDPI3Data.Text = "2200";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x0b: BTBkDPI3Data.Text = "2400";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x0c: BTBkDPI3Data.Text = "2600";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x0d: BTBkDPI3Data.Text = "2800";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x0e: BTBkDPI3Data.Text = "3000";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;

                case 0x0f: BTBkDPI3Data.Text = "3200";
                    ShowDPIReturnGearArrow1(BImageProgress2, BImageDPI3Arrow, 429, BTBkDPI3Data.Text);
                    break;
            }

            // Row 4 decodes set4 into DPI4Color and DPIArrow4MouseUpFlag. For example, set4 = 0xF0
            // has a zero low nibble, giving a flag of 1 and the text "200", even though the stored
            // byte is 0xF0.
            set4 = USBCTL.Read_Bank1_DPI4_Register(pkt, usb, transferred);
            GlobalVariable.DPI4Color = set4;
            GlobalVariable.DPIArrow4MouseUpFlag = (byte)((set4 & 0x0f) + 1);
            // Every case passes BImageProgress3, BImageDPI4Arrow and 500, the last step in the
            // 71-apart sequence used by the four rows.
            switch (set4 & 0x0f)
            {
                case 0x00: BTBkDPI4Data.Text = "200";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x01: BTBkDPI4Data.Text = "400";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x02: BTBkDPI4Data.Text = "600";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x03: BTBkDPI4Data.Text = "800";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x04: BTBkDPI4Data.Text = "1000";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x05: BTBkDPI4Data.Text = "1200";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x06: BTBkDPI4Data.Text = "1400";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x07: BTBkDPI4Data.Text = "1600";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x08: BTBkDPI4Data.Text = "1800";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x09: BTBkDPI4Data.Text = "2000";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x0a: BTBkDPI4Data.Text = "2200";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x0b: BTBkDPI4Data.Text = "2400";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x0c: BTBkDPI4Data.Text = "2600";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x0d: BTBkDPI4Data.Text = "2800";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x0e: BTBkDPI4Data.Text = "3000";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;

                case 0x0f: BTBkDPI4Data.Text = "3200";
                    ShowDPIReturnGearArrow1(BImageProgress3, BImageDPI4Arrow, 500, BTBkDPI4Data.Text);
                    break;
            }

            // The mode, speed and rate bytes are read last, while still in bank 1, and kept in
            // window fields. Within this method, RGBMode and rate drive the switches further down,
            // while RGBSpeed is only stored.
            RGBMode = USBCTL.Read_Bank1_RGBMode_Register(pkt, usb, transferred);
            RGBSpeed = USBCTL.Read_Bank1_RGBSpeed_Register(pkt, usb, transferred);
            rate = USBCTL.Read_Bank1_Sensor_rate_Register(pkt, usb, transferred);

            // Switches the device back to bank 0 once all bank 1 reads are done. After this point
            // the method touches only UI controls, apart from creating the timers at the end.
            status = USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            
             //BImage
             BImage.Visibility = Visibility.Visible;
             // GetPartImage is always called here with origin 0,0 and a size chosen per control:
             // 900 by 700 for this background, 30 by 25 for the minimise and close buttons, 10 by
             // 10 for the gear indicators and 14 by 14 for the arrows.
             BImage.Source = PublicFunction.GetPartImage(Position.imageB1, 0, 0, 900, 700);

             //BTBkMin
             BTBkMin.Visibility = Visibility.Visible;
             BImageMin.Source = PublicFunction.GetPartImage(Position.imageBMin, 0, 0, 30, 25);

             //BTBkClose
             BTBkClose.Visibility = Visibility.Visible;
             BImageClose.Source = PublicFunction.GetPartImage(Position.imageBClose, 0, 0, 30, 25);

             //BTBkShowPageB
             BTBkShowPageB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageBDescriptionColorA,
                                   GlobalVariable.ShowPageBDescriptionColorR,
                                   GlobalVariable.ShowPageBDescriptionColorG,
                                   GlobalVariable.ShowPageBDescriptionColorB
                                   ));
             // Each caption block follows one pattern: a brush from four colour statics, text from
             // a string static, then Visibility.Visible. Colour and wording come entirely from
             // GlobalVariable, so changing a caption means changing those statics rather than this
             // code.
             BTBkShowPageB.Text = GlobalVariable.ShowPageBDescriptionStr;
             BTBkShowPageB.Visibility = Visibility.Visible;

             //BTBkShowRGBColor
             BTBkShowRGBColor.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageBRGBColorA,
                                   GlobalVariable.ShowPageBRGBColorR,
                                   GlobalVariable.ShowPageBRGBColorG,
                                   GlobalVariable.ShowPageBRGBColorB
                                   ));
             // The RGB caption uses its own ShowPageBRGBColor components, so it can be coloured
             // independently of the page description above it.
             BTBkShowRGBColor.Text = GlobalVariable.ShowPageBRGBStr;
             BTBkShowRGBColor.Visibility = Visibility.Visible;

             //BTBkShowDPIGearColor, GlobalVariable.ShowPageBDPIGearColor 
             BTBkShowDPIGearColor.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageBDPIGearColorA,
                                   GlobalVariable.ShowPageBDPIGearColorR,
                                   GlobalVariable.ShowPageBDPIGearColorG,
                                   GlobalVariable.ShowPageBDPIGearColorB
                                   ));
             BTBkShowDPIGearColor.Text = GlobalVariable.ShowPageBDPIGearStr;
             BTBkShowDPIGearColor.Visibility = Visibility.Visible;

             //BTBkShowDPISpeed,  GlobalVariable.ShowPageBDPIDataColor
             BTBkShowDPISpeed.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageBDPIDataColorA,
                                   GlobalVariable.ShowPageBDPIDataColorR,
                                   GlobalVariable.ShowPageBDPIDataColorG,
                                   GlobalVariable.ShowPageBDPIDataColorB
                                   ));
             BTBkShowDPISpeed.Text = GlobalVariable.ShowPageBDPIDataStr;
             BTBkShowDPISpeed.Visibility = Visibility.Visible;

             //BTBkChoiceRGB
             BTBkChoiceRGB.Visibility = Visibility.Visible;
             // The mode label's brush is set here, but its Text is set only inside the switch
             // below. On a mode byte with no matching case, the label keeps whatever text it
             // already had.
             BTBkChoiceRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRGBModeColorA,
                                   GlobalVariable.PageBChoiceRGBModeColorR,
                                   GlobalVariable.PageBChoiceRGBModeColorG,
                                   GlobalVariable.PageBChoiceRGBModeColorB
                                   ));


             //RGBMode and Speed Function
             switch (RGBMode & 0xF0)
             {
                 
                 // Only the high nibble of RGBMode is tested, because the low nibble is masked
                 // off. Six values have captions: 0x00, 0x40, 0x60, 0x80, 0xA0 and 0xE0. A read of
                 // 0x47 still matches 0x40 and shows ShowOpenRGBStr, while 0x20 or 0xC0 reach the
                 // default and leave the text unchanged.
                 case 0x40:
                     BTBkChoiceRGB.Text = GlobalVariable.ShowOpenRGBStr;
                     break;

                 case 0xE0:
                     BTBkChoiceRGB.Text = GlobalVariable.ShowCloseRGBStr;
                     break;

                 case 0x00:
                     BTBkChoiceRGB.Text = GlobalVariable.ShowAlwaysOnRGBStr;
                     break;

                 case 0x60:
                     BTBkChoiceRGB.Text = GlobalVariable.Show6ColorCycleRGBStr;
                     break;

                 case 0x80:
                     BTBkChoiceRGB.Text = GlobalVariable.Show12ColorCycleRGBStr;
                     break;

                 case 0xA0:
                     BTBkChoiceRGB.Text = GlobalVariable.Show768ColorCycleRGBStr;
                     break;

                 // The masked values 0x20, 0xC0 and the other unlisted high nibbles end up here
                 // and change nothing.
                 default:
                     break;
             }

             // The four indicator images get their sources only now, after their Visibility was
             // already decided by the gear switch near the top. Assigning Source does not touch
             // Visibility, so the indicator chosen there stays the only visible one.
             BImageChoiceDPI1.Source = PublicFunction.GetPartImage(Position.BImageChoiceDPI1, 0, 0, 10, 10);
             BImageChoiceDPI2.Source = PublicFunction.GetPartImage(Position.BImageChoiceDPI2, 0, 0, 10, 10);
             BImageChoiceDPI3.Source = PublicFunction.GetPartImage(Position.BImageChoiceDPI3, 0, 0, 10, 10);
             BImageChoiceDPI4.Source = PublicFunction.GetPartImage(Position.BImageChoiceDPI4, 0, 0, 10, 10);

             // All four gear captions share the PageBChoiceDPIGearColor components, and each reads
             // its own ShowChoiceDPI string. Unlike the indicator images, each caption is made
             // visible whatever gear was read.
             BTBkChoiceDPI1.Visibility = Visibility.Visible;
             BTBkChoiceDPI1.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA,
                                   GlobalVariable.PageBChoiceDPIGearColorR,
                                   GlobalVariable.PageBChoiceDPIGearColorG,
                                   GlobalVariable.PageBChoiceDPIGearColorB
                                   ));
             BTBkChoiceDPI1.Text = GlobalVariable.ShowChoiceDPI1Str;
             BTBkChoiceDPI2.Visibility = Visibility.Visible;
             BTBkChoiceDPI2.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA,
                                   GlobalVariable.PageBChoiceDPIGearColorR,
                                   GlobalVariable.PageBChoiceDPIGearColorG,
                                   GlobalVariable.PageBChoiceDPIGearColorB
                                   ));
             BTBkChoiceDPI2.Text = GlobalVariable.ShowChoiceDPI2Str;
             BTBkChoiceDPI3.Visibility = Visibility.Visible;
             BTBkChoiceDPI3.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA,
                                   GlobalVariable.PageBChoiceDPIGearColorR,
                                   GlobalVariable.PageBChoiceDPIGearColorG,
                                   GlobalVariable.PageBChoiceDPIGearColorB
                                   ));
             BTBkChoiceDPI3.Text = GlobalVariable.ShowChoiceDPI3Str;
             BTBkChoiceDPI4.Visibility = Visibility.Visible;
             BTBkChoiceDPI4.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceDPIGearColorA,
                                   GlobalVariable.PageBChoiceDPIGearColorR,
                                   GlobalVariable.PageBChoiceDPIGearColorG,
                                   GlobalVariable.PageBChoiceDPIGearColorB
                                   ));
             BTBkChoiceDPI4.Text = GlobalVariable.ShowChoiceDPI4Str;

             // The sixteen BTBkColor controls, four per row, are made visible without any brush or
             // text being assigned to them in this method.
             BTBkColor11.Visibility = Visibility.Visible;
             BTBkColor12.Visibility = Visibility.Visible;
             BTBkColor13.Visibility = Visibility.Visible;
             BTBkColor14.Visibility = Visibility.Visible;

             BTBkColor21.Visibility = Visibility.Visible;
             BTBkColor22.Visibility = Visibility.Visible;
             BTBkColor23.Visibility = Visibility.Visible;
             BTBkColor24.Visibility = Visibility.Visible;

             BTBkColor31.Visibility = Visibility.Visible;
             BTBkColor32.Visibility = Visibility.Visible;
             BTBkColor33.Visibility = Visibility.Visible;
             BTBkColor34.Visibility = Visibility.Visible;

             BTBkColor41.Visibility = Visibility.Visible;
             BTBkColor42.Visibility = Visibility.Visible;
             BTBkColor43.Visibility = Visibility.Visible;
             BTBkColor44.Visibility = Visibility.Visible;

             BTBkDPI1Data.Visibility = Visibility.Visible;
             BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));

             BTBkDPI2Data.Visibility = Visibility.Visible;
             BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));

             BTBkDPI3Data.Visibility = Visibility.Visible;
             BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));

             BTBkDPI4Data.Visibility = Visibility.Visible;
             BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA,
                                   GlobalVariable.PageBDisplayDPIDataColorR,
                                   GlobalVariable.PageBDisplayDPIDataColorG,
                                   GlobalVariable.PageBDisplayDPIDataColorB
                                   ));

             // The progress and arrow images were already passed to ShowDPIReturnGearArrow1 in the
             // row switches above. Here, after those calls, the progress images are made visible
             // and the arrows receive their sources.
             BImageProgress.Visibility = Visibility.Visible;
             BImageProgress1.Visibility = Visibility.Visible;
             BImageProgress2.Visibility = Visibility.Visible;
             BImageProgress3.Visibility = Visibility.Visible;

             // The arrow images are given their 14 by 14 sources after ShowDPIReturnGearArrow1 has
             // already run with them, so those calls worked with the controls before these sources
             // were assigned.
             BImageDPI1Arrow.Source = PublicFunction.GetPartImage(Position.BImageDPI1Arrow, 0, 0, 14, 14);
             BImageDPI2Arrow.Source = PublicFunction.GetPartImage(Position.BImageDPI2Arrow, 0, 0, 14, 14);
             BImageDPI3Arrow.Source = PublicFunction.GetPartImage(Position.BImageDPI3Arrow, 0, 0, 14, 14);
             BImageDPI4Arrow.Source = PublicFunction.GetPartImage(Position.BImageDPI4Arrow, 0, 0, 14, 14);

             BImageDPI1Arrow.Visibility = Visibility.Visible;
             BImageDPI2Arrow.Visibility = Visibility.Visible;
             BImageDPI3Arrow.Visibility = Visibility.Visible;
             BImageDPI4Arrow.Visibility = Visibility.Visible;

             //RATE Choice
             BTBkShowRateSpeed.Visibility = Visibility.Visible;
             BTBkShowRateSpeed.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBShowChoiceRateColorA,
                                   GlobalVariable.PageBShowChoiceRateColorR,
                                   GlobalVariable.PageBShowChoiceRateColorG,
                                   GlobalVariable.PageBShowChoiceRateColorB
                                   )); 
             // The rate heading uses PageBShowChoiceRateColor, which is separate from the two
             // colours used for the individual rate labels below.
             BTBkShowRateSpeed.Text = GlobalVariable.ShowChoiceRateStr;

             // rate is matched against four exact values that differ only in their top two bits,
             // with the low bits 0x02 in each: 0xC2 highlights BTBkRate125, 0x82 BTBkRate250, 0x42
             // BTBkRate500 and 0x02 BTBkRate1000. The chosen label gets the
             // ChangePageBChoiceRateColor brush and the other three the PageBChoiceRateColor
             // brush. A byte such as 0xC3 or 0x00 matches no case, and since there is no default,
             // all four labels keep their earlier brushes.
             switch (rate)
             {
                 // Each case writes all four brushes, so after a matched value exactly one rate
                 // label carries the highlight colour.
                 case 0xC2:
                     BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA,
                                   GlobalVariable.ChangePageBChoiceRateColorR,
                                   GlobalVariable.ChangePageBChoiceRateColorG,
                                   GlobalVariable.ChangePageBChoiceRateColorB
                                   ));
                     BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     break;

                 case 0x82:
                     BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA,
                                   GlobalVariable.ChangePageBChoiceRateColorR,
                                   GlobalVariable.ChangePageBChoiceRateColorG,
                                   GlobalVariable.ChangePageBChoiceRateColorB
                                   ));
                     BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     break;

                 case 0x42:
                     BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                  GlobalVariable.PageBChoiceRateColorR,
                                  GlobalVariable.PageBChoiceRateColorG,
                                  GlobalVariable.PageBChoiceRateColorB
                                  ));
                     BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA,
                                   GlobalVariable.ChangePageBChoiceRateColorR,
                                   GlobalVariable.ChangePageBChoiceRateColorG,
                                   GlobalVariable.ChangePageBChoiceRateColorB
                                   ));
                     BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     break;

                 case 0x02:
                     BTBkRate125.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                  GlobalVariable.PageBChoiceRateColorR,
                                  GlobalVariable.PageBChoiceRateColorG,
                                  GlobalVariable.PageBChoiceRateColorB
                                  ));
                     BTBkRate250.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     BTBkRate500.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBChoiceRateColorA,
                                   GlobalVariable.PageBChoiceRateColorR,
                                   GlobalVariable.PageBChoiceRateColorG,
                                   GlobalVariable.PageBChoiceRateColorB
                                   ));
                     BTBkRate1000.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageBChoiceRateColorA,
                                   GlobalVariable.ChangePageBChoiceRateColorR,
                                   GlobalVariable.ChangePageBChoiceRateColorG,
                                   GlobalVariable.ChangePageBChoiceRateColorB
                                   ));
                     break;
             }
             // Visibility and text are applied after the switch and independently of it, so the
             // rate labels appear with their captions even when rate matched no case.
             BTBkRate125.Visibility = Visibility.Visible;
             
             BTBkRate125.Text = GlobalVariable.ShowRate125Str;

             BTBkRate250.Visibility = Visibility.Visible;
             
             BTBkRate250.Text = GlobalVariable.ShowRate250Str;

             BTBkRate500.Visibility = Visibility.Visible;
             
             BTBkRate500.Text = GlobalVariable.ShowRate500Str;

             BTBkRate1000.Visibility = Visibility.Visible;
             
             BTBkRate1000.Text = GlobalVariable.ShowRate1000Str;
             
             //PageAMouseSetStr
             BTBkSet.Visibility = Visibility.Visible;
             // BTBkSet, BTBkAdvance and BTBkMacro share the DefaultWhiteColor brush, while
             // BTBkPerformance below uses DisableDefaultForeground, which sets it apart from the
             // other three captions.
             BTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                   GlobalVariable.DefaultWhiteColorR,
                                   GlobalVariable.DefaultWhiteColorG,
                                   GlobalVariable.DefaultWhiteColorB
                                   ));
             BTBkSet.Text = GlobalVariable.PageAMouseSetStr;

             //PageBMousePerformanceStr
             BTBkPerformance.Visibility = Visibility.Visible;
             // The Performance caption is the only one of the four using the
             // DisableDefaultForeground components, so changing that static changes only this
             // label in this method.
             BTBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisableDefaultForegroundA,
                                   GlobalVariable.DisableDefaultForegroundR,
                                   GlobalVariable.DisableDefaultForegroundG,
                                   GlobalVariable.DisableDefaultForegroundB
                                   ));
             BTBkPerformance.Text = GlobalVariable.PageBMousePerformanceStr;

             //PageDMouseAdvanceStr
             BTBkAdvance.Visibility = Visibility.Visible;
             BTBkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                   GlobalVariable.DefaultWhiteColorR,
                                   GlobalVariable.DefaultWhiteColorG,
                                   GlobalVariable.DefaultWhiteColorB
                                   ));
             BTBkAdvance.Text = GlobalVariable.PageDMouseAdvanceStr;

             //PageCMouseMacroStr
             BTBkMacro.Visibility = Visibility.Visible;
             BTBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                   GlobalVariable.DefaultWhiteColorR,
                                   GlobalVariable.DefaultWhiteColorG,
                                   GlobalVariable.DefaultWhiteColorB
                                   ));
             BTBkMacro.Text = GlobalVariable.PageCMouseMacroStr;
             // Each call builds new DispatcherTimer objects and assigns them to the rTimer and
             // nTimer fields. A DispatcherTimer created with the parameterless constructor raises
             // Tick on the dispatcher of the creating thread, so rTimer_Tick runs on the thread
             // that owns these controls. rTimer is started at once.
             rTimer = new DispatcherTimer();
             // The interval is GlobalVariable.rTimerDelay in milliseconds. DispatcherTimer rejects
             // a negative Interval with ArgumentOutOfRangeException, so the delay static must not
             // be negative.
             rTimer.Interval = TimeSpan.FromMilliseconds(GlobalVariable.rTimerDelay);
             rTimer.Tick += new EventHandler(rTimer_Tick);
             rTimer.Start();

             // nTimer is given its interval and Tick handler but is not started in this method, so
             // nTimer_Tick fires only after nTimer.Start is called.
             nTimer = new DispatcherTimer();
             nTimer.Interval = TimeSpan.FromMilliseconds(GlobalVariable.nTimerDelay);
             nTimer.Tick += new EventHandler(nTimer_Tick);
             
        }
    }
}
