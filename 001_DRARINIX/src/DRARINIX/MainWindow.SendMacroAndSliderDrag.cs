/*
 * Packs macro data for the device and handles the main window's mouse input. It also turns drags
 * on four DPI sliders and three system-speed sliders into sensor register writes or system
 * settings. Seven slider flags tie the canvas handlers together: MouseMove moves each thumb whose
 * flag is set, MouseLeftButtonUp clears the flags and commits the released level, and MouseDown
 * drags the window only while no flag is set. A DPI commit replaces the low nibble of the cached
 * setN byte with the released level minus one and writes it between a switch to sensor bank 1 and
 * a switch back to bank 0, with rTimer paused. It then stores the byte back in setN.
 * ShowDPIReturnGearArrow1 draws a DPI level from 200 to 3200 as a filled bar cropped from a shared
 * progress image, with a thumb at the bar's end.
 */
using libusbK;
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        //发送宏结构数据
        public void Send_Macro_Data(int index)
        {
            // Each of the five slots is refreshed only when its num equals index. If no slot
            // matches, nothing is refreshed but all five are still sent below; if several share
            // the number, each is refilled from the same row. The header fields start, len, mode
            // and type are reset to whatever a newly built Macro1Struct holds, so nothing from an
            // earlier macro in this slot survives; num is written back with the value it already
            // matched.
            if (myMacro0.num == index)
            {
                ConfigurationStruct.Macro1Struct mStru = new ConfigurationStruct.Macro1Struct();
                myMacro0.start = mStru.start;
                myMacro0.num   = index;
                myMacro0.len   = mStru.len;
                myMacro0.mode  = mStru.mode;
                myMacro0.type  = mStru.type;

                // Convert.ToByte throws if the loop count can't be turned into a byte in 0–255.
                // The exception then leaves the method before anything is sent, with this slot's
                // header already reset.
                myMacro0.count = Convert.ToByte(GlobalVariable.LoopCount[index]);
                // A full 256-entry row is copied whatever len says. data must have at least 256
                // slots and MacroData's second dimension at least 256 columns, or the copy throws
                // IndexOutOfRangeException partway through.
                for (int i = 0; i < 256; i++)
                {
                    myMacro0.data[i] = GlobalVariable.MacroData[index, i];
                }
            }
            // The second slot gets the same refresh and is also seeded from Macro1Struct.
            if (myMacro1.num == index)
            {
                ConfigurationStruct.Macro1Struct mStru = new ConfigurationStruct.Macro1Struct();   
                myMacro1.start = mStru.start;
                myMacro1.num = index;
                myMacro1.len = mStru.len;
                myMacro1.mode = mStru.mode;
                myMacro1.type = mStru.type;

                myMacro1.count = Convert.ToByte(GlobalVariable.LoopCount[index]);
                for (int i = 0; i < 256; i++)
                {
                    myMacro1.data[i] = GlobalVariable.MacroData[index, i];
                }
            }
            // Slots 2, 3 and 4 take their header defaults from Macro2Struct rather than
            // Macro1Struct; the loop count and the 256-entry copy are the same as above.
            if (myMacro2.num == index)
            {
                ConfigurationStruct.Macro2Struct mStru = new ConfigurationStruct.Macro2Struct();
                myMacro2.start = mStru.start;
                myMacro2.num = index;
                myMacro2.len = mStru.len;
                myMacro2.mode = mStru.mode;
                myMacro2.type = mStru.type;

                myMacro2.count = Convert.ToByte(GlobalVariable.LoopCount[index]);
                for (int i = 0; i < 256; i++)
                {
                    myMacro2.data[i] = GlobalVariable.MacroData[index, i];
                }
            }
            if (myMacro3.num == index)
            {
                ConfigurationStruct.Macro2Struct mStru = new ConfigurationStruct.Macro2Struct();
                myMacro3.start = mStru.start;
                myMacro3.num = index;
                myMacro3.len = mStru.len;
                myMacro3.mode = mStru.mode;
                myMacro3.type = mStru.type;

                myMacro3.count = Convert.ToByte(GlobalVariable.LoopCount[index]);
                for (int i = 0; i < 256; i++)
                {
                    myMacro3.data[i] = GlobalVariable.MacroData[index, i];
                }
            }
            // This is the last slot; after it, every structure that matched index holds the
            // current GlobalVariable data.
            if (myMacro4.num == index)
            {
                ConfigurationStruct.Macro2Struct mStru = new ConfigurationStruct.Macro2Struct();
                myMacro4.start = mStru.start;
                myMacro4.num = index;
                myMacro4.len = mStru.len;
                myMacro4.mode = mStru.mode;
                myMacro4.type = mStru.type;

                myMacro4.count = Convert.ToByte(GlobalVariable.LoopCount[index]);
                for (int i = 0; i < 256; i++)
                {
                    myMacro4.data[i] = GlobalVariable.MacroData[index, i];
                }
            }

            String aa = null;
            // All five macro structures go out together with cfgStruct in a single call, not just
            // the one that was refreshed, so each call carries the whole current set.
            aa = ConfigurationStruct.InitCfgStruct.SendDataToService(cfgStruct, myMacro0, myMacro1, myMacro2, myMacro3, myMacro4); 
        }
