/*
 * Help menu page: each button handler sends the frame to one relative page address, either one of
 * three help pages (roof estimate, footing, pad) or the support page. Because the frame keeps this
 * page on its back stack, the back key returns here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace WindowsPhoneApplication1
{
    public partial class Help : PhoneApplicationPage
    {
        public Help()
        {
            InitializeComponent();
        }

        private void btnHelpRoofEstimate_Click(object sender, RoutedEventArgs e)
        {
            // The leading slash makes the address start at the app's root, which is where the
            // frame looks for the page.
            NavigationService.Navigate(new Uri("/HelpRoofEstimate.xaml", UriKind.Relative));
        }

        private void btnHelpFooting_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/HelpFooting.xaml", UriKind.Relative));
        }

        private void btnHelpPad_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/HelpPad.xaml", UriKind.Relative));
        }

        private void btnSupport_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Support.xaml", UriKind.Relative));
        }
    }
}
