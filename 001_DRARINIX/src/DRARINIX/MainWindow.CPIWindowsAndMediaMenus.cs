/*
 * Shows and hides two overlay menus on the main window: a Windows-key menu with nine text entries
 * and a media-key menu with seven. Each Init method makes a background image and its text blocks
 * visible. It gets the image from the main-menu picture through PublicFunction.GetPartImage, fills
 * each text block from a GlobalVariable string array, and paints every block with one shared ARGB
 * colour. Each Exit method only collapses the same controls, so text, brushes and images stay on
 * them until the next Init overwrites them. Neither Init hides the other menu, so a caller
 * switching menus has to call the matching Exit first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 初始化键盘6大Windows键窗体
        /// </summary>
        private void Init6KeyWindowMenu()
        {
            // Visibility and Source are both set on every call, so calling Init again after Exit
            // asks GetPartImage for the image again instead of keeping the one from the earlier
            // call.
            AImageCPIKeyAsWindowsMenu.Visibility = Visibility.Visible;
            // GetPartImage receives the main-menu image path with 0, 0, 120, 217. The media menu
            // passes 0, 0, 120, 169, so the two menus use the same source picture and differ only
            // in the last argument.
            AImageCPIKeyAsWindowsMenu.Source = PublicFunction.GetPartImage(
                Position.imageAMainMenuPath, 0, 0, 120, 217);
            // Each text block gets a new SolidColorBrush built with Color.FromArgb from the four
            // PageAChoiceKeyFunctionForegroundColor components, each a byte from 0 to 255. The
            // values are read at call time, so changing those globals and calling this method
            // again recolours the menu.
            ATBkCPIAsCtrl.Visibility = Visibility.Visible;
            ATBkCPIAsCtrl.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Windows6KeyMenu is read at indices 0 through 8, one per text block in display order,
            // so the array needs at least nine entries. With a shorter array an
            // IndexOutOfRangeException is thrown partway through, and the controls set before it
            // are left visible.
            ATBkCPIAsCtrl.Text = GlobalVariable.Windows6KeyMenu[0];
            ATBkCPIAsWin.Visibility = Visibility.Visible;
            ATBkCPIAsWin.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsWin.Text = GlobalVariable.Windows6KeyMenu[1];
            ATBkCPIAsCopy.Visibility = Visibility.Visible;
            ATBkCPIAsCopy.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCopy.Text = GlobalVariable.Windows6KeyMenu[2];
            ATBkCPIAsPaste.Visibility = Visibility.Visible;
            ATBkCPIAsPaste.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPaste.Text = GlobalVariable.Windows6KeyMenu[3];
            ATBkCPIAsPageUp.Visibility = Visibility.Visible;
            ATBkCPIAsPageUp.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPageUp.Text = GlobalVariable.Windows6KeyMenu[4];
            ATBkCPIAsPageDown.Visibility = Visibility.Visible;
            ATBkCPIAsPageDown.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsPageDown.Text = GlobalVariable.Windows6KeyMenu[5];
            ATBkCPIAsShowDest.Visibility = Visibility.Visible;
            ATBkCPIAsShowDest.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsShowDest.Text = GlobalVariable.Windows6KeyMenu[6];
            ATBkCPIAsMyComputer.Visibility = Visibility.Visible;
            ATBkCPIAsMyComputer.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsMyComputer.Text = GlobalVariable.Windows6KeyMenu[7];
            ATBkCPIAsCloseWindow.Visibility = Visibility.Visible;
            ATBkCPIAsCloseWindow.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Index 8 is the last entry read. Adding another text block means extending
            // Windows6KeyMenu and adding a matching Collapsed line in Exit6KeyWindowMenu;
            // otherwise the new block stays on screen after exit.
            ATBkCPIAsCloseWindow.Text = GlobalVariable.Windows6KeyMenu[8];
        }

        /// <summary>
        /// 退出键盘6大Windows键窗体
        /// </summary>
        private void Exit6KeyWindowMenu()
        {
            // Collapsed, unlike Hidden, takes the controls out of layout as well as out of view.
            // Only Visibility changes here, so Text, Foreground and Source keep their last values.
            AImageCPIKeyAsWindowsMenu.Visibility = Visibility.Collapsed;
            ATBkCPIAsCtrl.Visibility = Visibility.Collapsed;
            ATBkCPIAsWin.Visibility = Visibility.Collapsed;
            ATBkCPIAsCopy.Visibility = Visibility.Collapsed;
            ATBkCPIAsPaste.Visibility = Visibility.Collapsed;
            ATBkCPIAsPageUp.Visibility = Visibility.Collapsed;
            ATBkCPIAsPageDown.Visibility = Visibility.Collapsed;
            ATBkCPIAsShowDest.Visibility = Visibility.Collapsed;
            ATBkCPIAsMyComputer.Visibility = Visibility.Collapsed;
            ATBkCPIAsCloseWindow.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 初始化键盘6大媒体键窗体
        /// </summary>
        private void Init6KeyMediaMenu()
        {
            // Follows the Windows-key menu pattern with its own image control and seven text
            // blocks. The Windows-key controls are not touched here, so both sets stay visible
            // unless Exit6KeyWindowMenu ran first.
            AImageCPIKeyAsMediaMenu.Visibility = Visibility.Visible;
            AImageCPIKeyAsMediaMenu.Source = PublicFunction.GetPartImage(
                Position.imageAMainMenuPath, 0, 0, 120, 169);
            ATBkCPIAsPlayOrPause.Visibility = Visibility.Visible;
            ATBkCPIAsPlayOrPause.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // MediaMenu is read at indices 0 through 6, so it needs at least seven entries. The
            // colour is the same shared foreground the Windows-key menu uses, so one change to
            // those globals affects both menus the next time each is initialised.
            ATBkCPIAsPlayOrPause.Text = GlobalVariable.MediaMenu[0];
            ATBkCPIAsStop.Visibility = Visibility.Visible;
            ATBkCPIAsStop.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsStop.Text = GlobalVariable.MediaMenu[1];
            ATBkCPIAsUpMusic.Visibility = Visibility.Visible;
            ATBkCPIAsUpMusic.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsUpMusic.Text = GlobalVariable.MediaMenu[2];
            ATBkCPIAsDownMusic.Visibility = Visibility.Visible;
            ATBkCPIAsDownMusic.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsDownMusic.Text = GlobalVariable.MediaMenu[3];
            ATBkCPIAsVolumeUp.Visibility = Visibility.Visible;
            ATBkCPIAsVolumeUp.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeUp.Text = GlobalVariable.MediaMenu[4];
            ATBkCPIAsVolumeDown.Visibility = Visibility.Visible;
            ATBkCPIAsVolumeDown.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsVolumeDown.Text = GlobalVariable.MediaMenu[5];
            ATBkCPIAsVolumeOff.Visibility = Visibility.Visible;
            ATBkCPIAsVolumeOff.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR,
                GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Index 6 is the last MediaMenu entry used; any further entries in the array are
            // ignored.
            ATBkCPIAsVolumeOff.Text = GlobalVariable.MediaMenu[6];
        }

        /// <summary>
        /// 退出键盘6大媒体键窗体
        /// </summary>
        private void Exit6KeyMediaMenu()
        {
            // Collapses the image and all seven text blocks that Init6KeyMediaMenu made visible,
            // so the two lists must stay in step. Calling it more than once or before Init only
            // sets the same Visibility again.
            AImageCPIKeyAsMediaMenu.Visibility = Visibility.Collapsed;
            ATBkCPIAsPlayOrPause.Visibility = Visibility.Collapsed;
            ATBkCPIAsStop.Visibility = Visibility.Collapsed;
            ATBkCPIAsUpMusic.Visibility = Visibility.Collapsed;
            ATBkCPIAsDownMusic.Visibility = Visibility.Collapsed;
            ATBkCPIAsVolumeUp.Visibility = Visibility.Collapsed;
            ATBkCPIAsVolumeDown.Visibility = Visibility.Collapsed;
            ATBkCPIAsVolumeOff.Visibility = Visibility.Collapsed;
        }
    }
}
