/*
 * Options page for fraction rounding: each button writes one denominator, from 2 up to 64, into
 * the options object that App holds, saves the options and then goes back to the page that opened
 * this one. The value has to be set before SaveOptions runs, or the saved options would still hold
 * the old denominator.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace WindowsPhoneApplication1
{
    public partial class OptionsFractions : PhoneApplicationPage
    {
        public OptionsFractions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each button sets the rounding of fractions to the nearest 1/n of an inch, saves the
        /// options and goes back. The choices are powers of two, which is all DoubleToFract reduces.
        /// </summary>
        private void btnFractions2_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.DefaultDenominatorResolution = 2;
            ((App)Application.Current).SaveOptions();
            // GoBack needs a page under this one on the back stack, and the phone throws
            // InvalidOperationException when there is none. Going back only after the save leaves
            // the new value both in memory and stored.
            NavigationService.GoBack();
        }

        private void btnFractions4_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.DefaultDenominatorResolution = 4;
            ((App)Application.Current).SaveOptions();
            NavigationService.GoBack();
        }

        private void btnFractions8_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.DefaultDenominatorResolution = 8;
            ((App)Application.Current).SaveOptions();
            NavigationService.GoBack();
        }

        private void btnFractions16_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.DefaultDenominatorResolution = 16;
            ((App)Application.Current).SaveOptions();
            NavigationService.GoBack();
        }

        private void btnFractions32_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.DefaultDenominatorResolution = 32;
            ((App)Application.Current).SaveOptions();
            NavigationService.GoBack();
        }

        /// <summary>
        /// The largest denominator offered, so this is the finest rounding a user can pick.
        /// </summary>
        private void btnFractions64_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.DefaultDenominatorResolution = 64;
            ((App)Application.Current).SaveOptions();
            NavigationService.GoBack();
        }
    }
}
