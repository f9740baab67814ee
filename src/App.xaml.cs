/*
 * Runs a feet-and-inches calculator app for the phone: the App owns one calculator engine, one
 * shape-measurement state and one options object, and formats numbers either as grouped decimals
 * or as feet, inches and fractions of an inch. Typed characters go to _calcEngine.ProcessKey,
 * which builds feet, inch and fraction digit strings, turns them into a double value and a display
 * string, while MathOp, Equals and CompleteOperation combine values through a single pending
 * operator. shapeStat fills six labeled slots for a named shape, derives the remaining slots and
 * formats them through the App. Options are read from isolated storage on launch and activation
 * and written by SaveOptions, while the engine and shape state travel through the phone's
 * transient state across deactivation. Both the engine and the shape state keep a back reference
 * to the App that must be set after they are created or restored, because their formatting calls
 * go through it.
 */
using System;
using System.Windows;
using System.Windows.Navigation;
using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Resources;
using System.Collections.Generic;
using System.Windows.Controls;

using System.Collections.ObjectModel;

namespace WindowsPhoneApplication1
{
    public partial class App : Application
    {
        /// <summary>
        /// Provides easy access to the root frame of the Phone Application.
        /// </summary>
        /// <returns>The root frame of the Phone Application.</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Set by InitializePhoneApplication so that a second call returns early and the frame and
        /// its handlers are created just once.
        /// </summary>
        private bool phoneApplicationInitialized = false;

        /// <summary>
        /// Pages work on whatever engine this field holds; Application_Activated can swap in the
        /// copy from transient state, so code that cached the old reference would keep editing an
        /// object the app no longer uses.
        /// </summary>
        public _calcEngine calcEngine = new _calcEngine();
        /// <summary>
        /// Wraps the shape state; like calcEngine it is replaced from transient state on
        /// activation.
        /// </summary>
        public calcStat status = new calcStat();
        /// <summary>
        /// Holds constructor defaults until LoadOptions replaces it; DoubleToFract reads its
        /// denominator resolution and _RoofArea.calcRoof reads its waste percentage through
        /// Application.Current.
        /// </summary>
        public COptions coptions = new COptions();
        // Constructor
        public App()
        {
            // Global handler for uncaught exceptions. 
            UnhandledException += Application_UnhandledException;

            // Standard Silverlight initialization
            InitializeComponent();
            // Phone-specific initialization
            InitializePhoneApplication();
            // The back references are set only after both objects exist; without them
            // setDisplayMode, UpdateDisplay and shapeStat.setValue would call through a null App.
            calcEngine.SetOurParent(this);
            status.shape.SetApp(this);
        }

        /// <summary>
        /// Returns "0" for zero, exponent notation for values of 1E+13 and above, and otherwise a
        /// grouped decimal with up to twelve fractional digits, so 1234.5 shows as 1,234.5 and 0.5
        /// shows as .5 because no placeholder forces a leading zero.
        /// </summary>
        public string DoubleToString(Double val)
        {
            // Zero needs its own branch because a pattern made only of '#' placeholders formats
            // zero as an empty string.
            if (val == 0) return ("0");
            if (val >= 1E+13) return (val.ToString("e"));
            else return (val.ToString("#,###,###,###,###,###,###.############"));
        }

        /// <summary>
        /// The value is in feet. What is left after the whole feet and inches is rounded to the
        /// nearest 1/DefaultDenominatorResolution of an inch. Example with 8: 0.1 ft is 1.2 in, and
        /// .2/.125 = 1.6 rounds to 2/8, which reduces to 1/4 and shows as 1¼".
        /// </summary>
        public string DoubleToFract(Double val)
        {
            // The resolution serves twice: as the grid that the leftover inch is rounded to and as
            // the starting denominator that the loop below reduces.
            double deno = coptions.DefaultDenominatorResolution;
            Boolean bNeg = false;
            // The sign is removed so Math.Floor splits the magnitude; flooring a negative value
            // would move away from zero and produce the wrong feet. The sign is put back just
            // before prettyFractions.
            if (val < 0)
            {
                val = -(val);
                bNeg = true;
            }

            // Whole feet come from the floor; what remains is a part of a foot in the range from 0
            // up to 1.
            double feet = Math.Floor(val);
            val -= feet;

            // Multiplying the leftover by 12 turns it into inches, so whole inches range from 0 to
            // 11 before any carry.
            val *= 12;

            double inches = Math.Floor(val);
            double decimals = val - inches;

            double smallstep = 1.0 / deno;
            // Counts how many 1/deno steps the leftover inch holds, from 0 to deno. With 8, a
            // leftover of 0.95 in gives 7.6, which rounds to 8 and is carried below.
            double target = Math.Round(decimals / smallstep);

            // A leftover that rounds up to a full step count becomes one more inch. For 11.97 in
            // with 8, inches become 12 here and the next check carries them into a foot.
            if (target == deno)
            {
                inches++;
                target = 0;
            }

            // Completes the carry so a value never shows as 12 inches; 0.9975 ft becomes 1'
            // instead of 12".
            if (inches == 12)
            {
                feet++;
                inches = 0;
            }

            double num = target;
            double denom = deno;
            // Halves numerator and denominator while both are even, so only common factors of two
            // are removed: 6/8 becomes 3/4 and 4/8 becomes 2/4 and then 1/2. The num > 0 test
            // leaves a zero numerator and its denominator untouched.
            while (num > 0 && denom > 0 && IsEven(num) == true && IsEven(denom) == true)
            {
                num = (num / 2);
                denom = (denom / 2);
            }

            // Builds text like 5' 3 1/4" from the pieces, adding each separator only when a later
            // piece follows.
            string dispValue = "";
            if (feet > 0) dispValue = feet.ToString() + "'";
            // A space follows the feet mark only when inches or a fraction come after it, so a
            // whole number of feet reads 5' without a trailing space.
            if (feet > 0)
                if (inches > 0 || target > 0) dispValue += (" ");

            if (inches > 0) dispValue += inches.ToString();

            // The reduced numerator and denominator are printed, not the raw step count, so 4
            // steps of 8 print as 1/2.
            if (num > 0)
            {
                if (inches > 0)
                    dispValue += (" ");
                dispValue = dispValue + num.ToString() + "/" + denom.ToString();
            }

            // The inch mark appears only when an inch or fraction part exists; 5.0 ft gives just
            // 5'.
            if (inches > 0 || num > 0)
                dispValue += ("\"");

            if (bNeg) dispValue=("-") + dispValue;
            // A value that rounds to nothing, such as 0.001 ft (0.012 in, 0.096 steps of 8,
            // rounding to 0), leaves the text empty and is shown as 0.
            if (dispValue == "") dispValue=("0");
            // Common fractions are then swapped for single glyphs, so 3 1/2" comes back as 3½".
            return prettyFractions(dispValue);
        }

