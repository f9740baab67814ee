/*
 * Checks what turning the phone does: in landscape the main page resizes and moves its panes and
 * shows the memory keys, and turning back restores the portrait layout. It also covers the
 * separate landscape page, whose calculator, memory and stairs state carry over when the phone
 * turns to MainPage. Tombstoning is checked as well: deactivate and activate build a new App,
 * which must bring back the page, display, open pane and stairs inputs.
 */
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace WindowsPhoneApplication1.Tests
{
    public class LandscapeTests
    {
        [Fact]
        public void Landscape_MovesThePanesAndShowsTheMemoryKeysAndPortraitPutsThemBack()
        {
            using (Session s = new Session())
            {
                s.Do("turn landscape");
                Canvas menu = s.Get<Canvas>("canvasMenu");
                // In landscape the menu becomes 276 by 366 with a top margin of 113; portrait puts
                // back 480 by 238.
                Assert.Equal(276, menu.Width);
                Assert.Equal(366, menu.Height);
                Assert.Equal(113, menu.Margin.Top);
                Assert.Equal(Visibility.Visible, s.Get<Button>("btnMR").Visibility);
                s.Taps("Stairs");
                Assert.Equal(-3, s.Get<Canvas>("canvasStairs").Margin.Left);
                s.Do("turn portrait");
                Assert.Equal(480, menu.Width);
                Assert.Equal(238, menu.Height);
                Assert.Equal(Visibility.Collapsed, s.Get<Button>("btnMR").Visibility);
                // The host refuses a tap on a collapsed key and prints a not visible note, so the
                // memory keys can't be used in portrait.
                Assert.Contains("[not visible] btnMR", s.Taps("btnMR"));
            }
        }

        [Fact]
        public void Memory_AddRecallSubtractAndClearInLandscape()
        {
            using (Session s = new Session())
            {
                s.Do("turn landscape");
                // Memory adds the display: 5 + 3 = 8; MR recalls it, M- subtracts 2 to leave 6,
                // and MC clears it and empties the label.
                s.Taps("5 M+");
                Assert.Equal("M 5", s.Text("lblMemory"));
                s.Taps("3 M+");
                Assert.Equal("M 8", s.Text("lblMemory"));
                s.Taps("C MR");
                Assert.Equal("8", s.Text("lblNum1"));
                s.Taps("C 2 M-");
                Assert.Equal("M 6", s.Text("lblMemory"));
                s.Taps("MC");
                Assert.Equal("", s.Text("lblMemory"));
            }
        }

        [Fact]
        public void LandscapePage_CalculatesKeepsMemoryAndTurnsToMainPage()
        {
            using (Session s = new Session())
            {
                // MainPageL is opened directly; its key for one more riser is named btnStairPlus,
                // not btnStairsPlus.
                s.Do("open /MainPageL.xaml");
                s.Taps("1 2 × 3 =");
                Assert.Equal("36", s.Text("lblNum1"));
                s.Taps("M+ C MR");
                Assert.Equal("36", s.Text("lblNum1"));
                Assert.Equal("M 36", s.Text("lblMemory"));
                s.Taps("Stairs 8 ft btnTotalRise 1 0 in btnRun btnStairPlus");
                Assert.Equal("14", s.Text("lblRisers"));
                // Turning to portrait navigates to MainPage, and the 14 risers and the 36 in
                // memory come along.
                s.Do("turn portrait");
                Assert.Equal("/MainPage.xaml", s.Phone.App.RootFrame.Source.OriginalString);
                Assert.Equal("14", s.Text("lblRisers"));
                Assert.Equal("M 36", s.Text("lblMemory"));
            }
        }

        [Fact]
        public void Resume_AfterTombstoningTheSamePageDisplayPaneAndStairsComeBack()
        {
            using (Session s = new Session())
            {
                // The 4 2 typed after the stairs inputs is what the display must show after
                // resuming.
                s.Taps("Stairs 8 ft btnTotalRise 1 0 in btnRun 4 2");
                App before = s.App;
                // A new App instance is made, so everything checked next has to come back from
                // saved state.
                s.Do("deactivate;activate");
                Assert.NotSame(before, s.App);
                Assert.Equal("/MainPage.xaml", s.Phone.App.RootFrame.Source.OriginalString);
                Assert.Equal("42", s.Text("lblNum1"));
                Assert.Equal(Visibility.Visible, s.Get<Canvas>("canvasStairs").Visibility);
                Assert.Equal("13", s.Text("lblRisers"));
                Assert.Equal("7⅜\"", s.Text("lblRiseHeight"));
                s.Taps("btnStairsPlus");
                Assert.Equal("14", s.Text("lblRisers"));
                // A second round trip keeps the changed count of 14, so the state is saved again
                // on each deactivate.
                s.Do("deactivate;activate");
                Assert.Equal("14", s.Text("lblRisers"));
            }
        }
    }
}
