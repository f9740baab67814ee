/*
 * Landscape page of a measuring calculator that passes keypad, memory and trig button presses to
 * the shared calculator engine on the App object, then copies the engine's display strings back
 * onto its labels. The engine's menu state decides which pane is shown: the main menu, math keys,
 * conversions, stairs, or a shared area/volume pane. Choosing a shape follows a fixed chain: reset
 * the shape highlights, load the shape record in `status.shape`, lay out the input buttons and
 * labels from that record, then show its values. Turning the device to portrait sends the user to
 * `/MainPage.xaml`, both when the orientation changes and when the page loads already upright.
 */
namespace WindowsPhoneApplication1
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Navigation;
    using System.Windows.Shapes;
    using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
    using Microsoft.Phone.Shell;


    public partial class MainPageL : PhoneApplicationPage
    {
        /// <summary>
        /// Cast once when the page is built. Every handler reads and writes `calcEngine`, `status`
        /// and `coptions` through this reference, so the page keeps no calculator state of its own
        /// and rebuilds its labels from the App on each refresh.
        /// </summary>
        App ourapp = (App)App.Current;

        
        public MainPageL()
        {
            // Creates the XAML-declared controls. Every handler and helper below uses them, so
            // this must run before any of them.
            InitializeComponent();

        }



        /// <summary>
        /// Runs only when the orientation changes; `PhoneApplicationPage_Loaded_1` handles a page
        /// that opens already in portrait. Setting `Source` starts navigation to the portrait page,
        /// and the low opacity dims this page while that happens.
        /// </summary>
        private void PhoneApplicationPage_OrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            // A prefix test on the enum name matches `Portrait`, `PortraitUp` and `PortraitDown`
            // in one check, and no landscape value starts with `Portrait`.
            if (e.Orientation.ToString().StartsWith("Portrait"))
            {

                this.Opacity = .15;
                NavigationService.Source = new Uri("/MainPage.xaml", UriKind.Relative);
            }
        }

       

        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Options.xaml", UriKind.Relative));
        
        }

        /// <summary>
        /// One radial brush instance is shared by all eight menu buttons, so a later change to it
        /// would show on every button. `PhoneApplicationPage_Loaded_1` calls this when
        /// `coptions.BlueFuzzy` is set.
        /// </summary>
        private void SwitchToBlueFuzzy()
        {
            Brush br = new RadialGradientBrush(Color.FromArgb(255, 50, 178, 164), Color.FromArgb(255, 75, 90, 90));
            btnStairs.Background = br;
            btnRoof.Background = br;
            btnMath.Background = br;
            btnArea.Background = br;
            btnVolume.Background = br;
            btnConversions.Background = br;
            btnSettings.Background = br;
            btnHelp.Background = br;

        }

        /// <summary>
        /// Builds a two-stop gradient and assigns one brush instance to the same eight menu buttons
        /// as `SwitchToBlueFuzzy`, the other theme choice.
        /// </summary>
        private void SwitchToPlain()
        {

            GradientStopCollection gsc = new GradientStopCollection();

            GradientStop gs = new GradientStop();
            gs.Color = Color.FromArgb(255, 178, 174, 155);
            gs.Offset = 0.0;

            GradientStop gs1 = new GradientStop();
            gs1.Color = Color.FromArgb(255, 123, 110, 93);
            // Past offset 0.544 there is no further stop, so the second colour fills the rest of
            // the button unchanged.
            gs1.Offset = 0.544;

            gsc.Add(gs);
            gsc.Add(gs1);

            // An angle of 90 degrees makes the gradient run vertically, from the first stop at the
            // top toward the second further down.
            Brush b1 = new LinearGradientBrush(gsc, 90.0);
            btnStairs.Background = b1;
            btnRoof.Background = b1;
            btnMath.Background = b1;
            btnArea.Background = b1;
            btnVolume.Background = b1;
            btnConversions.Background = b1;
            btnSettings.Background = b1;
            btnHelp.Background = b1;

        }

        /// <summary>
        /// Every shape handler uses the same order: clear all highlights, then show the chosen
        /// shape. Reversing the calls would overwrite the new highlight with the unselected image.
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
        /// Loads the circle's settings into the shared shape record and then calls
        /// `SetShapeTextAndButtons`, which reads that record. The record must therefore be set
        /// first. Last, the circle button gets its "4" image, which marks it as selected.
        /// </summary>
        private void ShowCircle()
        {
            ourapp.status.shape.setShapeStat("Circle", "Diameter", "", "", "Diameter", "Radius", "Square Inches", "Square Feet", "Circumferance", "",true,true,false,false,true,false);
            SetShapeTextAndButtons();
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/circle4.png", UriKind.Relative));
            btnCircle.Background = ib;
        }

        /// <summary>
        /// Same sequence as `ShowCircle`. The second and third string arguments are both non-empty
        /// here, whereas the circle leaves the third one empty.
        /// </summary>
        private void ShowTriangle()
        {
        
            ourapp.status.shape.setShapeStat("Triangle", "Base", "Height", "", "Base", "Height", "Square Inches", "Square Feet", "Square Yards", "", true, true, false,false, false, false );
            SetShapeTextAndButtons();
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/triangle4.png", UriKind.Relative));
            btnTriangle.Background = ib;
        }

        /// <summary>
        /// Same sequence as `ShowCircle`, with only the second string argument non-empty, like the
        /// circle.
        /// </summary>
        private void ShowSquare()
        {
            ourapp.status.shape.setShapeStat("Square", "Side", "", "", "Side", "Square Inches", "Square Feet", "Square Yards", "Perimeter", "",true, false, false, false, true, false );
            SetShapeTextAndButtons();
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/square4.png", UriKind.Relative));
            btnSquare.Background = ib;
        }

        /// <summary>
        /// Same sequence as `ShowCircle`, and the same string arguments as the rectangle apart from
        /// the shape name.
        /// </summary>
        private void ShowOval()
        {
            ourapp.status.shape.setShapeStat("Oval", "Width", "Height", "", "Width", "Height", "Square Inches", "Square Feet", "Square Yards", "Perimeter", true,true, false, false, false, true );
            SetShapeTextAndButtons();
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/oval4.png", UriKind.Relative));
            btnOval.Background = ib;
        }

        /// <summary>
        /// Same sequence as `ShowCircle`. It is shown only in area mode, alongside circle, square,
        /// oval and triangle.
        /// </summary>
        private void ShowRectangle()
        {
            ourapp.status.shape.setShapeStat("Rectangle", "Width", "Height", "", "Width", "Height", "Square Inches", "Square Feet", "Square Yards", "Perimeter", true, true, false,false, false, true);
            SetShapeTextAndButtons();
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/rectangle4.png", UriKind.Relative));
            btnRectangle.Background = ib;
        }

        /// <summary>
        /// Same sequence as `ShowCircle`, with cubic and bag-count labels. Only volume mode shows
        /// this button.
        /// </summary>
        private void ShowCylinder()
        {
            ourapp.status.shape.setShapeStat("Cylinder", "Diameter", "Height", "", "Diameter", "Height", "Cubic Feet", "Cubic Yards", "50 Lb. bags", "80 Lb. bags", true, true,false, false, false, false);
            SetShapeTextAndButtons();
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/cylinder4.png", UriKind.Relative));
            btnCylinder.Background = ib;

        }

        /// <summary>
        /// Unlike the other six shapes, all three input-name strings after the shape name are
        /// non-empty here.
        /// </summary>
        private void ShowCube()
        {
            ourapp.status.shape.setShapeStat("Cube", "Length", "Height", "Width", "Length", "Width", "Height", "Cubic Feet", "Cubic Yards", "80 Lb. bags",true, true, true, false, false, false);
            SetShapeTextAndButtons();
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/cube4.png", UriKind.Relative));
            btnCube.Background = ib;

        }

        /// <summary>
        /// Chooses one of three input layouts from the record's `btn2` and `btn3`. If `btn3` is
        /// non-empty, it shows three narrow buttons. If only `btn2` is non-empty, it shows two wide
        /// buttons and collapses the third. If both are empty, it shows only `btnArea3`.
        /// </summary>
        private void SetShapeTextAndButtons()
        {
            
            txtShape.Text = ourapp.status.shape.currentShape;
            if (ourapp.status.shape.btn3 != "")
            {
                btnArea1.Visibility=Visibility.Visible;
                btnArea2.Visibility = Visibility.Visible;
                btnArea3.Visibility = Visibility.Visible;
                // A chained assignment gives all three buttons width 110. The left margins of 40
                // and 22 on the second and third then space them across the row.
                btnArea1.Width=btnArea2.Width=btnArea3.Width=110;
                btnArea2.Margin = new Thickness(40, 0, 0, 0);
                btnArea3.Margin = new Thickness(22, 0, 0, 0);
                btnArea1.Content = ourapp.status.shape.btn1;
                btnArea2.Content = ourapp.status.shape.btn2;
                btnArea3.Content = ourapp.status.shape.btn3;
 

            }else{
                // With fewer than three inputs, the buttons widen to 151 and the margins reset to
                // zero, clearing the spacing left over from a three-input shape.
                btnArea1.Width=btnArea2.Width=btnArea3.Width=151;
                btnArea2.Margin = new Thickness(0, 0, 0, 0);
                btnArea3.Margin = new Thickness(0, 0, 0, 0);
                if (ourapp.status.shape.btn2 != "")
                {
                    btnArea1.Visibility = Visibility.Visible;
                    btnArea2.Visibility = Visibility.Visible;
                    btnArea3.Visibility = Visibility.Collapsed;
                    btnArea1.Content = ourapp.status.shape.btn1;
                    btnArea2.Content = ourapp.status.shape.btn2;
                
                
                }else{
                    // A single input goes in the third slot, not the first. `btnArea3_Click`
                    // passes this button's caption to `setValue`, so the `btn1` text still names
                    // the measurement being set.
                    btnArea1.Visibility = Visibility.Collapsed;
                    btnArea2.Visibility = Visibility.Collapsed;
                    btnArea3.Visibility = Visibility.Visible;
                    btnArea3.Content = ourapp.status.shape.btn1;
                }
            
            
            }

            // A colon is added only to non-empty labels, so unused rows stay blank instead of
            // showing a lone ":".
            lblMeasurement1.Text = ourapp.status.shape.mp[0].ml + (ourapp.status.shape.mp[0].ml == "" ? "" : ":");
            lblMeasurement2.Text = ourapp.status.shape.mp[1].ml + (ourapp.status.shape.mp[1].ml == "" ? "" : ":");
            lblMeasurement3.Text = ourapp.status.shape.mp[2].ml + (ourapp.status.shape.mp[2].ml == "" ? "" : ":");
           lblMeasurement4.Text = ourapp.status.shape.mp[3].ml + (ourapp.status.shape.mp[3].ml == "" ? "" : ":");
            lblMeasurement5.Text = ourapp.status.shape.mp[4].ml + (ourapp.status.shape.mp[4].ml == "" ? "" : ":");
           lblMeasurement6.Text = ourapp.status.shape.mp[5].ml + (ourapp.status.shape.mp[5].ml == "" ? "" : ":");
            
            
            // Refreshes the value column so it matches the labels just written.
            ShowShapeValues();


        }


        /// <summary>
        /// Resets all seven shape buttons to their unselected "3" images, including the ones
        /// collapsed in the current mode, so no highlight is left over when switching between area
        /// and volume. Each button gets its own brush.
        /// </summary>
        private void ClearCurrentSelectedShape()
        {
            ImageBrush ib = new ImageBrush();
            ib.ImageSource = new BitmapImage(new Uri(@"Images/circle3.png", UriKind.Relative));
            btnCircle.Background = ib;
            ImageBrush ib1 = new ImageBrush();
            ib1.ImageSource = new BitmapImage(new Uri(@"Images/triangle3.png", UriKind.Relative));
            btnTriangle.Background = ib1;
            ImageBrush ib2 = new ImageBrush();
            ib2.ImageSource = new BitmapImage(new Uri(@"Images/square3.png", UriKind.Relative));
            btnSquare.Background = ib2;
            ImageBrush ib3 = new ImageBrush();
            ib3.ImageSource = new BitmapImage(new Uri(@"Images/oval3.png", UriKind.Relative));
            btnOval.Background = ib3;
            ImageBrush ib4 = new ImageBrush();
            ib4.ImageSource = new BitmapImage(new Uri(@"Images/rectangle3.png", UriKind.Relative));
            btnRectangle.Background = ib4;
            ImageBrush ib5 = new ImageBrush();
            ib5.ImageSource = new BitmapImage(new Uri(@"Images/cylinder3.png", UriKind.Relative));
            btnCylinder.Background = ib5;
            ImageBrush ib6 = new ImageBrush();
            ib6.ImageSource = new BitmapImage(new Uri(@"Images/cube3.png", UriKind.Relative));
            btnCube.Background = ib6;

        }

        /// <summary>
        /// Refreshes the display, then takes the engine's current value as the total rise. It shows
        /// that value in fraction form, raises the engine's clear-on-next-number flag, and
        /// recomputes the stairs readout.
        /// </summary>
        private void btnTotalRise_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.calcEngine.stairs.SetTotalRise(ourapp.calcEngine.value);
            lblTotalRise.Text = ourapp.DoubleToFract(ourapp.calcEngine.value);
            ourapp.calcEngine.bClearOnNextNumber = true;
            UpdateStairs();
            

        }

        /// <summary>
        /// Mirrors `btnTotalRise_Click` for the run. The label is written before `SetRun` here, but
        /// both steps read the same `value`, so the order does not change the result.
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
        /// These three stair buttons change the step count inside the engine's stairs object, then
        /// redraw the results from its fields.
        /// </summary>
        private void btnIdeal_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.stairs.calcIdeal();
            UpdateStairs();
        }

        private void btnStairPlus_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.stairs.moreSteps();
            UpdateStairs();
        }

        private void btnStairMinus_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.stairs.fewerSteps();
            UpdateStairs();
        }


        /// <summary>
        /// Results are shown only when `steps` or `rises` is positive and both `totalRise` and
        /// `run` are positive. For example, after a total rise of 100 is entered while `run` is
        /// still 0, all six result labels are blanked.
        /// </summary>
        private void UpdateStairs()
        {
            if (ourapp.calcEngine.stairs.steps > 0 || ourapp.calcEngine.stairs.rises > 0)
            {
                if (ourapp.calcEngine.stairs.totalRise > 0 && ourapp.calcEngine.stairs.run > 0)
                {

                    lblStairs.Text = ourapp.calcEngine.stairs.steps.ToString();

                    lblRisers.Text = ourapp.calcEngine.stairs.rises.ToString();

                    lblRiseHeight.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.riseHeight);

                    lblTotalRun.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.totalRun);

                    lblStringerLength.Text = ourapp.DoubleToFract(ourapp.calcEngine.stairs.stringerLength);

                    lblAngle.Text = ourapp.calcEngine.stairs.angle.ToString() + "º";
                    // The early return skips the blanking line below, which otherwise runs for
                    // every incomplete input.
                    return;

                }
            }
            // A chained assignment clears all six result labels in one statement.
            lblStairs.Text = lblRisers.Text = lblRiseHeight.Text = lblTotalRun.Text = lblStringerLength.Text = lblAngle.Text = "";

            
             }


        /// <summary>
        /// Copies the engine's main, memory and history strings onto the page. The floating mode
        /// shows "float", and any other display mode shows the feet-and-inches caption.
        /// </summary>
        private void UpdateDisplay()
        {
            lblNum1.Text = ourapp.calcEngine.display;
            lblMemory.Text = ourapp.calcEngine.memorydisplay;
            lblHistory.Text = ourapp.calcEngine.historydisplay;
            if (ourapp.calcEngine.eDisplayMode == App._calcEngine.DisplayMode.floating)
            {
                txtFeetOrFloat.Text = "float";

            }
            else
            {
                txtFeetOrFloat.Text = "ft' in\"";
            }
            
        }

        /// <summary>
        /// Each digit key passes its character to `ProcessKey` and then refreshes the display. The
        /// engine does all the parsing and the page only mirrors its strings.
        /// </summary>
        private void btn0_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('0');
            UpdateDisplay();
        }

        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('1');
            UpdateDisplay();
        }

        private void btn2_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('2');
            UpdateDisplay();
        }

        private void btn3_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('3');
            UpdateDisplay();
        }

        private void btn4_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('4');
            UpdateDisplay();
        }

        private void btn5_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('5');
            UpdateDisplay();
        }

        private void btn6_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('6');
            UpdateDisplay();
        }

        private void btn7_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('7');
            UpdateDisplay();
        }

        private void btn8_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('8');
            UpdateDisplay();
        }

        private void btn9_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('9');
            UpdateDisplay();
        }

        /// <summary>
        /// The decimal point goes through the same character path as the digits.
        /// </summary>
        private void btnDot_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('.');
            UpdateDisplay();
        }

        /// <summary>
        /// Operator keys call `MathOp` with an `Operation` value instead of a character. The
        /// display is refreshed after each call.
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

        private void btnDiv_Click(object sender, RoutedEventArgs e)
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

        private void btnln_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.MathOp(App._calcEngine.Operation.ln);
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
        /// Degree switches to radian, and any other value switches to degree. Only the button
        /// captions need updating, so `UpdateDisplay` is not called.
        /// </summary>
        private void btndegrad_Click(object sender, RoutedEventArgs e)
        {
            if (ourapp.calcEngine.eAngularMeasure == App._calcEngine.AngularMeasure.degree)
            {
                ourapp.calcEngine.eAngularMeasure = App._calcEngine.AngularMeasure.radian;
            }
            else
            {
                ourapp.calcEngine.eAngularMeasure = App._calcEngine.AngularMeasure.degree;
            }
            ShowTrigState();
        }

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
        /// `inverse` switches to `normal`, and any other value switches to `inverse`.
        /// `ShowTrigState` then relabels the three trig keys to match.
        /// </summary>
        private void btninv_Click(object sender, RoutedEventArgs e)
        {
            if (ourapp.calcEngine.eTrigState == App._calcEngine.TrigState.inverse)
            {
                ourapp.calcEngine.eTrigState = App._calcEngine.TrigState.normal;
            }
            else
            {
                ourapp.calcEngine.eTrigState = App._calcEngine.TrigState.inverse;
            }
            ShowTrigState();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.Delete();
            UpdateDisplay();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // The `true` argument is passed to the engine's `Clear`. The page then shows whatever
            // display strings the engine leaves.
            ourapp.calcEngine.Clear(true);
            UpdateDisplay();
        }

        private void btnFract_Click(object sender, RoutedEventArgs e)
        {
            // Letter keys go through `ProcessKey` as well. Uppercase `F` comes from the fraction
            // key and lowercase `f` from the feet key, so case tells them apart.
            ourapp.calcEngine.ProcessKey('F');
            UpdateDisplay();
        }

        private void btnFeet_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('f');
            UpdateDisplay();
        }

        private void btnInches_Click(object sender, RoutedEventArgs e)
        {
            // The inches key sends a lowercase `i` on the same character path.
            ourapp.calcEngine.ProcessKey('i');
            UpdateDisplay();
        }

        private void btnEquals_Click(object sender, RoutedEventArgs e)
        {
            // This is the engine's own `Equals` with no arguments, not the `object.Equals`
            // comparison. It is used here for the equals key.
            ourapp.calcEngine.Equals();
            UpdateDisplay();
        }

        private void btnFeetInches_Click(object sender, RoutedEventArgs e)
        {
            // This sets the fraction display mode, which `UpdateDisplay` captions as feet and
            // inches.
            ourapp.calcEngine.setDisplayMode(App._calcEngine.DisplayMode.fraction);
            UpdateDisplay();
        }



        private void btnFloat_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.setDisplayMode(App._calcEngine.DisplayMode.floating);
            UpdateDisplay();
        }

        private void btnMR_Click(object sender, RoutedEventArgs e)
        {
            // The memory keys are further `MathOp` operations. `UpdateDisplay` shows the memory
            // string afterwards.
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

        private void lblHistory_Loaded(object sender, RoutedEventArgs e)
        {

        }

        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // Leaving `Cancel` false lets the back key carry out its default navigation.
            e.Cancel = false;

        }

        /// <summary>
        /// Applies the theme chosen in options, refreshes the display, shows the pane for the
        /// engine's stored menu state, and sets the trig captions. Because the state comes from the
        /// App, returning to this page restores the pane the user last had open.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (ourapp.coptions.BlueFuzzy)
            {
                SwitchToBlueFuzzy();
            }
            else
            {
                SwitchToPlain();
            }
            UpdateDisplay();
            ShowMenuPane();
            ShowTrigState();

            // `OrientationChanged` does not fire for a page that opens already upright, so the
            // portrait check is repeated here. Any exception from the check or from `Navigate` is
            // caught and ignored, which leaves this page showing.
            try
            {
                if (Orientation == PageOrientation.PortraitDown || Orientation == PageOrientation.PortraitUp || Orientation == PageOrientation.Portrait)
                {
                    NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                }
            }
            catch (Exception)
            { }
        }

    

        /// <summary>
        /// Each menu button stores its pane in `eMenuState` and lets `ShowMenuPane` pick the
        /// canvas. Storing it on the engine is what lets `PhoneApplicationPage_Loaded_1` restore
        /// the pane later.
        /// </summary>
        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.menu;
            ShowMenuPane();
        }




        private void btnStairs_Click(object sender, RoutedEventArgs e)
        {

            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.stairs;
            ShowMenuPane();


        }

        /// <summary>
        /// Clears the shape record before showing the pane. `ShowShapeValues` then runs last
        /// because `ShowMenuPane` blanks the labels but not the value column, which would otherwise
        /// still show the previous shape's values.
        /// </summary>
        private void btnArea_Click(object sender, RoutedEventArgs e)
        {

            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.area;
            ourapp.status.shape.clear();
            ShowMenuPane();
            ShowShapeValues();

        }

        /// <summary>
        /// Same order as `btnArea_Click`. Volume uses the same `canvasArea`, only with a different
        /// set of shape buttons.
        /// </summary>
        private void btnVolume_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.volume;
            ourapp.status.shape.clear();

            ShowMenuPane();
            ShowShapeValues();
        }

        private void btnRoof_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.roof;
            ShowMenuPane();
        }

        private void btnMath_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.math;
            ShowMenuPane();

        }

        /// <summary>
        /// Collapses all five canvases, then makes visible the one matching `eMenuState`; a state
        /// with no matching branch leaves none visible. Every pane except the menu is moved to the
        /// same offset of (-3, 113).
        /// </summary>
        private void ShowMenuPane()
        {
            canvasMenu.Visibility = Visibility.Collapsed;
            canvasMath.Visibility = Visibility.Collapsed;
            canvasArea.Visibility = Visibility.Collapsed;
            canvasStairs.Visibility = Visibility.Collapsed;
            canvasConvert.Visibility = Visibility.Collapsed;

            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.stairs)
            {
                canvasStairs.Margin = new Thickness(-3, 113, 0, 0);
                canvasStairs.Visibility = Visibility.Visible;
            }
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.menu)
            {
                canvasMenu.Visibility = Visibility.Visible;

            }

            // In area mode only the five flat shapes are visible. The page also clears the
            // selection highlight, hides the input buttons, and puts two instruction lines in the
            // first labels until a shape is chosen.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.area)
            {
                canvasArea.Margin = new Thickness(-3, 113, 0, 0);
                canvasArea.Visibility = Visibility.Visible;
                btnCylinder.Visibility = Visibility.Collapsed;
                btnCube.Visibility = Visibility.Collapsed;
                btnCircle.Visibility = Visibility.Visible;
                btnSquare.Visibility = Visibility.Visible;
                btnOval.Visibility = Visibility.Visible;
                btnTriangle.Visibility = Visibility.Visible;
                btnRectangle.Visibility = Visibility.Visible;

                ClearCurrentSelectedShape();

                lblMeasurement1.Text = "Scroll shapes left and right";
                lblMeasurement2.Text = "Then click on desired shape";
                btnArea1.Visibility = btnArea2.Visibility = btnArea3.Visibility = Visibility.Collapsed;
                lblMeasurement3.Text = lblMeasurement4.Text = lblMeasurement5.Text = lblMeasurement6.Text = "";
                txtShape.Text = "";


            }
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.conversions)
            {
                canvasConvert.Margin = new Thickness(-3, 113, 0, 0);
                canvasConvert.Visibility = Visibility.Visible;
            }

            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.math)
            {
                canvasMath.Margin = new Thickness(-3, 113, 0, 0);
                canvasMath.Visibility = Visibility.Visible;
            }

            // Mirrors the area branch but shows only the cylinder and cube buttons. The
            // instructions and resets are the same, since both modes share `canvasArea` and its
            // labels.
            if (ourapp.calcEngine.eMenuState == App._calcEngine.MenuState.volume)
            {
                canvasArea.Margin = new Thickness(-3, 113, 0, 0);
                canvasArea.Visibility = Visibility.Visible;
                btnCylinder.Visibility = Visibility.Visible;
                btnCube.Visibility = Visibility.Visible;
                btnCircle.Visibility = Visibility.Collapsed;
                btnSquare.Visibility = Visibility.Collapsed;
                btnOval.Visibility = Visibility.Collapsed;
                btnTriangle.Visibility = Visibility.Collapsed;
                btnRectangle.Visibility = Visibility.Collapsed;

                ClearCurrentSelectedShape();

                lblMeasurement1.Text = "Scroll shapes left and right";
                lblMeasurement2.Text = "Then click on desired shape";
                btnArea1.Visibility = btnArea2.Visibility = btnArea3.Visibility = Visibility.Collapsed;
                lblMeasurement3.Text = lblMeasurement4.Text = lblMeasurement5.Text = lblMeasurement6.Text = "";
                txtShape.Text = "";

            }
        }

        /// <summary>
        /// Sets captions from two independent engine flags. The trig state picks the plain or
        /// "a"-prefixed function names, and the angular measure picks "deg" or "rad".
        /// </summary>
        private void ShowTrigState()
        {
            if (ourapp.calcEngine.eTrigState == App._calcEngine.TrigState.normal)
            {
                btnsin.Content = "sin";
                btncos.Content = "cos";
                btntan.Content = "tan";
            }
            else
            {
                btnsin.Content = "asin";
                btncos.Content = "acos";
                btntan.Content = "atan";
            }

            if (ourapp.calcEngine.eAngularMeasure == App._calcEngine.AngularMeasure.degree)
            {
                btndegrad.Content = "deg";
            }
            else
            {
                btndegrad.Content = "rad";
            }
        }

        /// <summary>
        /// Refreshes the display, then stores the engine's current value under this button's
        /// caption, so the caption text acts as the key for `setValue`. The value column is redrawn
        /// afterwards.
        /// </summary>
        private void btnArea1_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.status.shape.setValue(btnArea1.Content.ToString(), ourapp.calcEngine.value);
            ShowShapeValues();
           
        }

        /// <summary>
        /// Same as `btnArea1_Click`, but keyed by the second button's caption.
        /// </summary>
        private void btnArea2_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.status.shape.setValue(btnArea2.Content.ToString(), ourapp.calcEngine.value);
            ShowShapeValues();
        }

        /// <summary>
        /// Same as `btnArea1_Click`, keyed by the third button. In the one-input layout that
        /// caption holds the record's `btn1` text.
        /// </summary>
        private void btnArea3_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.status.shape.setValue(btnArea3.Content.ToString(), ourapp.calcEngine.value);
            ShowShapeValues();
        }

        /// <summary>
        /// Copies each entry's display string into the six value labels. This indexes `mp[0]`
        /// through `mp[5]`, so the shape record must hold at least six entries.
        /// </summary>
        private void ShowShapeValues()
        {
            lblShapeVal1.Text = ourapp.status.shape.mp[0].sval;
            lblShapeVal2.Text = ourapp.status.shape.mp[1].sval;
            lblShapeVal3.Text = ourapp.status.shape.mp[2].sval;
            lblShapeVal4.Text = ourapp.status.shape.mp[3].sval;
            lblShapeVal5.Text = ourapp.status.shape.mp[4].sval;
            lblShapeVal6.Text = ourapp.status.shape.mp[5].sval;

        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            // Help, like Settings, is a separate page reached with `Navigate`. Unlike the menu
            // panes, it does not change `eMenuState`.
            NavigationService.Navigate(new Uri("/Help.xaml", UriKind.Relative));
        }

        private void btnConversions_Click(object sender, RoutedEventArgs e)
        {
            // Conversions has no shape data, so setting the state and calling `ShowMenuPane` is
            // enough.
            ourapp.calcEngine.eMenuState = App._calcEngine.MenuState.conversions;
            ShowMenuPane();

        }


        
    }
}