// 移动窗口
        private void MainWindow1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left press can move the window, and only while none of the seven slider flags
            // is set. While a slider drag is in progress the press is left to that slider, not
            // turned into a window drag.
            if (e.ChangedButton == MouseButton.Left)
            {
                if (IsDPIArrow1Move == false &&
                    IsDPIArrow2Move == false &&
                    IsDPIArrow3Move == false &&
                    IsDPIArrow4Move == false &&
                    IsMouseMoveSpeedArrowMove == false &&
                    IsDoubleClickSpeedArrowMove == false &&
                    IsWheelSpeedArrowMove == false)
                {
                    // DragMove throws InvalidOperationException when the left button is no longer
                    // down. Every exception is swallowed here, so a failed window drag simply does
                    // nothing.
                    try
                    {
                        //窗体的拖动，需要到主窗体的父类即Window类中自带了拖动方法
                        this.DragMove();
                    }
                    catch (Exception)
                    {
                    }
                }          
            }
        }

        /// <summary>
        /// Commits every slider drag that is active when the left button is released. Blocks run in
        /// a fixed order: DPI 1 to 4, then mouse speed, double-click speed and wheel speed. More
        /// than one can run in a single release. Each block runs only if its flag is set, clears
        /// that flag first, and applies the level stored in its GlobalVariable up-flag.
        /// </summary>
        private void ACanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Shared by all four DPI blocks. InitPerformancePage sets each flag to the level's own
            // low nibble + 1, so a release without a drag writes the level's own byte back. A
            // block whose flag falls outside 1–16 writes whatever value this holds: 0, or the
            // byte computed by an earlier block in the same call.
            byte  byte_bank = 0;

            //DPI 1
            if (IsDPIArrow1Move == true)
            {      
                // The flag is cleared first, so later MouseMove events stop moving the DPI 1 thumb
                // and MouseDown can drag the window again.
                IsDPIArrow1Move = false;    

                // rTimer stays stopped from here until after the sensor is switched back to bank
                // 0, so the whole bank-1 sequence runs with the timer paused.
                rTimer.Stop();
                //操作bank1
                MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                // Flag n (1–16) becomes low nibble n − 1, and the high nibble of set1 is kept.
                // Example: set1 = 0x35 with flag 7 gives 0x30 | 0x06 = 0x36. Because & binds
                // tighter than |, the mask applies to set1 alone, so the result is at most 0xFF
                // and Convert.ToByte cannot overflow.
                switch (GlobalVariable.DPIArrow1MouseUpFlag)
                {
                    case 1:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x00);
                        break;
                    case 2:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x01);
                        break;
                    case 3:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x02);
                        break;
                    case 4:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x03);
                        break;
                    case 5:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x04);
                        break;
                    case 6:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x05);
                        break;
                    case 7:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x06);
                        break;
                    case 8:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x07);
                        break;
                    case 9:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x08);
                        break;
                    case 10:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x09);
                        break;
                    case 11:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x0A);
                        break;
                    case 12:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x0B);
                        break;
                    case 13:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x0C);
                        break;
                    case 14:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x0D);
                        break;
                    case 15:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x0E);
                        break;
                    case 16:
                        byte_bank = Convert.ToByte(set1 & 0xF0 | 0x0F);
                        break;
                    default:
                        break;
                }

                bool aa = false;
                // The write's return value gates nothing here. set1 is updated and bank 0
                // re-entered whatever it returns, so set1 holds the last byte sent.
                aa = MyUSBControl.USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, byte_bank);
                // set1 caches the whole register byte, and the next DPI 1 commit builds on its
                // high nibble.
                set1 = byte_bank;

                // Bank 0 is re-entered before rTimer restarts, so the timer only runs again once
                // the bank-1 access has ended.
                aa = MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

                rTimer.Start();
            }

            //DPI 2
            if (IsDPIArrow2Move == true)
            {
                // DPI 2 repeats the DPI 1 sequence, using set2, DPIArrow2MouseUpFlag and the DPI 2
                // register.
                IsDPIArrow2Move = false;

                rTimer.Stop();
                
                MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                // Example: set2 = 0xA0 with flag 16 gives 0xA0 | 0x0F = 0xAF, and flag 1 gives
                // 0xA0.
                switch (GlobalVariable.DPIArrow2MouseUpFlag)
                {
                    case 1:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x00);
                        break;
                    case 2:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x01);
                        break;
                    case 3:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x02);
                        break;
                    case 4:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x03);
                        break;
                    case 5:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x04);
                        break;
                    case 6:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x05);
                        break;
                    case 7:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x06);
                        break;
                    case 8:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x07);
                        break;
                    case 9:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x08);
                        break;
                    case 10:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x09);
                        break;
                    case 11:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x0A);
                        break;
                    case 12:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x0B);
                        break;
                    case 13:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x0C);
                        break;
                    case 14:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x0D);
                        break;
                    case 15:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x0E);
                        break;
                    case 16:
                        byte_bank = Convert.ToByte(set2 & 0xF0 | 0x0F);
                        break;
                    default:
                        break;
                }

                bool aa = false;
                aa = MyUSBControl.USBCTL.Write_Bank1_DPI2_Register(pkt, usb, transferred, byte_bank);
                // set2 now holds the byte just sent, and the next DPI 2 release keeps its high
                // nibble.
                set2 = byte_bank;

                aa = MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

                rTimer.Start();
            }

            //DPI 3
            if (IsDPIArrow3Move == true)
            {
                // DPI 3 follows the same stop, bank 1, compute, write, cache, bank 0, start order,
                // using set3.
                IsDPIArrow3Move = false;

                rTimer.Stop();
                //操作bank1
                MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                // Example: set3 = 0x12 with flag 4 gives 0x10 | 0x03 = 0x13.
                switch (GlobalVariable.DPIArrow3MouseUpFlag)
                {
                    case 1:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x00);
                        break;
                    case 2:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x01);
                        break;
                    case 3:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x02);
                        break;
                    case 4:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x03);
                        break;
                    case 5:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x04);
                        break;
                    case 6:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x05);
                        break;
                    case 7:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x06);
                        break;
                    case 8:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x07);
                        break;
                    case 9:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x08);
                        break;
                    case 10:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x09);
                        break;
                    case 11:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x0A);
                        break;
                    case 12:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x0B);
                        break;
                    case 13:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x0C);
                        break;
                    case 14:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x0D);
                        break;
                    case 15:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x0E);
                        break;
                    case 16:
                        byte_bank = Convert.ToByte(set3 & 0xF0 | 0x0F);
                        break;
                    default:
                        break;
                }

                bool aa = false;
                // The DPI 3 register receives the byte, and set3 caches it right after, whatever
                // the write returns.
                aa = MyUSBControl.USBCTL.Write_Bank1_DPI3_Register(pkt, usb, transferred, byte_bank);
                set3 = byte_bank;

                aa = MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

                rTimer.Start();
            }

            //DPI 4
            if (IsDPIArrow4Move == true)
            {
                // DPI 4 is the last sensor block and uses set4 and DPIArrow4MouseUpFlag.
                IsDPIArrow4Move = false;

                rTimer.Stop();
                //操作bank1
                MyUSBControl.USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);

                // Example: set4 = 0xFF with flag 2 gives 0xF0 | 0x01 = 0xF1.
                switch (GlobalVariable.DPIArrow4MouseUpFlag)
                {
                    case 1:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x00);
                        break;
                    case 2:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x01);
                        break;
                    case 3:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x02);
                        break;
                    case 4:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x03);
                        break;
                    case 5:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x04);
                        break;
                    case 6:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x05);
                        break;
                    case 7:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x06);
                        break;
                    case 8:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x07);
                        break;
                    case 9:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x08);
                        break;
                    case 10:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x09);
                        break;
                    case 11:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x0A);
                        break;
                    case 12:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x0B);
                        break;
                    case 13:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x0C);
                        break;
                    case 14:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x0D);
                        break;
                    case 15:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x0E);
                        break;
                    case 16:
                        byte_bank = Convert.ToByte(set4 & 0xF0 | 0x0F);
                        break;
                    default:
                        break;
                }

                bool aa = false;
                aa = MyUSBControl.USBCTL.Write_Bank1_DPI4_Register(pkt, usb, transferred, byte_bank);
                set4 = byte_bank;

                // Switching back to bank 0 ends the DPI 4 access, and rTimer restarts after it.
                aa = MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

                rTimer.Start();
            }

            //鼠标速度
            if (IsMouseMoveSpeedArrowMove == true)
            {
                // Mouse speed is applied to the system through PublicFunction, not written to the
                // sensor, so rTimer is not touched here.
                IsMouseMoveSpeedArrowMove = false;
                // Levels 1–11 snap the thumb to a fixed X and apply SystemMouseSpeed[level − 1];
                // for example, level 3 puts it at 215 and applies SystemMouseSpeed[2]. There is no
                // default case, so any other level leaves both the thumb and the system setting
                // wherever the drag left them.
                switch (GlobalVariable.MouseMoveSpeedUpFlag)
                {
                    case 1:
                        // The stops run from 154 to 459 in uneven steps of 27 to 32. The same
                        // eleven X values are repeated in the double-click and wheel blocks, so a
                        // change to one stop must be made in all three.
                        Canvas.SetLeft(HImageMouseSpeed, 154);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[0]);
                        break;
                    case 2:
                        Canvas.SetLeft(HImageMouseSpeed, 184);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[1]);
                        break;
                    case 3:
                        Canvas.SetLeft(HImageMouseSpeed, 215);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[2]);
                        break;
                    case 4:
                        Canvas.SetLeft(HImageMouseSpeed, 245);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[3]);
                        break;
                    case 5:
                        Canvas.SetLeft(HImageMouseSpeed, 276);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[4]);
                        break;
                    case 6:
                        Canvas.SetLeft(HImageMouseSpeed, 306);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[5]);
                        break;
                    case 7:
                        Canvas.SetLeft(HImageMouseSpeed, 333);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[6]);
                        break;
                    case 8:
                        Canvas.SetLeft(HImageMouseSpeed, 363);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[7]);
                        break;
                    case 9:
                        Canvas.SetLeft(HImageMouseSpeed, 395);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[8]);
                        break;
                    case 10:
                        Canvas.SetLeft(HImageMouseSpeed, 427);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[9]);
                        break;
                    case 11:
                        Canvas.SetLeft(HImageMouseSpeed, 459);
                        PublicFunction.SetMouseSpeed(GlobalVariable.SystemMouseSpeed[10]);
                        break;
                }
            }

            //双击速度
            if (IsDoubleClickSpeedArrowMove == true)
            {
                // Double-click speed clears its flag first, just as the other sliders do.
                IsDoubleClickSpeedArrowMove = false;
                // The mapping matches the mouse-speed slider: level n places the thumb at the n-th
                // stop and applies SystemDoubleClickSpeed[n − 1]; for example, level 11 gives 459
                // and index 10.
                switch (GlobalVariable.DoubleClickUpFlag)
                {
                    case 1:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 154);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[0]);
                        break;
                    case 2:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 184);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[1]);
                        break;
                    case 3:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 215);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[2]);
                        break;
                    case 4:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 245);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[3]);
                        break;
                    case 5:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 276);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[4]);
                        break;
                    case 6:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 306);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[5]);
                        break;
                    case 7:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 333);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[6]);
                        break;
                    case 8:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 363);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[7]);
                        break;
                    case 9:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 395);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[8]);
                        break;
                    case 10:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 427);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[9]);
                        break;
                    case 11:
                        Canvas.SetLeft(HImageDoubleClickSpeed, 459);
                        PublicFunction.SetMouseDoubleClickSpeed(GlobalVariable.SystemDoubleClickSpeed[10]);
                        break;
                }
            }

            //滚轮速度
            if (IsWheelSpeedArrowMove == true)
            {
                // Wheel speed is the last block, so it runs after any DPI or other speed commit in
                // the same release.
                IsWheelSpeedArrowMove = false;
                // Level n places the thumb at the n-th of the same eleven stops and applies
                // SystemWheelSpeed[n − 1]; for example, level 1 gives 154 and index 0. A level
                // outside 1–11 changes nothing.
                switch (GlobalVariable.WheelSpeedUpFlag)
                {
                    case 1:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 154);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[0]);
                        break;
                    case 2:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 184);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[1]);
                        break;
                    case 3:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 215);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[2]);
                        break;
                    case 4:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 245);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[3]);
                        break;
                    case 5:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 276);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[4]);
                        break;
                    case 6:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 306);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[5]);
                        break;
                    case 7:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 333);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[6]);
                        break;
                    case 8:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 363);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[7]);
                        break;
                    case 9:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 395);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[8]);
                        break;
                    case 10:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 427);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[9]);
                        break;
                    case 11:
                        Canvas.SetLeft(HImageMouseWheelSpeed, 459);
                        PublicFunction.SetMouseWheelSpeed(GlobalVariable.SystemWheelSpeed[10]);
                        break;
                }
            }
        }

        /// <summary>
        /// Each move is forwarded to the drag helper of every slider whose flag is set, together
        /// with that slider's thumb image. The flags are checked one by one, so two set flags move
        /// two thumbs on the same event. Outside a drag every flag is clear, and the handler does
        /// nothing.
        /// </summary>
        private void ACanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDPIArrow1Move == true)
            {
                DPIArrow1DoMove(BImageDPI1Arrow, e);
            }

            if (IsDPIArrow2Move == true)
            {
                DPIArrow2DoMove(BImageDPI2Arrow, e);
            }

            if (IsDPIArrow3Move == true)
            {
                DPIArrow3DoMove(BImageDPI3Arrow, e);
            }

            if (IsDPIArrow4Move == true)
            {
                DPIArrow4DoMove(BImageDPI4Arrow, e);
            }

            // The three speed sliders pass their horizontal thumb images, which are the same
            // images MouseLeftButtonUp snaps to a stop on release.
            if (IsMouseMoveSpeedArrowMove == true)
            {
                MouseMoveSpeedArrowDoMove(HImageMouseSpeed, e);
            }

            if (IsDoubleClickSpeedArrowMove == true)
            {
                DoubleClickSpeedArrowDoMove(HImageDoubleClickSpeed, e);
            }

            if (IsWheelSpeedArrowMove == true)
            {
                WheelSpeedArrowDoMove(HImageMouseWheelSpeed, e);
            }
        }

        /// <summary>
        /// Draws a DPI level, given as text, on the track at row y. image becomes the filled part
        /// of the bar, and element is placed at the bar's end. Only the strings "200" to "3200" in
        /// steps of 200 are handled; any other string, such as "0200" or "3400", leaves both
        /// controls as they were.
        /// </summary>
        private void ShowDPIReturnGearArrow1(Image image, UIElement element, int y, string str)
        {
            // Every case puts the bar's left edge at 542 and its height at 14 and varies only the
            // width. element's left is 542 + width: for example, "1200" gives width 63 and element
            // at 605, and "3200" gives width 221 and element at 763.
            switch (str)
            {
                case "200":
                    // A Canvas uses Left over Right when both are set, so the bar is placed by its
                    // 542 left edge and grows rightward with its width.
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 1;
                    image.Height = 14;
                    // The crop is taken from Position.imageBProgress at the same x = 542 and the
                    // same y the bar is placed at, so the bar shows that image's pixels at its own
                    // canvas position.
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 1, 14);
                    // At "200" the bar is 1 pixel wide but element sits at 542 rather than 543.
                    // This is the only case that breaks the 542 + width rule.
                    Canvas.SetLeft(element, 542);
                    break;
                case "400":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 12;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 12, 14);
                    Canvas.SetLeft(element, 554);
                    break;
                case "600":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 24;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 24, 14);
                    Canvas.SetLeft(element, 566);
                    break;
                case "800":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 36;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 36, 14);
                    Canvas.SetLeft(element, 578);
                    break;
                case "1000":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 48;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 48, 14);
                    Canvas.SetLeft(element, 590);
                    break;
                // Width steps are not uniform: 12 per level up to "1000", 15 at "1200", 13 each up
                // to "2200", then 15, 19, 19, 19 and 21. A width cannot be worked out from the
                // level, so each case must be edited on its own.
                case "1200":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 63;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 63, 14);
                    Canvas.SetLeft(element, 605);
                    break;
                case "1400":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 76;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 76, 14);
                    Canvas.SetLeft(element, 618);
                    break;
                case "1600":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 89;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 89, 14);
                    Canvas.SetLeft(element, 631);
                    break;
                case "1800":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 102;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 102, 14);
                    Canvas.SetLeft(element, 644);
                    break;
                case "2000":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 115;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 115, 14);
                    Canvas.SetLeft(element, 657);
                    break;
                case "2200":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 128;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 128, 14);
                    Canvas.SetLeft(element, 670);
                    break;
                case "2400":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 143;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 143, 14);
                    Canvas.SetLeft(element, 685);
                    break;
                case "2600":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 162;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 162, 14);
                    Canvas.SetLeft(element, 704);
                    break;
                case "2800":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 181;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 181, 14);
                    Canvas.SetLeft(element, 723);
                    break;
                case "3000":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 200;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 200, 14);
                    // At "3000" the bar is 200 wide and element sits at 742, one step short of the
                    // track's end at 763.
                    Canvas.SetLeft(element, 742);
                    break;
                case "3200":
                    Canvas.SetLeft(image, 542);
                    Canvas.SetTop(image, y);
                    Canvas.SetRight(image, 763);
                    image.Width = 221;
                    image.Height = 14;
                    image.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, y, 221, 14);
                    // "3200" is the highest level: element reaches 763, the same value passed to
                    // SetRight in every case.
                    Canvas.SetLeft(element, 763);
                    break;    
            }
        }
    }   
}
