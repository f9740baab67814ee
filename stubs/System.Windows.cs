// Stand-in for the Silverlight core types (System.Windows) that the app's files call. No renderer:
// sizes, margins and attached values are stored, not laid out. The phone runtime is not rebuilt here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PhoneHost")]

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; set; }
    }

    public class ExceptionRoutedEventArgs : RoutedEventArgs
    {
        public Exception ErrorException { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public enum Visibility { Visible, Collapsed }

    public enum MessageBoxResult { None, OK, Cancel }

    /// <summary>Prints what the phone would show in a message box.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            // Returns at once, where the phone blocks until the user closes the box. For a box
            // with only an OK button, the result matches.
            Console.WriteLine("[MessageBox] " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;
        public Thickness(double uniformLength) { Left = Top = Right = Bottom = uniformLength; }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public override string ToString() { return Left + "," + Top + "," + Right + "," + Bottom; }
    }

    public struct FontWeight
    {
        internal int Weight;
    }

    public static class FontWeights
    {
        public static FontWeight Normal { get { return new FontWeight { Weight = 400 }; } }
        public static FontWeight Bold { get { return new FontWeight { Weight = 700 }; } }
    }

    public sealed class Style
    {
        public Type TargetType { get; set; }
    }

    public class DependencyProperty
    {
        internal readonly string Name;
        internal DependencyProperty(string name) { Name = name; }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty dp, object value) { values[dp] = value; }

        public object GetValue(DependencyProperty dp)
        {
            object value;
            // An unset property gives null here, where Silverlight gives the property's default
            // value. Canvas.GetLeft and GetTop make up for this by using 0.
            return values.TryGetValue(dp, out value) ? value : null;
        }
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public double Opacity { get; set; } = 1.0;
        public event EventHandler<System.Windows.Input.ManipulationCompletedEventArgs> ManipulationCompleted;

        internal void RaiseManipulationCompleted()
        {
            if (ManipulationCompleted != null) ManipulationCompleted(this, new System.Windows.Input.ManipulationCompletedEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> NameScope;

        public string Name { get; set; }
        public DependencyObject Parent { get; internal set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public Thickness Margin { get; set; }
        public Style Style { get; set; }
        public event RoutedEventHandler Loaded;

        /// <summary>Looks the name up in the name scope of the markup this element came from.</summary>
        public object FindName(string name)
        {
            for (DependencyObject e = this; e != null; e = (e as FrameworkElement)?.Parent)
            {
                FrameworkElement fe = e as FrameworkElement;
                object found;
                if (fe != null && fe.NameScope != null && fe.NameScope.TryGetValue(name, out found)) return found;
            }
            return null;
        }

        internal void RaiseLoaded()
        {
            if (Loaded != null) Loaded(this, new RoutedEventArgs { OriginalSource = this });
        }
    }

    public class Application
    {
        public static Application Current { get; private set; }

        public Application()
        {
            Current = this;
            ApplicationLifetimeObjects = new List<object>();
        }

        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; private set; }
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>Builds the element tree of the embedded markup onto the component (the XAML step).</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        internal void RaiseUnhandledException(Exception e)
        {
            if (UnhandledException != null) UnhandledException(this, new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e });
        }
    }
}

namespace System.Windows.Input
{
    public class ManipulationCompletedEventArgs : RoutedEventArgs { }
    public class MouseEventArgs : RoutedEventArgs { }
    public class MouseButtonEventArgs : MouseEventArgs { }
    public class KeyEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Threading
{
    /// <summary>A timer that ticks once after each host command while it runs.</summary>
    public class DispatcherTimer
    {
        private static readonly List<DispatcherTimer> running = new List<DispatcherTimer>();

        /// <summary>
        /// Interval is stored and never read. A one-second timer and a one-minute timer both tick
        /// once per host command here, where the phone would tick each one every Interval.
        /// </summary>
        public TimeSpan Interval { get; set; }
        public bool IsEnabled { get { return running.Contains(this); } }
        public event EventHandler Tick;

        public void Start() { if (!running.Contains(this)) running.Add(this); }
        public void Stop() { running.Remove(this); }

        internal static void TickRunning()
        {
            foreach (DispatcherTimer t in running.ToArray())
                if (t.Tick != null) t.Tick(t, EventArgs.Empty);
        }

        internal static void StopAll() { running.Clear(); }
    }
}

// Namespaces the app's files name in using lines; Silverlight fills them with types the app never calls.
namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }
namespace System.Windows.Documents { }
namespace System.Windows.Resources { }
