/*
 * Handles the macro editing controls of the main window: the three delay modes, the default-delay
 * and repeat-count boxes, inserting mouse-button rows, and moving or deleting rows of the macro
 * list. CListboxMacroData shows the photos collection, and edits change photos while the ListBox
 * is detached, then reattach it. The macro being edited is the slot, 0 to 19, whose
 * GlobalVariable.macroNameStr entry equals CTBkChoiceMacro's text. After a list edit that slot's
 * row of macroKeyPressStr is cleared and rebuilt from the list, then ArrayDataToMacroData and
 * Send_Macro_Data run for it. The mode flags choose the row limit for the mouse-key inserts.
 */
namespace DRARINIX
{
    using System;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using Microsoft.Win32;
    using System.Windows.Threading;
    using System.ServiceProcess;
    using System.Security.Principal;
    using Microsoft.Shell;
    using System.IO.Pipes;
    using System.Windows.Forms;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region ----CTBkChoiceRecordDelayMode----
        /// <summary>
        /// Selects record-delay mode: the recorder puts the measured time between two key events
        /// in a delay row. Image, delay box lock, label colours and flags change together, as in
        /// no-delay mode.
        /// </summary>
        private void CTBkChoiceRecordDelayMode_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            #region ----Choice----
            // Only the chosen mode's tick image stays visible and the other two are collapsed, so
            // after any of the three mode handlers exactly one tick shows.
            CImageChoiceRecordDelayMode.Visibility = Visibility.Visible;
            CImageChoiceDefaultDelayMode.Visibility = Visibility.Collapsed;
            CImageChoiceNonDelayMode.Visibility = Visibility.Collapsed;
            #endregion
            #region ----ModeInputCTBx----
            // The default-delay box is locked in this mode; the default-delay handler is the only
            // one here that unlocks it.
            CTBxInputDefaultDelay.IsReadOnly = true;
            #endregion
            #region ----ModeText----
            // The chosen label takes the ChangePage colour set and the other two take the Page
            // colour set. Color.FromArgb takes alpha, red, green and blue in that order, each as a
            // byte.
            CTBkChoiceRecordDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCSMacroModeColorA, GlobalVariable.ChangePageCSMacroModeColorR, GlobalVariable.ChangePageCSMacroModeColorG, GlobalVariable.ChangePageCSMacroModeColorB));
            CTBkChoiceDefaultDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            CTBkChoiceNonDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            #endregion
            #region ----ModeFlag----
            // The three flags are set together so that only one is true. The mouse-key insert
            // handlers test each flag in turn to choose their row limit.
            GlobalVariable.RecordDelayFlag = true;
            GlobalVariable.DefaultDelayFlag = false;
            GlobalVariable.NonDelayFlag = false;
            #endregion
            #region ----MacroType----
            // The first of the 20 names equal to the shown title gives the slot. With no match,
            // MacroType is left as it was, while the images, colours and flags above have already
            // changed.
            for (int i = 0; i < 20; i++)
            {
                if (CTBkChoiceMacro.Text == GlobalVariable.macroNameStr[i])
                {
                    GlobalVariable.MacroType[i] = 1;  // 1 = RecordDelay
                    break;
                }
            }
            #endregion

        }
        #endregion

        #region ----CTBkChoiceDefaultDelayMode----
        /// <summary>
        /// Selects default-delay mode: every delay row the recorder adds takes the value typed in
        /// CTBxInputDefaultDelay, so that box is the one mode that unlocks it.
        /// </summary>
        private void CTBkChoiceDefaultDelayMode_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            #region ----Choice----
            CImageChoiceRecordDelayMode.Visibility = Visibility.Collapsed;
            // The same tick, lock, colour, flag and slot steps as record-delay mode, with this
            // mode's image, label and flag chosen.
            CImageChoiceDefaultDelayMode.Visibility = Visibility.Visible;
            CImageChoiceNonDelayMode.Visibility = Visibility.Collapsed;
            #endregion
            #region ----ModeInputCTBx----
            // Unlocked only in this mode. What it accepts is filtered by this box's KeyDown
            // handler and clamped by its TextChanged handler.
            CTBxInputDefaultDelay.IsReadOnly = false;
            #endregion
            #region ----ModeText----
            CTBkChoiceRecordDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            CTBkChoiceDefaultDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCSMacroModeColorA, GlobalVariable.ChangePageCSMacroModeColorR, GlobalVariable.ChangePageCSMacroModeColorG, GlobalVariable.ChangePageCSMacroModeColorB));
            CTBkChoiceNonDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            #endregion
            #region ----ModeFlag----
            // DefaultDelayFlag is the only flag left true, so the inserts use the 99-row limit, as
            // in record-delay mode.
            GlobalVariable.RecordDelayFlag = false;
            GlobalVariable.DefaultDelayFlag = true;
            GlobalVariable.NonDelayFlag = false;
            #endregion
            #region ----MacroType----
            // Same slot search as record-delay mode; only the stored code differs.
            for (int i = 0; i < 20; i++)
            {
                if (CTBkChoiceMacro.Text == GlobalVariable.macroNameStr[i])
                {
                    GlobalVariable.MacroType[i] = 2;  // 2 = DefaultDelay
                    break;
                }
            }
            #endregion

        }
        #endregion

        #region ----CTBkChoiceNonDelayMode----
        /// <summary>
        /// Selects no-delay mode with the same steps as the other two modes: this tick shown,
        /// default-delay box locked, this label highlighted, NonDelayFlag the only flag set, and
        /// code 3 stored for the shown macro's slot. In this mode the mouse-key inserts allow a
        /// shorter list: 50 rows after a left-click insert, against 99 in the other modes.
        /// </summary>
        private void CTBkChoiceNonDelayMode_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            #region ----Choice----
            CImageChoiceRecordDelayMode.Visibility = Visibility.Collapsed;
            CImageChoiceDefaultDelayMode.Visibility = Visibility.Collapsed;
            CImageChoiceNonDelayMode.Visibility = Visibility.Visible;
            #endregion
            #region ----ModeInputCTBx----
            // Locked as in record-delay mode, so a value typed earlier stays shown but cannot be
            // edited.
            CTBxInputDefaultDelay.IsReadOnly = true;
            #endregion
            #region ----ModeText----
            CTBkChoiceRecordDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            CTBkChoiceDefaultDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCSMacroModeColorA, GlobalVariable.PageCSMacroModeColorR, GlobalVariable.PageCSMacroModeColorG, GlobalVariable.PageCSMacroModeColorB));
            CTBkChoiceNonDelayMode.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCSMacroModeColorA, GlobalVariable.ChangePageCSMacroModeColorR, GlobalVariable.ChangePageCSMacroModeColorG, GlobalVariable.ChangePageCSMacroModeColorB));
            #endregion
            #region ----ModeFlag----
            // With NonDelayFlag true, the mouse-key inserts compare against 50 or 49 rather than
            // 99 or 98.
            GlobalVariable.RecordDelayFlag = false;
            GlobalVariable.DefaultDelayFlag = false;
            GlobalVariable.NonDelayFlag = true;
            #endregion
            #region ----MacroType----
            // An unmatched title leaves every MacroType entry unchanged.
            for (int i = 0; i < 20; i++)
            {
                if (CTBkChoiceMacro.Text == GlobalVariable.macroNameStr[i])
                {
                    GlobalVariable.MacroType[i] = 3;  // 3 = NonDelay
                    break;
                }
            }
            #endregion

        }
        #endregion

        #region ----CTBxInputDefaultDelay----
        /// <summary>
        /// Only the top-row digit keys and the keypad digit keys get through, as in the cycle-count
        /// box.
        /// </summary>
        private void CTBxInputDefaultDelay_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Key.D0 to Key.D9 and Key.NumPad0 to Key.NumPad9 each run in order in the Key enum,
            // so the two range tests admit these twenty keys. Modifier keys held down are not
            // looked at.
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = false;
            }
            else
            {
                // The event is marked handled for every key outside both ranges.
                e.Handled = true;
            }
        }
        #endregion

        #region ----CTBxInputDefaultDelay----
        /// <summary>
        /// Keeps the default delay at most 255 while the user types. An emptied box is refilled
        /// with 10 by xTimer.
        /// </summary>
        private void CTBxInputDefaultDelay_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Records 1 for this box, so xTimer refills it when it is emptied.
            GlobalVariable.ChoiceTbxSelect = 1;
            // Empty text is neither parsed nor clamped. The handler starts xTimer and returns, so
            // the box stays empty until the timer acts.
            if (CTBxInputDefaultDelay.Text == "")
            {
                xTimer.Start();
                return;
            }
            else
            {
                int mDefaultDelay;
                string str = CTBxInputDefaultDelay.Text;
                // Text that is not a number, such as a digit key typed with Shift, is cleared, so
                // xTimer refills the box and no such delay reaches a macro step.
                if (!int.TryParse(str, out mDefaultDelay))
                {
                    // Clearing the text raises TextChanged again with empty text, which takes the
                    // branch above and starts xTimer. A digit string too long for int, such as
                    // 99999999999, also fails TryParse, so it is cleared rather than clamped.
                    CTBxInputDefaultDelay.Text = "";
                    return;
                }
                // Example: typing a digit that turns the text into a number above the maximum
                // makes mDefaultDelay greater than maxInputDefaultDelayInt, so the text is
                // replaced by maxInputDefaultDelayStr. That assignment raises this handler again,
                // which parses the maximum, finds it not greater, and stops.
                if (mDefaultDelay > GlobalVariable.maxInputDefaultDelayInt)
                {
                    CTBxInputDefaultDelay.Text = GlobalVariable.maxInputDefaultDelayStr;
                    // Select with length 0 at the end of the text puts the caret after the last
                    // digit with nothing selected, so further typing adds to the end.
                    CTBxInputDefaultDelay.Select(CTBxInputDefaultDelay.Text.Length, 0);
                }
            }
        }
        #endregion

        #region ----CTBxInputCycleCount----
        /// <summary>
        /// Same twenty-key filter as the default-delay box: top-row and keypad digits pass and
        /// every other key is marked handled.
        /// </summary>
        private void CTBxInputCycleCount_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region ----CTBxInputCycleCount----
        /// <summary>
        /// Keeps the repeat count within 0 to 255 while the user types, and stores it as the
        /// chosen macro's LoopCount.
        /// </summary>
        private void CTBxInputCycleCount_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Records 2 for this box, where the default-delay box records 1.
            GlobalVariable.ChoiceTbxSelect = 2;
            // Empty text is not parsed, and text that does not parse is left as it is. For empty
            // text the timer is started and the handler returns.
            if (CTBxInputCycleCount.Text == "")
            {
                xTimer.Start();
                return;
            }
            else
            {
                int mCycleCount;
                string str = CTBxInputCycleCount.Text;
                if (!int.TryParse(str, out mCycleCount))
                {
                    return;
                }
                // The bound is the literal 255 here rather than a GlobalVariable value. Setting
                // Text raises this handler again with "255", which stores and sends that count
                // before this call goes on and stores and sends it again below.
                if (mCycleCount > 255)
                {
                    CTBxInputCycleCount.Text = "255";
                    // Places the caret after the last digit, as in the default-delay box.
                    CTBxInputCycleCount.Select(CTBxInputCycleCount.Text.Length, 0);
                }
                // The count goes to the macro shown in CTBkChoiceMacro, which is then converted and
                // sent as after every other edit. With no macro chosen nothing is stored.
                for (int i = 0; i < 20; i++)
                {
                    if (CTBkChoiceMacro.Text == GlobalVariable.macroNameStr[i])
                    {
                        // LoopCount keeps the box text as typed, not the parsed number, so "007"
                        // is stored as "007" although it parses to 7.
                        GlobalVariable.LoopCount[i] = CTBxInputCycleCount.Text;
                        // Conversion runs before sending, both for the same slot, so what is sent
                        // includes the new count.
                        MacroDataProcess.ArrayDataToMacroData(i);
                        Send_Macro_Data(i);
                        break;
                    }
                }
            }
        }
        #endregion

        #region ----CTBkChoiceMouseEvent----
        private void CTBkChoiceMouseEvent_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The menu's image visibility decides the toggle: when collapsed, the mouse-event menu
            // is opened and the more-choice menu closed, so at most one of the two menus shows;
            // otherwise the click closes it.
            if (CImageMouseEventMenu.Visibility == Visibility.Collapsed)
            {
                InitInsertMouseEventMenu();
                ExitMoreChoiceMenu();
            }
            else
            {
                ExitInsertMouseEventMenu();
            }

        }
        #endregion

        #region ----CTBkInsertMouseLeftKey----
        private void CTBkInsertMouseLeftKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover highlight: a new foreground and a new background brush are built from the
            // ChangeInsertMouseKey colour components on each entry.
            CTBkInsertMouseLeftKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorA, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorR, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorG, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorB));
            CTBkInsertMouseLeftKey.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorA, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorR, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorG, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorB));
        }

        private void CTBkInsertMouseLeftKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkInsertMouseLeftKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.InsertMouseKeyAsMacroForegroundColorA, GlobalVariable.InsertMouseKeyAsMacroForegroundColorR, GlobalVariable.InsertMouseKeyAsMacroForegroundColorG, GlobalVariable.InsertMouseKeyAsMacroForegroundColorB));
            // Leave restores the normal foreground and sets a null background, which removes the
            // hover fill instead of painting a colour.
            CTBkInsertMouseLeftKey.Background = null;
        }

        private void CTBkInsertMouseLeftKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Starts false and is set true by any limit test that refuses. With no mode flag set,
            // no test runs and the insert goes ahead without a limit.
            bool InserCanlFlag = false;

            #region ----ExitMacroInsertMenu----
            // The menu is closed before the limit tests, so it closes whether or not the insert
            // happens.
            ExitInsertMouseEventMenu();
            #endregion

            #region ----Limit----
            if (GlobalVariable.RecordDelayFlag)
            {
                // Four rows are added, so the list may hold at most 95 rows beforehand. Example:
                // 95 rows gives 99, not more than 99, so the insert goes ahead and the list
                // reaches 99; 96 rows gives 100 and is refused.
                if ((CListboxMacroData.Items.Count + 4) > 99)
                {
                    InserCanlFlag = true;
                    // Passes the left-key refusal text to initOneLeftKey. The tests do not return,
                    // so every later flag test still runs.
                    initOneLeftKey(GlobalVariable.ShowCanNotInsertLeftMacro);
                }
            }
            if (GlobalVariable.DefaultDelayFlag)
            {
                if ((CListboxMacroData.Items.Count + 4) > 99)
                {
                    InserCanlFlag = true;
                    initOneLeftKey(GlobalVariable.ShowCanNotInsertLeftMacro);
                }
            }
            if (GlobalVariable.NonDelayFlag)
            {
                // Non-delay mode allows 46 rows beforehand: 46 plus 4 is 50 and passes, while 47
                // plus 4 is 51 and is refused.
                if ((CListboxMacroData.Items.Count + 4) > 50)
                {
                    InserCanlFlag = true;
                    initOneLeftKey(GlobalVariable.ShowCanNotInsertLeftMacro);
                }
            }
            #endregion

            #region ----InsertMacroLeftKey----
            if (InserCanlFlag == false)
            {
                // The selected index is read once, before any ItemsSource reset, because all four
                // inserts are placed relative to it.
                int selectedIndex = CListboxMacroData.SelectedIndex;
                // With no selected row nothing is inserted, yet the slot rebuild below still runs
                // and sends the unchanged list.
                if (selectedIndex > -1 && selectedIndex < CListboxMacroData.Items.Count)
                {
                    #region ----Insert----
                    #region ----Clock----
                    // Each Insert is bracketed by detaching and reattaching ItemsSource, so the
                    // ListBox rebuilds its items from photos and its rows match photos after every
                    // step.
                    CListboxMacroData.ItemsSource = null;
                    // The four rows go directly below the selection in the order clock, button
                    // down, clock, button up. Example: with row 2 selected the new rows become 3
                    // to 6, and the old row 3 moves to 7. Each clock row is named "10 ms" and uses
                    // the clock image path.
                    this.photos.Insert((selectedIndex + 1), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListClockPath, Name = "10 ms" });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----LeftDown----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 2), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListMousePath, Name = GlobalVariable.macroKeyPressMouseLeftDown });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----Clock----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 3), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListClockPath, Name = "10 ms" });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----LeftUp----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 4), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListMousePath, Name = GlobalVariable.macroKeyPressMouseLeftUp });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----Select----
                    // Selects the last row of the whole list, not the rows just inserted, and
                    // scrolls it into view.
                    CListboxMacroData.SelectedIndex = CListboxMacroData.Items.Count - 1;
                    CListboxMacroData.ScrollIntoView(CListboxMacroData.SelectedItem);
                    #endregion
                    #endregion
                }

                #region ----ItemData----
                Photo ph;
                string macroString = null;
                string macroTitle = CTBkChoiceMacro.Text;
                int selectedMacroKeyPress = -1;
                // The slot index starts at -1. If the title matches none of the 20 names, as after a
                // macro is deleted, no slot is rewritten or sent.
                for (int i = 0; i < 20; i++)
                {
                    if (macroTitle == GlobalVariable.macroNameStr[i])
                    {
                        selectedMacroKeyPress = i;
                        break;
                    }
                }
                if (selectedMacroKeyPress > -1)
                {
                    // All 256 entries of the slot's row are cleared first, so if the list has
                    // become shorter no earlier steps remain past its end.
                    for (int j = 0; j < 256; j++)
                    {
                        GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, j] = null;
                    }
                    // Each list row is written at its own index in the slot's row. The row has 256
                    // places, and the limits above stop this insert at 99 rows.
                    for (int i = 0; i < CListboxMacroData.Items.Count; i++)
                    {
                        ph = this.CListboxMacroData.Items[i] as Photo;
                        // Each step string is the last six characters of the row's image path
                        // followed by its Name, so a clock row becomes those six characters
                        // followed by "10 ms". FullPath must be at least six characters long or
                        // Substring throws.
                        macroString = ph.FullPath.Substring(ph.FullPath.Length - 6) + ph.Name;
                        GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, i] = macroString;
                    }
                    // The total delay is worked out from the rebuilt row, and the item count from
                    // the list, before conversion and sending.
                    CTBkTotalDelay.Text = MacroDataProcess.MacroTotalDelay(selectedMacroKeyPress, GlobalVariable.macroKeyPressStr);
                    CTBkTotalItem.Text = CListboxMacroData.Items.Count.ToString();
                    // ArrayDataToMacroData runs before Send_Macro_Data, both for the same slot, so
                    // what is sent comes from the row just rebuilt.
                    MacroDataProcess.ArrayDataToMacroData(selectedMacroKeyPress);
                    Send_Macro_Data(selectedMacroKeyPress);
                }
                #endregion
            }
            #endregion

        }
        #endregion

        #region ----CTBkInsertMouseRightKey----
        private void CTBkInsertMouseRightKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkInsertMouseRightKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorA, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorR, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorG, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorB));
            CTBkInsertMouseRightKey.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorA, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorR, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorG, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorB));
        }

        private void CTBkInsertMouseRightKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkInsertMouseRightKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.InsertMouseKeyAsMacroForegroundColorA, GlobalVariable.InsertMouseKeyAsMacroForegroundColorR, GlobalVariable.InsertMouseKeyAsMacroForegroundColorG, GlobalVariable.InsertMouseKeyAsMacroForegroundColorB));
            CTBkInsertMouseRightKey.Background = null;
        }

        /// <summary>
        /// Inserts a right-button press and release with the same steps as the left-key insert:
        /// close the menu, test the limit, insert four rows below the selection, then rebuild,
        /// convert and send the slot.
        /// </summary>
        private void CTBkInsertMouseRightKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            bool InserCanlFlag = false;

            #region ----ExitMacroInsertMenu----
            ExitInsertMouseEventMenu();
            #endregion

            #region ----Limit----
            if (GlobalVariable.RecordDelayFlag)
            {
                // The limit is 99 - 1, one row lower than for the left key. Example: 94 rows gives
                // 98 and passes; 95 rows gives 99, which is more than 98, and is refused.
                if ((CListboxMacroData.Items.Count + 4) > (99 - 1))
                {
                    InserCanlFlag = true;
                    // initOneLeftKey is called here too, but with the right-key refusal text.
                    initOneLeftKey(GlobalVariable.ShowCanNotInsertRightMacro);
                }
            }
            if (GlobalVariable.DefaultDelayFlag)
            {
                if ((CListboxMacroData.Items.Count + 4) > (99 - 1))
                {
                    InserCanlFlag = true;
                    initOneLeftKey(GlobalVariable.ShowCanNotInsertRightMacro);
                }
            }
            if (GlobalVariable.NonDelayFlag)
            {
                // Non-delay mode allows 45 rows beforehand: 45 plus 4 is 49 and passes, while 46
                // plus 4 is 50 and is refused.
                if ((CListboxMacroData.Items.Count + 4) > (50 - 1))
                {
                    InserCanlFlag = true;
                    initOneLeftKey(GlobalVariable.ShowCanNotInsertRightMacro);
                }
            }
            #endregion

            #region ----InsertMacroRightKey----
            if (InserCanlFlag == false)
            {
                int selectedIndex = CListboxMacroData.SelectedIndex;
                // As with the left key, no selected row means no rows are inserted, but the slot
                // is still rebuilt and sent.
                if (selectedIndex > -1 && selectedIndex < CListboxMacroData.Items.Count)
                {
                    #region ----Insert----
                    #region ----Clock----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 1), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListClockPath, Name = "10 ms" });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----RightDown----
                    CListboxMacroData.ItemsSource = null;
                    // The two button rows use the mouse image path and the names
                    // macroKeyPressMousRightDown and macroKeyPressMousRightUp.
                    this.photos.Insert((selectedIndex + 2), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListMousePath, Name = GlobalVariable.macroKeyPressMousRightDown });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----Clock----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 3), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListClockPath, Name = "10 ms" });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----RightUp----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 4), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListMousePath, Name = GlobalVariable.macroKeyPressMousRightUp });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----Select----
                    // The selection again moves to the last row of the list.
                    CListboxMacroData.SelectedIndex = CListboxMacroData.Items.Count - 1;
                    CListboxMacroData.ScrollIntoView(CListboxMacroData.SelectedItem);
                    #endregion
                    #endregion
                }

                #region ----ItemData----
                Photo ph;
                string macroString = null;
                string macroTitle = CTBkChoiceMacro.Text;
                int selectedMacroKeyPress = -1;
                // An unmatched title leaves the index at -1, so no slot is rewritten.
                for (int i = 0; i < 20; i++)
                {
                    if (macroTitle == GlobalVariable.macroNameStr[i])
                    {
                        selectedMacroKeyPress = i;
                        break;
                    }
                }
                if (selectedMacroKeyPress > -1)
                {
                    // Clearing the whole row before refilling it means the rebuilt steps come only
                    // from the current list.
                    for (int j = 0; j < 256; j++)
                    {
                        GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, j] = null;
                    }
                    for (int i = 0; i < CListboxMacroData.Items.Count; i++)
                    {
                        ph = this.CListboxMacroData.Items[i] as Photo;
                        // Built from the last six characters of the image path and the row's Name,
                        // as in the left-key insert.
                        macroString = ph.FullPath.Substring(ph.FullPath.Length - 6) + ph.Name;
                        GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, i] = macroString;
                    }
                    CTBkTotalDelay.Text = MacroDataProcess.MacroTotalDelay(selectedMacroKeyPress, GlobalVariable.macroKeyPressStr);
                    CTBkTotalItem.Text = CListboxMacroData.Items.Count.ToString();
                    MacroDataProcess.ArrayDataToMacroData(selectedMacroKeyPress);
                    Send_Macro_Data(selectedMacroKeyPress);
                }
                #endregion
            }
            #endregion

        }
        #endregion

        #region ----CTBkInsertMouseMiddleKey----
        private void CTBkInsertMouseMiddleKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkInsertMouseMiddleKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorA, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorR, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorG, GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorB));
            CTBkInsertMouseMiddleKey.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorA, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorR, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorG, GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorB));
        }

        private void CTBkInsertMouseMiddleKey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkInsertMouseMiddleKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.InsertMouseKeyAsMacroForegroundColorA, GlobalVariable.InsertMouseKeyAsMacroForegroundColorR, GlobalVariable.InsertMouseKeyAsMacroForegroundColorG, GlobalVariable.InsertMouseKeyAsMacroForegroundColorB));
            CTBkInsertMouseMiddleKey.Background = null;
        }

        /// <summary>
        /// Inserts the rows named macroKeyPressMouseWheelDown and macroKeyPressMouseWheelUp, with
        /// the same limits as the right-key insert: 98 rows in record-delay and default-delay
        /// modes, and 49 in non-delay mode.
        /// </summary>
        private void CTBkInsertMouseMiddleKey_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            bool InserCanlFlag = false;

            #region ----ExitMacroInsertMenu----
            ExitInsertMouseEventMenu();
            #endregion

            #region ----Limit----
            if (GlobalVariable.RecordDelayFlag)
            {
                // Example: 94 rows gives 98 and passes; 95 rows gives 99 and is refused.
                if ((CListboxMacroData.Items.Count + 4) > (99 - 1))
                {
                    InserCanlFlag = true;
                    // Passes the middle-key refusal text to initOneLeftKey.
                    initOneLeftKey(GlobalVariable.ShowCannotInsertMiddleMacro);
                }
            }
            if (GlobalVariable.DefaultDelayFlag)
            {
                if ((CListboxMacroData.Items.Count + 4) > (99 - 1))
                {
                    InserCanlFlag = true;
                    initOneLeftKey(GlobalVariable.ShowCannotInsertMiddleMacro);
                }
            }
            if (GlobalVariable.NonDelayFlag)
            {
                if ((CListboxMacroData.Items.Count + 4) > (50 - 1))
                {
                    InserCanlFlag = true;
                    initOneLeftKey(GlobalVariable.ShowCannotInsertMiddleMacro);
                }
            }
            #endregion

            #region ----InsertMacroMiddleKey----
            if (InserCanlFlag == false)
            {
                int selectedIndex = CListboxMacroData.SelectedIndex;
                // An index outside 0 to Count-1 skips the insert.
                if (selectedIndex > -1 && selectedIndex < CListboxMacroData.Items.Count)
                {
                    #region ----Insert----
                    #region ----Clock----
                    CListboxMacroData.ItemsSource = null;
                    // The first clock row directly follows the selected row, and the button rows
                    // and second clock follow it at offsets 2 to 4.
                    this.photos.Insert((selectedIndex + 1), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListClockPath, Name = "10 ms" });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----MiddleDown----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 2), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListMousePath, Name = GlobalVariable.macroKeyPressMouseWheelDown });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----Clock----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 3), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListClockPath, Name = "10 ms" });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----MiddleUp----
                    CListboxMacroData.ItemsSource = null;
                    this.photos.Insert((selectedIndex + 4), new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListMousePath, Name = GlobalVariable.macroKeyPressMouseWheelUp });
                    CListboxMacroData.ItemsSource = this.photos;
                    #endregion
                    #region ----Select----
                    CListboxMacroData.SelectedIndex = CListboxMacroData.Items.Count - 1;
                    CListboxMacroData.ScrollIntoView(CListboxMacroData.SelectedItem);
                    #endregion
                    #endregion
                }

                #region ----ItemData----
                Photo ph;
                string macroString = null;
                string macroTitle = CTBkChoiceMacro.Text;
                int selectedMacroKeyPress = -1;
                for (int i = 0; i < 20; i++)
                {
                    if (macroTitle == GlobalVariable.macroNameStr[i])
                    {
                        selectedMacroKeyPress = i;
                        break;
                    }
                }
                if (selectedMacroKeyPress > -1)
                {
                    for (int j = 0; j < 256; j++)
                    {
                        GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, j] = null;
                    }
                    for (int i = 0; i < CListboxMacroData.Items.Count; i++)
                    {
                        ph = this.CListboxMacroData.Items[i] as Photo;
                        macroString = ph.FullPath.Substring(ph.FullPath.Length - 6) + ph.Name;
                        GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, i] = macroString;
                    }
                    // The shown total delay and item count are refreshed after the rebuild, as in
                    // the other two insert handlers.
                    CTBkTotalDelay.Text = MacroDataProcess.MacroTotalDelay(selectedMacroKeyPress, GlobalVariable.macroKeyPressStr);
                    CTBkTotalItem.Text = CListboxMacroData.Items.Count.ToString();
                    MacroDataProcess.ArrayDataToMacroData(selectedMacroKeyPress);
                    Send_Macro_Data(selectedMacroKeyPress);
                }
                #endregion
            }
            #endregion

        }
        #endregion

        #region ----CTBkMacroItemUpMove----
        private void CTBkMacroItemUpMove_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover colour for the item handles: the foreground switches to the
            // ChangePageCMacroItemHandle components, and the leave handler puts back the
            // PageCMacroItemHandle ones.
            CTBkMacroItemUpMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCMacroItemHandleColorA,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorR,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorG,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorB));
        }

        private void CTBkMacroItemUpMove_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkMacroItemUpMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA,
                                                                GlobalVariable.PageCMacroItemHandleColorR,
                                                                GlobalVariable.PageCMacroItemHandleColorG,
                                                                GlobalVariable.PageCMacroItemHandleColorB));
        }

        private void CTBkMacroItemUpMove_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Read before ItemsSource is reset, since the move needs the original position.
            int selectedIndex = CListboxMacroData.SelectedIndex;
            Photo ph;
            string macroString = null;
            string macroTitle = CTBkChoiceMacro.Text;
            int selectedMacroKeyPress = -1;

            // The first row has nothing above it, so the test starts at index 1; no selection (-1)
            // is excluded too. Example: row 3 is removed and reinserted at 2, and the row that was
            // at 2 moves to 3, which swaps the two rows.
            if (selectedIndex > 0 && selectedIndex < CListboxMacroData.Items.Count)
            {
                Photo Item = this.CListboxMacroData.Items[selectedIndex] as Photo;
                CListboxMacroData.ItemsSource = null;
                this.photos.RemoveAt(selectedIndex);
                this.photos.Insert((selectedIndex - 1), Item);
                CListboxMacroData.ItemsSource = this.photos;
            }

            // The selection follows the moved row to its new index. When nothing moved, the
            // selection is left unchanged.
            if (selectedIndex > 0)
            {
                CListboxMacroData.SelectedIndex = selectedIndex - 1;
            }

            // The slot is rebuilt and sent even when nothing moved, for example after a click on
            // the first row.
            for (int i = 0; i < 20; i++)
            {
                if (macroTitle == GlobalVariable.macroNameStr[i])
                {
                    selectedMacroKeyPress = i;
                    break;
                }
            }
            if (selectedMacroKeyPress > -1)
            {
                for (int j = 0; j < 256; j++)
                {
                    GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, j] = null;
                }
                for (int i = 0; i < CListboxMacroData.Items.Count; i++)
                {
                    ph = this.CListboxMacroData.Items[i] as Photo;
                    macroString = ph.FullPath.Substring(ph.FullPath.Length - 6) + ph.Name;
                    GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, i] = macroString;
                }
                // The row count is unchanged by a move, so the totals shown are not refreshed
                // here.
                MacroDataProcess.ArrayDataToMacroData(selectedMacroKeyPress);
                Send_Macro_Data(selectedMacroKeyPress);
            }
        }
        #endregion

        #region ----CTBKMacroDelteItem----
        private void CTBKMacroDelteItem_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBKMacroDelteItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCMacroItemHandleColorA,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorR,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorG,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorB));
        }

        private void CTBKMacroDelteItem_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBKMacroDelteItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA,
                                                                GlobalVariable.PageCMacroItemHandleColorR,
                                                                GlobalVariable.PageCMacroItemHandleColorG,
                                                                GlobalVariable.PageCMacroItemHandleColorB));
        }

        /// <summary>
        /// Deletes the selected row, then rebuilds the slot from what is left and sends it.
        /// </summary>
        private void CTBKMacroDelteItem_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            int selectedIndex = CListboxMacroData.SelectedIndex;

            #region ----Delete----
            // Only a selected row is removed, and the ItemsSource reset keeps the ListBox in step
            // with photos.
            if (selectedIndex > -1)
            {
                CListboxMacroData.ItemsSource = null;
                this.photos.RemoveAt(selectedIndex);
                CListboxMacroData.ItemsSource = this.photos;
            }
            #endregion

            // After the removal the last row is selected. For an empty list, Count - 1 is -1,
            // which leaves nothing selected.
            CListboxMacroData.SelectedIndex = CListboxMacroData.Items.Count - 1;
            CListboxMacroData.ScrollIntoView(CListboxMacroData.SelectedItem);

            #region ----MacroData----
            Photo ph;
            string macroString = null;
            string macroTitle = CTBkChoiceMacro.Text;
            int selectedMacroKeyPress = -1;
            for (int i = 0; i < 20; i++)
            {
                if (macroTitle == GlobalVariable.macroNameStr[i])
                {
                    selectedMacroKeyPress = i;
                    break;
                }
            }
            if (selectedMacroKeyPress > -1)
            {
                for (int j = 0; j < 256; j++)
                {
                    GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, j] = null;
                }
                // With one row fewer the rebuilt row is one entry shorter, and the clear above
                // removes the entry left past the end.
                for (int i = 0; i < CListboxMacroData.Items.Count; i++)
                {
                    ph = this.CListboxMacroData.Items[i] as Photo;
                    macroString = ph.FullPath.Substring(ph.FullPath.Length - 6) + ph.Name;
                    GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, i] = macroString;
                }
                // The item count shown is refreshed from the list after the delete.
                CTBkTotalItem.Text = CListboxMacroData.Items.Count.ToString();
                MacroDataProcess.ArrayDataToMacroData(selectedMacroKeyPress);
                Send_Macro_Data(selectedMacroKeyPress);
            }
            #endregion
        }
        #endregion

        #region ----CTBkMacroItemDownMove----
        private void CTBkMacroItemDownMove_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkMacroItemDownMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCMacroItemHandleColorA,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorR,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorG,
                                                                GlobalVariable.ChangePageCMacroItemHandleColorB));
        }

        private void CTBkMacroItemDownMove_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkMacroItemDownMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA,
                                                                GlobalVariable.PageCMacroItemHandleColorR,
                                                                GlobalVariable.PageCMacroItemHandleColorG,
                                                                GlobalVariable.PageCMacroItemHandleColorB));
        }

        private void CTBkMacroItemDownMove_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            int selectedIndex = CListboxMacroData.SelectedIndex;
            Photo ph;
            string macroString = null;
            string macroTitle = CTBkChoiceMacro.Text;
            int selectedMacroKeyPress = -1;

            // The last row cannot move down, and no selection (-1) is excluded. Example: in a
            // 5-row list, row 1 is removed and reinserted at 2, so it swaps with the row below it.
            if (selectedIndex > -1 && selectedIndex < CListboxMacroData.Items.Count - 1)
            {
                Photo Item = this.CListboxMacroData.Items[selectedIndex] as Photo;
                CListboxMacroData.ItemsSource = null;
                this.photos.RemoveAt(selectedIndex);
                this.photos.Insert((selectedIndex + 1), Item);
                CListboxMacroData.ItemsSource = this.photos;
            }

            // Compares against the count after any move. With no selection and a non-empty list,
            // -1 is below Count - 1, so row 0 becomes selected though nothing moved; with an empty
            // list -1 is not below -1 and nothing changes.
            if (selectedIndex < CListboxMacroData.Items.Count - 1)
            {
                CListboxMacroData.SelectedIndex = selectedIndex + 1;
            }

            // As with the up move, the slot is rebuilt and sent whether or not a row moved.
            for (int i = 0; i < 20; i++)
            {
                if (macroTitle == GlobalVariable.macroNameStr[i])
                {
                    selectedMacroKeyPress = i;
                    break;
                }
            }
            if (selectedMacroKeyPress > -1)
            {
                for (int j = 0; j < 256; j++)
                {
                    GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, j] = null;
                }
                for (int i = 0; i < CListboxMacroData.Items.Count; i++)
                {
                    ph = this.CListboxMacroData.Items[i] as Photo;
                    macroString = ph.FullPath.Substring(ph.FullPath.Length - 6) + ph.Name;
                    GlobalVariable.macroKeyPressStr[selectedMacroKeyPress, i] = macroString;
                }
                MacroDataProcess.ArrayDataToMacroData(selectedMacroKeyPress);
                Send_Macro_Data(selectedMacroKeyPress);
            }
        }
        #endregion

        #region ----CTBkMacroMoreChoice----
        private void CTBkMacroMoreChoice_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkMacroMoreChoice.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCMacroItemHandleColorA,
                                                               GlobalVariable.ChangePageCMacroItemHandleColorR,
                                                               GlobalVariable.ChangePageCMacroItemHandleColorG,
                                                               GlobalVariable.ChangePageCMacroItemHandleColorB));
        }

        private void CTBkMacroMoreChoice_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkMacroMoreChoice.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroItemHandleColorA,
                                                                GlobalVariable.PageCMacroItemHandleColorR,
                                                                GlobalVariable.PageCMacroItemHandleColorG,
                                                                GlobalVariable.PageCMacroItemHandleColorB));
        }

        private void CTBkMacroMoreChoice_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Mirror of the mouse-event toggle: opening this menu closes the mouse-event menu, so
            // at most one of the two shows, and a click while it is open closes it.
            if (CImageMoreChoiceMenu.Visibility == Visibility.Collapsed)
            {
                InitMoreChoiceMenu();
                ExitInsertMouseEventMenu();
            }
            else
            {
                ExitMoreChoiceMenu();
            }
        }
        #endregion

        #region ----CTBkInserMacrotItem----
        private void CTBkInserMacrotItem_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover for this menu entry sets both a foreground and a background brush from the
            // ChangeMacroMoreHandle colour components.
            CTBkInserMacrotItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleForegroundColorA,
                                                                GlobalVariable.ChangeMacroMoreHandleForegroundColorR,
                                                                GlobalVariable.ChangeMacroMoreHandleForegroundColorG,
                                                                GlobalVariable.ChangeMacroMoreHandleForegroundColorB));
            CTBkInserMacrotItem.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleBackgroundColorA,
                                                                GlobalVariable.ChangeMacroMoreHandleBackgroundColorR,
                                                                GlobalVariable.ChangeMacroMoreHandleBackgroundColorG,
                                                                GlobalVariable.ChangeMacroMoreHandleBackgroundColorB));
        }

        private void CTBkInserMacrotItem_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            CTBkInserMacrotItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA,
                                                                GlobalVariable.MacroMoreHandleForegroundColorR,
                                                                GlobalVariable.MacroMoreHandleForegroundColorG,
                                                                GlobalVariable.MacroMoreHandleForegroundColorB));
            // A null background on leave removes the hover fill, and the foreground returns to the
            // MacroMoreHandle colour.
            CTBkInserMacrotItem.Background = null;
        }
        #endregion
    }
}