        /// <summary>
        /// Replaces a space-led common fraction followed by the inch mark with its glyph, so 3 1/2"
        /// becomes 3½"; fractions not listed, such as 1/16, stay as text.
        /// </summary>
        public string prettyFractions(string disp)
        {
            // When feet are followed directly by a fraction, as in 5' 1/2", the glyph replacement
            // would eat the only space and give 5'½". Doubling the space first leaves 5' ½" after
            // the swap, and the last step shrinks any doubled space that was not consumed.
            disp = disp.Replace("' ", "'  ");
            disp = disp.Replace(" 1/2\"", "½\"");
            disp = disp.Replace(" 1/4\"", "¼\"");
            disp = disp.Replace(" 3/4\"", "¾\"");
            disp = disp.Replace(" 1/8\"", "⅛\"");
            disp = disp.Replace(" 3/8\"", "⅜\"");
            disp = disp.Replace(" 5/8\"", "⅝\"");
            disp = disp.Replace(" 7/8\"", "⅞\"");

            disp = disp.Replace("'  ", "' ");

            return (disp);
        }

        /// <summary>
        /// Convert.ToInt32 rounds rather than truncates, which does not matter here because
        /// DoubleToFract passes only whole numbers produced by Floor, Round and halving.
        /// </summary>
        private bool IsEven(double number)
        {
            return ((Convert.ToInt32(number) % 2) == 0);
        }

        /// <summary>
        /// Reads options.dat from the app's isolated storage as XML; when the file does not exist
        /// the current options, constructor defaults on first run, stay in place.
        /// </summary>
        public void LoadOptions()
        {
            using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (isolatedStore.FileExists("options.dat"))
                {
                    using (IsolatedStorageFileStream isoStream = isolatedStore.OpenFile("options.dat", FileMode.Open))
                    {
                        XmlSerializer SD = new XmlSerializer(typeof(COptions));
                        object deserializedObject = SD.Deserialize(isoStream);
                        // The result replaces coptions only when it is a non-null COptions. Fields
                        // absent from the XML keep the values set by the COptions constructor,
                        // since XmlSerializer builds the object through that constructor.
                        if (deserializedObject != null) if (deserializedObject is COptions)
                                coptions = deserializedObject as COptions;
                    }
                }
            }
        }

