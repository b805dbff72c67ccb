/*
 * Shows and hides the overlay dialogs the main window uses to set up a key: a single-key dialog, a
 * fire-key dialog with speed and count fields, a macro dialog with a list box, a nine-entry parent
 * menu and a two-entry CPI submenu. Each Init method makes its controls visible and fills them
 * from shared state. Bitmaps come from PublicFunction.GetPartImage with a path from Position, text
 * colors are built from separate A, R, G, B values in GlobalVariable, and labels come from
 * GlobalVariable strings or string arrays. Each Exit method sets controls to Collapsed, which
 * takes them out of layout, and the Init methods set them back to Visible. Exit6KeyParentMenu is
 * the only method here that talks to hardware: after collapsing its controls it sends three sensor
 * commands through MyUSBControl.USBCTL using the pkt, usb and transferred fields.
 */
using libusbK;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shell;
using System.Windows.Threading;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Setup packet handed to each of the three sensor calls in Exit6KeyParentMenu. It is
        /// created once with the window and reused, not built per call.
        /// </summary>
        WINUSB_SETUP_PACKET pkt = new WINUSB_SETUP_PACKET();

        /// <summary>
        /// Count argument passed to the sensor calls. It is passed without ref or out, so those
        /// calls cannot write back into this field, and it keeps its value of 0 across them.
        /// </summary>
        int transferred = 0;
        /// <summary>
        /// Device handle that Exit6KeyParentMenu passes to every sensor command, so the commands go
        /// to whatever UsbK object this field holds at that moment.
        /// </summary>
        UsbK usb;

        /// <summary>
        /// Opens the single-key dialog. Every control it shows is given its image, brush or text in
        /// the same call, so nothing appears unstyled.
        /// </summary>
        private void InitSingleKeyMenu()
        {
            AImageSingleKeyMenu.Visibility = Visibility.Visible;
            // GetPartImage receives the Position path and the arguments 0, 0, 400, 300. The
            // fire-key and macro dialogs pass the same four numbers for their backgrounds, and
            // each min or close button gets 0, 0, 30, 25.
            AImageSingleKeyMenu.Source = PublicFunction.GetPartImage(Position.AImageSingleKeyMenu, 0, 0, 400, 300);

            ATBkSignleKeyMenuMin.Visibility = Visibility.Visible;
            AImageSignleKeyMenuMin.Source = PublicFunction.GetPartImage(Position.AImageSignleKeyMenuMin, 0, 0, 30, 25);

            ATBkSignleKeyMenuClose.Visibility = Visibility.Visible;
            AImageSignleKeyMenuClose.Source = PublicFunction.GetPartImage(Position.AImageSignleKeyMenuClose, 0, 0, 30, 25);

            // Color.FromArgb takes alpha first, then red, green and blue, each a byte from 0 to
            // 255. An alpha of 255 gives opaque text, while 0 would make it invisible whatever the
            // other three values are.
            ATBkShowSingleKeyMenu.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowSingleKeyMenuColorA
               , GlobalVariable.ShowSingleKeyMenuColorR, GlobalVariable.ShowSingleKeyMenuColorG, GlobalVariable.ShowSingleKeyMenuColorB));
            ATBkShowSingleKeyMenu.Text = GlobalVariable.ShowSingleKeyMenuStr;
            ATBkShowSingleKeyMenu.Visibility = Visibility.Visible;

            ATBkShowSingleKeyKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowSingleKeyKeyColorA,
                GlobalVariable.ShowSingleKeyKeyColorR, GlobalVariable.ShowSingleKeyKeyColorG, GlobalVariable.ShowSingleKeyKeyColorB));
            ATBkShowSingleKeyKey.Text = GlobalVariable.ShowSingleKeyKeyStr;
            ATBkShowSingleKeyKey.Visibility = Visibility.Visible;
            // The entry box takes its own DisplaySingleKeyMenu color set, separate from the
            // caption colors above.
            ATBxSingleKeyMenuKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisplaySingleKeyMenuColorA, GlobalVariable.DisplaySingleKeyMenuColorR
               , GlobalVariable.DisplaySingleKeyMenuColorG, GlobalVariable.DisplaySingleKeyMenuColorB));
            ATBxSingleKeyMenuKey.Visibility = Visibility.Visible;
            // Cleared on every open, so a key typed during an earlier visit does not reappear.
            ATBxSingleKeyMenuKey.Text = "";

            // OK and Cancel share the SingleKeyMenuColor values, so changing those four globals
            // restyles both labels together.
            ATBkSingleKeyMenuOK.Visibility = Visibility.Visible;
            ATBkSingleKeyMenuOK.Text = GlobalVariable.ShowSingleKeyMenuOKStr;
            ATBkSingleKeyMenuOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.SingleKeyMenuColorA
               , GlobalVariable.SingleKeyMenuColorR, GlobalVariable.SingleKeyMenuColorG, GlobalVariable.SingleKeyMenuColorB));

            ATBkSingleKeyMenuCancel.Visibility = Visibility.Visible;
            ATBkSingleKeyMenuCancel.Text = GlobalVariable.ShowSingleKeyMenuCancelStr;
            ATBkSingleKeyMenuCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.SingleKeyMenuColorA
               , GlobalVariable.SingleKeyMenuColorR, GlobalVariable.SingleKeyMenuColorG, GlobalVariable.SingleKeyMenuColorB));

            

        }

        /// <summary>
        /// Closes the single-key dialog by collapsing its controls. Text, brushes and image sources
        /// stay assigned, and the next InitSingleKeyMenu overwrites them.
        /// </summary>
        private void ExitSingleMenu()
        {
            AImageSingleKeyMenu.Visibility = Visibility.Collapsed;

            AImageSignleKeyMenuMin.Visibility = Visibility.Collapsed;
            ATBkSignleKeyMenuMin.Visibility = Visibility.Collapsed;

            AImageSignleKeyMenuClose.Visibility = Visibility.Collapsed;
            ATBkSignleKeyMenuClose.Visibility = Visibility.Collapsed;

            ATBkShowSingleKeyMenu.Visibility = Visibility.Collapsed;
            ATBkShowSingleKeyKey.Visibility = Visibility.Collapsed;

            ATBxSingleKeyMenuKey.Visibility = Visibility.Collapsed;

            ATBkSingleKeyMenuOK.Visibility = Visibility.Collapsed;
            ATBkSingleKeyMenuCancel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opens the fire-key dialog. It follows the single-key layout, adds speed and count
        /// captions and entry boxes, and draws everything from the FireKey color and string
        /// globals.
        /// </summary>
        private void InitFireKeyMenu()
        {
            AImageFireKeyMenu.Visibility = Visibility.Visible;
            AImageFireKeyMenu.Source = PublicFunction.GetPartImage(Position.AImageFireKeyMenu, 0, 0, 400, 300);

            ATBkFireKeyMenuMin.Visibility = Visibility.Visible;
            AImageFireKeyMenuMin.Source = PublicFunction.GetPartImage(Position.AImageFireKeyMenuMin, 0, 0, 30, 25);

            ATBkFireKeyMenuClose.Visibility = Visibility.Visible;
            AImageFireKeyMenuClose.Source = PublicFunction.GetPartImage(Position.AImageFireKeyMenuClose, 0, 0, 30, 25);

            ATBkShowFireKeyMenu.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowFireKeyMenuColorA
              , GlobalVariable.ShowFireKeyMenuColorR, GlobalVariable.ShowFireKeyMenuColorG, GlobalVariable.ShowFireKeyMenuColorB));
            ATBkShowFireKeyMenu.Text = GlobalVariable.ShowFireKeyMenuStr;
            ATBkShowFireKeyMenu.Visibility = Visibility.Visible;

            ATBkShowFireKeyKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowFireKeyKeyColorA,
                GlobalVariable.ShowFireKeyKeyColorR, GlobalVariable.ShowFireKeyKeyColorG, GlobalVariable.ShowFireKeyKeyColorB));
            ATBkShowFireKeyKey.Text = GlobalVariable.ShowFireKeyKeyStr;
            ATBkShowFireKeyKey.Visibility = Visibility.Visible;

            // The speed and count captions reuse the ShowFireKeyKey color set instead of having
            // their own, so all three captions get the same color.
            ATBkShowFireKeySpeed.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowFireKeyKeyColorA,
                GlobalVariable.ShowFireKeyKeyColorR, GlobalVariable.ShowFireKeyKeyColorG, GlobalVariable.ShowFireKeyKeyColorB));
            ATBkShowFireKeySpeed.Text = GlobalVariable.ShowFireKeySpeedStr;
            ATBkShowFireKeySpeed.Visibility = Visibility.Visible;

            ATBkShowFireKeyCount.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowFireKeyKeyColorA,
                GlobalVariable.ShowFireKeyKeyColorR, GlobalVariable.ShowFireKeyKeyColorG, GlobalVariable.ShowFireKeyKeyColorB));
            ATBkShowFireKeyCount.Text = GlobalVariable.ShowFireKeyCountStr;
            ATBkShowFireKeyCount.Visibility = Visibility.Visible;

            ATBxFireKeyMenuKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisplayFireKeyMenuColorA
                , GlobalVariable.DisplayFireKeyMenuColorR, GlobalVariable.DisplayFireKeyMenuColorG, GlobalVariable.DisplayFireKeyMenuColorB));
            ATBxFireKeyMenuKey.Visibility = Visibility.Visible;
            // Only the key box is cleared. The speed and count boxes below keep whatever text they
            // last held, so earlier values show again when the dialog reopens.
            ATBxFireKeyMenuKey.Text = "";

            ATBxFireKeyMenuSpeed.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisplayFireKeyMenuColorA
                , GlobalVariable.DisplayFireKeyMenuColorR, GlobalVariable.DisplayFireKeyMenuColorG, GlobalVariable.DisplayFireKeyMenuColorB));
            ATBxFireKeyMenuSpeed.Visibility = Visibility.Visible;

            ATBxFireKeyMenuCount.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisplayFireKeyMenuColorA
                , GlobalVariable.DisplayFireKeyMenuColorR, GlobalVariable.DisplayFireKeyMenuColorG, GlobalVariable.DisplayFireKeyMenuColorB));
            ATBxFireKeyMenuCount.Visibility = Visibility.Visible;

            // Both buttons take the FireKeyMenuColor set, so they are styled alike.
            ATBkFireKeyMenuOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.FireKeyMenuColorA
               , GlobalVariable.FireKeyMenuColorR, GlobalVariable.FireKeyMenuColorG, GlobalVariable.FireKeyMenuColorB));
            ATBkFireKeyMenuOK.Visibility = Visibility.Visible;
            ATBkFireKeyMenuOK.Text = GlobalVariable.ShowFireKeyMenuOKStr;

            ATBkFireKeyMenuCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.FireKeyMenuColorA
               , GlobalVariable.FireKeyMenuColorR, GlobalVariable.FireKeyMenuColorG, GlobalVariable.FireKeyMenuColorB));
            ATBkFireKeyMenuCancel.Visibility = Visibility.Visible;
            ATBkFireKeyMenuCancel.Text = GlobalVariable.ShowFireKeyMenuCancelStr;

        }

        /// <summary>
        /// Hides the fire-key dialog by setting its controls to Collapsed. Their content is left in
        /// place for the next InitFireKeyMenu to overwrite.
        /// </summary>
        private void ExitFireKeyMenu()
        {
            AImageFireKeyMenu.Visibility = Visibility.Collapsed;
            ATBkFireKeyMenuMin.Visibility = Visibility.Collapsed;
            AImageFireKeyMenuClose.Visibility = Visibility.Collapsed;

            ATBkShowFireKeyMenu.Visibility = Visibility.Collapsed;
            ATBkShowFireKeyKey.Visibility = Visibility.Collapsed;
            ATBkShowFireKeySpeed.Visibility = Visibility.Collapsed;
            ATBkShowFireKeyCount.Visibility = Visibility.Collapsed;
            ATBkFireKeyMenuClose.Visibility = Visibility.Collapsed;

            ATBxFireKeyMenuKey.Visibility = Visibility.Collapsed;
            ATBxFireKeyMenuSpeed.Visibility = Visibility.Collapsed;
            ATBxFireKeyMenuCount.Visibility = Visibility.Collapsed;

            ATBkFireKeyMenuOK.Visibility = Visibility.Collapsed;
            ATBkFireKeyMenuCancel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opens the macro dialog. Visibility and image sources are set in two separate groups, but
        /// both run in one call on the UI thread, so the order does not change what is drawn.
        /// </summary>
        private void InitMacroMenu()
        {
            AImageMacroMenu.Visibility = Visibility.Visible;
            ATBkMacroMenuMin.Visibility = Visibility.Visible;
            ATBkMacroMenuClose.Visibility = Visibility.Visible;

            AImageMacroMenu.Source = PublicFunction.GetPartImage(Position.AImageMacroMenu, 0, 0, 400, 300);
            AImageMacroMenuMin.Source = PublicFunction.GetPartImage(Position.AImageMacroMenuMin, 0, 0, 30, 25);
            AImageMacroMenuClose.Source = PublicFunction.GetPartImage(Position.AImageMacroMenuClose, 0, 0, 30, 25);

            ATBkShowMacroKey.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ShowMacroKeyColorA
                , GlobalVariable.ShowMacroKeyColorR, GlobalVariable.ShowMacroKeyColorG, GlobalVariable.ShowMacroKeyColorB));
            ATBkShowMacroKey.Text = GlobalVariable.ShowMacroKeyStr;
            ATBkShowMacroKey.Visibility = Visibility.Visible;

            // The macro list box gets separate background, border and foreground brushes, each
            // built from its own KeySetMacroMenuListBox color set.
            AListBoxMacroMenuMacro.Background = new SolidColorBrush(Color.FromArgb(GlobalVariable.KeySetMacroMenuListBoxBackgroundColorA
                , GlobalVariable.KeySetMacroMenuListBoxBackgroundColorR, GlobalVariable.KeySetMacroMenuListBoxBackgroundColorG,
                GlobalVariable.KeySetMacroMenuListBoxBackgroundColorB));
            AListBoxMacroMenuMacro.BorderBrush = new SolidColorBrush(Color.FromArgb(GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorA
                , GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorR, GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorG,
                GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorB));

            AListBoxMacroMenuMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.KeySetMacroMenuListBoxForegroundColorA
                , GlobalVariable.KeySetMacroMenuListBoxForegroundColorR, GlobalVariable.KeySetMacroMenuListBoxForegroundColorG,
                GlobalVariable.KeySetMacroMenuListBoxForegroundColorB));

            ATBkMacroMenuMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisplayMacroKeyMenuColorA
                , GlobalVariable.DisplayMacroKeyMenuColorR, GlobalVariable.DisplayMacroKeyMenuColorG,
                GlobalVariable.DisplayMacroKeyMenuColorB));
            ATBkMacroMenuMacro.Visibility = Visibility.Visible;

            // OK and Cancel both use the MacroKeyMenuColor set.
            ATBkMacroMenuOK.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroKeyMenuColorA
                , GlobalVariable.MacroKeyMenuColorR, GlobalVariable.MacroKeyMenuColorG, GlobalVariable.MacroKeyMenuColorB));
            ATBkMacroMenuOK.Visibility = Visibility.Visible;
            ATBkMacroMenuOK.Text = GlobalVariable.ShowMacroMenuOkStr;

            ATBkMacroMenuCancel.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.MacroKeyMenuColorA
                , GlobalVariable.MacroKeyMenuColorR, GlobalVariable.MacroKeyMenuColorG, GlobalVariable.MacroKeyMenuColorB));
            ATBkMacroMenuCancel.Visibility = Visibility.Visible;
            ATBkMacroMenuCancel.Text = GlobalVariable.ShowMacroMenuCancelStr;

            
        }

        /// <summary>
        /// Collapses the macro dialog, including its list box, so the whole dialog drops out of
        /// layout.
        /// </summary>
        private void ExitMacroMenu()
        {
            AImageMacroMenu.Visibility = Visibility.Collapsed;
            ATBkMacroMenuMin.Visibility = Visibility.Collapsed;
            ATBkMacroMenuClose.Visibility = Visibility.Collapsed;

            ATBkShowMacroKey.Visibility = Visibility.Collapsed;

            ATBkMacroMenuOK.Visibility = Visibility.Collapsed;
            ATBkMacroMenuCancel.Visibility = Visibility.Collapsed;

            ATBkMacroMenuMacro.Visibility = Visibility.Collapsed;
            AListBoxMacroMenuMacro.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the nine-entry parent menu: one background image and nine labels. All nine share
        /// the PageAChoiceKeyFunctionForeground color and take their text by position from
        /// GlobalVariable.Parent6KeyMenu.
        /// </summary>
        private void Init6KeyParentMenu()
        {
            AImageCPIKeyParentMenu.Visibility = Visibility.Visible;
            // Background comes from Position.imageA6KeyMainMenuPath with arguments 0, 0, 150, 217,
            // instead of the 400, 300 used by the dialogs.
            AImageCPIKeyParentMenu.Source = PublicFunction.GetPartImage(Position.imageA6KeyMainMenuPath, 0, 0, 150, 217);


            ATBkCPIAsFront.Visibility = Visibility.Visible;
            ATBkCPIAsFront.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
               , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
               GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // Parent6KeyMenu is read at indices 0 through 8 in the order of the labels below. If
            // it holds fewer than nine strings, an IndexOutOfRangeException is thrown partway, and
            // the labels already set stay visible.
            ATBkCPIAsFront.Text = GlobalVariable.Parent6KeyMenu[0];

            ATBkCPIAsBack.Visibility = Visibility.Visible;
            ATBkCPIAsBack.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsBack.Text = GlobalVariable.Parent6KeyMenu[1];

            ATBkCPIAsDoubleClick.Visibility = Visibility.Visible;
            ATBkCPIAsDoubleClick.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsDoubleClick.Text = GlobalVariable.Parent6KeyMenu[2];

            ATBKCPIAsRGB.Visibility = Visibility.Visible;
            ATBKCPIAsRGB.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBKCPIAsRGB.Text = GlobalVariable.Parent6KeyMenu[3];


            ARBkCPIAsBrowser.Visibility = Visibility.Visible;
            ARBkCPIAsBrowser.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ARBkCPIAsBrowser.Text = GlobalVariable.Parent6KeyMenu[4];


            ATBkCPIAsCalculator.Visibility = Visibility.Visible;
            ATBkCPIAsCalculator.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCalculator.Text = GlobalVariable.Parent6KeyMenu[5];

            ATBkCPIAsCPI.Visibility = Visibility.Visible;
            ATBkCPIAsCPI.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsCPI.Text = GlobalVariable.Parent6KeyMenu[6];

            ATBkCPIAsWindows.Visibility = Visibility.Visible;
            ATBkCPIAsWindows.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsWindows.Text = GlobalVariable.Parent6KeyMenu[7];


            ATBkCPIAsMedia.Visibility = Visibility.Visible;
            ATBkCPIAsMedia.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsMedia.Text = GlobalVariable.Parent6KeyMenu[8];

        }
        /// <summary>
        /// Hides the parent menu, then runs a fixed three-step sensor sequence: enter sensor bank
        /// 0, enable write protect, exit sensor mode. The calls return values directly and run on
        /// the UI thread after the labels are collapsed, so the window waits for them before
        /// handling further input.
        /// </summary>
        private void Exit6KeyParentMenu()
        {
            AImageCPIKeyParentMenu.Visibility = Visibility.Collapsed;
            ATBkCPIAsFront.Visibility = Visibility.Collapsed;
            ATBkCPIAsBack.Visibility = Visibility.Collapsed;
            ATBkCPIAsDoubleClick.Visibility = Visibility.Collapsed;
            ATBKCPIAsRGB.Visibility = Visibility.Collapsed;
            ARBkCPIAsBrowser.Visibility = Visibility.Collapsed;
            ATBkCPIAsCalculator.Visibility = Visibility.Collapsed;
            ATBkCPIAsCPI.Visibility = Visibility.Collapsed;
            ATBkCPIAsWindows.Visibility = Visibility.Collapsed;
            ATBkCPIAsMedia.Visibility = Visibility.Collapsed;

            // First step of the sequence. The same pkt, usb and transferred fields are handed to
            // all three calls.
            MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);

            // boo holds the write-protect result and is then reused for the exit result.
            bool boo = MyUSBControl.USBCTL.Enable_Write_Protect(pkt, usb, transferred);
            if (boo)
            {
            }
            else
            {
            }

            // Exit_Sensor_Mode is sent whichever way the write-protect call turned out, so the
            // sequence always ends by leaving sensor mode.
            boo = MyUSBControl.USBCTL.Exit_Sensor_Mode(pkt, usb, transferred);
            if (boo)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Shows the two-entry CPI submenu. It has its own background (imageAMainMenuPath,
        /// arguments 0, 0, 120, 49) and uses the same label color as the parent menu.
        /// </summary>
        private void Init6KeyCPIMenu()
        {
            AImageCPIKeyAsCPIMenu.Visibility = Visibility.Visible;
            AImageCPIKeyAsCPIMenu.Source = PublicFunction.GetPartImage(Position.imageAMainMenuPath, 0, 0, 120, 49);

            ATBkCPIAsSniper.Visibility = Visibility.Visible;
            ATBkCPIAsSniper.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            // CPI6KeyMenu is read at indices 0 and 1, so it must hold at least two strings.
            ATBkCPIAsSniper.Text = GlobalVariable.CPI6KeyMenu[0];

            ATBkCPIAsSW.Visibility = Visibility.Visible;
            ATBkCPIAsSW.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageAChoiceKeyFunctionForegroundColorA
              , GlobalVariable.PageAChoiceKeyFunctionForegroundColorR, GlobalVariable.PageAChoiceKeyFunctionForegroundColorG,
              GlobalVariable.PageAChoiceKeyFunctionForegroundColorB));
            ATBkCPIAsSW.Text = GlobalVariable.CPI6KeyMenu[1];
        }

        /// <summary>
        /// Collapses the submenu only. Unlike Exit6KeyParentMenu, it sends nothing to the device.
        /// </summary>
        private void Exit6KeyCPIMenu()
        {
            AImageCPIKeyAsCPIMenu.Visibility = Visibility.Collapsed;
            ATBkCPIAsSniper.Visibility = Visibility.Collapsed;
            ATBkCPIAsSW.Visibility = Visibility.Collapsed;
        }


    }

}
