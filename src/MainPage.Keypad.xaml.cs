/*
 * Code-behind for the calculator's keypad page. Each key handler passes one character or command
 * to the calculator engine held on the App object, then calls UpdateDisplay. UpdateDisplay copies
 * the engine's display, memory and history strings into the page labels and refreshes any open
 * conversion or roof-cost panel. The page also switches its layout when the orientation changes
 * and restyles the menu buttons with a shared gradient brush.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Xml.Serialization;

using System.Windows.Resources;
using WindowsPhoneApplication1;

using System.IO.IsolatedStorage;




namespace WindowsPhoneApplication1
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// The engine lives on the App instance, not on the page, so all handlers here read and
        /// write the same calculator state.
        /// </summary>
        private App ourapp = (App)Application.Current;
        private System.Windows.Threading.DispatcherTimer dpt = new System.Windows.Threading.DispatcherTimer();

        private string CurrentShape = "";

        public MainPage()
        {
            // The quest generator's Random is set up before InitializeComponent, seeded from the
            // system tick count, so each launch of the page gets a different sequence of hooks.
            rnd = new Random();

            InitializeComponent();

            // 600 ms between ticks of timetick.
            dpt.Interval = new TimeSpan(0, 0, 0, 0, 600);
            dpt.Tick += new EventHandler(timetick);
            // The timer is wired up but stopped, so timetick does not run until something calls
            // dpt.Start.
            dpt.Stop();

        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

        }

        private void image2_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // Runs when an image element fails to load, and reports it with a message box.
            MessageBox.Show("Empty space");

        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnFract_Click(object sender, RoutedEventArgs e)
        {
            // 'F' is the fraction key; digits, '.' and 'F' all go through ProcessKey as single
            // characters.
            ourapp.calcEngine.ProcessKey('F');
            UpdateDisplay();
        }


        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing and deleting go through their own engine methods rather than ProcessKey,
            // but they refresh the display the same way.
            ourapp.calcEngine.Clear(true);
            UpdateDisplay();

        }


        private void lblDenominator1_ManipulationCompleted(object sender, System.Windows.Input.ManipulationCompletedEventArgs e)
        {

        }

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

        private void btnDot_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.ProcessKey('.');
            UpdateDisplay();

        }

        private void AdjustDisplayForNumberStyle()
        {
        }

        private void UpdateDisplay()
        {
            // Every refresh resets the font to 64 first, so text that gets shorter after a clear
            // grows back to full size.
            lblNum1.Text = ourapp.calcEngine.display;
            lblNum1.FontSize = 64;

            if ((Orientation == Microsoft.Phone.Controls.PageOrientation.Portrait ||
                Orientation == Microsoft.Phone.Controls.PageOrientation.PortraitDown ||
                Orientation == Microsoft.Phone.Controls.PageOrientation.PortraitUp))
            {
                // In portrait the number shrinks as it gets longer. Both checks run, so the later
                // one wins: 15 characters gives 48, and 17 or more gives 40. In landscape the font
                // stays at 64 whatever the length.
                if (lblNum1.Text.Length >= 14)
                    lblNum1.FontSize = 48;
                if (lblNum1.Text.Length >= 17)
                    lblNum1.FontSize = 40;

            };

            lblMemory.Text = ourapp.calcEngine.memorydisplay;
            lblHistory.Text = ourapp.calcEngine.historydisplay;

            
            
            // The mode label reads "float" in floating display mode. Every other mode shows
            // feet-and-inches notation.
            if (ourapp.calcEngine.eDisplayMode == App._calcEngine.DisplayMode.floating)
                txtFeetOrFloat.Text = "float";
            else
                txtFeetOrFloat.Text = "ft' in\"";

            // The conversion and roof-cost panels are recomputed only while they are visible, so
            // hidden panels cost nothing on each keypress.
            if (canvasConvert.Visibility == Visibility.Visible)
                FillConversions();

            if (canvasRoofCost.Visibility == Visibility.Visible)
                UpdateRoofCostValue();

        }


        private void btnEquals_Click(object sender, RoutedEventArgs e)
        {
            // Equals takes no arguments here; it acts on whatever the engine has collected from
            // earlier keys.
            ourapp.calcEngine.Equals();

            UpdateDisplay();

        }

        private void btnPlus_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        private void btnPlus_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ourapp.calcEngine.Delete();
            UpdateDisplay();

        }





        private void PhoneApplicationPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void PhoneApplicationPage_OrientationChanged(object sender, OrientationChangedEventArgs e)
        {

            // The test is on the enum name. Landscape, LandscapeLeft and LandscapeRight use the
            // landscape layout. Every other value, including None, falls through to the portrait
            // layout.
            if (e.Orientation.ToString().StartsWith("Landscape"))
                AdjustForLandscape();
            else
                AdjustForPortrait();
            

        }
        
        private void SwitchToBlueFuzzy()
        {
        // One radial gradient brush goes from a teal centre to a grey-blue edge, and that single
        // instance is shared by all eight menu buttons.
        Brush lBrush = new System.Windows.Media.RadialGradientBrush(System.Windows.Media.Color.FromArgb(255, 50, 178, 164),System.Windows.Media.Color.FromArgb(255,75,90,90));
        btnStairs.Background = lBrush;
        btnRoof.Background = lBrush;
        btnMath.Background = lBrush;
        btnArea.Background = lBrush;
        btnVolume.Background = lBrush;
        btnConversions.Background = lBrush;
        btnSettings.Background = lBrush;
        btnHelp.Background = lBrush;
        // The menu canvas uses a solid brush in the gradient's outer colour, so the button edges
        // blend into the background.
        Brush lBrush2 = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255,75,90,90));
        canvasMenu.Background = lBrush2;
   
        // Zero thickness removes the button borders so the gradient fills each button to its edge.
        btnStairs.BorderThickness = new System.Windows.Thickness(0);
        btnRoof.BorderThickness = new System.Windows.Thickness(0);
        btnMath.BorderThickness = new System.Windows.Thickness(0);
        btnArea.BorderThickness = new System.Windows.Thickness(0);
        btnVolume.BorderThickness = new System.Windows.Thickness(0);
        btnConversions.BorderThickness = new System.Windows.Thickness(0);
        btnSettings.BorderThickness = new System.Windows.Thickness(0);
        btnHelp.BorderThickness = new System.Windows.Thickness(0);
        
        }
    }
}
