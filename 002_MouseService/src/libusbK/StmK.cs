using System;
using System.Runtime.InteropServices;

namespace libusbK
{
    /// <summary>
    /// Encapsulates the KSTM API calls.
    /// </summary>
    public class StmK : IDisposable
    {
        /// <summary>
        /// Represents the actual handle structure that must be passed to StmK functions.
        /// </summary>
        protected KSTM_HANDLE mHandleStruct;

        /// <summary>
        /// Indicates if the StmK class instance is disposed.
        /// </summary>
        protected bool mbDisposed;

        /// <summary>
        /// Protected default .ctor
        /// </summary>
        protected StmK() {  }

        /// <summary>
        /// Implements IDisposable.Dispose() by landing into the protected Dispose(bool) method.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            // The stream is already freed, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called by the garbage collector when using deterministic finalization.
        /// </summary>
        ~StmK()
        {
            // Reached only when Dispose was not called; the stream is then released on the
            // finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// Disposes the StmK instance by releasing the native KSTM_HANDLE object.
        /// </summary>
        /// <param name="disposing">False to indicate deterministic finalization or from within the .ctor.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Guarded so that Free, Dispose and the finalizer release the stream at most once.
            if (!mbDisposed)
            {
                // The pointer is zero when StmK_Init failed or a subclass never called Init, and
                // StmK_Free is skipped then.
                if (mHandleStruct.Pointer != IntPtr.Zero)
                    AllKFunctions.StmK_Free.Invoke(mHandleStruct);
                // Cleared so that Handle no longer exposes the released stream pointer.
                mHandleStruct = new KSTM_HANDLE(IntPtr.Zero);
                mbDisposed = true;
            }


        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Init"/> with the specified parameters.
        /// Allocates the native KSTM_HANDLE object by calling <see cref="AllKFunctions.StmK_Init"/>.
        /// </summary>
        /// <param name="UsbHandle">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="PipeID">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="MaxTransferSize">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="MaxPendingTransfers">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="MaxPendingIO">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="Callbacks">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="Flags">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <returns>True if successfully allocated.</returns>
        protected bool Init(KUSB_HANDLE UsbHandle,
            byte PipeID,
            int MaxTransferSize,
            int MaxPendingTransfers,
            int MaxPendingIO,
            ref KSTM_CALLBACK Callbacks,
            KSTM_FLAG Flags)
        {
            // Never returns false. A failed allocation throws, with the last Win32 error shown as
            // eight hex digits.
            if (!AllKFunctions.
                StmK_Init.
                Invoke(out mHandleStruct, UsbHandle, PipeID, MaxTransferSize, MaxPendingTransfers, MaxPendingIO, ref Callbacks, Flags))
                throw new Exception(string.Format("{0} failed initializing. ErrorCode={1:X8}h", GetType().Name, Marshal.GetLastWin32Error()));
            return true;
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Init"/> with the specified parameters.
        /// Allocates the native KSTM_HANDLE object by calling <see cref="AllKFunctions.StmK_Init"/>.
        /// </summary>
        /// <param name="UsbHandle">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="PipeID">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="MaxTransferSize">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="MaxPendingTransfers">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="MaxPendingIO">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="Callbacks">See <see cref="AllKFunctions.StmK_Init"/></param>
        /// <param name="Flags">See <see cref="AllKFunctions.StmK_Init"/></param>
        public StmK(KUSB_HANDLE UsbHandle,
            byte PipeID,
            int MaxTransferSize,
            int MaxPendingTransfers,
            int MaxPendingIO,
            ref KSTM_CALLBACK Callbacks,
            KSTM_FLAG Flags)
        {
            // Same allocation as Init, for direct construction instead of subclassing.
            if (!AllKFunctions.
                StmK_Init.
                Invoke(out mHandleStruct, UsbHandle, PipeID, MaxTransferSize, MaxPendingTransfers, MaxPendingIO, ref Callbacks, Flags))
                throw new Exception(string.Format("{0} failed initializing. ErrorCode={1:X8}h", GetType().Name, Marshal.GetLastWin32Error()));
        }

        /// <summary>
        /// Frees the system resources allocated by the instance.
        /// </summary>
        public virtual void Free()
        {
            // Alias for Dispose. Start, Stop, Read and Write need a live handle, so none of them
            // may follow this.
            Dispose();
        }

        /// <summary>
        /// Gets the KSTM_HANDLE struct for this instance.
        /// Contains the native stream handle pointer.
        /// </summary>
        public KSTM_HANDLE Handle { get { return mHandleStruct; } }


        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Read"/> with the specified open handle.
        /// </summary>
        /// <param name="Buffer">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <param name="Offset">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <param name="Length">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <returns></returns>
        public virtual bool Read(IntPtr Buffer, int Offset, int Length, out int TransferredLength)
        {
            return AllKFunctions.StmK_Read.Invoke(mHandleStruct, Buffer, Offset, Length, out TransferredLength);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Read"/> with the specified open handle.
        /// </summary>
        /// <param name="Buffer">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <param name="Offset">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <param name="Length">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.StmK_Read"/></param>
        /// <returns></returns>
        public virtual bool Read(Array Buffer, int Offset, int Length, out int TransferredLength)
        {
            // UnsafeAddrOfPinnedArrayElement does not pin. Buffer must stay pinned, for example by
            // a GCHandle, for as long as the native stream may use the address, or the GC can move
            // it. The address is always taken at element 0, and Offset is passed on separately.
            return AllKFunctions.StmK_Read.Invoke(mHandleStruct, Marshal.UnsafeAddrOfPinnedArrayElement(Buffer, 0), Offset, Length, out TransferredLength);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Start"/> with the specified open handle.
        /// </summary>
        /// <returns></returns>
        public virtual bool Start()
        {
            return AllKFunctions.StmK_Start.Invoke(mHandleStruct);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Stop"/> with the specified open handle.
        /// </summary>
        /// <returns></returns>
        public virtual bool Stop(int TimeoutCancelMS)
        {
            return AllKFunctions.StmK_Stop.Invoke(mHandleStruct, TimeoutCancelMS);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Write"/> with the specified open handle.
        /// </summary>
        /// <param name="Buffer">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <param name="Offset">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <param name="Length">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <returns></returns>
        public virtual bool Write(IntPtr Buffer, int Offset, int Length, out int TransferredLength)
        {
            return AllKFunctions.StmK_Write.Invoke(mHandleStruct, Buffer, Offset, Length, out TransferredLength);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.StmK_Write"/> with the specified open handle.
        /// </summary>
        /// <param name="Buffer">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <param name="Offset">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <param name="Length">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.StmK_Write"/></param>
        /// <returns></returns>
        public virtual bool Write(Array Buffer, int Offset, int Length, out int TransferredLength)
        {
            // Same pinning rule as the Array overload of Read: the caller must keep Buffer pinned
            // while the stream uses it.
            return AllKFunctions.StmK_Write.Invoke(mHandleStruct, Marshal.UnsafeAddrOfPinnedArrayElement(Buffer, 0), Offset, Length, out TransferredLength);
        }
    }
}
