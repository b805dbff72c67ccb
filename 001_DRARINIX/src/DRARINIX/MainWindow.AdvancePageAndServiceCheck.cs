using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.ServiceProcess;
using System.Diagnostics;
using System.Threading;
using libusbK;
using Microsoft.Win32;
using ConfigurationStruct;
using MyUSBControl;
using IniFile;

namespace DRARINIX
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, System.Windows.Markup.IComponentConnector
    {
        private void HImageMouseSpeed_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Starts a drag of the mouse-speed arrow. The press point is taken relative to the window
        /// root, the same frame MouseMoveSpeedArrowDoMove uses, so only horizontal differences
        /// between the two points matter.
        /// </summary>
        private void HImageMouseSpeed_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.IsMouseMoveSpeedArrowMove = true;
            this.MouseMoveSpeedArrowPoint = e.GetPosition(null);
        }


        private void HImageDoubleClickSpeed_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void HImageDoubleClickSpeed_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same drag start as the mouse-speed arrow, feeding DoubleClickSpeedArrowDoMove.
        /// </summary>
        private void HImageDoubleClickSpeed_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.IsDoubleClickSpeedArrowMove = true;
            this.DoubleClickSpeedArrowPoint = e.GetPosition(null);
        }

        private void HImageMouseWheelSpeed_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void HImageMouseWheelSpeed_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same drag start as the mouse-speed arrow, feeding WheelSpeedArrowDoMove.
        /// </summary>
        private void HImageMouseWheelSpeed_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.IsWheelSpeedArrowMove = true;
            this.WheelSpeedArrowPoint = e.GetPosition(null);
        }

        /// <summary>
        /// Moves the arrow by the horizontal distance the pointer has travelled since the last
        /// stored point. It keeps Canvas.Left between 154 and 459 and turns the rounded position
        /// into a speed level from 1 to 11. For example, with Left at 250 and the pointer moving
        /// from X 300 to 320, the new Left is 270. That lies above 261 and below 291, so the flag
        /// becomes 5.
        /// </summary>
        private void MouseMoveSpeedArrowDoMove(System.Windows.Controls.Image image, System.Windows.Input.MouseEventArgs e)
        {
            double stepX = e.GetPosition(null).X - MouseMoveSpeedArrowPoint.X;
            double stepLeftTo = System.Windows.Controls.Canvas.GetLeft(image) + stepX;

            // At or beyond either end the arrow is pinned to that end, and no flag is written on
            // this move.
            if (stepLeftTo <= 154.0d)
            {
                stepLeftTo = 154.0d;
            }
            else if (stepLeftTo >= 459.0d)
            {
                stepLeftTo = 459.0d;
            }
            else
            {
                // Convert.ToInt32 rounds to the nearest whole number and sends halves to the even
                // neighbour. So 245.3 becomes 245, which gives level 4, and 168.6 becomes 169.
                int stepLeftTo_int = Convert.ToInt32(stepLeftTo);
                if ((stepLeftTo_int > 154) && (stepLeftTo_int < 169))
                    GlobalVariable.MouseMoveSpeedUpFlag = 1;
                else if ((stepLeftTo_int > 169) && (stepLeftTo_int < 199))
                    GlobalVariable.MouseMoveSpeedUpFlag = 2;
                else if ((stepLeftTo_int > 200) && (stepLeftTo_int < 230))
                    GlobalVariable.MouseMoveSpeedUpFlag = 3;
                else if ((stepLeftTo_int > 230) && (stepLeftTo_int < 260))
                    GlobalVariable.MouseMoveSpeedUpFlag = 4;
                else if ((stepLeftTo_int > 261) && (stepLeftTo_int < 291))
                    GlobalVariable.MouseMoveSpeedUpFlag = 5;
                else if ((stepLeftTo_int > 291) && (stepLeftTo_int < 321))
                    GlobalVariable.MouseMoveSpeedUpFlag = 6;
                else if ((stepLeftTo_int > 318) && (stepLeftTo_int < 348))
                    GlobalVariable.MouseMoveSpeedUpFlag = 7;
                else if ((stepLeftTo_int > 348) && (stepLeftTo_int < 378))
                    GlobalVariable.MouseMoveSpeedUpFlag = 8;
                else if ((stepLeftTo_int > 380) && (stepLeftTo_int < 410))
                    GlobalVariable.MouseMoveSpeedUpFlag = 9;
                else if ((stepLeftTo_int > 412) && (stepLeftTo_int < 442))
                    GlobalVariable.MouseMoveSpeedUpFlag = 10;
                else if ((stepLeftTo_int > 444) && (stepLeftTo_int < 474))
                    GlobalVariable.MouseMoveSpeedUpFlag = 11;
            }

            System.Windows.Controls.Canvas.SetLeft(image, stepLeftTo);
            // This is stored even when the position was clamped, so pointer travel past an end is
            // dropped. Moving back then moves the arrow at once, without first making up the
            // overshoot.
            MouseMoveSpeedArrowPoint = e.GetPosition(null);
        }
        /// <summary>
        /// Uses the same clamp, rounding and bands as MouseMoveSpeedArrowDoMove, but writes
        /// GlobalVariable.DoubleClickUpFlag.
        /// </summary>
        private void DoubleClickSpeedArrowDoMove(System.Windows.Controls.Image image, System.Windows.Input.MouseEventArgs e)
        {
            double stepX = e.GetPosition(null).X - DoubleClickSpeedArrowPoint.X;
            double stepLeftTo = System.Windows.Controls.Canvas.GetLeft(image) + stepX;

            if (stepLeftTo <= 154.0d)
            {
                stepLeftTo = 154.0d;
            }
            else if (stepLeftTo >= 459.0d)
            {
                stepLeftTo = 459.0d;
            }
            else
            {
                {
                    int stepLeftTo_int = Convert.ToInt32(stepLeftTo);
                    if ((stepLeftTo_int > 154) && (stepLeftTo_int < 169))
                        GlobalVariable.DoubleClickUpFlag = 1;
                    else if ((stepLeftTo_int > 169) && (stepLeftTo_int < 199))
                        GlobalVariable.DoubleClickUpFlag = 2;
                    else if ((stepLeftTo_int > 200) && (stepLeftTo_int < 230))
                        GlobalVariable.DoubleClickUpFlag = 3;
                    else if ((stepLeftTo_int > 230) && (stepLeftTo_int < 260))
                        GlobalVariable.DoubleClickUpFlag = 4;
                    else if ((stepLeftTo_int > 261) && (stepLeftTo_int < 291))
                        GlobalVariable.DoubleClickUpFlag = 5;
                    else if ((stepLeftTo_int > 291) && (stepLeftTo_int < 321))
                        GlobalVariable.DoubleClickUpFlag = 6;
                    else if ((stepLeftTo_int > 318) && (stepLeftTo_int < 348))
                        GlobalVariable.DoubleClickUpFlag = 7;
                    else if ((stepLeftTo_int > 348) && (stepLeftTo_int < 378))
                        GlobalVariable.DoubleClickUpFlag = 8;
                    else if ((stepLeftTo_int > 380) && (stepLeftTo_int < 410))
                        GlobalVariable.DoubleClickUpFlag = 9;
                    else if ((stepLeftTo_int > 412) && (stepLeftTo_int < 442))
                        GlobalVariable.DoubleClickUpFlag = 10;
                    else if ((stepLeftTo_int > 444) && (stepLeftTo_int < 474))
                        GlobalVariable.DoubleClickUpFlag = 11;
                }
            }
            System.Windows.Controls.Canvas.SetLeft(image, stepLeftTo);
            DoubleClickSpeedArrowPoint = e.GetPosition(null);
        }

        /// <summary>
        /// Uses the same clamp, rounding and bands as MouseMoveSpeedArrowDoMove, but writes
        /// GlobalVariable.WheelSpeedUpFlag.
        /// </summary>
        private void WheelSpeedArrowDoMove(System.Windows.Controls.Image image, System.Windows.Input.MouseEventArgs e)
        {
            double stepX = e.GetPosition(null).X - WheelSpeedArrowPoint.X;
            double stepLeftTo = System.Windows.Controls.Canvas.GetLeft(image) + stepX;

            if (stepLeftTo <= 154.0d)
            {
                stepLeftTo = 154.0d;
            }
            else if (stepLeftTo >= 459.0d)
            {
                stepLeftTo = 459.0d;
            }
            else
            {
                int stepLeftTo_int = Convert.ToInt32(stepLeftTo);
                if ((stepLeftTo_int > 154) && (stepLeftTo_int < 169))
                    GlobalVariable.WheelSpeedUpFlag = 1;
                else if ((stepLeftTo_int > 169) && (stepLeftTo_int < 199))
                    GlobalVariable.WheelSpeedUpFlag = 2;
                else if ((stepLeftTo_int > 200) && (stepLeftTo_int < 230))
                    GlobalVariable.WheelSpeedUpFlag = 3;
                else if ((stepLeftTo_int > 230) && (stepLeftTo_int < 260))
                    GlobalVariable.WheelSpeedUpFlag = 4;
                else if ((stepLeftTo_int > 261) && (stepLeftTo_int < 291))
                    GlobalVariable.WheelSpeedUpFlag = 5;
                else if ((stepLeftTo_int > 291) && (stepLeftTo_int < 321))
                    GlobalVariable.WheelSpeedUpFlag = 6;
                else if ((stepLeftTo_int > 318) && (stepLeftTo_int < 348))
                    GlobalVariable.WheelSpeedUpFlag = 7;
                else if ((stepLeftTo_int > 348) && (stepLeftTo_int < 378))
                    GlobalVariable.WheelSpeedUpFlag = 8;
                else if ((stepLeftTo_int > 380) && (stepLeftTo_int < 410))
                    GlobalVariable.WheelSpeedUpFlag = 9;
                else if ((stepLeftTo_int > 412) && (stepLeftTo_int < 442))
                    GlobalVariable.WheelSpeedUpFlag = 10;
                else if ((stepLeftTo_int > 444) && (stepLeftTo_int < 474))
                    GlobalVariable.WheelSpeedUpFlag = 11;
            }
            System.Windows.Controls.Canvas.SetLeft(image, stepLeftTo);
            WheelSpeedArrowPoint = e.GetPosition(null);
        }

        /// <summary>
        /// Hover colour for the reset text. HTBkReset_MouseLeave puts back the ShowPage colour set.
        /// </summary>
        private void HTBkReset_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            HTBkReset.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeShowPageHDownAndSupportColorA,
                GlobalVariable.ChangeShowPageHDownAndSupportColorR,
                GlobalVariable.ChangeShowPageHDownAndSupportColorG,
                GlobalVariable.ChangeShowPageHDownAndSupportColorB));
        }

        private void HTBkReset_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            HTBkReset.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDownAndSupportColorA,
                GlobalVariable.ShowPageHDownAndSupportColorR,
                GlobalVariable.ShowPageHDownAndSupportColorG,
                GlobalVariable.ShowPageHDownAndSupportColorB));
        }

        /// <summary>
        /// Restores defaults on the mouse and in the app, in this order: sensor registers for the
        /// CPI key, lighting and the four DPI levels; the three pointer settings with their slider
        /// arrows; the five button mappings in cfgStruct; then the INI file and the service. No
        /// returned result is checked, so every step runs whatever the earlier ones returned.
        /// </summary>
        private void HTBkReset_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            bool res;
            // Marks the press handled so it does not route on to parent elements.
            e.Handled = true;
            // Register writes are made only inside this bracket of sensor mode, write protect off
            // and bank 1. The calls from Enter_Sensor_Bank0 onward undo it in reverse order and
            // must stay after the last register write.
            res = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            res = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            res = USBCTL.Write_Bank1_CPI_Key_Fun_Register(pkt, usb, transferred, GlobalVariable.CPIKeyAsCPISW /*设为灯光关电池格式*/);
            // KeyStr[5] holds the CPI key's label. KeyStr[0] to KeyStr[4] are set for Key1 to Key5
            // further down.
            ATBkCPIKey.Text = GlobalVariable.CPI6KeyMenu[1];
            GlobalVariable.KeyStr[5] = GlobalVariable.CPI6KeyMenu[1];
            GlobalVariable.CPIKeyFunc = GlobalVariable.CPIKeyAsCPISW;//Fn键设为灯光关电池格式
            res = USBCTL.Write_Bank1_RGB_LED_Breath_And_Segment_Cycle_Register(pkt, usb, transferred);
            // set1 to set4 are the same fields rTimer_Tick fills from the DPI registers. Under its
            // high-nibble mapping, 0x03 selects BRectColor11, 0x85 selects BRectColor31, 0x4B
            // selects BRectColor21 and 0xAF selects BRectColor33. These match the DPI1Color to
            // DPI4Color values that HTBkReset_MouseLeftButtonUp writes to the service INI.
            set1 = 0x03;
            res = USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, set1);
            set2 = 0x85;
            res = USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, set2);
            set3 = 0x4B;
            res = USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, set3);
            set4 = 0xAF;
            res = USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, set4);
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            USBCTL.Enable_Write_Protect(pkt, usb, transferred);
            USBCTL.Exit_Sensor_Mode(pkt, usb, transferred);
            // Canvas.Left 306 falls in the band that MouseMoveSpeedArrowDoMove maps to 6, and 215
            // in the band it maps to 3. Placing the arrows here does not run that mapping, so this
            // handler leaves the speed flags unchanged.
            System.Windows.Controls.Canvas.SetLeft(HImageMouseSpeed, 306);
            PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[5]);
            System.Windows.Controls.Canvas.SetLeft(HImageDoubleClickSpeed, 306);
            PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[5]);
            System.Windows.Controls.Canvas.SetLeft(HImageMouseWheelSpeed, 215);
            PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[2]);
            // Each key's four data bytes start at four times its function index. Key1 uses
            // function[11] and data[44], Key2 uses 10 and 40, Key3 uses 9 and 36, Key4 uses 7 and
            // 28, and Key5 uses 8 and 32. Key4 also takes ParentMenu[4] and Key5 takes
            // ParentMenu[3]. When editing a key, keep its slot, data bytes and label index
            // together.
            cfgStruct.function[11] = 7;
            /*Key1's operation parameter*/
            cfgStruct.data[44] = 0x00;    /*Key1 HooK*/
            cfgStruct.data[45] = 0x01;    /*Key1 MOU*/
            cfgStruct.data[46] = 0x00;    /*Key1 CPI Lock*/
            cfgStruct.data[47] = 0x01;    /*Key1 Single Key*/
            ATBkKey1.Text = GlobalVariable.ParentMenu[0];
            GlobalVariable.KeyStr[0] = GlobalVariable.ParentMenu[0];
            /*Key2's operation parameter*/
            cfgStruct.function[10] = 7;
            /*Key2's operation parameter*/
            cfgStruct.data[40] = 0x00;    /*Key2 HooK*/
            cfgStruct.data[41] = 0x02;    /*Key2 MOU*/
            cfgStruct.data[42] = 0x00;    /*Key2 CPI Lock*/
            cfgStruct.data[43] = 0x01;    /*Key2 Single Key*/
            ATBkKey2.Text = GlobalVariable.ParentMenu[1];
            GlobalVariable.KeyStr[1] = GlobalVariable.ParentMenu[1];
            /*Key3's operation parameter*/
            cfgStruct.function[9] = 7;
            /*Key3's operation parameter*/
            cfgStruct.data[36] = 0x00;    /*Key3 HooK*/
            cfgStruct.data[37] = 0x04;    /*Key3 MOU*/
            cfgStruct.data[38] = 0x00;    /*Key3 CPI Lock*/
            cfgStruct.data[39] = 0x01;    /*Key3 Single Key*/
            ATBkKey3.Text = GlobalVariable.ParentMenu[2];
            GlobalVariable.KeyStr[2] = GlobalVariable.ParentMenu[2];
            /*Key4's operation parameter*/
            cfgStruct.function[7] = 7;
            /*Key4's operation parameter*/
            cfgStruct.data[28] = 0x00;    /*Key4 HooK*/
            cfgStruct.data[29] = 0x10;    /*Key4 MOU*/
            cfgStruct.data[30] = 0x00;    /*Key4 CPI Lock*/
            cfgStruct.data[31] = 0x01;    /*Key4 Single Key*/
            ATBkKey4.Text = GlobalVariable.ParentMenu[4];
            GlobalVariable.KeyStr[3] = GlobalVariable.ParentMenu[4];
            /*Key5's operation parameter*/
            cfgStruct.function[8] = 7;
            /*Key5's operation parameter*/
            cfgStruct.data[32] = 0x00;    /*Key5 HooK*/
            cfgStruct.data[33] = 0x08;    /*Key5 MOU*/
            cfgStruct.data[34] = 0x00;    /*Key5 CPI Lock*/
            cfgStruct.data[35] = 0x01;    /*Key5 Single Key*/
            ATBkKey5.Text = GlobalVariable.ParentMenu[3];
            GlobalVariable.KeyStr[4] = GlobalVariable.ParentMenu[3];
            // WriteIni runs first, so the stored settings are already updated if SendDataToService
            // then throws.
            WriteIni();
            String res_data = "";
            // Sends the reset cfgStruct together with the five macro buffers.
            // CheckServiceTimer_Tick makes the same call after it restarts the service.
            res_data = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
        }

        /// <summary>
        /// Runs on release after the reset press. It sets the report rate to 500 if needed, sends a
        /// vendor write while the sensor is unlocked, and then resets the service INI to defaults.
        /// Both GlobalVariable flags are set before any USB call.
        /// </summary>
        private void HTBkReset_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            GlobalVariable.isResetUp = true;
            GlobalVariable.isRateChoice = true;

            bool res;
            Byte set = 0x00;
            res = USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            res = USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            // The rate register is written only when the stored rate differs. The vendor write
            // below is sent every time.
            if (GlobalVariable.RateData != GlobalVariable.Rate500)
            {
                GlobalVariable.RateData = GlobalVariable.Rate500;
                rate = 0x42;
                res = USBCTL.Write_Bank1_Rate_Fun_Register(pkt, usb, transferred, 0x42);
            }

            /*******写OTP*******/
            pkt.RequestType = 0x40;
            // RequestType 0x40 makes this a host-to-device vendor request with no data stage,
            // which matches Length 0 and the null buffer. Request and Value are the same as in
            // rTimer_Tick's status read, but Index differs. pkt is shared, and rTimer_Tick sets
            // all five fields itself before each read, so the values left here do not carry over
            // into it.
            pkt.Request = 0x01;
            pkt.Value = 0x100;
            pkt.Index = 0x2009;
            pkt.Length = 0x0;
            // This transfer runs while the sensor is still in bank 1 with write protect off. The
            // three calls after it restore bank 0, write protect and normal mode.
            res = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            USBCTL.Enable_Write_Protect(pkt, usb, transferred);
            USBCTL.Exit_Sensor_Mode(pkt, usb, transferred);

            // The service INI gets literal default strings. Configure1 also covers key6, while
            // Configure2 to Configure4 reset keys 1 to 5 only.
            INI.WriteServiceIni("Configure1", "key1", "Left Button");
            INI.WriteServiceIni("Configure1", "key2", "Right Button");
            INI.WriteServiceIni("Configure1", "key3", "Middle Button");
            INI.WriteServiceIni("Configure1", "key4", "Forward");
            INI.WriteServiceIni("Configure1", "key5", "Backward");
            INI.WriteServiceIni("Configure1", "key6", "Cycles");

            INI.WriteServiceIni("Configure2", "Key1SingleKey", "A");
            INI.WriteServiceIni("Configure2", "Key2SingleKey", "A");
            INI.WriteServiceIni("Configure2", "Key3SingleKey", "A");
            INI.WriteServiceIni("Configure2", "Key4SingleKey", "A");
            INI.WriteServiceIni("Configure2", "Key5SingleKey", "A");

            INI.WriteServiceIni("Configure3", "Key1FireKey", "A");
            INI.WriteServiceIni("Configure3", "Key1FireSpeed", "10");
            INI.WriteServiceIni("Configure3", "Key1FireTimes", "1");

            INI.WriteServiceIni("Configure3", "Key2FireKey", "A");
            INI.WriteServiceIni("Configure3", "Key2FireSpeed", "10");
            INI.WriteServiceIni("Configure3", "Key2FireTimes", "1");

            INI.WriteServiceIni("Configure3", "Key3FireKey", "A");
            INI.WriteServiceIni("Configure3", "Key3FireSpeed", "10");
            INI.WriteServiceIni("Configure3", "Key3FireTimes", "1");

            INI.WriteServiceIni("Configure3", "Key4FireKey", "A");
            INI.WriteServiceIni("Configure3", "Key4FireSpeed", "10");
            INI.WriteServiceIni("Configure3", "Key4FireTimes", "1");

            INI.WriteServiceIni("Configure3", "Key5FireKey", "A");
            INI.WriteServiceIni("Configure3", "Key5FireSpeed", "10");
            INI.WriteServiceIni("Configure3", "Key5FireTimes", "1");

            INI.WriteServiceIni("Configure4", "Key1Macro", "00");
            INI.WriteServiceIni("Configure4", "Key2Macro", "00");
            INI.WriteServiceIni("Configure4", "Key3Macro", "00");
            INI.WriteServiceIni("Configure4", "Key4Macro", "00");
            INI.WriteServiceIni("Configure4", "Key5Macro", "00");

            // DPI1Color to DPI4Color are the BRectColor row and column numbers selected by the DPI
            // register values that HTBkReset_MouseLeftButtonDown writes. Rate 500 matches the
            // Rate500 setting applied above.
            INI.WriteServiceIni("Configure5", "RGBMode", "LED Breathing");
            INI.WriteServiceIni("Configure5", "DPI1Color", "11");
            INI.WriteServiceIni("Configure5", "DPI2Color", "31");
            INI.WriteServiceIni("Configure5", "DPI3Color", "21");
            INI.WriteServiceIni("Configure5", "DPI4Color", "33");
            INI.WriteServiceIni("Configure5", "Rate", "500");
            INI.WriteServiceIni("Configure5", "DPI1Speed", "800");
            INI.WriteServiceIni("Configure5", "DPI2Speed", "1200");
            INI.WriteServiceIni("Configure5", "DPI3Speed", "2400");
            INI.WriteServiceIni("Configure5", "DPI4Speed", "3200");
        }

        private void HTBkDownload_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            HTBkDownload.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeShowPageHDownAndSupportColorA,
                GlobalVariable.ChangeShowPageHDownAndSupportColorR,
                GlobalVariable.ChangeShowPageHDownAndSupportColorG,
                GlobalVariable.ChangeShowPageHDownAndSupportColorB));
        }

        private void HTBkDownload_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            HTBkDownload.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDownAndSupportColorA,
                GlobalVariable.ShowPageHDownAndSupportColorR,
                GlobalVariable.ShowPageHDownAndSupportColorG,
                GlobalVariable.ShowPageHDownAndSupportColorB));
        }

        private void HTBkDownload_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Process.Start hands the URL to the shell only when StartInfo.UseShellExecute is
            // true, and that property is left at its default here.
            Process proDownload = new Process();
            proDownload.StartInfo.FileName = GlobalVariable.DownloadDriverUrl;
            proDownload.Start();
        }

        private void HTBkSupport_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            HTBkSupport.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeShowPageHDownAndSupportColorA,
                GlobalVariable.ChangeShowPageHDownAndSupportColorR,
                GlobalVariable.ChangeShowPageHDownAndSupportColorG,
                GlobalVariable.ChangeShowPageHDownAndSupportColorB));
        }

        private void HTBkSupport_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            HTBkSupport.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowPageHDownAndSupportColorA,
                GlobalVariable.ShowPageHDownAndSupportColorR,
                GlobalVariable.ShowPageHDownAndSupportColorG,
                GlobalVariable.ShowPageHDownAndSupportColorB));
        }

        private void HTBkSupport_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same launch as HTBkDownload_MouseLeftButtonDown, using
            // GlobalVariable.SupportOnlineUrl.
            Process proSupport = new Process();
            proSupport.StartInfo.FileName = GlobalVariable.SupportOnlineUrl;
            proSupport.Start();
        }
        /// <summary>
        /// Shows the warning overlay with str as its message, plus the OK text. ExitOneLeftKey
        /// hides all three elements again and clears the message.
        /// </summary>
        private void initOneLeftKey(String str)
        {
            AImageOneLeftKey.Visibility = Visibility.Visible;
            AImageOneLeftKey.Source = PublicFunction.GetPartImage(Position.ImageOneLeftKeyPath, 0, 0, 400, 300);
            ATBkOneLeftKeyShow.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowWarmNameColorA,
                GlobalVariable.ShowWarmNameColorR,
                GlobalVariable.ShowWarmNameColorG,
                GlobalVariable.ShowWarmNameColorB));
            ATBkOneLeftKeyShow.Text = str;
            ATBkOneLeftKeyShow.Visibility = Visibility.Visible;
            ATBkOneLeftKeyOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowWarmDescriptionColorA,
                GlobalVariable.ShowWarmDescriptionColorR,
                GlobalVariable.ShowWarmDescriptionColorG,
                GlobalVariable.ShowWarmDescriptionColorB));
            ATBkOneLeftKeyOK.Text = GlobalVariable.KeepOneLeftKeyOK;
            ATBkOneLeftKeyOK.Visibility = Visibility.Visible;
        }
        private void ExitOneLeftKey()
        {
            AImageOneLeftKey.Visibility = Visibility.Hidden;
            ATBkOneLeftKeyShow.Text = null;
            ATBkOneLeftKeyShow.Visibility = Visibility.Hidden;
            ATBkOneLeftKeyOK.Visibility = Visibility.Hidden;
        }

        private void ATBkOneLeftKeyOK_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkOneLeftKeyOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                GlobalVariable.ChangeDefaultWhiteColorR,
                GlobalVariable.ChangeDefaultWhiteColorG,
                GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void ATBkOneLeftKeyOK_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ATBkOneLeftKeyOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowWarmNameColorA,
                GlobalVariable.ShowWarmNameColorR,
                GlobalVariable.ShowWarmNameColorG,
                GlobalVariable.ShowWarmNameColorB));
        }

        /// <summary>
        /// Clicking OK only hides the overlay and changes no other state.
        /// </summary>
        private void ATBkOneLeftKeyOK_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ExitOneLeftKey();
        }

        /// <summary>
        /// Returns the first installed service whose display name is exactly MouseService, compared
        /// case-sensitively. It throws when none matches, and CheckServiceTimer_Tick treats that as
        /// a signal to try again on the next tick.
        /// </summary>
        public static ServiceController getStatus()
        {
            ServiceController[] scs = ServiceController.GetServices();
            foreach (ServiceController sc in scs)
                if (sc.DisplayName.ToString() == "MouseService")
                    return sc;

            throw new Exception("未找到该服务");
        }

        /// <summary>
        /// Checks the service once per tick. If it is stopped, this starts it and then sends the
        /// current cfgStruct and macros to it. The timer is stopped for the whole check because
        /// WaitForStatus can block for as long as the start takes.
        /// </summary>
        private void CheckServiceTimer_Tick(object sender, EventArgs e)
        {
            CheckServiceTimer.Stop();
            try
            {
                sc = getStatus();
            }
            catch (Exception)
            {
                // A missing service is not treated as an error here. The timer restarts and the
                // lookup is repeated on the next tick.
                CheckServiceTimer.Start();
                return;
            }
            // Only Stopped triggers a start. A service that is starting, pausing or paused is left
            // alone and checked again on the next tick.
            if (sc.Status.Equals(ServiceControllerStatus.Stopped))
            {
                // 启动服务
                sc.Start();
                // WaitForStatus has no timeout here, so the handler blocks until the service
                // reports Running. Exceptions from Start or WaitForStatus are not caught, and on
                // that path the timer is not restarted.
                sc.WaitForStatus(ServiceControllerStatus.Running);
                /*Mouse Function configuration*/
                String res_data = "";
                res_data = InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4);
            }
            CheckServiceTimer.Start();
        }
    }
}
