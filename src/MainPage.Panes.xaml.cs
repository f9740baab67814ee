/*
 * Runs the calculator page's buttons and panes. Each handler passes its key, operation or entered
 * value to the shared ourapp.calcEngine, then refreshes the affected labels through UpdateDisplay,
 * UpdateStairs or UpdateRoofEstimate. The engine's eMenuState field decides which canvas
 * ShowMenuPane shows, so each navigation handler sets that field before calling it. Keys that
 * store a figure call UpdateDisplay, read calcEngine.value and then set bClearOnNextNumber. Shape
 * choices record their captions in ourapp.status.shape and redraw the shape buttons so that only
 * the chosen one uses its alternate image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
namespace WindowsPhoneApplication1
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Gives the menu buttons a vertical blue gradient fill and a border that is lighter in the
        /// middle, and gives the menu canvas a flat dark blue background. The load handler calls
        /// this when the BlueFuzzy option is off.
        /// </summary>
        private void SwitchToPlain()
        {

            // Menu color scheme.

            GradientStopCollection colStopCollection1 = new GradientStopCollection();

            // With stops at 0.014 and 0.986, the two colours are pure only at the very top and
            // bottom edges, and the rest of the button height blends between them.
            GradientStop colStop1a = new GradientStop();
            colStop1a.Color = Color.FromArgb(255, 128, 168, 222);
            colStop1a.Offset = 0.014;

            GradientStop colStop1b = new GradientStop();
            colStop1b.Color = Color.FromArgb(255, 64, 73, 124);
            colStop1b.Offset = 0.986;

            colStopCollection1.Add(colStop1a);
            colStopCollection1.Add(colStop1b);

            // The angle of 90 makes the gradient run vertically. One brush object is shared by all
            // eight buttons below, so a later change to it would show on each of them.
            Brush menucolor1 = new LinearGradientBrush(colStopCollection1, 90);

            // Assign new color scheme

            btnStairs.Background = menucolor1;
            btnRoof.Background = menucolor1;
            btnMath.Background = menucolor1;
            btnArea.Background = menucolor1;
            btnVolume.Background = menucolor1;
            btnConversions.Background = menucolor1;
            btnSettings.Background = menucolor1;
            btnHelp.Background = menucolor1;



            // Menu highlight

            GradientStopCollection colStopCollection2 = new GradientStopCollection();

            // The light stop sits at the middle of the gradient and the two dark stops sit at both
            // ends, so each border is brightest halfway down and fades toward its top and bottom
            // edges.
            GradientStop colStop2a = new GradientStop();
            colStop2a.Color = Color.FromArgb(255, 210, 210, 210);
            colStop2a.Offset = 0.5;

            GradientStop colStop2b = new GradientStop();
            colStop2b.Color = Color.FromArgb(255, 33, 33, 40);
            colStop2b.Offset = 0.0;

            GradientStop colStop2c = new GradientStop();
            colStop2c.Color = Color.FromArgb(255, 33, 33, 40);
            colStop2c.Offset = 1.0;

            colStopCollection2.Add(colStop2a);
            colStopCollection2.Add(colStop2b);
            colStopCollection2.Add(colStop2c);

            // Like the fill, this single brush is shared as the border of all eight menu buttons.
            Brush highlight1 = new LinearGradientBrush(colStopCollection2, 90);

            // Assign new color scheme

            btnStairs.BorderBrush = highlight1;
            btnRoof.BorderBrush = highlight1;
            btnMath.BorderBrush = highlight1;
            btnArea.BorderBrush = highlight1;
            btnVolume.BorderBrush = highlight1;
            btnConversions.BorderBrush = highlight1;
            btnSettings.BorderBrush = highlight1;
            btnHelp.BorderBrush = highlight1;

            // Sets an explicit 3-unit border on every side of each button, which gives the
            // highlight gradient a fixed width to show in.
            btnStairs.BorderThickness = new Thickness(3);
            btnRoof.BorderThickness = new Thickness(3);
            btnMath.BorderThickness = new Thickness(3);
            btnArea.BorderThickness = new Thickness(3);
            btnVolume.BorderThickness = new Thickness(3);
            btnConversions.BorderThickness = new Thickness(3);
            btnSettings.BorderThickness = new Thickness(3);
            btnHelp.BorderThickness = new Thickness(3);

            // An alpha of 255 makes the colour fully opaque. The menu canvas gets a flat dark blue
            // rather than a gradient.
            Brush menuexpand = new System.Windows.Media.SolidColorBrush(Color.FromArgb(255, 36, 44, 96));

            canvasMenu.Background = menuexpand;

        }


        /// <summary>
        /// Setting Cancel to false lets the hardware back key continue with its normal navigation.
        /// The base handler is not called.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// The steps run in order. floatMode puts the engine in floating display and refreshes it.
        /// ShowMenuPane(false) reopens the pane for the current eMenuState without resetting the
        /// shape panel. The roof and stairs panes are then refilled from the engine, and the colour
        /// scheme is applied last.
        /// </summary>
        private void phoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            floatMode();
            ShowMenuPane(false);
            // Example: a RoofWaste option of 10 shows "10% waste". ShowMenuPane sets the same
            // label each time the roof estimate pane opens.
            labelRETenPerct.Text = ourapp.coptions.RoofWaste.ToString() + "% waste";
            // calcRoof recomputes the roof figures first, so UpdateRoofEstimate reads values that
            // match the current inputs.
            ourapp.calcEngine.roofarea.calcRoof();
            UpdateRoofEstimate();
            UpdateStairs();

            // Redraws the shape labels and buttons from whatever ourapp.status.shape currently
            // holds.
            SetShapeTextAndButtons();

            // A true BlueFuzzy option selects SwitchToBlueFuzzy; otherwise the plain gradient
            // scheme above is used.
            if (ourapp.coptions.BlueFuzzy) 
                SwitchToBlueFuzzy();
            else 
                SwitchToPlain();

        }

        // Clears shape background and replaces original shape color

        private void ClearCurrentSelectedShape()
        {
            // Each shape button gets a new ImageBrush of its "3" image. The Show methods then set
            // only the chosen shape's button to its "4" image, so calling this first leaves
            // exactly one button on the alternate image.
            ImageBrush circlebrush = new ImageBrush();
            circlebrush.ImageSource = new BitmapImage(new Uri("Images/circle3.png", UriKind.Relative));
            btnCircle.Background = circlebrush;

            ImageBrush trianglebrush = new ImageBrush();
            trianglebrush.ImageSource = new BitmapImage(new Uri("Images/triangle3.png", UriKind.Relative));
            btnTriangle.Background = trianglebrush;

            ImageBrush squarebrush = new ImageBrush();
            squarebrush.ImageSource = new BitmapImage(new Uri("Images/square3.png", UriKind.Relative));
            btnSquare.Background = squarebrush;

            ImageBrush ovalbrush = new ImageBrush();
            ovalbrush.ImageSource = new BitmapImage(new Uri("Images/oval3.png", UriKind.Relative));
            btnOval.Background = ovalbrush;

            ImageBrush rectanglebrush = new ImageBrush();
            rectanglebrush.ImageSource = new BitmapImage(new Uri("Images/rectangle3.png", UriKind.Relative));
            btnRectangle.Background = rectanglebrush;

            ImageBrush cylinderbrush = new ImageBrush();
            cylinderbrush.ImageSource = new BitmapImage(new Uri("Images/cylinder3.png", UriKind.Relative));
            btnCylinder.Background = cylinderbrush;

            ImageBrush cubebrush = new ImageBrush();
            cubebrush.ImageSource = new BitmapImage(new Uri("Images/cube3.png", UriKind.Relative));
            btnCube.Background = cubebrush;
        }

        /// <summary>
        /// Forces fraction display and the ft' in" caption before sending the 'f' key, so feet
        /// entry happens in fraction mode. UpdateDisplay then shows the engine's new text.
        /// </summary>
        private void btnFeet_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.setDisplayMode(App._calcEngine.DisplayMode.fraction);
            txtFeetOrFloat.Text = "ft' in\"";
            ourapp.calcEngine.ProcessKey('f');
            UpdateDisplay();

        }

        /// <summary>
        /// Follows the same sequence as the feet key, but the engine receives 'i' for inches.
        /// </summary>
        private void btnInches_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.setDisplayMode(App._calcEngine.DisplayMode.fraction);
            txtFeetOrFloat.Text = "ft' in\"";
            ourapp.calcEngine.ProcessKey('i');
            UpdateDisplay();
        }

        /// <summary>
        /// UpdateDisplay runs before calcEngine.value is read, as on every key here that stores a
        /// value. The figure becomes the staircase total rise and is echoed in lblTotalRise as a
        /// fraction. bClearOnNextNumber is then set, and UpdateStairs redraws the results, which
        /// stay blank until a run is also entered.
        /// </summary>
        private void btnTotalRise_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.stairs.SetTotalRise(ourapp.calcEngine.value);
            this.lblTotalRise.Text = ourapp.DoubleToFract(ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            UpdateStairs();
        }

        /// <summary>
        /// Mirrors the total rise key for the run, except that the label is written before SetRun.
        /// UpdateStairs later rewrites lblRun from stairs.run once results are available.
        /// </summary>
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            lblRun.Text = ourapp.DoubleToFract(ourapp.calcEngine.value);
            ourapp.calcEngine.stairs.SetRun(ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            UpdateStairs();
        }

        /// <summary>
        /// Fills the staircase results only when the engine reports at least one step or rise and
        /// both totalRise and run are positive. In every other case the six result labels are
        /// blanked, while lblRun and lblTotalRise keep their text so the entered inputs stay
        /// visible. Example: totalRise 100 with run 0 blanks the results even if steps is 5.
        /// </summary>
        private void UpdateStairs()
        {
            if (ourapp.calcEngine.stairs.steps > 0 || ourapp.calcEngine.stairs.rises > 0)
            {
                if (ourapp.calcEngine.stairs.totalRise > 0 && ourapp.calcEngine.stairs.run > 0)
                {
                    // Lengths go through DoubleToFract. The step count, the riser count and the
                    // angle use plain ToString, with no rounding applied here.
                    this.lblStairs.Text = ourapp.calcEngine.stairs.steps.ToString();
                    this.lblRisers.Text = ourapp.calcEngine.stairs.rises.ToString();
                    this.lblRiseHeight.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.riseHeight);
                    this.lblTotalRun.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.totalRun);
                    this.lblStringerLength.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.stringerLength);
                    this.lblAngle.Text = ourapp.calcEngine.stairs.angle.ToString() + "º";
                    this.lblRun.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.run);
                    this.lblTotalRise.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.totalRise);

                    // The rise height turns red (190,22,22) when it is under one third or above
                    // the MaxRise option, and pale yellow otherwise. Example: with MaxRise 8, a
                    // rise height of 7.5 is yellow, while 8.25 or 0.25 is red. The colour is set
                    // only inside this branch, so it keeps its last value while the results are
                    // blank.
                    if (ourapp.calcEngine.stairs.riseHeight < 0.3333333333333333 || ourapp.calcEngine.stairs.riseHeight > ourapp.coptions.MaxRise)
                        this.lblRiseHeight.Foreground = new System.Windows.Media.SolidColorBrush(Color.FromArgb(255, 190, 22, 22));
                    else
                        this.lblRiseHeight.Foreground = new System.Windows.Media.SolidColorBrush(Color.FromArgb(255, 252, 252, 171));

                }
                else
                {
                    // Reached when steps or rises exist but totalRise or run is not positive. The
                    // blanking is the same as in the outer else below.
                    this.lblStairs.Text = "";
                    this.lblRisers.Text = "";
                    this.lblRiseHeight.Text = "";
                    this.lblTotalRun.Text = "";
                    this.lblStringerLength.Text = "";
                    this.lblAngle.Text = "";
                }
            }
            else
            {
                this.lblStairs.Text = "";
                this.lblRisers.Text = "";
                this.lblRiseHeight.Text = "";
                this.lblTotalRun.Text = "";
                this.lblStringerLength.Text = "";
                this.lblAngle.Text = "";
            }

        }

        /// <summary>
        /// calcIdeal, moreSteps and fewerSteps change the staircase inside the engine. Each of
        /// these three handlers then calls UpdateStairs so the labels follow.
        /// </summary>
        private void btnIdeal_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.stairs.calcIdeal();
            UpdateStairs();
        }

        private void btnStairsPlus_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.stairs.moreSteps();
            UpdateStairs();
        }

        private void btnStairsMinus_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.stairs.fewerSteps();
            UpdateStairs();
        }

        /// <summary>
        /// Calls the engine's Clear with true, then redraws the display from the engine.
        /// </summary>
        private void clear()
        {
            ourapp.calcEngine.Clear(true);
            UpdateDisplay();
        }

        /// <summary>
        /// Each operator key passes its Operation value to MathOp and leaves the work to the
        /// engine; the handler only redraws the display afterwards. The keys from here down to the
        /// memory keys follow the same two steps.
        /// </summary>
        private void btnPlus_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.plus);
            UpdateDisplay();
        }
        private void btnMinus_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.minus);
            UpdateDisplay();
        }
        private void btnMult_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.mult);
            UpdateDisplay();
        }
        private void btnDiv_Click_1(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.div);
            UpdateDisplay();
        }
        private void btnReciprocal_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.recip);
            UpdateDisplay();
        }
        private void btnSqrt_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.sqrt);
            UpdateDisplay();
        }
        private void btnx2_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.x2);
            UpdateDisplay();
        }
        private void btnpow_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.pow);
            UpdateDisplay();
        }
        private void btnln_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.ln);
            UpdateDisplay();
        }
        private void btnlog_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.log);
            UpdateDisplay();
        }
        private void btnsin_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.sin);
            UpdateDisplay();
        }
        private void btncos_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.cos);
            UpdateDisplay();
        }
        private void btntan_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.tan);
            UpdateDisplay();
        }
        /// <summary>
        /// Flips the trig state: inverse becomes normal, and any other state becomes inverse. Only
        /// ShowTrigState follows; no UpdateDisplay is called, because this handler does not touch
        /// the value.
        /// </summary>
        private void btninv_Click(object sender, RoutedEventArgs e)
        {
            if (ourapp.calcEngine.eTrigState == App._calcEngine.TrigState.inverse)
                ourapp.calcEngine.eTrigState = App._calcEngine.TrigState.normal;
            else
                ourapp.calcEngine.eTrigState = App._calcEngine.TrigState.inverse;
            ShowTrigState();
        }

        /// <summary>
        /// pi goes through MathOp like the operators, so the engine decides how it enters the
        /// display.
        /// </summary>
        private void btnpi_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.pi);
            UpdateDisplay();
        }

        private void btnPlusMinus_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.negate);
            UpdateDisplay();
        }

        /// <summary>
        /// The memory keys show in landscape only.
        /// </summary>
        private void btnMR_Click(object sender, RoutedEventArgs e)
        {
            // Memory recall, clear, plus and minus are MathOp operations too, and each is followed
            // by a display refresh.
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.mr);
            UpdateDisplay();
        }

        private void btnMC_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.mc);
            UpdateDisplay();
        }

        private void btnMP_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.mplus);
            UpdateDisplay();
        }

        private void btnMM_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.mminus);
            UpdateDisplay();
        }
        /// <summary>
        /// Toggles between degrees and radians: degree becomes radian, and any other state becomes
        /// degree. Like the inverse key, it only calls ShowTrigState.
        /// </summary>
        private void btndeg_Click(object sender, RoutedEventArgs e)
        {
            if (ourapp.calcEngine.eAngularMeasure == App._calcEngine.AngularMeasure.degree)
                ourapp.calcEngine.eAngularMeasure = App._calcEngine.AngularMeasure.radian;
            else
                ourapp.calcEngine.eAngularMeasure = App._calcEngine.AngularMeasure.degree;
            ShowTrigState();
        }

        private void btnFloatMode_Click(object sender, RoutedEventArgs e)
        {
            floatMode();
        }
        /// <summary>
        /// Public, and used by the load handler, the float key, and the math and conversion menu
        /// keys, so those panes open in floating display.
        /// </summary>
        public void floatMode()
        {
            ourapp.calcEngine.setDisplayMode(App._calcEngine.DisplayMode.floating);
            UpdateDisplay();
        }

        /// <summary>
        /// Switches to fraction display without sending a unit key and without changing the
        /// txtFeetOrFloat caption, unlike the feet and inch keys.
        /// </summary>
        private void btnImperial_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.setDisplayMode(App._calcEngine.DisplayMode.fraction);
            UpdateDisplay();
        }

        /// <summary>
        /// Each navigation handler sets eMenuState before calling ShowMenuPane, because the pane is
        /// chosen from that field. Passing true marks the call as a user request.
        /// </summary>
        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.menu;
            ShowMenuPane(true);
        }

        private void btnStairs_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.stairs;
            ShowMenuPane(true);
        }

        /// <summary>
        /// The shape record is cleared before the pane opens, so no earlier shape's values remain.
        /// ShowShapeValues runs after the pane is shown.
        /// </summary>
        private void btnArea_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.area;
            ourapp.status.shape.clear();
            ShowMenuPane(true);
            ShowShapeValues();
        }

        /// <summary>
        /// Opens the same area canvas in the volume state, so ShowMenuPane shows the cylinder and
        /// cube buttons instead of the flat shapes.
        /// </summary>
        private void btnVolume_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.volume;
            ourapp.status.shape.clear();
            ShowMenuPane(true);
            ShowShapeValues();
            
        }

        private void btnRoof_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roofarea;
            ShowMenuPane(true);

        }
        /// <summary>
        /// The roof button leads to the roof area pane, and its area choice opens the roof estimate
        /// pane.
        /// </summary>
        private void btnRoofArea_Click(object sender, RoutedEventArgs e)
        {
            // Opens the estimate pane. ShowMenuPane recalculates the roof before showing it.
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);

        }

        /// <summary>
        /// Each roof key takes the displayed value the way the total rise key does, then the
        /// estimate is refilled.
        /// </summary>
        private void btnRELength_Click(object sender, RoutedEventArgs e)
        {
            // Each setter stores the figure in the engine's roof model. UpdateRoofEstimate then
            // redraws the fields but does not call calcRoof itself.
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetLength(ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            UpdateRoofEstimate();
        }

        private void btnREWidth_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetWidth(ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            UpdateRoofEstimate();
        }

        private void btnREPitch_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetPitch(ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            UpdateRoofEstimate();
        }

        private void btnREHeight_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetHeight(ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            UpdateRoofEstimate();
        }

        /// <summary>
        /// Opens the cost pane and puts the current calcEngine.value into its price header, so a
        /// price keyed in before this key shows at once.
        /// </summary>
        private void btnRECost_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roofcost;
            ShowMenuPane(true);
            UpdateRoofCostValue();
        }

        /// <summary>
        /// A figure not yet known (0, or a pitch of -1) shows blank, as the shape values do.
        /// </summary>
        private void UpdateRoofEstimate()
        {
            // A local alias for the engine's roof model. Each field below compares its figure with
            // zero to decide whether to show it.
            App._calcEngine._RoofArea roof = ourapp.calcEngine.roofarea;
            valueRELength.Text = roof.length == 0 ? "" : ourapp.DoubleToFract(roof.length);
            valueREWidth.Text = roof.width == 0 ? "" : ourapp.DoubleToFract(roof.width);
            // Pitch is shown as inches of rise per 12 of run.
            valueREPitch.Text = roof.pitch <= 0 ? "" : roof.pitch.ToString("##.##") + "/12";
            valueREHeight.Text = roof.height == 0 ? "" : ourapp.DoubleToFract(roof.height);
            // The "##,###.##" pattern adds group separators and up to two decimals, with no forced
            // zeros: 1234.5 shows "1,234.5" and 0.5 shows ".5". The pitch pattern works the same
            // way, so a pitch of 6 shows "6/12".
            valueRESqFeet.Text = roof.area == 0 ? "" : roof.area.ToString("##,###.##");
            valueRESquares.Text = roof.squares == 0 ? "" : roof.squares.ToString("##,###.##");
            // Cost fields put a dollar sign before the same pattern, so 1234.5 becomes "$1,234.5".
            valueRECost.Text = roof.cost == 0 ? "" : "$" + roof.cost.ToString("##,###.##");
            valueRE15Felt.Text = roof.felt15 == 0 ? "" : roof.felt15.ToString("##,###.##");
            valueRE30Felt.Text = roof.felt30 == 0 ? "" : roof.felt30.ToString("##,###.##");
            // Drip edge uses DoubleToFract like the input lengths, not the number pattern.
            valueREDrip.Text = roof.dripedge == 0 ? "" : ourapp.DoubleToFract(roof.dripedge);
            // The waste row repeats the squares, cost and felt fields, using the engine's separate
            // waste values.
            valueRESquaresWaste.Text = roof.squareswaste == 0 ? "" : roof.squareswaste.ToString("##,###.##");
            valueRECostWaste.Text = roof.costwaste == 0 ? "" : "$" + roof.costwaste.ToString("##,###.##");
            valueRE15FeltWaste.Text = roof.felt15waste == 0 ? "" : roof.felt15waste.ToString("##,###.##");
            valueRE30FeltWaste.Text = roof.felt30waste == 0 ? "" : roof.felt30waste.ToString("##,###.##");
        }

        private void UpdateRoofCostValue()
        {
            // DoubleToString formats the raw display value. In this file it is called only when
            // the cost pane opens, not on every key press.
            labelCostHeader.Text = "Price: $" + ourapp.DoubleToString(ourapp.calcEngine.value);
        }

        /// <summary>
        /// The price shown is for a square (100 sq ft) or for a bundle covering 1/3, 1/4, 1/5,
        /// 1/6, 15 sq ft or 1/7 of a square; the estimate pane then shows the cost.
        /// </summary>
        private void btnRECostPerSquare_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            // The first argument is the square footage that one priced unit covers: 100 for a
            // whole square, then 100/3 ≈ 33.33, 25, 20, 100/6 ≈ 16.67, 15 and 100/7 ≈ 14.29 in the
            // keys below. After storing the price, each key returns to the roof pane, where
            // ShowMenuPane runs calcRoof and refreshes the estimate.
            ourapp.calcEngine.roofarea.SetBundleSqFoot(100.0, ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);
        }

        private void btnRECostPer33_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            // 100/3 is computed in doubles, so a third of a square is passed as 33.333… rather
            // than a rounded 33.
            ourapp.calcEngine.roofarea.SetBundleSqFoot(100.0 / 3.0, ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);
        }

        private void btnRECostPer25_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetBundleSqFoot(25.0, ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);
        }

        private void btnRECostPer20_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetBundleSqFoot(20.0, ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);
        }

        private void btnRECostPer16_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetBundleSqFoot(100.0 / 6.0, ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);
        }

        private void btnRECostPer15_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetBundleSqFoot(15.0, ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);
        }

        private void btnRECostPer14_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.roofarea.SetBundleSqFoot(100.0 / 7.0, ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane(true);
        }
        /// <summary>
        /// Opens the roof framing pane; no figures are refreshed here.
        /// </summary>
        private void btnRoofFraming_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roofframing;
            ShowMenuPane(true);

        }

        /// <summary>
        /// floatMode runs before the pane opens, so conversion values use floating display.
        /// </summary>
        private void btnConversions_Click(object sender, RoutedEventArgs e)
        {
            floatMode();
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.conversions;
            ShowMenuPane(true);
        }

        private void btnMath_Click(object sender, RoutedEventArgs e)
        {
            floatMode();
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.math;
            ShowMenuPane(true);
        }


        /// <summary>
        /// Collapses all nine canvases first, then makes visible only the one that matches
        /// eMenuState, so a previous pane never stays on screen; a state with no branch here leaves
        /// every canvas hidden. The bInitiatedByUser flag matters only for area and volume. There,
        /// true resets the shape panel, while false, as on page load, keeps the current shape.
        /// </summary>
        private void ShowMenuPane(bool bInitiatedByUser)
        {
            canvasMenu.Visibility = System.Windows.Visibility.Collapsed;
            canvasMath.Visibility = System.Windows.Visibility.Collapsed;
            canvasArea.Visibility = System.Windows.Visibility.Collapsed;
            canvasStairs.Visibility = System.Windows.Visibility.Collapsed;
            canvasConvert.Visibility = System.Windows.Visibility.Collapsed;
            canvasRoofArea.Visibility = System.Windows.Visibility.Collapsed;
            canvasRoofFraming.Visibility = System.Windows.Visibility.Collapsed;
            canvasRoof.Visibility = System.Windows.Visibility.Collapsed;
            canvasRoofCost.Visibility = System.Windows.Visibility.Collapsed;

            // In portrait the pane sits 121 units from the top. Any of the three landscape
            // orientation values moves it to a margin of -3 left and 113 top.
            Thickness menuMargin = new Thickness(0, 121, 0, 0);

            if (Orientation == PageOrientation.Landscape || Orientation == PageOrientation.LandscapeLeft || Orientation == PageOrientation.LandscapeRight) 
            {
                menuMargin = new Thickness(-3, 113, 0, 0);
            }

            // The branches are separate if statements, but eMenuState holds one value, so at most
            // one of them runs.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.stairs)
            {
                            canvasStairs.Margin = menuMargin;
                canvasStairs.Visibility = System.Windows.Visibility.Visible;
            }

            // The menu canvas keeps whatever margin it already has; menuMargin is not applied to
            // it.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.menu)
            {
  
                canvasMenu.Visibility = System.Windows.Visibility.Visible;
            }

            // Area and volume share canvasArea. The area state shows the five flat shape buttons
            // and hides the cylinder and cube.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.area)
            {
                canvasArea.Margin = menuMargin;
                canvasArea.Visibility = System.Windows.Visibility.Visible;
                btnCylinder.Visibility = System.Windows.Visibility.Collapsed;
                btnCube.Visibility = System.Windows.Visibility.Collapsed;
                btnCircle.Visibility = System.Windows.Visibility.Visible;
                btnSquare.Visibility = System.Windows.Visibility.Visible;
                btnOval.Visibility = System.Windows.Visibility.Visible;
                btnTriangle.Visibility = System.Windows.Visibility.Visible;
                btnRectangle.Visibility = System.Windows.Visibility.Visible;
                // Only a user request resets the panel. Every shape button goes back to its "3"
                // image, the prompt matches the orientation, and the result buttons and lower
                // labels are emptied until a shape is chosen.
                if (bInitiatedByUser == true)
                {
                    ClearCurrentSelectedShape();

                    if (Orientation == PageOrientation.Landscape || Orientation == PageOrientation.LandscapeLeft ||
                        Orientation == PageOrientation.LandscapeRight)
                    {
                        lblMeasurement1.Text = "Scroll shapes left and right";
                        lblMeasurement2.Text = "Then click on desired shape";
                    }
                    else
                    {
                        lblMeasurement1.Text = "Scroll shapes up and down";
                        lblMeasurement2.Text = "Then click on desired shape";
                    }
                    btnArea1.Visibility = btnArea2.Visibility = btnArea3.Visibility = Visibility.Collapsed;
                    lblMeasurement3.Text = lblMeasurement4.Text = lblMeasurement5.Text = lblMeasurement6.Text = "";
                    txtShape.Text = "";

                }


            }

            // ShowTrigState runs each time the math pane opens, as it does after the inverse and
            // degree keys.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.math)
            {
                            canvasMath.Margin = menuMargin;
                canvasMath.Visibility = System.Windows.Visibility.Visible;
                ShowTrigState();
            }
            // The waste label is rewritten from the current RoofWaste option, and calcRoof
            // recomputes the estimate before UpdateRoofEstimate reads it.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.roof)
            {
                            labelRETenPerct.Text = ourapp.coptions.RoofWaste.ToString() + "% waste";
                            ourapp.calcEngine.roofarea.calcRoof();
                UpdateRoofEstimate();
                canvasRoof.Margin = menuMargin;
                canvasRoof.Visibility = System.Windows.Visibility.Visible;
            }
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.roofarea)
            {
                canvasRoofArea.Margin = menuMargin;
                canvasRoofArea.Visibility = System.Windows.Visibility.Visible;
            }
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.roofframing)
            {
                canvasRoofFraming.Margin = menuMargin;
                canvasRoofFraming.Visibility = System.Windows.Visibility.Visible;
            }
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.roofcost)
            {
                canvasRoofCost.Margin = menuMargin;
                canvasRoofCost.Visibility = System.Windows.Visibility.Visible;
            }
            // The volume state reverses the area state's buttons: the cylinder and cube show, and
            // the five flat shapes are hidden.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.volume)
            {
                canvasArea.Margin = menuMargin;
                canvasArea.Visibility = System.Windows.Visibility.Visible;
                btnCylinder.Visibility = System.Windows.Visibility.Visible;
                btnCube.Visibility = System.Windows.Visibility.Visible;
                btnCircle.Visibility = System.Windows.Visibility.Collapsed;
                btnSquare.Visibility = System.Windows.Visibility.Collapsed;
                btnOval.Visibility = System.Windows.Visibility.Collapsed;
                btnTriangle.Visibility = System.Windows.Visibility.Collapsed;
                btnRectangle.Visibility = System.Windows.Visibility.Collapsed;

                // As on area, only a user request resets the shape images, labels and buttons.
                if (bInitiatedByUser == true)
                {
                    ClearCurrentSelectedShape();

                    if (Orientation == PageOrientation.Landscape || Orientation == PageOrientation.LandscapeLeft ||
                        Orientation == PageOrientation.LandscapeRight)
                    {
                        lblMeasurement1.Text = "Scroll shapes left and right";
                        lblMeasurement2.Text = "Then click on desired shape";
                    }
                    else
                    {
                        lblMeasurement1.Text = "Scroll shapes up and down";
                        lblMeasurement2.Text = "Then click on desired shape";
                    }
                    btnArea1.Visibility = btnArea2.Visibility = btnArea3.Visibility = Visibility.Collapsed;
                    lblMeasurement3.Text = lblMeasurement4.Text = lblMeasurement5.Text = lblMeasurement6.Text = "";
                    txtShape.Text = "";

                }
            }

            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.conversions)
            {
                canvasConvert.Margin = menuMargin;
                canvasConvert.Visibility = System.Windows.Visibility.Visible;
            }


        }


        #region area
        /// <summary>
        /// Moves to the Options page through the page's NavigationService.
        /// </summary>
        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
                        base.NavigationService.Navigate(new Uri("/Options.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Each shape key first returns every button to its "3" image. The Show method then records
        /// the shape and sets only that button to its "4" image.
        /// </summary>
        private void btnCircle_Click(object sender, RoutedEventArgs e)
        {
            ClearCurrentSelectedShape();
            ShowCircle();
        }

        private void btnTriangle_Click(object sender, RoutedEventArgs e)
        {
            ClearCurrentSelectedShape();
            ShowTriangle();
        }

        private void btnSquare_Click(object sender, RoutedEventArgs e)
        {
            ClearCurrentSelectedShape();
            ShowSquare();
        }

        private void btnOval_Click(object sender, RoutedEventArgs e)
        {
            ClearCurrentSelectedShape();
            ShowOval();
        }

        private void btnRectangle_Click(object sender, RoutedEventArgs e)
        {
            ClearCurrentSelectedShape();
            ShowRectangle();
        }

        private void btnCylinder_Click(object sender, RoutedEventArgs e)
        {
            ClearCurrentSelectedShape();
            ShowCylinder();
        }

        private void btnCube_Click(object sender, RoutedEventArgs e)
        {
            ClearCurrentSelectedShape();
            ShowCube();
        }

        /// <summary>
        /// //////////////// SHAPES ///////
        /// </summary>
        private void ShowCircle()
        {
            // The shape's name, nine captions and six flags are stored on ourapp.status.shape.
            // SetShapeTextAndButtons then renders them, so it must follow this call.
            ourapp.status.shape.setShapeStat("Circle", "Diameter", "", "", "Diameter", "Radius", "Square Inches", "Square Feet", "Circumferance", "",true, true, false, false, true, false);

            SetShapeTextAndButtons();

            ImageBrush circlebrush = new ImageBrush();
            circlebrush.ImageSource = new BitmapImage(new Uri("Images/circle4.png", UriKind.Relative));
            btnCircle.Background = circlebrush;
        }

        private void ShowTriangle()
        {
            ourapp.status.shape.setShapeStat("Triangle", "Base", "Height", "", "Base", "Height", "Square Inches", "Square Feet", "Square Yards", "", true, true, false, false, false, false);
 
            SetShapeTextAndButtons();
            
            ImageBrush trianglebrush = new ImageBrush();
            trianglebrush.ImageSource = new BitmapImage(new Uri("Images/triangle4.png", UriKind.Relative));
            btnTriangle.Background = trianglebrush;
        }

        private void ShowSquare()
        {
            // Among the shapes, the fifth flag is true only for the circle and square, and the
            // sixth only for the oval and rectangle.
            ourapp.status.shape.setShapeStat("Square", "Side", "", "", "Side", "Square Inches", "Square Feet", 
                "Square Yards", "Perimeter", "", true, false, false, false, true, false);

            SetShapeTextAndButtons();
            
            ImageBrush squarebrush = new ImageBrush();
            squarebrush.ImageSource = new BitmapImage(new Uri("Images/square4.png", UriKind.Relative));
            btnSquare.Background = squarebrush;

        }

        private void ShowOval()
        {
             ourapp.status.shape.setShapeStat("Oval", "Width", "Height", "", "Width", "Height", "Square Inches", "Square Feet", 
                 "Square Yards", "Perimeter", true, true, false, false, false, true);

             SetShapeTextAndButtons();
             
                ImageBrush ovalbrush = new ImageBrush();
                ovalbrush.ImageSource = new BitmapImage(new Uri("Images/oval4.png", UriKind.Relative));
                btnOval.Background = ovalbrush;
        }

        private void ShowRectangle()
        {
            // Uses the same captions and flags as the oval, differing only in its name and button
            // image.
            ourapp.status.shape.setShapeStat("Rectangle", "Width", "Height", "", "Width", "Height", "Square Inches", "Square Feet",
                 "Square Yards", "Perimeter", true, true, false, false, false, true);

            SetShapeTextAndButtons();
            
                ImageBrush rectanglebrush = new ImageBrush();
                rectanglebrush.ImageSource = new BitmapImage(new Uri("Images/rectangle4.png", UriKind.Relative));
                btnRectangle.Background = rectanglebrush;
        }






         private void ShowCylinder()
         {
                         // The cylinder's last two captions name 50 and 80 lb bag counts, while
                         // the cube lists only 80 lb bags.
                         ourapp.status.shape.setShapeStat("Cylinder", "Diameter", "Height", "", "Diameter", "Height", "Cubic Feet", "Cubic Yards", 
                             "50 Lb. bags", "80 Lb. bags", true, true, false, false, false, false);

                         SetShapeTextAndButtons();
                  
             
                ImageBrush cylinderbrush = new ImageBrush();
                cylinderbrush.ImageSource = new BitmapImage(new Uri("Images/cylinder4.png", UriKind.Relative));
                btnCylinder.Background = cylinderbrush;
        }

        private void ShowCube()
        {
            // The cube is the only shape here with a third non-empty caption among its first three
            // and a true third flag.
            ourapp.status.shape.setShapeStat("Cube", "Length", "Height", "Width", "Length", "Width", "Height", "Cubic Feet", "Cubic Yards",
                "80 Lb. bags", true, true, true, false, false, false);

            SetShapeTextAndButtons();

                ImageBrush cubebrush = new ImageBrush();
                cubebrush.ImageSource = new BitmapImage(new Uri("Images/cube4.png", UriKind.Relative));
                btnCube.Background = cubebrush;
        }
        #endregion

    }
}
