/*
 * Shows the app-wide options kept in the App's shared coptions object and lets the user change
 * them. The Plain and BlueFuzzy buttons act as a two-way choice: each click writes the flag and
 * saves the options at once. The rounding, waste and stair-rise buttons only display current
 * values and navigate to pages that change them. Loaded rebuilds every label from coptions each
 * time it runs, so the labels reflect whatever the other pages stored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace WindowsPhoneApplication1
{
    public partial class Options : PhoneApplicationPage
    {
        public Options()
        {
            InitializeComponent();
        }

        private void PhoneApplicationPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void btnPlain_Click(object sender, RoutedEventArgs e)
        {
            // The button text is the only selection marker, so the chosen button reads Selected
            // and the other is blanked.
            btnPlain.Content="Selected";
            btnBlueFuzzy.Content="";
            ((App)Application.Current).coptions.BlueFuzzy = false;
            ((App)Application.Current).SaveOptions();            
        }

        private void btnBlueFuzzy_Click(object sender, RoutedEventArgs e)
        {
            btnPlain.Content = "";
            btnBlueFuzzy.Content = "Selected";
            ((App)Application.Current).coptions.BlueFuzzy = true;
            ((App)Application.Current).SaveOptions();            
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The labels are set from the stored flag rather than kept from earlier clicks, so
            // they match the saved options.
            if (((App)Application.Current).coptions.BlueFuzzy)
            {
                btnPlain.Content = "";
                btnBlueFuzzy.Content = "Selected";
            }
            else
            {
                btnPlain.Content = "Selected";
                btnBlueFuzzy.Content = "";
            }
                                    
            // For example, a denominator of 16 gives the label Nearest 1/16".
            btnRounding.Content = "Nearest 1/" + ((App)Application.Current).coptions.DefaultDenominatorResolution.ToString() + "\"";
            btnWaste.Content = ((App)Application.Current).coptions.RoofWaste.ToString() + "%";

            // The stored rise is multiplied by 12 and followed by an inch mark; for example,
            // 0.6875 gives "8.25\"", which the replacements below turn into "8¼\"".
            string riseistr = (((App)Application.Current).coptions.MaxRise * 12).ToString() + "\"";
            // None of ".25", ".5" and ".75" occurs inside another, so the order of the
            // replacements does not matter.
            riseistr = riseistr.Replace(".25", "¼");
            // Decimals other than these three quarter steps are left as they are, such as "7.1\"".
            riseistr = riseistr.Replace(".5", "½");
            riseistr = riseistr.Replace(".75", "¾");

            btnMaxStairRise.Content = riseistr;

        }

        private void btnRounding_Click(object sender, RoutedEventArgs e)
        {
            // This page does not refresh these values itself; its labels change when Loaded runs
            // again.
            NavigationService.Navigate(new Uri("/OptionsFractions.xaml", UriKind.Relative));
        }

        private void btnWaste_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/OptionsRoofWaste.xaml", UriKind.Relative));
        }

        private void btnMaxStairRise_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/OptionsMaxRise.xaml", UriKind.Relative));
        }
    }
}
