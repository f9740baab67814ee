/*
 * Checks the options page: each choice shows on its key and takes effect after going back. Choices
 * are also saved, so a second Phone started during the same session loads them. Disposing the
 * Session deletes the saved options file, so these choices don't carry into other tests.
 */
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace WindowsPhoneApplication1.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Theme_BlueIsSavedShownOnTheMenuAndLoadedAtRestart()
        {
            using (Session s = new Session())
            {
                // The default theme gives the menu keys a linear gradient; blue fuzzy switches
                // them to a radial one.
                Assert.IsType<LinearGradientBrush>(s.Get<Button>("btnStairs").Background);
                s.Taps("Settings btnBlueFuzzy");
                Assert.Equal("Selected", s.Text("btnBlueFuzzy"));
                s.Do("back");
                Assert.IsType<RadialGradientBrush>(s.Get<Button>("btnStairs").Background);
                Assert.IsType<RadialGradientBrush>(s.Get<Button>("btnHelp").Background);

                // A second phone started from scratch reads the saved options, so the choice must
                // have been stored and not only kept in the running App.
                PhoneHost.Phone restart = new PhoneHost.Phone();
                restart.Start("/MainPage.xaml");
                Assert.True(restart.App.coptions.BlueFuzzy);
                Assert.IsType<RadialGradientBrush>(((Button)restart.Page.FindName("btnStairs")).Background);
            }
        }

        [Fact]
        public void Rounding_SixteenthsAreChosenShownAndUsed()
        {
            using (Session s = new Session())
            {
                s.Taps("Settings btnRounding btnFractions16");
                Assert.Equal("/Options.xaml", s.Phone.App.RootFrame.Source.OriginalString);
                Assert.Equal("Nearest 1/16\"", s.Text("btnRounding"));
                s.Do("back");
                // 1.1 feet is 13.2 inches; 0.2 × 16 = 3.2 rounds to 3 sixteenths, giving 1' 1
                // 3/16".
                s.Taps("1 . 1 btnImperial");
                Assert.Equal("1' 1 3/16\"", s.Text("lblNum1"));
            }
        }

        [Fact]
        public void RoofWaste_TenPercentIsShownAndUsed()
        {
            using (Session s = new Session())
            {
                // At 10% waste, 10.7331 × 1.1 = 11.81 squares, against 11.59 at the default 8%.
                s.Taps("Roof btnRoofArea 4 0 btnRELength 2 4 btnREWidth 6 btnREPitch Menu Settings btnWaste btnRoofWaste10");
                Assert.Equal("10%", s.Text("btnWaste"));
                s.Do("back");
                s.Taps("Roof btnRoofArea");
                Assert.Equal("10% waste", s.Text("labelRETenPerct"));
                Assert.Equal("11.81", s.Text("valueRESquaresWaste"));
            }
        }

        [Fact]
        public void MaxStairRise_SevenAndAQuarterTurnsSevenAndThreeEighthsRed()
        {
            using (Session s = new Session())
            {
                s.Taps("Stairs 8 ft btnTotalRise 1 0 in btnRun");
                // 7⅜ (7.38 inches) is under the default 7¾ and shows in the normal colour; under a
                // 7¼ maximum it is over the limit and turns red.
                Assert.Equal(Color.FromArgb(255, 252, 252, 171), ((SolidColorBrush)s.Get<TextBlock>("lblRiseHeight").Foreground).Color);
                s.Taps("Menu Settings btnMaxStairRise btnMaxRise725");
                Assert.Equal("7¼\"", s.Text("btnMaxStairRise"));
                s.Do("back");
                Assert.Equal("7⅜\"", s.Text("lblRiseHeight"));
                Assert.Equal(Color.FromArgb(255, 190, 22, 22), ((SolidColorBrush)s.Get<TextBlock>("lblRiseHeight").Foreground).Color);
            }
        }

        [Fact]
        public void Help_EachPageOpensAndBackReturnsAndSupportComposesFeedback()
        {
            using (Session s = new Session())
            {
                // Each page opens from the help menu, and two backs return through /Help.xaml to
                // MainPage, so the next pass starts from the main page.
                foreach (string page in new[] { "HelpRoofEstimate", "HelpFooting", "HelpPad", "Support" })
                {
                    s.Taps("Help btn" + (page == "Support" ? "Support" : page));
                    Assert.Equal("/" + page + ".xaml", s.Phone.App.RootFrame.Source.OriginalString);
                    s.Do("back");
                    Assert.Equal("/Help.xaml", s.Phone.App.RootFrame.Source.OriginalString);
                    s.Do("back");
                    Assert.Equal("/MainPage.xaml", s.Phone.App.RootFrame.Source.OriginalString);
                }
                // Submitting feedback composes a mail, which the host prints, with the app's name
                // and version in the subject.
                string mail = s.Taps("Help btnSupport btnSubmitFeedback");
                Assert.Contains("[Email] To: support@calcmaker.example", mail);
                Assert.Contains("Subject: Construction Calculator Version 1.0 Feedback", mail);
            }
        }
    }
}
