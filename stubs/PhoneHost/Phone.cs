// The phone's part, a stand-in for the Windows Phone shell: it creates App, raises its lifetime
// events, opens pages in App's frame, and plays the user: taps, flicks, turns, the back key,
// sending the app to the background and bringing it back after tombstoning. It prints the screen's
// texts; nothing is rendered.
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using WindowsPhoneApplication1;

namespace PhoneHost
{
    public class Phone
    {
        private Dictionary<string, object> savedState;
        private List<Uri> savedHistory;

        public App App { get; private set; }
        public bool Closed { get; private set; }
        public PhoneApplicationPage Page { get { return App == null ? null : App.RootFrame.Content as PhoneApplicationPage; } }

        public void Start(string address)
        {
            DispatcherTimer.StopAll();
            App = new App();
            PhoneApplicationService.Current.RaiseLaunching();
            App.RootFrame.Navigate(new Uri(address, UriKind.Relative));
        }

        /// <summary>Runs one command; a running timer then gets its tick.</summary>
        public void Do(string command)
        {
            string[] words = command.Split(new[] { ' ' }, 2);
            string argument = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                switch (words[0])
                {
                    case "tap": Tap(argument); break;
                    case "scroll": Scroll(argument); break;
                    case "turn": Turn(argument); break;
                    case "back": Back(); break;
                    case "open": App.RootFrame.Navigate(new Uri(argument, UriKind.Relative)); break;
                    case "deactivate": Deactivate(); break;
                    case "activate": Activate(); break;
                    case "screen": Console.Write(Screen()); break;
                    default: Console.WriteLine("[unknown command] " + command); return;
                }
                if (App != null) DispatcherTimer.TickRunning();
            }
            catch (Exception e)
            {
                Console.WriteLine("[Unhandled exception] " + e.GetType().Name + ": " + e.Message);
                // The Handled flag set by App's handlers is never read, so the app runs on after
                // any exception. On the phone, an exception left unhandled ends the app.
                if (App != null) App.RaiseUnhandledException(e);
            }
        }

        public void Close()
        {
            if (Closed || App == null) return;
            PhoneApplicationService.Current.RaiseClosing();
            Closed = true;
            Console.WriteLine("[closed]");
        }

        /// <summary>The page's address and orientation, then "name: text" for each visible TextBlock and Button.</summary>
        public string Screen()
        {
            StringBuilder screen = new StringBuilder();
            if (Page == null) return "[no page]" + Environment.NewLine;
            screen.AppendLine("page: " + App.RootFrame.Source.OriginalString + " " + Page.Orientation);
            foreach (UIElement element in Visible(Page))
            {
                TextBlock text = element as TextBlock;
                Button button = element as Button;
                string line = null;
                if (text != null)
                {
                    line = text.Text;
                    SolidColorBrush brush = text.Foreground as SolidColorBrush;
                    if (brush != null) line += " {" + brush.Color + "}";
                }
                else if (button != null)
                    line = (button.Content ?? "").ToString();
                if (line == null) continue;
                string name = ((FrameworkElement)element).Name;
                screen.AppendLine((string.IsNullOrEmpty(name) ? "-" : name) + ": " + line.Replace(Environment.NewLine, " ").Replace("\n", " "));
            }
            return screen.ToString();
        }

        private void Tap(string name)
        {
            Button button = Page.FindName(name) as Button;
            if (button == null)
                foreach (UIElement element in Visible(Page))
                    if (element is Button && (((Button)element).Content as string) == name) { button = (Button)element; break; }
            if (button == null) { Console.WriteLine("[no button] " + name); return; }
            if (!IsShown(button)) { Console.WriteLine("[not visible] " + name); return; }
            button.RaiseClick();
        }

        private void Scroll(string argument)
        {
            string[] parts = argument.Split(' ');
            ScrollViewer viewer = Page.FindName(parts[0]) as ScrollViewer;
            if (viewer == null || !IsShown(viewer)) { Console.WriteLine("[no visible scroll viewer] " + parts[0]); return; }
            viewer.ScrollToVerticalOffset(double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
            viewer.RaiseManipulationCompleted();
        }

        private void Turn(string orientation)
        {
            if (orientation != "portrait" && orientation != "landscape") { Console.WriteLine("[turn portrait|landscape]"); return; }
            if (!Page.Turn(orientation == "landscape")) Console.WriteLine("[the page stays " + Page.Orientation + "]");
        }

        private void Back()
        {
            if (Page.PressBack()) return;
            if (App.RootFrame.CanGoBack) App.RootFrame.GoBack();
            else Close();
        }

        private void Deactivate()
        {
            PhoneApplicationService.Current.RaiseDeactivated();
            // Only the dictionary is copied, so the restored State holds the same objects. On the
            // phone, State is serialized when the app is tombstoned, so values come back as new
            // copies and a value that cannot be serialized fails.
            savedState = new Dictionary<string, object>(PhoneApplicationService.Current.State);
            savedHistory = App.RootFrame.History();
            DispatcherTimer.StopAll();
            // Every deactivation here tombstones: the App and its pages are dropped and rebuilt on
            // activate. The phone may instead resume the same instance, with its pages and fields
            // intact.
            App = null;
            Console.WriteLine("[deactivated]");
        }

        private void Activate()
        {
            if (savedHistory == null) { Console.WriteLine("[not deactivated]"); return; }
            App = new App();
            foreach (KeyValuePair<string, object> entry in savedState) PhoneApplicationService.Current.State[entry.Key] = entry.Value;
            PhoneApplicationService.Current.RaiseActivated();
            App.RootFrame.Restore(savedHistory);
            savedHistory = null;
        }

        private static bool IsShown(FrameworkElement element)
        {
            for (DependencyObject e = element; e != null; e = ((FrameworkElement)e).Parent)
                if (((UIElement)e).Visibility != Visibility.Visible) return false;
            return true;
        }

        private static IEnumerable<UIElement> Visible(UIElement element)
        {
            if (element == null || element.Visibility != Visibility.Visible) yield break;
            yield return element;
            List<UIElement> children = new List<UIElement>();
            if (element is Panel) children.AddRange(((Panel)element).Children);
            else if (element is ContentControl && ((ContentControl)element).Content is UIElement) children.Add((UIElement)((ContentControl)element).Content);
            foreach (UIElement child in children)
                foreach (UIElement shown in Visible(child))
                    yield return shown;
        }
    }
}
