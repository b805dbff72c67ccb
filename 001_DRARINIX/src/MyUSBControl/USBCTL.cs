/*
 * Reads and writes sensor registers on a USB device through libusbK vendor control transfers, with
 * one static method per register operation. Each method fills the caller's setup packet from the
 * constants below and calls UsbK.ControlTransfer. A write has no data stage: it packs the byte to
 * write into the high byte of Index and the register number into the low byte. A read asks for one
 * byte back through ReadControlTransfer. Write methods return the transfer's success flag, and
 * read methods return the byte (sometimes masked), or 0 when the transfer fails. The class keeps
 * no state, so the caller decides the order of the sensor-mode, write-protect and bank-select
 * calls.
 */
using libusbK;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace MyUSBControl
{
    /// <summary>
    /// Static helpers only. In every method except ReadControlTransfer, transferred is a plain int
    /// parameter, so the byte count that ControlTransfer writes into it stays inside that method.
    /// </summary>
    class USBCTL
    {
        #region Define

        #region USB Request Define
        /// <summary>
        /// These bmRequestType values follow the USB setup layout. 0x40 means host-to-device,
        /// vendor type, device recipient, and it is used by every write and mode command. 0xC0 adds
        /// the device-to-host direction bit, so only reads use it.
        /// </summary>
        private const byte EnterSensorModeType = 0x40;
        private const byte ExitSensorModeType = 0x40;
        private const byte WriteRegisterDataType = 0x40;
        private const byte ReadRegisterDataType = 0xc0;
        /// <summary>
        /// Entering sensor mode and writing a register both use request number 0x01. The two are
        /// told apart only by Value (0x0000 versus 0x0100) and by Index.
        /// </summary>
        private const byte EnterSensorRequest = 0x01;
        private const byte ExitSensorRequest = 0x06;
        private const byte WriteRegisterRequest = 0x01;
        private const byte ReadRegisterRequest = 0x01;
        private const ushort EnterSensorValue = 0x0000;
        private const ushort ExitSensorValue = 0x0000;
        /// <summary>
        /// Register reads and writes both send Value 0x0100. The register address is not carried
        /// here; it goes in the low byte of Index.
        /// </summary>
        private const ushort WriteRegisterValue = 0x0100;
        private const ushort ReadRegisterValue = 0x0100;


        private const ushort EnterSensorIndex=0x0000;
        private const ushort ExitSensorIndex = 0x0000;




        private const byte ReadRegisterVV = 0x00;

        /// <summary>
        /// These are the setup packet's wLength values. Writes use 0 because the data byte travels
        /// in Index. Reads use 1 so the device returns exactly one byte into the one-byte buffer.
        /// </summary>
        private const ushort EnterSensorLength = 0x0000;
        private const ushort ExitSensorLength = 0x0000;
        private const ushort WriteRegisterLength = 0x0000;
        private const ushort ReadRegisterLength = 0x0001;
        #endregion
        #region Register index define
        /// <summary>
        /// Register numbers occupy the low byte of Index. ReadDPIGearReg and DPI1Reg share the
        /// value 0x02, and WriteProtectReg and SensorCPISel share 0x09, so a request built with
        /// either name of a pair reaches the same register address.
        /// </summary>
        private const Byte ReadDPIGearReg = 0x02;
    
        private const Byte WriteProtectReg = 0x09;
        /// <summary>
        /// Enter_Sensor_Bank0 and Enter_Sensor_Bank1 write 0 or 1 to this register. No method
        /// records which bank was selected last.
        /// </summary>
        private const Byte ChangeBankReg = 0x7F;


        private const Byte RGBSpeedReg = 0x01;
        private const Byte DPI1Reg = 0x02;
        private const Byte DPI2Reg = 0x03;
        private const Byte DPI3Reg = 0x04;
        private const Byte DPI4Reg = 0x05;

        private const Byte RGBModeReg = 0x0A;
        
        private const Byte CPIKeyReg = 0x0B;
        private const Byte SensorRateReg = 0x0E;




        private const Byte SensorIDReg = 0x1D;
        private const Byte SensorCPISel = 0x09;


        #endregion

        #region Register Access Parameter
      
        
        /// <summary>
        /// These are the data bytes for register 0x09. disWriteValue gives Index 0x5A09, and
        /// enWriteValue gives Index 0x0009.
        /// </summary>
        private const Byte disWriteValue = 0x5A;
        private const Byte enWriteValue = 0x00;
        
       
        private const Byte intoBank0Value = 0x00;
        private const Byte intoBank1Value = 0x01;
        /// <summary>
        /// A zero data byte leaves the high byte of Index empty for reads, so a read's Index is
        /// just the register number; for example, RGBModeReg gives 0x000A.
        /// </summary>
        private const Byte readRegValue = 0x00;
        #endregion
        #region Register Bit Define
        #region RGB Mode
        /// <summary>
        /// Each RGB mode byte keeps bit 0 set and steps by 0x20 in the upper three bits, from 0x01
        /// up to 0xE1. The chosen byte is written as the data byte of register 0x0A; for example,
        /// LEDBreathValue gives Index 0x210A.
        /// </summary>
        private const Byte LEDAlwaysOnValue = 0X01;
        private const Byte LEDBreathValue = 0X21;
        private const Byte LEDBreathAndSegmentCycleValue = 0X41;
        private const Byte LEDBreathAnd6ColorCycleValue = 0X61;
        private const Byte LEDBreathAnd12ColorCycleValue = 0X81;
        private const Byte LEDBreathAnd768ColorCycleValue = 0XA1;
        private const Byte LEDCloseValue = 0XE1;
        #endregion
        #endregion

        #region Feature Defines

        /// <summary>
        /// These public values are meant for Write_Bank1_Rate_Fun_Register. They differ only in
        /// bits 6 and 7 and share the low bits 0x02, so Rate1000 produces Index 0x020E and Rate125
        /// produces 0xC20E.
        /// </summary>
        public const byte Rate125 = 0xc2;
        public const byte Rate250 = 0x82;
        public const byte Rate500 = 0x42;
        public const byte Rate1000 = 0x02;
        #endregion
        #endregion
        #region Entry Sensor Mode
        /// <summary>
        /// Sends vendor request 0x01 with Value, Index and Length all zero and no buffer, and
        /// returns whatever ControlTransfer reports.
        /// </summary>
        public static bool Enter_Sensor_Mode(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;

            pkt.RequestType = EnterSensorModeType;
            pkt.Request = EnterSensorRequest;
            pkt.Value = EnterSensorValue;
            pkt.Index = EnterSensorIndex;
            pkt.Length = EnterSensorLength;


            // IntPtr.Zero with a length of 0 means the request has no data stage; only the setup
            // packet fields built above go to the device.
            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);
            if (bResult)
            {

                
                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Exit Sensor Mode
        /// <summary>
        /// Sends vendor request 0x06 with Value, Index and Length all zero and no data stage, and
        /// returns the transfer's success flag.
        /// </summary>
        public static bool Exit_Sensor_Mode(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;

            pkt.RequestType = ExitSensorModeType;
            pkt.Request = ExitSensorRequest;
            pkt.Value = ExitSensorValue;
            pkt.Index = ExitSensorIndex;
            pkt.Length = ExitSensorLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);
            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }

        }
        #endregion
        #region Disable Write Protect
        /// <summary>
        /// Writes 0x5A to register 0x09. Index is (0x5A &lt;&lt; 8) | 0x09 = 0x5A09, Value is
        /// 0x0100 and Length is 0. Returns false when the transfer fails.
        /// </summary>
        public static bool Disable_Write_Protect(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((disWriteValue << 8) | WriteProtectReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);
            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }



        }
        #endregion
        #region Enable Write Protect
        /// <summary>
        /// Sends the same request as Disable_Write_Protect except for the data byte 0x00, so Index
        /// becomes 0x0009.
        /// </summary>
        public static bool Enable_Write_Protect(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((enWriteValue << 8) | WriteProtectReg); 
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);

            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Entry Bank0
        /// <summary>
        /// Writes 0x00 to register 0x7F, giving Index 0x007F, and reports only whether the transfer
        /// succeeded.
        /// </summary>
        public static  bool Enter_Sensor_Bank0(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((intoBank0Value << 8) | ChangeBankReg);
            pkt.Length = WriteRegisterLength;

            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);

            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }


        }
        #endregion
        #region Entry Bank1
        /// <summary>
        /// Writes 0x01 to register 0x7F, giving Index 0x017F. Every Bank1 reader and writer below
        /// simply addresses its register and relies on whichever bank the device currently has
        /// selected.
        /// </summary>
        public static bool Enter_Sensor_Bank1(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((intoBank1Value << 8) | ChangeBankReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Pins buffer so the garbage collector cannot move it while native code writes into it,
        /// then passes its address and full length to ControlTransfer. The pin is released in
        /// finally even if the call throws. The result is only the success flag, so a reply shorter
        /// than the buffer is not detected here.
        /// </summary>
        public static bool ReadControlTransfer(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, byte[] buffer, out int transferred)
        {
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                return usb.ControlTransfer(pkt, handle.AddrOfPinnedObject(), buffer.Length, out transferred, IntPtr.Zero);
            }
            finally
            {
                handle.Free();
            }
        }
        #region Get DPI Gear Index
        /// <summary>
        /// Reads register 0x02 and keeps only the low four bits, so a raw 0x3A returns 0x0A. A
        /// failed transfer returns 0, the same as a register whose low nibble is 0.
        /// </summary>
        public static byte Read_Bank0_DPI_Gear_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value=0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | ReadDPIGearReg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value=(byte)(buffer[0] & 0x0f);


            }
            return value;
        }


        #endregion
        #region Get DPI Register
        /// <summary>
        /// Builds the same request as Read_Bank0_DPI_Gear_Register, a one-byte read of register
        /// 0x02, and returns its low nibble. Which bank answers depends on the last bank-select
        /// write.
        /// </summary>
        public static byte Read_Bank1_DPI1_Speed_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | ReadDPIGearReg);
            pkt.Length =ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = (byte)(buffer[0] & 0x0f);


            }
            return value;
        }
        /// <summary>
        /// Reads register 0x02 and keeps the high nibble in place without shifting, so a raw 0x3A
        /// returns 0x30, not 0x03. A failed transfer returns 0.
        /// </summary>
        public static byte Read_Bank1_DPI1_Color_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | ReadDPIGearReg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = (byte)(buffer[0] & 0xf0);


            }
            return value;
        }
        /// <summary>
        /// Returns the whole byte of register 0x02, since ReadDPIGearReg has the same value as
        /// DPI1Reg. A failed transfer returns 0, which cannot be told apart from a stored 0.
        /// </summary>
        public static byte Read_Bank1_DPI1_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | ReadDPIGearReg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }
        public static byte Read_Bank1_DPI2_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            // Index is 0x0003 here. The DPI3 and DPI4 readers below differ only in using 0x0004
            // and 0x0005, and all three return the unmasked byte, or 0 on failure.
            pkt.Index = (ushort)((readRegValue << 8) | DPI2Reg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }
        public static byte Read_Bank1_DPI3_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | DPI3Reg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }
        public static byte Read_Bank1_DPI4_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | DPI4Reg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }


        /// <summary>
        /// Reads the full byte of register 0x09, the same address that Disable_Write_Protect and
        /// Enable_Write_Protect write.
        /// </summary>
        public static byte Read_Bank1_DPI_Sel_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | SensorCPISel);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }
        #endregion
        #region Write DPI Sel Register
        /// <summary>
        /// Writes value to register 0x09; for example, value 0x03 gives Index 0x0309. Because 0x09
        /// is also WriteProtectReg, this write lands on the register the write-protect methods set.
        /// </summary>
        public static bool Write_Bank1_DPI_Sel_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred,byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            
            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((value << 8) | SensorCPISel);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Read RGB Mode Register
        /// <summary>
        /// Returns the raw byte of register 0x0A, which can be compared against the LED mode
        /// constants above. A failed transfer returns 0, and 0 matches none of those constants.
        /// </summary>
        public static byte Read_Bank1_RGBMode_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | RGBModeReg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }
        #endregion
        #region Read RGB Speed Register
        /// <summary>
        /// Returns the raw byte of register 0x01, the register Write_Bank1_RGB_Speed_Register sets,
        /// or 0 if the transfer fails.
        /// </summary>
        public static byte Read_Bank1_RGBSpeed_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | RGBSpeedReg);
            pkt.Length =ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }
        #endregion
        #region Write DPI Resgister
        /// <summary>
        /// Writes value as the data byte of register 0x02; for example, value 0x10 gives Index
        /// 0x1002. Any byte is accepted, and even 0xFF shifted left by 8 (0xFF00) combined with the
        /// register still fits the ushort Index.
        /// </summary>
        public static bool Write_Bank1_DPI1_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred, byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((value << 8) | DPI1Reg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_DPI2_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred, byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // For DPI2 the register is 0x03, so value 0x20 gives Index 0x2003. The DPI3 and DPI4
            // writers follow with registers 0x04 and 0x05.
            pkt.Index = (ushort)((value << 8) | DPI2Reg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_DPI3_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred, byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // Index is (value << 8) | 0x04; for example, value 0x30 gives 0x3004.
            pkt.Index = (ushort)((value << 8) | DPI3Reg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_DPI4_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred, byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // Index is (value << 8) | 0x05; for example, value 0x40 gives 0x4005.
            pkt.Index = (ushort)((value << 8) | DPI4Reg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Write RGB mode Register
        /// <summary>
        /// Writes the fixed mode byte 0x01 to register 0x0A, giving Index 0x010A. Each RGB mode
        /// writer that follows differs only in the constant it places in the high byte of Index.
        /// </summary>
        public static bool Write_Bank1_RGB_LED_Always_On_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((LEDAlwaysOnValue << 8) | RGBModeReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_RGB_LED_Breath_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // The breath mode byte 0x21 gives Index 0x210A.
            pkt.Index = (ushort)((LEDBreathValue << 8) | RGBModeReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_RGB_LED_Breath_And_Segment_Cycle_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // The segment-cycle mode byte 0x41 gives Index 0x410A.
            pkt.Index = (ushort)((LEDBreathAndSegmentCycleValue << 8) | RGBModeReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_RGB_LED_Breath_And_6Color_Cycle_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // The six-color-cycle mode byte 0x61 gives Index 0x610A.
            pkt.Index = (ushort)((LEDBreathAnd6ColorCycleValue << 8) | RGBModeReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_RGB_LED_Breath_And_12Color_Cycle_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // The twelve-color-cycle mode byte 0x81 gives Index 0x810A.
            pkt.Index = (ushort)((LEDBreathAnd12ColorCycleValue << 8) | RGBModeReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_RGB_LED_Breath_And_768Color_Cycle_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // The 768-color-cycle mode byte 0xA1 gives Index 0xA10A.
            pkt.Index = (ushort)((LEDBreathAnd768ColorCycleValue << 8) | RGBModeReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        public static bool Write_Bank1_RGB_LED_Close_Cycle_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            // The close mode byte 0xE1 gives Index 0xE10A, the highest of the seven RGB mode
            // values.
            pkt.Index =  (ushort)((LEDCloseValue << 8) | RGBModeReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Write RGB Speed Register
        /// <summary>
        /// Writes value to register 0x01; for example, value 0x05 gives Index 0x0501. The byte is
        /// sent unchecked, and the return value only reports whether the transfer succeeded.
        /// </summary>
        public static bool Write_Bank1_RGB_Speed_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred,byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((value << 8) | RGBSpeedReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Write CPI Key fun Register
        /// <summary>
        /// Writes value to register 0x0B; for example, value 0x01 gives Index 0x010B. The byte is
        /// not range-checked.
        /// </summary>
        public static bool Write_Bank1_CPI_Key_Fun_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred,byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((value << 8) | CPIKeyReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Read CPI key fun register
        /// <summary>
        /// Returns the full byte of register 0x0B, the register Write_Bank1_CPI_Key_Fun_Register
        /// sets, or 0 if the transfer fails.
        /// </summary>
        public static byte Read_Bank1_CPI_Key_Fun_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | CPIKeyReg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = buffer[0];


            }
            return value;
        }
        #endregion
        #region Get Sensor ID
        /// <summary>
        /// Keeps only the top two bits of register 0x1D, so a raw 0xC5 returns 0xC0 and a raw 0x45
        /// returns 0x40. A failed transfer returns 0.
        /// </summary>
        public static byte Read_Bank1_Sensor_id_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | SensorIDReg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);


            if (bResult)
            {

                value = (byte)(buffer[0] & 0xc0);
                
                
            }
            return value;
        }
        #endregion
        #region Read Sensor Rate Register
        public static byte Read_Bank1_Sensor_rate_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];
            byte value = 0;

            pkt.RequestType = ReadRegisterDataType;
            pkt.Request = ReadRegisterRequest;
            pkt.Value = ReadRegisterValue;
            pkt.Index = (ushort)((readRegValue << 8) | SensorRateReg);
            pkt.Length = ReadRegisterLength;


            bResult = ReadControlTransfer(pkt, usb, buffer, out transferred);




            // The success flag is not checked before reading buffer[0]. Because a new array starts
            // zeroed, a transfer that wrote nothing yields 0.
            value = buffer[0];




            return value;
        }
        #endregion
        #region SPI Rate Write && SPI Rate Register
        /// <summary>
        /// Writes value to register 0x0E; for example, Rate250 (0x82) yields Index 0x820E. Any byte
        /// is accepted, not only the four Rate constants.
        /// </summary>
        public static bool Write_Bank1_Rate_Fun_Register(libusbK.WINUSB_SETUP_PACKET pkt, UsbK usb, int transferred, byte value)
        {
            bool bResult = false;
            byte[] buffer = new byte[1];

            pkt.RequestType = WriteRegisterDataType;
            pkt.Request = WriteRegisterRequest;
            pkt.Value = WriteRegisterValue;
            pkt.Index = (ushort)((value << 8) | SensorRateReg);
            pkt.Length = WriteRegisterLength;


            bResult = usb.ControlTransfer(pkt, IntPtr.Zero, 0, out transferred, IntPtr.Zero);


            if (bResult)
            {

                return true;


            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
