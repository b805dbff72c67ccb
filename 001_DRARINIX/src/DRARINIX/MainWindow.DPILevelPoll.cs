/*
 * Polls a USB device on a timer and shows its reported state in the window. Each tick stops rTimer
 * and sends a one-byte vendor IN control transfer through USBCTL. When the transfer succeeds, the
 * low nibble of the reply is taken as a slot index from 0 to 3. For that slot the code marks one
 * of four BImageChoiceDPI images, highlights the matching BTBkDPI text and records the 1-based
 * slot in GlobalVariable.ChoiceDPIGearFlag. It then calls Enter_Sensor_Bank1, reads that slot's
 * register, shows one of sixteen BRectColor elements chosen by the register's high nibble, and
 * calls Enter_Sensor_Bank0. The fields pkt, usb, data, transferred and set1 to set4 carry state
 * between the USB calls and across ticks, and rTimer is started again after both a true and a
 * false read result.
 */
using System;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MyUSBControl;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles each rTimer tick; sender and e are not used. The whole poll-and-refresh cycle
        /// runs synchronously inside this method. Because it sets WPF element properties directly,
        /// it must run on the thread that owns those elements.
        /// </summary>
        private void rTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps further ticks from arriving while the transfers and UI updates
            // below run. Together with the restart at the end, the next interval is counted from
            // when this cycle finishes, not from when it began.
            rTimer.Stop();

            // 0xC0 follows the USB setup-packet request-type layout. Bit 7 set means
            // device-to-host, bits 6-5 equal to 10 mean a vendor request, and bits 4-0 equal to
            // zero address the device itself. The reply is therefore written into data rather than
            // sent from it.
            pkt.RequestType = 0xC0;
            // Request, Value and Index are fixed numbers passed to the device as they stand. All
            // five fields are assigned on every tick, so this read does not depend on what the
            // other USBCTL calls that also receive pkt left in it during the previous cycle.
            pkt.Request     = 1;
            pkt.Value       = 0x100;
            pkt.Index       = 2;
            // Length is the number of bytes requested from the device, so data must have room for
            // at least that many. A value of 1 matches the single byte examined below.
            pkt.Length      = 1;

            // The one-byte reply is read into data, which stays pinned during the transfer. Only
            // data[0] is read afterwards.
            bool result = USBCTL.ReadControlTransfer(pkt, usb, data, out transferred);
                
            // When the transfer reports failure, nothing inside this block runs. The marker
            // images, text colours, ChoiceDPIGearFlag and set1 to set4 keep their values from the
            // last successful tick. Control goes straight to restarting the timer, so the next
            // tick tries the same read again.
            if (result == true)
            {
                // Only the low four bits pick the slot, so the upper bits of the reply never
                // affect the outcome; a reply of 0x21 masks to 0x01 and takes the second case.
                // Masked values 0x04 through 0x0F match no case: the display and gear flag stay as
                // they were, and no register read happens, even though the control transfer
                // succeeded.
                switch ((byte)(data[0] & 0x0F))
                {
                    // Masked value 0x00 shows the first of the four entries. All four outer cases
                    // run the same sequence with their own index: marker image, text colours, gear
                    // flag, then the register read between the two bank calls, and finally the
                    // rectangle selection from that register.
                    case 0x00:
                        // All four marker images are written in this case, not just the one being
                        // shown. Whichever marker an earlier tick made visible is therefore hidden
                        // again. Visibility.Hidden keeps each image's layout space in WPF, so
                        // switching markers does not shift neighbouring elements.
                        BImageChoiceDPI1.Visibility = Visibility.Visible;
                        BImageChoiceDPI2.Visibility = Visibility.Hidden;
                        BImageChoiceDPI3.Visibility = Visibility.Hidden;
                        BImageChoiceDPI4.Visibility = Visibility.Hidden;

                        // The active entry's value text gets the Current colour set, and the other
                        // three get the normal colour set. Color.FromArgb takes alpha first, then
                        // red, green and blue, each as a byte, so the GlobalVariable colour fields
                        // must supply byte values. An alpha of 0 would make the text fully
                        // transparent.
                        BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA, GlobalVariable.CurrentPageBDisplayDPIDataColorR, GlobalVariable.CurrentPageBDisplayDPIDataColorG, GlobalVariable.CurrentPageBDisplayDPIDataColorB));
                        // A new SolidColorBrush is built for each of the four text elements on
                        // every successful tick. A change to the GlobalVariable colour fields
                        // therefore shows on the next poll without any other code having to
                        // replace these brushes.
                        BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));

                        // The flag is 1-based while the reply nibble is 0-based: masked 0x00
                        // stores 1, 0x01 stores 2, 0x02 stores 3 and 0x03 stores 4. The stored
                        // value always reflects the slot from the most recent successful poll with
                        // a low nibble from 0 to 3.
                        GlobalVariable.ChoiceDPIGearFlag = 1;

                        // Enter_Sensor_Bank1 is called before the register read, and
                        // Enter_Sensor_Bank0 after the inner switch, so the read sits between the
                        // two calls. All three calls reuse pkt, usb and the transferred value set
                        // by the control read above. Moving the read outside this pair changes the
                        // order the device sees.
                        USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                        // The slot 1 register goes into the set1 field rather than a local, so the
                        // value is still there after this handler returns. Here only its upper
                        // four bits are used, to choose which of the sixteen rectangles is shown.
                        set1 = USBCTL.Read_Bank1_DPI1_Register(pkt, usb, transferred);

                        // The mask keeps the high nibble as a multiple of 16 from 0x00 to 0xF0.
                        // All sixteen values have a case, so exactly one rectangle ends up
                        // visible. Nibble n maps to row n / 4 + 1 and column n % 4 + 1 in the
                        // BRectColor names. For example, a register value of 0x6C gives n = 6, so
                        // row 2, column 3: BRectColor23.
                        switch ((byte)(set1 & 0xF0))
                        {
                            // High nibble 0 gives row 0 / 4 + 1 = 1 and column 0 % 4 + 1 = 1, so
                            // BRectColor11. Any register value from 0x00 to 0x0F lands here,
                            // because the low nibble is removed before the switch.
                            case 0x00:
                                // Each inner case writes all sixteen rectangles. The one made
                                // visible by an earlier tick, or by an earlier slot, is hidden
                                // again without a separate reset step.
                                BRectColor11.Visibility = Visibility.Visible;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 1 gives row 1 / 4 + 1 = 1 and column 1 % 4 + 1 = 2, so
                            // BRectColor12 is the one shown. Register values 0x10 to 0x1F all land
                            // here.
                            case 0x10:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Visible;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 2 gives row 1 and column 2 % 4 + 1 = 3, so BRectColor13 is
                            // shown. A register value of 0x2B, for example, masks to 0x20 and
                            // comes here.
                            case 0x20:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Visible;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 3 gives row 1 and column 4, so BRectColor14 is shown. It is
                            // the last rectangle in the first row; the next nibble moves to a new
                            // row.
                            case 0x30:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Visible;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 4 gives row 4 / 4 + 1 = 2 and column 4 % 4 + 1 = 1, so the
                            // column wraps back to the start and BRectColor21 is shown.
                            case 0x40:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Visible;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 5 gives row 5 / 4 + 1 = 2 and column 5 % 4 + 1 = 2, so
                            // BRectColor22 is shown. A register value of 0x57 masks to 0x50 and
                            // lands here.
                            case 0x50:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Visible;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 6 gives row 2 and column 6 % 4 + 1 = 3, so BRectColor23 is
                            // shown. This is the case reached by the 0x6C example traced above the
                            // switch.
                            case 0x60:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Visible;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 7 gives row 2 and column 7 % 4 + 1 = 4, so BRectColor24 is
                            // shown. It closes the second row of four.
                            case 0x70:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Visible;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 8 gives row 8 / 4 + 1 = 3 and column 8 % 4 + 1 = 1, so
                            // BRectColor31 is shown. This is the first case where the register's
                            // top bit is set.
                            case 0x80:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Visible;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 9 gives row 3 and column 9 % 4 + 1 = 2, so BRectColor32 is
                            // shown. Register values 0x90 to 0x9F all land here.
                            case 0x90:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Visible;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 10 gives row 10 / 4 + 1 = 3 and column 10 % 4 + 1 = 3, so
                            // BRectColor33 is shown.
                            case 0xA0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Visible;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 11 gives row 11 / 4 + 1 = 3 and column 11 % 4 + 1 = 4, so
                            // BRectColor34 is shown. It ends the third row.
                            case 0xB0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Visible;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 12 gives row 12 / 4 + 1 = 4 and column 12 % 4 + 1 = 1, so
                            // BRectColor41 is shown. This starts the last row.
                            case 0xC0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Visible;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 13 gives row 4 and column 13 % 4 + 1 = 2, so BRectColor42 is
                            // shown. A register value of 0xD9 masks to 0xD0 and lands here.
                            case 0xD0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Visible;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 14 gives row 4 and column 14 % 4 + 1 = 3, so BRectColor43 is
                            // shown.
                            case 0xE0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Visible;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Nibble 15 gives row 4 and column 4, so BRectColor44 is shown. This
                            // is the largest value the mask can produce; a register value of 0xFF
                            // also lands here.
                            case 0xF0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Visible;
                                break;
                        }

                        // Reached after whichever inner case ran. Every path through this slot
                        // that called Enter_Sensor_Bank1 therefore also calls Enter_Sensor_Bank0
                        // before leaving the outer case.
                        USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
                        // C# requires a break at the end of each case section, so one slot's
                        // sequence never continues into the next. Control goes on to restart the
                        // timer.
                        break;

                    // Masked value 0x01 selects the second entry. A reply such as 0xF1 also lands
                    // here, because the upper nibble of the reply was removed before the switch.
                    case 0x01:
                        // Only BImageChoiceDPI2 is made visible. The other three are hidden
                        // explicitly, so a marker left by a previous poll of another slot does not
                        // stay on screen.
                        BImageChoiceDPI1.Visibility = Visibility.Hidden;
                        BImageChoiceDPI2.Visibility = Visibility.Visible;
                        BImageChoiceDPI3.Visibility = Visibility.Hidden;
                        BImageChoiceDPI4.Visibility = Visibility.Hidden;

                        // For this slot, BTBkDPI2Data gets the Current colour set and
                        // BTBkDPI1Data, BTBkDPI3Data and BTBkDPI4Data get the normal set. This
                        // swaps the highlight away from whichever text an earlier tick marked.
                        BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA, GlobalVariable.CurrentPageBDisplayDPIDataColorR, GlobalVariable.CurrentPageBDisplayDPIDataColorG, GlobalVariable.CurrentPageBDisplayDPIDataColorB));
                        BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));

                        // Reply slot 1 is stored as 2, keeping the flag one higher than the masked
                        // nibble, as in the other cases.
                        GlobalVariable.ChoiceDPIGearFlag = 2;

                        // The same bracketing as for the first slot applies: bank 1 call, register
                        // read, rectangle selection, then the bank 0 call after the inner switch.
                        USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                        // Only the slot 2 register is read on this path. set1, set3 and set4 keep
                        // whatever values earlier ticks left in them, because a tick reads only
                        // the register of the slot the device reports.
                        set2 = USBCTL.Read_Bank1_DPI2_Register(pkt, usb, transferred);
                            
                        // The mapping is the same as for set1: high nibble n selects row n / 4 + 1
                        // and column n % 4 + 1. All sixteen masked values are covered, so exactly
                        // one rectangle is shown for this slot too.
                        switch ((byte)(set2 & 0xF0))
                        {
                            // A set2 of 0x0F masks to 0x00, so the low four bits are lost and
                            // BRectColor11 is shown, the same as for a set2 of zero.
                            case 0x00:
                                BRectColor11.Visibility = Visibility.Visible;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x1A masks to 0x10, nibble 1, giving row 1 and column 2:
                            // BRectColor12.
                            case 0x10:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Visible;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x23 masks to 0x20, nibble 2, giving row 1 and column 3:
                            // BRectColor13.
                            case 0x20:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Visible;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x3F masks to 0x30, nibble 3, giving row 1 and column 4:
                            // BRectColor14.
                            case 0x30:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Visible;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x41 masks to 0x40, nibble 4, giving row 2 and column 1:
                            // BRectColor21.
                            case 0x40:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Visible;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x5C masks to 0x50, nibble 5, giving row 2 and column 2:
                            // BRectColor22.
                            case 0x50:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Visible;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x67 masks to 0x60, nibble 6, giving row 2 and column 3:
                            // BRectColor23.
                            case 0x60:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Visible;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x7E masks to 0x70, nibble 7, giving row 2 and column 4:
                            // BRectColor24.
                            case 0x70:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Visible;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x85 masks to 0x80, nibble 8, giving row 3 and column 1:
                            // BRectColor31.
                            case 0x80:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Visible;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0x99 masks to 0x90, nibble 9, giving row 3 and column 2:
                            // BRectColor32.
                            case 0x90:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Visible;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0xA2 masks to 0xA0, nibble 10, giving row 3 and column 3:
                            // BRectColor33.
                            case 0xA0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Visible;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0xBD masks to 0xB0, nibble 11, giving row 3 and column 4:
                            // BRectColor34.
                            case 0xB0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Visible;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0xC6 masks to 0xC0, nibble 12, giving row 4 and column 1:
                            // BRectColor41.
                            case 0xC0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Visible;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0xD8 masks to 0xD0, nibble 13, giving row 4 and column 2:
                            // BRectColor42.
                            case 0xD0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Visible;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0xE1 masks to 0xE0, nibble 14, giving row 4 and column 3:
                            // BRectColor43.
                            case 0xE0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Visible;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // A set2 of 0xF4 masks to 0xF0, nibble 15, giving row 4 and column 4:
                            // BRectColor44, the last rectangle in the grid.
                            case 0xF0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Visible;
                                break;
                        }

                        // As with the first slot, the bank 0 call follows the inner switch
                        // whichever rectangle was chosen, so it is reached on every path through
                        // this case.
                        USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
                        // Ends the second slot's sequence. Control goes on to restart the timer.
                        break;

                    // Masked value 0x02 selects the third entry. A reply such as 0x32 also comes
                    // here, because only the low nibble is compared.
                    case 0x02:
                        // BImageChoiceDPI3 becomes the only visible marker, and the other three
                        // are hidden again regardless of their earlier state.
                        BImageChoiceDPI1.Visibility = Visibility.Hidden;
                        BImageChoiceDPI2.Visibility = Visibility.Hidden;
                        BImageChoiceDPI3.Visibility = Visibility.Visible;
                        BImageChoiceDPI4.Visibility = Visibility.Hidden;

                        // BTBkDPI3Data gets the Current colour set, and the other three text
                        // elements get the normal set. The ARGB order of each FromArgb call is the
                        // same as in the other cases.
                        BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA, GlobalVariable.CurrentPageBDisplayDPIDataColorR, GlobalVariable.CurrentPageBDisplayDPIDataColorG, GlobalVariable.CurrentPageBDisplayDPIDataColorB));
                        BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));

                        // Reply slot 2 is stored as 3.
                        GlobalVariable.ChoiceDPIGearFlag = 3;

                        // The register read below again sits between the bank 1 call here and the
                        // bank 0 call after the inner switch.
                        USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                        // The slot 3 register is kept in set3 for use after this tick; only its
                        // high nibble is used below.
                        set3 = USBCTL.Read_Bank1_DPI3_Register(pkt, usb, transferred);
                            
                        // Another way to read the same mapping: of the masked byte, bits 7-6 give
                        // the row minus one and bits 5-4 give the column minus one, which matches
                        // row n / 4 + 1 and column n % 4 + 1 for nibble n.
                        switch ((byte)(set3 & 0xF0))
                        {
                            // 0x00 is 0000 in its high bits: row bits 00 and column bits 00 give
                            // row 1, column 1, so BRectColor11.
                            case 0x00:
                                BRectColor11.Visibility = Visibility.Visible;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x10 has high bits 0001: row bits 00 and column bits 01 give row 1,
                            // column 2, so BRectColor12.
                            case 0x10:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Visible;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x20 has high bits 0010: row bits 00 and column bits 10 give row 1,
                            // column 3, so BRectColor13.
                            case 0x20:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Visible;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x30 has high bits 0011: row bits 00 and column bits 11 give row 1,
                            // column 4, so BRectColor14.
                            case 0x30:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Visible;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x40 has high bits 0100: row bits 01 and column bits 00 give row 2,
                            // column 1, so BRectColor21.
                            case 0x40:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Visible;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x50 has high bits 0101: row bits 01 and column bits 01 give row 2,
                            // column 2, so BRectColor22.
                            case 0x50:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Visible;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x60 has high bits 0110: row bits 01 and column bits 10 give row 2,
                            // column 3, so BRectColor23.
                            case 0x60:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Visible;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x70 has high bits 0111: row bits 01 and column bits 11 give row 2,
                            // column 4, so BRectColor24.
                            case 0x70:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Visible;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x80 has high bits 1000: row bits 10 and column bits 00 give row 3,
                            // column 1, so BRectColor31.
                            case 0x80:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Visible;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0x90 has high bits 1001: row bits 10 and column bits 01 give row 3,
                            // column 2, so BRectColor32.
                            case 0x90:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Visible;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0xA0 has high bits 1010: row bits 10 and column bits 10 give row 3,
                            // column 3, so BRectColor33.
                            case 0xA0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Visible;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0xB0 has high bits 1011: row bits 10 and column bits 11 give row 3,
                            // column 4, so BRectColor34.
                            case 0xB0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Visible;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0xC0 has high bits 1100: row bits 11 and column bits 00 give row 4,
                            // column 1, so BRectColor41.
                            case 0xC0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Visible;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0xD0 has high bits 1101: row bits 11 and column bits 01 give row 4,
                            // column 2, so BRectColor42.
                            case 0xD0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Visible;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0xE0 has high bits 1110: row bits 11 and column bits 10 give row 4,
                            // column 3, so BRectColor43.
                            case 0xE0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Visible;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // 0xF0 has high bits 1111: row bits 11 and column bits 11 give row 4,
                            // column 4, so BRectColor44.
                            case 0xF0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Visible;
                                break;
                        }

                        // After the third slot's rectangle is chosen, the bank 0 call runs on
                        // every path through this case, matching the bank 1 call before the read.
                        USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
                        // Ends the third slot's sequence. Control goes on to restart the timer.
                        break;

                    // Masked value 0x03 selects the fourth and last handled entry. This is the
                    // highest low nibble that changes the display; 0x04 and above match no outer
                    // case.
                    case 0x03:
                        // BImageChoiceDPI4 becomes the only visible marker, and the first three
                        // are hidden explicitly.
                        BImageChoiceDPI1.Visibility = Visibility.Hidden;
                        BImageChoiceDPI2.Visibility = Visibility.Hidden;
                        BImageChoiceDPI3.Visibility = Visibility.Hidden;
                        BImageChoiceDPI4.Visibility = Visibility.Visible;

                        // BTBkDPI4Data gets the Current colour set, and BTBkDPI1Data to
                        // BTBkDPI3Data get the normal set. Four new brushes are created here, as
                        // in every other handled slot.
                        BTBkDPI1Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI2Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI3Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageBDisplayDPIDataColorA, GlobalVariable.PageBDisplayDPIDataColorR, GlobalVariable.PageBDisplayDPIDataColorG, GlobalVariable.PageBDisplayDPIDataColorB));
                        BTBkDPI4Data.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.CurrentPageBDisplayDPIDataColorA, GlobalVariable.CurrentPageBDisplayDPIDataColorR, GlobalVariable.CurrentPageBDisplayDPIDataColorG, GlobalVariable.CurrentPageBDisplayDPIDataColorB));

                        // Reply slot 3 is stored as 4, the largest value this handler writes to
                        // ChoiceDPIGearFlag.
                        GlobalVariable.ChoiceDPIGearFlag = 4;

                        // As in the other slots, the bank 1 call comes first, then the register
                        // read, then the rectangle selection, and the bank 0 call last.
                        USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                        // The slot 4 register is stored in set4. Only this one register is read on
                        // this tick, so the other set fields are left unchanged.
                        set4 = USBCTL.Read_Bank1_DPI4_Register(pkt, usb, transferred);

                        // The same sixteen-way grid applies. In decimal terms, each run of sixteen
                        // register values, 0-15, 16-31 and so on up to 240-255, selects one
                        // rectangle in row-major order.
                        switch ((byte)(set4 & 0xF0))
                        {
                            // Decimal 0 to 15 land here; for example 9 is 0x09, which masks to
                            // 0x00 and shows BRectColor11.
                            case 0x00:
                                BRectColor11.Visibility = Visibility.Visible;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 16 to 31 land here; for example 20 is 0x14, which masks to
                            // 0x10 and shows BRectColor12.
                            case 0x10:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Visible;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 32 to 47 land here; for example 40 is 0x28, which masks to
                            // 0x20 and shows BRectColor13.
                            case 0x20:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Visible;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 48 to 63 land here; for example 50 is 0x32, which masks to
                            // 0x30 and shows BRectColor14.
                            case 0x30:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Visible;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 64 to 79 land here; for example 64 is 0x40, which stays 0x40
                            // and shows BRectColor21.
                            case 0x40:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Visible;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 80 to 95 land here; for example 90 is 0x5A, which masks to
                            // 0x50 and shows BRectColor22.
                            case 0x50:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Visible;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 96 to 111 land here; for example 100 is 0x64, which masks to
                            // 0x60 and shows BRectColor23.
                            case 0x60:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Visible;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 112 to 127 land here; for example 127 is 0x7F, which masks
                            // to 0x70 and shows BRectColor24.
                            case 0x70:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Visible;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 128 to 143 land here; for example 128 is 0x80, which stays
                            // 0x80 and shows BRectColor31.
                            case 0x80:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Visible;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 144 to 159 land here; for example 150 is 0x96, which masks
                            // to 0x90 and shows BRectColor32.
                            case 0x90:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Visible;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 160 to 175 land here; for example 170 is 0xAA, which masks
                            // to 0xA0 and shows BRectColor33.
                            case 0xA0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Visible;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 176 to 191 land here; for example 180 is 0xB4, which masks
                            // to 0xB0 and shows BRectColor34.
                            case 0xB0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Visible;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 192 to 207 land here; for example 200 is 0xC8, which masks
                            // to 0xC0 and shows BRectColor41.
                            case 0xC0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Visible;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 208 to 223 land here; for example 210 is 0xD2, which masks
                            // to 0xD0 and shows BRectColor42.
                            case 0xD0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Visible;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 224 to 239 land here; for example 230 is 0xE6, which masks
                            // to 0xE0 and shows BRectColor43.
                            case 0xE0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Visible;
                                BRectColor44.Visibility = Visibility.Hidden;
                                break;

                            // Decimal 240 to 255 land here; for example 255 is 0xFF, which masks
                            // to 0xF0 and shows BRectColor44.
                            case 0xF0:
                                BRectColor11.Visibility = Visibility.Hidden;
                                BRectColor12.Visibility = Visibility.Hidden;
                                BRectColor13.Visibility = Visibility.Hidden;
                                BRectColor14.Visibility = Visibility.Hidden;
                                BRectColor21.Visibility = Visibility.Hidden;
                                BRectColor22.Visibility = Visibility.Hidden;
                                BRectColor23.Visibility = Visibility.Hidden;
                                BRectColor24.Visibility = Visibility.Hidden;
                                BRectColor31.Visibility = Visibility.Hidden;
                                BRectColor32.Visibility = Visibility.Hidden;
                                BRectColor33.Visibility = Visibility.Hidden;
                                BRectColor34.Visibility = Visibility.Hidden;
                                BRectColor41.Visibility = Visibility.Hidden;
                                BRectColor42.Visibility = Visibility.Hidden;
                                BRectColor43.Visibility = Visibility.Hidden;
                                BRectColor44.Visibility = Visibility.Visible;
                                break;
                        }

                        // The fourth slot also ends with the bank 0 call after its inner switch,
                        // so each of the four handled slots issues the same pair of bank calls
                        // around its single register read.
                        USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
                        // Ends the last handled slot. Control goes on to restart the timer.
                        break;
                }
            }

            // Reached after a true read result and after a false one, and also when the low nibble
            // matched no slot. Polling therefore continues on the next interval in each of those
            // cases. Because the timer was stopped at the top, this is the only place this handler
            // resumes it.
            rTimer.Start();
        }
    }
}
