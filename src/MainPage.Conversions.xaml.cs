/*
 * Runs the shape panel, the trig button labels and three scrolling unit-conversion wheels on the
 * main page. The shape code reads ourapp.status.shape: button captions and measurement labels come
 * from its btn1–btn3 and mp entries, and a button click stores calcEngine.value under that
 * button's caption. The wheels share eSpinning and dpt. When a drag ends, its handler records
 * which wheel moved and starts dpt. timetick then snaps that wheel to a 48-pixel row, stops dpt
 * and refreshes the next wheel: type fills the from-unit wheel, and from-unit fills the results.
 * Conversions scale calcEngine.value by the Factor values in App.ConvArray.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;


namespace WindowsPhoneApplication1
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Names the wheel whose drag finished last; timetick uses it to pick which ScrollViewer to
        /// snap and what to refresh.
        /// </summary>
        public enum Spinning { type, fromunit, resultunit, tounit, result };

        /// <summary>
        /// Lays out the measurement buttons by how many captions are non-empty, with "" meaning
        /// absent. Three captions show all buttons at orientation-dependent widths; two show
        /// btnArea1 and btnArea2 at 151 wide; one shows only btnArea3, carrying btn1's caption.
        /// </summary>
        private void SetShapeTextAndButtons()
        {
            txtShape.Text = ourapp.status.shape.currentShape;
            //case ourapp.status.shape.btn3

            if (ourapp.status.shape.btn3 != "")
            {
                btnArea1.Visibility = System.Windows.Visibility.Visible;
                btnArea2.Visibility = System.Windows.Visibility.Visible;
                btnArea3.Visibility = System.Windows.Visibility.Visible;
                // Treats the generic Landscape value the same as LandscapeLeft and LandscapeRight.
                if (this.Orientation == PageOrientation.LandscapeLeft || this.Orientation == PageOrientation.LandscapeRight || this.Orientation == PageOrientation.Landscape)
                {
                    btnArea1.Width = btnArea2.Width = btnArea3.Width = 110.0d;
                    btnArea2.Margin = new Thickness(20.0d * 2, 0, 0, 0);
                    btnArea3.Margin = new Thickness(22.0d, 0, 0, 0);
                }
                else
                {
                    btnArea1.Width = btnArea2.Width = btnArea3.Width = 115.0d;
                    // 20 × 2.25 gives a 45-pixel gap in portrait, against 40 in landscape.
                    btnArea2.Margin = new Thickness(20.0d * 2.25d, 0, 0, 0);
                    btnArea3.Margin = new Thickness(19.0d, 0, 0, 0);
                }
                btnArea1.Content = ourapp.status.shape.btn1;
                btnArea2.Content = ourapp.status.shape.btn2;
                btnArea3.Content = ourapp.status.shape.btn3;
            }
            else
            {
                //case ourapp.status.shape.btn2
                btnArea1.Width = btnArea2.Width = btnArea3.Width = 151.0d;
                // Zeroing both margins removes spacing left behind by an earlier three-button
                // layout.
                btnArea2.Margin = new Thickness(0, 0, 0, 0);
                btnArea3.Margin = new Thickness(0, 0, 0, 0);
                if (ourapp.status.shape.btn2 != "")
                {
                    btnArea1.Visibility = System.Windows.Visibility.Visible;
                    btnArea2.Visibility = System.Windows.Visibility.Visible;
                    btnArea3.Visibility = System.Windows.Visibility.Collapsed;
                    btnArea1.Content = ourapp.status.shape.btn1;
                    btnArea2.Content = ourapp.status.shape.btn2;
                }
                else //case btn1
                {
                    // With a single caption, the first two buttons collapse and btnArea3 shows
                    // btn1's text, so clicking it stores under btn1's name.
                    btnArea1.Visibility = System.Windows.Visibility.Collapsed;
                    btnArea2.Visibility = System.Windows.Visibility.Collapsed;
                    btnArea3.Visibility = System.Windows.Visibility.Visible;
                    btnArea3.Content = ourapp.status.shape.btn1;
                }
            }


            // The colon is added only to a non-empty label, so unused rows stay blank instead of
            // showing a lone ":". Six mp entries are read here.
            lblMeasurement1.Text = ourapp.status.shape.mp[0].ml + ((ourapp.status.shape.mp[0].ml) == "" ? "" : ":");
            lblMeasurement2.Text = ourapp.status.shape.mp[1].ml + ((ourapp.status.shape.mp[1].ml) == "" ? "" : ":");
            lblMeasurement3.Text = ourapp.status.shape.mp[2].ml + ((ourapp.status.shape.mp[2].ml) == "" ? "" : ":");
            lblMeasurement4.Text = ourapp.status.shape.mp[3].ml + ((ourapp.status.shape.mp[3].ml) == "" ? "" : ":");
            lblMeasurement5.Text = ourapp.status.shape.mp[4].ml + ((ourapp.status.shape.mp[4].ml) == "" ? "" : ":");
            lblMeasurement6.Text = ourapp.status.shape.mp[5].ml + ((ourapp.status.shape.mp[5].ml) == "" ? "" : ":");
            ShowShapeValues();

            // An empty shape name means no shape is chosen. This check must come after the label
            // assignments, because it hides every button and overwrites the first two labels with
            // scrolling directions that match the orientation.
            if (txtShape.Text == "")
            {
                btnArea1.Visibility = System.Windows.Visibility.Collapsed;
                btnArea2.Visibility = System.Windows.Visibility.Collapsed;
                btnArea3.Visibility = System.Windows.Visibility.Collapsed;
                if (this.Orientation == PageOrientation.LandscapeLeft || this.Orientation == PageOrientation.LandscapeRight || this.Orientation == PageOrientation.Landscape)
                {
                    lblMeasurement1.Text = "Scroll shapes left and right";
                    lblMeasurement2.Text = "Then click on desired shape";
                }
                else
                {
                    lblMeasurement1.Text = "Scroll shapes up and down";
                    lblMeasurement2.Text = "Then click on desired shape";
                }

            }

        }

        /// <summary>
        /// Button captions follow calcEngine state: inverse trig mode shows asin/acos/atan, and the
        /// angle button shows deg or rad.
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
                btndeg.Content = "deg";
            }
            else
            {
                btndeg.Content = "rad";
            }
        }


        /// <summary>
        /// The button's caption is the key passed to setValue, so it must match the shape's btn
        /// strings written by SetShapeTextAndButtons. UpdateDisplay runs before calcEngine.value is
        /// read.
        /// </summary>
        private void btnArea1_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.status.shape.setValue(btnArea1.Content.ToString(), ourapp.calcEngine.value);
            ShowShapeValues();
        }

        private void btnArea2_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.status.shape.setValue(btnArea2.Content.ToString(), ourapp.calcEngine.value);
            ShowShapeValues();
        }

        private void btnArea3_Click(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
            ourapp.status.shape.setValue(btnArea3.Content.ToString(), ourapp.calcEngine.value);
            ShowShapeValues();
        }


        /// <summary>
        /// Copies the stored display strings of the six measurement slots into their labels; the
        /// measurement buttons call it after each setValue.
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
           /*
		    *   Help page
		    **/
            this.NavigationService.Navigate(new Uri("/Help.xaml", UriKind.Relative));
        }



        private void btnConvLength_Click(object sender, RoutedEventArgs e)
        {
        }



        private void btnConvArea_Click(object sender, RoutedEventArgs e)
        {
        }



        private void btnConvVolume_Click(object sender, RoutedEventArgs e)
        {
        }



        private void btnConvWeight_Click(object sender, RoutedEventArgs e)
        {
        }




        private void btnConvTemp_Click(object sender, RoutedEventArgs e)
        {
        }



        private void btnConvElectricity_Click(object sender, RoutedEventArgs e)
        {
        }




        /// <summary>
        /// Marks the category wheel as the one to snap and starts dpt.
        /// </summary>
        private void scrollViewType_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            eSpinning = Spinning.type;

            dpt.Start();
        }



        private void scrollViewType_LayoutUpdated(object sender, EventArgs e)
        {
        }



        private void scrollViewType_LostFocus(object sender, RoutedEventArgs e)
        {
        }






        private void scrollViewType_LostMouseCapture(object sender, MouseEventArgs e)
        {
        }



        /// <summary>
        /// Snaps the wheel named by eSpinning to the nearest row, stops dpt, then updates the
        /// wheels that depend on it.
        /// </summary>
        public void timetick(object sender, EventArgs e)
        {
            if (eSpinning == Spinning.type)
            {
                int j;
                int i = Convert.ToInt32(scrollViewType.VerticalOffset);
                double f = 26;
                if (this.Orientation == PageOrientation.LandscapeLeft || this.Orientation == PageOrientation.LandscapeRight || this.Orientation == PageOrientation.Landscape)
                {
                    f = 38.0d;
                }
                // Rows are 48 pixels apart, and f is the offset of the first row: 26 in portrait,
                // 38 in landscape. Example: portrait offset 130 gives (130 − 26) / 48 ≈ 2.17,
                // rounded to 2, so the wheel snaps to 26 + 96 = 122.
                j = Convert.ToInt32((i - f) / 48.0d);
                if (j < 0)
                {
                    j = 0;
                }
                // The clamp to 0..5 limits selection to six category rows.
                if (j > 5)
                {
                    j = 5;
                }
                scrollViewType.ScrollToVerticalOffset(f + j * 48.0d);

                dpt.Stop();
                // Category buttons start at child index 2 of stackPanel2, hence j + 2.
                string s = ((Button)stackPanel2.Children[j + 2]).Content.ToString();
                FillToWheel(s);
                // Clears old results and scrolls the from-unit wheel to offset 0, where
                // FillConversions returns at once, so no stale conversion shows for the new
                // category.
                ClearConversionResults();

                scrollViewFrom.ScrollToVerticalOffset(0);
            }

            if (eSpinning == Spinning.fromunit)
            {
                int k;
                int i = Convert.ToInt32(scrollViewFrom.VerticalOffset);
                double f = 26;
                if (this.Orientation == PageOrientation.LandscapeLeft || this.Orientation == PageOrientation.LandscapeRight || this.Orientation == PageOrientation.Landscape)
                {
                    f = 38.0d;
                }
                k = Convert.ToInt32((i - f) / 48.0d);
                if (k < 0)
                {
                    k = 0;
                }
                // The upper clamp keeps k within the count MaxFromUnits reports for the current
                // category.
                if (k >= MaxFromUnits())
                {
                    k = MaxFromUnits() - 1;
                }
                scrollViewFrom.ScrollToVerticalOffset(f + k * 48.0d);

                dpt.Stop();
                // Once the from-unit wheel settles, the results are recomputed and the results
                // wheel goes back to its top.
                FillConversions();
                scrollViewResults.ScrollToVerticalOffset(0);
            }

            if (eSpinning == Spinning.result)
            {
                int j;
                int i = Convert.ToInt32(scrollViewResults.VerticalOffset);
                // The results wheel uses a smaller first-row offset, 20 or 32. Snapping it
                // triggers no recomputation.
                double f = 20d;
                if (this.Orientation == PageOrientation.LandscapeLeft || this.Orientation == PageOrientation.LandscapeRight || this.Orientation == PageOrientation.Landscape)
                {
                    f = 32.0d;
                }
                j = Convert.ToInt32((i - f) / 48.0d);
                if (j < 0)
                {
                    j = 0;
                }
                if (j >= MaxResults())
                {
                    j = MaxResults() - 1;
                }
                scrollViewResults.ScrollToVerticalOffset(f + j * 48.0d);

                dpt.Stop();
            }
        }


        /// <summary>
        /// Counts the visible TextBlocks in stackPanelResults and subtracts 4; for example, 6
        /// visible gives 2. Every child is cast to TextBlock by the foreach.
        /// </summary>
        public int MaxResults()
        {
            int i = 0;

            foreach (TextBlock item in stackPanelResults.Children)
            {
                if (item.Visibility == System.Windows.Visibility.Visible)
                    i++;
            }
            return i - 4;
        }


        /// <summary>
        /// Same count for the from-unit buttons: 7 visible gives 3.
        /// </summary>
        public int MaxFromUnits()
        {
            int i = 0;

            foreach (Button item in stackPanelFrom.Children)
            {
                if (item.Visibility == System.Windows.Visibility.Visible)
                    i += 1;
            }
            return i - 4;
        }


        /// <summary>
        /// Walks App.ConvArray in order and writes each unit in the category onto the from-wheel
        /// buttons from child index 2 onward, then collapses the rest through index 8. Example:
        /// four matching units fill indices 2–5 and collapse 6–8.
        /// </summary>
        public void FillToWheel(string category)
        {
            int i = 2;
            foreach (App.ConvEntry c in App.ConvArray)
            {
                if (c.Category == category)
                {
                    ((Button)stackPanelFrom.Children[i]).Content = c.Unit;
                    ((Button)stackPanelFrom.Children[i++]).Visibility = System.Windows.Visibility.Visible;
                }
            }
            for (; i <= 8; i++)
            {
                ((Button)stackPanelFrom.Children[i]).Visibility = System.Windows.Visibility.Collapsed;
            }
        }





        private void ScrollViewer_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            eSpinning = Spinning.fromunit;

            dpt.Start();
        }



        /// <summary>
        /// Returns without changes while either wheel sits at offset 0. Otherwise it reads the
        /// selected category and unit from the wheel offsets and writes one result line per other
        /// unit in the category.
        /// </summary>
        public void FillConversions()
        {
            if (scrollViewType.VerticalOffset == 0 || scrollViewFrom.VerticalOffset == 0)
                return;

            // The index uses the portrait first-row offset of 26 whatever the orientation.
            // Example: offset 122 gives (122 − 26) / 48 = 2, so child 4 is read.
            string category = ((Button)stackPanel2.Children[Convert.ToInt32((scrollViewType.VerticalOffset - 26) / 48.0) + 2]).Content.ToString();
            string fromunit = ((Button)stackPanelFrom.Children[Convert.ToInt32((scrollViewFrom.VerticalOffset - 26) / 48.0) + 2]).Content.ToString();
            double baseresult = 0;
            foreach (App.ConvEntry c in App.ConvArray)
            {
                if (c.Category == category && c.Unit == fromunit)
                {
                    // Scales the value into the category's base unit with the from-unit's Factor;
                    // if several entries match, the last one wins.
                    baseresult = (ourapp.calcEngine.value) * c.Factor;
                }
            }
            int i = 2;
            foreach (App.ConvEntry c in App.ConvArray)
            {
                if (c.Category == category && c.Unit != fromunit)
                {
                    // Dividing by the target Factor converts out of the base unit. Example: value
                    // 2 with from Factor 1000 and target Factor 1 gives 2000.
                    double result = baseresult / c.Factor;
                    // The C and F entries ignore Factor and the chosen from-unit: they apply the
                    // Fahrenheit-to-Celsius or Celsius-to-Fahrenheit formula directly to
                    // calcEngine.value.
                    if (c.Unit == "C")
                    {
                        //=(VALUE-32)*5/9
                        result = (ourapp.calcEngine.value - 32) * 5.0 / 9.0;
                    }
                    if (c.Unit == "F")
                    {
                        //=(VALUE*9/5)+32
                        result = (ourapp.calcEngine.value) * 9.0 / 5.0 + 32;
                    }
                    ((TextBlock)stackPanelResults.Children[i]).Text = (result == 0 ? "0" : result.ToString("#,###,###,###.###")) + Environment.NewLine + c.Unit;
                    ((TextBlock)stackPanelResults.Children[i++]).Visibility = System.Windows.Visibility.Visible;
                }
            }
            // Result slots run from index 2 to 7; slots with no unit are collapsed.
            for (; i <= 7; i++)
            {
                ((TextBlock)stackPanelResults.Children[i]).Visibility = System.Windows.Visibility.Collapsed;
            }
        }



        /// <summary>
        /// Blanks the text of every results TextBlock but leaves each one's visibility unchanged.
        /// </summary>
        public void ClearConversionResults()
        {
            foreach (TextBlock x in stackPanelResults.Children)
            {
                x.Text = "";
            }
        }



        /// <summary>
        /// Marks the results wheel for snapping and starts dpt.
        /// </summary>
        private void scrollViewResults_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            eSpinning = Spinning.result;

            dpt.Start();
        }
    }
}
