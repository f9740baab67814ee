/*
 * Offers six fixed roof waste percentages, from 5 to 10. Each button stores its percentage in the
 * App's shared coptions, saves the options, and has the shared calcEngine recompute the roof
 * figures. It then returns to the previous page. The percentage must be stored before calcRoof
 * runs for the recalculated roof to use the new value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;




namespace WindowsPhoneApplication1
{
    public partial class OptionsRoofWaste : PhoneApplicationPage
    {
        public OptionsRoofWaste()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets 5% waste; the steps match every other handler here except the value.
        /// </summary>
        private void btnRoofWaste5_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.RoofWaste = 5;
            ((App)Application.Current).SaveOptions();
            ((App)Application.Current).calcEngine.roofarea.calcRoof();
            // GoBack returns to the page before this one in the back stack, so no value is passed
            // back; that page must read coptions again.
            NavigationService.GoBack();
        }

        private void btnRoofWaste6_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.RoofWaste = 6;
            ((App)Application.Current).SaveOptions();
            ((App)Application.Current).calcEngine.roofarea.calcRoof();
            NavigationService.GoBack();
        }

        private void btnRoofWaste7_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.RoofWaste = 7;
            ((App)Application.Current).SaveOptions();
            ((App)Application.Current).calcEngine.roofarea.calcRoof();
            NavigationService.GoBack();
        }

        /// <summary>
        /// Sets 8%, with the same store, save, recalculate and return order.
        /// </summary>
        private void btnRoofWaste8_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.RoofWaste = 8;
            ((App)Application.Current).SaveOptions();
            ((App)Application.Current).calcEngine.roofarea.calcRoof();
            NavigationService.GoBack();
        }

        private void btnRoofWaste9_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.RoofWaste = 9;
            ((App)Application.Current).SaveOptions();
            ((App)Application.Current).calcEngine.roofarea.calcRoof();
            NavigationService.GoBack();
        }

        /// <summary>
        /// Sets 10%, the largest choice offered.
        /// </summary>
        private void btnRoofWaste10_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).coptions.RoofWaste = 10;
            ((App)Application.Current).SaveOptions();
            ((App)Application.Current).calcEngine.roofarea.calcRoof();
            NavigationService.GoBack();
        }

    }
}
