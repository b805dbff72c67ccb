/*
 * Provides the application's tray icon, built in InitializeComponent with a two-item context menu,
 * for the WPF main window. The parameterless constructor reads the menu text, tooltip text and
 * icon file path from the INI file and wires the two menu clicks; the container constructor only
 * builds the controls. Opening the window clears GlobalVariable.isNotify, may restart the main
 * window's two timers, and shows the window. Closing saves the five key strings to the INI file
 * and then shuts the application down.
 */
namespace DRARINIX
{
    public class NotifyIconComponent : System.ComponentModel.Component
    {
        public System.EventHandler OnOpenWindow;

        private System.Windows.Forms.NotifyIcon NotifyIcon;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem OpenWindow;
        private System.Windows.Forms.ToolStripMenuItem CloseApp;
        private System.ComponentModel.IContainer components = null;

        public NotifyIconComponent()
        {
            InitializeComponent();
            OpenWindow.Text = IniFile.INI.ReadIni("Configure4", "OpenWindowStr");
            CloseApp.Text = IniFile.INI.ReadIni("Configure4", "CloseAppStr");
            NotifyIcon.Text = IniFile.INI.ReadIni("Configure4", "NotifyIconStr");
            string targetPath = IniFile.INI.ReadIni("Configure2", "IconPath");
            NotifyIcon.Icon = new System.Drawing.Icon(targetPath);
            OpenWindow.Click += new System.EventHandler(OpenWindowClick);
            CloseApp.Click += new System.EventHandler(CloseAppClick);
        }

        private void OpenWindowClick(object sender, System.EventArgs e)
		{
			// Acts only while isNotify is set and clears it at once, so a second open request does
			// nothing until the flag is set again.
			if (GlobalVariable.isNotify)
			{
				GlobalVariable.isNotify = false;
				if (GlobalVariable.isInitPageB && GlobalVariable.PageABC == 2)
				{
					MainWindow.rTimer.Start();
					MainWindow.nTimer.Start();
				}
				System.Windows.Application.Current.MainWindow.Show();
			}
		}

        private void CloseAppClick(object sender, System.EventArgs e)
		{
			// The five key strings are written before Shutdown so they are saved on exit.
			IniFile.INI.WriteIni("Configure1", "key1", GlobalVariable.KeyStr[0]);
			IniFile.INI.WriteIni("Configure1", "key2", GlobalVariable.KeyStr[1]);
			IniFile.INI.WriteIni("Configure1", "key3", GlobalVariable.KeyStr[2]);
			IniFile.INI.WriteIni("Configure1", "key4", GlobalVariable.KeyStr[3]);
			IniFile.INI.WriteIni("Configure1", "key5", GlobalVariable.KeyStr[4]);
			System.Windows.Application.Current.Shutdown();
		}

        public NotifyIconComponent(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

        private void NotifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A left click switches between Minimized and Normal; in the remaining state,
			// Maximized, it goes through OpenWindowClick instead.
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (System.Windows.WindowState.Minimized == System.Windows.Application.Current.MainWindow.WindowState)
				{
					System.Windows.Application.Current.MainWindow.WindowState = System.Windows.WindowState.Normal;
				}
				else if (System.Windows.Application.Current.MainWindow.WindowState == System.Windows.WindowState.Normal)
				{
					System.Windows.Application.Current.MainWindow.WindowState = System.Windows.WindowState.Minimized;
				}
				else
				{
					OpenWindowClick(sender, e);
				}
			}
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.OpenWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseApp = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuStrip.SuspendLayout();
			this.NotifyIcon.ContextMenuStrip = this.ContextMenuStrip;
			this.NotifyIcon.Visible = true;
			this.NotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseClick);

            // 
            // ContextMenuStrip
            // 
            this.ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{OpenWindow,CloseApp});
			this.ContextMenuStrip.Name = "ContextMenuStrip";
			this.ContextMenuStrip.Size = new System.Drawing.Size(101, 48);

            // 
            // OpenWindow
            // 
            this.OpenWindow.Name = "OpenWindow";
			this.OpenWindow.Size = new System.Drawing.Size(100, 22);

            // 
            // CloseApp
            // 
            this.CloseApp.Name = "CloseApp";
			this.CloseApp.Size = new System.Drawing.Size(100, 22);
			this.ContextMenuStrip.ResumeLayout(false);
		}
    }
}
