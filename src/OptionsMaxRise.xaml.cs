/*
 * Lets the user pick one of six fixed MaxRise values. Each button handler writes its value into
 * the options object shared through the App instance, calls SaveOptions to persist it, then
 * returns to the previous page, so the choice is stored before this page is left.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace WindowsPhoneApplication1
{
    public partial class OptionsMaxRise : PhoneApplicationPage
    {
        // Constructor
        public OptionsMaxRise()
        {
            InitializeComponent();
        }


/// <summary>
/// Values are given as a number over 12: 7.0/12.0 stores about 0.5833.
/// </summary>
private void btnMaxRise700_Click(object sender, RoutedEventArgs e)
{
    (App.Current as App).coptions.MaxRise=7.0/12.0;
    (App.Current as App).SaveOptions();

                    NavigationService.GoBack();
}

private void btnMaxRise725_Click(object sender, RoutedEventArgs e)
{
	(App.Current as App).coptions.MaxRise=7.25/12.0;
	(App.Current as App).SaveOptions();
	
	NavigationService.GoBack();
}

private void btnMaxRise750_Click(object sender, RoutedEventArgs e)
{
	(App.Current as App).coptions.MaxRise=7.5/12.0;
	(App.Current as App).SaveOptions();
	
	// 7.5/12.0 stores exactly 0.625.
	NavigationService.GoBack();
}

private void btnMaxRise775_Click(object sender, RoutedEventArgs e)
{
	(App.Current as App).coptions.MaxRise=7.75/12.0;
	(App.Current as App).SaveOptions();
	
	NavigationService.GoBack();
}

private void btnMaxRise800_Click(object sender, RoutedEventArgs e)
{
	(App.Current as App).coptions.MaxRise=8.0/12.0;
	(App.Current as App).SaveOptions();
	
	NavigationService.GoBack();
}

private void btnMaxRise825_Click(object sender, RoutedEventArgs e)
{
	(App.Current as App).coptions.MaxRise=8.25/12.0;
	(App.Current as App).SaveOptions();
	
	// 8.25/12.0 stores 0.6875, the largest choice offered here.
	NavigationService.GoBack();
}
    }
}
