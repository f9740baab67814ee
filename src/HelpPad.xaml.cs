/*
 * Phone page that only loads its layout from markup; the constructor builds the visual tree and
 * adds no handlers, state or navigation logic.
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
    public partial class HelpPad : PhoneApplicationPage
    {
        // Constructor
        public HelpPad()
        {
            InitializeComponent();

        }
    }
}
