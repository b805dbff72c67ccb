// Stands in for the outside single-instance helper of Microsoft.Shell (SingleInstance<T>, ISingleInstanceApp, WM) that NativeMethods.cs belongs to.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace Microsoft.Shell
{
    /// <summary>
    /// Window message ids, the first parameter of NativeMethods.MessageHandler
    /// </summary>
    public enum WM
    {
        NULL = 0x0000
    }

    /// <summary>
    /// The application the first instance signals when a later one starts
    /// </summary>
    public interface ISingleInstanceApp
    {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }

    /// <summary>
    /// Keeps one instance per uniqueName: the first holds a mutex and a pipe of that name, a later
    /// one sends its command line through the pipe and the first passes it to
    /// SignalExternalCommandLineArgs on its UI thread.
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
    {
        private static Mutex singleInstanceMutex;

        /// <summary>
        /// True in the first instance; false after handing the command line to it
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            bool firstInstance;
            singleInstanceMutex = new Mutex(true, uniqueName, out firstInstance);
            if (firstInstance)
            {
                Thread listener = new Thread(() => Listen(uniqueName));
                listener.IsBackground = true;
                listener.Start();
            }
            else
            {
                try
                {
                    using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", uniqueName, PipeDirection.Out))
                    {
                        pipe.Connect(1000);
                        StreamWriter writer = new StreamWriter(pipe);
                        foreach (string arg in NativeMethods.CommandLineToArgvW(Environment.CommandLine))
                        {
                            writer.WriteLine(arg);
                        }
                        writer.Flush();
                    }
                }
                catch (TimeoutException)
                {
                }
            }
            return firstInstance;
        }

        private static void Listen(string uniqueName)
        {
            while (true)
            {
                List<string> args = new List<string>();
                using (NamedPipeServerStream pipe = new NamedPipeServerStream(uniqueName, PipeDirection.In))
                {
                    pipe.WaitForConnection();
                    StreamReader reader = new StreamReader(pipe);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        args.Add(line);
                    }
                }
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    ((TApplication)Application.Current).SignalExternalCommandLineArgs(args)));
            }
        }
    }
}
