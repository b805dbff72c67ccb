/*
 * Shows, hides, enables and disables the macro page of the main window and its popup menus,
 * without touching any macro data. EnableMacroControl and DisenbleMacroControl are mirror images
 * over the same set of macro controls: one switches them on with their normal colours, the other
 * switches them off with the Disable-prefixed colours. ExitMacroPage hides the whole page together
 * with the four top tabs. Each popup menu has an Init method and an Exit method: Init makes the
 * menu visible, loads its background through PublicFunction.GetPartImage with a path from
 * Position, and sets labels and brushes from GlobalVariable, while Exit only hides the menu. All
 * colours, labels and image paths come from GlobalVariable and Position statics.
 */
namespace DRARINIX
{
    //WPF命名空间
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.ServiceProcess;

    using Microsoft.Win32;
    using System.Windows.Threading;
    using System.IO.Ports;
    
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Turns on each macro control that DisenbleMacroControl turns off, in the same order and
        /// with the same colour groups. A control added to one method needs matching lines in the
        /// other, or it can be left stuck in one state. CTBkNewBuildMacro and CTBkLoadMacro are not
        /// touched by either method, so their state never changes here.
        /// </summary>
        public void EnableMacroControl()
        {
            //更换前景颜色
            this.CTBkChoiceMacro.IsEnabled = true;
            // Color.FromArgb takes bytes in alpha, red, green, blue order, so the four
            // GlobalVariable fields go in that order. A new brush is built on every call. Choosing
            // a macro has its own colour set, separate from the other macro actions.
            this.CTBkChoiceMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCChoiceMacroColorA, GlobalVariable.PageCChoiceMacroColorR, GlobalVariable.PageCChoiceMacroColorG, GlobalVariable.PageCChoiceMacroColorB));
            // Delete, rename and save all share the PageCMacro colour set.
            this.CTBkDeletMacro.IsEnabled = true;
            this.CTBkDeletMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
            this.CTBkRenameMacro.IsEnabled = true;
            this.CTBkRenameMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));
            this.CTBkSaveMacro.IsEnabled = true;
            this.CTBkSaveMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA, GlobalVariable.PageCMacroColorR, GlobalVariable.PageCMacroColorG, GlobalVariable.PageCMacroColorB));

            // Start and stop recording share the StartOrStop colour set and are both enabled
            // together; choosing which of the two fits the current recording state is left to the
            // callers.
            this.CTBkStartRecord.IsEnabled = true;
            this.CTBkStartRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCStartOrStopMacroColorA, GlobalVariable.PageCStartOrStopMacroColorR, GlobalVariable.PageCStartOrStopMacroColorG, GlobalVariable.PageCStartOrStopMacroColorB));
            this.CTBkStopRecord.IsEnabled = true;
            this.CTBkStopRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCStartOrStopMacroColorA, GlobalVariable.PageCStartOrStopMacroColorR, GlobalVariable.PageCStartOrStopMacroColorG, GlobalVariable.PageCStartOrStopMacroColorB));

            // The five per-item controls (mouse event, move up, delete item, move down, more
            // choice) share the ItemHandle colour set.
            this.CTBkChoiceMouseEvent.IsEnabled = true;
            this.CTBkChoiceMouseEvent.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
            this.CTBkMacroItemUpMove.IsEnabled = true;
            this.CTBkMacroItemUpMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
            this.CTBKMacroDelteItem.IsEnabled = true;
            this.CTBKMacroDelteItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
            this.CTBkMacroItemDownMove.IsEnabled = true;
            this.CTBkMacroItemDownMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
            this.CTBkMacroMoreChoice.IsEnabled = true;
            this.CTBkMacroMoreChoice.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA, GlobalVariable.PageCMacroItemHandleColorR, GlobalVariable.PageCMacroItemHandleColorG, GlobalVariable.PageCMacroItemHandleColorB));
        }

        /// <summary>
        /// Disables the same controls as EnableMacroControl, with the same grouping but the
        /// Disable-prefixed colour fields. IsEnabled false and the colour source are the only
        /// differences between the two methods.
        /// </summary>
        private void DisenbleMacroControl()
        {
            //更换前景颜色
            this.CTBkChoiceMacro.IsEnabled = false;
            // Setting IsEnabled to false stops the control from taking input. The foreground is
            // swapped as well because that swap is what shows the user the control is off.
            this.CTBkChoiceMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCChoiceMacroColorA, GlobalVariable.DisablePageCChoiceMacroColorR, GlobalVariable.DisablePageCChoiceMacroColorG, GlobalVariable.DisablePageCChoiceMacroColorB));
            this.CTBkDeletMacro.IsEnabled = false;
            this.CTBkDeletMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA, GlobalVariable.DisablePageCMacroColorR, GlobalVariable.DisablePageCMacroColorG, GlobalVariable.DisablePageCMacroColorB));
            this.CTBkRenameMacro.IsEnabled = false;
            this.CTBkRenameMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA, GlobalVariable.DisablePageCMacroColorR, GlobalVariable.DisablePageCMacroColorG, GlobalVariable.DisablePageCMacroColorB));
            this.CTBkSaveMacro.IsEnabled = false;
            this.CTBkSaveMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA, GlobalVariable.DisablePageCMacroColorR, GlobalVariable.DisablePageCMacroColorG, GlobalVariable.DisablePageCMacroColorB));

            // Both recording controls are disabled together, just as they are enabled together.
            this.CTBkStartRecord.IsEnabled = false;
            this.CTBkStartRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCStartOrStopMacroColorA, GlobalVariable.DisablePageCStartOrStopMacroColorR, GlobalVariable.DisablePageCStartOrStopMacroColorG, GlobalVariable.DisablePageCStartOrStopMacroColorB));
            this.CTBkStopRecord.IsEnabled = false;
            this.CTBkStopRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCStartOrStopMacroColorA, GlobalVariable.DisablePageCStartOrStopMacroColorR, GlobalVariable.DisablePageCStartOrStopMacroColorG, GlobalVariable.DisablePageCStartOrStopMacroColorB));

            // The per-item controls take the Disable ItemHandle colours, matching the grouping
            // used in EnableMacroControl.
            this.CTBkChoiceMouseEvent.IsEnabled = false;
            this.CTBkChoiceMouseEvent.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA, GlobalVariable.DisablePageCMacroItemHandleColorR, GlobalVariable.DisablePageCMacroItemHandleColorG, GlobalVariable.DisablePageCMacroItemHandleColorB));
            this.CTBkMacroItemUpMove.IsEnabled = false;
            this.CTBkMacroItemUpMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA, GlobalVariable.DisablePageCMacroItemHandleColorR, GlobalVariable.DisablePageCMacroItemHandleColorG, GlobalVariable.DisablePageCMacroItemHandleColorB));
            this.CTBKMacroDelteItem.IsEnabled = false;
            this.CTBKMacroDelteItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA, GlobalVariable.DisablePageCMacroItemHandleColorR, GlobalVariable.DisablePageCMacroItemHandleColorG, GlobalVariable.DisablePageCMacroItemHandleColorB));
            this.CTBkMacroItemDownMove.IsEnabled = false;
            this.CTBkMacroItemDownMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA, GlobalVariable.DisablePageCMacroItemHandleColorR, GlobalVariable.DisablePageCMacroItemHandleColorG, GlobalVariable.DisablePageCMacroItemHandleColorB));
            this.CTBkMacroMoreChoice.IsEnabled = false;
            this.CTBkMacroMoreChoice.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA, GlobalVariable.DisablePageCMacroItemHandleColorR, GlobalVariable.DisablePageCMacroItemHandleColorG, GlobalVariable.DisablePageCMacroItemHandleColorB));
        }

        /// <summary>
        /// Hides the macro page: its frame, labels, macro list, item list, delay-mode options,
        /// cycle-count box and inline mouse-event menu, and then the four top tabs. Only Visibility
        /// changes; enabled state, text and list items stay as they are, so coming back to the page
        /// shows the old values unless other code resets them. Hidden, unlike Collapsed, keeps each
        /// element's layout space, so the hidden layout does not shift.
        /// </summary>
        public void ExitMacroPage()
        {
            // The page background image goes first, followed by the title-bar minimise and close
            // pieces.
            this.CImage.Visibility = Visibility.Hidden;

            this.CImageMin.Visibility = Visibility.Hidden;
            this.CTBkMin.Visibility = Visibility.Hidden;
            this.CImageClose.Visibility = Visibility.Hidden;
            this.CTBkClose.Visibility = Visibility.Hidden;
            this.CTBkShowPageC.Visibility = Visibility.Hidden;
            this.CTBkShowMacroKey.Visibility = Visibility.Hidden;
            this.CTBkShowTotalDelay.Visibility = Visibility.Hidden;
            this.CTBkShowTotalItem.Visibility = Visibility.Hidden;
            this.CTBkShowMacroDelayMode.Visibility = Visibility.Hidden;
            this.CTBkShowMacroCycleCount.Visibility = Visibility.Hidden;
            this.CTBkShowInsertMouseEvent.Visibility = Visibility.Hidden;
            this.CTBkChoiceMacro.Visibility = Visibility.Hidden;
            this.CTBkNewBuildMacro.Visibility = Visibility.Hidden;
            this.CTBkDeletMacro.Visibility = Visibility.Hidden;
            this.CTBkRenameMacro.Visibility = Visibility.Hidden;
            this.CTBkLoadMacro.Visibility = Visibility.Hidden;
            this.CTBkSaveMacro.Visibility = Visibility.Hidden;
            // The macro data and macro list boxes are only hidden, so their items are still there
            // when the page is shown again.
            this.CListboxMacroData.Visibility = Visibility.Hidden;
            this.CTBkTotalDelay.Visibility = Visibility.Hidden;
            this.CTBkTotalItem.Visibility = Visibility.Hidden;
            this.CTBkStartRecord.Visibility = Visibility.Hidden;
            this.CTBkStopRecord.Visibility = Visibility.Hidden;
            this.CListboxMacroList.Visibility = Visibility.Hidden;
            this.CImageChoiceRecordDelayMode.Visibility = Visibility.Hidden;
            this.CTBkChoiceRecordDelayMode.Visibility = Visibility.Hidden;
            this.CImageChoiceDefaultDelayMode.Visibility = Visibility.Hidden;
            this.CTBkChoiceDefaultDelayMode.Visibility = Visibility.Hidden;
            // The default delay and cycle count input boxes keep whatever text was typed in them
            // while hidden.
            this.CTBxInputDefaultDelay.Visibility = Visibility.Hidden;
            this.CImageChoiceNonDelayMode.Visibility = Visibility.Hidden;
            this.CTBkChoiceNonDelayMode.Visibility = Visibility.Hidden;
            this.CTBxInputCycleCount.Visibility = Visibility.Hidden;
            this.CTBkChoiceMouseEvent.Visibility = Visibility.Hidden;
            // The mouse-event popup and its three entries are hidden here as well, the same
            // elements that ExitInsertMouseEventMenu hides, so a menu left open does not stay on
            // screen after leaving the page.
            this.CImageMouseEventMenu.Visibility = Visibility.Hidden;
            this.CTBkInsertMouseLeftKey.Visibility = Visibility.Hidden;
            this.CTBkInsertMouseRightKey.Visibility = Visibility.Hidden;
            this.CTBkInsertMouseMiddleKey.Visibility = Visibility.Hidden;
            this.CTBkMacroItemUpMove.Visibility = Visibility.Hidden;
            this.CTBKMacroDelteItem.Visibility = Visibility.Hidden;
            this.CTBkMacroItemDownMove.Visibility = Visibility.Hidden;
            this.CTBkMacroMoreChoice.Visibility = Visibility.Hidden;

            // The Set, Performance, Advance and Macro tab labels are hidden last. Whatever code
            // shows the next page has to make its own controls visible again.
            this.CTBkSet.Visibility = Visibility.Hidden;
            this.CTBkPerformance.Visibility = Visibility.Hidden;
            this.CTBkAdvance.Visibility = Visibility.Hidden;
            this.CTBkMacro.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Opens the small dialog that serves for both renaming a macro and changing a delay. The
        /// same text box and OK/Cancel pair serve both uses, and the caller decides which one
        /// applies. Each open empties the text box, so input from an earlier open does not carry
        /// over. ExitRenameOrTimeMenu closes it.
        /// </summary>
        private void InitRenameOrTimeMenu()
        {
            this.CImageRenameOrTime.Visibility = Visibility.Visible;
            // The background is loaded by passing the Position path and the numbers 0, 0, 400, 300
            // to PublicFunction.GetPartImage. Every menu image in this file uses the same pattern:
            // origin zero and a size for that image.
            this.CImageRenameOrTime.Source = PublicFunction.GetPartImage(Position.CImageRenameOrUpdateTimeMenuPath, 0, 0, 400, 300);

            this.CTBkRenameOrTimeMin.Visibility = Visibility.Visible;
            // The minimise and close images are both loaded at 30 by 25, and their clickable text
            // parts are made visible.
            this.CImageRenameOrTimeMin.Source = PublicFunction.GetPartImage(Position.CImageRenameOrUpdateTimeMenuMinPath, 0, 0, 30, 25);

            this.CTBkRenameOrTimeClose.Visibility = Visibility.Visible;
            this.CImageRenameOrTimeClose.Source = PublicFunction.GetPartImage(Position.CImageRenameOrUpdateTimeClosePath, 0, 0, 30, 25);

            this.CTBxRenameOrTime.Visibility = Visibility.Visible;
            // This clearing matters because ExitRenameOrTimeMenu only hides the box; without it,
            // the last name or delay entered would show up on the next open.
            this.CTBxRenameOrTime.Text = "";
            // The input text uses the Display colour set, which is separate from the one shared by
            // the OK and Cancel buttons.
            this.CTBxRenameOrTime.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisplayRenameMacroOrUpdateDelayColorA, GlobalVariable.DisplayRenameMacroOrUpdateDelayColorR, GlobalVariable.DisplayRenameMacroOrUpdateDelayColorG, GlobalVariable.DisplayRenameMacroOrUpdateDelayColorB));

            this.CTBkRenameOrTimeOK.Visibility = Visibility.Visible;
            // OK and Cancel get their labels again on every open and share one colour set.
            this.CTBkRenameOrTimeOK.Text = GlobalVariable.RenameOrUpdateTimeMenuOKStr;
            this.CTBkRenameOrTimeOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.RenameMacroOrUpdateDelayColorA, GlobalVariable.RenameMacroOrUpdateDelayColorR, GlobalVariable.RenameMacroOrUpdateDelayColorG, GlobalVariable.RenameMacroOrUpdateDelayColorB));
            this.CTBkRenameOrTimeCancel.Visibility = Visibility.Visible;
            this.CTBkRenameOrTimeCancel.Text = GlobalVariable.RenameOrUpdateTimeMenuCancelStr;
            this.CTBkRenameOrTimeCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.RenameMacroOrUpdateDelayColorA, GlobalVariable.RenameMacroOrUpdateDelayColorR, GlobalVariable.RenameMacroOrUpdateDelayColorG, GlobalVariable.RenameMacroOrUpdateDelayColorB));
        }

        /// <summary>
        /// Hides all eight elements of the rename/delay dialog without clearing them.
        /// CTBxRenameOrTime.Text can still be read after this call, until the next
        /// InitRenameOrTimeMenu empties it.
        /// </summary>
        private void ExitRenameOrTimeMenu()
        {
            this.CImageRenameOrTime.Visibility = Visibility.Hidden;
            this.CImageRenameOrTimeMin.Visibility = Visibility.Hidden;
            this.CImageRenameOrTimeClose.Visibility = Visibility.Hidden;
            this.CTBkRenameOrTimeMin.Visibility = Visibility.Hidden;
            this.CTBkRenameOrTimeClose.Visibility = Visibility.Hidden;
            this.CTBxRenameOrTime.Visibility = Visibility.Hidden;
            this.CTBkRenameOrTimeOK.Visibility = Visibility.Hidden;
            this.CTBkRenameOrTimeCancel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the 158 by 73 popup with three entries for inserting a left, right or middle mouse
        /// key into the macro. All three entries share one foreground colour.
        /// ExitInsertMouseEventMenu and ExitMacroPage both hide these same elements.
        /// </summary>
        private void InitInsertMouseEventMenu()
        {
            this.CImageMouseEventMenu.Visibility = Visibility.Visible;
            this.CImageMouseEventMenu.Source = PublicFunction.GetPartImage(Position.CImageInsertMouseEventMenuPath, 0, 0, 158, 73);


            // Each entry gets its label again on every open, so a change to the GlobalVariable
            // string appears the next time the menu opens.
            this.CTBkInsertMouseLeftKey.Visibility = Visibility.Visible;
            this.CTBkInsertMouseLeftKey.Text = GlobalVariable.MacroInsertMouseLeftKeyStr;
            this.CTBkInsertMouseLeftKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.InsertMouseKeyAsMacroForegroundColorA, GlobalVariable.InsertMouseKeyAsMacroForegroundColorR, GlobalVariable.InsertMouseKeyAsMacroForegroundColorG, GlobalVariable.InsertMouseKeyAsMacroForegroundColorB));

            this.CTBkInsertMouseRightKey.Visibility = Visibility.Visible;
            this.CTBkInsertMouseRightKey.Text = GlobalVariable.MacroInsertMouseRightKeyStr;
            this.CTBkInsertMouseRightKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.InsertMouseKeyAsMacroForegroundColorA, GlobalVariable.InsertMouseKeyAsMacroForegroundColorR, GlobalVariable.InsertMouseKeyAsMacroForegroundColorG, GlobalVariable.InsertMouseKeyAsMacroForegroundColorB));

            this.CTBkInsertMouseMiddleKey.Visibility = Visibility.Visible;
            this.CTBkInsertMouseMiddleKey.Text = GlobalVariable.MacroInsertMouseMiddleKeyStr;
            this.CTBkInsertMouseMiddleKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.InsertMouseKeyAsMacroForegroundColorA, GlobalVariable.InsertMouseKeyAsMacroForegroundColorR, GlobalVariable.InsertMouseKeyAsMacroForegroundColorG, GlobalVariable.InsertMouseKeyAsMacroForegroundColorB));
        }
        
        /// <summary>
        /// Only hides the popup and its three entries; their text and colour are left alone, since
        /// the next InitInsertMouseEventMenu sets them again anyway.
        /// </summary>
        private void ExitInsertMouseEventMenu()
        {
            this.CImageMouseEventMenu.Visibility = Visibility.Hidden;
            this.CTBkInsertMouseLeftKey.Visibility = Visibility.Hidden;
            this.CTBkInsertMouseRightKey.Visibility = Visibility.Hidden;
            this.CTBkInsertMouseMiddleKey.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the 109 by 97 popup with insert, copy, cut and paste entries for macro items. The
        /// four entries share the MacroMoreHandle colour set, and their labels are set again on
        /// every open.
        /// </summary>
        private void InitMoreChoiceMenu()
        {
            this.CImageMoreChoiceMenu.Visibility = Visibility.Visible;
            this.CImageMoreChoiceMenu.Source = PublicFunction.GetPartImage(Position.CImageMoreChoiceMenuPath, 0, 0, 109, 97);

            // The entries are set up in the same order that ExitMoreChoiceMenu hides them: insert,
            // copy, cut, paste.
            this.CTBkInserMacrotItem.Visibility = Visibility.Visible;
            this.CTBkInserMacrotItem.Text = GlobalVariable.MacroInsertMacroItem;
            this.CTBkInserMacrotItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA, GlobalVariable.MacroMoreHandleForegroundColorR, GlobalVariable.MacroMoreHandleForegroundColorG, GlobalVariable.MacroMoreHandleForegroundColorB));

            this.CTBkCopyMacroItem.Visibility = Visibility.Visible;
            this.CTBkCopyMacroItem.Text = GlobalVariable.MacroCopyMacroItem;
            this.CTBkCopyMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA, GlobalVariable.MacroMoreHandleForegroundColorR, GlobalVariable.MacroMoreHandleForegroundColorG, GlobalVariable.MacroMoreHandleForegroundColorB));

            this.CTBkCutMacroItem.Visibility = Visibility.Visible;
            this.CTBkCutMacroItem.Text = GlobalVariable.MacroCutMacroItem;
            this.CTBkCutMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA, GlobalVariable.MacroMoreHandleForegroundColorR, GlobalVariable.MacroMoreHandleForegroundColorG, GlobalVariable.MacroMoreHandleForegroundColorB));

            this.CTBkPasteMacroItem.Visibility = Visibility.Visible;
            this.CTBkPasteMacroItem.Text = GlobalVariable.MacroPasteMacroItem;
            this.CTBkPasteMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA, GlobalVariable.MacroMoreHandleForegroundColorR, GlobalVariable.MacroMoreHandleForegroundColorG, GlobalVariable.MacroMoreHandleForegroundColorB));
        }

        /// <summary>
        /// Hides the more-choice popup and its four entries. It is the only method here that hides
        /// this popup, so no other method in this file closes it.
        /// </summary>
        private void ExitMoreChoiceMenu()
        {
            this.CImageMoreChoiceMenu.Visibility = Visibility.Hidden;
            this.CTBkInserMacrotItem.Visibility = Visibility.Hidden;
            this.CTBkCopyMacroItem.Visibility = Visibility.Hidden;
            this.CTBkCutMacroItem.Visibility = Visibility.Hidden;
            this.CTBkPasteMacroItem.Visibility = Visibility.Hidden;
        }
    }
}
