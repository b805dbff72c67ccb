/*
 * Splits a Windows command-line string into a managed string array by calling shell32's
 * CommandLineToArgvW, copying each argument out, and then releasing the native array with
 * kernel32's LocalFree.
 */
using System;

using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;

namespace Microsoft.Shell
{
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods
    {
        public delegate IntPtr MessageHandler(WM uMsg, IntPtr wParam, IntPtr lParam, out bool handled);

        [DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", CharSet = CharSet.Unicode)]
        static extern IntPtr _CommandLineToArgvW
            ([MarshalAs(UnmanagedType.LPWStr)] string cmdLine, out int numArgs);



        [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        static extern IntPtr _LocalFree(IntPtr hMem);


        // Converts a windows commandline to an args array similar to the one passed to Main(args).
        // Note that args[0] is .exe path in .NET, and is first parameter in argv.
        public static string[] CommandLineToArgvW(string cmdLine)
        {
            IntPtr argv = IntPtr.Zero;
            try
            {
                int numArgs = 0;

                argv = _CommandLineToArgvW(cmdLine, out numArgs);
                // A null return from the native call becomes a Win32Exception, and the finally
                // block still runs LocalFree on the zero pointer.
                if (argv == IntPtr.Zero)
                {
                    throw new Win32Exception();
                }
                var result = new string[numArgs];

                for (int i = 0; i < numArgs; i++)
                {
                    // argv points to an array of pointers, so entry i sits at offset i times the
                    // pointer size; for example, i = 2 is read from byte offset 16 in a 64-bit
                    // process.
                    IntPtr currArg = Marshal.ReadIntPtr(
                        argv, i * Marshal.SizeOf(typeof(IntPtr)));
                    result[i] = Marshal.PtrToStringUni(currArg);
                }

                return result;
            }
            finally
            {
                // Runs on both the success and exception paths so the native array is always
                // released; the value LocalFree returns is discarded.
                IntPtr p = _LocalFree(argv);
            }
        }
    }
}
