// Stand-in for Uno.UI's colours, brushes, transforms and font weights: plain values that nothing draws.
namespace Windows.UI
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }

    public static class Colors
    {
        public static Color Black => new Color { A = 255 };
        public static Color Gray => new Color { A = 255, R = 128, G = 128, B = 128 };
        public static Color Green => new Color { A = 255, G = 128 };
        public static Color LightGray => new Color { A = 255, R = 211, G = 211, B = 211 };
        public static Color White => new Color { A = 255, R = 255, G = 255, B = 255 };
    }
}

namespace Windows.UI.Text
{
    public struct FontWeight
    {
        public ushort Weight { get; set; }
    }

    public static class FontWeights
    {
        public static FontWeight Bold => new FontWeight { Weight = 700 };
        public static FontWeight Normal => new FontWeight { Weight = 400 };
    }
}

namespace Windows.UI.Xaml.Media
{
    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class Transform { }

    /// <summary>
    /// Angle and centre are only stored: nothing here turns an element, whereas the platform's
    /// RotateTransform rotates the rendered element about that centre.
    /// </summary>
    public class RotateTransform : Transform
    {
        public double Angle { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
    }
}
