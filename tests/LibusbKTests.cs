/*
 * Opens the mouse by VID 0x093A and PID 0x2533 and drives an isochronous context, a one-entry OvlK
 * pool and two streams on pipes 0x01 and 0x81. Reads complete only once the test pushes a button
 * state with MouseStandIn.PushButtonState.
 */
using System;
using System.Runtime.InteropServices;
using libusbK;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests that press the stand-in mouse's buttons share this collection, so that they do not
    /// run at once and take each other's button states.
    /// </summary>
    [Collection("Mouse buttons")]
    public class LibusbKTests
    {
        static UsbK Open()
        {
            KLST_DEVINFO_HANDLE deviceinfo;
            // The found flag is ignored: with no match the info pointer is zero and the UsbK
            // constructor throws.
            new LstK(KLST_FLAG.NONE).FindByVidPid(0x093A, 0x2533, out deviceinfo);
            return new UsbK(deviceinfo);
        }

        [Fact]
        public void IsoContextKeepsItsPacketsAndReUseClearsTheirResults()
        {
            using (var iso = new IsoK(4, 100))
            {
                KISO_PACKET packet;
                Assert.True(iso.SetPackets(16));
                Assert.True(iso.GetPacket(2, out packet));
                // Packets lie back to back, so packet 2 starts at 2 × 16 = 32.
                Assert.Equal(32, packet.Offset);
                packet.Length = 8;
                Assert.True(iso.SetPacket(2, ref packet));
                Assert.False(iso.SetPacket(4, ref packet));
                int total = 0;
                iso.EnumPackets((int i, ref KISO_PACKET p, IntPtr state) => { total += p.Length; return true; }, 1, IntPtr.Zero);
                // Enumeration visits packets 1 to 3; only packet 2 has a length, so the sum is 8.
                Assert.Equal(8, total);

                Assert.True(iso.ReUse());
                iso.GetPacket(2, out packet);
                Assert.Equal(0, packet.Length);
                Assert.Equal(32, packet.Offset);
                Assert.Equal(0, iso.StartFrame);
                Assert.Equal(4, iso.NumberOfPackets);
            }
        }

        [Fact]
        public void OverlappedReadCompletesOnAPressAndItsHandleIsReused()
        {
            UsbK usb = Open();
            var pool = new OvlK(usb.Handle, 1, KOVL_POOL_FLAG.NONE);
            KOVL_HANDLE ovl, again;
            var report = new byte[2];
            int length;
            Assert.True(pool.Acquire(out ovl));
            Assert.False(pool.Acquire(out again));

            // With an overlapped entry ReadPipe returns at once, so the entry stays incomplete
            // until a state is pushed.
            usb.ReadPipe(0x81, report, 2, out length, ovl.Pointer);
            Assert.False(pool.IsComplete(ovl));
            MouseStandIn.PushButtonState(0x04);
            Assert.True(pool.WaitAndRelease(ovl, 5000, out length));
            Assert.Equal(2, length);
            Assert.Equal(0x04, report[0]);

            // A read cancelled on timeout leaves the next press to the next read.
            Assert.True(pool.Acquire(out again));
            Assert.Equal(ovl.Pointer, again.Pointer);
            usb.ReadPipe(0x81, report, 2, out length, again.Pointer);
            // No press comes within 50 ms, so the read is cancelled and fails; the 0x08 pushed
            // next goes to the blocking read.
            Assert.False(pool.WaitOrCancel(again, 50, out length));
            MouseStandIn.PushButtonState(0x08);
            Assert.True(usb.ReadPipe(0x81, report, 2, out length, IntPtr.Zero));
            Assert.Equal(0x08, report[0]);
            // Free cancels any read still pending on the pool's entries.
            pool.Free();
            usb.Free();
        }

        [Fact]
        public void StreamWritesPipe01AndReadsTheStateFromPipe81()
        {
            UsbK usb = Open();
            var callbacks = new KSTM_CALLBACK();
            var output = new StmK(usb.Handle, 0x01, 64, 4, 4, ref callbacks, KSTM_FLAG.NONE);
            var input = new StmK(usb.Handle, 0x81, 64, 4, 4, ref callbacks, KSTM_FLAG.NONE);
            var report = new byte[] { 0x10, 0xFF };
            GCHandle pinned = GCHandle.Alloc(report, GCHandleType.Pinned);
            int length;
            // A stopped stream's Read and Write return false.
            output.Start();
            input.Start();

            // Read does not wait for a report, so the write has to come first.
            Assert.True(output.Write(pinned.AddrOfPinnedObject(), 0, 1, out length));
            // Cleared so the 0x10 checked below must come from pipe 0x81, which also overwrites
            // the 0xFF with 0.
            report[0] = 0;
            Assert.True(input.Read(pinned.AddrOfPinnedObject(), 0, 2, out length));
            Assert.Equal(new byte[] { 0x10, 0 }, report);
            pinned.Free();
            input.Free();
            output.Free();
            usb.Free();
        }
    }
}
