/*
 * Shows and hides four popup key-function menus on the main window: a parent menu, a Windows
 * shortcut menu, a combination-key menu and a media menu. Each menu has an Init method and an Exit
 * method. Init makes a background image and its text labels visible, moves them all to the same
 * top offset y, colours them with one shared ARGB foreground taken from GlobalVariable, and fills
 * each label from that menu's GlobalVariable string array by fixed index. Exit collapses those
 * same elements and leaves their text, source and margin as Init set them. No state is kept
 * between calls here, so each Init must run again to re-show and reposition a menu after its Exit.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        //父窗口相关变量
        private void InitParentMenu(int y)
        {
            // Lays out the parent menu at vertical offset y. The image and all twelve labels
            // receive the identical margin, so they move as one block and any spacing between
            // labels has to come from how they are arranged in the window, not from this method.
            // GlobalVariable.ParentMenu is read at indices 0 through 11, so it needs at least
            // twelve entries or an IndexOutOfRangeException stops the method partway, leaving some
            // labels shown and others not.
            AImageParent.Visibility = Visibility.Visible;
            // The background is rebuilt from the image file on every call rather than cached. The
            // four numbers passed after the path are fixed for this menu (0, 0, 150, 289), while
            // the other three menus pass 120 as the third value and their own fourth value. A
            // different background asset needs these values adjusted to match.
            AImageParent.Source = PublicFunction.GetPartImage(Position.imageAMainMenuPath, 0, 0, 150, 289);
            // Thickness(0, y, 0, 0) replaces the whole margin, so any left, right or bottom margin
            // the element had before is reset to zero and only the top offset survives; for
            // example y = 40 yields a margin of 0,40,0,0.
            AImageParent.Margin = new Thickness(0, y, 0, 0);
            
            ATBkLeftKey.Visibility = Visibility.Visible;
            ATBkLeftKey.Margin = new Thickness(0, y, 0, 0);
            // Color is written with its full namespace because the file also imports
            // System.Drawing, which has its own Color type, and the bare name would be ambiguous.
            // A new SolidColorBrush is created for each label even though all of them use the same
            // four GlobalVariable bytes.
            ATBkLeftKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Left, right and middle take ParentMenu entries 0, 1 and 2 in the same order they are
            // set here.
            ATBkLeftKey.Text = GlobalVariable.ParentMenu[0];
            ATBkRightKey.Visibility = Visibility.Visible;
            ATBkRightKey.Margin = new Thickness(0, y, 0, 0);
            ATBkRightKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkRightKey.Text = GlobalVariable.ParentMenu[1];
            ATBkMiddleKey.Visibility = Visibility.Visible;
            ATBkMiddleKey.Margin = new Thickness(0, y, 0, 0);
            ATBkMiddleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMiddleKey.Text = GlobalVariable.ParentMenu[2];
            // The label set after the middle key reads index 4, and the one after it reads index
            // 3, so the array order and the order of these blocks differ for this pair.
            ATBkFrontKey.Visibility = Visibility.Visible;
            ATBkFrontKey.Margin = new Thickness(0, y, 0, 0);
            ATBkFrontKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Front shows ParentMenu[4]; reordering these blocks alone does not change which text
            // appears where, since each label names its index explicitly.
            ATBkFrontKey.Text = GlobalVariable.ParentMenu[4];
            ATBkBackKey.Visibility = Visibility.Visible;
            ATBkBackKey.Margin = new Thickness(0, y, 0, 0);
            ATBkBackKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Back shows ParentMenu[3], the entry that sits between the middle-key and front-key
            // texts in the array.
            ATBkBackKey.Text = GlobalVariable.ParentMenu[3];
            // From here on the index climbs by one per label again: double takes 5, single 6 and
            // fire 7.
            ATBkDoubleKey.Visibility = Visibility.Visible;
            ATBkDoubleKey.Margin = new Thickness(0, y, 0, 0);
            ATBkDoubleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkDoubleKey.Text = GlobalVariable.ParentMenu[5];
            ATBkSingleKey.Visibility = Visibility.Visible;
            ATBkSingleKey.Margin = new Thickness(0, y, 0, 0);
            ATBkSingleKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkSingleKey.Text = GlobalVariable.ParentMenu[6];
            ATBkFireKey.Visibility = Visibility.Visible;
            ATBkFireKey.Margin = new Thickness(0, y, 0, 0);
            ATBkFireKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkFireKey.Text = GlobalVariable.ParentMenu[7];
            // The three keyboard-type labels (normal, advance, media) read consecutive entries 8,
            // 9 and 10.
            ATBkNormalKeyboardKey.Visibility = Visibility.Visible;
            ATBkNormalKeyboardKey.Margin = new Thickness(0, y, 0, 0);
            ATBkNormalKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkNormalKeyboardKey.Text = GlobalVariable.ParentMenu[8];
            ATBkAdvanceKeyboardKey.Visibility = Visibility.Visible;
            ATBkAdvanceKeyboardKey.Margin = new Thickness(0, y, 0, 0);
            ATBkAdvanceKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkAdvanceKeyboardKey.Text = GlobalVariable.ParentMenu[9];
            ATBkMediaKeyboardKey.Visibility = Visibility.Visible;
            ATBkMediaKeyboardKey.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaKeyboardKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaKeyboardKey.Text = GlobalVariable.ParentMenu[10];
            ATBkMacroKey.Visibility = Visibility.Visible;
            ATBkMacroKey.Margin = new Thickness(0, y, 0, 0);
            ATBkMacroKey.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Index 11 is the highest entry read, which sets the minimum ParentMenu length of
            // twelve.
            ATBkMacroKey.Text = GlobalVariable.ParentMenu[11];
        }
        /// <summary>
        /// Hides every element that InitParentMenu made visible, one per line, so a label added to
        /// Init needs a matching line here or it stays on screen after the menu closes.
        /// </summary>
        private void ExitParentMenu()
        {
            // Collapsed, unlike Hidden, also gives up the element's layout space. Source, Text,
            // Margin and Foreground are left in place, so calling only Visibility = Visible
            // elsewhere would bring back the last state Init wrote.
            AImageParent.Visibility = Visibility.Collapsed;
            ATBkLeftKey.Visibility = Visibility.Collapsed;
            ATBkRightKey.Visibility = Visibility.Collapsed;
            ATBkMiddleKey.Visibility = Visibility.Collapsed;
            ATBkFrontKey.Visibility = Visibility.Collapsed;
            ATBkBackKey.Visibility = Visibility.Collapsed;
            ATBkDoubleKey.Visibility = Visibility.Collapsed;
            ATBkSingleKey.Visibility = Visibility.Collapsed;
            ATBkFireKey.Visibility = Visibility.Collapsed;
            ATBkNormalKeyboardKey.Visibility = Visibility.Collapsed;
            ATBkAdvanceKeyboardKey.Visibility = Visibility.Collapsed;
            ATBkMediaKeyboardKey.Visibility = Visibility.Collapsed;
            ATBkMacroKey.Visibility = Visibility.Collapsed;

        }

        //windows相关变量
        private void InitWindowsMenu(int y)
        {
            // Same pattern as the parent menu for the Windows shortcut menu: one background image
            // and nine labels, all placed at top offset y. WindowsMenu is read at indices 0
            // through 8 in the same order as the labels are set, so the array needs at least nine
            // entries.
            AImageWindowKeyMenu.Visibility = Visibility.Visible;
            // Uses the Windows menu image with region arguments 0, 0, 120, 217; it shares the 120
            // with the group and media menus and differs only in the last value.
            AImageWindowKeyMenu.Source = PublicFunction.GetPartImage(Position.imageAWindowsMenuPath, 0, 0, 120, 217);
            AImageWindowKeyMenu.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsCut.Visibility = Visibility.Visible;
            // Here Text is assigned before Margin, while the parent menu sets Margin first; each
            // property is set independently, so the order within a block has no effect on the
            // result.
            ATBkWindowsCut.Text = GlobalVariable.WindowsMenu[0];
            // Every Windows label gets the same margin as the image, so moving one label on its
            // own means changing both its margin here and whatever else positions it.
            ATBkWindowsCut.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsCut.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsCopy.Visibility = Visibility.Visible;
            ATBkWindowsCopy.Text = GlobalVariable.WindowsMenu[1];
            ATBkWindowsCopy.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsCopy.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsPaste.Visibility = Visibility.Visible;
            ATBkWindowsPaste.Text = GlobalVariable.WindowsMenu[2];
            ATBkWindowsPaste.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsPaste.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsRevocation.Visibility = Visibility.Visible;
            ATBkWindowsRevocation.Text = GlobalVariable.WindowsMenu[3];
            ATBkWindowsRevocation.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsRevocation.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsChoiceAll.Visibility = Visibility.Visible;
            ATBkWindowsChoiceAll.Text = GlobalVariable.WindowsMenu[4];
            ATBkWindowsChoiceAll.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsChoiceAll.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsSearch.Visibility = Visibility.Visible;
            ATBkWindowsSearch.Text = GlobalVariable.WindowsMenu[5];
            ATBkWindowsSearch.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsSearch.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsNew.Visibility = Visibility.Visible;
            ATBkWindowsNew.Text = GlobalVariable.WindowsMenu[6];
            ATBkWindowsNew.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsNew.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsPrint.Visibility = Visibility.Visible;
            ATBkWindowsPrint.Text = GlobalVariable.WindowsMenu[7];
            ATBkWindowsPrint.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsPrint.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkWindowsSave.Visibility = Visibility.Visible;
            // Save reads index 8, the last WindowsMenu entry used.
            ATBkWindowsSave.Text = GlobalVariable.WindowsMenu[8];
            ATBkWindowsSave.Margin = new Thickness(0, y, 0, 0);
            ATBkWindowsSave.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
        }
        /// <summary>
        /// Collapses the Windows menu image and its nine labels, matching InitWindowsMenu element
        /// for element.
        /// </summary>
        private void ExitWindowsMenu()
        {
            // Collapsing rather than hiding frees the space, so other content laid out around the
            // menu can close the gap it leaves.
            AImageWindowKeyMenu.Visibility = Visibility.Collapsed;
            ATBkWindowsCut.Visibility = Visibility.Collapsed;
            ATBkWindowsCopy.Visibility = Visibility.Collapsed;
            ATBkWindowsPaste.Visibility = Visibility.Collapsed;
            ATBkWindowsRevocation.Visibility = Visibility.Collapsed;
            ATBkWindowsChoiceAll.Visibility = Visibility.Collapsed;
            ATBkWindowsSearch.Visibility = Visibility.Collapsed;
            ATBkWindowsNew.Visibility = Visibility.Collapsed;
            ATBkWindowsPrint.Visibility = Visibility.Collapsed;
            ATBkWindowsSave.Visibility = Visibility.Collapsed;

        }

        //组合键相关变量
        private void InitGroupMenu(int y)
        {
            // Shows the combination-key menu at offset y with five labels drawn from GroupMenu
            // indices 0 through 4, so GroupMenu needs at least five entries. The structure is
            // identical to the other Init methods, differing only in the image path, its region
            // values and the labels touched.
            AImageGroupMenu.Visibility = Visibility.Visible;
            // Region arguments 0, 0, 120, 121 give this image the smallest last value of the four
            // menus, in line with it carrying the fewest labels.
            AImageGroupMenu.Source = PublicFunction.GetPartImage(Position.imageAGroupMenuPath, 0, 0, 120, 121);
            AImageGroupMenu.Margin = new Thickness(0, y, 0, 0);
            ATBkGroupSwitchWindow.Visibility = Visibility.Visible;
            // Labels follow array order exactly here: switch window 0, close window 1, my computer
            // 2, run 3, show desktop 4.
            ATBkGroupSwitchWindow.Text = GlobalVariable.GroupMenu[0];
            ATBkGroupSwitchWindow.Margin = new Thickness(0, y, 0, 0);
            ATBkGroupSwitchWindow.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkGroupCloseWindow.Visibility = Visibility.Visible;
            ATBkGroupCloseWindow.Text = GlobalVariable.GroupMenu[1];
            ATBkGroupCloseWindow.Margin = new Thickness(0, y, 0, 0);
            ATBkGroupCloseWindow.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkGroupMyComputer.Visibility = Visibility.Visible;
            ATBkGroupMyComputer.Text = GlobalVariable.GroupMenu[2];
            ATBkGroupMyComputer.Margin = new Thickness(0, y, 0, 0);
            ATBkGroupMyComputer.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkGroupRun.Visibility = Visibility.Visible;
            ATBkGroupRun.Text = GlobalVariable.GroupMenu[3];
            ATBkGroupRun.Margin = new Thickness(0, y, 0, 0);
            ATBkGroupRun.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkGroupShowDesktop.Visibility = Visibility.Visible;
            ATBkGroupShowDesktop.Text = GlobalVariable.GroupMenu[4];
            ATBkGroupShowDesktop.Margin = new Thickness(0, y, 0, 0);
            // Show desktop reads index 4, the last GroupMenu entry used.
            ATBkGroupShowDesktop.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
        }
        /// <summary>
        /// Collapses the group menu image and its five labels, the exact set InitGroupMenu shows.
        /// </summary>
        private void ExitGroupMenu()
        {
            // Nothing here checks whether the menu was open, so calling Exit on a menu that is
            // already collapsed simply sets the same value again.
            AImageGroupMenu.Visibility = Visibility.Collapsed;
            ATBkGroupSwitchWindow.Visibility = Visibility.Collapsed;
            ATBkGroupCloseWindow.Visibility = Visibility.Collapsed;
            ATBkGroupMyComputer.Visibility = Visibility.Collapsed;
            ATBkGroupRun.Visibility = Visibility.Collapsed;
            ATBkGroupShowDesktop.Visibility = Visibility.Collapsed;

        }

        //多媒体相关变量
        private void InitMediaMenu(int y)
        {
            // Shows the media menu at offset y with seven labels read from MediaMenu indices 0
            // through 6 in order, so the array needs at least seven entries.
            AImageMediaMenu.Visibility = Visibility.Visible;
            // Region arguments 0, 0, 120, 169; the last value falls between the group menu (121)
            // and the Windows menu (217), matching its label count of seven.
            AImageMediaMenu.Source = PublicFunction.GetPartImage(Position.imageAMediaMenuPath, 0, 0, 120, 169);
            AImageMediaMenu.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaPlayOrPause.Visibility = Visibility.Visible;
            // Play or pause takes entry 0, then stop 1, previous 2, next 3, volume up 4, volume
            // down 5 and mute 6.
            ATBkMediaPlayOrPause.Text = GlobalVariable.MediaMenu[0];
            ATBkMediaPlayOrPause.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaPlayOrPause.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaStop.Visibility = Visibility.Visible;
            ATBkMediaStop.Text = GlobalVariable.MediaMenu[1];
            ATBkMediaStop.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaStop.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaUpMusic.Visibility = Visibility.Visible;
            ATBkMediaUpMusic.Text = GlobalVariable.MediaMenu[2];
            ATBkMediaUpMusic.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaUpMusic.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaDownMusic.Visibility = Visibility.Visible;
            ATBkMediaDownMusic.Text = GlobalVariable.MediaMenu[3];
            ATBkMediaDownMusic.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaDownMusic.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaVolumePlus.Visibility = Visibility.Visible;
            ATBkMediaVolumePlus.Text = GlobalVariable.MediaMenu[4];
            ATBkMediaVolumePlus.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaVolumePlus.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaVolumeMinus.Visibility = Visibility.Visible;
            ATBkMediaVolumeMinus.Text = GlobalVariable.MediaMenu[5];
            ATBkMediaVolumeMinus.Margin = new Thickness(0, y, 0, 0);
            ATBkMediaVolumeMinus.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkMediaVolumeOff.Visibility = Visibility.Visible;
            ATBkMediaVolumeOff.Text = GlobalVariable.MediaMenu[6];
            ATBkMediaVolumeOff.Margin = new Thickness(0, y, 0, 0);
            // Volume off reads index 6, the last MediaMenu entry used.
            ATBkMediaVolumeOff.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA, GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG, GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
        }
        /// <summary>
        /// Collapses the media menu image and all seven media labels set by InitMediaMenu.
        /// </summary>
        private void ExitMediaMenu()
        {
            // As with the other Exit methods, text, brushes and margins remain from the last Init;
            // only visibility is changed.
            AImageMediaMenu.Visibility = Visibility.Collapsed;
            ATBkMediaPlayOrPause.Visibility = Visibility.Collapsed;
            ATBkMediaStop.Visibility = Visibility.Collapsed;
            ATBkMediaUpMusic.Visibility = Visibility.Collapsed;
            ATBkMediaDownMusic.Visibility = Visibility.Collapsed;
            ATBkMediaVolumePlus.Visibility = Visibility.Collapsed;
            ATBkMediaVolumeMinus.Visibility = Visibility.Collapsed;
            ATBkMediaVolumeOff.Visibility = Visibility.Collapsed;
            
        }
    }
}
