using System;
using System.Runtime.InteropServices;

namespace libusbK
{
    /// <summary>
    /// IsoK wraps the KISO_CONTEXT API calls.
    /// The IsoK class manages its own native resources and can be explicitly released by calling Dispose().
    /// </summary>
    public class IsoK : IDisposable
    {
        /// <summary>
        /// Mirror of the native context header, used only to compute field offsets. Pack = 1 and
        /// the field order must match the native layout, because the properties below read and
        /// write at these offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct KISO_CONTEXT_MAP
        {
            /// <summary>
            /// Flags reads and writes this field as a 32-bit value, so KISO_FLAG must stay 4 bytes
            /// wide. At that size the offsets are 0, 4, 8, 10 and 12.
            /// </summary>
            readonly KISO_FLAG Flags;
            readonly int StartFrame;
            readonly short ErrorCount;
            readonly short NumberOfPackets;
            readonly int UrbHdrStatus;
        }

        /// <summary>
        /// Offsets are computed once per process from the struct above rather than hard-coded, so
        /// changing its fields moves every accessor.
        /// </summary>
        static readonly int ofsErrorCount = Marshal.OffsetOf(typeof(KISO_CONTEXT_MAP), "ErrorCount").ToInt32();
        static readonly int ofsFlags = Marshal.OffsetOf(typeof(KISO_CONTEXT_MAP), "Flags").ToInt32();
        static readonly int ofsNumberOfPackets = Marshal.OffsetOf(typeof(KISO_CONTEXT_MAP), "NumberOfPackets").ToInt32();
        static readonly int ofsStartFrame = Marshal.OffsetOf(typeof(KISO_CONTEXT_MAP), "StartFrame").ToInt32();
        static readonly int ofsUrbHdrStatus = Marshal.OffsetOf(typeof(KISO_CONTEXT_MAP), "UrbHdrStatus").ToInt32();

        /// <summary>
        /// Represents the actual handle structure that must be passed to IsoK functions.
        /// </summary>
        protected KISO_CONTEXT mHandleStruct;

        /// <summary>
        /// Indicates if the IsoK class instance is disposed.
        /// </summary>
        protected bool mbDisposed;

        /// <summary>
        /// Protected default .ctor
        /// </summary>
        protected IsoK() {  }

