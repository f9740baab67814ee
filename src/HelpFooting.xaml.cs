/*
 * Code-behind for a help page about footings; the page only builds its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace WindowsPhoneApplication1
{
    public partial class HelpFooting : PhoneApplicationPage
    {
        public HelpFooting()
        {
            InitializeComponent();
        }
    }
}
