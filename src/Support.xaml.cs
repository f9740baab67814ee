/*
 * Starts the phone's email composer addressed to the support mailbox, with a subject that includes
 * the version label's text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;




namespace WindowsPhoneApplication1
{
    public partial class Support : PhoneApplicationPage
    {
        public Support()
        {
            InitializeComponent();
        }

        private void btnSubmitFeedback_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EmailComposeTask ect = new EmailComposeTask();

                ect.To = "support@calcmaker.example";
                ect.Body = string.Empty;
                // The subject includes whatever text lblVersion shows when the button is tapped.
                ect.Subject = "Construction Calculator " + lblVersion.Text + " Feedback";
                ect.Cc = string.Empty;

                // If Show throws InvalidOperationException, the exception is swallowed and the tap
                // simply opens no mail screen.
                ect.Show();
            }
            catch (System.InvalidOperationException)
            {
            }
        }
    }
}
