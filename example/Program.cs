// Does the host's part: puts the "year" view of Themes or PersonalThemes into a UserControl, prints
// it, then taps each cell named on the command line and prints what the UserControl shows next.
// Usage: dotnet run --project example -- <themes|personal> <x|y> <startYear> [cell text]...
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Zennovik.TimeLine;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: <themes|personal> <x|y> <startYear> [cell text]...");
    return 1;
}
const double BoxWidth = 100, BoxHeight = 30, ScreenWidth = 800, ScreenHeight = 600;
int startYear = int.Parse(args[2]);
char axis = args[1][0];
var host = new UserControl();
host.Content = args[0] == "personal"
    ? new PersonalThemes(startYear, BoxWidth, BoxHeight, ScreenWidth, ScreenHeight, axis, "year", 0, string.Empty).GenerateView()
    : new Themes(startYear, BoxWidth, BoxHeight, ScreenWidth, ScreenHeight, axis, "year", 0, string.Empty).GenerateView();
Console.WriteLine($"box {BoxWidth}x{BoxHeight} in a screen {ScreenWidth}x{ScreenHeight}");
Host.Print(host);
foreach (var text in args.Skip(3))
{
    var cell = Host.Find(host, text);
    if (cell == null)
    {
        Console.WriteLine($"no cell holds \"{text}\"");
        continue;
    }
    cell.RaiseTapped();
    Console.WriteLine($"after a tap on \"{text}\":");
    Host.Print(host);
}
return 0;

/// <summary>Reads the element tree that a UserControl holds, as a host or a test sees it.</summary>
public static class Host
{
    public static IEnumerable<UIElement> Tree(object element) => element switch
    {
        Panel panel => panel.Children.SelectMany(Tree).Prepend(panel),
        Border border => Tree(border.Child).Prepend(border),
        ScrollViewer scroll => Tree(scroll.Content).Prepend(scroll),
        UserControl control => Tree(control.Content).Prepend(control),
        UIElement other => new[] { other },
        _ => Enumerable.Empty<UIElement>()
    };

    /// <summary>The grid that the UserControl shows, inside a ScrollViewer or not.</summary>
    public static Grid View(UserControl host) => Tree(host).OfType<Grid>().First();

    public static TextBlock Find(UserControl host, string text) => Tree(host).OfType<TextBlock>().FirstOrDefault(block => block.Text == text);

    /// <summary>One line a row of the grid: its cells' texts in column order, a nested grid in brackets.</summary>
    public static List<string> Lines(Grid grid) => grid.Children.Cast<FrameworkElement>()
        .GroupBy(Grid.GetRow).OrderBy(row => row.Key)
        .Select(row => string.Join(" | ", row.OrderBy(Grid.GetColumn).Select(Text))).ToList();

    static string Text(UIElement element) => element switch
    {
        TextBlock block => block.Text,
        Border border => Text(border.Child),
        Grid grid => "[" + string.Join("; ", Lines(grid)) + "]",
        _ => ""
    };

    public static void Print(UserControl host) => Lines(View(host)).ForEach(Console.WriteLine);
}
