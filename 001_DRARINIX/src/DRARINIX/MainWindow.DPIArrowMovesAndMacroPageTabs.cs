/*
 * Handles mouse input for part of the main window: dragging three DPI slider arrows, the minimise
 * and close controls, the page tabs, and the macro page's choose and new-macro buttons. Each
 * DoMove method turns an arrow's new Canvas left edge into one of sixteen speed steps from 200 to
 * 3200. It stores the step in GlobalVariable.DPIGearData and a per-arrow flag, writes it to the
 * Configure5 section through IniFile.INI, and redraws a cropped progress bar up to the arrow. The
 * drag is incremental: each call adds the mouse movement since the point saved by the previous
 * call, so that point has to hold the position from the start of the drag before the first call,
 * or the first step jumps by the stale distance. The tab handlers record the current page in
 * GlobalVariable.PageABC and init or exit the pages. The macro handlers rebuild CListboxMacroList
 * from the twenty slots in GlobalVariable.isNewMacro and macroNameStr.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace DRARINIX
{
    /// <summary>
    /// MainWindow.xaml Interaction logic
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Moves the second DPI arrow with the mouse and maps its place to a speed step. The
        /// arrow's track runs from 542 to 763 and its bar sits on row 358. The mouse position and
        /// the saved DPIArrow2Point are both taken with GetPosition(null), relative to the window.
        /// Only their difference is used, so the arrow follows the mouse's movement and not its
        /// absolute place.
        /// </summary>
        private void DPIArrow2DoMove(Image image, MouseEventArgs e)
        {
            Point image_left_top;
            image_left_top = e.GetPosition(null);
            double left_distant;    //拖动图标与其父容器左边界的距离
            // Horizontal movement since the previous call; a negative value moves the arrow left.
            // Vertical movement is never used, so the arrow stays on its row however the mouse
            // moves.
            left_distant = (image_left_top.X - this.DPIArrow2Point.X);
            double start_x;          //拖动图标出事的XY坐标
            // Candidate left edge before clamping, e.g. Left 600 plus a move of 6 gives 606. A
            // fast move or a drag past an end can push it outside 542 to 763, which the branches
            // below catch.
            start_x = Canvas.GetLeft(image) + left_distant;
            // At or past either end the arrow is pinned to the end, and the speed, saved value,
            // text and bar are set to that end's values.
            if (start_x <= 542)
            {
                start_x = 542;
                GlobalVariable.DPIGearData = 200;
                GlobalVariable.DPIArrow2MouseUpFlag = 1;
                IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "200");
                BTBkDPI2Data.Text = GlobalVariable.DPIGearData.ToString();
                // At an end the bar is redrawn by ShowDPIReturnGearArrow1, given this arrow's bar,
                // the arrow, the row top 358 and the shown text, instead of the inline crop used
                // between the ends.
                ShowDPIReturnGearArrow1(BImageProgress1, image, 358, BTBkDPI2Data.Text);
            }
            else if (start_x >= 763)
            {
                start_x = 763;
                GlobalVariable.DPIGearData = 3200;
                GlobalVariable.DPIArrow2MouseUpFlag = 16;
                IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "3200");
                BTBkDPI2Data.Text = GlobalVariable.DPIGearData.ToString();
                ShowDPIReturnGearArrow1(BImageProgress1, image, 358, BTBkDPI2Data.Text);
            }
            else
            {
                int xpos;
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour, so 605.5 becomes 606 and 606.5 also becomes 606.
                xpos = Convert.ToInt32(start_x);
                // Bands use exclusive bounds and leave gaps between them. The 200 band covers 543
                // to 546, most later bands cover nine positions, e.g. 550 to 558 for 400, and from
                // 697 they cover fifteen. A rounded position in a gap, such as 548 or 600, matches
                // no branch. Then DPIGearData and the flag keep whatever they held before, which
                // may have been set by another arrow, and nothing is written to the ini file.
                if (xpos > 542 && xpos < 547)
                {
                    GlobalVariable.DPIGearData = 200;
                    GlobalVariable.DPIArrow2MouseUpFlag = 1;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "200");
                }
                else if (xpos > 549 && xpos < 559)
                {
                    GlobalVariable.DPIGearData = 400;
                    GlobalVariable.DPIArrow2MouseUpFlag = 2;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "400");
                }
                else if (xpos > 561 && xpos < 571)
                {
                    GlobalVariable.DPIGearData = 600;
                    GlobalVariable.DPIArrow2MouseUpFlag = 3;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "600");
                }
                else if (xpos > 573 && xpos < 583)
                {
                    GlobalVariable.DPIGearData = 800;
                    GlobalVariable.DPIArrow2MouseUpFlag = 4;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "800");
                }
                else if (xpos > 585 && xpos < 595)
                {
                    GlobalVariable.DPIGearData = 1000;
                    GlobalVariable.DPIArrow2MouseUpFlag = 5;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "1000");
                }
                else if (xpos > 600 && xpos < 610)
                {
                    // The 1200 band starts at 601, so a rounded 600 lies in the gap after the 1000
                    // band.
                    GlobalVariable.DPIGearData = 1200;
                    GlobalVariable.DPIArrow2MouseUpFlag = 6;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "1200");
                }
                else if (xpos > 613 && xpos < 623)
                {
                    GlobalVariable.DPIGearData = 1400;
                    GlobalVariable.DPIArrow2MouseUpFlag = 7;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "1400");
                }
                else if (xpos > 626 && xpos < 636)
                {
                    GlobalVariable.DPIGearData = 1600;
                    GlobalVariable.DPIArrow2MouseUpFlag = 8;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "1600");
                }
                else if (xpos > 639 && xpos < 649)
                {
                    GlobalVariable.DPIGearData = 1800;
                    GlobalVariable.DPIArrow2MouseUpFlag = 9;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "1800");
                }
                else if (xpos > 652 && xpos < 662)
                {
                    GlobalVariable.DPIGearData = 2000;
                    GlobalVariable.DPIArrow2MouseUpFlag = 10;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "2000");
                }
                else if (xpos > 665 && xpos < 675)
                {
                    GlobalVariable.DPIGearData = 2200;
                    GlobalVariable.DPIArrow2MouseUpFlag = 11;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "2200");
                }
                else if (xpos > 680 && xpos < 690)
                {
                    GlobalVariable.DPIGearData = 2400;
                    GlobalVariable.DPIArrow2MouseUpFlag = 12;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "2400");
                }
                else if (xpos > 696 && xpos < 712)
                {
                    // Bands widen here: 697 to 711 gives 2600, and the next two bands are also
                    // fifteen positions wide.
                    GlobalVariable.DPIGearData = 2600;
                    GlobalVariable.DPIArrow2MouseUpFlag = 13;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "2600");
                }
                else if (xpos > 715 && xpos < 731)
                {
                    GlobalVariable.DPIGearData = 2800;
                    GlobalVariable.DPIArrow2MouseUpFlag = 14;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "2800");
                }
                else if (xpos > 734 && xpos < 750)
                {
                    GlobalVariable.DPIGearData = 3000;
                    GlobalVariable.DPIArrow2MouseUpFlag = 15;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "3000");
                }
                else if (xpos > 755 && xpos < 763)
                {
                    // Positions 756 to 762 give the top step; 763 and above are taken by the clamp
                    // branch, which sets the same step.
                    GlobalVariable.DPIGearData = 3200;
                    GlobalVariable.DPIArrow2MouseUpFlag = 16;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI2Speed", "3200");
                }
                // The text always shows the shared DPIGearData, so after a gap position it repeats
                // the last step stored anywhere.
                BTBkDPI2Data.Text = GlobalVariable.DPIGearData.ToString();
                // Between the ends the bar is rebuilt on every move, anchored at left 542 on row
                // 358, with its width running from the track start to the rounded arrow position.
                Canvas.SetLeft(BImageProgress1, 542);
                Canvas.SetTop(BImageProgress1, 358);
                Canvas.SetRight(BImageProgress1, 763);
                // Worked case: start_x 605.6 rounds to 606, the 600 to 610 band sets 1200 and flag
                // 6, the bar width is 606 - 542 = 64, and the crop below is 65 wide, one more than
                // the width set here.
                BImageProgress1.Width = xpos - 542;
                BImageProgress1.Height = 14;
                // The crop region of imageBProgress is taken at x 542, y 358 and height 14, the
                // same place and height the bar is given on the canvas.
                BImageProgress1.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, 358, xpos - 542 + 1, 14);
            }
            // Between the ends the arrow is placed at the unrounded start_x, so it can sit up to
            // half a unit away from the bar's rounded end.
            Canvas.SetLeft(image, start_x);
            // Saving the mouse position here makes the next call measure only new movement. It is
            // saved even when the arrow was pinned at an end. Travel beyond the end is therefore
            // dropped, and the arrow moves back as soon as the mouse turns, not when the cursor
            // gets back to it.
            this.DPIArrow2Point = e.GetPosition(null);

        }

        /// <summary>
        /// Same drag, clamp and step mapping as DPIArrow2DoMove, for the third arrow. It uses
        /// DPIArrow3Point, DPIArrow3MouseUpFlag, the DPI3Speed key, BTBkDPI3Data and
        /// BImageProgress2 on row 429. It overwrites the shared DPIGearData too, so after a drag
        /// that value holds this arrow's last step.
        /// </summary>
        private void DPIArrow3DoMove(Image image, MouseEventArgs e)
        {
            Point image_left_top;
            image_left_top = e.GetPosition(null);
            double left_distant;    //拖动图标与其父容器左边界的距离
            // Movement since the point saved at the end of the previous call for this arrow; the
            // other arrows' saved points are not touched.
            left_distant = (image_left_top.X - this.DPIArrow3Point.X);
            double start_x;          //拖动图标出事的XY坐标
            start_x = Canvas.GetLeft(image) + left_distant;
            // Ends at 542 and 763, as for the second arrow; each end also writes its step and
            // flag, 200 with 1 or 3200 with 16.
            if (start_x <= 542)
            {
                start_x = 542;
                GlobalVariable.DPIGearData = 200;
                GlobalVariable.DPIArrow3MouseUpFlag = 1;
                IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "200");
                this.BTBkDPI3Data.Text = GlobalVariable.DPIGearData.ToString();
                // The end redraw passes row 429 and BImageProgress2, so this arrow's bar is
                // redrawn and not the second arrow's.
                ShowDPIReturnGearArrow1(BImageProgress2, image, 429, this.BTBkDPI3Data.Text);
            }
            else if (start_x >= 763)
            {
                start_x = 763;
                GlobalVariable.DPIGearData = 3200;
                GlobalVariable.DPIArrow3MouseUpFlag = 16;
                IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "3200");
                this.BTBkDPI3Data.Text = GlobalVariable.DPIGearData.ToString();
                ShowDPIReturnGearArrow1(BImageProgress2, image, 429, this.BTBkDPI3Data.Text);
            }
            else
            {
                int xpos;
                // Same rounding as the second arrow: halves go to the even neighbour.
                xpos = Convert.ToInt32(start_x);
                // The band table, gaps included, is the same as the second arrow's, so a change to
                // one table has to be copied to the others to keep the three sliders alike.
                if (xpos > 542 && xpos < 547)
                {
                    GlobalVariable.DPIGearData = 200;
                    GlobalVariable.DPIArrow3MouseUpFlag = 1;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "200");
                }
                else if (xpos > 549 && xpos < 559)
                {
                    GlobalVariable.DPIGearData = 400;
                    GlobalVariable.DPIArrow3MouseUpFlag = 2;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "400");
                }
                else if (xpos > 561 && xpos < 571)
                {
                    GlobalVariable.DPIGearData = 600;
                    GlobalVariable.DPIArrow3MouseUpFlag = 3;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "600");
                }
                else if (xpos > 573 && xpos < 583)
                {
                    GlobalVariable.DPIGearData = 800;
                    GlobalVariable.DPIArrow3MouseUpFlag = 4;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "800");
                }
                else if (xpos > 585 && xpos < 595)
                {
                    GlobalVariable.DPIGearData = 1000;
                    GlobalVariable.DPIArrow3MouseUpFlag = 5;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "1000");
                }
                else if (xpos > 600 && xpos < 610)
                {
                    GlobalVariable.DPIGearData = 1200;
                    GlobalVariable.DPIArrow3MouseUpFlag = 6;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "1200");
                }
                else if (xpos > 613 && xpos < 623)
                {
                    GlobalVariable.DPIGearData = 1400;
                    GlobalVariable.DPIArrow3MouseUpFlag = 7;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "1400");
                }
                else if (xpos > 626 && xpos < 636)
                {
                    GlobalVariable.DPIGearData = 1600;
                    GlobalVariable.DPIArrow3MouseUpFlag = 8;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "1600");
                }
                else if (xpos > 639 && xpos < 649)
                {
                    GlobalVariable.DPIGearData = 1800;
                    GlobalVariable.DPIArrow3MouseUpFlag = 9;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "1800");
                }
                else if (xpos > 652 && xpos < 662)
                {
                    GlobalVariable.DPIGearData = 2000;
                    GlobalVariable.DPIArrow3MouseUpFlag = 10;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "2000");
                }
                else if (xpos > 665 && xpos < 675)
                {
                    GlobalVariable.DPIGearData = 2200;
                    GlobalVariable.DPIArrow3MouseUpFlag = 11;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "2200");
                }
                else if (xpos > 680 && xpos < 690)
                {
                    GlobalVariable.DPIGearData = 2400;
                    GlobalVariable.DPIArrow3MouseUpFlag = 12;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "2400");
                }
                else if (xpos > 696 && xpos < 712)
                {
                    GlobalVariable.DPIGearData = 2600;
                    GlobalVariable.DPIArrow3MouseUpFlag = 13;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "2600");
                }
                else if (xpos > 715 && xpos < 731)
                {
                    GlobalVariable.DPIGearData = 2800;
                    GlobalVariable.DPIArrow3MouseUpFlag = 14;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "2800");
                }
                else if (xpos > 734 && xpos < 750)
                {
                    GlobalVariable.DPIGearData = 3000;
                    GlobalVariable.DPIArrow3MouseUpFlag = 15;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "3000");
                }
                else if (xpos > 755 && xpos < 763)
                {
                    GlobalVariable.DPIGearData = 3200;
                    GlobalVariable.DPIArrow3MouseUpFlag = 16;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI3Speed", "3200");
                }
                // After a gap position the text repeats the last step held in the shared
                // DPIGearData.
                this.BTBkDPI3Data.Text = GlobalVariable.DPIGearData.ToString();
                Canvas.SetLeft(BImageProgress2, 542);
                Canvas.SetTop(BImageProgress2, 429);
                Canvas.SetRight(BImageProgress2, 763);
                BImageProgress2.Width = xpos - 542;
                BImageProgress2.Height = 14;
                // The crop is taken on row 429, this arrow's bar row, and is one unit wider than
                // the bar's width.
                BImageProgress2.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, 429, xpos - 542 + 1, 14);
            }
            Canvas.SetLeft(image, start_x);
            // Saved even when pinned at an end, as for the second arrow, so travel past an end is
            // not remembered.
            this.DPIArrow3Point = e.GetPosition(null);
        }

        /// <summary>
        /// Same drag, clamp and step mapping as DPIArrow2DoMove, for the fourth arrow. It uses
        /// DPIArrow4Point, DPIArrow4MouseUpFlag, the DPI4Speed key, BTBkDPI4Data and
        /// BImageProgress3 on row 500. It also writes the shared DPIGearData.
        /// </summary>
        private void DPIArrow4DoMove(Image image, MouseEventArgs e)
        {
            Point image_left_top;
            image_left_top = e.GetPosition(null);
            double left_distant;    //拖动图标与其父容器左边界的距离
            left_distant = (image_left_top.X - this.DPIArrow4Point.X);
            double start_x;          //拖动图标出事的XY坐标
            start_x = Canvas.GetLeft(image) + left_distant;
            // Left end pins the arrow at 542 with step 200 and flag 1; the right end pins it at
            // 763 with 3200 and 16.
            if (start_x <= 542)
            {
                start_x = 542;
                GlobalVariable.DPIGearData = 200;
                GlobalVariable.DPIArrow4MouseUpFlag = 1;
                IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "200");
                this.BTBkDPI4Data.Text = GlobalVariable.DPIGearData.ToString();
                // End redraw for row 500 goes through ShowDPIReturnGearArrow1 with
                // BImageProgress3.
                ShowDPIReturnGearArrow1(BImageProgress3, image, 500, this.BTBkDPI4Data.Text);
            }
            else if (start_x >= 763)
            {
                start_x = 763;
                GlobalVariable.DPIGearData = 3200;
                GlobalVariable.DPIArrow4MouseUpFlag = 16;
                IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "3200");
                this.BTBkDPI4Data.Text = GlobalVariable.DPIGearData.ToString();
                ShowDPIReturnGearArrow1(BImageProgress3, image, 500, this.BTBkDPI4Data.Text);
            }
            else
            {
                int xpos;
                // Rounded position used for the band test and the bar width; the arrow itself is
                // placed at the unrounded value.
                xpos = Convert.ToInt32(start_x);
                // Same band table as the other two arrows; a position in a gap leaves the step and
                // flag as they were and writes nothing.
                if (xpos > 542 && xpos < 547)
                {
                    GlobalVariable.DPIGearData = 200;
                    GlobalVariable.DPIArrow4MouseUpFlag = 1;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "200");
                }
                else if (xpos > 549 && xpos < 559)
                {
                    GlobalVariable.DPIGearData = 400;
                    GlobalVariable.DPIArrow4MouseUpFlag = 2;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "400");
                }
                else if (xpos > 561 && xpos < 571)
                {
                    GlobalVariable.DPIGearData = 600;
                    GlobalVariable.DPIArrow4MouseUpFlag = 3;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "600");
                }
                else if (xpos > 573 && xpos < 583)
                {
                    GlobalVariable.DPIGearData = 800;
                    GlobalVariable.DPIArrow4MouseUpFlag = 4;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "800");
                }
                else if (xpos > 585 && xpos < 595)
                {
                    GlobalVariable.DPIGearData = 1000;
                    GlobalVariable.DPIArrow4MouseUpFlag = 5;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "1000");
                }
                else if (xpos > 600 && xpos < 610)
                {
                    GlobalVariable.DPIGearData = 1200;
                    GlobalVariable.DPIArrow4MouseUpFlag = 6;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "1200");
                }
                else if (xpos > 613 && xpos < 623)
                {
                    GlobalVariable.DPIGearData = 1400;
                    GlobalVariable.DPIArrow4MouseUpFlag = 7;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "1400");
                }
                else if (xpos > 626 && xpos < 636)
                {
                    GlobalVariable.DPIGearData = 1600;
                    GlobalVariable.DPIArrow4MouseUpFlag = 8;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "1600");
                }
                else if (xpos > 639 && xpos < 649)
                {
                    GlobalVariable.DPIGearData = 1800;
                    GlobalVariable.DPIArrow4MouseUpFlag = 9;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "1800");
                }
                else if (xpos > 652 && xpos < 662)
                {
                    GlobalVariable.DPIGearData = 2000;
                    GlobalVariable.DPIArrow4MouseUpFlag = 10;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "2000");
                }
                else if (xpos > 665 && xpos < 675)
                {
                    GlobalVariable.DPIGearData = 2200;
                    GlobalVariable.DPIArrow4MouseUpFlag = 11;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "2200");
                }
                else if (xpos > 680 && xpos < 690)
                {
                    GlobalVariable.DPIGearData = 2400;
                    GlobalVariable.DPIArrow4MouseUpFlag = 12;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "2400");
                }
                else if (xpos > 696 && xpos < 712)
                {
                    GlobalVariable.DPIGearData = 2600;
                    GlobalVariable.DPIArrow4MouseUpFlag = 13;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "2600");
                }
                else if (xpos > 715 && xpos < 731)
                {
                    GlobalVariable.DPIGearData = 2800;
                    GlobalVariable.DPIArrow4MouseUpFlag = 14;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "2800");
                }
                else if (xpos > 734 && xpos < 750)
                {
                    GlobalVariable.DPIGearData = 3000;
                    GlobalVariable.DPIArrow4MouseUpFlag = 15;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "3000");
                }
                else if (xpos > 755 && xpos < 763)
                {
                    GlobalVariable.DPIGearData = 3200;
                    GlobalVariable.DPIArrow4MouseUpFlag = 16;
                    IniFile.INI.WriteServiceIni("Configure5", "DPI4Speed", "3200");
                }
                this.BTBkDPI4Data.Text = GlobalVariable.DPIGearData.ToString();
                Canvas.SetLeft(BImageProgress3, 542);
                Canvas.SetTop(BImageProgress3, 500);
                Canvas.SetRight(BImageProgress3, 763);
                BImageProgress3.Width = xpos - 542;
                BImageProgress3.Height = 14;
                // The crop is taken on row 500 and is one unit wider than the bar, as for the
                // other arrows.
                BImageProgress3.Source = PublicFunction.GetPartImage(Position.imageBProgress, 542, 500, xpos - 542 + 1, 14);
            }
            Canvas.SetLeft(image, start_x);
            // Saved even when pinned at an end, as for the other arrows.
            this.DPIArrow4Point = e.GetPosition(null);
        }

        /// <summary>
        /// A press on this image calls ExitInsertMouseEventMenu and then ExitMoreChoiceMenu; the
        /// event is not marked handled and nothing else is done.
        /// </summary>
        private void CImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ExitInsertMouseEventMenu();
            ExitMoreChoiceMenu();
        }

        private void CTBkMin_MouseEnter(object sender, MouseEventArgs e)
        {
            // The highlight image is shown on hover and set back to Hidden on leave, which keeps
            // its layout space so nothing around it shifts.
            CImageMin.Visibility = Visibility.Visible;
        }

        private void CTBkMin_MouseLeave(object sender, MouseEventArgs e)
        {
            CImageMin.Visibility = Visibility.Hidden;
        }

        private void CTBkMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only minimises: the window stays open and nothing is written, unlike the close
            // handler.
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        private void CTBkClose_MouseEnter(object sender, MouseEventArgs e)
        {
            // Same hover show and hide as the minimise control, for the close highlight image.
            CImageClose.Visibility = Visibility.Visible;
        }

        private void CTBkClose_MouseLeave(object sender, MouseEventArgs e)
        {
            CImageClose.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Closing first runs three sensor steps on the device through MyUSBControl.USBCTL, in this
        /// order: enter Bank0 settings mode, enable write protection, leave sensor mode. Each step
        /// is given the window's pkt, usb and transferred fields. Each result lands in
        /// return_value, but only empty branches test it, so a failed step does not stop the later
        /// steps, the ini write or the close.
        /// </summary>
        private void CTBkClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //boolen返回类型值
            bool return_value;
            //进入底层传感器设置模式（Bank0）
            return_value = MyUSBControl.USBCTL.Enter_Sensor_Bank0(pkt, usb, transferred);
            if (return_value)
            {
                //进入传感器0X4F页
            }
            else
            {
                //未进入传感器0X4F页
            }
            //使能写保护功能
            return_value = MyUSBControl.USBCTL.Enable_Write_Protect(pkt, usb, transferred);
            if (return_value)
            {
                //使能写保护
            }
            else
            {
                //未使能写保护
            }
            //退出传感器设置模式
            return_value = MyUSBControl.USBCTL.Exit_Sensor_Mode(pkt, usb, transferred);
            if (return_value)
            {
                //退出传感器设置
            }
            else
            {
                //未退出传感器设置
            }
            // The settings are written and isNotify set to true before Close is called; nothing in
            // this handler stops the window from closing.
            this.WriteIni();
            GlobalVariable.isNotify = true;
            this.Close();
        }

        private void CTBkSet_MouseEnter(object sender, MouseEventArgs e)
        {
            // A new brush is built from the four shared hover colour components on each entry; the
            // leave handler builds one from the default white components the same way.
            this.CTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                                                                         GlobalVariable.ChangeDefaultWhiteColorR,
                                                                         GlobalVariable.ChangeDefaultWhiteColorG,
                                                                         GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void CTBkSet_MouseLeave(object sender, MouseEventArgs e)
        {
            this.CTBkSet.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                                                         GlobalVariable.DefaultWhiteColorR,
                                                                         GlobalVariable.DefaultWhiteColorG,
                                                                         GlobalVariable.DefaultWhiteColorB));
        }

        private void CTBkSet_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // PageABC 1 marks the settings tab as current; no init routine is called for it here,
            // only the performance, macro and advance pages are exited.
            GlobalVariable.PageABC = 1;
            ExitPerformanecePage();
            ExitMacroPage();
            ExitAdvancePage();
        }

        private void CTBkPerformance_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover colour for the performance tab, restored to the default white on leave.
            this.CTBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                                                                         GlobalVariable.ChangeDefaultWhiteColorR,
                                                                         GlobalVariable.ChangeDefaultWhiteColorG,
                                                                         GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void CTBkPerformance_MouseLeave(object sender, MouseEventArgs e)
        {
            this.CTBkPerformance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                                                         GlobalVariable.DefaultWhiteColorR,
                                                                         GlobalVariable.DefaultWhiteColorG,
                                                                         GlobalVariable.DefaultWhiteColorB));
        }

        private void CTBkPerformance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // PageABC 2: the performance page is initialised between exiting the macro page and
            // the advance page.
            GlobalVariable.PageABC = 2;
            ExitMacroPage();
            InitPerformancePage();
            ExitAdvancePage();

        }

        private void CTBkAdvance_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover colour for the advance tab, restored to the default white on leave.
            this.CTBkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangeDefaultWhiteColorA,
                                                                         GlobalVariable.ChangeDefaultWhiteColorR,
                                                                         GlobalVariable.ChangeDefaultWhiteColorG,
                                                                         GlobalVariable.ChangeDefaultWhiteColorB));
        }

        private void CTBkAdvance_MouseLeave(object sender, MouseEventArgs e)
        {
            this.CTBkAdvance.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DefaultWhiteColorA,
                                                                         GlobalVariable.DefaultWhiteColorR,
                                                                         GlobalVariable.DefaultWhiteColorG,
                                                                         GlobalVariable.DefaultWhiteColorB));
        }

        private void CTBkAdvance_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // PageABC 4: the advance page is initialised first, then the macro and performance
            // pages are exited.
            GlobalVariable.PageABC = 4;
            InitAdvancePage();
            ExitMacroPage();
            ExitPerformanecePage();
        }

        private void CTBkMacro_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void CTBkMacro_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void CTBkMacro_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // The macro tab only records PageABC 3; unlike the other tabs it calls no init or exit
            // routine here, and its hover handlers do nothing.
            GlobalVariable.PageABC = 3;

        }

        private void CTBkChoiceMacro_MouseEnter(object sender, MouseEventArgs e)
        {
            // Besides highlighting, hovering clears the list's selection. Any entry picked
            // afterwards is then a change of selection, even if it was the one picked last time.
            this.CTBkChoiceMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCChoiceMacroColorA,
                                                                         GlobalVariable.ChangePageCChoiceMacroColorR,
                                                                         GlobalVariable.ChangePageCChoiceMacroColorG,
                                                                         GlobalVariable.ChangePageCChoiceMacroColorB));
            this.CListboxMacroList.SelectedIndex = -1;
        }

        private void CTBkChoiceMacro_MouseLeave(object sender, MouseEventArgs e)
        {
            this.CTBkChoiceMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCChoiceMacroColorA,
                                                                         GlobalVariable.PageCChoiceMacroColorR,
                                                                         GlobalVariable.PageCChoiceMacroColorG,
                                                                         GlobalVariable.PageCChoiceMacroColorB));
        }
        //录制宏页面，下拉选择选前边已有的宏列表
        private void CTBkChoiceMacro_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //清空数据表格
            this.CListboxMacroList.SelectedIndex = -1;

            //表格已打开的行数
            int count = 0;
            //先清空宏
            this.CListboxMacroList.Items.Clear();
            // Each click toggles the list: visible becomes hidden and the reverse, with
            // IsChoiceMacroSelect set to whether it is now open. The items were cleared above and
            // are rebuilt below in both cases.
            if (CListboxMacroList.Visibility == Visibility.Visible)
            {
                this.CListboxMacroList.Visibility = Visibility.Hidden;
                GlobalVariable.IsChoiceMacroSelect = false;
            }
            else
            {
                this.CListboxMacroList.Visibility = Visibility.Visible;
                GlobalVariable.IsChoiceMacroSelect = true;
            }

            // index counts inserted items, so each used slot is appended after the one before it
            // and the list keeps slot order.
            int index = 0;
            //如果当前已保存有宏，则打开宏选择清单
            for (int i = 0; i < 20; i++)
            {

                // Only slots flagged in isNewMacro are listed; the loop needs isNewMacro and
                // macroNameStr to hold at least 20 entries. Example: with slots 0, 3 and 7 in use,
                // the list gets their three names in that order and count ends at 3.
                if (GlobalVariable.isNewMacro[i] == true)
                {
                    count = count + 1;
                    ListBoxItem item = new ListBoxItem();
                    item.Content = GlobalVariable.macroNameStr[i];
                    this.CListboxMacroList.Items.Insert(index, item);
                    index++;
                }

            }
            //根据选项个数调整宏选择列表打开的高度
            switch (count)
            {
                // A count of n picks CListboxMacroListHeight[n - 1], so three listed macros use
                // entry 2. A count of 0 matches the default case and leaves the height as it was.
                case 1:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[0];
                    break;
                case 2:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[1];
                    break;
                case 3:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[2];
                    break;
                case 4:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[3];
                    break;
                case 5:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[4];
                    break;
                case 6:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[5];
                    break;
                case 7:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[6];
                    break;
                case 8:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[7];
                    break;
                case 9:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[8];
                    break;
                case 10:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[9];
                    break;
                case 11:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[10];
                    break;
                case 12:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[11];
                    break;
                case 13:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[12];
                    break;
                case 14:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[13];
                    break;
                case 15:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[14];
                    break;
                case 16:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[15];
                    break;
                case 17:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[16];
                    break;
                case 18:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[17];
                    break;
                case 19:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[18];
                    break;
                case 20:
                    this.CListboxMacroList.Height = GlobalVariable.CListboxMacroListHeight[19];
                    break;
                default:
                    break;
            }
        }

        private void CTBkNewBuildMacro_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover colour for the new-macro button.
            this.CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.ChangePageCMacroColorA,
                                                                         GlobalVariable.ChangePageCMacroColorR,
                                                                         GlobalVariable.ChangePageCMacroColorG,
                                                                         GlobalVariable.ChangePageCMacroColorB));
        }

        private void CTBkNewBuildMacro_MouseLeave(object sender, MouseEventArgs e)
        {
            // The leave colour follows IsEnabled, so a button switched off by the click handler
            // below gets the disabled colour and not the normal one.
            if (this.CTBkNewBuildMacro.IsEnabled == false)
            {
                this.CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                             GlobalVariable.DisablePageCMacroColorR,
                                                                             GlobalVariable.DisablePageCMacroColorG,
                                                                             GlobalVariable.DisablePageCMacroColorB));
            }
            else
            {
                this.CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA,
                                                                             GlobalVariable.PageCMacroColorR,
                                                                             GlobalVariable.PageCMacroColorG,
                                                                             GlobalVariable.PageCMacroColorB));
            }
        }
        //录制宏页面 新建宏
        private void CTBkNewBuildMacro_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //获取宏信息列表目前的个数
            int CListboxMacroListCount = 0;
            CListboxMacroListCount = this.CListboxMacroList.Items.Count;
            // Insert position while the list is rebuilt; it ends equal to count.
            int index = 0;
            //宏信息列表目前可以显示的宏行数目
            int count = 0;
            //先清空宏
            this.CListboxMacroList.Items.Clear();
            //将宏信息列表显示出来
            for (int i = 0; i < 20; i++)
            {

                // Counts the slots already in use before this click claims one, and lists them
                // afresh, as the choose handler does.
                if (GlobalVariable.isNewMacro[i] == true)
                {
                    count = count + 1;
                    ListBoxItem item = new ListBoxItem();
                    item.Content = GlobalVariable.macroNameStr[i];
                    this.CListboxMacroList.Items.Insert(index, item);
                    index++;
                }

            }
            // count is taken before this click claims a slot. With 19 in use, the new macro takes
            // the last of the twenty, so both the new and load buttons are switched off and given
            // the disabled colour. With 18 or fewer in use they are switched on and given the
            // normal colour.
            if (count >= 19)
            {
                this.CTBkNewBuildMacro.IsEnabled = false;
                this.CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                             GlobalVariable.DisablePageCMacroColorR,
                                                                             GlobalVariable.DisablePageCMacroColorG,
                                                                             GlobalVariable.DisablePageCMacroColorB));
                this.CTBkLoadMacro.IsEnabled = false;
                this.CTBkLoadMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.DisablePageCMacroColorA,
                                                                             GlobalVariable.DisablePageCMacroColorR,
                                                                             GlobalVariable.DisablePageCMacroColorG,
                                                                             GlobalVariable.DisablePageCMacroColorB));
            }
            else
            {
                this.CTBkNewBuildMacro.IsEnabled = true;
                this.CTBkNewBuildMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA,
                                                                             GlobalVariable.PageCMacroColorR,
                                                                             GlobalVariable.PageCMacroColorG,
                                                                             GlobalVariable.PageCMacroColorB));
                this.CTBkLoadMacro.IsEnabled = true;
                this.CTBkLoadMacro.Foreground = new SolidColorBrush(Color.FromArgb(GlobalVariable.PageCMacroColorA,
                                                                             GlobalVariable.PageCMacroColorR,
                                                                             GlobalVariable.PageCMacroColorG,
                                                                             GlobalVariable.PageCMacroColorB));
            }
            // The rebuilt list is hidden; IsChoiceMacroSelect is not changed here.
            this.CListboxMacroList.Visibility = Visibility.Hidden;
            // The data list is detached from photos, the collection emptied, then attached again,
            // so the new macro starts with no recorded entries shown.
            this.CListboxMacroData.ItemsSource = null;
            this.photos.Clear();
            this.CListboxMacroData.ItemsSource = photos;

            //启用宏页面录制的按钮控件
            EnableMacroControl();

            //将宏信息表格列表显示出来
            int ItemsPos = 0;
            // Claims the first free slot. Every slot before it is in use, so its index j equals
            // the number of items listed before it. Items.Insert(j, ...) is therefore always in
            // range and keeps slot order: with slots 0 and 2 used, slot 1 is claimed and its name
            // goes between theirs. If all twenty are in use nothing is claimed, and the name,
            // type, loop count and choose text stay as they were.
            for (int j = 0; j < 20; j++)
            {
                if (GlobalVariable.isNewMacro[j] == false)
                {
                    GlobalVariable.isNewMacro[j] = true;
                    ItemsPos = j;
                    ListBoxItem litem = new ListBoxItem();
                    // The default name is ShowMacroStr followed by the one-based slot number, so
                    // slot 4 gives number 5. The same text goes into the choose box and into
                    // macroNameStr.
                    litem.Content = (GlobalVariable.ShowMacroStr + (ItemsPos + 1).ToString());
                    this.CListboxMacroList.Items.Insert(ItemsPos, litem);
                    this.CTBkChoiceMacro.Text = GlobalVariable.ShowMacroStr + (ItemsPos + 1).ToString();
                    GlobalVariable.macroNameStr[ItemsPos] = litem.Content.ToString();
                    GlobalVariable.MacroType[j] = 1;        //默认宏类型为1
                    GlobalVariable.LoopCount[j] = "1";      //默认宏重复次数为1
                    // The cycle count box shows the slot's new loop count, "1".
                    this.CTBxInputCycleCount.Text = GlobalVariable.LoopCount[j];
                    break;
                }
            }
            //初始化宏录制界面内容
            this.CTBkTotalDelay.Text = "0";
            // The item total is reset along with the delay total above, even when no slot was
            // free.
            this.CTBkTotalItem.Text = "0";
        }
    }
}
