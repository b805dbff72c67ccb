using System;
using System.Runtime.InteropServices;

namespace libusbK
{
    /// <summary>
    /// Encapsulates the OVL_POOL and OVERLAPPED_K API calls.
    /// </summary>
    public class OvlK : IDisposable
    {
        /// <summary>
        /// Represents the actual handle structure that must be passed to OvlK functions.
        /// </summary>
        protected KOVL_POOL_HANDLE mHandleStruct;

        /// <summary>
        /// Indicates if the OvlK class instance is disposed.
        /// </summary>
        protected bool mbDisposed;

        /// <summary>
        /// Protected default .ctor
        /// </summary>
        protected OvlK() {  }

        /// <summary>
        /// Implements IDisposable.Dispose() by landing into the protected Dispose(bool) method.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            // The pool is already freed, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called by the garbage collector when using deterministic finalization.
        /// </summary>
        ~OvlK()
        {
            // Reached only when Dispose was not called; the pool is then released on the finalizer
            // thread.
            Dispose(false);
        }

        /// <summary>
        /// Disposes the OvlK instance by releasing all outstanding OVERLAPPED_K dynamic
        /// memory buffers allocated for the OVL_POOL. The OVL_POOL's native OVERLAPPED
        /// events are also released.
        /// </summary>
        /// <param name="disposing">False to indicate deterministic finalization or from within the .ctor.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Guarded so that Free, Dispose and the finalizer release the pool at most once.
            if (!mbDisposed)
            {
                // The pointer is zero when OvlK_Init failed or a subclass never called Init, and
                // OvlK_Free is skipped then.
                if (mHandleStruct.Pointer != IntPtr.Zero)
                    AllKFunctions.OvlK_Free.Invoke(mHandleStruct);
                // Cleared so that Handle no longer exposes the released pool pointer.
                mHandleStruct = new KOVL_POOL_HANDLE(IntPtr.Zero);
                mbDisposed = true;
            }


        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.OvlK_Init"/> with the specified parameters.<para/>
        /// Allocates the native OVL_POOL and KOVL_POOL_HANDLE objects by calling
        /// <see cref="AllKFunctions.OvlK_Init"/>.
        /// </summary>
        /// <param name="UsbHandle">See <see cref="AllKFunctions.OvlK_Init"/></param>
        /// <param name="MaxOverlappedCount">See <see cref="AllKFunctions.OvlK_Init"/></param>
        /// <param name="Flags">See <see cref="AllKFunctions.OvlK_Init"/></param>
        /// <returns>True if successfully allocated.</returns>
        protected bool Init(KUSB_HANDLE UsbHandle,
            int MaxOverlappedCount,
            KOVL_POOL_FLAG Flags)
        {
            // Never returns false. A failed allocation throws, with the last Win32 error shown as
            // eight hex digits.
            if (!AllKFunctions.OvlK_Init.Invoke(out mHandleStruct, UsbHandle, MaxOverlappedCount, Flags))
                throw new Exception(string.Format("{0} failed initializing. ErrorCode={1:X8}h", GetType().Name, Marshal.GetLastWin32Error()));
            return true;
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.OvlK_Init"/> with the specified parameters.<para/>
        /// Allocates the native OVL_POOL and KOVL_POOL_HANDLE objects by calling <see cref="AllKFunctions.OvlK_Init"/>.
        /// </summary>
        /// <param name="UsbHandle">See <see cref="AllKFunctions.OvlK_Init"/></param>
        /// <param name="MaxOverlappedCount">See <see cref="AllKFunctions.OvlK_Init"/></param>
        /// <param name="Flags">See <see cref="AllKFunctions.OvlK_Init"/></param>
        public OvlK(KUSB_HANDLE UsbHandle,
            int MaxOverlappedCount,
            KOVL_POOL_FLAG Flags)
        {
            // Same allocation as Init, for direct construction instead of subclassing.
            if (!AllKFunctions.OvlK_Init.Invoke(out mHandleStruct, UsbHandle, MaxOverlappedCount, Flags))
                throw new Exception(string.Format("{0} failed initializing. ErrorCode={1:X8}h", GetType().Name, Marshal.GetLastWin32Error()));
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.OvlK_Acquire"/>.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_Acquire"/></param>
        /// <returns>See <see cref="AllKFunctions.OvlK_Acquire"/></returns>
        public virtual bool Acquire(out KOVL_HANDLE OverlappedK)
        {
            // Only this call and WaitOldest use the pool handle. The other methods act on the
            // KOVL_HANDLE passed in, which must come from a pool that has not been freed, since
            // Dispose releases all of its OVERLAPPED_K buffers.
            return AllKFunctions.OvlK_Acquire.Invoke(out OverlappedK, mHandleStruct);
        }

        /// <summary>
        /// Frees the system resources allocated by the instance.
        /// </summary>
        public virtual void Free()
        {
            // Alias for Dispose. Afterwards Handle holds a zero pointer and every pool call is
            // invalid.
            Dispose();
        }

        /// <summary>
        /// Gets the native win32 event handle from the specified overlapped struct.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_GetEventHandle"/></param>
        /// <returns></returns>
        public virtual IntPtr GetEventHandle(KOVL_HANDLE OverlappedK)
        {
            return AllKFunctions.OvlK_GetEventHandle.Invoke(OverlappedK);
        }

        /// <summary>
        /// Gets the KOVL_POOL_HANDLE struct for this instance.
        /// Contains the native overlapped pool handle pointer.
        /// </summary>
        public KOVL_POOL_HANDLE Handle { get { return mHandleStruct; } }

        /// <summary>
        /// Returns true when the overlapped I/O is finished; false otherwise.
        /// </summary>
        /// <param name="OverlappedK">OvlK acquired KOVL_HANDLE.</param>
        /// <returns></returns>
        public virtual bool IsComplete(KOVL_HANDLE OverlappedK)
        {
            return AllKFunctions.OvlK_IsComplete.Invoke(OverlappedK);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.OvlK_ReUse"/> with the specified open handle.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_ReUse"/></param>
        /// <returns></returns>
        public virtual bool ReUse(KOVL_HANDLE OverlappedK)
        {
            return AllKFunctions.OvlK_ReUse.Invoke(OverlappedK);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.OvlK_Release"/> with the specified open handle.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_Release"/></param>
        /// <returns></returns>
        public virtual bool Release(KOVL_HANDLE OverlappedK)
        {
            return AllKFunctions.OvlK_Release.Invoke(OverlappedK);
        }

        /// <summary>
        /// Wait for a specific OverlappedK to complete.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_Wait"/></param>
        /// <param name="TimeoutMS">See <see cref="AllKFunctions.OvlK_Wait"/></param>
        /// <param name="WaitFlags">See <see cref="AllKFunctions.OvlK_Wait"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.OvlK_Wait"/></param>
        /// <returns></returns>
        public virtual bool Wait(KOVL_HANDLE OverlappedK,
            int TimeoutMS,
            KOVL_WAIT_FLAG WaitFlags,
            out int TransferredLength)
        {
            return AllKFunctions.OvlK_Wait.Invoke(OverlappedK, TimeoutMS, WaitFlags, out TransferredLength);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.OvlK_WaitAndRelease"/>.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_WaitAndRelease"/></param>
        /// <param name="TimeoutMS">See <see cref="AllKFunctions.OvlK_WaitAndRelease"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.OvlK_WaitAndRelease"/></param>
        /// <returns></returns>
        public virtual bool WaitAndRelease(
            KOVL_HANDLE OverlappedK,
            int TimeoutMS,
            out int TransferredLength)
        {
            return AllKFunctions.OvlK_WaitAndRelease.Invoke(OverlappedK, TimeoutMS, out TransferredLength);
        }

        /// <summary>
        /// Wait for the oldest OverlappedK to complete based on oldest OVL_POOL sequence counter value.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_WaitOldest"/></param>
        /// <param name="TimeoutMS">See <see cref="AllKFunctions.OvlK_WaitOldest"/></param>
        /// <param name="WaitFlags">See <see cref="AllKFunctions.OvlK_WaitOldest"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.OvlK_WaitOldest"/></param>
        /// <returns></returns>
        public virtual bool WaitOldest(
            out KOVL_HANDLE OverlappedK,
            int TimeoutMS,
            KOVL_WAIT_FLAG WaitFlags,
            out int TransferredLength)
        {
            // Unlike Wait, this takes the pool handle and reports which OverlappedK finished
            // through the out parameter.
            return AllKFunctions.OvlK_WaitOldest.Invoke(mHandleStruct, out OverlappedK, TimeoutMS, WaitFlags, out TransferredLength);
        }

        /// <summary>
        /// Calls <see cref="AllKFunctions.OvlK_WaitOrCancel"/>.
        /// </summary>
        /// <param name="OverlappedK">See <see cref="AllKFunctions.OvlK_WaitOrCancel"/></param>
        /// <param name="TimeoutMS">See <see cref="AllKFunctions.OvlK_WaitOrCancel"/></param>
        /// <param name="TransferredLength">See <see cref="AllKFunctions.OvlK_WaitOrCancel"/></param>
        /// <returns></returns>
        public virtual bool WaitOrCancel(
            KOVL_HANDLE OverlappedK,
            int TimeoutMS,
            out int TransferredLength)
        {
            return AllKFunctions.OvlK_WaitOrCancel.Invoke(OverlappedK, TimeoutMS, out TransferredLength);
        }
    }
}