        /// <summary>
        /// Implements IDisposable.Dispose() by landing into the protected Dispose(bool) method.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            // The native memory is already released, so the finalizer must not run again.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called by the garbage collector when using deterministic finalization.
        /// </summary>
        ~IsoK()
        {
            // Runs only when Dispose was never called, and frees the native context on the
            // finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// Disposes the IsoK instance by releasing the native KISO_CONTEXT object.
        /// </summary>
        /// <param name="disposing">False to indicate deterministic finalization or from within the .ctor.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Guarded so that repeated Dispose or Free calls, and the finalizer after an explicit
            // Dispose, free the native context at most once.
            if (!mbDisposed)
            {
                // The pointer is zero when IsoK_Init failed or a subclass never called Init, so
                // there is nothing to free.
                if (mHandleStruct.Pointer != IntPtr.Zero)
                    AllKFunctions.IsoK_Free.Invoke(mHandleStruct);
                // Zeroing the handle keeps Handle and the accessors from using a freed pointer.
                mHandleStruct = new KISO_CONTEXT(IntPtr.Zero);
                mbDisposed = true;
            }


        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.IsoK_Init"/> with the specified parameters.<para/>
        /// Allocates the native KISO_CONTEXT object by calling <see cref="AllKFunctions.IsoK_Init"/>.
        /// </summary>
        /// <param name="NumberOfPackets">See <see cref="AllKFunctions.IsoK_Init"/></param>
        /// <param name="StartFrame">See <see cref="AllKFunctions.IsoK_Init"/></param>
        /// <returns>True if successfully allocated.</returns>
        protected bool Init(int NumberOfPackets, int StartFrame)
        {
            // Never returns false. A failed allocation throws, with the last Win32 error shown as
            // eight hex digits.
            if (!AllKFunctions.IsoK_Init.Invoke(out mHandleStruct, NumberOfPackets, StartFrame))
                throw new Exception(string.Format("{0} failed initializing. ErrorCode={1:X8}h", GetType().Name, Marshal.GetLastWin32Error()));
            return true;
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.IsoK_Init"/> with the specified parameters.<para/>
        /// Allocates the native KISO_CONTEXT object by calling <see cref="AllKFunctions.IsoK_Init"/>.
        /// </summary>
        /// <param name="NumberOfPackets"></param>
        /// <param name="StartFrame"></param>
        public IsoK(int NumberOfPackets, int StartFrame)
        {
            // Same allocation as Init, for callers that construct directly instead of subclassing.
            if (!AllKFunctions.IsoK_Init.Invoke(out mHandleStruct, NumberOfPackets, StartFrame))
                throw new Exception(string.Format("{0} failed initializing. ErrorCode={1:X8}h", GetType().Name, Marshal.GetLastWin32Error()));
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.IsoK_EnumPackets"/> with the specified open handle.
        /// </summary>
        /// <param name="EnumPackets">See <see cref="AllKFunctions.IsoK_EnumPackets"/></param>
        /// <param name="StartPacketIndex">See <see cref="AllKFunctions.IsoK_EnumPackets"/></param>
        /// <param name="UserState">See <see cref="AllKFunctions.IsoK_EnumPackets"/></param>
        /// <returns></returns>
        public virtual bool EnumPackets(KISO_ENUM_PACKETS_CB EnumPackets,
            int StartPacketIndex,
            IntPtr UserState)
        {
            return AllKFunctions
                .IsoK_EnumPackets
                .Invoke(mHandleStruct,
                    EnumPackets,
                    StartPacketIndex,
                    UserState);
        }

        /// <summary>
        /// Gets or sets the error count.
        /// </summary>
        public short ErrorCount
        {
            // These accessors read native memory directly, so they are valid only while the
            // context is allocated. After Dispose the pointer is zero.
            get { return Marshal.ReadInt16(mHandleStruct.Pointer, ofsErrorCount); }
            set { Marshal.WriteInt16(mHandleStruct.Pointer, ofsErrorCount, value); }
        }

        /// <summary>
        /// Gets or sets the flags used by <see cref="AllKFunctions.IsoK_SetPacket"/> and <see cref="AllKFunctions.IsoK_GetPacket"/>.
        /// </summary>
        public KISO_FLAG Flags
        {
            get { return (KISO_FLAG)Marshal.ReadInt32(mHandleStruct.Pointer, ofsFlags); }
            set { Marshal.WriteInt32(mHandleStruct.Pointer, ofsFlags, (int)value); }
        }

        /// <summary>
        /// Frees the system resources allocated by the instance.
        /// </summary>
        public virtual void Free()
        {
            // Alias for Dispose. The instance cannot be reused afterwards.
            Dispose();
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.IsoK_GetPacket"/> with the specified open handle.
        /// </summary>
        /// <param name="PacketIndex">See <see cref="AllKFunctions.IsoK_GetPacket"/></param>
        /// <param name="IsoPacket">See <see cref="AllKFunctions.IsoK_GetPacket"/></param>
        /// <returns></returns>
        public virtual bool GetPacket(int PacketIndex, out KISO_PACKET IsoPacket)
        {
            return AllKFunctions
                .IsoK_GetPacket
                .Invoke(mHandleStruct,
                    PacketIndex,
                    out IsoPacket);
        }

        /// <summary>
        /// Gets the KISO_CONTEXT struct for this instance.
        /// Contains the native isochronous context pointer.
        /// </summary>
        public KISO_CONTEXT Handle { get { return mHandleStruct; } }

        /// <summary>
        /// Gets or sets the number of KISO_PACKETs.
        /// </summary>
        public short NumberOfPackets
        {
            get { return Marshal.ReadInt16(mHandleStruct.Pointer, ofsNumberOfPackets); }
            set { Marshal.WriteInt16(mHandleStruct.Pointer, ofsNumberOfPackets, value); }
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.IsoK_ReUse"/> with the specified open handle.
        /// </summary>
        /// <returns></returns>
        public virtual bool ReUse()
        {
            return AllKFunctions.IsoK_ReUse.Invoke(mHandleStruct);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.IsoK_SetPacket"/> with the specified open handle.
        /// </summary>
        /// <param name="PacketIndex">See <see cref="AllKFunctions.IsoK_SetPacket"/></param>
        /// <param name="IsoPacket">See <see cref="AllKFunctions.IsoK_SetPacket"/></param>
        /// <returns></returns>
        public virtual bool SetPacket(int PacketIndex, ref KISO_PACKET IsoPacket)
        {
            return AllKFunctions
                .IsoK_SetPacket
                .Invoke(mHandleStruct,
                    PacketIndex,
                    ref IsoPacket);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.IsoK_SetPackets"/> with the specified open handle.
        /// </summary>
        /// <param name="PacketSize">See <see cref="AllKFunctions.IsoK_SetPackets"/></param>
        /// <returns></returns>
        public virtual bool SetPackets(int PacketSize)
        {
            return AllKFunctions
                .IsoK_SetPackets
                .Invoke(mHandleStruct,
                    PacketSize);
        }

        /// <summary>
        /// Gets or sets the start frame.
        /// </summary>
        public int StartFrame
        {
            get { return Marshal.ReadInt32(mHandleStruct.Pointer, ofsStartFrame); }
            set { Marshal.WriteInt32(mHandleStruct.Pointer, ofsStartFrame, value); }
        }

        /// <summary>
        /// Gets or sets the UrbHdrStatus.
        /// </summary>
        public int UrbHdrStatus
        {
            get { return Marshal.ReadInt32(mHandleStruct.Pointer, ofsUrbHdrStatus); }
            set { Marshal.WriteInt32(mHandleStruct.Pointer, ofsUrbHdrStatus, value); }
        }
    }
}
