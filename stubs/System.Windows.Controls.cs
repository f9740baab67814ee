// Stand-in for the Silverlight controls, brushes and shapes that the app's files call. Values are
// stored as set; nothing is measured or drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public enum ScrollBarVisibility { Disabled, Auto, Hidden, Visible }

    public enum TextWrapping { NoWrap, Wrap }

    public class UIElementCollection : Collection<UIElement>
    {
        private readonly FrameworkElement owner;
        internal UIElementCollection(FrameworkElement owner) { this.owner = owner; }

        /// <summary>
        /// The stub sets Parent on insert but never clears it on removal. It also accepts an
        /// element that already has a parent, where Silverlight throws InvalidOperationException.
        /// </summary>
        protected override void InsertItem(int index, UIElement item)
        {
            FrameworkElement fe = item as FrameworkElement;
            if (fe != null) fe.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }
        public UIElementCollection Children { get; private set; }
        public Brush Background { get; set; }
    }

    public class Grid : Panel { }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty("Left");
        public static readonly DependencyProperty TopProperty = new DependencyProperty("Top");

        public static void SetLeft(UIElement element, double length) { element.SetValue(LeftProperty, length); }
        public static void SetTop(UIElement element, double length) { element.SetValue(TopProperty, length); }
        public static double GetLeft(UIElement element) { return (double)(element.GetValue(LeftProperty) ?? 0.0); }
        public static double GetTop(UIElement element) { return (double)(element.GetValue(TopProperty) ?? 0.0); }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
        public double FontSize { get; set; } = 20;
        public FontWeight FontWeight { get; set; }
        public Brush Foreground { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
        /// <summary>
        /// Nothing is ever loaded, so this event is never raised here, whatever the image address.
        /// </summary>
        public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;
    }

    public class Control : FrameworkElement
    {
        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Brush Foreground { get; set; }
        public Thickness BorderThickness { get; set; }
        public double FontSize { get; set; } = 20;
        public FontWeight FontWeight { get; set; }
    }

    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get { return content; }
            set
            {
                content = value;
                FrameworkElement fe = value as FrameworkElement;
                if (fe != null) fe.Parent = this;
            }
        }
    }

    public class UserControl : ContentControl { }

    public class Page : UserControl { }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null) Click(this, new RoutedEventArgs { OriginalSource = this });
        }
    }

    public class ScrollViewer : ContentControl
    {
        public double VerticalOffset { get; private set; }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        /// <summary>
        /// The stub only clamps the offset at 0, since nothing is laid out. Silverlight also clamps
        /// it to ScrollableHeight, so an offset past the end of the content is kept here as given.
        /// </summary>
        public void ScrollToVerticalOffset(double offset) { VerticalOffset = Math.Max(0, offset); }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }

    public class Rectangle : Shape { }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
        public override string ToString() { return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
    }

    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class GradientStop
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    public class GradientStopCollection : Collection<GradientStop> { }

    public class GradientBrush : Brush
    {
        public GradientStopCollection GradientStops { get; set; } = new GradientStopCollection();
    }

    public class LinearGradientBrush : GradientBrush
    {
        public LinearGradientBrush(GradientStopCollection gradientStopCollection, double angle)
        {
            GradientStops = gradientStopCollection;
            Angle = angle;
        }
        internal double Angle;
    }

    public class RadialGradientBrush : GradientBrush
    {
        public RadialGradientBrush(Color startColor, Color endColor)
        {
            GradientStops.Add(new GradientStop { Color = startColor, Offset = 0 });
            GradientStops.Add(new GradientStop { Color = endColor, Offset = 1 });
        }
    }

    public class ImageSource { }

    public class ImageBrush : Brush
    {
        public ImageSource ImageSource { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : System.Windows.Media.ImageSource
    {
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
    }
}
