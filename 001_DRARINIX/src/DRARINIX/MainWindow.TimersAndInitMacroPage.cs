/*
 * Keeps the connection to a USB mouse sensor alive and sets up the macro page of the main window.
 * uTimer_Tick polls for the device by vendor and product id. When the device is listed but its
 * open handle fails a frame-number query, it reopens the handle and writes the bank-1 registers
 * again from values the app already holds (GlobalVariable settings, set1..set4 and which DPI image
 * is visible), then switches back to bank 0. When the device is missing it shows a warning page
 * and stops the rTimer/nTimer pair. InitMacroPage shows and styles page C, enables macro controls
 * according to how many of 20 macro slots are in use, and creates xTimer, whose single tick
 * refills an emptied input box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.IO.Ports;
using System.Windows.Threading;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceProcess;
using Microsoft.Win32;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的 Interaction logic
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Works as a one-shot delay: each tick stops nTimer and starts rTimer, so rTimer begins
        /// one nTimer interval after nTimer was started. uTimer_Tick starts the pair when it
        /// rebuilds the handle on page B.
        /// </summary>
        private void nTimer_Tick(object sender, EventArgs e)
        {
            nTimer.Stop();
            rTimer.Start();
        }

        /// <summary>
        /// Polling handler that shares the fields lst, deviceinfo, usb, pkt, transferred and
        /// set1..set4 with the rest of the window. A found device with a working handle only resets
        /// the missing-device state. A found device with a failing handle goes through the full
        /// reopen-and-rewrite path. A missing device brings up the warning page.
        /// </summary>
        private void uTimer_Tick(object sender, EventArgs e)
        {
            bool bResult;
            // A new device list is built on every tick so the lookup sees the current set of
            // attached devices. It is freed at the end of the tick.
            lst = new libusbK.LstK(libusbK.KLST_FLAG.NONE);
            // True when a device with GlobalVariable.vid and GlobalVariable.pid is in the list. In
            // that case deviceinfo describes it and is used below to open the handle again.
            bResult = lst.FindByVidPid(GlobalVariable.vid, GlobalVariable.pid, out deviceinfo);
            if (bResult == true)
            {
                int frameNumber=0;
                bool b;
                // The device is present but the usb handle already held cannot report a frame
                // number. The block below treats that handle as stale and replaces it.
                b = usb.GetCurrentFrameNumber(out frameNumber);
                if (!b)
                {

                    // uTimer is paused for the whole rebuild and started again at its end. The
                    // next poll is therefore timed from after the last register write.
                    uTimer.Stop();

                    // The list is freed and enumerated again so that deviceinfo is current before
                    // the new UsbK is opened from it. Assigning usb replaces the handle for every
                    // other method that uses this field.
                    lst.Free();
                    lst = new libusbK.LstK(libusbK.KLST_FLAG.NONE);
                    bResult = lst.FindByVidPid(GlobalVariable.vid, GlobalVariable.pid, out deviceinfo);
                    usb = new libusbK.UsbK(deviceinfo);
                    // The steps run in this order: sensor mode, write protect off, switch to bank
                    // 1. Every Write_Bank1 call below therefore runs between the switch into bank
                    // 1 and the switch back to bank 0 near the end of this block.
                    bResult = MyUSBControl.USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
                    bResult = MyUSBControl.USBCTL.Disable_Write_Protect(pkt, usb, transferred);
                    MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
                    // The settings are rewritten only when isInitPageB is set. The reset block
                    // further down does not depend on this flag.
                    if (GlobalVariable.isInitPageB)
                    {
                        // The key function stored in GlobalVariable.CPIKeyFunc is restored first.
                        bResult = MyUSBControl.USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyFunc);

                        

                        // RGBMode 0 to 5 picks one of six LED register writes. Any other value
                        // writes no LED register, and the LED setting stays as the device
                        // currently holds it.
                        switch (GlobalVariable.RGBMode)
                        {
                            case 0:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_Segment_Cycle_Register(pkt, usb, transferred);
                                break;
                            case 1:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Close_Cycle_Register(pkt, usb, transferred);
                                break;
                            case 2:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Always_On_Register(pkt, usb, transferred);
                                break;
                            case 3:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_6Color_Cycle_Register(pkt, usb, transferred);
                                break;
                            case 4:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_12Color_Cycle_Register(pkt, usb, transferred);
                                break;
                            case 5:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_768Color_Cycle_Register(pkt, usb, transferred);
                                break;

                        }

                        // RateData 1, 2, 3 and 4 send 194, 130, 66 and 2 to the rate register.
                        // Each step is 64 lower than the one before (194-64=130, 130-64=66,
                        // 66-64=2). Any other RateData value writes nothing.
                        switch (GlobalVariable.RateData)
                        {
                            case 1:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_Rate_Fun_Register(pkt, usb, transferred, 194);
                                break;
                            case 2:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_Rate_Fun_Register(pkt, usb, transferred, 130);
                                break;
                            case 3:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_Rate_Fun_Register(pkt, usb, transferred, 66);
                                break;
                            case 4:
                                bResult = MyUSBControl.USBCTL.Write_Bank1_Rate_Fun_Register(pkt, usb, transferred, 2);
                                break;
                        }

                        // set1..set4 are window fields that hold the last DPI values written for
                        // the four levels. The reset block below overwrites them.
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, set1);
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, set2);
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, set3);
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, set4);

                        // The active DPI level is read back from which selection image is visible.
                        // Levels 1 to 4 send 0, 32, 64 and 96, which is 32 per step. The four
                        // checks are independent: if several images are visible, each one writes
                        // and the last visible one decides. If none is visible, the selector is
                        // not written.
                        if (BImageChoiceDPI1.Visibility == Visibility.Visible)
                        {
                            bResult = MyUSBControl.USBCTL.Write_Bank1_DPI_Sel_Register(pkt, usb, transferred, 0);
                        }
                        if (BImageChoiceDPI2.Visibility == Visibility.Visible)
                        {
                            bResult = MyUSBControl.USBCTL.Write_Bank1_DPI_Sel_Register(pkt, usb, transferred, 32);
                        }
                        if (BImageChoiceDPI3.Visibility == Visibility.Visible)
                        {
                            bResult = MyUSBControl.USBCTL.Write_Bank1_DPI_Sel_Register(pkt, usb, transferred, 64);
                        }
                        if (BImageChoiceDPI4.Visibility == Visibility.Visible)
                        {
                            bResult = MyUSBControl.USBCTL.Write_Bank1_DPI_Sel_Register(pkt, usb, transferred, 96);
                        }

                        // The rTimer/nTimer pair is started again only while page B is shown
                        // (PageABC 2). InitMacroPage sets PageABC to 3, so a rebuild on the macro
                        // page leaves that pair alone.
                        if (GlobalVariable.PageABC == 2)
                        {
                            rTimer.Start();
                            nTimer.Start();
                        }
                    }


                    // The reset runs after the bank-1 rewrite, so its values replace the ones just
                    // written. It also runs when isInitPageB is false.
                    if (GlobalVariable.isResetUp)
                    {
                        bResult = MyUSBControl.USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsCPISW);//Reset Cpi Key Func
                        bResult = MyUSBControl.USBCTL.Write_Bank1_RGB_LED_Breath_And_Segment_Cycle_Register(pkt, usb, transferred);
                        // Each setN field is assigned before it is written, so set1..set4 stay
                        // equal to what the device received. Later DPI writes from this class then
                        // resend these reset values.
                        set1 = 3;
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, set1);
                        set2 = 133;
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, set2);
                        set3 = 75;
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, set3);
                        set4 = 175;
                        bResult = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, set4);

                        // This is a raw control transfer. By the standard USB bmRequestType
                        // layout, 0x40 means host-to-device, vendor type, device recipient. Length
                        // 0 with a null buffer means the request carries no data stage. Request,
                        // Value and Index are passed to the device as given.
                        pkt.RequestType = 0x40;
                        pkt.Request = 0x01;
                        pkt.Value = 0x0100;
                        pkt.Index = 0x2009;
                        pkt.Length = 0;
                        bResult = usb.ControlTransfer(pkt, System.IntPtr.Zero, 0, out transferred, System.IntPtr.Zero);

                        // The flag is cleared so that one request produces exactly one reset, on
                        // the next rebuild.
                        GlobalVariable.isResetUp = false;
                    }
                    // Switches back to bank 0 once all bank-1 writes are done. This closes the
                    // bank-1 sequence that Enter_Sensor_Bank1 opened.
                    bResult = MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
                    lst.Free();
                    uTimer.Start();

                }


                // Reached on every tick that finds the device, whether or not the handle was
                // rebuilt. It clears the missing-device counter and closes any warning page.
                NoDeviceCount = 0;
                ExitWarnPage();

            }
            else
            {
                // A set isRateChoice holds back the warning for exactly one missed lookup, because
                // it is cleared on the next line whatever its value was. isReset is also cleared
                // on every miss.
                if (GlobalVariable.isRateChoice == false)
                {
                    InitWarnPage();
                }
                GlobalVariable.isRateChoice = false;
                GlobalVariable.isReset = false;
                // Mirrors the start in the found branch: on page B, a missing device stops the
                // rTimer/nTimer pair.
                if (GlobalVariable.isInitPageB)
                {
                    rTimer.Stop();
                    nTimer.Stop();
                }

            }
            // Frees the list created at the top of this tick.
            lst.Free();
        }


        //宏Textbox输入监控计时器
        private void xTimer_Tick(object sender, EventArgs e)
        {
            // The timer stops itself, so each Start gives exactly one check of the selected input
            // box, one xTimerDelay after that Start.
            xTimer.Stop();

            string defaultDelay;
            // ChoiceTbxSelect 1 refers to the default-delay box and 2 to the cycle-count box. Any
            // other value leaves both boxes unchanged.
            switch (GlobalVariable.ChoiceTbxSelect)
            {
                
                case 1:
                    
                    defaultDelay = CTBxInputDefaultDelay.Text;
              
                    // Only a completely empty box is refilled. Spaces or non-numeric text are left
                    // as they are.
                    if (defaultDelay == "")
                    {
                        CTBxInputDefaultDelay.Text = "10";
                        // Select with the text length and a zero length puts the caret after the
                        // refilled text. With "10" the caret goes to position 2, so further typing
                        // continues at the end.
                        CTBxInputDefaultDelay.Select(CTBxInputDefaultDelay.Text.Length, 0);
                    }
                    
                    break;
                case 2:                   
                    defaultDelay = CTBxInputCycleCount.Text;
             
                    if (defaultDelay == "")
                    {
                        // An empty cycle-count box falls back to "1", the same value InitMacroPage
                        // uses when no macro is chosen.
                        CTBxInputCycleCount.Text = "1";
                        CTBxInputCycleCount.Select(CTBxInputCycleCount.Text.Length, 0);
                    }
                   
                    break;
            }

        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Makes page C visible and sets every label's text and brush from GlobalVariable. It loads
        /// the cycle count of the chosen macro, enables or disables the macro controls from the
        /// slot flags, and prepares xTimer. It does not start xTimer.
        /// </summary>
        private void InitMacroPage()
        {
            // PageABC is set to 3 here. uTimer_Tick compares PageABC with 2 to decide whether to
            // restart the rTimer/nTimer pair.
            GlobalVariable.PageABC = 3;
            CImage.Visibility = Visibility.Visible;
            // Background, minimize and close images are cut from the Position sources with
            // GetPartImage. The sizes are 900 by 700 for the page and 30 by 25 for the two
            // buttons.
            CImage.Source = PublicFunction.GetPartImage(Position.imageC1, 0, 0, 900, 700);
            CTBkMin.Visibility = Visibility.Visible;
            CImageMin.Source = PublicFunction.GetPartImage(Position.imageCMin, 0, 0, 30, 25);
            CTBkClose.Visibility = Visibility.Visible;
            CImageClose.Source = PublicFunction.GetPartImage(Position.imageCClose, 0, 0, 30, 25);
            // Each colour is built from four separate GlobalVariable bytes (alpha, red, green,
            // blue), and every label gets its own new SolidColorBrush.
            CTBkShowPageC.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageCDescriptionColorA, GlobalVariable.ShowPageCDescriptionColorR, GlobalVariable.ShowPageCDescriptionColorG, GlobalVariable.ShowPageCDescriptionColorB));
            CTBkShowPageC.Text = GlobalVariable.ShowPageCDescriptionStr;
            CTBkShowPageC.Visibility = Visibility.Visible;
            CTBkShowMacroKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageCMacroKeyColorA, GlobalVariable.ShowPageCMacroKeyColorR, GlobalVariable.ShowPageCMacroKeyColorG, GlobalVariable.ShowPageCMacroKeyColorB));
            CTBkShowMacroKey.Text = GlobalVariable.ShowPageCMacroKeyStr;
            CTBkShowMacroKey.Visibility = Visibility.Visible;

            CTBkShowTotalDelay.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageCMacroTotalDelayColorA, GlobalVariable.ShowPageCMacroTotalDelayColorR, GlobalVariable.ShowPageCMacroTotalDelayColorG, GlobalVariable.ShowPageCMacroTotalDelayColorB));
            CTBkShowTotalDelay.Text = GlobalVariable.ShowPageCMacroTotalDelayStr;
            CTBkShowTotalDelay.Visibility = Visibility.Visible;
            CTBkShowTotalItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageCMacroTotalItemColorA, GlobalVariable.ShowPageCMacroTotalItemColorR, GlobalVariable.ShowPageCMacroTotalItemColorG, GlobalVariable.ShowPageCMacroTotalItemColorB));
            CTBkShowTotalItem.Text = GlobalVariable.ShowPageCMacroTotalItemStr;
            CTBkShowTotalItem.Visibility = Visibility.Visible;
            CTBkShowMacroDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageCMacroDelayModeColorA, GlobalVariable.ShowPageCMacroDelayModeColorR, GlobalVariable.ShowPageCMacroDelayModeColorG, GlobalVariable.ShowPageCMacroDelayModeColorB));
            CTBkShowMacroDelayMode.Text = GlobalVariable.ShowPageCMacroDelayModeStr;
            CTBkShowMacroDelayMode.Visibility = Visibility.Visible;
            CTBkShowMacroCycleCount.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageCMacroCycleCountColorA, GlobalVariable.ShowPageCMacroCycleCountColorR, GlobalVariable.ShowPageCMacroCycleCountColorG, GlobalVariable.ShowPageCMacroCycleCountColorB));
            CTBkShowMacroCycleCount.Text = GlobalVariable.ShowPageCMacroCycleCountStr;
            CTBkShowMacroCycleCount.Visibility = Visibility.Visible;
            CTBkShowInsertMouseEvent.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageCMacroInsertMouseEventColorA, GlobalVariable.ShowPageCMacroInsertMouseEventColorR, GlobalVariable.ShowPageCMacroInsertMouseEventColorG, GlobalVariable.ShowPageCMacroInsertMouseEventColorB));
            CTBkShowInsertMouseEvent.Text = GlobalVariable.ShowPageCMacroInsertMouseEventStr;
            CTBkShowInsertMouseEvent.Visibility = Visibility.Visible;
            CListboxMacroList.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChoiceMacroListBoxBackgroundColorA, GlobalVariable.ChoiceMacroListBoxBackgroundColorR, GlobalVariable.ChoiceMacroListBoxBackgroundColorG, GlobalVariable.ChoiceMacroListBoxBackgroundColorB));
            CListboxMacroList.BorderBrush = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChoiceMacroListBoxBorderBrushColorA, GlobalVariable.ChoiceMacroListBoxBorderBrushColorR, GlobalVariable.ChoiceMacroListBoxBorderBrushColorG, GlobalVariable.ChoiceMacroListBoxBorderBrushColorB));
            CListboxMacroList.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChoiceMacroListBoxForegroundColorA, GlobalVariable.ChoiceMacroListBoxForegroundColorR, GlobalVariable.ChoiceMacroListBoxForegroundColorG, GlobalVariable.ChoiceMacroListBoxForegroundColorB));
            CListboxMacroData.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChoiceStartMacroListBoxBackgroundColorA, GlobalVariable.ChoiceStartMacroListBoxBackgroundColorR, GlobalVariable.ChoiceStartMacroListBoxBackgroundColorG, GlobalVariable.ChoiceStartMacroListBoxBackgroundColorB));
            CListboxMacroData.BorderBrush = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorA, GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorR, GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorG, GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorB));
            CListboxMacroData.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChoiceStartMacroListBoxForegroundColorA, GlobalVariable.ChoiceStartMacroListBoxForegroundColorR, GlobalVariable.ChoiceStartMacroListBoxForegroundColorG, GlobalVariable.ChoiceStartMacroListBoxForegroundColorB));
            CTBkChoiceMacro.Visibility = Visibility.Visible;
            CTBkChoiceMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCChoiceMacroColorA, GlobalVariable.PageCChoiceMacroColorR, GlobalVariable.PageCChoiceMacroColorG, GlobalVariable.PageCChoiceMacroColorB));
            CTBkNewBuildMacro.Visibility = Visibility.Visible;
            CTBkNewBuildMacro.Text = GlobalVariable.NewBuildMacroStr;
            CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
            CTBkDeletMacro.Visibility = Visibility.Visible;
            CTBkDeletMacro.Text = GlobalVariable.DeleteMacroStr;
            CTBkDeletMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
            CTBkRenameMacro.Visibility = Visibility.Visible;
            CTBkRenameMacro.Text = GlobalVariable.RenameMacroStr;
            CTBkRenameMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
            CTBkLoadMacro.Visibility = Visibility.Visible;
            CTBkLoadMacro.Text = GlobalVariable.LoadMacroStr;
            CTBkLoadMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
            CTBkSaveMacro.Visibility = Visibility.Visible;
            CTBkSaveMacro.Text = GlobalVariable.SaveMacroStr;
            CTBkSaveMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
            CListboxMacroData.Visibility = Visibility.Visible;
            CTBkTotalDelay.Visibility = Visibility.Visible;
            CTBkTotalDelay.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroTotalDelayAndItemColorA, GlobalVariable.PageCMacroTotalDelayAndItemColorR, GlobalVariable.PageCMacroTotalDelayAndItemColorG, GlobalVariable.PageCMacroTotalDelayAndItemColorB));
            CTBkTotalItem.Visibility = Visibility.Visible;
            CTBkTotalItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroTotalDelayAndItemColorA, GlobalVariable.PageCMacroTotalDelayAndItemColorR, GlobalVariable.PageCMacroTotalDelayAndItemColorG, GlobalVariable.PageCMacroTotalDelayAndItemColorB));
            CTBkStartRecord.Visibility = Visibility.Visible;
            CTBkStartRecord.Text = GlobalVariable.StartRecordMacroStr;
            CTBkStartRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCStartOrStopMacroColorA, GlobalVariable.PageCStartOrStopMacroColorR, GlobalVariable.PageCStartOrStopMacroColorG, GlobalVariable.PageCStartOrStopMacroColorB));
            CTBkStopRecord.Visibility = Visibility.Visible;
            CTBkStopRecord.Text = GlobalVariable.StopRecordMacroStr;
            CTBkStopRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCStartOrStopMacroColorA, GlobalVariable.PageCStartOrStopMacroColorR, GlobalVariable.PageCStartOrStopMacroColorG, GlobalVariable.PageCStartOrStopMacroColorB));
            CImageChoiceRecordDelayMode.Visibility = Visibility.Visible;
            CImageChoiceRecordDelayMode.Source = PublicFunction.GetPartImage(Position.CImageChoiceRecordDelayPath, 0, 0, 10, 10);
            CTBkChoiceRecordDelayMode.Visibility = Visibility.Visible;
            CTBkChoiceRecordDelayMode.Text = GlobalVariable.MacroChoiceRecordDelayModeStr;
            CTBkChoiceRecordDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            CImageChoiceDefaultDelayMode.Source = PublicFunction.GetPartImage(Position.CImageChoiceDefaultDelayPath, 0, 0, 10, 10);
            CTBkChoiceDefaultDelayMode.Visibility = Visibility.Visible;
            CTBkChoiceDefaultDelayMode.Text = GlobalVariable.MacroChoiceDefaultDelayModeStr;
            CTBkChoiceDefaultDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            CTBxInputDefaultDelay.Visibility = Visibility.Visible;
            // The default-delay box opens read-only. xTimer_Tick can still refill it when
            // ChoiceTbxSelect is 1.
            CTBxInputDefaultDelay.IsReadOnly = true;
            CTBxInputDefaultDelay.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorA, GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorR, GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorG, GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorB));
            CImageChoiceNonDelayMode.Source = PublicFunction.GetPartImage(Position.CImageChoiceNonDelayPath, 0, 0, 10, 10);
            CTBkChoiceNonDelayMode.Visibility = Visibility.Visible;
            CTBkChoiceNonDelayMode.Text = GlobalVariable.MacroChoiceNonDelayModeStr;
            CTBkChoiceNonDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            CTBxInputCycleCount.Visibility = Visibility.Visible;
            CTBxInputCycleCount.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorA, GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorR, GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorG, GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorB));
            // The box shows the stored cycle count of the macro in CTBkChoiceMacro, or 1 with none
            // chosen. It is read before Text is set, since setting Text stores it into that macro.
            string cycleCount = "1";
            // The scan covers slots 0 to 19, so macroNameStr and LoopCount need at least 20
            // entries. The first slot whose name matches wins.
            for (int i = 0; i < 20; i++)
            {
                if (CTBkChoiceMacro.Text == GlobalVariable.macroNameStr[i])
                {
                    cycleCount = GlobalVariable.LoopCount[i];
                    break;
                }
            }
            CTBxInputCycleCount.Text = cycleCount;
            CTBkChoiceMouseEvent.Visibility = Visibility.Visible;

            CTBkMacroItemUpMove.Visibility = Visibility.Visible;
            CTBkMacroItemUpMove.Text = GlobalVariable.MacroItemUpMoveStr;
            CTBkMacroItemUpMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
            CTBKMacroDelteItem.Visibility = Visibility.Visible;
            CTBKMacroDelteItem.Text = GlobalVariable.MacroDeleteItemStr;
            CTBKMacroDelteItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
            CTBkMacroItemDownMove.Visibility = Visibility.Visible;
            CTBkMacroItemDownMove.Text = GlobalVariable.MacroItemDownMoveStr;
            CTBkMacroItemDownMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
            CTBkMacroMoreChoice.Visibility = Visibility.Visible;
            CTBkMacroMoreChoice.Text = GlobalVariable.MacroMoreChoiceStr;
            CTBkMacroMoreChoice.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));


            // The four tab labels are refreshed. Set, Performance and Advance get the default
            // white colour, while Macro gets the disabled foreground, which sets the current page
            // apart from the other three.
            CTBkSet.Visibility = Visibility.Visible;
            CTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            CTBkSet.Text = GlobalVariable.PageAMouseSetStr;
            CTBkPerformance.Visibility = Visibility.Visible;
            CTBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            CTBkPerformance.Text = GlobalVariable.PageBMousePerformanceStr;
            CTBkAdvance.Visibility = Visibility.Visible;
            CTBkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA, GlobalVariable.DefaultWhiteColorR, GlobalVariable.DefaultWhiteColorG, GlobalVariable.DefaultWhiteColorB));
            CTBkAdvance.Text = GlobalVariable.PageDMouseAdvanceStr;
            CTBkMacro.Visibility = Visibility.Visible;
            CTBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisableDefaultForegroundA, GlobalVariable.DisableDefaultForegroundR, GlobalVariable.DisableDefaultForegroundG, GlobalVariable.DisableDefaultForegroundB));
            CTBkMacro.Text = GlobalVariable.PageCMouseMacroStr;
            // This counts how many of the 20 isNewMacro slots are set. isNewMacro ends up true
            // exactly when MacroCount is above 0.
            bool isNewMacro = false;
            int MacroCount = 0;
            for (int i = 0; i < 20; i++)
            {
                if (GlobalVariable.isNewMacro[i] == true)
                {
                    isNewMacro = true;
                    MacroCount++;
                }
            }
            if (isNewMacro == true)
            {
                EnableMacroControl();
                // With all 20 slots in use there is nowhere to put another macro, so New and Load
                // are disabled and greyed. For example, 3 used slots leave both enabled, and 20
                // disable both.
                if (MacroCount >= 20)
                {
                    CTBkNewBuildMacro.IsEnabled = false;
                    CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA, GlobalVariable.DisablePageCMacroColorR, GlobalVariable.DisablePageCMacroColorG, GlobalVariable.DisablePageCMacroColorB));
                    CTBkLoadMacro.IsEnabled = false;
                    CTBkLoadMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA, GlobalVariable.DisablePageCMacroColorR, GlobalVariable.DisablePageCMacroColorG, GlobalVariable.DisablePageCMacroColorB));
                }
                else
                {
                    CTBkNewBuildMacro.IsEnabled = true;
                    CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
                    CTBkLoadMacro.IsEnabled = true;
                    CTBkLoadMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
                }
                
            }
            else
            {
                // With no slot in use, the macro controls are disabled as a group.
                DisenbleMacroControl();
            }

            // A new DispatcherTimer is created on every call to this method and given the
            // xTimerDelay interval and the xTimer_Tick handler. It is not started here, so
            // xTimer_Tick runs only after some other code calls Start.
            xTimer = new System.Windows.Threading.DispatcherTimer();
            xTimer.Interval = TimeSpan.FromMilliseconds(GlobalVariable.xTimerDelay);
            xTimer.Tick += new EventHandler(xTimer_Tick);
        }

        
    }
}
