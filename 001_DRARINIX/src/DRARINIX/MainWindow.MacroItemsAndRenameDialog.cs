/*
 * Handles the main window's mouse and key events for editing macros. It covers starting a
 * recording with global keyboard hooks, copying, cutting and pasting macro steps, the shared
 * rename-or-delay dialog, and the title-bar page buttons. Most handlers find the active macro slot
 * by matching CTBkChoiceMacro.Text against the 20 entries of GlobalVariable.macroNameStr. The step
 * list shows the photos collection, and EListboxDataItem acts as a one-item clipboard. After any
 * step edit, the visible list is written back into that slot's row of macroKeyPressStr, then
 * converted by MacroDataProcess.ArrayDataToMacroData and sent with Send_Macro_Data.
 */
using System.ServiceProcess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Windows.Threading;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts recording into the macro named in CTBkChoiceMacro. It finds the slot, selects its
        /// entry in the macro list, refuses if the step list is already at its size limit, and
        /// otherwise starts the key-down and key-up hooks. It locks the editing and page controls
        /// only when both hooks report that they started.
        /// </summary>
        private void CTBkInserMacrotItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitMoreChoiceMenu();               // 退出巨集路徑選單
            int index;                          // 巨集路徑索引
            // moreMacro starts at 0, so a shown name that matches none of the 20 stored names
            // falls back to macro slot 0 rather than stopping.
            int moreMacro = 0;
            string key = CTBkChoiceMacro.Text;  // 檢測當前巨集選單顯示巨集編號

            for (int j = 0; j < 20; j++)        // 使用當前巨集選單顯示巨集編號解析到巨集編號索引
            {
                if(key == GlobalVariable.macroNameStr[j])
                {
                    moreMacro = j;
                    break;
                }
            }

            // MacroListIndex maps the name to a position in the macro list. A result of -1 leaves
            // nothing selected, and the user is then prompted to create a macro instead of
            // recording.
            CListboxMacroList.SelectedIndex = MacroListIndex(GlobalVariable.macroNameStr[moreMacro]); // 設定巨集路徑選單使用巨集名稱的項目
            index = CListboxMacroList.SelectedIndex;     // 檢測巨集路徑選單選擇項目

            if (index == -1)                             // 當巨集路徑選單沒有選擇項目時提示新增巨集
            {
                initOneLeftKey(GlobalVariable.ShowNewOneMacro);
            }
            else                                         // 當巨集路徑選單有選擇項目時開始錄製
            {
                Boolean showContinueDelay = false;

                // The three size checks are independent. The limit is 98 steps when recording
                // delays or using the default delay, and 49 steps with no delay. For example, with
                // NonDelayFlag set and 49 steps listed, the full message is shown and no hook
                // starts. These limits are one lower than the 99/50 that paste allows.
                if (GlobalVariable.RecordDelayFlag && (CListboxMacroData.Items.Count >= 98))
                {
                    showContinueDelay = true;
                    initOneLeftKey(GlobalVariable.ShowMacroFull);
                }

                if (GlobalVariable.DefaultDelayFlag && (CListboxMacroData.Items.Count >= 98))
                {
                    showContinueDelay = true;
                    initOneLeftKey(GlobalVariable.ShowMacroFull);
                }

                if (GlobalVariable.NonDelayFlag && (CListboxMacroData.Items.Count >= 49))
                {
                    showContinueDelay = true;
                    initOneLeftKey(GlobalVariable.ShowMacroFull);
                }

                // The flag is true if any one of the three checks hit its limit, and that alone is
                // enough to block recording.
                if (!showContinueDelay)
                {
                    // Each hook is created once and kept in its field. The event handler is
                    // attached only at creation, so repeated recordings reuse the hook without
                    // subscribing the handler twice.
                    if (dHook == null)
                    {
                        dHook = new MyHook.KeyDownHook();
                        dHook.KeyDown += new System.Windows.Forms.KeyEventHandler(dHook_KeyDown);
                    }
                    bool keyDown = dHook.Start();                           // 啟用全局鍵盤按下鉤子

                    if (uHook == null)
                    {
                        uHook = new MyHook.KeyUpHook();
                        uHook.KeyUp += new System.Windows.Forms.KeyEventHandler(uHook_KeyUp);
                    }
                    bool keyUp = uHook.Start();                             // 啟用全局鍵盤放開鉤子

                    // If either Start returns false, none of the controls below change and the
                    // window stays in its normal editing state.
                    if (keyDown && keyUp)
                    {
                        // During recording, every control that could change the selected macro,
                        // its steps, or the page is disabled and greyed with its disabled colour.
                        // CTBkStopRecord is the one control switched on.
                        CTBkClose.IsEnabled = false;
                        CTBkChoiceMacro.IsEnabled = false;
                        CTBkChoiceMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCChoiceMacroColorA,
                                                                                        GlobalVariable.DisablePageCChoiceMacroColorR,
                                                                                        GlobalVariable.DisablePageCChoiceMacroColorG,
                                                                                        GlobalVariable.DisablePageCChoiceMacroColorB));
                        CTBkNewBuildMacro.IsEnabled = false;
                        CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                                          GlobalVariable.DisablePageCMacroColorR,
                                                                                          GlobalVariable.DisablePageCMacroColorG,
                                                                                          GlobalVariable.DisablePageCMacroColorB));
                        CTBkDeletMacro.IsEnabled = false;
                        CTBkDeletMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                                       GlobalVariable.DisablePageCMacroColorR,
                                                                                       GlobalVariable.DisablePageCMacroColorG,
                                                                                       GlobalVariable.DisablePageCMacroColorB));
                        CTBkRenameMacro.IsEnabled = false;
                        CTBkRenameMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                                        GlobalVariable.DisablePageCMacroColorR,
                                                                                        GlobalVariable.DisablePageCMacroColorG,
                                                                                        GlobalVariable.DisablePageCMacroColorB));
                        CTBkLoadMacro.IsEnabled = false;
                        CTBkLoadMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                                       GlobalVariable.DisablePageCMacroColorR,
                                                                                       GlobalVariable.DisablePageCMacroColorG,
                                                                                       GlobalVariable.DisablePageCMacroColorB));
                        CTBkSaveMacro.IsEnabled = false;
                        CTBkSaveMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                                      GlobalVariable.DisablePageCMacroColorR,
                                                                                      GlobalVariable.DisablePageCMacroColorG,
                                                                                      GlobalVariable.DisablePageCMacroColorB));
                        CTBkStartRecord.IsEnabled = false;
                        CTBkStartRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCStartOrStopMacroColorA,
                                                                                        GlobalVariable.DisablePageCStartOrStopMacroColorR,
                                                                                        GlobalVariable.DisablePageCStartOrStopMacroColorG,
                                                                                        GlobalVariable.DisablePageCStartOrStopMacroColorB));
                        CTBkStopRecord.IsEnabled = true;
                        CTBkStopRecord.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCStartOrStopMacroColorA,
                                                                                       GlobalVariable.PageCStartOrStopMacroColorR,
                                                                                       GlobalVariable.PageCStartOrStopMacroColorG,
                                                                                       GlobalVariable.PageCStartOrStopMacroColorB));
                        // The default-delay and cycle-count boxes are made read-only rather than
                        // disabled, so they keep their look but reject edits while recording.
                        CTBxInputDefaultDelay.IsReadOnly = true;
                        CTBxInputCycleCount.IsReadOnly = true;
                        CTBkChoiceMouseEvent.IsEnabled = false;
                        CTBkChoiceMouseEvent.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA,
                                                                                             GlobalVariable.DisablePageCMacroItemHandleColorR,
                                                                                             GlobalVariable.DisablePageCMacroItemHandleColorG,
                                                                                             GlobalVariable.DisablePageCMacroItemHandleColorB));
                        CTBkMacroItemUpMove.IsEnabled = false;
                        CTBkMacroItemUpMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA,
                                                                                            GlobalVariable.DisablePageCMacroItemHandleColorR,
                                                                                            GlobalVariable.DisablePageCMacroItemHandleColorG,
                                                                                            GlobalVariable.DisablePageCMacroItemHandleColorB));
                        CTBKMacroDelteItem.IsEnabled = false;
                        CTBKMacroDelteItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA,
                                                                                           GlobalVariable.DisablePageCMacroItemHandleColorR,
                                                                                           GlobalVariable.DisablePageCMacroItemHandleColorG,
                                                                                           GlobalVariable.DisablePageCMacroItemHandleColorB));
                        CTBkMacroItemDownMove.IsEnabled = false;
                        CTBkMacroItemDownMove.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA,
                                                                                              GlobalVariable.DisablePageCMacroItemHandleColorR,
                                                                                              GlobalVariable.DisablePageCMacroItemHandleColorG,
                                                                                              GlobalVariable.DisablePageCMacroItemHandleColorB));
                        CTBkMacroMoreChoice.IsEnabled = false;
                        CTBkMacroMoreChoice.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroItemHandleColorA,
                                                                                            GlobalVariable.DisablePageCMacroItemHandleColorR,
                                                                                            GlobalVariable.DisablePageCMacroItemHandleColorG,
                                                                                            GlobalVariable.DisablePageCMacroItemHandleColorB));
                        // The page tabs are disabled too, so the window cannot leave the macro
                        // page while the hooks are capturing keys.
                        CTBkSet.IsEnabled = false;
                        CTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisableDefaultForegroundA,
                                                                                GlobalVariable.DisableDefaultForegroundR,
                                                                                GlobalVariable.DisableDefaultForegroundG,
                                                                                GlobalVariable.DisableDefaultForegroundB));
                        CTBkPerformance.IsEnabled = false;
                        CTBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisableDefaultForegroundA,
                                                                                        GlobalVariable.DisableDefaultForegroundR,
                                                                                        GlobalVariable.DisableDefaultForegroundG,
                                                                                        GlobalVariable.DisableDefaultForegroundB));

                    }
                }
            }
        }

        /// <summary>
        /// Hover highlight for the Copy menu entry, using the "changed" foreground and background
        /// colours. MouseLeave restores the normal look.
        /// </summary>
        private void CTBkCopyMacroItem_MouseEnter(object sender, MouseEventArgs e)
        {
            CTBkCopyMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleForegroundColorA,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorR,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorG,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorB));
            CTBkCopyMacroItem.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleBackgroundColorA,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorR,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorG,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorB));
        }
        private void CTBkCopyMacroItem_MouseLeave(object sender, MouseEventArgs e)
        {
            CTBkCopyMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorR,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorG,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorB));
            // Clearing Background removes the hover fill completely instead of painting a normal
            // colour.
            CTBkCopyMacroItem.Background = null;
        }
        /// <summary>
        /// Copy only stores the selected step in EListboxDataItem. The step list and macro data are
        /// left unchanged. With no selection, the earlier clipboard content is kept.
        /// </summary>
        private void CTBkCopyMacroItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitMoreChoiceMenu();               // 退出巨集路徑選單
            int index = CListboxMacroData.SelectedIndex;     // 檢測巨集路徑選單選擇項目
            if ((index > -1)&&(index < CListboxMacroData.Items.Count))
            {
                // This keeps a reference to the listed Photo. Paste builds a new Photo from its
                // FullPath and Name instead of inserting this object.
                EListboxDataItem = CListboxMacroData.Items[index] as Photo;     // 複制CListboxMacroData指定索引值
            }
        }

        private void CTBkCutMacroItem_MouseEnter(object sender, MouseEventArgs e)
        {
            CTBkCutMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleForegroundColorA,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorR,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorG,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorB));
            CTBkCutMacroItem.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleBackgroundColorA,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorR,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorG,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorB));
        }
        private void CTBkCutMacroItem_MouseLeave(object sender, MouseEventArgs e)
        {
            CTBkCutMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorR,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorG,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorB));
            CTBkCutMacroItem.Background = null;
        }
        /// <summary>
        /// Cut puts the selected step on the clipboard and removes it from photos. It then moves
        /// the selection up by one and rewrites and resends the macro's data. The rewrite runs even
        /// when nothing was selected.
        /// </summary>
        private void CTBkCutMacroItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int index;
            ExitMoreChoiceMenu();               // 退出巨集路徑選單
            index = CListboxMacroData.SelectedIndex;     // 檢測巨集路徑選單選擇項目
            if ((index > -1) && (index < CListboxMacroData.Items.Count))
            {
                // The removed Photo stays in EListboxDataItem, so a cut step can still be pasted
                // after it leaves the list.
                EListboxDataItem = CListboxMacroData.Items[index] as Photo;     // 複制CListboxMacroData指定索引值
                // Detaching ItemsSource before the RemoveAt and reattaching it afterwards makes
                // the list box rebuild its items from photos. The index taken from the list box is
                // used directly on photos, so the two must stay in the same order.
                CListboxMacroData.ItemsSource = null;                       // 先切斷顯示來源
                photos.RemoveAt(index);
                CListboxMacroData.ItemsSource = photos;                     // 再接通顯示來源
            }
            // Example: cutting the step at index 3 selects index 2. Cutting index 0, or having no
            // selection, leaves nothing selected.
            CListboxMacroData.SelectedIndex = (index > 0) ? index - 1 : -1;       // 回報指定位置減1
            CListboxMacroData.ScrollIntoView(CListboxMacroData.SelectedItem);     // 滾動視圖
            Photo item;
            string tempString = null;
            string key = CTBkChoiceMacro.Text;  // 檢測當前巨集選單顯示巨集編號

            int moreMacro = -1;
            // This is the same name-to-index lookup as recording, but when no name matches no macro
            // is rewritten or sent.
            for (int j = 0; j < 20; j++)        // 使用當前巨集選單顯示巨集編號解析到巨集編號索引
            {
                if (key == GlobalVariable.macroNameStr[j])
                {
                    moreMacro = j;
                    break;
                }
            }
            if (moreMacro > -1)     // 保護檢測當前巨集選單顯示巨集編號是否在巨集編號索引中
            {
                // All 256 slots of the row are cleared first, so steps from a longer old list do
                // not remain. For example, 10 steps cut to 9 leaves slot 9 null.
                for (int k = 0; k < 256; k++)   // 清空巨集按鍵資料
                    GlobalVariable.macroKeyPressStr[moreMacro, k] = null;
                for(int key1 = 0; key1 < CListboxMacroData.Items.Count; key1++)
                {
                    item = CListboxMacroData.Items[key1] as Photo;
                    // Each stored step is the last six characters of the step's icon path followed
                    // by its display name. FullPath must therefore hold at least six characters,
                    // and the list must not exceed the row's 256 slots.
                    tempString = item.FullPath.Substring(item.FullPath.Length - 6) + item.Name;
                    GlobalVariable.macroKeyPressStr[moreMacro, key1] = tempString;
                }
                // The total delay is computed from the freshly rebuilt row, so it must come after
                // the loop above.
                CTBkTotalDelay.Text = MacroDataProcess.MacroTotalDelay(moreMacro, GlobalVariable.macroKeyPressStr);
                CTBkTotalItem.Text = CListboxMacroData.Items.Count.ToString();

                // The row is rebuilt before it is converted and sent, so the device receives the
                // list exactly as it is shown now.
                MacroDataProcess.ArrayDataToMacroData(moreMacro);
                Send_Macro_Data(moreMacro);
            }
        }

        private void CTBkPasteMacroItem_MouseEnter(object sender, MouseEventArgs e)
        {
            CTBkPasteMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleForegroundColorA,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorR,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorG,
                                                                                        GlobalVariable.ChangeMacroMoreHandleForegroundColorB));
            CTBkPasteMacroItem.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeMacroMoreHandleBackgroundColorA,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorR,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorG,
                                                                                        GlobalVariable.ChangeMacroMoreHandleBackgroundColorB));
        }
        private void CTBkPasteMacroItem_MouseLeave(object sender, MouseEventArgs e)
        {
            CTBkPasteMacroItem.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroMoreHandleForegroundColorA,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorR,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorG,
                                                                                        GlobalVariable.MacroMoreHandleForegroundColorB));
            CTBkPasteMacroItem.Background = null;
        }
        /// <summary>
        /// Paste inserts a copy of the clipboard step just after the selected step, unless the list
        /// is at its size limit. It then rewrites and resends the active macro's data in the same
        /// way as Cut.
        /// </summary>
        private void CTBkPasteMacroItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitMoreChoiceMenu();               // 退出巨集路徑選單
            Boolean showContinueDelay = false;

            // Paste allows one more step than starting a recording does: 99 steps in the
            // record-delay and default-delay modes and 50 steps in no-delay mode, at which point
            // ShowMacroNotPaste is shown instead.
            if (GlobalVariable.RecordDelayFlag && (CListboxMacroData.Items.Count >= 99))
            {
                showContinueDelay = true;
                initOneLeftKey(GlobalVariable.ShowMacroNotPaste);
            }

            if (GlobalVariable.DefaultDelayFlag && (CListboxMacroData.Items.Count >= 99))
            {
                showContinueDelay = true;
                initOneLeftKey(GlobalVariable.ShowMacroNotPaste);
            }

            if (GlobalVariable.NonDelayFlag && (CListboxMacroData.Items.Count >= 50))
            {
                showContinueDelay = true;
                initOneLeftKey(GlobalVariable.ShowMacroNotPaste);
            }

            if (!showContinueDelay)
            {
                int index = CListboxMacroData.SelectedIndex;     // 檢測巨集路徑選單選擇項目
                // Inserting needs a selected step and a copied or cut step. Without them nothing
                // is inserted, but the macro row below is still rebuilt and sent.
                if ((index > -1) && (index < CListboxMacroData.Items.Count) && (EListboxDataItem != null))
                {
                    CListboxMacroData.ItemsSource = null;                       // 先切斷顯示來源
                    // A new Photo is made from the clipboard's fields, so the same object is never
                    // listed twice. EListboxDataItem is not cleared, so the same step can be
                    // pasted again. Example: with index 2 selected, the copy lands at index 3 and
                    // becomes the selection.
                    photos.Insert(index + 1, new Photo() { FullPath = EListboxDataItem.FullPath, Name = EListboxDataItem.Name });
                    CListboxMacroData.ItemsSource = photos;                     // 再接通顯示來源
                    CListboxMacroData.SelectedIndex = index + 1;                          // 回報指定位置加1
                    CListboxMacroData.ScrollIntoView(CListboxMacroData.SelectedItem);     // 滾動視圖
                }
                Photo item;
                string tempString = null;
                string key = CTBkChoiceMacro.Text;  // 檢測當前巨集選單顯示巨集編號

                // Unlike recording and the dialog, this lookup starts at -1, so an unmatched name
                // skips the rewrite and send.
                int moreMacro = -1;
                for (int j = 0; j < 20; j++)        // 使用當前巨集選單顯示巨集編號解析到巨集編號索引
                {
                    if (key == GlobalVariable.macroNameStr[j])
                    {
                        moreMacro = j;
                        break;
                    }
                }
                if (moreMacro > -1)     // 保護檢測當前巨集選單顯示巨集編號是否在巨集編號索引中
                {
                    for (int k = 0; k < 256; k++)   // 清空巨集按鍵資料
                        GlobalVariable.macroKeyPressStr[moreMacro, k] = null;
                    for (int key1 = 0; key1 < CListboxMacroData.Items.Count; key1++)
                    {
                        item = CListboxMacroData.Items[key1] as Photo;
                        tempString = item.FullPath.Substring(item.FullPath.Length - 6) + item.Name;
                        GlobalVariable.macroKeyPressStr[moreMacro, key1] = tempString;
                    }

                    CTBkTotalDelay.Text = MacroDataProcess.MacroTotalDelay(moreMacro, GlobalVariable.macroKeyPressStr);
                    CTBkTotalItem.Text = CListboxMacroData.Items.Count.ToString();

                    MacroDataProcess.ArrayDataToMacroData(moreMacro);
                    Send_Macro_Data(moreMacro);
                }
            }
        }

        /// <summary>
        /// The minimize and close icons of the rename-or-delay dialog appear only while the pointer
        /// is over them. Both buttons simply close the dialog without applying anything.
        /// </summary>
        private void CTBkRenameOrTimeMin_MouseEnter(object sender, MouseEventArgs e)
        {
            CImageRenameOrTimeMin.Visibility = Visibility.Visible;
        }
        private void CTBkRenameOrTimeMin_MouseLeave(object sender, MouseEventArgs e)
        {
            CImageRenameOrTimeMin.Visibility = Visibility.Hidden;
        }
        private void CTBkRenameOrTimeMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitRenameOrTimeMenu();
        }
        private void CTBkRenameOrTimeClose_MouseEnter(object sender, MouseEventArgs e)
        {
            CImageRenameOrTimeClose.Visibility = Visibility.Visible;
        }
        private void CTBkRenameOrTimeClose_MouseLeave(object sender, MouseEventArgs e)
        {
            CImageRenameOrTimeClose.Visibility = Visibility.Hidden;
        }
        private void CTBkRenameOrTimeClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitRenameOrTimeMenu();
        }

        /// <summary>
        /// In delay mode (MacroRenameOrTime 2), only top-row and numeric-keypad digit keys reach
        /// the text box, because Handled true drops the key. In the other mode, all keys pass.
        /// </summary>
        private void CTBxRenameOrTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (GlobalVariable.MacroRenameOrTime == 2)
            {
                // 0~9 及 數字鍵盤0~9被傳遞，否則忽略
                if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Text changes are not handled. Checking the text is left to the OK handler.
        /// </summary>
        private void CTBxRenameOrTime_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// Hover colour for the dialog's OK button. MouseLeave puts back the normal rename/delay
        /// colour.
        /// </summary>
        private void CTBkRenameOrTimeOK_MouseEnter(object sender, MouseEventArgs e)
        {
            CTBkRenameOrTimeOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeRenameMacroOrUpdateDelayColorA,
                                                                                GlobalVariable.ChangeRenameMacroOrUpdateDelayColorR,
                                                                                GlobalVariable.ChangeRenameMacroOrUpdateDelayColorG,
                                                                                GlobalVariable.ChangeRenameMacroOrUpdateDelayColorB));
        }
        private void CTBkRenameOrTimeOK_MouseLeave(object sender, MouseEventArgs e)
        {
            CTBkRenameOrTimeOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.RenameMacroOrUpdateDelayColorA,
                                                                                GlobalVariable.RenameMacroOrUpdateDelayColorR,
                                                                                GlobalVariable.RenameMacroOrUpdateDelayColorG,
                                                                                GlobalVariable.RenameMacroOrUpdateDelayColorB));
        }
        /// <summary>
        /// OK closes the dialog first, then applies its text to the macro named in CTBkChoiceMacro.
        /// In mode 1 it renames that macro. In mode 2 it replaces the selected step with a delay
        /// step and rewrites and resends the macro data.
        /// </summary>
        private void CTBkRenameOrTimeOK_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitRenameOrTimeMenu();
            int index;
            // As in recording, a name that matches no slot falls back to slot 0.
            int moreMacro = 0;
            string key = CTBkChoiceMacro.Text;  // 檢測當前巨集選單顯示巨集編號

            for (int j = 0; j < 20; j++)        // 使用當前巨集選單顯示巨集編號解析到巨集編號索引
            {
                if (key == GlobalVariable.macroNameStr[j])
                {
                    moreMacro = j;
                    break;
                }
            }

            // The macro list selection is forced to the entry named after the macro found by name,
            // again falling back to macro 0.
            CListboxMacroList.SelectedIndex = MacroListIndex(GlobalVariable.macroNameStr[moreMacro]); // 設定巨集路徑選單使用巨集名稱的項目
            index = CListboxMacroList.SelectedIndex;     // 檢測巨集路徑選單選擇項目

            // When the macro list has no entry for the resolved name, neither mode changes
            // anything.
            if (index > -1)
            {
                switch (GlobalVariable.MacroRenameOrTime)
                {
                    case 1:         // 修改巨集路徑選單巨集名稱
                        // An empty name renames nothing. The dialog is closed again, although it
                        // was already closed at the start.
                        if (CTBxRenameOrTime.Text == "")
                        {
                            ExitRenameOrTimeMenu();
                        }else
                        {
                            // A new name equal to any stored name gets one "1" appended, and the
                            // longer name is not checked again. For example, entering the current
                            // name "Game" stores "Game1".
                            for (int j = 0; j < 20; j++)        // 檢查巨集路徑選單巨集名是否有同名
                            {
                                string tempString = CTBxRenameOrTime.Text;
                                if (tempString == GlobalVariable.macroNameStr[j])
                                {
                                    CTBxRenameOrTime.Text = CTBxRenameOrTime.Text + "1";
                                    break;
                                }
                            }
                            // This finds the slot holding the list entry's old name and writes the
                            // new name into it. The same list item is read on every pass, and only
                            // the first matching slot is renamed.
                            for (int j = 0; j < 20; j++)        // 設置名稱路徑選單巨集名
                            {
                                string tempString = CListboxMacroList.Items[index].ToString();  // 檢測舊的巨集名
                                // Item text longer than 37 characters has its first 37 removed
                                // before comparing. Shorter text is compared as it is.
                                if (tempString.Length > 37)
                                {
                                    tempString = tempString.Remove(0, 37);
                                }
                                if (tempString == GlobalVariable.macroNameStr[j])
                                {
                                    GlobalVariable.macroNameStr[j] = CTBxRenameOrTime.Text;
                                    // Clearing the macro list selection happens only when a slot
                                    // was renamed.
                                    CListboxMacroList.SelectedIndex = -1;   // 取消巨集路徑選單選擇
                                    break;
                                }
                            }
                            // The list entry is replaced with the plain new name. CTBkChoiceMacro
                            // is updated as well, so later handlers that look up the slot by the
                            // shown name find the renamed slot.
                            CListboxMacroList.Items[index] = CTBxRenameOrTime.Text;
                            CTBkChoiceMacro.Text = CTBxRenameOrTime.Text;
                        }
                        break;
                    case 2:     // 修改巨集路徑選單巨集間隔時間
                        // An empty delay, or one that is not a number of at most 65535 such as a
                        // digit key typed with Shift, leaves the step unchanged.
                        ushort delay;
                        // With NumberStyles.None, only plain digits are accepted, with no sign,
                        // spaces or separators, and the value must fit 0 to 65535. For example,
                        // "500" passes, while "70000" or "" closes the dialog without change.
                        if (!ushort.TryParse(CTBxRenameOrTime.Text, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out delay))
                        {
                            ExitRenameOrTimeMenu();
                        }
                        else
                        {
                            // The selected step is used directly as the insertion point, so a step
                            // must be selected in CListboxMacroData before OK is pressed in delay
                            // mode.
                            int index1 = CListboxMacroData.SelectedIndex;
                            CListboxMacroData.ItemsSource = null;                       // 先切斷顯示來源
                            // The new delay step is inserted at index1, which pushes the old step
                            // to index1 + 1, and that step is then removed. For example, the step
                            // at index 3 becomes a clock step named "500 ms" at index 3.
                            photos.Insert(index1, new Photo() { FullPath = Environment.CurrentDirectory + Position.MacroListClockPath, Name = CTBxRenameOrTime.Text + " ms" });
                            photos.RemoveAt(index1+1);
                            CListboxMacroData.ItemsSource = photos;                     // 再接通顯示來源
                            // The edited step is reselected only if it is not the last one. With 5
                            // steps, editing index 4 leaves the list without a selection.
                            if (index1 < CListboxMacroData.Items.Count - 1)
                            {
                                CListboxMacroData.SelectedIndex = index1;
                            }
                            Photo item;
                            string tempString = null;

                            // The lookup reuses the name read at the start of the handler. Its
                            // fallback to 0 makes the check below always true.
                            int moreMacro1 = 0;
                            for (int j = 0; j < 20; j++)        // 使用當前巨集選單顯示巨集編號解析到巨集編號索引
                            {
                                if (key == GlobalVariable.macroNameStr[j])
                                {
                                    moreMacro1 = j;
                                    break;
                                }
                            }
                            if (moreMacro1 > -1)     // 保護檢測當前巨集選單顯示巨集編號是否在巨集編號索引中
                            {
                                // The row rebuild, totals update, conversion and send follow the
                                // same order as in Cut and Paste, so the new delay reaches the
                                // device.
                                for (int k = 0; k < 256; k++)   // 清空巨集按鍵資料
                                    GlobalVariable.macroKeyPressStr[moreMacro1, k] = null;
                                for (int key1 = 0; key1 < CListboxMacroData.Items.Count; key1++)
                                {
                                    item = CListboxMacroData.Items[key1] as Photo;
                                    tempString = item.FullPath.Substring(item.FullPath.Length - 6) + item.Name;
                                    GlobalVariable.macroKeyPressStr[moreMacro1, key1] = tempString;
                                }

                                CTBkTotalDelay.Text = MacroDataProcess.MacroTotalDelay(moreMacro1, GlobalVariable.macroKeyPressStr);
                                CTBkTotalItem.Text = CListboxMacroData.Items.Count.ToString();

                                MacroDataProcess.ArrayDataToMacroData(moreMacro1);
                                Send_Macro_Data(moreMacro1);
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Hover colour for the dialog's Cancel button, matching the OK button. Clicking Cancel
        /// only closes the dialog.
        /// </summary>
        private void CTBkRenameOrTimeCancel_MouseEnter(object sender, MouseEventArgs e)
        {
            CTBkRenameOrTimeCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeRenameMacroOrUpdateDelayColorA,
                                                                                GlobalVariable.ChangeRenameMacroOrUpdateDelayColorR,
                                                                                GlobalVariable.ChangeRenameMacroOrUpdateDelayColorG,
                                                                                GlobalVariable.ChangeRenameMacroOrUpdateDelayColorB));
        }
        private void CTBkRenameOrTimeCancel_MouseLeave(object sender, MouseEventArgs e)
        {
            CTBkRenameOrTimeCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.RenameMacroOrUpdateDelayColorA,
                                                                                GlobalVariable.RenameMacroOrUpdateDelayColorR,
                                                                                GlobalVariable.RenameMacroOrUpdateDelayColorG,
                                                                                GlobalVariable.RenameMacroOrUpdateDelayColorB));
        }
        private void CTBkRenameOrTimeCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExitRenameOrTimeMenu();
        }

        /// <summary>
        /// The main title bar's minimize and close icons appear only while the pointer is over
        /// their text blocks.
        /// </summary>
        private void HTBkMin_MouseEnter(object sender, MouseEventArgs e)
        {
            HImageMin.Visibility = Visibility.Visible;
        }
        private void HTBkMin_MouseLeave(object sender, MouseEventArgs e)
        {
            HImageMin.Visibility = Visibility.Hidden;
        }
        private void HTBkMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
        private void HTBkClose_MouseEnter(object sender, MouseEventArgs e)
        {
            HImageClose.Visibility = Visibility.Visible;
        }
        private void HTBkClose_MouseLeave(object sender, MouseEventArgs e)
        {
            HImageClose.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Closing the application sends three device commands through MyUSBControl, saves the
        /// settings file, sets isNotify, and closes the window.
        /// </summary>
        private void HTBkClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool ack;

            // Each call overwrites ack and none of the results are checked, so the window closes
            // whatever the device returns. The order is bank 0, then write protect, then leaving
            // sensor mode, all before the settings are written.
            ack = MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            ack = MyUSBControl.USBCTL.Enable_Write_Protect(pkt, usb, transferred);
            ack = MyUSBControl.USBCTL.Exit_Sensor_Mode(pkt, usb, transferred);              // 退出感測器模式
            WriteIni();                             // 調用寫配置文件

            // isNotify is set before Close, so it is already true while the window is closing.
            GlobalVariable.isNotify = true;
            this.Close();                           // 關閉應用程序
        }
        /// <summary>
        /// The page tabs (Set, Performance, Macro) switch to the "changed" white colour on hover
        /// and back to the default white on leave.
        /// </summary>
        private void HTBkSet_MouseEnter(object sender, MouseEventArgs e)
        {
            HTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                                                                        GlobalVariable.ChangeDefaultWhiteColorR,
                                                                        GlobalVariable.ChangeDefaultWhiteColorG,
                                                                        GlobalVariable.ChangeDefaultWhiteColorB));
        }
        private void HTBkSet_MouseLeave(object sender, MouseEventArgs e)
        {
            HTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                                                        GlobalVariable.DefaultWhiteColorR,
                                                                        GlobalVariable.DefaultWhiteColorG,
                                                                        GlobalVariable.DefaultWhiteColorB));
        }
        /// <summary>
        /// The Set tab records page 1 and leaves the other three pages. Nothing for the settings
        /// page itself is started here.
        /// </summary>
        private void HTBkSet_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 1;
            ExitPerformanecePage();
            ExitMacroPage();
            ExitAdvancePage();
        }
        private void HTBkPrerformance_MouseEnter(object sender, MouseEventArgs e)
        {
            HTBkPrerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                                                                        GlobalVariable.ChangeDefaultWhiteColorR,
                                                                        GlobalVariable.ChangeDefaultWhiteColorG,
                                                                        GlobalVariable.ChangeDefaultWhiteColorB));
        }
        private void HTBkPrerformance_MouseLeave(object sender, MouseEventArgs e)
        {
            HTBkPrerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                                                        GlobalVariable.DefaultWhiteColorR,
                                                                        GlobalVariable.DefaultWhiteColorG,
                                                                        GlobalVariable.DefaultWhiteColorB));
        }
        /// <summary>
        /// The Performance tab records page 2, leaves the macro page, starts the performance page,
        /// and leaves the advanced page.
        /// </summary>
        private void HTBkPrerformance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 2;
            ExitMacroPage();
            
            InitPerformancePage();
            ExitAdvancePage();
        }
        private void HTBkMacro_MouseEnter(object sender, MouseEventArgs e)
        {
            HTBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                                                                        GlobalVariable.ChangeDefaultWhiteColorR,
                                                                        GlobalVariable.ChangeDefaultWhiteColorG,
                                                                        GlobalVariable.ChangeDefaultWhiteColorB));
        }
        private void HTBkMacro_MouseLeave(object sender, MouseEventArgs e)
        {
            HTBkMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                                                        GlobalVariable.DefaultWhiteColorR,
                                                                        GlobalVariable.DefaultWhiteColorG,
                                                                        GlobalVariable.DefaultWhiteColorB));
        }
        /// <summary>
        /// The Macro tab records page 3 and starts the macro page before leaving the performance
        /// and advanced pages.
        /// </summary>
        private void HTBkMacro_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 3;

            InitMacroPage();
            ExitPerformanecePage();
            
            ExitAdvancePage();
        }
        /// <summary>
        /// The Advanced tab has no hover effect.
        /// </summary>
        private void HTBkAdvance_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        private void HTBkAdvance_MouseLeave(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Only page 4 is recorded here. No page is entered or left.
        /// </summary>
        private void HTBkAdvance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GlobalVariable.PageABC = 4;
        }
        /// <summary>
        /// Hovering the mouse-speed image does nothing.
        /// </summary>
        private void HImageMouseSpeed_MouseEnter(object sender, MouseEventArgs e)
        {
        }
    }
}
