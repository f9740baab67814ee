/*
 * Drives the calculator app end to end through Session: each test starts a fresh phone on
 * MainPage, taps keys by caption or element name, and asserts on the text of labels and buttons or
 * on values read from the App. Taps run one after another, so each assertion depends on everything
 * tapped before it in the same test, and steps can't be reordered or dropped without recomputing
 * the expected strings. What the app prints, such as message boxes, comes back from Taps or Do,
 * and the error tests search that text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace WindowsPhoneApplication1.Tests
{
    public class CalculatorTests
    {
        [Fact]
        public void Start_OpensMainPageOnZeroInFloatModeWithTheMenu()
        {
            using (Session s = new Session())
            {
                // The screen command returns a text dump that starts with the page address and
                // orientation and holds "name: text" entries, which the Contains checks match.
                string screen = s.Do("screen");
                Assert.StartsWith("page: /MainPage.xaml Portrait", screen);
                Assert.Contains("lblNum1: 0", screen);
                Assert.Contains("txtFeetOrFloat: float", screen);
                Assert.Contains("btnStairs: Stairs", screen);
                Assert.Equal(Visibility.Collapsed, s.Get<Canvas>("canvasStairs").Visibility);
            }
        }

        [Fact]
        public void Keypad_AddsShowsHistoryAndChainsOperators()
        {
            using (Session s = new Session())
            {
                s.Taps("1 2 +");
                // The history shows the first operand and the pending operator, with a leading
                // space, while the display waits for the second operand.
                Assert.Equal(" 12 +", s.Text("lblHistory"));
                // 12 + 30 = 42, and equals empties the history.
                s.Taps("3 0 =");
                Assert.Equal("42", s.Text("lblNum1"));
                Assert.Equal("", s.Text("lblHistory"));
                // Tapping × with 2 + 3 pending evaluates it first, so 5 shows; 4 = then multiplies
                // that result, 5 × 4 = 20, left to right with no precedence.
                s.Taps("2 + 3 ×");
                Assert.Equal("5", s.Text("lblNum1"));
                s.Taps("4 =");
                Assert.Equal("20", s.Text("lblNum1"));
            }
        }

        [Fact]
        public void Keypad_ClearBackspaceAndSign()
        {
            using (Session s = new Session())
            {
                // Leading zeros are dropped and the second decimal point is ignored, so these keys
                // give 1.25.
                s.Taps("0 0 1 . 2 . 5");
                Assert.Equal("1.25", s.Text("lblNum1"));
                // Each backspace takes one character: 1.25, then 1.2, then 1. with the point kept.
                s.Taps("btnBack btnBack");
                Assert.Equal("1.", s.Text("lblNum1"));
                s.Taps("±");
                Assert.Equal("-1", s.Text("lblNum1"));
                // The later 3 = gives 3 and not a sum, which shows that C cleared the pending
                // addition as well as the display.
                s.Taps("7 + C");
                Assert.Equal("0", s.Text("lblNum1"));
                s.Taps("3 =");
                Assert.Equal("3", s.Text("lblNum1"));
            }
        }

        [Fact]
        public void Keypad_DivisionByZeroShowsMessageAndZero()
        {
            using (Session s = new Session())
            {
                string printed = s.Taps("5 ÷ 0 =");
                Assert.Contains("[MessageBox] Cannot divide by zero", printed);
                Assert.Equal("0", s.Text("lblNum1"));
            }
        }

        [Fact]
        public void FeetInchesAndFractions_TypeAndSwitchDisplay()
        {
            using (Session s = new Session())
            {
                // F starts a fraction after the inches, and 1 then 2 give ½, so the entry is 6½
                // inches; the engine holds feet, 5 + 6.5 / 12 = 5.5416…, checked to four places.
                s.Taps("5 ft 6 in F 1 2");
                Assert.Equal("5' 6½\"", s.Text("lblNum1"));
                Assert.Equal(5.5417, s.App.calcEngine.value, 4);
                // Float mode shows the same value as a decimal to twelve places, and imperial mode
                // formats it back to feet and inches.
                s.Taps("btnFloatMode");
                Assert.Equal("5.541666666667", s.Text("lblNum1"));
                Assert.Equal("float", s.Text("txtFeetOrFloat"));
                s.Taps("btnImperial");
                Assert.Equal("5' 6½\"", s.Text("lblNum1"));
                Assert.Equal("ft' in\"", s.Text("txtFeetOrFloat"));
            }
        }

        [Fact]
        public void FeetInchesAndFractions_DigitsBeforeTheFractionAreInchesAndRoundingCarries()
        {
            using (Session s = new Session())
            {
                // Three inches and 3/16; backspace takes the last fraction digit.
                s.Taps("3 in F 3 1 6 btnBack");
                Assert.Equal("3 3/1\"", s.Text("lblNum1"));
                s.Taps("6");
                Assert.Equal("3 3/16\"", s.Text("lblNum1"));
                // 3 3/16 inches is 3.1875 / 12 = 0.265625 feet.
                Assert.Equal((3 + 3 / 16.0) / 12, s.App.calcEngine.value, 10);
                // 11.99 inches rounds up to a whole foot at eighths.
                s.Taps("C 1 1 . 9 9 in btnFloatMode btnImperial");
                Assert.Equal("1'", s.Text("lblNum1"));
                s.Taps("±");
                Assert.Equal("-1'", s.Text("lblNum1"));
                // F with no fraction digits adds nothing, so equals shows just six inches.
                s.Taps("C 6 F =");
                Assert.Equal("6\"", s.Text("lblNum1"));
            }
        }

        [Fact]
        public void MathPane_FunctionsTrigInverseAndAngleUnit()
        {
            using (Session s = new Session())
            {
                // Math opens the function pane; √4 = 2, and the history records sqrt(4).
                s.Taps("Math 4 √");
                Assert.Equal("2", s.Text("lblNum1"));
                Assert.Equal("sqrt(4)", s.Text("lblHistory"));
                // 2 squared is 4, and 1/4 shows as .25, with no leading zero.
                s.Taps("x² 1/x");
                Assert.Equal(".25", s.Text("lblNum1"));
                // 2 to the power 10 = 1,024, shown with a thousands separator.
                s.Taps("C 2 xʸ 1 0 =");
                Assert.Equal("1,024", s.Text("lblNum1"));
                // log is base 10 (log 100 = 2) and ln is natural (ln 1 = 0).
                s.Taps("C 1 0 0 log");
                Assert.Equal("2", s.Text("lblNum1"));
                s.Taps("C 1 ln");
                Assert.Equal("0", s.Text("lblNum1"));
                // Angles start in degrees: sin 30 = .5.
                s.Taps("C 3 0 sin");
                Assert.Equal(".5", s.Text("lblNum1"));
                // inv relabels the trig keys to their inverses and stays on across C, so btntan
                // then takes atan: atan 1 = 45 degrees.
                s.Taps("inv");
                Assert.Equal("asin", s.Text("btnsin"));
                s.Taps("C 1 btntan");
                Assert.Equal("45", s.Text("lblNum1"));
                // deg switches to radians and its caption shows rad; inv turns inverse off again,
                // so cos π = -1.
                s.Taps("deg inv C π btncos");
                Assert.Equal("rad", s.Text("btndeg"));
                Assert.Equal("-1", s.Text("lblNum1"));
                // A function acts on the second operand; equals then adds it.
                s.Taps("C 4 + 9 √ =");
                Assert.Equal("7", s.Text("lblNum1"));
            }
        }

        [Fact]
        public void MathPane_OutOfDomainShowsMessageAndKeepsValue()
        {
            using (Session s = new Session())
            {
                // √ of -4 is refused with a message and the display keeps -4; ln and asin of -4
                // are refused the same way, with inv making btnsin take asin.
                string printed = s.Taps("Math 4 ± √");
                Assert.Contains("[MessageBox] sqrt(x): x must be >= 0", printed);
                Assert.Equal("-4", s.Text("lblNum1"));
                Assert.Contains("ln(x): x must be > 0", s.Taps("ln"));
                Assert.Contains("asin(x): x must be between -1 and 1", s.Taps("inv btnsin"));
                Assert.Equal("-4", s.Text("lblNum1"));
                // After C the display is 0, so 1/x is refused.
                Assert.Contains("1/x: x may not be 0", s.Taps("C 1/x"));
            }
        }

        [Fact]
        public void Stairs_FromTotalRiseAndRunThenMoreAndFewerSteps()
        {
            using (Session s = new Session())
            {
                // A total rise of 8 ft is 96 inches over a 10 inch run: 96 / 13 = 7.38 inches,
                // shown at the nearest eighth as 7⅜; 13 risers give 12 treads, 12 × 10 = 120
                // inches = 10' of run, and atan(7.38 / 10) ≈ 36.4°, shown as 36º.
                s.Taps("Stairs 8 ft btnTotalRise 1 0 in btnRun");
                Assert.Equal("13", s.Text("lblRisers"));
                Assert.Equal("12", s.Text("lblStairs"));
                Assert.Equal("7⅜\"", s.Text("lblRiseHeight"));
                Assert.Equal("10'", s.Text("lblTotalRun"));
                Assert.Equal("36º", s.Text("lblAngle"));
                // One more riser gives 96 / 14 = 6.86 inches, whose nearest eighth is 6⅞.
                s.Taps("btnStairsPlus");
                Assert.Equal("14", s.Text("lblRisers"));
                Assert.Equal("6⅞\"", s.Text("lblRiseHeight"));
                // Two fewer give 12 risers of 96 / 12 = 8 inches each.
                s.Taps("btnStairsMinus btnStairsMinus");
                Assert.Equal("12", s.Text("lblRisers"));
                // Eight inches is past the default 7¾" max rise.
                Assert.Equal(Color.FromArgb(255, 190, 22, 22), ((SolidColorBrush)s.Get<TextBlock>("lblRiseHeight").Foreground).Color);
                // 12 risers need 8 inches, over 7¾, while 13 need 7.38 inches, under it; btnIdeal
                // goes back to 13 and the rise returns to the normal colour.
                s.Taps("btnIdeal");
                Assert.Equal("13", s.Text("lblRisers"));
                Assert.Equal(Color.FromArgb(255, 252, 252, 171), ((SolidColorBrush)s.Get<TextBlock>("lblRiseHeight").Foreground).Color);
            }
        }

        [Fact]
        public void Stairs_ResultsWaitForBothInputsAndKeepOneStep()
        {
            using (Session s = new Session())
            {
                // With only the rise entered, the rise label fills but the riser count stays blank
                // until a run is given.
                s.Taps("Stairs 1 ft btnTotalRise");
                Assert.Equal("1'", s.Text("lblTotalRise"));
                Assert.Equal("", s.Text("lblRisers"));
                // 12 inches over two risers is 6 inches each.
                s.Taps("1 0 in btnRun");
                Assert.Equal("2", s.Text("lblRisers"));
                // Two risers make one tread, and minus leaves both counts unchanged at that floor.
                s.Taps("btnStairsMinus");
                Assert.Equal("2", s.Text("lblRisers"));
                Assert.Equal("1", s.Text("lblStairs"));
            }
        }

        [Fact]
        public void AreaAndVolume_RectangleAndCylinder()
        {
            using (Session s = new Session())
            {
                // A 10 by 12 foot rectangle gives 120 square feet, 120 × 144 = 17,280, 120 / 9 =
                // 13.33, and a perimeter of 2 × (10 + 12) = 44'.
                s.Taps("Area Rectangle 1 0 btnArea1 1 2 btnArea2");
                Assert.Equal("Rectangle", s.Text("txtShape"));
                Assert.Equal("Square Feet:", s.Text("lblMeasurement4"));
                Assert.Equal("120", s.Text("lblShapeVal4"));
                Assert.Equal("17,280", s.Text("lblShapeVal3"));
                Assert.Equal("13.33", s.Text("lblShapeVal5"));
                Assert.Equal("44'", s.Text("lblShapeVal6"));
                // Volume mode hides the Rectangle key; a cylinder with 2 as its diameter and 3 as
                // its height holds π × 1² × 3 = 9.42 cubic feet.
                s.Taps("Menu Volume Cylinder 2 btnArea1 3 btnArea2");
                Assert.Equal(Visibility.Collapsed, s.Get<Button>("btnRectangle").Visibility);
                Assert.Equal("Cubic Feet:", s.Text("lblMeasurement3"));
                Assert.Equal("9.42", s.Text("lblShapeVal3"));
            }
        }

        [Fact]
        public void AreaAndVolume_EachShapeTakesItsInputs()
        {
            using (Session s = new Session())
            {
                // The circle's input key reads Diameter; 2 gives a radius of 1' and an area of π ×
                // 1² = 3.14.
                s.Taps("Area Circle 2 btnArea3");
                Assert.Equal("Diameter", s.Text("btnArea3"));
                Assert.Equal("1'", s.Text("lblShapeVal2"));
                Assert.Equal("3.14", s.Text("lblShapeVal4"));
                // A square of side 3 has an area of 9 and a perimeter of 4 × 3 = 12'.
                s.Taps("Square 3 btnArea3");
                Assert.Equal("9", s.Text("lblShapeVal3"));
                Assert.Equal("12'", s.Text("lblShapeVal5"));
                // Triangle: ½ × 4 × 5 = 10.
                s.Taps("Triangle 4 btnArea1 5 btnArea2");
                Assert.Equal("10", s.Text("lblShapeVal4"));
                // An oval needs both axes, so one input leaves the area blank; with 2 and 2 it is
                // π × 1 × 1 = 3.14, each input halved.
                s.Taps("Oval 2 btnArea1");
                Assert.Equal("", s.Text("lblShapeVal4"));
                s.Taps("2 btnArea2");
                Assert.Equal("3.14", s.Text("lblShapeVal4"));
                // A cube takes three inputs and stays blank until the third: 3 × 3 × 3 = 27, and
                // the 1 beside it is 27 / 27.
                s.Taps("Menu Volume Cube 3 btnArea1 3 btnArea2");
                Assert.Equal("", s.Text("lblShapeVal4"));
                s.Taps("3 btnArea3");
                Assert.Equal("27", s.Text("lblShapeVal4"));
                Assert.Equal("1", s.Text("lblShapeVal5"));
            }
        }

        [Fact]
        public void Conversions_LengthFromFeetAndTemperature()
        {
            using (Session s = new Session())
            {
                // Scroll offsets pick wheel rows: 26 on the type wheel gives lengths and 74 on the
                // from wheel gives feet, so 10 converts to 10 / 3 = 3.333 yards, 120 inches and
                // 3.048 meters, and feet is left out of the results.
                string screen = s.Do("tap Conversions;scroll scrollViewType 26;scroll scrollViewFrom 74;tap 1;tap 0;screen");
                Assert.Contains("-: 3.333 Yards", screen);
                Assert.Contains("-: 120 Inches", screen);
                Assert.Contains("-: 3.048 Meters", screen);
                Assert.DoesNotContain("Feet", screen.Substring(screen.IndexOf("3.333")));
                // Offset 218 picks temperature; from row 26 is Fahrenheit there, so 212 gives 100
                // C, and row 74 is Celsius, so 212 gives 212 × 1.8 + 32 = 413.6 F.
                screen = s.Do("scroll scrollViewType 218;scroll scrollViewFrom 26;tap C;tap 2;tap 1;tap 2;screen");
                Assert.Contains("-: 100 C", screen);
                screen = s.Do("scroll scrollViewFrom 74;screen");
                Assert.Contains("-: 413.6 F", screen);
            }
        }

        [Fact]
        public void Conversions_WheelsSnapToTheNearestRowWithinTheirUnits()
        {
            using (Session s = new Session())
            {
                // Rows are 48 apart starting at 26, so 900 snaps to the last of six type rows, 26
                // + 5 × 48 = 266.
                s.Do("tap Conversions;scroll scrollViewType 900");
                Assert.Equal(26 + 5 * 48, s.Get<ScrollViewer>("scrollViewType").VerticalOffset);
                // 60 lies 14 from 74 and 34 from 26, so it snaps to 74, and the from wheel takes
                // that type's units.
                s.Do("scroll scrollViewType 60");
                Assert.Equal(74, s.Get<ScrollViewer>("scrollViewType").VerticalOffset);
                Assert.Equal("Sq Ft", ((Button)s.Get<StackPanel>("stackPanelFrom").Children[2]).Content);
                Assert.Equal(Visibility.Visible, s.Get<StackPanel>("stackPanelFrom").Children[8].Visibility);
                // Temperature hides the from rows at index 4 and beyond, and the from wheel clamps
                // to 74 rather than running past its shown rows.
                s.Do("scroll scrollViewType 218;scroll scrollViewFrom 900");
                Assert.Equal(Visibility.Collapsed, s.Get<StackPanel>("stackPanelFrom").Children[4].Visibility);
                Assert.Equal(74, s.Get<ScrollViewer>("scrollViewFrom").VerticalOffset);
            }
        }

        [Fact]
        public void QuestGenerator_NewQuestReplacesThePlaceholder()
        {
            using (Session s = new Session())
            {
                // Quest text is random, so the test checks only that the placeholder was replaced
                // by something.
                Assert.Equal("Quest...", s.Text("QBox"));
                s.Do("tap New Quest");
                Assert.NotEqual("Quest...", s.Text("QBox"));
                Assert.NotEqual("", s.Text("QBox"));
            }
        }
    }
}
