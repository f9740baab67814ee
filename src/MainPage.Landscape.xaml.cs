/*
 * Rearranges the page's controls for a landscape layout by giving named elements fixed sizes,
 * margins, canvas coordinates, styles, font settings and visibility, one panel at a time. First,
 * the nine panel canvases all get one shared rectangle, and a calculator keypad with a memory
 * column is laid out on a grid to their right. Next, each panel's children are placed with
 * Canvas.Left and Canvas.Top. Every value assigned is a literal; nothing is derived from the
 * current screen size or from other controls. The one page method it calls,
 * SetShapeTextAndButtons, runs after the area controls are placed, so whatever it assigns lands on
 * top of those values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace WindowsPhoneApplication1
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// The method only overwrites properties. Any control or property it does not touch keeps
        /// the value it had before the call. Any text, style or visibility it sets stays in force
        /// until other code assigns it again.
        /// </summary>
        private void AdjustForLandscape()
        {
            //Common to all:
            canvasMenu.Margin = canvasConvert.Margin = canvasStairs.Margin = canvasMath.Margin = canvasArea.Margin = canvasRoof.Margin = canvasRoofArea.Margin = canvasRoofFraming.Margin = canvasRoofCost.Margin = new Thickness(-3, 113, 0, 0);
            // All nine panel canvases share one slot. With a left margin of -3 and width 276,
            // their right edge sits at x 273. With top 113 and height 366, they end at y 479.
            canvasMenu.Width = canvasConvert.Width = canvasStairs.Width = canvasMath.Width = canvasArea.Width = canvasRoof.Width = canvasRoofArea.Width = canvasRoofFraming.Width = canvasRoofCost.Width = 276;
            canvasMenu.Height = canvasConvert.Height = canvasStairs.Height = canvasMath.Height = canvasArea.Height = canvasRoof.Height = canvasRoofArea.Height = canvasRoofFraming.Height = canvasRoofCost.Height = 366;

            //Just OutputCanvas:
            btnMR.Visibility = btnMP.Visibility = btnMC.Visibility = btnMM.Visibility = btnCM.Visibility = Visibility.Visible;
            // The number readout starts at (10,10) and is 768 wide, close to the 788 width given
            // to image2 below. It therefore runs across the band above the button rows, which
            // start at y 98.
            lblNum1.Margin = new Thickness(10, 10, 0, 0);
            lblNum1.Width = 768;

            //Controls and buttons
            lblHistory.Width = 670;
            // The history line starts at x 108 and, being 670 wide, ends at x 778, inside the
            // 788-pixel width set for image2.
            lblHistory.Margin = new Thickness(108, 4, 0, 0);
            image2.Width = 788; image2.Height = 98;
            // The top row of function buttons is 74 high, while the keypad rows below are 94 high.
            // Starting at y 101, the top row ends at 175, six pixels past where the first keypad
            // row starts at 169. btnCM is not in this list and keeps its current height.
            btnMenu.Height = btnImperial.Height = btnFloatMode.Height = btnFeet.Height = btnInches.Height = 74;
            // The top row uses the keypad's column spacing of 85 from x 354 to 694. btnMenu sits
            // further left at 268, and btnCM sits at 521, three pixels higher than its neighbours.
            btnMenu.Margin = new Thickness(268, 101, 0, 0);
            btnImperial.Margin = new Thickness(354, 101, 0, 0);
            btnFloatMode.Margin = new Thickness(439, 101, 0, 0);
            btnCM.Margin = new Thickness(521, 98, 0, 0);
            btnFeet.Margin = new Thickness(609, 101, 0, 0);
            btnInches.Margin = new Thickness(694, 101, 0, 0);

            // The keypad has five columns at x 354, 439, 524, 609 and 694 (85 apart) and rows at y
            // 169, 245, 321 and 397 (76 apart). A memory column at x 265 sits three pixels higher
            // than each row; for example, btnMR is at 166 beside row 169.
            btnMR.Margin = new Thickness(265, 166, 0, 0);
            btn7.Margin = new Thickness(354, 169, 0, 0);
            btn8.Margin = new Thickness(439, 169, 0, 0);
            btn9.Margin = new Thickness(524, 169, 0, 0);
            btnPlus.Margin = new Thickness(609, 169, 0, 0);
            btnClear.Margin = new Thickness(694, 169, 0, 0);

            // Second keypad row: digits 4 to 6, minus and btnFract, each 76 below the matching
            // button above, with btnMC at 242 in the memory column.
            btnMC.Margin = new Thickness(265, 242, 0, 0);
            btn4.Margin = new Thickness(354, 245, 0, 0);
            btn5.Margin = new Thickness(439, 245, 0, 0);
            btn6.Margin = new Thickness(524, 245, 0, 0);
            btnMinus.Margin = new Thickness(609, 245, 0, 0);
            btnFract.Margin = new Thickness(694, 245, 0, 0);

            btnMP.Margin = new Thickness(265, 318, 0, 0);
            btn1.Margin = new Thickness(354, 321, 0, 0);
            btn2.Margin = new Thickness(439, 321, 0, 0);
            btn3.Margin = new Thickness(524, 321, 0, 0);
            btnMult.Margin = new Thickness(609, 321, 0, 0);
            btnBack.Margin = new Thickness(694, 321, 0, 0);

            // Last row: sign change, zero, decimal point, divide and equals. With height 94, its
            // bottom edge is 397 + 94 = 491.
            btnMM.Margin = new Thickness(265, 394, 0, 0);
            btnPlusMinus.Margin = new Thickness(354, 397, 0, 0);
            btn0.Margin = new Thickness(439, 397, 0, 0);
            btnDot.Margin = new Thickness(524, 397, 0, 0);
            btnDiv.Margin = new Thickness(609, 397, 0, 0);
            btnEquals.Margin = new Thickness(694, 397, 0, 0);

            // Every button in the top row, memory column and keypad receives ButtonStyle5. A
            // change to that resource therefore reaches all of them at once.
            btnMenu.Style = btnImperial.Style = btnFloatMode.Style = btnFeet.Style = btnInches.Style = btnMR.Style = btnMC.Style = btnMP.Style = btnMM.Style = btnCM.Style = ButtonStyle5;
            btnPlus.Style = btnClear.Style = btnMinus.Style = btnFract.Style = btnMult.Style = btnBack.Style = btnPlusMinus.Style = btnDot.Style = btnDiv.Style = btnEquals.Style = btn0.Style = btn1.Style = btn2.Style = btn3.Style = btn4.Style = btn5.Style = btn6.Style = btn7.Style = btn8.Style = btn9.Style = ButtonStyle5;

            // Border thickness is set as a local value. Under dependency property precedence, a
            // local value outranks a style setter, so these zero borders hold whatever
            // ButtonStyle5 specifies. The memory buttons and btnCM are not listed and keep their
            // borders.
            btnMenu.BorderThickness = btnImperial.BorderThickness = btnFloatMode.BorderThickness = btnFeet.BorderThickness = btnInches.BorderThickness = new Thickness(0, 0, 0, 0);
            btnPlus.BorderThickness = btnClear.BorderThickness = btnMinus.BorderThickness = btnFract.BorderThickness = btnMult.BorderThickness = btnBack.BorderThickness = new Thickness(0, 0, 0, 0);
            btnPlusMinus.BorderThickness = btnDot.BorderThickness = btnDiv.BorderThickness = btnEquals.BorderThickness = btn0.BorderThickness = new Thickness(0, 0, 0, 0);
            btn1.BorderThickness = btn2.BorderThickness = btn3.BorderThickness = btn4.BorderThickness = new Thickness(0, 0, 0, 0);
            btn5.BorderThickness = btn6.BorderThickness = btn7.BorderThickness = btn8.BorderThickness = btn9.BorderThickness = new Thickness(0, 0, 0, 0);

            // Buttons are 104 wide, but columns are only 85 apart, so neighbouring bounding boxes
            // overlap by 19 pixels. Changing a width or a column position changes that overlap.
            // btnCM and the memory buttons get no width here and keep their current one.
            btnMenu.Width = btnImperial.Width = btnFloatMode.Width = btnFeet.Width = btnInches.Width = 104;
            btnPlus.Width = btnClear.Width = btnMinus.Width = btnFract.Width = btnMult.Width = btnBack.Width = 104;
            btnPlusMinus.Width = btnDot.Width = btnDiv.Width = btnEquals.Width = btn0.Width = btn1.Width = btn2.Width = btn3.Width = btn4.Width = btn5.Width = btn6.Width = btn7.Width = btn8.Width = btn9.Width = 104;
            // Only the four digit and operator rows get height 94. The top row keeps the 74 set
            // above, and the memory buttons keep whatever height they already had.
            btn7.Height = btn8.Height = btn9.Height = btnPlus.Height = btnClear.Height = 94;
            btn4.Height = btn5.Height = btn6.Height = btnMinus.Height = btnFract.Height = 94;
            btn1.Height = btn2.Height = btn3.Height = btnMult.Height = btnBack.Height = 94;
            btnPlusMinus.Height = btn0.Height = btnDot.Height = btnDiv.Height = btnEquals.Height = 94;

            //canvasMenu
            labelMenu.SetValue(Canvas.LeftProperty, 84.0);
            // Coordinates are passed as double literals such as 4.0 because Canvas.Left and
            // Canvas.Top are double-typed attached properties. SetValue does not convert a boxed
            // int, so an int literal would fail at run time.
            labelMenu.SetValue(Canvas.TopProperty, 4.0);

            // Menu buttons form two columns at x -7 and 130, with rows at y 41, 119, 197 and 276.
            // At width 150, the left column reaches x 143, overlapping the right column by 13
            // pixels.
            btnStairs.SetValue(Canvas.LeftProperty, -7.0);
            btnStairs.SetValue(Canvas.TopProperty, 41.0);
            btnStairs.Width = 150;

            btnMath.SetValue(Canvas.LeftProperty, -7.0);
            btnMath.SetValue(Canvas.TopProperty, 119.0);
            btnMath.Width = 150;

            btnArea.SetValue(Canvas.LeftProperty, -7.0);
            btnArea.SetValue(Canvas.TopProperty, 197.0);
            btnArea.Width = 150;

            btnSettings.SetValue(Canvas.LeftProperty, -7.0);
            btnSettings.SetValue(Canvas.TopProperty, 276.0);
            btnSettings.Width = 150;

            btnRoof.SetValue(Canvas.LeftProperty, 130.0);
            btnRoof.SetValue(Canvas.TopProperty, 41.0);
            btnRoof.Width = 150;

            btnConversions.SetValue(Canvas.LeftProperty, 130.0);
            btnConversions.SetValue(Canvas.TopProperty, 119.0);
            btnConversions.Width = 150;

            btnVolume.SetValue(Canvas.LeftProperty, 130.0);
            btnVolume.SetValue(Canvas.TopProperty, 197.0);
            btnVolume.Width = 150;

            btnHelp.SetValue(Canvas.LeftProperty, 130.0);
            btnHelp.SetValue(Canvas.TopProperty, 276.0);
            btnHelp.Width = 150;


            //canvasConvert
            scrollViewResults.SetValue(Canvas.LeftProperty, 6.0);
            // The conversion panel places two 132-wide lists side by side at x 4 and 142, the
            // second ending at 274. Below them sits a 266-wide results list. The top lists end at
            // y 172; the results start at 184 and end at 354, inside the 366 panel height.
            scrollViewResults.SetValue(Canvas.TopProperty, 184.0);
            scrollViewResults.Width = 266;
            scrollViewResults.Height = 170;

            scrollViewType.SetValue(Canvas.LeftProperty, 4.0);
            scrollViewType.SetValue(Canvas.TopProperty, 2.0);
            scrollViewType.Width = 132;
            scrollViewType.Height = 170;

            scrollViewFrom.SetValue(Canvas.LeftProperty, 142.0);
            scrollViewFrom.SetValue(Canvas.TopProperty, 2.0);
            scrollViewFrom.Width = 132;
            scrollViewFrom.Height = 170;


            //canvasStairs
            image3L.Visibility = Visibility.Visible;  image3.Visibility = Visibility.Collapsed;

            // Just above, the landscape image image3L is shown and image3 collapsed. Only the top
            // of the stairs picture is moved; its left position and size stay as they were.
            imgStairs.SetValue(Canvas.TopProperty, 4.0);

            // Stairs results form a grid with captions at x -2 and 124 and values at 81 and 195.
            // Rows are 22 apart: y 268 holds total run and run, 290 total rise and rise, and 312
            // stairs and risers. The stringer length is alone on row 334.
            labelStairs.SetValue(Canvas.LeftProperty, -2.0);
            labelStairs.SetValue(Canvas.TopProperty, 312.0);
            // The text of labelStairs, labelRise and btnTotalRise is replaced here, not only
            // moved, so it stays that way until something else assigns it.
            labelStairs.Text = "# Stairs:";
            labelStairs.Width = 80;
            labelStairs.FontSize = 15;

            labelRisers.SetValue(Canvas.LeftProperty, 124.0);
            labelRisers.SetValue(Canvas.TopProperty, 312.0);
            labelRisers.Width = 68;
            labelRisers.FontSize = 15;

            labelTotalRise.SetValue(Canvas.LeftProperty, -2.0);
            labelTotalRise.SetValue(Canvas.TopProperty, 290.0);
            labelTotalRise.Width = 80;
            labelTotalRise.FontSize = 15;

            labelRise.SetValue(Canvas.LeftProperty, 124.0);
            labelRise.SetValue(Canvas.TopProperty, 290.0);
            labelRise.Text = "Rise:";
            labelRise.Width = 68;
            labelRise.FontSize = 15;

            labelTotalRun.SetValue(Canvas.LeftProperty, -2.0);
            labelTotalRun.SetValue(Canvas.TopProperty, 268.0);
            labelTotalRun.Width = 80;
            labelTotalRun.FontSize = 15;

            labelRun.SetValue(Canvas.LeftProperty, 124.0);
            labelRun.SetValue(Canvas.TopProperty, 268.0);
            labelRun.Width = 68;
            labelRun.FontSize = 15;

            // The stringer caption starts at x 64 and, being 130 wide, ends at 194, one pixel
            // before its value at 195.
            labelStringerLength.SetValue(Canvas.LeftProperty, 64.0);
            labelStringerLength.SetValue(Canvas.TopProperty, 334.0);
            labelStringerLength.Width = 130;
            labelStringerLength.FontSize = 15;

            lblStairs.SetValue(Canvas.LeftProperty, 81.0);
            lblStairs.SetValue(Canvas.TopProperty, 312.0);
            // The value labels get font size 15 to match their captions, but no width, so each
            // keeps the width it already had.
            lblStairs.FontSize = 15;

            lblRisers.SetValue(Canvas.LeftProperty, 195.0);
            lblRisers.SetValue(Canvas.TopProperty, 312.0);
            lblRisers.FontSize = 15;

            lblTotalRise.SetValue(Canvas.LeftProperty, 81.0);
            lblTotalRise.SetValue(Canvas.TopProperty, 290.0);
            lblTotalRise.FontSize = 15;

            lblRiseHeight.SetValue(Canvas.LeftProperty, 195.0);
            lblRiseHeight.SetValue(Canvas.TopProperty, 290.0);
            lblRiseHeight.FontSize = 15;

            lblTotalRun.SetValue(Canvas.LeftProperty, 81.0);
            lblTotalRun.SetValue(Canvas.TopProperty, 268.0);
            lblTotalRun.FontSize = 15;

            lblRun.SetValue(Canvas.LeftProperty, 195.0);
            lblRun.SetValue(Canvas.TopProperty, 268.0);
            lblRun.FontSize = 15;

            lblStringerLength.SetValue(Canvas.LeftProperty, 195.0);
            lblStringerLength.SetValue(Canvas.TopProperty, 334.0);
            lblStringerLength.FontSize = 15;

            // lblAngle is moved without any change to its size or font.
            lblAngle.SetValue(Canvas.LeftProperty, 133.0);
            lblAngle.SetValue(Canvas.TopProperty, 146.0);

            // The three stairs buttons share top 187 and height 80, ending at y 267, one pixel
            // above the run row. Left to right they span: total rise -7 to 122, run 101 to 212,
            // ideal 191 to 281, so each overlaps the next by 21 pixels.
            btnTotalRise.SetValue(Canvas.LeftProperty, -7.0);
            btnTotalRise.SetValue(Canvas.TopProperty, 187.0);
            btnTotalRise.Width = 129;
            btnTotalRise.Height = 80;
            btnTotalRise.Content = "total rise";
            btnTotalRise.FontSize = 20;

            btnRun.SetValue(Canvas.LeftProperty, 101.0);
            btnRun.SetValue(Canvas.TopProperty, 187.0);
            btnRun.Width = 111;
            btnRun.Height = 80;
            btnRun.FontSize = 20;

            btnIdeal.SetValue(Canvas.LeftProperty, 191.0);
            btnIdeal.SetValue(Canvas.TopProperty, 187.0);
            btnIdeal.Width = 90;
            btnIdeal.Height = 80;
            btnIdeal.FontSize = 20;

            // The plus and minus buttons stack at x 211, spanning y -7 to 73 and 57 to 137, so
            // they overlap by 16 pixels vertically.
            btnStairsPlus.SetValue(Canvas.LeftProperty, 211.0);
            btnStairsPlus.SetValue(Canvas.TopProperty, -7.0);
            btnStairsPlus.Width = 70;
            btnStairsPlus.Height = 80;

            btnStairsMinus.SetValue(Canvas.LeftProperty, 211.0);
            btnStairsMinus.SetValue(Canvas.TopProperty, 57.0);
            btnStairsMinus.Width = 70;
            btnStairsMinus.Height = 80;

            //caption
            captionTotal.SetValue(Canvas.LeftProperty, 12.0);
            // The captions get fixed coordinates only, so moving imgStairs leaves them where they
            // are unless these values change as well.
            captionTotal.SetValue(Canvas.TopProperty, 86.0);

            captionRise2.SetValue(Canvas.LeftProperty, 12.0);
            captionRise2.SetValue(Canvas.TopProperty, 104.0);

            captionTotalRun.SetValue(Canvas.LeftProperty, 102.0);
            captionTotalRun.SetValue(Canvas.TopProperty, 166.0);

            captionRun.SetValue(Canvas.LeftProperty, 123.0);
            captionRun.SetValue(Canvas.TopProperty, 19.0);

            captionRise.SetValue(Canvas.LeftProperty, 172.0);
            captionRise.SetValue(Canvas.TopProperty, 84.0);


            //canvasMath
            btnReciprocal.Width = btnSqrt.Width = btnsin.Width = btnpi.Width = btnx2.Width = btnpow.Width = btncos.Width = btninv.Width = btnln.Width = btnlog.Width = btntan.Width = btndeg.Width = 109;

            // All twelve math buttons are 109 wide, on a three-column grid at x -5, 83 and 171.
            // Columns are 88 apart, so neighbours overlap by 21. The general functions sit on rows
            // y 21 and 86, and the trigonometry buttons on rows 200 and 265, each pair 65 apart.
            btnReciprocal.SetValue(Canvas.TopProperty, 21.0);
            btnSqrt.SetValue(Canvas.TopProperty, 21.0);
            btnln.SetValue(Canvas.TopProperty, 21.0);
            btnx2.SetValue(Canvas.TopProperty, 86.0);
            btnpow.SetValue(Canvas.TopProperty, 86.0);
            btnlog.SetValue(Canvas.TopProperty, 86.0);
            btnsin.SetValue(Canvas.TopProperty, 200.0);
            btncos.SetValue(Canvas.TopProperty, 200.0);
            btntan.SetValue(Canvas.TopProperty, 200.0);
            btndeg.SetValue(Canvas.TopProperty, 265.0);
            btnpi.SetValue(Canvas.TopProperty, 265.0);
            btninv.SetValue(Canvas.TopProperty, 265.0);

            btnReciprocal.SetValue(Canvas.LeftProperty, -5.0);
            btnx2.SetValue(Canvas.LeftProperty, -5.0);
            btnsin.SetValue(Canvas.LeftProperty, -5.0);
            btndeg.SetValue(Canvas.LeftProperty, -5.0);

            btnSqrt.SetValue(Canvas.LeftProperty, 83.0);
            btnpow.SetValue(Canvas.LeftProperty, 83.0);
            btncos.SetValue(Canvas.LeftProperty, 83.0);
            btnpi.SetValue(Canvas.LeftProperty, 83.0);

            btnln.SetValue(Canvas.LeftProperty, 171.0);
            btnlog.SetValue(Canvas.LeftProperty, 171.0);
            btntan.SetValue(Canvas.LeftProperty, 171.0);
            btninv.SetValue(Canvas.LeftProperty, 171.0);

            // labelMath sits above the first row at y -7. labelTrig sits at y 171, between the two
            // button blocks. Both are at x 84.
            labelMath.SetValue(Canvas.LeftProperty, 84.0);
            labelMath.SetValue(Canvas.TopProperty, -7.0);

            labelTrig.SetValue(Canvas.LeftProperty, 84.0);
            labelTrig.SetValue(Canvas.TopProperty, 171.0);


            //canvasArea
            svShapes.Width = 276;
            // The shape strip matches the 276 panel width and scrolls only sideways. Its stack
            // panel is horizontal with Double.NaN width, which means automatic size. The panel
            // therefore grows with its shapes, and the scroll viewer supplies the horizontal
            // scrolling.
            svShapes.Height = 146;
            svShapes.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            svShapes.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;

            stackPanelShapes.Orientation = System.Windows.Controls.Orientation.Horizontal;
            stackPanelShapes.Height = 146;
            stackPanelShapes.Width = Double.NaN;

            // The three area buttons share top 157. btnArea3 at x 61 lies between btnArea1 at -5
            // and btnArea2 at 131.
            btnArea1.SetValue(Canvas.LeftProperty, -5.0);
            btnArea1.SetValue(Canvas.TopProperty, 157.0);

            btnArea2.SetValue(Canvas.LeftProperty, 131.0);
            btnArea2.SetValue(Canvas.TopProperty, 157.0);

            btnArea3.SetValue(Canvas.LeftProperty, 61.0);
            btnArea3.SetValue(Canvas.TopProperty, 157.0);

            // Measurement captions sit at x 8 and their values at 162. Rows are 22 apart from y
            // 227, one per index 1 to 6, so the sixth lands at 227 + 22 × 5 = 337.
            lblMeasurement1.SetValue(Canvas.LeftProperty, 8.0);
            lblMeasurement2.SetValue(Canvas.LeftProperty, 8.0);
            lblMeasurement3.SetValue(Canvas.LeftProperty, 8.0);
            lblMeasurement4.SetValue(Canvas.LeftProperty, 8.0);
            lblMeasurement5.SetValue(Canvas.LeftProperty, 8.0);
            lblMeasurement6.SetValue(Canvas.LeftProperty, 8.0);

            // Captions and values are set to normal weight, replacing any other weight they had.
            lblMeasurement1.FontWeight = lblMeasurement2.FontWeight = lblMeasurement3.FontWeight = lblMeasurement4.FontWeight = lblMeasurement5.FontWeight = lblMeasurement6.FontWeight = FontWeights.Normal;
            lblShapeVal1.FontWeight = lblShapeVal2.FontWeight = lblShapeVal3.FontWeight = lblShapeVal4.FontWeight = lblShapeVal5.FontWeight = lblShapeVal6.FontWeight = FontWeights.Normal;

            lblShapeVal1.SetValue(Canvas.LeftProperty, 162.0);
            lblShapeVal2.SetValue(Canvas.LeftProperty, 162.0);
            lblShapeVal3.SetValue(Canvas.LeftProperty, 162.0);
            lblShapeVal4.SetValue(Canvas.LeftProperty, 162.0);
            lblShapeVal5.SetValue(Canvas.LeftProperty, 162.0);
            lblShapeVal6.SetValue(Canvas.LeftProperty, 162.0);

            lblMeasurement1.SetValue(Canvas.TopProperty, 227.0);
            lblShapeVal1.SetValue(Canvas.TopProperty, 227.0);

            lblMeasurement2.SetValue(Canvas.TopProperty, 249.0);
            lblShapeVal2.SetValue(Canvas.TopProperty, 249.0);

            lblMeasurement3.SetValue(Canvas.TopProperty, 271.0);
            lblShapeVal3.SetValue(Canvas.TopProperty, 271.0);

            lblMeasurement4.SetValue(Canvas.TopProperty, 293.0);
            lblShapeVal4.SetValue(Canvas.TopProperty, 293.0);

            lblMeasurement5.SetValue(Canvas.TopProperty, 315.0);
            lblShapeVal5.SetValue(Canvas.TopProperty, 315.0);

            lblMeasurement6.SetValue(Canvas.TopProperty, 337.0);
            lblShapeVal6.SetValue(Canvas.TopProperty, 337.0);

            // The shape text box sits at y 141. It spans 264 of the 276 panel width, starting six
            // pixels in.
            txtShape.SetValue(Canvas.LeftProperty, 6.0);
            txtShape.SetValue(Canvas.TopProperty, 141.0);
            txtShape.Width = 264;
            txtShape.FontSize = 20;

            // Called only after every area control is placed, so any value it assigns to those
            // controls overrides the ones set above.
            SetShapeTextAndButtons();

            //canvasRoofArea
            btnRoofArea.SetValue(Canvas.LeftProperty, 14.0);
            // Two roof buttons, each 248 wide from x 14 to 262, are stacked at y 35 and 108.
            btnRoofArea.SetValue(Canvas.TopProperty, 35.0);
            btnRoofArea.Width = 248;

            btnRoofFraming.SetValue(Canvas.LeftProperty, 14.0);
            btnRoofFraming.SetValue(Canvas.TopProperty, 108.0);
            btnRoofFraming.Width = 248;


            //canvasRoofFraming
            lblMemory.Margin = new Thickness(14, 81, 0, 0);

            // Five framing buttons: length and width on the first row (top 14, x -7 and 84), pitch
            // and height on the second row (top 73, same columns), and cost alone at x 174 on the
            // first row.
            btnRELength.SetValue(Canvas.LeftProperty, -7.0);
            btnRELength.SetValue(Canvas.TopProperty, 14.0);

            btnREWidth.SetValue(Canvas.LeftProperty, 84.0);
            btnREWidth.SetValue(Canvas.TopProperty, 14.0);

            btnREPitch.SetValue(Canvas.LeftProperty, -7.0);
            btnREPitch.SetValue(Canvas.TopProperty, 73.0);

            btnREHeight.SetValue(Canvas.LeftProperty, 84.0);
            btnREHeight.SetValue(Canvas.TopProperty, 73.0);

            btnRECost.SetValue(Canvas.LeftProperty, 174.0);
            btnRECost.SetValue(Canvas.TopProperty, 14.0);


            //canvasRoofCost
            labelRETitle.Width = 275;
            // Only the cost-list rectangle and its three labels remain visible. The length-width,
            // pitch-height and cost-picker rectangles and labels are collapsed, so they take no
            // layout space until made visible again.
            labelRETitle.FontSize = 20;
            rectLW.Visibility = Visibility.Collapsed;
            rectPH.Visibility = Visibility.Collapsed;
            rectCostP.Visibility = Visibility.Collapsed;
            labelLW.Visibility = Visibility.Collapsed;
            labelPH.Visibility = Visibility.Collapsed;
            labelCostP.Visibility = Visibility.Collapsed;
            rectCostL.Visibility = Visibility.Visible;
            labelCostL1.Visibility = Visibility.Visible;
            labelCostL2.Visibility = Visibility.Visible;
            labelCostL3.Visibility = Visibility.Visible;


            // The estimate list has two blocks of rows 22 apart. Inputs sit at y 144, 166, 188,
            // 210 and 232 with captions at x -7. Results sit at 254, 276, 298, 320 and 342 with
            // captions at x 3. Every value sits at x 111.
            labelRELength.SetValue(Canvas.LeftProperty, -7.0);
            labelREWidth.SetValue(Canvas.LeftProperty, -7.0);
            labelREPitch.SetValue(Canvas.LeftProperty, -7.0);
            labelREHeight.SetValue(Canvas.LeftProperty, -7.0);
            labelRESqFeet.SetValue(Canvas.LeftProperty, -7.0);

            valueRELength.SetValue(Canvas.LeftProperty, 111.0);
            valueREWidth.SetValue(Canvas.LeftProperty, 111.0);
            valueREPitch.SetValue(Canvas.LeftProperty, 111.0);
            valueREHeight.SetValue(Canvas.LeftProperty, 111.0);
            valueRESqFeet.SetValue(Canvas.LeftProperty, 111.0);

            labelRESquares.SetValue(Canvas.LeftProperty, 3.0);
            labelRECost.SetValue(Canvas.LeftProperty, 3.0);
            labelRE15Felt.SetValue(Canvas.LeftProperty, 3.0);
            labelRE30Felt.SetValue(Canvas.LeftProperty, 3.0);
            labelREDrip.SetValue(Canvas.LeftProperty, 3.0);

            valueRESquares.SetValue(Canvas.LeftProperty, 111.0);
            valueRECost.SetValue(Canvas.LeftProperty, 111.0);
            valueRE15Felt.SetValue(Canvas.LeftProperty, 111.0);
            valueRE30Felt.SetValue(Canvas.LeftProperty, 111.0);
            valueREDrip.SetValue(Canvas.LeftProperty, 111.0);

            // The ten-percent column at x 200 has its header at y 234. Each waste value is drawn
            // two pixels below its row; for example, 256 beside squares at 254, and 322 beside 30
            // felt at 320. Drip has no waste value.
            labelRETenPerct.SetValue(Canvas.LeftProperty, 200.0);
            valueRESquaresWaste.SetValue(Canvas.LeftProperty, 200.0);
            valueRECostWaste.SetValue(Canvas.LeftProperty, 200.0);
            valueRE15FeltWaste.SetValue(Canvas.LeftProperty, 200.0);
            valueRE30FeltWaste.SetValue(Canvas.LeftProperty, 200.0);

            labelRETenPerct.SetValue(Canvas.TopProperty, 234.0);

            labelRELength.SetValue(Canvas.TopProperty, 144.0);
            valueRELength.SetValue(Canvas.TopProperty, 144.0);

            labelRESquares.SetValue(Canvas.TopProperty, 254.0);
            valueRESquares.SetValue(Canvas.TopProperty, 254.0);
            valueRESquaresWaste.SetValue(Canvas.TopProperty, 256.0);

            labelREWidth.SetValue(Canvas.TopProperty, 166.0);
            valueREWidth.SetValue(Canvas.TopProperty, 166.0);

            labelRECost.SetValue(Canvas.TopProperty, 276.0);
            valueRECost.SetValue(Canvas.TopProperty, 276.0);
            valueRECostWaste.SetValue(Canvas.TopProperty, 278.0);

            labelREPitch.SetValue(Canvas.TopProperty, 188.0);
            valueREPitch.SetValue(Canvas.TopProperty, 188.0);

            labelRE15Felt.SetValue(Canvas.TopProperty, 298.0);
            valueRE15Felt.SetValue(Canvas.TopProperty, 298.0);
            valueRE15FeltWaste.SetValue(Canvas.TopProperty, 300.0);

            labelREHeight.SetValue(Canvas.TopProperty, 210.0);
            valueREHeight.SetValue(Canvas.TopProperty, 210.0);

            labelRE30Felt.SetValue(Canvas.TopProperty, 320.0);
            valueRE30Felt.SetValue(Canvas.TopProperty, 320.0);
            valueRE30FeltWaste.SetValue(Canvas.TopProperty, 322.0);

            labelRESqFeet.SetValue(Canvas.TopProperty, 232.0);
            valueRESqFeet.SetValue(Canvas.TopProperty, 232.0);

            labelREDrip.SetValue(Canvas.TopProperty, 342.0);
            valueREDrip.SetValue(Canvas.TopProperty, 342.0);

            // All estimate captions and values are set to normal weight, replacing any other
            // weight they had.
            labelRELength.FontWeight = FontWeights.Normal;
            valueRELength.FontWeight = FontWeights.Normal;
            labelRESquares.FontWeight = FontWeights.Normal;
            valueRESquares.FontWeight = FontWeights.Normal;
            valueRESquaresWaste.FontWeight = FontWeights.Normal;
            labelREWidth.FontWeight = FontWeights.Normal;
            valueREWidth.FontWeight = FontWeights.Normal;
            labelRECost.FontWeight = FontWeights.Normal;
            valueRECost.FontWeight = FontWeights.Normal;
            valueRECostWaste.FontWeight = FontWeights.Normal;
            labelREPitch.FontWeight = FontWeights.Normal;
            valueREPitch.FontWeight = FontWeights.Normal;
            labelRE15Felt.FontWeight = FontWeights.Normal;
            valueRE15Felt.FontWeight = FontWeights.Normal;
            valueRE15FeltWaste.FontWeight = FontWeights.Normal;
            labelREHeight.FontWeight = FontWeights.Normal;
            valueREHeight.FontWeight = FontWeights.Normal;
            labelRE30Felt.FontWeight = FontWeights.Normal;
            valueRE30Felt.FontWeight = FontWeights.Normal;
            valueRE30FeltWaste.FontWeight = FontWeights.Normal;
            labelRESqFeet.FontWeight = FontWeights.Normal;
            valueRESqFeet.FontWeight = FontWeights.Normal;
            labelREDrip.FontWeight = FontWeights.Normal;
            valueREDrip.FontWeight = FontWeights.Normal;

            // Cost buttons form three rows at y 15, 75 and 135. The first row has two 152-wide
            // buttons at x -5 and 129. The second has three 108-wide buttons at -5, 83 and 172.
            // The third has two 108-wide buttons at 39 and 129, indented between the row above.
            btnRECostPerSquare.SetValue(Canvas.TopProperty, 15.0);
            btnRECostPer33.SetValue(Canvas.TopProperty, 15.0);
            btnRECostPer25.SetValue(Canvas.TopProperty, 75.0);
            btnRECostPer20.SetValue(Canvas.TopProperty, 75.0);
            btnRECostPer16.SetValue(Canvas.TopProperty, 75.0);
            btnRECostPer15.SetValue(Canvas.TopProperty, 135.0);
            btnRECostPer14.SetValue(Canvas.TopProperty, 135.0);

            btnRECostPerSquare.SetValue(Canvas.LeftProperty, -5.0);
            btnRECostPer33.SetValue(Canvas.LeftProperty, 129.0);
            btnRECostPer25.SetValue(Canvas.LeftProperty, -5.0);
            btnRECostPer20.SetValue(Canvas.LeftProperty, 83.0);
            btnRECostPer16.SetValue(Canvas.LeftProperty, 172.0);
            btnRECostPer15.SetValue(Canvas.LeftProperty, 39.0);
            btnRECostPer14.SetValue(Canvas.LeftProperty, 129.0);

            // The explanation text is placed only by its top at y 210. At width 250, it stays
            // inside the 276 panel width if its left position is near zero.
            labelREExplanation.SetValue(Canvas.TopProperty, 210.0);

            labelREExplanation.Width = 250;

            btnRECostPerSquare.Width = 152;
            btnRECostPer33.Width = 152;
            btnRECostPer25.Width = 108;
            btnRECostPer20.Width = 108;
            btnRECostPer16.Width = 108;
            btnRECostPer15.Width = 108;
            btnRECostPer14.Width = 108;

            // The cost header spans the full 276-pixel panel width.
            labelCostHeader.Width = 276;
        }
    }
}