        /// <summary>
        /// Writes coptions as XML into options.dat; FileMode.Create truncates an existing file, so
        /// a shorter new document leaves no trailing bytes from an older one.
        /// </summary>
        public void SaveOptions()
        {
            using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("options.dat", FileMode.Create, isolatedStore))
                {
                    if (isoStream != null)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(COptions));
                        serializer.Serialize(isoStream, coptions);
                        isoStream.Flush();
                    }
                }
            }
        }


        // Code to execute when the application is launching (eg, from Start)
        // This code will not execute when the application is reactivated
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            // A fresh launch reads only the stored options; no calculator or shape state is
            // restored.
            LoadOptions();
        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            // Options are reloaded on activation too, so a process that was started fresh for
            // reactivation gets the stored values instead of constructor defaults.
            LoadOptions();

            // The restored engine replaces the one built by the field initializer. The key is
            // removed once read, which also keeps the later Add in Application_Deactivated from
            // failing on a key that already exists.
            if (PhoneApplicationService.Current.State.Keys.Contains("CalcStateInfo"))
            {
                // Get the calculator state from the transient state.
                calcEngine = PhoneApplicationService.Current.State["CalcStateInfo"] as _calcEngine;
                // Discard the transient state value after it has been retrieved.
                PhoneApplicationService.Current.State.Remove("CalcStateInfo");
            }
            // Same restore-then-remove sequence for the shape state under its own key.
            if (PhoneApplicationService.Current.State.Keys.Contains("ShapeStatInfo"))
            {
                // Get the shape state from the transient state.
                status = PhoneApplicationService.Current.State["ShapeStatInfo"] as calcStat;
                // Discard the transient state value after it has been retrieved.
                PhoneApplicationService.Current.State.Remove("ShapeStatInfo");
            }
            // The back references are set again for whatever objects now sit in the fields,
            // restored or not, because every later formatting call goes through them.
            calcEngine.SetOurParent(this);
            status.shape.SetApp(this);
        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
            // Stores the current objects under the two keys that Application_Activated looks for;
            // dictionary Add throws on a duplicate key, which the removals in
            // Application_Activated prevent.
            PhoneApplicationService.Current.State.Add("CalcStateInfo", calcEngine);
            PhoneApplicationService.Current.State.Add("ShapeStatInfo", status);

        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // Code to execute if a navigation fails
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Only breaks into an attached debugger; without one the failure is left unhandled
            // here.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // A navigation has failed; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        // Code to execute on Unhandled Exceptions
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // The exception is not marked handled, so outside the debugger it continues to the
            // runtime's default handling.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        #region Phone application initialization

        // Do not add any additional code to this method
        private void InitializePhoneApplication()
        {
            // Guards against building a second frame and attaching the navigation handlers twice.
            if (phoneApplicationInitialized)
                return;

            // Create the frame but don't set it as RootVisual yet; this allows the splash
            // screen to remain active until the application is ready to render.
            RootFrame = new PhoneApplicationFrame();
            // The first completed navigation triggers CompleteInitializePhoneApplication, which
            // sets RootVisual and then unhooks itself.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Handle navigation failures
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // Ensure we don't initialize again
            phoneApplicationInitialized = true;
        }

        // Do not add any additional code to this method
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Set the root visual to allow the application to render
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Remove this handler since it is no longer needed
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion


        /// <summary>
        /// A static read-only collection of unit conversion factors.
        /// </summary>
        public static readonly IList<ConvEntry> ConvArray;

        /// <summary>
        /// Builds the conversion table once for the app's lifetime. In every category one unit has
        /// factor 1.0 (Feet, Sq Ft, Cu Ft, Pound, F), and the other factors are given relative to
        /// it; for example Yards is 3.0 and Inches is 1/12 of a foot.
        /// </summary>
        static App()
        {
            ConvEntry[] entries = new ConvEntry[]
            {
                new ConvEntry("Length", "Yards", 3.0),
                new ConvEntry("Length", "Feet", 1.0),
                new ConvEntry("Length", "Inches", 0.08333333333333333),
                new ConvEntry("Length", "Meters", 3.280839895),
                new ConvEntry("Length", "cm", 0.03280839895),
                new ConvEntry("Length", "Miles", 5280.0),
                new ConvEntry("Length", "Km", 3280.839895),
                new ConvEntry("Area", "Sq Ft", 1.0),
                new ConvEntry("Area", "Sq Inches", 0.0069444444444),
                new ConvEntry("Area", "Sq Yard", 9.0),
                new ConvEntry("Area", "Sq Meters", 10.763910417),
                new ConvEntry("Area", "Sq Km", 10763910.417),
                new ConvEntry("Area", "Sq Miles", 27878400.0),
                new ConvEntry("Area", "Acres", 43560.0),
                new ConvEntry("Volume", "Cu Ft", 1.0),
                new ConvEntry("Volume", "Cu Inch", 0.0005787037037037037),
                new ConvEntry("Volume", "Cu m", 35.314666721),
                new ConvEntry("Volume", "Cu cm", 3.5314666721e-05),
                new ConvEntry("Volume", "Cu Yards", 27.0),
                new ConvEntry("Volume", "Liters", 0.035314666721),
                new ConvEntry("Volume", "US Gal", 0.13368055556),
                new ConvEntry("Weight", "Pound", 1.0),
                new ConvEntry("Weight", "Kg", 2.2046226218),
                new ConvEntry("Weight", "Ounces", 0.0625),
                new ConvEntry("Weight", "Grams", 0.0022046226218),
                new ConvEntry("Weight", "US Ton", 2000.0),
                new ConvEntry("Weight", "UK Ton", 2240.0),
                new ConvEntry("Weight", "Met Ton", 2204.6226218),
                new ConvEntry("Temp", "F", 1.0),
                new ConvEntry("Temp", "C", 1.8)
            };
            // The read-only wrapper keeps callers from adding, removing or replacing entries, and
            // because ConvEntry is a struct, reading an entry hands back a copy.
            ConvArray = new ReadOnlyCollection<ConvEntry>(entries);
        }

        /// <summary>
        /// Immutable entry: its readonly fields are set only by the constructor and exposed through
        /// getters.
        /// </summary>
        public struct ConvEntry
        {
            private readonly string category;
            private readonly string unit;
            private readonly double factor;

            public ConvEntry(string category, string unit, Double factor)

            {
                this.category = category;
                this.unit = unit;
                this.factor = factor;
            }

            public string Category
            {
                get { return this.category; }
            }

            public string Unit
            {
                get { return this.unit; }
            }

            public double Factor
            {
                get { return this.factor; }
            }
        }


        /// <summary>
        /// Public fields and a parameterless constructor are what let XmlSerializer round-trip this
        /// class in LoadOptions and SaveOptions.
        /// </summary>
        public class COptions
        {
            public Boolean BlueFuzzy;
            /// <summary>
            /// Default 8 makes DoubleToFract round to eighths of an inch; other powers of two
            /// reduce fully, since reduction only removes factors of two.
            /// </summary>
            public int DefaultDenominatorResolution;
            /// <summary>
            /// A percentage; calcRoof scales quantities by 1 + RoofWaste / 100, so the default 8
            /// gives 1.08.
            /// </summary>
            public int RoofWaste;
            /// <summary>
            /// _Stairs.calcIdeal computes its own 7.75 / 12.0 and does not read this field, so
            /// changing it leaves the stair count unchanged.
            /// </summary>
            public double MaxRise;
            public COptions()
            {
                DefaultDenominatorResolution = 8;
                RoofWaste = 8;
                MaxRise = 7.75 / 12.0;
            }
        }

        public class FractionalNumber
        {
            public double Number;
            public int Numerator;
            public int Denominator;
        }

        /// <summary>
        /// Wrapper that goes into transient state under "ShapeStatInfo" and gets its back reference
        /// through shape.SetApp.
        /// </summary>
        public class calcStat
        {
            public shapeStat shape = new shapeStat();
        }

        /// <summary>
        /// Holds the whole calculator: the number being typed as separate feet, inch and fraction
        /// strings, its numeric value, a pending binary operation with its left operand, memory,
        /// and the display strings derived from them.
        /// </summary>
        public class _calcEngine
        {
            /// <summary>
            /// Set through SetOurParent; every display formatting call goes through it, so it must
            /// be set before any key or operation is processed.
            /// </summary>
            App ourapp;
            /// <summary>
            /// Left operand saved when a binary operator is pressed; CompleteOperation combines it
            /// with value.
            /// </summary>
            public double firstNumber;
            public NumberType eNumType;
            /// <summary>
            /// At most one binary operation waits at a time; chained entry resolves the previous
            /// one before storing the next.
            /// </summary>
            public Operation ePending;

            public DisplayMode eDisplayMode;

            public MenuState eMenuState;
            public TrigState eTrigState;
            public AngularMeasure eAngularMeasure;

            /// <summary>
            /// Set after a binary operator or a shape result so that the next digit starts a fresh
            /// number through Clear(false) instead of extending the shown one.
            /// </summary>
            public Boolean bClearOnNextNumber;

            /// <summary>
            /// Raw typed digits. In feet-and-inches entry partFeet holds feet and partInches holds
            /// inches; in plain entry partFeet holds the whole number.
            /// </summary>
            public string partFeet, partInches;
            public string display;
            /// <summary>
            /// dispn and dispd are the numerator and denominator that GetNumAndDenom splits out of
            /// partFract.
            /// </summary>
            public string dispn;
            public string dispd;

            public string memorydisplay;

            public string historydisplay;

            /// <summary>
            /// The current number; in feet-and-inches entry it is measured in feet, so 5' 6" is
            /// 5.5.
            /// </summary>
            public double value;
            /// <summary>
            /// Memory register; a zero value also hides the memory line, because both display
            /// methods show it only when it is nonzero.
            /// </summary>
            public double memoryvalue;

            public void SetOurParent(App oa)
            {
                ourapp = oa;
            }

            public enum TrigState { normal, inverse };
            public enum AngularMeasure { degree, radian };

            public enum DisplayMode { fraction, floating };
            public enum MenuState { menu, stairs, roof, roofarea, roofcost, roofframing, math, conversions, area, volume };
            public enum NumberType { regular, feetinches };
            /// <summary>
            /// Selects which string the next digit goes into; none marks that no entry has started,
            /// and the first digit switches it to numberOrFeet.
            /// </summary>
            public enum NumericMode { none, numberOrFeet, inches, fraction };
            public enum Operation
            {
                none, plus, minus, mult, div,
                negate,
                recip,
                sqrt,
                x2,
                pow,
                ln,
                log,
                sin,
                cos,
                tan,
                asin,
                acos,
                atan,
                pi, mc, mr, mplus, mminus
            };


            /// <summary>
            /// Stair layout from a total rise and the run of one step. The step count comes from
            /// the fixed maximum rise 7.75 / 12.0; moreSteps and fewerSteps then move the count one
            /// at a time from there.
            /// </summary>
            public class _Stairs
            {
                public double totalRise;
                public double run;
                public int rises;
                public int steps;
                public double riseHeight;
                public double totalRun;
                public double stringerLength;
                public int angle;

                /// <summary>
                /// Both setters recompute only when rise and run are positive, so they may be given
                /// in either order.
                /// </summary>
                public void SetTotalRise(double r)
                {
                    totalRise = r;
                    if (run > 0 && totalRise > 0) calcIdeal();
                }
                public void SetRun(double r)
                {
                    run = r;
                    if (run > 0 && totalRise > 0) calcIdeal();
                }
                public void calcIdeal()
                {
                    double x = 7.75 / 12.0;
                    // Rounds up so no rise exceeds the maximum. A total rise of 8 gives 8 / 0.6458
                    // = 12.39, so 13 rises and 12 steps.
                    rises = (int)(Math.Ceiling(totalRise / x));
                    // There is one fewer tread than rises, which is why totalRun below multiplies
                    // by steps.
                    steps = rises - 1;
                    calcSteps();
                }
                private void calcSteps()
                {
                    // Continuing the 8 example with a run of 0.8333: rise height 8 / 13 = 0.615,
                    // total run 0.8333 * 12 = 10, stringer sqrt((8 - 0.615)^2 + 10^2) = 12.43, and
                    // the angle acos(10 / 12.43) is about 36.4 degrees, stored as 36.
                    riseHeight = totalRise / rises;
                    totalRun = run * steps;
                    stringerLength = Math.Sqrt(Math.Pow((totalRise - riseHeight), 2) + Math.Pow(totalRun, 2));
                    // The int cast truncates the angle instead of rounding it.
                    angle = (int)(Math.Acos(totalRun / stringerLength) * (180 / Math.PI));
                }

                public void moreSteps()
                {
                    // Needs a computed layout first, since steps is 0 until calcIdeal has run.
                    if (totalRise <= 0 || run <= 0 || steps <= 0) return;
                    rises++; steps++;
                    calcSteps();

                }
                public void fewerSteps()
                {
                    // Requiring at least two steps keeps steps at 1 or more and rises at 2 or more
                    // after the decrement, so riseHeight never divides by zero.
                    if (totalRise <= 0 || run <= 0 || steps < 2) return;
                    rises--; steps--;
                    calcSteps();


                }
            }

            public _Stairs stairs = new _Stairs();
            public _RoofArea roofarea = new _RoofArea();
            /// <summary>
            /// Gable roof quantities from footprint length, width and either pitch or ridge height.
            /// Pitch is rise per 12 of horizontal run, so height = pitch / 12 * width / 2; a width
            /// of 24 at pitch 6 gives a height of 6.
            /// </summary>
            public class _RoofArea
            {
                public double length;
                public double width;
                public double pitch;
                public double height;
                public double area;
                public double squares;
                public double materialcostpsf;
                public double sqftperbundle;
                
                public double cost;
                public double dripedge;
                public double felt15;
                public double felt30;
                public double costwaste;
                public double squareswaste;
                
                public double felt15waste;
                public double felt30waste;

                /// <summary>
                /// Records which of pitch or height the user entered last, so SetWidth can keep
                /// that one and recompute the other.
                /// </summary>
                public bool pitchsetlast;
                public bool heightsetlast;
                
                public _RoofArea()
                {
                    length = width = height = materialcostpsf = area = squares = dripedge = felt15 = felt30 = sqftperbundle=
                    costwaste = squareswaste = felt15waste = felt30waste=
                    0;
                    // -1 marks pitch as not yet set; every recompute waits for pitch >= 0.
                    pitch = -1;
                }
                public void SetLength(double l)
                {
                    length = l;
                    if (width > 0 && length > 0 && pitch >= 0) calcRoof();
                }
                public void SetWidth(double w)
                {
                    width = w;
                    // After a width change the value the user entered last is kept: a fixed pitch
                    // gets a new height, and a fixed height gets a new pitch.
                    if (pitchsetlast) CalcHeight();
                    if (heightsetlast) CalcPitch();
                    if (width > 0 && length > 0 && pitch >= 0) calcRoof();
                }
                public void SetPitch(double p)
                {
                    pitchsetlast = true;
                    heightsetlast = false;
                    pitch = p;
                    // Without a width the height cannot be derived and is reset to 0.
                    if (width > 0) CalcHeight(); else height = 0;
                    if (width > 0 && length > 0 && pitch >= 0) calcRoof();
                }

                public void SetBundleSqFoot(double sqft,double cost)
                {
                    sqftperbundle = sqft;
                    // Cost per square foot is bundle cost over square feet per bundle; this is
                    // double division, so a zero sqft gives an infinite or NaN rate rather than an
                    // exception.
                    materialcostpsf = cost / sqft;
                    if (width > 0 && length > 0 && pitch >= 0) calcRoof();
                }

                public void SetHeight(double h)
                {
                    pitchsetlast = false;
                    heightsetlast = true;
                    height = h;
                    // Without a width the pitch cannot be derived and becomes 0, which still
                    // counts as set for the pitch >= 0 checks.
                    if (width > 0) CalcPitch(); else pitch = 0;
                    if (width > 0 && length > 0 && pitch >= 0) calcRoof();
                }
                private void CalcHeight()
                {
                    height = (pitch / 12.0) * (width / 2.0);
                }
                private void CalcPitch()
                {
                    pitch = ((height / (width / 2.0)) * 12.0);
                }

                public void calcRoof()
                {
                    // Public entry point, so it repeats the unset-pitch check that the setters do.
                    if (pitch < 0) return;

                    // Slope length of one side from half the width and the height; with width 24
                    // and height 6, X = sqrt(144 + 36) = 13.42.
                    double X = Math.Sqrt(Math.Pow((width / 2), 2) + Math.Pow(height, 2));

                    // Two roof faces. Continuing with length 40: area = 13.42 * 40 * 2 = 1073.3,
                    // and the next line gives drip edge 80 + 53.7 = 133.7.
                    area = (X) * (length) * 2;
                    dripedge = length * 2+ X * 4;

                    // Each quantity is the area divided by a fixed coverage; the area of 1073.3
                    // gives 2.68 and 5.37 for the two felt lines and 10.73 squares below.
                    felt15 = area / 400.0;
                    felt30 = area / 200.0;

                    squares = area / 100.0;

                    cost = area * materialcostpsf;

                    // The waste percentage is read from the running App through
                    // Application.Current because this class has no back reference of its own;
                    // with 8, 10.73 squares become 11.59.
                    double x = 1+((App)Application.Current).coptions.RoofWaste / 100.0;
                    squareswaste = squares * x;
                    costwaste = cost * x;
                    felt15waste = felt15 * x;
                    felt30waste = felt30 * x;
                }
            }

            /// <summary>
            /// The constructor's Clear call runs after this initializer and resets the mode to
            /// none.
            /// </summary>
            public NumericMode eNumMode = NumericMode.numberOrFeet;
            public string partFract = "";

            /// <summary>
            /// Clear(true) sets up entry, pending state and history; memory is set separately
            /// because Clear never touches it.
            /// </summary>
            public _calcEngine()
            {
                Clear(true);
                memorydisplay = "";
                memoryvalue = 0;
            }
 
            /// <summary>
            /// Converts the typed strings into value. Feet-and-inches entry computes feet + inches
            /// / 12 + numerator / denominator / 12, so "5", "3" and 1/2 give 5 + 0.25 + 0.0417 =
            /// 5.2917. It reads dispn and dispd as GetNumAndDenom last left them.
            /// </summary>
            public void UpdateValue()
            {
                try
                {
                    double dV1 = NonBreakingConvertToDouble(partFeet);

                    // Plain entry ignores the inch and fraction strings.
                    if (eNumType == NumberType.regular)
                    {
                        value = dV1;
                        return;
                    }

                    double dV2 = NonBreakingConvertToDouble(partInches);
                   
                    value = dV1 + dV2 / 12;

                    double num = NonBreakingConvertToDouble(dispn);
                    double denom = NonBreakingConvertToDouble(dispd);

                    // A fraction with only its numerator typed, such as "3" with an empty
                    // denominator, adds nothing until a denominator digit arrives.
                    if (denom > 0) value += num / denom / 12;

                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString());
                    value = 0;
                }
            }

            private double NonBreakingConvertToDouble(string s)
            {
                try
                {
                    return (System.Convert.ToDouble(s));
                }
                catch (System.Exception)
                {
                    return 0;
                }
            }

            /// <summary>
            /// Stores the mode and then redraws from value, so switching modes also discards any
            /// partly typed text in the display.
            /// </summary>
            public void setDisplayMode(DisplayMode dm)
            {
                eDisplayMode = dm;
                if (eDisplayMode == DisplayMode.floating) 
                {
                    display = ourapp.DoubleToString(value);
                    memorydisplay = memoryvalue == 0 ? "" : "M " + ourapp.DoubleToString(memoryvalue);
                }
                else 
                {
                    display = ourapp.DoubleToFract(value);
                    memorydisplay = memoryvalue == 0 ? "" : "M " + ourapp.DoubleToFract(memoryvalue);
                }
            }

            /// <summary>
            /// Redraws the main and memory displays from the numbers, not from the typed strings,
            /// which is why operations call it after changing value.
            /// </summary>
            void UpdateDisplay()
            {
                if (eDisplayMode == DisplayMode.floating)
                {
                    display = ourapp.DoubleToString(value);
                    memorydisplay = memoryvalue == 0 ? "" : "M " + ourapp.DoubleToString(memoryvalue);
                }
                else 
                {
                    display = ourapp.DoubleToFract(value);
                    memorydisplay = memoryvalue == 0 ? "" : "M " + ourapp.DoubleToFract(memoryvalue);
                }
            }

            /// <summary>
            /// A partial clear (false) starts a new operand but keeps the pending operator, its
            /// left operand and the history; a full clear also drops those. Memory survives both.
            /// </summary>
            public void Clear(bool bFullClear)
            {
                partFeet = partInches = partFract = "";
                display = "0";
                dispn = dispd = "";
                eNumMode = NumericMode.none;
                eNumType = NumberType.regular;
                bClearOnNextNumber = false;
                if (bFullClear) 
                {
                    ePending = Operation.none;
                    firstNumber = 0;
                    historydisplay = "";
                }
                value = 0;
            }

            /// <summary>
            /// Splits the typed fraction digits by count: one digit is a numerator alone, "38"
            /// becomes 3/8, "316" becomes 3/16, and "1516" becomes 15/16.
            /// </summary>
            public void GetNumAndDenom()
            {
                if (partFract.Length == 0) { dispn = dispd = ""; return; }
                if (partFract.Length == 1) { dispn = partFract; dispd = ""; return; }
                if (partFract.Length == 2) { dispn = partFract.Substring(0, 1); dispd = partFract.Substring(1, 1); return; }
                if (partFract.Length == 3) { dispn = partFract.Substring(0, 1); dispd = partFract.Substring(1, 2); return; }
                if (partFract.Length == 4) { dispn = partFract.Substring(0, 2); dispd = partFract.Substring(2, 2); return; }
                // Five or more digits leave dispn and dispd as the previous call set them.
                if (partFract.Length >= 4) return;
            }

            /// <summary>
            /// With no pending operator it only redraws; either way the pending operator and
            /// history are cleared, so a second equals repeats nothing.
            /// </summary>
            public void Equals()
            {
                if (ePending != Operation.none) CompleteOperation();
                else UpdateDisplay();
                ePending = Operation.none;
                historydisplay = "";
            }

            /// <summary>
            /// Dispatches every key that is not a digit or an entry-mode key. Binary operators
            /// append the current operand and their symbol to the history and become pending; the
            /// other operations change value at once, redraw, and clear the typed strings so the
            /// next digit starts a new number instead of extending old text.
            /// </summary>
            public void MathOp(Operation op)
            {
                if (op == Operation.mult ||
                    op == Operation.div ||
                    op == Operation.plus ||
                    op == Operation.minus ||
                    op == Operation.pow)
                {
                    // A history wrapped by a function such as sqrt(...) is dropped before a binary
                    // operator appends to it; the "(" can never be at index 0 because every
                    // wrapper starts with a name.
                    if (historydisplay.IndexOf("(") > 0) historydisplay = "";
                    historydisplay += " ";
                    if (eDisplayMode == DisplayMode.floating)
                        historydisplay += ourapp.DoubleToString(value);
                    else
                        historydisplay += ourapp.DoubleToFract(value);

                    if (op == Operation.mult) historydisplay += " *";
                    if (op == Operation.plus) historydisplay += " +";
                    if (op == Operation.minus) historydisplay += " -";
                    if (op == Operation.div) historydisplay += " ÷";
                    if (op == Operation.pow) historydisplay += " ^";
                }

                // While bClearOnNextNumber is still set, no second operand has been typed yet, so
                // a second operator replaces the pending one instead of computing. Chained entry
                // like 2 + 3 + computes 5 here, and the new plus then becomes pending. Unary keys
                // act on the typed operand and leave the pending operation to equals.
                if ((ePending != Operation.none) && (op == Operation.mult || op == Operation.div || op == Operation.plus || op == Operation.minus || op == Operation.pow)&&!bClearOnNextNumber) CompleteOperation();
                if (op == Operation.mult ||
                    op == Operation.div ||
                    op == Operation.plus ||
                    op == Operation.minus ||
                    op == Operation.pow)
                {
                    // After any chained computation value holds the running result, so 2 + 3 +
                    // stores 5 here as the new left operand.
                    firstNumber = value;
                    ePending = op;
                    bClearOnNextNumber = true;
                }
                // Pi replaces value; with the typed strings empty, a digit typed next starts a new
                // number rather than appending to the shown pi.
                if (op == Operation.pi) { value = 3.1415926535; eNumMode = NumericMode.none; UpdateDisplay(); partFeet = partInches = partFract=""; }
                if (op == Operation.x2) 
                { 
                    value = Math.Pow(value, 2);
                    eNumMode = NumericMode.none; 
                    UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                    // Wraps the existing history, so x² after 3 + 4 shows pow2( 3 +).
                    historydisplay = "pow2(" + historydisplay + ")";
                }
                if (op == Operation.sin)
                {
                    // Starts the history from the current value only when it holds no wrapper yet;
                    // otherwise functions nest, so sqrt then sin gives sind(sqrt(9)).
                    if (historydisplay.IndexOf("(") < 0)
                    {
                        if (eDisplayMode == DisplayMode.floating)
                            historydisplay = value.ToString();
                        else
                            historydisplay = ourapp.DoubleToFract(value);
                    }
                    if (eTrigState == TrigState.normal)
                    {
                        // Degree mode converts to radians first, so 30 becomes 0.5236 and gives
                        // 0.5; the "r" or "d" in the history marks which mode was used.
                        value = Math.Sin(eAngularMeasure == AngularMeasure.radian ? value : (value * (Math.PI / 180)));
                        historydisplay = "sin" + (eAngularMeasure == AngularMeasure.radian ? "r" : "d") + "(" + historydisplay+")";
                    }
                    else
                    {
                        // The domain check returns before value changes, so the operand stays
                        // shown and only the history is cleared.
                        if (value < -1 || value > 1)
                        {
                            MessageBox.Show("asin(x): x must be between -1 and 1");
                            historydisplay = "";
                            return;
                        }
                        historydisplay = "asin" + (eAngularMeasure == AngularMeasure.radian ? "r" : "d") + "(" + historydisplay + ")";
                        value = Math.Asin(value);
                        // Inverse results come back in radians and are converted when degree mode
                        // is on, so asin(0.5) gives 30.
                        if (eAngularMeasure == AngularMeasure.degree) value *= (180 / Math.PI);
                    }
                    eNumMode = NumericMode.none; UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                   
                }
                if (op == Operation.cos)
                {
                    if (historydisplay.IndexOf("(") < 0)
                    { 
                        if (eDisplayMode == DisplayMode.floating)
                            historydisplay = value.ToString();
                        else
                            historydisplay = ourapp.DoubleToFract(value);
                    }

                    if (eTrigState == TrigState.normal)
                    {
                        value = Math.Cos(eAngularMeasure == AngularMeasure.radian ? value : (value * (Math.PI / 180)));
                        historydisplay = "cos" + (eAngularMeasure == AngularMeasure.radian ? "r" : "d") + "(" + historydisplay + ")";
                    }
                    else
                    {
                        if (value < -1 || value > 1)
                        {
                            MessageBox.Show("acos(x): x must be between -1 and 1");
                            historydisplay = "";
                            return;
                        }
                        historydisplay = "acos" + (eAngularMeasure == AngularMeasure.radian ? "r" : "d") + "(" + historydisplay + ")";
                        value = Math.Acos(value);
                        if (eAngularMeasure == AngularMeasure.degree) value *= (180 / Math.PI);
                    }
                    eNumMode = NumericMode.none; UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                    
                }
                if (op == Operation.tan)
                {
                    if (historydisplay.IndexOf("(") < 0)
                    {
                        if (eDisplayMode == DisplayMode.floating)
                            historydisplay = value.ToString();
                        else
                            historydisplay = ourapp.DoubleToFract(value);
                    }
                    if (eTrigState == TrigState.normal)
                    {
                        value = Math.Tan(eAngularMeasure == AngularMeasure.radian ? value : (value * (Math.PI / 180)));
                        historydisplay = "tan" + (eAngularMeasure == AngularMeasure.radian ? "r" : "d") + "(" + historydisplay + ")";
                    }
                    else
                    {
                        // Arctangent accepts any real input, so unlike the asin and acos branches
                        // there is no range check.
                        historydisplay = "atan" + (eAngularMeasure == AngularMeasure.radian ? "r" : "d") + "(" + historydisplay + ")";
                        value = Math.Atan(value);
                        if (eAngularMeasure == AngularMeasure.degree) value *= (180 / Math.PI);
                    }
                    eNumMode = NumericMode.none; UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                }
                if (op == Operation.recip) 
                {
                    // Zero is rejected before value changes; the display and typed strings are
                    // left as they were.
                    if (value == 0) { MessageBox.Show("1/x: x may not be 0"); return; }
                    value = 1 / value;
                    eNumMode = NumericMode.none; UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                }
                if (op == Operation.sqrt) 
                { 
                    // A negative operand is rejected before any state changes.
                    if (value < 0) { MessageBox.Show("sqrt(x): x must be >= 0"); return; }
                    if (historydisplay.IndexOf("(") < 0)
                    {
                        if (eDisplayMode == DisplayMode.floating)
                            historydisplay = value.ToString();
                        else
                            historydisplay = ourapp.DoubleToFract(value);
                    }
                        historydisplay = "sqrt(" + historydisplay + ")";
                    value = Math.Sqrt(value); 
                    eNumMode = NumericMode.none; 
                    UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                }
                // ln and log reject zero and negative operands before changing value, and they
                // wrap whatever history already exists.
                if (op == Operation.ln) 
                { 
                    if (value <= 0) { MessageBox.Show("ln(x): x must be > 0"); return; }
                    value = Math.Log(value); eNumMode = NumericMode.none; 
                    UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                    historydisplay = "ln(" + historydisplay + ")";
                }
                if (op == Operation.log) 
                {
                    if (value <= 0) { MessageBox.Show("log(x): x must be > 0"); return; }
                    value = Math.Log10(value); eNumMode = NumericMode.none; 
                    UpdateDisplay(); 
                    partFeet = partInches = partFract = "";
                    historydisplay = "log(" + historydisplay + ")";
                }
                // Negation leaves the pending operator and history untouched.
                if (op == Operation.negate) { value = -value; eNumMode = NumericMode.none; UpdateDisplay(); partFeet = partInches = partFract = ""; }

                // Memory keys: mc zeroes memory, m+ and m- add or subtract the current value, and
                // mr copies memory into value. Each redraw hides the memory line whenever memory
                // is zero.
                if (op == Operation.mc) { memoryvalue = 0; eNumMode = NumericMode.none; UpdateDisplay(); partFeet = partInches = partFract = ""; }
                if (op == Operation.mplus) { memoryvalue += value; eNumMode = NumericMode.none; UpdateDisplay(); partFeet = partInches = partFract = ""; }
                if (op == Operation.mminus) { memoryvalue -= value; eNumMode = NumericMode.none; UpdateDisplay(); partFeet = partInches = partFract = ""; }
                if (op == Operation.mr) { value=memoryvalue; eNumMode = NumericMode.none; UpdateDisplay(); partFeet = partInches = partFract = ""; }

            }

            /// <summary>
            /// Called only while ePending holds a binary operation; with 2 pending as pow and value
            /// 3 it produces 8.
            /// </summary>
            void CompleteOperation()
            {
                double temp = 0;
                if (ePending == Operation.mult) temp = firstNumber * value;
                if (ePending == Operation.div)
                {
                    // Division by zero shows a message and yields 0 instead of an infinite result.
                    if (value == 0) 
                    {
                        MessageBox.Show("Cannot divide by zero");
                        temp = 0;
                    }
                    else
                        temp = firstNumber / value;
                }
                if (ePending == Operation.plus) temp = firstNumber + value;
                if (ePending == Operation.minus) temp = firstNumber - value;
                if (ePending == Operation.pow) temp = Math.Pow(firstNumber, value);

                // The result becomes the current number and the typed strings are cleared, so the
                // next digit starts a new operand.
                value = temp;

                eNumMode = NumericMode.none;
                partFeet = partInches = partFract="";
                UpdateDisplay();

            }

            /// <summary>
            /// Builds the display from the typed strings rather than from value, so partial entries
            /// such as 3 1/ show exactly as typed.
            /// </summary>
            public void UpdateDisplayString()
            {
                // Refreshes dispn and dispd first; key handling calls this method before
                // UpdateValue so the value sees the current fraction.
                GetNumAndDenom();

            
                // Fraction mode shows inches, fraction and marks; "3" with fraction digits "12"
                // gives 3 1/2", which prettyFractions turns into 3½".
                if (eDisplayMode == DisplayMode.fraction)
                {
                    if (partFeet == "" && partInches == "" && partFract == "") { display = "0"; return; }
                    // Without feet the text is inches and fraction only, still closed with the
                    // inch mark, so a lone fraction 1/4 shows as ¼".
                    if (partFeet == "")
                    {
                        display = partInches;
                        if (partFract != "")
                        {
                            if (display != "") display += " ";
                            display = display + dispn + "/" + dispd;
                        }
                        display += "\"";
                        display = ourapp.prettyFractions(display);
                        return;
                    }

                    // With feet typed the text starts with the feet mark; "5" alone shows 5' and
                    // the inch mark is added only when inches or a fraction follow.
                    display = partFeet + "'";
                    if (partInches != "") display = display + " " + partInches;
                    if (partFract != "")
                    {
                        display += " ";
                        GetNumAndDenom();
                        display = display + dispn + "/" + dispd;
                    }
                    if (partInches != "" || partFract != "") display += "\"";

                    display = ourapp.prettyFractions(display);

                   return;
                }

                //eDisplayMode == DisplayMode.floating
                if (partFeet == "") { display = "0"; return; }

                // Floating mode shows only partFeet, formatted with grouping and then given back
                // its typed fractional part, so trailing zeros and a lone point stay visible.
                display = ourapp.DoubleToString(NonBreakingConvertToDouble(partFeet));

                // Exponent-form text is kept as formatted, since splicing typed digits into it
                // would break it.
                if (display.IndexOf("e") < 0)
                {
                    // The formatted integer part is joined with the typed decimal part: "1234.50"
                    // formats as 1,234.5 and becomes 1,234 + .50 = 1,234.50, and "12." becomes 12
                    // + "." = 12. because the formatted text has no point.
                    int dotIdx = partFeet.IndexOf(".");
                    int dIdx = display.IndexOf(".");
                    if (dotIdx >= 0) 
                    {
                        string d2 = partFeet.Substring(dotIdx);
                        string d1 = display;
                        if (dIdx>=0)d1=display.Substring(0,dIdx);
                        display = d1 + d2;
                    }
                }
            }

            /// <summary>
            /// Backspace works on the part currently being typed; deleting from an empty fraction
            /// or inch part steps back to the previous entry mode, while an empty feet part stays
            /// in number mode.
            /// </summary>
            public void Delete()
            {
                if (eNumMode == NumericMode.fraction)
                {
                    if (partFract == "") 
                        eNumMode = NumericMode.inches;
                    else
                        partFract = partFract.Substring(0, partFract.Length - 1);
                }
                else if (eNumMode == NumericMode.inches)
                {
                    if (partInches == "") 
                        eNumMode = NumericMode.numberOrFeet;
                    else
                        partInches = partInches.Substring(0, partInches.Length - 1);
                }
                else if (eNumMode == NumericMode.numberOrFeet)
                {
                    if (partFeet != "")
                        partFeet = partFeet.Substring(0, partFeet.Length - 1);
                }

                UpdateValue();
                UpdateDisplayString();
            }
            public void ProcessKey(char key)
            {
                // Starts fraction entry; digits typed as a plain number are moved to the inch
                // part, so "3" then F waits for the fraction of 3 inches. Inches already in inch
                // mode are kept.
                if (key == 'F') //fraction
                {
                    if (eNumMode == NumericMode.fraction) return;
                    if (eNumMode == NumericMode.numberOrFeet)
                    {
                        partInches = partFeet;
                        partFeet = "";
                    }
                    eNumType = NumberType.feetinches;
                    eNumMode = NumericMode.fraction;

                    // Display before value, because UpdateDisplayString refreshes dispn and dispd,
                    // which UpdateValue reads.
                    UpdateDisplayString();
                    UpdateValue();
                    return;
                }
                // Feet mark: from number mode the typed digits stay as feet and entry moves to
                // inches, so 5 f 3 F 1 2 gives 5' 3½" with value 5.2917. In other modes the key
                // does nothing.
                if (key == 'f') //feetinch
                {
                    if (eNumMode == NumericMode.numberOrFeet)
                    {
                        eNumType = NumberType.feetinches;
                        eNumMode = NumericMode.inches;
                        UpdateDisplayString();
                    }
                    return;
                }
                // Inch mark: the typed number becomes inches and entry continues in the inch part.
                if (key == 'i') //inch shortcut
                {
                    if (eNumMode == NumericMode.numberOrFeet)
                    {
                        partInches = partFeet;
                        partFeet = "";
                    }
                    eNumType = NumberType.feetinches;
                    eNumMode = NumericMode.inches;
                    UpdateDisplayString();
                    UpdateValue();
                    return;
                }
              

                // The first digit after a binary operator or a shape result starts a new operand
                // while the pending operation is kept.
                if (bClearOnNextNumber)
                {
                    Clear(false);
                    bClearOnNextNumber = false;
                }

                // A fresh entry starts as a plain number until a feet, inch or fraction key
                // changes the mode.
                if (eNumMode == NumericMode.none)
                {
                    eNumMode = NumericMode.numberOrFeet;
                }

                if (eNumMode == NumericMode.numberOrFeet)
                {
                    // A second decimal point is ignored, and so is a leading zero, so typing 0 7
                    // gives "7" and 0 . 5 gives ".5".
                    if (key == '.' && partFeet.IndexOf('.') >= 0) return;

                    if (key == '0' && partFeet == "") return;

                    // The mode is not changed inside these three branches, so only one of them
                    // appends each key.
                    partFeet = partFeet + key;
                    UpdateDisplayString();
                    UpdateValue();

                }


                if (eNumMode == NumericMode.inches)
                {
                    if (key == '.' && partInches.IndexOf('.') >= 0) return;

                    if (key == '0' && partInches == "") return;

                    partInches = partInches + key;
                    UpdateDisplayString();
                    UpdateValue();
                }
                if (eNumMode == NumericMode.fraction)
                {
                    // Fraction digits take no decimal point, and a leading zero is dropped so the
                    // numerator never starts with 0.
                    if (key == '.') return;

                    if (key == '0' && partFract == "") return;

                    partFract = partFract + key;
                    UpdateDisplayString();
                    UpdateValue();


                }
            }
        }


        /// <summary>
        /// Measurements of one named shape held in six labeled slots. setShapeStat sets labels and
        /// distance flags, setValue stores inputs into the first three slots by label, derives the
        /// rest for the current shape and formats every slot for display.
        /// </summary>
        public class shapeStat
        {
            /// <summary>
            /// Set through SetApp; setValue formats distances and reaches the calculator engine
            /// through it.
            /// </summary>
            App ourapp;
            public void SetApp(App oap)
            {
                ourapp = oap;
            }
            /// <summary>
            /// One slot: its label, its numeric value, the formatted text and whether it is shown
            /// as feet and inches.
            /// </summary>
            public class _mp
            {
                public string ml = "";
                public double val;
                public string sval = "";
                public Boolean isDistance = false;
            }

            /// <summary>
            /// Compared by exact string in setValue; an empty name stores values but computes and
            /// formats nothing.
            /// </summary>
            public string currentShape = "";

            public _mp[] mp = new _mp[6];

            public string btn1 = "";
            public string btn2 = "";
            public string btn3 = "";

            public shapeStat()
            {
                for (int i = 0; i < 6; i++) mp[i] = new _mp();
            }


            /// <summary>
            /// Reconfigures the slots for a shape and zeroes all six values and texts, so results
            /// from a previous shape never carry over.
            /// </summary>
            public void setShapeStat(string shape,
                string b1,
                string b2,
                string b3,
                string m1,
                string m2,
                string m3,
                string m4,
                string m5,
                string m6,
                Boolean d1,
                Boolean d2,
                Boolean d3,
                Boolean d4,
                Boolean d5,
                Boolean d6
                )
            {
                currentShape = shape;
                btn1 = b1;
                btn2 = b2;
                btn3 = b3;

                mp[0].ml = m1;
                mp[1].ml = m2;
                mp[2].ml = m3;
                mp[3].ml = m4;
                mp[4].ml = m5;
                mp[5].ml = m6;

                mp[0].isDistance= d1;
                mp[1].isDistance = d2;
                mp[2].isDistance = d3;
                mp[3].isDistance = d4;
                mp[4].isDistance = d5;
                mp[5].isDistance = d6;

                for (int i = 0; i < 6; i++) { mp[i].val = 0; mp[i].sval = ""; }
            }

            public void clear()
            {
                for (int i = 0; i < 6; i++) { mp[i].val = 0; mp[i].sval = ""; }
            }
            /// <summary>
            /// Only the first three labels are matched, so only those slots take input; if labels
            /// repeat, every matching slot gets the value.
            /// </summary>
            public void setValue(string name, double value)
            {
                if (name == mp[0].ml)
                {
                    mp[0].val = value;
                }
                if (name == mp[1].ml)
                {
                    mp[1].val = value;
                }
                if (name == mp[2].ml)
                {
                    mp[2].val = value;
                }

                // An empty shape name returns before derived values, texts and the engine flag are
                // touched.
                if (currentShape == "") return;

                if (currentShape == "Rectangle") calcRectangle();
                if (currentShape == "Circle") calcCircle();
                if (currentShape == "Square") calcSquare();
                if (currentShape == "Triangle") calcTriangle();
                if (currentShape == "Oval") calcOval();
                if (currentShape == "Cylinder") calcCylinder();
                if (currentShape == "Cube") calcCube();

                // Zero shows as empty text; distance slots use feet-and-inches formatting, others
                // use "##,###.##", under which a value such as 0.004 also formats as empty text.
                for (int i = 0; i < 6; i++)
                {
                    if (mp[i].val == 0) mp[i].sval = "";
                    else
                        if (mp[i].isDistance)
                            mp[i].sval = ourapp.DoubleToFract(mp[i].val);
                        else
                            mp[i].sval = (mp[i].val).ToString("##,###.##");
                }

                // Tells the App's current engine that the next digit starts a new number instead
                // of extending the one shown.
                ourapp.calcEngine.bClearOnNextNumber = true;
            }
            /// <summary>
            /// Slots 0 and 1 are the two sides. For 12 by 10, slot 3 is 120, slot 2 is 120 * 144 =
            /// 17280, slot 4 is 120 / 9 = 13.33 and slot 5 is 2 * (12 + 10) = 44. A side that is
            /// not positive zeroes the derived slots.
            /// </summary>
            private void calcRectangle()
            {
                if (mp[0].val > 0 && mp[1].val > 0)
                {
                    mp[3].val = mp[0].val * mp[1].val;
                    mp[2].val = mp[3].val * 144;
                    mp[4].val = mp[3].val / 9;
                    mp[5].val = mp[0].val + mp[0].val + mp[1].val + mp[1].val;
                }
                else
                    mp[2].val = mp[3].val = mp[4].val = mp[5].val = 0;
            }
            /// <summary>
            /// Slot 0 is the diameter and slot 1 its half. A diameter of 10 gives radius 5, slot 3
            /// area 78.54, slot 2 78.54 * 144 = 11309.7 and slot 4 circumference 31.42.
            /// </summary>
            private void calcCircle()
            {
                if (mp[0].val > 0)
                {
                    mp[1].val = mp[0].val / 2;
                    mp[3].val = (Math.PI) * Math.Pow(mp[1].val, 2);
                    mp[2].val = mp[3].val * 144;
                    mp[4].val = mp[0].val * Math.PI;
                    mp[5].val = 0;
                }
                else
                    mp[1].val = mp[2].val = mp[3].val = mp[4].val = mp[5].val = 0;
            }
            /// <summary>
            /// Slot 0 is the side; a side of 4 gives slot 2 = 16, slot 1 = 2304, slot 3 = 1.78 and
            /// slot 4 = 16.
            /// </summary>
            private void calcSquare()
            {
                if (mp[0].val > 0)
                {
                    mp[2].val = mp[0].val * mp[0].val;
                    mp[1].val = mp[2].val * 144;
                    mp[3].val = mp[2].val / 9;
                    mp[4].val = mp[0].val + mp[0].val + mp[0].val + mp[0].val;
                    mp[5].val = 0;

                }
                else
                    mp[1].val = mp[2].val = mp[3].val = mp[4].val = mp[5].val = 0;
            }
            /// <summary>
            /// The product of three inputs is the volume; 3 * 3 * 3 = 27 gives slot 4 = 1, and slot
            /// 5 divides the volume by a fixed constant.
            /// </summary>
            private void calcCube()
            {
                if (mp[0].val > 0 && mp[1].val > 0 && mp[2].val > 0)
                {
                    mp[3].val = mp[0].val * mp[1].val * mp[2].val; //VOLUME;
                    mp[4].val = mp[3].val / 27;
                    mp[5].val = mp[3].val / 0.6015037593984962;
                }
                else
                    mp[3].val = mp[4].val = mp[5].val = 0;
            }
            /// <summary>
            /// Slot 0 is the diameter and slot 1 the height; a diameter of 2 and a height of 3 give
            /// π * 1 * 3 = 9.42 in slot 2 and 0.349 in slot 3, while slots 4 and 5 divide the
            /// volume by fixed constants.
            /// </summary>
            private void calcCylinder()
            {
                if (mp[0].val > 0 && mp[1].val > 0)
                {
                    mp[2].val = (Math.PI) * Math.Pow(mp[0].val / 2, 2) * mp[1].val; ; //VOLUME;
                    mp[3].val = mp[2].val / 27;
                    mp[4].val = mp[2].val / 0.37593984962406013;
                    mp[5].val = mp[2].val / 0.6015037593984962;
                }
                else
                    mp[2].val = mp[3].val = mp[4].val = mp[5].val = 0;
            }
            /// <summary>
            /// Slots 0 and 1 are the full axes, halved into semi-axes before the area π * X * Y.
            /// </summary>
            private void calcOval()
            {
                if (mp[0].val > 0 && mp[1].val > 0)
                {
                    mp[3].val = (mp[0].val / 2) * (mp[1].val / 2) * Math.PI;                    //area
                    mp[2].val = mp[3].val * 144;
                    mp[4].val = mp[3].val / 9;
                    double X= mp[0].val / 2;
                    double Y = mp[1].val / 2;
                    // Ramanujan's perimeter approximation; equal axes of 2 give X = Y = 1 and π *
                    // (6 - 4) = 6.283, the exact circumference of that circle.
                    mp[5].val = Math.PI * (3 * X + 3 * Y - Math.Sqrt((X + 3 * Y) * (Y + 3 * X)));               //perim
                }
                else
                    mp[2].val = mp[3].val = mp[4].val = mp[5].val = 0;
            }
            /// <summary>
            /// Slots 0 and 1 are base and height, so 6 and 4 give an area of 12 and slot 2 = 1728.
            /// </summary>
            private void calcTriangle()
            {
                if (mp[0].val > 0 && mp[1].val > 0)
                {
                    mp[3].val = mp[0].val * mp[1].val * .5;
                    mp[2].val = mp[3].val * 144;
                    mp[4].val = mp[3].val / 9;
                    mp[5].val = 0;
                }
                else
                    mp[2].val = mp[3].val = mp[4].val = mp[5].val = 0;
            }
        }
    }
}
