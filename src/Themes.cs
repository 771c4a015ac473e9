/*
 * Builds the clickable calendar grids of a timeline and lets the user drill down through them.
 * GenerateView picks a builder by ViewType. "year" lays out months against years, "month" lays out
 * the days and hours of one month, and "hour" lays out the minutes and seconds of one hour. Each
 * builder fills a screen-sized grid with fixed-size label boxes and date boxes. Each date box
 * stores its view level in its Name and has a tap handler. A tap builds a new Themes one level
 * deeper from the box text and swaps it into the UserControl that hosts the grid.
 */
using System;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Zennovik.TimeLine
{
    public class Themes
    {
        //Size and Alignment Section
        int StartYear;
        /// <summary>
        /// Fixed pixel size of every row and column. The builders add tracks of this size until the
        /// running total reaches the screen size.
        /// </summary>
        double BoxSizeWidth;
        double BoxSizeHeight;
        /// <summary>
        /// Target size of the generated grid. Together with the box sizes it decides how many rows
        /// and columns fit.
        /// </summary>
        double ScreenWidth;
        double ScreenHeight;
        /// <summary>
        /// Only 'x' selects the horizontal layouts. Any other value takes the vertical branch in
        /// generateYear and generateMonth, and generateDay ignores it.
        /// </summary>
        char Axis;

        
        /// <summary>
        /// Selects the builder in GenerateView. It is also copied into each date box's Name, which
        /// the tap handler reads as that box's level.
        /// </summary>
        string ViewType;
        /// <summary>
        /// Calendar month from 1 to 12, as DateTime.DaysInMonth and the DateTime constructors in
        /// generateMonth require.
        /// </summary>
        int Month;
        /// <summary>
        /// Text of a month-view cell in yyyy-MM-dd HH form. Only generateDay parses it.
        /// </summary>
        string SelectedDate;


        /// <summary>
        /// Only stores the values. No layout is built until GenerateView is called.
        /// </summary>
        public Themes(int StartYear, double BoxSizeWidth, double BoxSizeHeight, double ScreenWidth, double ScreenHeight, char Axis, string ViewType, int Month, string SelectedDate)
        {
            this.StartYear = StartYear;
            this.BoxSizeWidth = BoxSizeWidth;
            this.BoxSizeHeight = BoxSizeHeight;
            this.ScreenWidth = ScreenWidth;
            this.ScreenHeight = ScreenHeight;
            this.Axis = Axis;
            this.ViewType = ViewType;
            this.Month = Month;
            this.SelectedDate = SelectedDate;
        }

        public Grid GenerateView()
        {
            var Layout = new Grid();
            // Any ViewType other than these three returns the empty Grid created above. "hour"
            // maps to generateDay, which shows the minutes and seconds of one hour.
            switch(ViewType)
            {
                case "year":
                    Layout = generateYear();
                    break;
                case "month":
                    Layout = generateMonth(); break;
                case "hour":
                    Layout = generateDay(); break;
            }
            return Layout;
        }

        /// <summary>
        /// Label box with green bold text. It has no Name and no tap handler, so tapping a row or
        /// column label does nothing.
        /// </summary>
        Border GenerateHeaderBlock(string Text)
        {
            TextBlock Block = new TextBlock();
            Border Border = new Border()
            {
                BorderThickness = new Thickness(){Bottom = 1, Left = 1, Right = 1, Top = 1},
                BorderBrush = new SolidColorBrush(Windows.UI.Colors.Black)
            };

            Block.Text = Text;
            Block.FontSize = 14;
            Block.FontWeight = FontWeights.Bold;
            Block.Foreground = new SolidColorBrush(Windows.UI.Colors.Green);
            Block.VerticalAlignment = VerticalAlignment.Center;
            Border.Child = Block;
            return Border;
        }

        Border GenerateNormalBlock(string Text)
        {
            TextBlock Block = new TextBlock();
            Border Border = new Border()
            {
                BorderThickness = new Thickness(){Bottom = 1, Left = 1, Right = 1, Top = 1},
                BorderBrush = new SolidColorBrush(Windows.UI.Colors.Black)
            };
            Block.Text = Text;
            // The Name carries the level of the view that created this box, and the tap handler
            // branches on it.
            Block.Name = ViewType;
            Block.FontSize = 14;
            Block.FontWeight = FontWeights.Bold;
            Block.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
            Block.VerticalAlignment = VerticalAlignment.Center;
            // Passing true makes the handler run even when another element has already marked the
            // Tapped event as handled.
            Block.AddHandler(UIElement.TappedEvent,new TappedEventHandler(TestBlock_OnTapped), true );
            Border.Child = Block;
            return Border;
        }

        /// <summary>
        /// Drills down one level. A "year" box opens the month view of its month and year, and a
        /// "month" box opens the hour view of its day and hour. An "hour" box matches neither
        /// branch, so the deepest view has no further step.
        /// </summary>
        void TestBlock_OnTapped(object sender, TappedRoutedEventArgs e)
        {
            string[] Months = new string[]{"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};
            string SelectionLevel = ((TextBlock)sender).Name;
            // The casts expect the chain TextBlock, Border, generated Grid, then a UserControl
            // holding that Grid as its Content. Any other tree throws InvalidCastException.
            Grid ParentGrid = (Grid) ((Border)((TextBlock)sender).Parent).Parent;
            UserControl TimeLineContainer = (UserControl)ParentGrid.Parent;
            string SelectedDate = ((TextBlock)sender).Text;
            // Year-level cells are "Mon-YYYY", for example "Mar-2019" splits to {"Mar", "2019"}.
            // The year part becomes the StartYear of the new view.
            string[] DateParts = SelectedDate.Split('-');
            
            
            if(SelectionLevel == "year")
            {
                // IndexOf is 0-based, so adding 1 gives the calendar month: "Mar" is index 2,
                // which gives 3.
                int IndexedMonth = Array.IndexOf(Months, DateParts[0])+1;
                // The next view is sized to the grid's current rendered size, not to the
                // ScreenWidth and ScreenHeight this instance was built with.
                Themes NextView = new Themes(Convert.ToInt32(DateParts[1]), this.BoxSizeWidth, this.BoxSizeHeight, ParentGrid.ActualWidth, ParentGrid.ActualHeight, this.Axis, "month", IndexedMonth, string.Empty);
                TimeLineContainer.Content = NextView.GenerateView();
            }
            else if (SelectionLevel == "month")
            {
                // The whole cell text in yyyy-MM-dd HH form becomes SelectedDate. generateDay
                // parses it by position, so the cell format in generateMonth and that parser must
                // change together.
                Themes NextView = new Themes(this.StartYear, this.BoxSizeWidth, this.BoxSizeHeight, ParentGrid.ActualWidth, ParentGrid.ActualHeight, this.Axis, "hour", this.Month, SelectedDate);
                TimeLineContainer.Content = NextView.GenerateView();
            }
        }

        /// <summary>
        /// Both branches first add as many fixed-size rows and columns as fit. They then place
        /// boxes using the counts actually added, CurrentRows and CurrentColumns, rather than the
        /// caps, so no box lands outside a defined track.
        /// </summary>
        Grid generateYear()
        {
            string[] Months = new string[]{ "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            Grid LayoutYear = new Grid();
            LayoutYear.Width = ScreenWidth;
            LayoutYear.Height = ScreenHeight;
            LayoutYear.HorizontalAlignment = HorizontalAlignment.Left;
            LayoutYear.VerticalAlignment = VerticalAlignment.Top;
            LayoutYear.Background = new SolidColorBrush(Windows.UI.Colors.White);
            

            if (Axis == 'x') // X-Axis (Horizontal)
            {
                // Worked example: ScreenWidth 1000 and BoxSizeWidth 100 give Columns 10. The
                // running total check then passes at 100 through 900 and stops the loop at 9
                // columns, which leaves column 0 plus 8 year columns.
                double Columns = Math.Floor(ScreenWidth / BoxSizeWidth);
                var ColumnElements = BoxSizeWidth;
                int Rows = 12;
                var RowElements = BoxSizeHeight;
                int CurrentRows = 0;
                // A row is added only while the running total stays below ScreenHeight, and the
                // total starts at one box. With ScreenHeight 500 and BoxSizeHeight 100 the totals
                // are 100, 200, 300 and 400, which gives 4 rows, because 500 is not below 500. The
                // i <= Rows cap also limits this axis to at most 13 rows: the header row and 12 months.
                for (var i = 0; i <= Rows && RowElements < ScreenHeight; i += 1)
                {
                    RowDefinition RowDef = new RowDefinition();
                    RowDef.Height = new GridLength(BoxSizeHeight);
                    LayoutYear.RowDefinitions.Add(RowDef);
                    RowElements += BoxSizeHeight;
                    CurrentRows += 1;
                }

                int CurrentColumns = 0;
                for (var y = 0; y <= Columns && ColumnElements < ScreenWidth; y += 1)
                {
                    ColumnDefinition ColumnDef = new ColumnDefinition();
                    ColumnDef.Width = new GridLength(BoxSizeWidth);
                    LayoutYear.ColumnDefinitions.Add(ColumnDef);
                    ColumnElements += BoxSizeWidth;
                    CurrentColumns += 1;
                }

                
                // Row i is month Months[i-1] and column x is year StartYear + x - 1. Row 3, column
                // 2 therefore reads "Mar-" followed by StartYear + 1.
                for (int i = 1; i < CurrentRows; i++)
                {
                    Border Box = GenerateHeaderBlock(Months[i-1]);
                    Grid.SetRow(Box, i);
                    Grid.SetColumn(Box, 0);
                    LayoutYear.Children.Add(Box);

                    for (int x = 1; x < CurrentColumns; x++)
                    {
                        Box = GenerateNormalBlock(Months[i-1] + "-" + (StartYear+x-1));
                        Grid.SetRow(Box, i);
                        Grid.SetColumn(Box, x);
                        LayoutYear.Children.Add(Box);
                    }
                }
            }
            else // Y-Axis (Vertical)
            {
                // A cap of 12 with i <= Columns allows up to 13 columns, one label column and one
                // per month, which keeps Months[i-1] below in range.
                int Columns = 12;
                var ColumnElements = BoxSizeWidth;

                double Rows = Math.Floor(ScreenHeight / BoxSizeHeight);
                var RowElements = BoxSizeHeight;
                int CurrentRows = 0;
                for (int i = 0; i <= Rows && RowElements < ScreenHeight; i += 1)
                {

                    RowDefinition RowDef = new RowDefinition();
                    RowDef.Height = new GridLength(BoxSizeHeight);
                    LayoutYear.RowDefinitions.Add(RowDef);
                    RowElements += BoxSizeHeight;
                    CurrentRows += 1;
                }

                int CurrentColumns = 0;
                for (int i = 0; i <= Columns && ColumnElements < ScreenWidth; i += 1)
                {

                    ColumnDefinition ColumnDef = new ColumnDefinition();
                    ColumnDef.Width = new GridLength(BoxSizeWidth);
                    LayoutYear.ColumnDefinitions.Add(ColumnDef);
                    ColumnElements += BoxSizeWidth;
                    CurrentColumns += 1;
                }

                // The escaped backslash puts a single backslash in the corner label text.
                Border Box = GenerateHeaderBlock("Years\\ Months");
                Grid.SetRow(Box, 0);
                Grid.SetColumn(Box, 0);
                LayoutYear.Children.Add(Box);
                for (int i = 1; i < CurrentColumns; i++)
                {
                    Box = GenerateHeaderBlock(Months[i-1]);
                    Grid.SetRow(Box, 0);
                    Grid.SetColumn(Box, i);
                    LayoutYear.Children.Add(Box);
                }
                // Row i is year StartYear + i - 1 and column x is Months[x-1]. The cell text uses
                // the same Mon-YYYY form as the horizontal branch, so the tap handler splits both
                // the same way.
                for (int i = 1; i < CurrentRows; i++)
                {
                    Box = GenerateHeaderBlock((StartYear+i-1).ToString());
                    Grid.SetRow(Box, i);
                    Grid.SetColumn(Box, 0);
                    LayoutYear.Children.Add(Box);

                    for (int x = 1; x < CurrentColumns; x++)
                    {
                        Box = GenerateNormalBlock(Months[x - 1] +"-"+ (StartYear+i-1));
                        Grid.SetRow(Box, i);
                        Grid.SetColumn(Box, x);
                        LayoutYear.Children.Add(Box);
                    }
                }
            }

            return LayoutYear;
        }

        /// <summary>
        /// Lays out days against hours for Month of StartYear. DaysInMonth limits the day axis so
        /// no DateTime is built for a day the month lacks. For example, February of a non-leap year
        /// gets at most 28 day tracks plus the label track.
        /// </summary>
        Grid generateMonth()
        {
            Grid LayoutMonth = new Grid();

            LayoutMonth.Width = ScreenWidth;
            LayoutMonth.Height = ScreenHeight;
            LayoutMonth.HorizontalAlignment = HorizontalAlignment.Left;
            LayoutMonth.VerticalAlignment = VerticalAlignment.Top;
            LayoutMonth.Background = new SolidColorBrush(Windows.UI.Colors.White);
            int DaysInMonth = DateTime.DaysInMonth(StartYear, Month);

            if (Axis == 'x') // X-Axis (Horizontal)
            {
                double Columns = Math.Floor(ScreenWidth / BoxSizeWidth);
                var ColumnElements = BoxSizeWidth;
                int Rows = 24;
                var RowElements = BoxSizeHeight;
                int CurrentRows = 0;
                for (var i = 0; i <= Rows && RowElements < ScreenHeight; i += 1)
                {
                    RowDefinition RowDef = new RowDefinition();
                    RowDef.Height = new GridLength(BoxSizeHeight);
                    LayoutMonth.RowDefinitions.Add(RowDef);
                    RowElements += BoxSizeHeight;
                    CurrentRows += 1;
                }

                int CurrentColumns = 0;
                // The i <= DaysInMonth limit keeps the day columns at or below the number of days.
                // Because column 0 is the header, days 1 to CurrentColumns - 1 are shown.
                for (var i = 0; i <= Columns && (ColumnElements < ScreenWidth && i<=DaysInMonth); i += 1)
                {
                    ColumnDefinition ColumnDef = new ColumnDefinition();
                    ColumnDef.Width = new GridLength(BoxSizeWidth);
                    LayoutMonth.ColumnDefinitions.Add(ColumnDef);
                    ColumnElements += BoxSizeWidth;
                    CurrentColumns += 1;
                }
                Border Box = GenerateHeaderBlock("Hours / Days");
                Grid.SetRow(Box, 0);
                Grid.SetColumn(Box, 0);
                LayoutMonth.Children.Add(Box);

                for (int i = 1; i < CurrentColumns; i++)
                {
                    DateTime tempDateTimeDay = new DateTime(this.StartYear, this.Month, i);
                    // The dddd custom format gives the full weekday name of day i in the current
                    // culture.
                    string formattedDateTime = $"{tempDateTimeDay:dddd}";
                    Box = GenerateHeaderBlock(formattedDateTime);
                    Grid.SetRow(Box, 0);
                    Grid.SetColumn(Box, i);
                    LayoutMonth.Children.Add(Box);
                }
                // Row i is hour i - 1. With 24 as the cap the loop allows up to 25 rows, and rows
                // 1 to 24 are headers for hours 0 to 23.
                for (int i = 1; i < CurrentRows; i++)
                {
                    Box = GenerateHeaderBlock((i-1).ToString());
                    Grid.SetRow(Box, i);
                    Grid.SetColumn(Box, 0);
                    LayoutMonth.Children.Add(Box);

                    for (int x = 1; x < CurrentColumns; x++)
                    {
                        DateTime tempDateTimeHour = new DateTime(this.StartYear, this.Month, x, i-1,0,0);
                        // The hyphens and space are literal in this custom format. The zero-padded
                        // result splits in generateDay on '-' into year, month and "dd HH".
                        var formattedDateTime2 = $"{tempDateTimeHour:yyyy-MM-dd HH}";
                        Box = GenerateNormalBlock(formattedDateTime2);
                        Grid.SetRow(Box, i);
                        Grid.SetColumn(Box, x);
                        LayoutMonth.Children.Add(Box);
                    }
                }

            }
            else // Y-Axis (Vertical)
            {
                // Here the columns carry hours and the rows carry days. The column count is limited
                // by 24, and the row count by DaysInMonth as well as by the screen height.
                int Columns = 24;
                var ColumnElements = BoxSizeWidth;

                double Rows = Math.Floor(ScreenHeight / BoxSizeHeight);
                var RowElements = BoxSizeHeight;
                int CurrentRows = 0;
                // Letting i reach DaysInMonth gives at most DaysInMonth + 1 rows, the label row
                // plus one per day, so row i maps to day i.
                for (int i = 0; i <= Rows && RowElements < ScreenHeight && i <= DaysInMonth; i += 1)
                {

                    RowDefinition RowDef = new RowDefinition();
                    RowDef.Height = new GridLength(BoxSizeHeight);
                    LayoutMonth.RowDefinitions.Add(RowDef);
                    RowElements += BoxSizeHeight;
                    CurrentRows += 1;
                }

                int CurrentColumns = 0;
                for (int i = 0; i <= Columns && ColumnElements < ScreenWidth; i += 1)
                {

                    ColumnDefinition ColumnDef = new ColumnDefinition();
                    ColumnDef.Width = new GridLength(BoxSizeWidth);
                    LayoutMonth.ColumnDefinitions.Add(ColumnDef);
                    ColumnElements += BoxSizeWidth;
                    CurrentColumns += 1;
                }

                Border Box = GenerateHeaderBlock("Days / Hours");
                Grid.SetRow(Box, 0);
                Grid.SetColumn(Box, 0);
                LayoutMonth.Children.Add(Box);
                for (int i = 1; i < CurrentColumns; i++)
                {
                    // Column i is labelled with hour i - 1, which runs from 0 to 23 when all 25
                    // columns fit.
                    Box = GenerateHeaderBlock((i-1).ToString());
                    Grid.SetRow(Box, 0);
                    Grid.SetColumn(Box, i);
                    LayoutMonth.Children.Add(Box);
                }
                for (int i = 1; i < CurrentRows; i++)
                {
                    DateTime tempDateTimeDay = new DateTime(this.StartYear, this.Month, i);
                    string formattedDateTime = $"{tempDateTimeDay:dddd}";
                    Box = GenerateHeaderBlock(formattedDateTime);
                    Grid.SetRow(Box, i);
                    Grid.SetColumn(Box, 0);
                    LayoutMonth.Children.Add(Box);

                    for (int x = 1; x < CurrentColumns; x++)
                    {
                        // Column x is hour x - 1, so column 1 is hour 0.
                        DateTime tempDateTimeHour = new DateTime(this.StartYear, this.Month, i, x-1,0,0);
                        var formattedDateTime2 = $"{tempDateTimeHour:yyyy-MM-dd HH}";
                        Box = GenerateNormalBlock(formattedDateTime2);
                        Grid.SetRow(Box, i);
                        Grid.SetColumn(Box, x);
                        LayoutMonth.Children.Add(Box);
                    }
                }
            }

            return LayoutMonth;
        }

        /// <summary>
        /// Shows the hour chosen in the month view with no label row or column. Row i is minute i
        /// and column x is second x. The caps of 60 with a strict &lt; keep both in 0 to 59, the
        /// range the DateTime constructor accepts.
        /// </summary>
        Grid generateDay()
        {
            Grid LayoutDay = new Grid();
            LayoutDay.Width = ScreenWidth;
            LayoutDay.Height = ScreenHeight;
            LayoutDay.HorizontalAlignment = HorizontalAlignment.Left;
            LayoutDay.VerticalAlignment = VerticalAlignment.Top;
            LayoutDay.Background = new SolidColorBrush(Windows.UI.Colors.White);
            string[] DateParts = SelectedDate.Split('-');

            // DateParts[2] holds "dd HH", so splitting on the space separates the day from the
            // hour. A SelectedDate in any other shape makes this indexing or the conversions below
            // throw.
            string[] DayAndHour = DateParts[2].Split(' ');

            double Columns = 60;
            var ColumnElements = BoxSizeWidth;
            int Rows = 60;
            var RowElements = BoxSizeHeight;
            int CurrentRows = 0;
            // Unlike the other builders, this loop uses i < Rows, so at most 60 rows are added,
            // one per minute.
            for (var i = 0; i < Rows && RowElements < ScreenHeight; i += 1)
            {
                RowDefinition RowDef = new RowDefinition();
                RowDef.Height = new GridLength(BoxSizeHeight);
                LayoutDay.RowDefinitions.Add(RowDef);
                RowElements += BoxSizeHeight;
                CurrentRows += 1;
            }

            int CurrentColumns = 0;
            for (var i = 0; i < Columns && ColumnElements < ScreenWidth; i += 1)
            {
                ColumnDefinition ColumnDef = new ColumnDefinition();
                ColumnDef.Width = new GridLength(BoxSizeWidth);
                LayoutDay.ColumnDefinitions.Add(ColumnDef);
                ColumnElements += BoxSizeWidth;
                CurrentColumns += 1;
            }

            // Convert.ToInt32 accepts the zero-padded parts, so "05" becomes 5.
            int year = Convert.ToInt32(DateParts[0]);
            int month = Convert.ToInt32(DateParts[1]);
            int day = Convert.ToInt32(DayAndHour[0]);
            int hour = Convert.ToInt32(DayAndHour[1]);

            for (int i = 0; i < CurrentRows; i++)
            {
                for (int x = 0; x < CurrentColumns; x++)
                {
                    DateTime tempDateTimeHour = new DateTime(year, month, day, hour, i, x);
                    var formattedDateTime2 = $"{tempDateTimeHour:yyyy-MM-dd HH:mm:ss}";
                    // These boxes are named "hour", a level the tap handler does not act on, so
                    // tapping a second does nothing.
                    Border Box = GenerateNormalBlock(formattedDateTime2);
                    Grid.SetRow(Box, i);
                    Grid.SetColumn(Box, x);
                    LayoutDay.Children.Add(Box);
                }
            }

            return LayoutDay;
        }
    }
}
