/*
 * Checks the roof estimate pane, where length, width and pitch (or height) give the area, squares,
 * felt, drip edge and cost. The numbers follow from a 40 by 24 foot roof at 6 in 12.
 */
using Xunit;

namespace WindowsPhoneApplication1.Tests
{
    public class RoofTests
    {
        [Fact]
        public void RoofEstimate_LengthWidthPitchAndPricePerSquare()
        {
            using (Session s = new Session())
            {
                // Half the width, 12 feet, at 6 in 12 rises 6 feet; each slope is √(12² + 6²) =
                // 13.416 feet, so two slopes 40 feet long give 1,073.31 square feet, or 10.73
                // squares of 100.
                s.Taps("Roof btnRoofArea 4 0 btnRELength 2 4 btnREWidth 6 btnREPitch");
                Assert.Equal("40'", s.Text("valueRELength"));
                Assert.Equal("6'", s.Text("valueREHeight"));
                Assert.Equal("6/12", s.Text("valueREPitch"));
                Assert.Equal("1,073.31", s.Text("valueRESqFeet"));
                Assert.Equal("10.73", s.Text("valueRESquares"));
                // At the default 8% waste, 10.7331 × 1.08 = 11.59; the felt values are 1,073.31 /
                // 400 = 2.68 and 1,073.31 / 200 = 5.37.
                Assert.Equal("11.59", s.Text("valueRESquaresWaste"));
                Assert.Equal("2.68", s.Text("valueRE15Felt"));
                Assert.Equal("5.37", s.Text("valueRE30Felt"));
                // Drip edge: 2 × 40 + 4 × 13.416 = 133.67 feet, shown as 133' 8".
                Assert.Equal("133' 8\"", s.Text("valueREDrip"));
                Assert.Equal("", s.Text("valueRECost"));
                Assert.Equal("8% waste", s.Text("labelRETenPerct"));
                // Typing a price shows it in the header, but the cost fills only after a price
                // unit is chosen.
                s.Taps("btnRECost 9 0");
                Assert.Equal("Price: $90", s.Text("labelCostHeader"));
                s.Taps("btnRECostPerSquare");
                // 10.7331 × $90 = $965.98, and with 8% waste it is $1,043.26.
                Assert.Equal("$965.98", s.Text("valueRECost"));
                Assert.Equal("$1,043.26", s.Text("valueRECostWaste"));
                // Three bundles make a square: 30 a bundle is the same 90 a square.
                s.Taps("btnRECost 3 0 btnRECostPer33");
                Assert.Equal("$965.98", s.Text("valueRECost"));
            }
        }

        [Fact]
        public void RoofEstimate_HeightGivesThePitchAndAPitchWaitsForTheWidth()
        {
            using (Session s = new Session())
            {
                // A pitch alone can't give the height or area until the width is entered.
                s.Taps("Roof btnRoofArea 4 0 btnRELength 6 btnREPitch");
                Assert.Equal("", s.Text("valueREHeight"));
                Assert.Equal("", s.Text("valueRESqFeet"));
                s.Taps("2 4 btnREWidth");
                Assert.Equal("6'", s.Text("valueREHeight"));
                Assert.Equal("1,073.31", s.Text("valueRESqFeet"));
                // A 3 foot height over the 12 foot half width is 3 in 12; 6 feet gives 6/12 and
                // the same 10.73 squares.
                s.Taps("3 btnREHeight");
                Assert.Equal("3/12", s.Text("valueREPitch"));
                s.Taps("6 btnREHeight");
                Assert.Equal("6/12", s.Text("valueREPitch"));
                Assert.Equal("10.73", s.Text("valueRESquares"));
            }
        }
    }
}
