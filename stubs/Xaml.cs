// Stand-in for Uno.UI's Windows.UI.Xaml element bases: it keeps element trees, parents and tap handlers,
// and lays out or draws nothing.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml
{
    public enum HorizontalAlignment { Left, Center, Right, Stretch }

    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public struct Thickness
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public struct GridLength
    {
        public GridLength(double pixels) { Value = pixels; }
        public double Value { get; }
    }

    public sealed class RoutedEvent { }

    public class UIElement
    {
        public static RoutedEvent TappedEvent { get; } = new RoutedEvent();

        readonly List<(RoutedEvent Event, Delegate Handler)> handlers = new List<(RoutedEvent, Delegate)>();

        /// <summary>Set when the element is put into a Border, a Panel, a UserControl or a ScrollViewer.</summary>
        public UIElement Parent { get; internal set; }

        public Transform RenderTransform { get; set; }

        public void AddHandler(RoutedEvent routedEvent, object handler, bool handledEventsToo)
        {
            handlers.Add((routedEvent, (Delegate)handler));
        }

        /// <summary>Delivers a tap, as a user's would be, to the handlers this element holds for TappedEvent.</summary>
        public void RaiseTapped()
        {
            foreach (var (routedEvent, handler) in handlers)
            {
                if (routedEvent == TappedEvent)
                {
                    ((TappedEventHandler)handler)(this, new TappedRoutedEventArgs());
                }
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        public double Width { get; set; }
        public double Height { get; set; }
        /// <summary>No layout runs, so the rendered size is the size that was set.</summary>
        public double ActualWidth => Width;
        public double ActualHeight => Height;
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public string Name { get; set; }
        internal int Row;
        internal int Column;
    }
}

namespace Windows.UI.Xaml.Input
{
    public sealed class TappedRoutedEventArgs { }

    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);
}
