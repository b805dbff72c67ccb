using libusbK;
using MyUSBControl;
using Xunit;

namespace Tests
{
    public class UsbctlTests
    {
        [Fact]
        public void DpiWrittenInBank1IsReadBackAndItsSelectGivesTheBank0Level()
        {
            // Opened as the main window opens the mouse.
            var lst = new LstK(KLST_FLAG.NONE);
            KLST_DEVINFO_HANDLE deviceinfo;
            Assert.True(lst.FindByVidPid(0x093a, 0x2533, out deviceinfo));
            var usb = new UsbK(deviceinfo);
            lst.Free();
            var pkt = new WINUSB_SETUP_PACKET();
            int transferred = 0;

            // Writes as the DPI arrow and the reconnect path make them: DPI 1 and select level 4.
            USBCTL.Enter_Sensor_Mode(pkt, usb, transferred);
            USBCTL.Disable_Write_Protect(pkt, usb, transferred);
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Assert.True(USBCTL.Write_Bank1_DPI1_Register(pkt, usb, transferred, 0x34));
            Assert.True(USBCTL.Write_Bank1_DPI_Sel_Register(pkt, usb, transferred, 96));
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            // Reads as the performance page makes them: the level in bank 0, then DPI 1 in bank 1.
            Assert.Equal(3, USBCTL.Read_Bank0_DPI_Gear_Register(pkt, usb, transferred));
            USBCTL.Enter_Sensor_Bank1(pkt, usb, transferred);
            Assert.Equal(0x34, USBCTL.Read_Bank1_DPI1_Register(pkt, usb, transferred));
            USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
        }
    }
}
