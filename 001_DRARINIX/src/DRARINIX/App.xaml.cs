/*
 * Keeps the WPF app to one running instance, with a main window that hides to the tray instead of
 * closing. The constructor hooks App_Startup only in the first instance and ends any other process
 * at once. App_Startup sets explicit shutdown, creates the tray component and shows MainWindow.
 * MainWindowClosing only hides that window, so the process lives until Shutdown is called, and
 * then OnExit disposes the tray icon and forces the exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using Microsoft.Shell;


namespace DRARINIX
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial  class App : Application,ISingleInstanceApp
    {
        /// <summary>  
        /// 判断当前进程中是否有相同的进程
        /// </summary>  
        private Mutex mutex;

       /// <summary>
       /// 打开托盘图标区域右键上下文菜单
       /// </summary>
        private NotifyIconComponent _component;

        #region 在单实例运行模式下使用WPF+VS2010应用程序 添加VS2008引用
        /// <summary>
        /// Identifier passed to InitializeAsFirstInstance; two processes count as the same app only
        /// if they pass this same string.
        /// </summary>
        private const string Unique = "RENNOZA ZALVIRO-SGM02RGB Gaming Mouse";

        public App()
        {

            // Make this a single instance application.  
            bool isFirstInstance = SingleInstance<App>.InitializeAsFirstInstance(Unique);

            // 如果是第一个实例，则注册启动事件，否则退出
            if (isFirstInstance)
            {
                Startup += App_Startup;
            }
            else
            {
                if (GlobalVariable.isNotify == true)
                {
                    GlobalVariable.isNotify = false;
                }
                // Exits before Startup is hooked, so a second process never creates a window or
                // tray icon.
                Environment.Exit(0);
            }
        }


      

        private void App_Startup(object sender, StartupEventArgs e)
        {
            // 如果MainWindow窗体被关闭了或消失了，此应用程序并不会终结而且也不会从windows任务管理界面中消失  
              
             //App支持WPF窗体系统托盘驻留，保护WPF窗体的托盘驻留
             this.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
             _component  = new NotifyIconComponent();
             // Only restores a minimized window; a window hidden by MainWindowClosing is not shown
             // again here.
             _component.OnOpenWindow += delegate(object obj, EventArgs args)
             {
                 //如果最小化就自动弹出来
                 if (this.MainWindow.WindowState == WindowState.Minimized)
                 {
                     this.MainWindow.WindowState = WindowState.Normal;
                 }
             };

            
            this.MainWindow = new MainWindow();
            this.MainWindow.Closing += new System.ComponentModel.CancelEventHandler(MainWindowClosing);   
            //窗体关闭按钮则窗体消失与任务消失
             this.MainWindow.Show();
        }

        #region ISingleInstanceApp 成员  
        /// <summary>  
        /// 外部访问事件引用  
        /// </summary>  
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            //如果程序已经被运行的话，则显示原来界面
            Current.MainWindow.Show();
            this.MainWindow.Activate();
            return true;
        }

        #endregion
       #endregion

       /// <summary>
       /// 窗体关闭事件
       /// </summary>
        private void MainWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the window object alive so it can be shown again, and with
            // OnExplicitShutdown the app keeps running while it is hidden.
            e.Cancel = true;
            GlobalVariable.isNotify = true;
            MainWindow.Hide();
        }

       /// <summary>
       /// 重写程序退出事件
       /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
            _component.Dispose();
            // Ends the process right after the tray icon is disposed, so leftover threads cannot
            // keep it running.
            Environment.Exit(0);
        }
    }
}
