// Stand-in for the libusbK .NET binding's core (libusbK.dll): the device list, the USB handle,
// the setup packet, the handle types and the IsoK/OvlK/StmK functions, working on MouseStandIn
// instead of the driver.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace libusbK
{
    public enum KLST_FLAG { NONE = 0 }
    public enum KISO_FLAG { NONE = 0 }
    public enum KOVL_POOL_FLAG { NONE = 0 }
    public enum KSTM_FLAG { NONE = 0 }

    [Flags]
    public enum KOVL_WAIT_FLAG
    {
        NONE = 0,
        RELEASE_ON_SUCCESS = 0x01,
        RELEASE_ON_FAIL = 0x02,
        RELEASE_ON_SUCCESS_FAIL = 0x03,
        CANCEL_ON_TIMEOUT = 0x04,
        RELEASE_ON_TIMEOUT = 0x0C,
        RELEASE_ALWAYS = 0x0F
    }

    public struct KLST_DEVINFO_HANDLE
    {
        public readonly IntPtr Pointer;
        public KLST_DEVINFO_HANDLE(IntPtr Handle) { Pointer = Handle; }
    }

    public struct KUSB_HANDLE
    {
        public readonly IntPtr Pointer;
        public KUSB_HANDLE(IntPtr Handle) { Pointer = Handle; }
    }

    public struct KISO_CONTEXT
    {
        public readonly IntPtr Pointer;
        public KISO_CONTEXT(IntPtr Handle) { Pointer = Handle; }
    }

    public struct KOVL_POOL_HANDLE
    {
        public readonly IntPtr Pointer;
        public KOVL_POOL_HANDLE(IntPtr Handle) { Pointer = Handle; }
    }

    public struct KOVL_HANDLE
    {
        public readonly IntPtr Pointer;
        public KOVL_HANDLE(IntPtr Handle) { Pointer = Handle; }
    }

    public struct KSTM_HANDLE
    {
        public readonly IntPtr Pointer;
        public KSTM_HANDLE(IntPtr Handle) { Pointer = Handle; }
    }

    /// <summary>
    /// The 8-byte USB setup packet.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WINUSB_SETUP_PACKET
    {
        public byte RequestType;
        public byte Request;
        public ushort Value;
        public ushort Index;
        public ushort Length;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KISO_PACKET
    {
        public int Offset;
        public short Length;
        public short Status;
    }

    /// <summary>
    /// Stream callbacks. The stand-in stream calls none, so it carries none.
    /// </summary>
    public struct KSTM_CALLBACK { }

    public delegate bool KISO_ENUM_PACKETS_CB(int PacketIndex, ref KISO_PACKET IsoPacket, IntPtr UserState);

    public delegate bool IsoK_InitDelegate(out KISO_CONTEXT IsoContext, int NumberOfPackets, int StartFrame);
    public delegate bool IsoK_GetPacketDelegate(KISO_CONTEXT IsoContext, int PacketIndex, out KISO_PACKET IsoPacket);
    public delegate bool IsoK_SetPacketDelegate(KISO_CONTEXT IsoContext, int PacketIndex, ref KISO_PACKET IsoPacket);
    public delegate bool OvlK_InitDelegate(out KOVL_POOL_HANDLE PoolHandle, KUSB_HANDLE UsbHandle, int MaxOverlappedCount, KOVL_POOL_FLAG Flags);
    public delegate bool OvlK_AcquireDelegate(out KOVL_HANDLE OverlappedK, KOVL_POOL_HANDLE PoolHandle);
    public delegate bool OvlK_WaitDelegate(KOVL_HANDLE OverlappedK, int TimeoutMS, KOVL_WAIT_FLAG WaitFlags, out int TransferredLength);
    public delegate bool OvlK_WaitAndReleaseDelegate(KOVL_HANDLE OverlappedK, int TimeoutMS, out int TransferredLength);
    public delegate bool OvlK_WaitOldestDelegate(KOVL_POOL_HANDLE PoolHandle, out KOVL_HANDLE OverlappedK, int TimeoutMS, KOVL_WAIT_FLAG WaitFlags, out int TransferredLength);
    public delegate bool StmK_InitDelegate(out KSTM_HANDLE StreamHandle, KUSB_HANDLE UsbHandle, byte PipeID, int MaxTransferSize, int MaxPendingTransfers, int MaxPendingIO, ref KSTM_CALLBACK Callbacks, KSTM_FLAG Flags);
    public delegate bool StmK_ReadDelegate(KSTM_HANDLE StreamHandle, IntPtr Buffer, int Offset, int Length, out int TransferredLength);

    /// <summary>
    /// The list of attached devices. The stand-in bus holds only the mouse.
    /// </summary>
    public class LstK
    {
        /// <summary>
        /// The mouse's device info: its vendor and product ID.
        /// </summary>
        internal static readonly IntPtr MouseDevInfo = new IntPtr(MouseStandIn.Vid << 16 | MouseStandIn.Pid);

        public LstK(KLST_FLAG Flags) { }

        public bool FindByVidPid(int Vid, int Pid, out KLST_DEVINFO_HANDLE DeviceInfo)
        {
            bool found = Vid == MouseStandIn.Vid && Pid == MouseStandIn.Pid;
            DeviceInfo = new KLST_DEVINFO_HANDLE(found ? MouseDevInfo : IntPtr.Zero);
            return found;
        }

        /// <summary>
        /// The list holds nothing to release.
        /// </summary>
        public void Free() { }
    }

    /// <summary>
    /// An open handle on the mouse. Free closes it: a ReadPipe waiting on it, and every call
    /// after, returns false.
    /// </summary>
    public class UsbK
    {
        readonly CancellationTokenSource mClosed = new CancellationTokenSource();
        KUSB_HANDLE mHandleStruct;

        public UsbK(KLST_DEVINFO_HANDLE DevInfo)
        {
            if (DevInfo.Pointer != LstK.MouseDevInfo)
                throw new Exception("UsbK failed initializing: no such device.");
            MouseStandIn.Open();
            mHandleStruct = new KUSB_HANDLE(GCHandle.ToIntPtr(GCHandle.Alloc(this)));
        }

        /// <summary>
        /// The handle OvlK and StmK take.
        /// </summary>
        public KUSB_HANDLE Handle { get { return mHandleStruct; } }

        internal CancellationToken Closed { get { return mClosed.Token; } }

        public bool ControlTransfer(WINUSB_SETUP_PACKET SetupPacket, IntPtr Buffer, int BufferLength, out int LengthTransferred, IntPtr Overlapped)
        {
            LengthTransferred = 0;
            return !mClosed.IsCancellationRequested && MouseStandIn.Control(SetupPacket, Buffer, BufferLength, out LengthTransferred);
        }

        public bool GetCurrentFrameNumber(out int FrameNumber)
        {
            // The bus counts one frame a millisecond, in 11 bits.
            FrameNumber = Environment.TickCount & 0x7FF;
            return !mClosed.IsCancellationRequested;
        }

        /// <summary>
        /// Without Overlapped this waits for the next report. With an OvlK-acquired Overlapped it
        /// returns at once and the read completes that OVERLAPPED_K, whose Wait gives the result.
        /// </summary>
        public bool ReadPipe(byte PipeID, byte[] Buffer, int BufferLength, out int LengthTransferred, IntPtr Overlapped)
        {
            if (Overlapped == IntPtr.Zero)
                return MouseStandIn.ReadPipe(PipeID, Buffer, BufferLength, out LengthTransferred, Timeout.Infinite, mClosed.Token);
            var ovl = (AllKFunctions.OverlappedEntry)GCHandle.FromIntPtr(Overlapped).Target;
            CancellationToken cancel = CancellationTokenSource.CreateLinkedTokenSource(mClosed.Token, ovl.Cancel.Token).Token;
            new Thread(() =>
            {
                ovl.Success = MouseStandIn.ReadPipe(PipeID, Buffer, BufferLength, out ovl.Length, Timeout.Infinite, cancel);
                ovl.Done.Set();
            }) { IsBackground = true }.Start();
            LengthTransferred = 0;
            return true;
        }

        public void Free()
        {
            if (mClosed.IsCancellationRequested)
                return;
            mClosed.Cancel();
            GCHandle.FromIntPtr(mHandleStruct.Pointer).Free();
            mHandleStruct = new KUSB_HANDLE(IntPtr.Zero);
        }
    }

    /// <summary>
    /// The IsoK, OvlK and StmK functions. Pools, overlapped entries and streams are managed
    /// objects behind GCHandle pointers; an isochronous context is unmanaged memory.
    /// </summary>
    public static class AllKFunctions
    {
        static T Target<T>(IntPtr pointer) { return (T)GCHandle.FromIntPtr(pointer).Target; }

        static IntPtr NewHandle(object target) { return GCHandle.ToIntPtr(GCHandle.Alloc(target)); }

        #region IsoK
        /// <summary>
        /// A context is the 16-byte header IsoK.cs maps (Flags 0, StartFrame 4, ErrorCount 8,
        /// NumberOfPackets 10, UrbHdrStatus 12) followed by NumberOfPackets KISO_PACKETs.
        /// </summary>
        const int IsoHeaderSize = 16;
        static readonly int IsoPacketSize = Marshal.SizeOf(typeof(KISO_PACKET));

        static IntPtr IsoPacketAt(KISO_CONTEXT IsoContext, int PacketIndex)
        {
            if (PacketIndex < 0 || PacketIndex >= Marshal.ReadInt16(IsoContext.Pointer, 10))
                return IntPtr.Zero;
            return IsoContext.Pointer + IsoHeaderSize + PacketIndex * IsoPacketSize;
        }

        public static readonly IsoK_InitDelegate IsoK_Init = (out KISO_CONTEXT IsoContext, int NumberOfPackets, int StartFrame) =>
        {
            int size = IsoHeaderSize + NumberOfPackets * IsoPacketSize;
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(new byte[size], 0, p, size);
            Marshal.WriteInt32(p, 4, StartFrame);
            Marshal.WriteInt16(p, 10, (short)NumberOfPackets);
            IsoContext = new KISO_CONTEXT(p);
            return true;
        };

        public static readonly Func<KISO_CONTEXT, bool> IsoK_Free = IsoContext =>
        {
            Marshal.FreeHGlobal(IsoContext.Pointer);
            return true;
        };

        /// <summary>
        /// Calls EnumPackets for each packet from StartPacketIndex on, until it returns false.
        /// </summary>
        public static readonly Func<KISO_CONTEXT, KISO_ENUM_PACKETS_CB, int, IntPtr, bool> IsoK_EnumPackets = (IsoContext, EnumPackets, StartPacketIndex, UserState) =>
        {
            KISO_PACKET packet;
            for (int i = StartPacketIndex; IsoK_GetPacket(IsoContext, i, out packet); i++)
                if (!EnumPackets(i, ref packet, UserState))
                    break;
            return true;
        };

        public static readonly IsoK_GetPacketDelegate IsoK_GetPacket = (KISO_CONTEXT IsoContext, int PacketIndex, out KISO_PACKET IsoPacket) =>
        {
            IntPtr p = IsoPacketAt(IsoContext, PacketIndex);
            IsoPacket = p == IntPtr.Zero ? new KISO_PACKET() : (KISO_PACKET)Marshal.PtrToStructure(p, typeof(KISO_PACKET));
            return p != IntPtr.Zero;
        };

        public static readonly IsoK_SetPacketDelegate IsoK_SetPacket = (KISO_CONTEXT IsoContext, int PacketIndex, ref KISO_PACKET IsoPacket) =>
        {
            IntPtr p = IsoPacketAt(IsoContext, PacketIndex);
            if (p != IntPtr.Zero)
                Marshal.StructureToPtr(IsoPacket, p, false);
            return p != IntPtr.Zero;
        };

        /// <summary>
        /// Lays the packets out back to back: packet i starts at i * PacketSize.
        /// </summary>
        public static readonly Func<KISO_CONTEXT, int, bool> IsoK_SetPackets = (IsoContext, PacketSize) =>
        {
            IntPtr p;
            for (int i = 0; (p = IsoPacketAt(IsoContext, i)) != IntPtr.Zero; i++)
                Marshal.WriteInt32(p, i * PacketSize);
            return true;
        };

        /// <summary>
        /// Clears StartFrame, ErrorCount, UrbHdrStatus and each packet's Length and Status for
        /// the next transfer; the packet offsets stay.
        /// </summary>
        public static readonly Func<KISO_CONTEXT, bool> IsoK_ReUse = IsoContext =>
        {
            Marshal.WriteInt32(IsoContext.Pointer, 4, 0);
            Marshal.WriteInt16(IsoContext.Pointer, 8, 0);
            Marshal.WriteInt32(IsoContext.Pointer, 12, 0);
            IntPtr p;
            for (int i = 0; (p = IsoPacketAt(IsoContext, i)) != IntPtr.Zero; i++)
                Marshal.WriteInt32(p, 4, 0);
            return true;
        };
        #endregion

        #region OvlK
        /// <summary>
        /// One OVERLAPPED_K of a pool. Done is set when the transfer it was passed to completes.
        /// </summary>
        internal class OverlappedEntry
        {
            internal readonly ManualResetEvent Done = new ManualResetEvent(false);
            internal CancellationTokenSource Cancel = new CancellationTokenSource();
            internal IntPtr Pointer;
            internal bool Acquired;
            internal long Sequence;
            internal bool Success;
            internal int Length;

            internal void ReUse()
            {
                Done.Reset();
                Cancel = new CancellationTokenSource();
                Success = false;
                Length = 0;
            }
        }

        static long ovlSequence;

        public static readonly OvlK_InitDelegate OvlK_Init = (out KOVL_POOL_HANDLE PoolHandle, KUSB_HANDLE UsbHandle, int MaxOverlappedCount, KOVL_POOL_FLAG Flags) =>
        {
            PoolHandle = new KOVL_POOL_HANDLE(IntPtr.Zero);
            if (UsbHandle.Pointer == IntPtr.Zero)
                return false;
            var pool = new OverlappedEntry[MaxOverlappedCount];
            for (int i = 0; i < pool.Length; i++)
            {
                pool[i] = new OverlappedEntry();
                pool[i].Pointer = NewHandle(pool[i]);
            }
            PoolHandle = new KOVL_POOL_HANDLE(NewHandle(pool));
            return true;
        };

        /// <summary>
        /// Cancels what is still pending and releases every entry and the pool.
        /// </summary>
        public static readonly Func<KOVL_POOL_HANDLE, bool> OvlK_Free = PoolHandle =>
        {
            foreach (var ovl in Target<OverlappedEntry[]>(PoolHandle.Pointer))
            {
                ovl.Cancel.Cancel();
                GCHandle.FromIntPtr(ovl.Pointer).Free();
            }
            GCHandle.FromIntPtr(PoolHandle.Pointer).Free();
            return true;
        };

        /// <summary>
        /// Takes a free entry of the pool, reset; false when all are acquired.
        /// </summary>
        public static readonly OvlK_AcquireDelegate OvlK_Acquire = (out KOVL_HANDLE OverlappedK, KOVL_POOL_HANDLE PoolHandle) =>
        {
            var pool = Target<OverlappedEntry[]>(PoolHandle.Pointer);
            lock (pool)
            {
                var ovl = pool.FirstOrDefault(o => !o.Acquired);
                OverlappedK = new KOVL_HANDLE(ovl == null ? IntPtr.Zero : ovl.Pointer);
                if (ovl == null)
                    return false;
                ovl.Acquired = true;
                ovl.Sequence = Interlocked.Increment(ref ovlSequence);
                ovl.ReUse();
                return true;
            }
        };

        public static readonly Func<KOVL_HANDLE, IntPtr> OvlK_GetEventHandle = OverlappedK =>
            Target<OverlappedEntry>(OverlappedK.Pointer).Done.SafeWaitHandle.DangerousGetHandle();

        public static readonly Func<KOVL_HANDLE, bool> OvlK_IsComplete = OverlappedK =>
            Target<OverlappedEntry>(OverlappedK.Pointer).Done.WaitOne(0);

        public static readonly Func<KOVL_HANDLE, bool> OvlK_ReUse = OverlappedK =>
        {
            Target<OverlappedEntry>(OverlappedK.Pointer).ReUse();
            return true;
        };

        public static readonly Func<KOVL_HANDLE, bool> OvlK_Release = OverlappedK =>
        {
            Target<OverlappedEntry>(OverlappedK.Pointer).Acquired = false;
            return true;
        };

        /// <summary>
        /// Waits up to TimeoutMS for the transfer; true when it completed and succeeded. On a
        /// timeout CANCEL_ON_TIMEOUT cancels it. The entry goes back to the pool when WaitFlags
        /// holds the RELEASE_ON_ flag for the outcome.
        /// </summary>
        public static readonly OvlK_WaitDelegate OvlK_Wait = (KOVL_HANDLE OverlappedK, int TimeoutMS, KOVL_WAIT_FLAG WaitFlags, out int TransferredLength) =>
        {
            var ovl = Target<OverlappedEntry>(OverlappedK.Pointer);
            bool done = ovl.Done.WaitOne(TimeoutMS);
            if (!done && (WaitFlags & KOVL_WAIT_FLAG.CANCEL_ON_TIMEOUT) != 0)
            {
                ovl.Cancel.Cancel();
                ovl.Done.WaitOne();
            }
            bool success = done && ovl.Success;
            TransferredLength = success ? ovl.Length : 0;
            KOVL_WAIT_FLAG release = !done ? KOVL_WAIT_FLAG.RELEASE_ON_TIMEOUT : success ? KOVL_WAIT_FLAG.RELEASE_ON_SUCCESS : KOVL_WAIT_FLAG.RELEASE_ON_FAIL;
            if ((WaitFlags & release) == release)
                ovl.Acquired = false;
            return success;
        };

        public static readonly OvlK_WaitAndReleaseDelegate OvlK_WaitAndRelease = (KOVL_HANDLE OverlappedK, int TimeoutMS, out int TransferredLength) =>
            OvlK_Wait(OverlappedK, TimeoutMS, KOVL_WAIT_FLAG.RELEASE_ALWAYS, out TransferredLength);

        public static readonly OvlK_WaitAndReleaseDelegate OvlK_WaitOrCancel = (KOVL_HANDLE OverlappedK, int TimeoutMS, out int TransferredLength) =>
            OvlK_Wait(OverlappedK, TimeoutMS, KOVL_WAIT_FLAG.CANCEL_ON_TIMEOUT, out TransferredLength);

        /// <summary>
        /// Waits on the entry acquired longest ago that is still acquired.
        /// </summary>
        public static readonly OvlK_WaitOldestDelegate OvlK_WaitOldest = (KOVL_POOL_HANDLE PoolHandle, out KOVL_HANDLE OverlappedK, int TimeoutMS, KOVL_WAIT_FLAG WaitFlags, out int TransferredLength) =>
        {
            var oldest = Target<OverlappedEntry[]>(PoolHandle.Pointer).Where(o => o.Acquired).OrderBy(o => o.Sequence).FirstOrDefault();
            OverlappedK = new KOVL_HANDLE(oldest == null ? IntPtr.Zero : oldest.Pointer);
            TransferredLength = 0;
            return oldest != null && OvlK_Wait(OverlappedK, TimeoutMS, WaitFlags, out TransferredLength);
        };
        #endregion

        #region StmK
        /// <summary>
        /// A stream on one pipe of an open UsbK. It moves data only while started.
        /// </summary>
        class Stream
        {
            internal UsbK Usb;
            internal byte PipeID;
            internal bool Started;
        }

        public static readonly StmK_InitDelegate StmK_Init = (out KSTM_HANDLE StreamHandle, KUSB_HANDLE UsbHandle, byte PipeID, int MaxTransferSize, int MaxPendingTransfers, int MaxPendingIO, ref KSTM_CALLBACK Callbacks, KSTM_FLAG Flags) =>
        {
            StreamHandle = new KSTM_HANDLE(IntPtr.Zero);
            if (UsbHandle.Pointer == IntPtr.Zero)
                return false;
            StreamHandle = new KSTM_HANDLE(NewHandle(new Stream { Usb = Target<UsbK>(UsbHandle.Pointer), PipeID = PipeID }));
            return true;
        };

        public static readonly Func<KSTM_HANDLE, bool> StmK_Free = StreamHandle =>
        {
            GCHandle.FromIntPtr(StreamHandle.Pointer).Free();
            return true;
        };

        public static readonly Func<KSTM_HANDLE, bool> StmK_Start = StreamHandle =>
        {
            Target<Stream>(StreamHandle.Pointer).Started = true;
            return true;
        };

        public static readonly Func<KSTM_HANDLE, int, bool> StmK_Stop = (StreamHandle, TimeoutCancelMS) =>
        {
            Target<Stream>(StreamHandle.Pointer).Started = false;
            return true;
        };

        /// <summary>
        /// Hands over the next report already waiting on the stream's IN pipe; with none waiting
        /// it fails at once, as the driver's stream does when no transfer has completed.
        /// </summary>
        public static readonly StmK_ReadDelegate StmK_Read = (KSTM_HANDLE StreamHandle, IntPtr Buffer, int Offset, int Length, out int TransferredLength) =>
        {
            var stream = Target<Stream>(StreamHandle.Pointer);
            var data = new byte[Length];
            TransferredLength = 0;
            if (!stream.Started || !MouseStandIn.ReadPipe(stream.PipeID, data, Length, out TransferredLength, 0, stream.Usb.Closed))
                return false;
            Marshal.Copy(data, 0, Buffer + Offset, TransferredLength);
            return true;
        };

        public static readonly StmK_ReadDelegate StmK_Write = (KSTM_HANDLE StreamHandle, IntPtr Buffer, int Offset, int Length, out int TransferredLength) =>
        {
            var stream = Target<Stream>(StreamHandle.Pointer);
            var data = new byte[Length];
            Marshal.Copy(Buffer + Offset, data, 0, Length);
            bool written = stream.Started && !stream.Usb.Closed.IsCancellationRequested && MouseStandIn.WritePipe(stream.PipeID, data);
            TransferredLength = written ? Length : 0;
            return written;
        };
        #endregion
    }
}
