// Stand-in for Uno.UI's Windows.UI.Xaml.Controls: each control keeps its children and sets their Parent,
// and lays out or draws nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Text;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Controls
{
    public enum ScrollMode { Disabled, Enabled, Auto }

    public enum ScrollBarVisibility { Disabled, Auto, Hidden, Visible }

    public sealed class UIElementCollection : Collection<UIElement>
    {
        readonly UIElement owner;

        internal UIElementCollection(UIElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, UIElement item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }
        public UIElementCollection Children { get; }
        public Brush Background { get; set; }
    }

    public sealed class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public sealed class ColumnDefinition
    {
        public GridLength Width { get; set; }
    }

    /// <summary>
    /// Row and column definitions and indexes are only stored here: no measure or arrange runs,
    /// unlike the platform's Grid, so children get no position from them.
    /// </summary>
    public class Grid : Panel
    {
        public IList<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public IList<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }

        public static void SetRow(FrameworkElement element, int value) { element.Row = value; }
        public static int GetRow(FrameworkElement element) => element.Row;
        public static void SetColumn(FrameworkElement element, int value) { element.Column = value; }
        public static int GetColumn(FrameworkElement element) => element.Column;
    }

    public class Border : FrameworkElement
    {
        UIElement child;

        public UIElement Child
        {
            get => child;
            set { child = value; child?.Parent = this; }
        }

        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public Brush Foreground { get; set; }
    }

    public class UserControl : FrameworkElement
    {
        UIElement content;

        public UIElement Content
        {
            get => content;
            set { content = value; content?.Parent = this; }
        }
    }

    /// <summary>
    /// Neither scrolls nor clips: the scroll mode and scroll bar visibility are only stored,
    /// whereas the platform's ScrollViewer acts on them.
    /// </summary>
    public class ScrollViewer : FrameworkElement
    {
        object content;

        public object Content
        {
            get => content;
            set { content = value; (content as UIElement)?.Parent = this; }
        }

        public ScrollMode HorizontalScrollMode { get; set; }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
    }
}
