/*
 * Lays out the page's controls for a portrait screen by writing fixed positions, sizes, fonts,
 * styles, visibility and a few captions onto the named controls of the MainPage partial class. It
 * first gives nine content canvases the same full-width box under the header, then builds a 25-key
 * grid of five rows by five columns below them. After that it works through each panel's own
 * controls: the menu, three scroll viewers, stairs, math, shapes, roof, roof estimate and cost
 * choices. Nearly every value is absolute rather than relative to the current layout, so the
 * result for a touched property does not depend on what was set before. Properties it never writes
 * keep whatever value they already had. Partway through, it calls SetShapeTextAndButtons before
 * finishing the roof-estimate layout.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.Windows.Resources;
using System.Xml.Serialization;
using Microsoft.Phone.Shell;

namespace WindowsPhoneApplication1
{
    public partial class MainPage : PhoneApplicationPage
    {
        void AdjustForPortrait()
        {
            // All nine content canvases share one box, 121 px from the top of their parent, 480 px
            // wide and 238 px tall, so their bottom edge sits at 121 + 238 = 359. They overlap
            // exactly, and whichever one is visible fills the same area. A new canvas added to the
            // page needs the same three values here, or it will keep its previous size in
            // portrait.
            canvasMenu.Margin = new Thickness(0,121,0,0);
            canvasMenu.Width = 480;
            canvasMenu.Height = 238;

            canvasConvert.Margin = new Thickness(0, 121, 0, 0);
            canvasConvert.Width = 480;
            canvasConvert.Height = 238;

            canvasStairs.Margin = new Thickness(0, 121, 0, 0);
            canvasStairs.Width = 480;
            canvasStairs.Height = 238;

            canvasMath.Margin = new Thickness(0, 121, 0, 0);
            canvasMath.Width = 480;
            canvasMath.Height = 238;

            canvasArea.Margin = new Thickness(0, 121, 0, 0);
            canvasArea.Width = 480;
            canvasArea.Height = 238;

            canvasRoof.Margin = new Thickness(0, 121, 0, 0);
            canvasRoof.Width = 480;
            canvasRoof.Height = 238;

            canvasRoofArea.Margin = new Thickness(0, 121, 0, 0);
            canvasRoofArea.Width = 480;
            canvasRoofArea.Height = 238;

            canvasRoofFraming.Margin = new Thickness(0, 121, 0, 0);
            canvasRoofFraming.Width = 480;
            canvasRoofFraming.Height = 238;

            canvasRoofCost.Margin = new Thickness(0, 121, 0, 0);
            canvasRoofCost.Width = 480;
            canvasRoofCost.Height = 238;

            // Five memory-related keys are collapsed rather than hidden, so they take no layout
            // space and the 25-key grid below can use the full width.
            btnMR.Visibility = Visibility.Collapsed;
            btnMP.Visibility = Visibility.Collapsed;
            btnMC.Visibility = Visibility.Collapsed;
            btnMM.Visibility = Visibility.Collapsed;
            btnCM.Visibility = Visibility.Collapsed;

            // The main number display starts 2 px from the left and is 465 px wide, ending at 467,
            // just inside the 480 px page width.
            lblNum1.Margin = new Thickness(2, 19, 0, 0);
            lblNum1.Width = 465;

            // The history line starts at x = 87 and is 389 px wide, so it ends at 476, just inside
            // the 480 px width.
            lblHistory.Width = 389;
            lblHistory.Margin = new Thickness(87,5, 0, 0);

            image2.Width = 477;
            image2.Height = 112;

            // The function row's left edges run -13, 85, 183, 281, 379, one step of 98 px each.
            // Every row of the grid below reuses these same five x values, which keeps the columns
            // aligned. With keys 110 px wide, neighbours overlap by 12 px and the last key spans
            // 379 to 489.
            btnMenu.Margin = new Thickness(-13, 352, 0, 0);
            btnImperial.Margin = new Thickness(85, 352, 0, 0);
            btnFloatMode.Margin = new Thickness(183, 352, 0, 0);
            btnFeet.Margin = new Thickness(281, 352, 0, 0);
            btnInches.Margin = new Thickness(379, 352, 0, 0);

            btnMenu.Height = 76;
            btnImperial.Height = 76;
            btnFloatMode.Height = 76;
            btnFeet.Height = 76;
            btnInches.Height = 76;

            // The number rows start at y = 414, 509, 602 and 695. The function row starts at 352
            // and is only 76 px tall, so it ends at 428, 14 px below where the next row begins.
            btn7.Margin = new Thickness(-13, 414, 0, 0);
            btn8.Margin = new Thickness(85, 414, 0, 0);
            btn9.Margin = new Thickness(183, 414, 0, 0);
            btnPlus.Margin = new Thickness(281, 414, 0, 0);
            btnClear.Margin = new Thickness(379, 414, 0, 0);

            btn4.Margin = new Thickness(-13, 509, 0, 0);
            btn5.Margin = new Thickness(85, 509, 0, 0);
            btn6.Margin = new Thickness(183, 509, 0, 0);
            btnMinus.Margin = new Thickness(281, 509, 0, 0);
            btnFract.Margin = new Thickness(379, 509, 0, 0);


            btn1.Margin = new Thickness(-13, 602, 0, 0);
            btn2.Margin = new Thickness(85, 602, 0, 0);
            btn3.Margin = new Thickness(183, 602, 0, 0);
            btnMult.Margin = new Thickness(281, 602, 0, 0);
            btnBack.Margin = new Thickness(379, 602, 0, 0);

            btnPlusMinus.Margin = new Thickness(-13, 695, 0, 0);
            btn0.Margin = new Thickness(85, 695, 0, 0);
            btnDot.Margin = new Thickness(183, 695, 0, 0);
            btnDiv.Margin = new Thickness(281, 695, 0, 0);
            btnEquals.Margin = new Thickness(379, 695, 0, 0);


            // Every one of the 25 grid keys gets the same 110 px width, which the 98 px column
            // step above assumes.
            btnMenu.Width = 110;
            btnImperial.Width = 110;
            btnFloatMode.Width = 110;
            btnFeet.Width = 110;
            btnInches.Width = 110;
            btnPlus.Width = 110;
            btnClear.Width = 110;
            btnMinus.Width = 110;
            btnFract.Width = 110;
            btnMult.Width = 110;
            btnBack.Width = 110;
            btnPlusMinus.Width = 110;
            btnDot.Width = 110;
            btnDiv.Width = 110;
            btnEquals.Width = 110;
            btn0.Width = 110;
            btn1.Width = 110;
            btn2.Width = 110;
            btn3.Width = 110;
            btn4.Width = 110;
            btn5.Width = 110;
            btn6.Width = 110;
            btn7.Width = 110;
            btn8.Width = 110;
            btn9.Width = 110;

            // Heights differ by row. The five function keys are 76 px tall and the other twenty
            // keys are 110 px tall, so the top row stays shorter than the digit and operator rows.
            btnMenu.Height = 76;            
            btnImperial.Height = 76;
            btnFloatMode.Height = 76;
            btnFeet.Height = 76;
            btnInches.Height = 76;
            btnPlus.Height = 110;
            btnClear.Height = 110;
            btnMinus.Height = 110;
            btnFract.Height = 110;
            btnMult.Height = 110;
            btnBack.Height = 110;
            btnPlusMinus.Height = 110;
            btnDot.Height = 110;
            btnDiv.Height = 110;
            btnEquals.Height = 110;
            btn0.Height = 110;
            btn1.Height = 110;
            btn2.Height = 110;
            btn3.Height = 110;
            btn4.Height = 110;
            btn5.Height = 110;
            btn6.Height = 110;
            btn7.Height = 110;
            btn8.Height = 110;
            btn9.Height = 110;

            // Border thickness and style are applied uniformly to all 25 keys. ButtonStyle6 is
            // read from a member of this page, so a change to that member's value affects the
            // whole grid at once.
            btnMenu.BorderThickness = new Thickness(3);
            btnImperial.BorderThickness = new Thickness(3);
            btnFloatMode.BorderThickness = new Thickness(3);
            btnFeet.BorderThickness = new Thickness(3);
            btnInches.BorderThickness = new Thickness(3);
            btnPlus.BorderThickness = new Thickness(3);
            btnClear.BorderThickness = new Thickness(3);
            btnMinus.BorderThickness = new Thickness(3);
            btnFract.BorderThickness = new Thickness(3);
            btnMult.BorderThickness = new Thickness(3);
            btnBack.BorderThickness = new Thickness(3);
            btnPlusMinus.BorderThickness = new Thickness(3);
            btnDot.BorderThickness = new Thickness(3);
            btnDiv.BorderThickness = new Thickness(3);
            btnEquals.BorderThickness = new Thickness(3);
            btn0.BorderThickness = new Thickness(3);
            btn1.BorderThickness = new Thickness(3);
            btn2.BorderThickness = new Thickness(3);
            btn3.BorderThickness = new Thickness(3);
            btn4.BorderThickness = new Thickness(3);
            btn5.BorderThickness = new Thickness(3);
            btn6.BorderThickness = new Thickness(3);
            btn7.BorderThickness = new Thickness(3);
            btn8.BorderThickness = new Thickness(3);
            btn9.BorderThickness = new Thickness(3);

            btnMenu.Style = this.ButtonStyle6;
            btnImperial.Style = this.ButtonStyle6;
            btnFloatMode.Style = this.ButtonStyle6;
            btnFeet.Style = this.ButtonStyle6;
            btnInches.Style = this.ButtonStyle6;
            btnPlus.Style = this.ButtonStyle6;
            btnClear.Style = this.ButtonStyle6;
            btnMinus.Style = this.ButtonStyle6;
            btnFract.Style = this.ButtonStyle6;
            btnMult.Style = this.ButtonStyle6;
            btnBack.Style = this.ButtonStyle6;
            btnPlusMinus.Style = this.ButtonStyle6;
            btnDot.Style = this.ButtonStyle6;
            btnDiv.Style = this.ButtonStyle6;
            btnEquals.Style = this.ButtonStyle6;
            btn0.Style = this.ButtonStyle6;
            btn9.Style = this.ButtonStyle6;
            btn8.Style = this.ButtonStyle6;
            btn7.Style = this.ButtonStyle6;
            btn6.Style = this.ButtonStyle6;
            btn5.Style = this.ButtonStyle6;
            btn4.Style = this.ButtonStyle6;
            btn3.Style = this.ButtonStyle6;
            btn2.Style = this.ButtonStyle6;
            btn1.Style = this.ButtonStyle6;


            btn7.Height = 110;
            btn8.Height = 110;
            btn9.Height = 110;
            btnPlus.Height = 110;
            btnClear.Height = 110;
            btn4.Height = 110;
            btn5.Height = 110;
            btn6.Height = 110;
            btnMinus.Height = 110;
            btnFract.Height = 110;
            btn1.Height = 110;
            btn2.Height = 110;
            btn3.Height = 110;
            btnMult.Height = 110;
            btnBack.Height = 110;
            btnPlusMinus.Height = 110;
            btn0.Height = 110;
            btnDot.Height = 110;
            btnDiv.Height = 110;
            btnEquals.Height = 110;

            // The menu title sits near the horizontal centre of the menu canvas, at x = 185, and 5
            // px above its top edge.
            Canvas.SetLeft(labelMenu, 185);
            Canvas.SetTop(labelMenu, -5);

            // The menu buttons are 170 px wide and sit in three columns at x = -2, 152 and 307,
            // with rows at y = 18, 89 and 158, a step of roughly 70 px. The third row has only two
            // buttons, at 77 and 232. That pair spans 77 to 402, whose midpoint of about 240
            // centres it on the 480 px width.
            Canvas.SetLeft(btnStairs, -2);
            Canvas.SetTop(btnStairs, 18);
            btnStairs.Width = 170;
            Canvas.SetLeft(btnMath, 307);
            Canvas.SetTop(btnMath, 18);
            btnMath.Width = 170;
            Canvas.SetLeft(btnArea, -2);
            Canvas.SetTop(btnArea, 89);
            btnArea.Width = 170;
            Canvas.SetLeft(btnSettings, 77);
            Canvas.SetTop(btnSettings, 158);
            btnSettings.Width = 170;

            Canvas.SetLeft(btnRoof, 152);
            Canvas.SetTop(btnRoof, 18);
            btnRoof.Width = 170;
            Canvas.SetLeft(btnConversions, 307);
            Canvas.SetTop(btnConversions, 89);
            btnConversions.Width = 170;
            Canvas.SetLeft(btnVolume, 152);
            Canvas.SetTop(btnVolume, 89);
            btnVolume.Width = 170;
            Canvas.SetLeft(btnHelp, 232);
            Canvas.SetTop(btnHelp, 158);
            btnHelp.Width = 170;


            
            // The three scroll viewers sit side by side at the same top and height of 193 px.
            // Their spans are 4–124 for type, 131–251 for from, and 258–472 for results, leaving a
            // 7 px gap between each pair.
            Canvas.SetLeft(scrollViewResults, 258);
            Canvas.SetTop(scrollViewResults, 2);
            scrollViewResults.Width = 214;
            scrollViewResults.Height = 193;

            Canvas.SetLeft(scrollViewType, 4);
            Canvas.SetTop(scrollViewType, 2);
            scrollViewType.Width = 120;
            scrollViewType.Height = 193;

            Canvas.SetLeft(scrollViewFrom, 131);
            Canvas.SetTop(scrollViewFrom, 2);
            scrollViewFrom.Width = 120;
            scrollViewFrom.Height = 193;

            // Of the two images, image3L is removed from layout and image3 is shown, so only
            // image3 appears in this arrangement.
            image3L.Visibility = Visibility.Collapsed;
            image3.Visibility = Visibility.Visible;
            // stairs page
            Canvas.SetTop(imgStairs, 47);

            // The stairs result table has a caption column at x = 227, 145 px wide and ending at
            // 372, and a value column at x = 378. Its seven rows run from y = 55 to 205 in steps
            // of 25. Each caption has a matching value label on the same row, so moving one row
            // means changing the SetTop value in both blocks.
            Canvas.SetLeft(labelStairs, 227);
            Canvas.SetTop(labelStairs, 55);
            // This caption text, and the rise-height caption below, are replaced here. They keep
            // the new text until other code sets it again.
            labelStairs.Text = "# Stairs / Runs:";
            labelStairs.Width = 145;
            labelStairs.FontSize = 18;

            Canvas.SetLeft(labelRisers, 227);
            Canvas.SetTop(labelRisers, 80);
            labelRisers.Width = 145;
            labelRisers.FontSize = 18;
            Canvas.SetLeft(labelTotalRise, 227);
            Canvas.SetTop(labelTotalRise, 105);
            labelTotalRise.Width = 145;
            labelTotalRise.FontSize = 18;
            Canvas.SetLeft(labelRise, 227);
            Canvas.SetTop(labelRise, 130);
            labelRise.Text = "Rise Height:";
            labelRise.Width = 145;
            labelRise.FontSize = 18;
            Canvas.SetLeft(labelTotalRun, 227);
            Canvas.SetTop(labelTotalRun, 155);
            labelTotalRun.Width = 145;
            labelTotalRun.FontSize = 18;
            Canvas.SetLeft(labelRun, 227);
            Canvas.SetTop(labelRun, 180);
            labelRun.Width = 145;
            labelRun.FontSize = 18;
            Canvas.SetLeft(labelStringerLength, 227);
            Canvas.SetTop(labelStringerLength, 205);
            labelStringerLength.Width = 145;
            labelStringerLength.FontSize = 18;

            Canvas.SetLeft(lblStairs, 378);
            Canvas.SetTop(lblStairs, 55);
            lblStairs.FontSize = 18;
            Canvas.SetLeft(lblRisers, 378);
            Canvas.SetTop(lblRisers, 80);
            lblRisers.FontSize = 18;
            Canvas.SetLeft(lblTotalRise, 378);
            Canvas.SetTop(lblTotalRise, 105);
            lblTotalRise.FontSize = 18;
            Canvas.SetLeft(lblRiseHeight, 378);
            Canvas.SetTop(lblRiseHeight, 130);
            lblRiseHeight.FontSize = 18;
            Canvas.SetLeft(lblTotalRun, 378);
            Canvas.SetTop(lblTotalRun, 155);
            lblTotalRun.FontSize = 18;
            Canvas.SetLeft(lblRun, 378);
            Canvas.SetTop(lblRun, 180);
            lblRun.FontSize = 18;
            Canvas.SetLeft(lblStringerLength, 378);
            Canvas.SetTop(lblStringerLength, 205);
            lblStringerLength.FontSize = 18;

            // This label is placed at a fixed spot on the stairs canvas, at x = 134 and y = 188.
            Canvas.SetLeft(lblAngle, 134);
            Canvas.SetTop(lblAngle, 188);

            


            // The stairs action buttons share a top of -5 and a height of 62. Their horizontal
            // spans are -5–125, 107–217, 198–328, 310–405 and 387–482, so each overlaps its
            // neighbour and the last one runs 2 px past the 480 px width. This button's content is
            // also replaced here, with shorter text.
            Canvas.SetLeft(btnTotalRise, -5);
            Canvas.SetTop(btnTotalRise, -5);
            btnTotalRise.Width = 130;
            btnTotalRise.Height = 62;
            btnTotalRise.Content = "tot rise";
            btnTotalRise.FontSize = 22;
            Canvas.SetLeft(btnRun, 107);
            Canvas.SetTop(btnRun, -5);
            btnRun.Width = 110;
            btnRun.Height = 62;
            btnRun.FontSize = 22;
            Canvas.SetLeft(btnIdeal, 198);
            Canvas.SetTop(btnIdeal, -5);
            btnIdeal.Width = 130;
            btnIdeal.Height = 62;
            btnIdeal.FontSize = 22;
            Canvas.SetLeft(btnStairsPlus, 310);
            Canvas.SetTop(btnStairsPlus, -5);
            btnStairsPlus.Width = 95;
            btnStairsPlus.Height = 62;
            Canvas.SetLeft(btnStairsMinus, 387);
            Canvas.SetTop(btnStairsMinus, -5);
            btnStairsMinus.Width = 95;
            btnStairsMinus.Height = 62;

            // The captions are placed at fixed coordinates on the stairs canvas. captionTotal and
            // captionRise2 stack at x = 12, 18 px apart, at y = 128 and 146.
            Canvas.SetLeft(captionTotal, 12);
            Canvas.SetTop(captionTotal, 128);

            Canvas.SetLeft(captionRise2, 12);
            Canvas.SetTop(captionRise2, 146);

            Canvas.SetLeft(captionTotalRun, 102);
            Canvas.SetTop(captionTotalRun, 210);

            Canvas.SetLeft(captionRun, 123);
            Canvas.SetTop(captionRun, 63);

            Canvas.SetLeft(captionRise, 172);
            Canvas.SetTop(captionRise, 128); 
            

            // In C#, chained assignment evaluates from right to left, so all twelve math and trig
            // buttons end up 125 px wide. The statement continues onto the next line.
            btnReciprocal.Width = btnSqrt.Width = btnsin.Width = btnpi.Width = btnx2.Width = btnpow.
            Width = btncos.Width = btninv.Width = btnln.Width = btnlog.Width = btntan.Width = btndeg.Width = 125;
            // The math buttons form a four-by-three grid. The columns sit at x = -6, 107, 241 and
            // 354, and the rows at y = 27, 92 and 157, a step of 65. The gap between the second
            // and third columns is wider than the others (134 against 113), which separates the
            // first two columns from the trig columns under labelTrig.
            Canvas.SetTop(btnReciprocal, 27); 
            Canvas.SetTop(btnSqrt, 27);
            Canvas.SetTop(btnsin, 27);
            Canvas.SetTop(btnpi, 27);
            Canvas.SetTop(btnx2, 92);
            Canvas.SetTop(btnpow, 92);
            Canvas.SetTop(btncos, 92);
            Canvas.SetTop(btninv, 92);
            Canvas.SetTop(btnln, 157);
            Canvas.SetTop(btnlog, 157);
            Canvas.SetTop(btntan, 157);
            Canvas.SetTop(btndeg, 157);
            Canvas.SetLeft(btnReciprocal, -6);
            Canvas.SetLeft(btnx2, -6);
            Canvas.SetLeft(btnln, -6);
            Canvas.SetLeft(btnSqrt, 107);
            Canvas.SetLeft(btnpow, 107);
            Canvas.SetLeft(btnlog, 107);
            Canvas.SetLeft(btnsin, 241);
            Canvas.SetLeft(btncos, 241);
            Canvas.SetLeft(btntan, 241);
            Canvas.SetLeft(btnpi, 354);
            Canvas.SetLeft(btninv, 354);
            Canvas.SetLeft(btndeg, 354);
            // The two section headings sit 5 px above the canvas top, over the left-hand and
            // right-hand button groups.
            Canvas.SetLeft(labelMath, 61);
            Canvas.SetTop(labelMath, -5);
            Canvas.SetLeft(labelTrig, 305);
            Canvas.SetTop(labelTrig, -5);

            // The shape list is 238 px tall, the same height as the canvases, and scrolls only
            // vertically. The scrollbar appears only when the content is taller than that.
            svShapes.Width = 176;
            svShapes.Height = 238;
            svShapes.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            svShapes.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

            stackPanelShapes.Orientation = System.Windows.Controls.Orientation.Vertical;
            // A NaN height means the panel sizes to its content. That lets the stack of shapes
            // grow past 238 px, so the scroll viewer around it has something to scroll.
            stackPanelShapes.Height = Double.NaN;
            stackPanelShapes.Width = 147;

            // The three area buttons share y = 23 but are not placed in numeric order. From left
            // to right they run btnArea1 at 184, btnArea3 at 257, then btnArea2 at 323.
            Canvas.SetLeft(btnArea1, 184);
            Canvas.SetTop(btnArea1, 23);
            Canvas.SetLeft(btnArea2, 323);
            Canvas.SetTop(btnArea2, 23);
            Canvas.SetLeft(btnArea3, 257);
            Canvas.SetTop(btnArea3, 23);

            
            // The shape results form two columns, measurement names at x = 192 and values at x =
            // 349, both bold and 18 pt.
            Canvas.SetLeft(lblMeasurement1, 192);
            Canvas.SetLeft(lblMeasurement2, 192);
            Canvas.SetLeft(lblMeasurement3, 192);
            Canvas.SetLeft(lblMeasurement4, 192);
            Canvas.SetLeft(lblMeasurement5, 192);
            Canvas.SetLeft(lblMeasurement6, 192);
            lblMeasurement1.FontSize = lblMeasurement2.FontSize = lblMeasurement3.FontSize = lblMeasurement4.FontSize = lblMeasurement5.FontSize = lblMeasurement6.FontSize = 18;
            lblShapeVal1.FontSize = lblShapeVal2.FontSize = lblShapeVal3.FontSize = lblShapeVal4.FontSize = lblShapeVal5.FontSize = lblShapeVal6.FontSize = 18;
            lblMeasurement1.FontWeight = lblMeasurement2.FontWeight = lblMeasurement3.FontWeight = lblMeasurement4.FontWeight = lblMeasurement5.FontWeight = lblMeasurement6.FontWeight = FontWeights.Bold;
            lblShapeVal1.FontWeight = lblShapeVal2.FontWeight = lblShapeVal3.FontWeight = lblShapeVal4.FontWeight = lblShapeVal5.FontWeight = lblShapeVal6.FontWeight = FontWeights.Bold;
            Canvas.SetLeft(lblShapeVal1,349);
            Canvas.SetLeft(lblShapeVal2, 349);
            Canvas.SetLeft(lblShapeVal3, 349);
            Canvas.SetLeft(lblShapeVal4, 349);
            Canvas.SetLeft(lblShapeVal5, 349);
            Canvas.SetLeft(lblShapeVal6, 349);

            // There are six result rows, starting at y = 97 and stepping by 23 down to 212. Each
            // name and its value share the same top so they line up.
            Canvas.SetTop(lblMeasurement1, 97);
            Canvas.SetTop(lblShapeVal1, 97);            
            Canvas.SetTop(lblMeasurement2, 120);
            Canvas.SetTop(lblShapeVal2, 120);            
            Canvas.SetTop(lblMeasurement3, 143);
            Canvas.SetTop(lblShapeVal3, 143);            
            Canvas.SetTop(lblMeasurement4, 166);
            Canvas.SetTop(lblShapeVal4, 166);            
            Canvas.SetTop(lblMeasurement5, 189);
            Canvas.SetTop(lblShapeVal5, 189);            
            Canvas.SetTop(lblMeasurement6, 212);
            Canvas.SetTop(lblShapeVal6, 212);

            // The shape title text sits at the top of the shape area, spanning 187 to 469, to the
            // right of the 176 px shape list.
            Canvas.SetLeft(txtShape, 187); Canvas.SetTop(txtShape, 1);
            txtShape.Width = 282;
            txtShape.FontSize = 24;
            
            // The two roof option buttons are stacked at x = 91 with the same 307 px width, so
            // both span 91 to 398. Their tops are 66 px apart, at 43 and 109.
            Canvas.SetLeft(btnRoofArea, 91); Canvas.SetTop(btnRoofArea, 43);
            btnRoofArea.Width = 307;
            Canvas.SetLeft(btnRoofFraming, 91); Canvas.SetTop(btnRoofFraming, 109);
            btnRoofFraming.Width = 307;
            // This call comes after the shape and roof controls above are placed and before the
            // roof-estimate layout below. Any property that the later lines also write ends up
            // with the value written below.
            SetShapeTextAndButtons();

            // This sets the memory indicator's position with a margin rather than canvas
            // coordinates, 14 px in and 93 px down.
            lblMemory.Margin = new Thickness(14, 93, 0, 0);


            // The five roof-estimate buttons share y = 16 and sit at x = -3, 86, 182, 271 and 367.
            // The steps alternate between 89 and 96 px.
            Canvas.SetLeft(btnRELength, -3);
            Canvas.SetTop(btnRELength, 16);
            Canvas.SetLeft(btnREWidth, 86);
            Canvas.SetTop(btnREWidth, 16);
            Canvas.SetLeft(btnREPitch, 182);
            Canvas.SetTop(btnREPitch, 16);
            Canvas.SetLeft(btnREHeight, 271);
            Canvas.SetTop(btnREHeight, 16);
            Canvas.SetLeft(btnRECost, 367);
            Canvas.SetTop(btnRECost, 16);

            labelRETitle.Width = 480;
            labelRETitle.FontSize = 24;

            // In this arrangement the length/width, pitch/height and cost panels with their labels
            // are shown. The rectCostL group is collapsed, so it takes no space.
            rectLW.Visibility = Visibility.Visible;
            rectPH.Visibility = Visibility.Visible;
            rectCostP.Visibility = Visibility.Visible;
            labelLW.Visibility = Visibility.Visible;
            labelPH.Visibility = Visibility.Visible;
            labelCostP.Visibility = Visibility.Visible;

            rectCostL.Visibility = Visibility.Collapsed;
            labelCostL1.Visibility = Visibility.Collapsed;
            labelCostL2.Visibility = Visibility.Collapsed;
            labelCostL3.Visibility = Visibility.Collapsed;

            // The estimate table has five columns: input captions at x = 0, input values at 118,
            // result captions at 211, result values at 319, and the extra figures at 400.
            Canvas.SetLeft(labelRELength, 0);
            Canvas.SetLeft(labelREWidth, 0);
            Canvas.SetLeft(labelREPitch, 0);
            Canvas.SetLeft(labelREHeight, 0);
            Canvas.SetLeft(labelRESqFeet, 0);

            Canvas.SetLeft(valueRELength, 118);
            Canvas.SetLeft(valueREWidth, 118);
            Canvas.SetLeft(valueREPitch, 118);
            Canvas.SetLeft(valueREHeight, 118);
            Canvas.SetLeft(valueRESqFeet, 118);

            Canvas.SetLeft(labelRESquares, 211);
            Canvas.SetLeft(labelRECost, 211);
            Canvas.SetLeft(labelRE15Felt, 211);
            Canvas.SetLeft(labelRE30Felt, 211);
            Canvas.SetLeft(labelREDrip, 211);

            Canvas.SetLeft(valueRESquares, 319);
            Canvas.SetLeft(valueRECost, 319);
            Canvas.SetLeft(valueRE15Felt, 319);
            Canvas.SetLeft(valueRE30Felt, 319);
            Canvas.SetLeft(valueREDrip, 319);

            // The column at x = 400 has a header at y = 102 and four values. The drip-edge row has
            // no entry in this column.
            Canvas.SetLeft(labelRETenPerct, 400);
            Canvas.SetLeft(valueRESquaresWaste, 400);
            Canvas.SetLeft(valueRECostWaste, 400);
            Canvas.SetLeft(valueRE15FeltWaste, 400);
            Canvas.SetLeft(valueRE30FeltWaste, 400);

            Canvas.SetTop(labelRETenPerct, 102);

            // The table rows sit at y = 118, 140, 162, 184 and 206, a step of 22. Each row pairs
            // one input with one result, for example length with squares on the first row. The
            // values in the x = 400 column sit 2 px lower than the rest of their row (120, 142,
            // 164 and 186).
            Canvas.SetTop(labelRELength, 118);
            Canvas.SetTop(valueRELength, 118);

            Canvas.SetTop(labelRESquares, 118);
            Canvas.SetTop(valueRESquares, 118);
            Canvas.SetTop(valueRESquaresWaste, 120);

            Canvas.SetTop(labelREWidth, 140);
            Canvas.SetTop(valueREWidth, 140);

            Canvas.SetTop(labelRECost, 140);
            Canvas.SetTop(valueRECost, 140);
            Canvas.SetTop(valueRECostWaste, 142);

            Canvas.SetTop(labelREPitch, 162);
            Canvas.SetTop(valueREPitch, 162);

            Canvas.SetTop(labelRE15Felt, 162);
            Canvas.SetTop(valueRE15Felt, 162);
            Canvas.SetTop(valueRE15FeltWaste, 164);

            Canvas.SetTop(labelREHeight, 184);
            Canvas.SetTop(valueREHeight, 184);

            Canvas.SetTop(labelRE30Felt, 184);
            Canvas.SetTop(valueRE30Felt, 184);
            Canvas.SetTop(valueRE30FeltWaste, 186);

            Canvas.SetTop(labelRESqFeet, 206);
            Canvas.SetTop(valueRESqFeet, 206);

            Canvas.SetTop(labelREDrip, 206);
            Canvas.SetTop(valueREDrip, 206);

            // The captions and main values are bold, while the header and values in the x = 400
            // column are normal weight. That visually separates the extra figures from the main
            // result columns.
            labelRELength.FontWeight = FontWeights.Bold;
            valueRELength.FontWeight = FontWeights.Bold;
                                             
            labelRESquares.FontWeight = FontWeights.Bold;
            valueRESquares.FontWeight = FontWeights.Bold;
            valueRESquaresWaste.FontWeight = FontWeights.Normal;
                                             
            labelREWidth.FontWeight = FontWeights.Bold;
            valueREWidth.FontWeight = FontWeights.Bold;

            labelRECost.FontWeight = FontWeights.Bold;
            valueRECost.FontWeight = FontWeights.Bold;
            valueRECostWaste.FontWeight = FontWeights.Normal;
                                             
            labelREPitch.FontWeight = FontWeights.Bold;
            valueREPitch.FontWeight = FontWeights.Bold;
                                             
            labelRE15Felt.FontWeight = FontWeights.Bold;
            valueRE15Felt.FontWeight = FontWeights.Bold;
            valueRE15FeltWaste.FontWeight = FontWeights.Normal;
                                             
            labelREHeight.FontWeight = FontWeights.Bold;
            valueREHeight.FontWeight = FontWeights.Bold;
                                             
            labelRE30Felt.FontWeight = FontWeights.Bold;
            valueRE30Felt.FontWeight = FontWeights.Bold;
            valueRE30FeltWaste.FontWeight = FontWeights.Normal;
                                             
            labelRESqFeet.FontWeight = FontWeights.Bold;
            valueRESqFeet.FontWeight = FontWeights.Bold;
                                             
            labelREDrip.FontWeight = FontWeights.Bold;
            valueREDrip.FontWeight = FontWeights.Bold;

            labelRETenPerct.FontWeight = FontWeights.Normal;


            // The cost choice buttons are arranged in two rows. The first row, at y = 11, holds
            // two 252 px buttons spanning -7 to 245 and 235 to 487, so they overlap by 10 px. The
            // second row, at y = 71, holds five buttons at x = -7, 89, 186, 282 and 378, about 96
            // px apart.
            Canvas.SetTop(btnRECostPerSquare, 11);
            Canvas.SetTop(btnRECostPer33, 11);
            Canvas.SetTop(btnRECostPer25, 71);
            Canvas.SetTop(btnRECostPer20, 71);
            Canvas.SetTop(btnRECostPer16, 71);
            Canvas.SetTop(btnRECostPer15, 71);
            Canvas.SetTop(btnRECostPer14, 71);

            Canvas.SetLeft(btnRECostPerSquare, -7);
            Canvas.SetLeft(btnRECostPer33, 235);
            Canvas.SetLeft(btnRECostPer25, -7);
            Canvas.SetLeft(btnRECostPer20, 89);
            Canvas.SetLeft(btnRECostPer16, 186);
            Canvas.SetLeft(btnRECostPer15, 282);
            Canvas.SetLeft(btnRECostPer14, 378);

            btnRECostPerSquare.Width = 252;
            btnRECostPer33.Width = 252;

            // The explanation text sits under the two button rows, at y = 140, and is 451 px wide.
            Canvas.SetTop(labelREExplanation,140);
            labelREExplanation.Width = 451;

            // The cost header gets the full 480 px width, matching the estimate title.
            labelCostHeader.Width = 480;
        }
    }
}
