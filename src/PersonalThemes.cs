/*
 * Builds a calendar timeline out of nested XAML Grids at one of three zoom levels: a year view of
 * twelve-month strips, a month view of days against hours, and an hour view of minutes against
 * seconds. The constructor only stores layout values; GenerateView picks a builder from ViewType
 * and wraps its Grid in a ScrollViewer. Each tappable cell gets its date as Text and ViewType as
 * Name, and the tap handler parses them to replace the hosting UserControl's Content with a finer
 * view built by Themes. Axis 'x' lays time out across the width; any other value lays it down the
 * height.
 */
using System;
using Windows.Foundation;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Android.Views;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Core;
using Windows.UI;
using Windows.UI.Input;
using Android.Content;
using Android.Graphics;

namespace Zennovik.TimeLine
{
    public class PersonalThemes
    {
        /// <summary>
        /// In the year view this is the first year shown; in the month view it is the year of the
        /// month displayed, and a month cell's tap carries it on unchanged.
        /// </summary>
        int StartYear;
        /// <summary>
        /// Box sizes use the same units as ScreenWidth and ScreenHeight; the builders count how
        /// many boxes fit inside the screen size to decide how many rows and columns to add.
        /// </summary>
        double BoxSizeWidth;
        double BoxSizeHeight;
        double ScreenWidth;
        double ScreenHeight;
        /// <summary>
        /// Compared only against 'x'; every other character, including uppercase 'X', selects the
        /// vertical layout.
        /// </summary>
        char Axis;
        /// <summary>
        /// Matched exactly against "year", "month" and "hour"; it is also copied into each normal
        /// cell's Name, which is how the tap handler learns which level a cell belongs to.
        /// </summary>
        string ViewType;
        /// <summary>
        /// Used with StartYear in DateTime.DaysInMonth and the DateTime constructors of the month
        /// view, so it must be 1 to 12 there or those calls throw ArgumentOutOfRangeException.
        /// </summary>
        int Month;
        /// <summary>
        /// Read only by the hour view, which expects the "yyyy-MM-dd HH" text of a month-view cell,
        /// such as "2024-03-05 14".
        /// </summary>
        string SelectedDate;

        /// <summary>
        /// Only stores the values; no visual element is created until GenerateView is called.
        /// </summary>
        public PersonalThemes(int StartYear, double BoxSizeWidth, double BoxSizeHeight, 
                      double ScreenWidth, double ScreenHeight, char Axis, 
                      string ViewType, int Month, string SelectedDate)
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
        /// <summary>
        /// Any ViewType other than the three handled cases leaves the empty Grid created below as
        /// the scroll content. The "hour" case is served by generateDay.
        /// </summary>
        public ScrollViewer GenerateView()
        {
            ScrollViewer scroll = new ScrollViewer();
            scroll.HorizontalScrollMode = ScrollMode.Auto;
            scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            Grid gridView = new Grid();
            

            switch (this.ViewType)
            {
                case "year":
                    gridView = generateYear();
                    break;
                case "month":
                    gridView = generateMonth();
                    break;
                case "hour":
                    gridView = generateDay();
                    break;
                default:
                    break;
            }

            // The view grid becomes the ScrollViewer's direct child, and the tap handler depends
            // on that link when it climbs from a cell to the UserControl, so this ScrollViewer
            // must itself be set as a UserControl's Content for drilling down to work.
            scroll.Content = gridView;
            return scroll;
        }

        /// <summary>
        /// Header cells are bold green with a black border and get no tap handler, so tapping them
        /// never drills down.
        /// </summary>
        private Border GenerateHeaderBlock(string Text)
        {
            TextBlock textBlock = new TextBlock();
            Border border = new Border
            {
                BorderThickness = new Thickness() { Left = 1, Right = 1, Top = 1, Bottom = 1 },
                BorderBrush = new SolidColorBrush(Colors.Black)
            };
            textBlock.Text = Text;
            textBlock.FontSize = 14;
            textBlock.FontWeight = FontWeights.Bold;
            textBlock.Foreground = new SolidColorBrush(Colors.Green);
            textBlock.VerticalAlignment = VerticalAlignment.Center;
            border.Child = textBlock;
            return border;
        }

        private Border GenerateNormalBlock(string Text)
        {
            TextBlock textBlock = new TextBlock();
            Border border = new Border()
            {
                BorderThickness = new Thickness() { Left = 0.5, Right = 0.5, Top = 1, Bottom = 1 },
                BorderBrush = new SolidColorBrush(Colors.LightGray)
            };
            textBlock.Text = Text;
            // Every normal cell carries the view's type as its Name; TestBlock_OnTapped reads it
            // back to decide how to parse Text and what to build next.
            textBlock.Name = this.ViewType;
            textBlock.FontSize = 12;
            textBlock.FontWeight = FontWeights.Normal;
            textBlock.Foreground = new SolidColorBrush(Colors.Gray);
            textBlock.VerticalAlignment = VerticalAlignment.Center;
            // Passing true for handledEventsToo makes the handler run even when another element
            // has already marked the tap as handled.
            textBlock.AddHandler(UIElement.TappedEvent, new TappedEventHandler(TestBlock_OnTapped), true);
            border.Child = textBlock;
            return border;
        }

        /// <summary>
        /// Drills down one level by replacing the hosting UserControl's Content with a new view. It
        /// relies on the visual parent chain being TextBlock, then Border, then the view Grid (for a
        /// year cell, a year strip Grid inside it), then the ScrollViewer, then UserControl.
        /// </summary>
        private void TestBlock_OnTapped(object sender, TappedRoutedEventArgs e)
        {
            //action to do when tapped event occurs
            string[] monthsList = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            string viewType = (sender as TextBlock).Name;
            // The first Parent is the Border made by GenerateNormalBlock and its Parent is the
            // Grid the Border was added to. These direct casts throw InvalidCastException if the
            // tree has a different shape.
            Grid mainGrid = (Grid)((Border)(sender as TextBlock).Parent).Parent;
            // Year cells sit one level deeper, inside the strip from GenerateMonthGrid or
            // GenerateMonthGridy, so one more hop reaches the view grid.
            if (viewType == "year")
                mainGrid = (Grid)mainGrid.Parent;
            UserControl mainView = (UserControl)((ScrollViewer)mainGrid.Parent).Parent;
            string selectedDate = (sender as TextBlock).Text;
            // A year cell's text such as "Mar-2024" splits into "Mar" and "2024"; a month cell's
            // text such as "2024-03-05 14" is split as well, but only the year case uses the
            // parts.
            string[] sds = selectedDate.Split('-');

            switch (viewType)
            {
                case "year":
                    // Cell text is built from the same month list, so the index is found: "Mar"
                    // gives 2, plus 1 for month 3.
                    var mon = Array.IndexOf(monthsList, sds[0]) + 1;
                    // The year comes from the cell; box sizes and Axis carry over unchanged. The
                    // screen size is taken from the view grid as currently laid out rather than from
                    // the stored values.
                    Themes pv1 = new Themes(System.Convert.ToInt32(sds[1]), this.BoxSizeWidth, this.BoxSizeHeight, mainGrid.ActualWidth, mainGrid.ActualHeight, this.Axis, "month", mon, string.Empty);
                    mainView.Content = pv1.GenerateView();
                    break;
                case "month":
                    // A month cell keeps the current year and month and passes its whole text, for
                    // example "2024-03-05 14", as the selected date for the hour view.
                    Themes pv2 = new Themes(this.StartYear, this.BoxSizeWidth, this.BoxSizeHeight, mainGrid.ActualWidth, mainGrid.ActualHeight, this.Axis, "hour", Month, selectedDate);
                    mainView.Content = pv2.GenerateView();
                    break;
                // Hour-view cells, whose Name is "hour", fall here, so tapping one does nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Horizontal strip for one year used by the 'x' layout of generateYear. Its height is 20
        /// less than a box, and since it is aligned to the top of its cell it leaves a band at the
        /// bottom where generateYear places the year label.
        /// </summary>
        private Grid GenerateMonthGrid(string year)
        {
            Grid grid = new Grid();
            grid.BorderBrush = new SolidColorBrush(Colors.Black);
            grid.BorderThickness = new Thickness() { Left = 1, Right = 1, Top = 1, Bottom = 1 };
            grid.Width = this.BoxSizeWidth;
            grid.Height = this.BoxSizeHeight - 20;
            grid.HorizontalAlignment = HorizontalAlignment.Left;
            grid.VerticalAlignment = VerticalAlignment.Top;
            grid.Background = new SolidColorBrush(Colors.White);
            grid.Name = year; /*To access the year value outside*/
            for (int i = 0; i < (1); i++)
            {
                RowDefinition rowDefinition = new RowDefinition();
                rowDefinition.Height = new GridLength(this.BoxSizeHeight - 20);
                grid.RowDefinitions.Add(rowDefinition);
            }
            // The loop runs i from 0 through 12, adding thirteen columns of a twelfth of the box
            // width each; only columns 0 to 11 receive a month cell.
            for (int i = 0; i <= 12; i++)
            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(this.BoxSizeWidth / 12);
                grid.ColumnDefinitions.Add(columnDefinition);
            }

            string[] monthsList = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            for (int i = 0; i < 12; i++)
            {
                // Cell text is the month abbreviation, a hyphen and the year, e.g. "Jan-2024",
                // which the tap handler splits back apart.
                Border dummyBlock = GenerateNormalBlock(monthsList[i] + "-" + year);

                Grid.SetRow(dummyBlock, 0);
                Grid.SetColumn(dummyBlock, i);
                grid.Children.Add(dummyBlock);
            }

            return grid;
        }

        /// <summary>
        /// Vertical counterpart of GenerateMonthGrid for the non-'x' layout: twelve rows of one
        /// twelfth of the box height in a single column 20 narrower than the box, aligned right so
        /// a strip stays free on the left of the cell.
        /// </summary>
        private Grid GenerateMonthGridy(string year)
        {
            Grid grid = new Grid();
            grid.Width = this.BoxSizeWidth - 20;
            grid.Height = this.BoxSizeHeight;
            grid.HorizontalAlignment = HorizontalAlignment.Right;
            grid.VerticalAlignment = VerticalAlignment.Top;
            grid.Background = new SolidColorBrush(Colors.White);
            grid.Name = year; /*To access the year value outside*/
            for (int i = 0; i < 12; i++)
            {
                RowDefinition rowDefinition = new RowDefinition();
                rowDefinition.Height = new GridLength(this.BoxSizeHeight / 12);
                grid.RowDefinitions.Add(rowDefinition);
            }
            for (int i = 0; i < (1); i++)
            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(this.BoxSizeWidth - 20);
                grid.ColumnDefinitions.Add(columnDefinition);
            }
            string[] monthsList = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            for (int i = 0; i < 12; i++)
            {
                Border dummyBlock = GenerateNormalBlock(monthsList[i] + "-" + year);

                Grid.SetRow(dummyBlock, i);
                Grid.SetColumn(dummyBlock, 0);
                grid.Children.Add(dummyBlock);

            }

            return grid;
        }

        /// <summary>
        /// Builds the year view as a grid of year cells, each holding a twelve-month strip and a
        /// bold year label added after it, so the label draws above the strip. The number of cells
        /// comes from fitting boxes into the screen size.
        /// </summary>
        private Grid generateYear()
        {
            Grid mainGrid = new Grid();
            mainGrid.Width = this.ScreenWidth;
            mainGrid.Height = this.ScreenHeight;
            mainGrid.HorizontalAlignment = HorizontalAlignment.Left;
            mainGrid.VerticalAlignment = VerticalAlignment.Top;
            mainGrid.Background = new SolidColorBrush(Colors.White);

            if (this.Axis.Equals('x'))
            {

                //the total number of rows
                double totalRows = Math.Floor(this.ScreenWidth / this.BoxSizeWidth);

                //total row space required
                double totalRow = this.BoxSizeWidth;
                int days = 1;

                //total Column space required
                double totalColumn = this.BoxSizeHeight;
                int weeks = 0;

                // With days fixed at 1 this loop adds at most one row, and only when BoxSizeHeight
                // is less than ScreenHeight; otherwise weeks stays 0 and nothing is drawn. Despite
                // their names, weeks counts the rows added and rows counts the columns.
                for (int i = 0; i < days && totalColumn < this.ScreenHeight; i++)
                {
                    RowDefinition rowDefinition = new RowDefinition();
                    rowDefinition.Height = new GridLength(this.BoxSizeHeight);
                    mainGrid.RowDefinitions.Add(rowDefinition);
                    totalColumn = totalColumn + this.BoxSizeHeight;
                    weeks = weeks + 1;
                }

                int rows = 0;
                // Counting starts from one box already used, so a column is added while the
                // running width is still under the screen width, and totalRows also caps it.
                // Example: ScreenWidth 1000 and BoxSizeWidth 200 give totalRows 5; totalRow passes
                // at 200, 400, 600 and 800 and fails at 1000, so four columns show StartYear to
                // StartYear + 3.
                for (int i = 0; i <= totalRows && totalRow < this.ScreenWidth; i++)
                {
                    ColumnDefinition columnDefinition = new ColumnDefinition();
                    columnDefinition.Width = new GridLength(this.BoxSizeWidth);
                    mainGrid.ColumnDefinitions.Add(columnDefinition);
                    totalRow = totalRow + this.BoxSizeWidth;
                    rows = rows + 1;
                }
                for (int j = 0; j < weeks; j++)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        // Column i shows year StartYear + i, so the first column is StartYear.
                        Grid monthgrid = GenerateMonthGrid((this.StartYear + i).ToString()); /*To get the number of years in one row*/

                        Grid.SetRow(monthgrid, j);
                        Grid.SetColumn(monthgrid, i);
                        // Aligned bottom right, this label lands in the band left free by the
                        // shortened strip.
                        TextBlock textBlock = new TextBlock()
                        {
                            Text = (this.StartYear + i).ToString(),
                            FontSize = 14,
                            FontWeight = FontWeights.Bold,
                            Foreground = new SolidColorBrush(Colors.Green),
                            VerticalAlignment = VerticalAlignment.Bottom,
                            HorizontalAlignment = HorizontalAlignment.Right
                        };
                        Grid.SetRow(textBlock, j);
                        Grid.SetColumn(textBlock, i);

                        mainGrid.Children.Add(monthgrid);
                        mainGrid.Children.Add(textBlock);
                    }
                }
            }
            else
            {

                //total row space required
                double totalRow = this.BoxSizeWidth;
                int days = 1;

                //the total number of column
                double totalColumns = Math.Floor(this.ScreenHeight / this.BoxSizeHeight);

                //total Column space required
                double totalColumn = this.BoxSizeHeight;
                int weeks = 0;

                // The vertical layout uses the same counting as the horizontal one, but along the
                // height. Row j shows year StartYear + j.
                for (int i = 0; i <= totalColumns && totalColumn < this.ScreenHeight; i++)
                {
                    // Example: ScreenHeight 800 and BoxSizeHeight 150 give totalColumns 5;
                    // totalColumn passes at 150, 300, 450, 600 and 750 and fails at 900, so five
                    // rows show StartYear to StartYear + 4.
                    RowDefinition rowDefinition = new RowDefinition();
                    rowDefinition.Height = new GridLength(this.BoxSizeHeight);
                    mainGrid.RowDefinitions.Add(rowDefinition);
                    totalColumn = totalColumn + this.BoxSizeHeight;
                    weeks = weeks + 1;
                }

                int rows = 0;
                // With days fixed at 1, at most one column is added, and only when BoxSizeWidth is
                // less than ScreenWidth.
                for (int i = 0; i < days && totalRow < this.ScreenWidth; i++)
                {
                    ColumnDefinition columnDefinition = new ColumnDefinition();
                    columnDefinition.Width = new GridLength(this.BoxSizeWidth);
                    mainGrid.ColumnDefinitions.Add(columnDefinition);
                    totalRow = totalRow + this.BoxSizeWidth;
                    rows = rows + 1;
                }

                for (int j = 0; j < weeks; j++)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        Grid monthgridy = GenerateMonthGridy((this.StartYear + j).ToString()); /*To get the number of years in one row*/

                        Grid.SetRow(monthgridy, j);
                        Grid.SetColumn(monthgridy, i);

                        TextBlock textBlock = new TextBlock()
                        {
                            Text = (this.StartYear + j).ToString(),
                            FontSize = 14,
                            FontWeight = FontWeights.Bold,
                            Foreground = new SolidColorBrush(Colors.Green),
                            VerticalAlignment = VerticalAlignment.Top,
                        };
                        // The label is turned a quarter turn counterclockwise around the point 70,
                        // 70 in its own coordinates, so the year reads from bottom to top.
                        RotateTransform rotateTransform = new RotateTransform();
                        rotateTransform.Angle = -90;  // or 270
                        rotateTransform.CenterX = 70;
                        rotateTransform.CenterY = 70;
                        textBlock.RenderTransform = rotateTransform;
                        Grid.SetRow(textBlock, j);
                        Grid.SetColumn(textBlock, i);

                        mainGrid.Children.Add(monthgridy);
                        mainGrid.Children.Add(textBlock);
                    }
                }
            }

            return mainGrid;
        }

        /// <summary>
        /// Builds the month view as a table with a header row and a header column; each inner cell
        /// is one hour of one day and carries the text "yyyy-MM-dd HH" that the tap handler passes
        /// on to the hour view.
        /// </summary>
        private Grid generateMonth()
        {
            Grid mainGrid = new Grid();
            mainGrid.Width = this.ScreenWidth;
            mainGrid.Height = this.ScreenHeight;
            mainGrid.HorizontalAlignment = HorizontalAlignment.Left;
            mainGrid.VerticalAlignment = VerticalAlignment.Top;
            mainGrid.Background = new SolidColorBrush(Colors.White);
            // Throws ArgumentOutOfRangeException when Month is outside 1 to 12 or StartYear is
            // outside 1 to 9999.
            int daysInMonth = DateTime.DaysInMonth(this.StartYear, this.Month);
            if (this.Axis.Equals('x'))
            {

                //the total number of columns
                double totalRows = Math.Floor(this.ScreenWidth / this.BoxSizeWidth);

                //total row space required
                double totalRow = this.BoxSizeWidth;
                int hours = 24;

                //total Column space required
                double totalColumn = this.BoxSizeHeight;
                int days = 0;

                // Row 0 is the header row and rows 1 to 24 are hours 0 to 23, so i running from 0
                // through 24 allows up to 25 rows, fewer if the screen height runs out first.
                // Despite its name, days counts the rows added.
                for (int i = 0; i <= hours && totalColumn < this.ScreenHeight; i++)
                {
                    RowDefinition rowDefinition = new RowDefinition();
                    rowDefinition.Height = new GridLength(this.BoxSizeHeight);
                    mainGrid.RowDefinitions.Add(rowDefinition);
                    totalColumn = totalColumn + this.BoxSizeHeight;
                    days = days + 1;
                }

                int rows = 0;
                // Columns are capped by the screen width and by the number of days in the month.
                // For example, February 2021 allows at most 28 after the header column.
                for (int i = 0; i <= totalRows && totalRow < this.ScreenWidth && i <= daysInMonth; i++)
                {
                    ColumnDefinition columnDefinition = new ColumnDefinition();
                    columnDefinition.Width = new GridLength(this.BoxSizeWidth);
                    mainGrid.ColumnDefinitions.Add(columnDefinition);
                    totalRow = totalRow + this.BoxSizeWidth;
                    rows = rows + 1;
                }
                // show hours and days
                Border headerBlock = GenerateHeaderBlock("Hours / Days");
                Grid.SetRow(headerBlock, 0);
                Grid.SetColumn(headerBlock, 0);
                mainGrid.Children.Add(headerBlock);
                // show days
                for (int i = 1; i < rows; i++)
                {
                    // Column i is day i of the month, so the header shows that date's weekday
                    // name, formatted with the current culture.
                    DateTime dummyDate = new DateTime(this.StartYear, this.Month, i);
                    var dayName = string.Format("{0:dddd}", dummyDate);

                    Border dummyBlock = GenerateHeaderBlock(dayName);

                    Grid.SetRow(dummyBlock, 0);
                    Grid.SetColumn(dummyBlock, i);
                    mainGrid.Children.Add(dummyBlock);
                }
                // show hours: row j is hour j - 1
                for (int j = 1; j < days; j++)
                {
                    Border dummyBlock = GenerateHeaderBlock((j - 1).ToString());
                    Grid.SetRow(dummyBlock, j);
                    Grid.SetColumn(dummyBlock, 0);
                    mainGrid.Children.Add(dummyBlock);
                    for (int i = 1; i < rows; i++)
                    {
                        // Example: column 5 in row 15 is day 5 at hour 14, giving text such as
                        // "2024-03-05 14".
                        DateTime dummyDate = new DateTime(this.StartYear, this.Month, i, j - 1, 0, 0);
                        var dayName = string.Format("{0:yyyy-MM-dd HH}", dummyDate);

                        dummyBlock = GenerateNormalBlock(dayName);

                        Grid.SetRow(dummyBlock, j);
                        Grid.SetColumn(dummyBlock, i);
                        mainGrid.Children.Add(dummyBlock);
                    }
                }
            }
            else
            {
                //the total number of rows
                double totalRows = 24;

                //total row space required
                double totalRow = this.BoxSizeWidth;

                //the total number of column
                double totalColumns = Math.Floor(this.ScreenHeight / this.BoxSizeHeight);

                //total Column space required
                double totalColumn = this.BoxSizeHeight;
                int days = 0;

                // In the vertical layout the days run down the height: row 0 is the header and
                // rows 1 to daysInMonth are days, capped by the screen height; days counts the
                // rows added.
                for (int i = 0; i <= totalColumns && totalColumn < this.ScreenHeight && i <= daysInMonth; i++)
                {
                    RowDefinition rowDefinition = new RowDefinition();
                    rowDefinition.Height = new GridLength(this.BoxSizeHeight);
                    mainGrid.RowDefinitions.Add(rowDefinition);
                    totalColumn = totalColumn + this.BoxSizeHeight;
                    days = days + 1;
                }

                int rows = 0;
                // totalRows is fixed at 24 and i runs through 24, so up to 25 columns are added:
                // the header column plus hours 0 to 23, fewer if the screen width runs out.
                for (int i = 0; i <= totalRows && totalRow < this.ScreenWidth; i++)
                {
                    ColumnDefinition columnDefinition = new ColumnDefinition();
                    columnDefinition.Width = new GridLength(this.BoxSizeWidth);
                    mainGrid.ColumnDefinitions.Add(columnDefinition);
                    totalRow = totalRow + this.BoxSizeWidth;
                    rows = rows + 1;
                }
                Border headerBlock = GenerateHeaderBlock("Days / Hours");
                Grid.SetRow(headerBlock, 0);
                Grid.SetColumn(headerBlock, 0);
                mainGrid.Children.Add(headerBlock);
                for (int i = 1; i < rows; i++)
                {
                    // Column i is labelled hour i - 1, matching the hour used for the cells below
                    // it.
                    headerBlock = GenerateHeaderBlock((i - 1).ToString());
                    Grid.SetRow(headerBlock, 0);
                    Grid.SetColumn(headerBlock, i);
                    mainGrid.Children.Add(headerBlock);

                }
                // show days
                for (int j = 1; j < days; j++)
                {
                    DateTime dummyDate = new DateTime(this.StartYear, this.Month, j);
                    var dayName = string.Format("{0:dddd}", dummyDate);

                    headerBlock = GenerateHeaderBlock(dayName);

                    Grid.SetRow(headerBlock, j);
                    Grid.SetColumn(headerBlock, 0);
                    mainGrid.Children.Add(headerBlock);
                    for (int i = 1; i < rows; i++)
                    {
                        // Row j is day j and column i is hour i - 1, so row 5, column 15 gives
                        // text such as "2024-03-05 14".
                        dummyDate = new DateTime(this.StartYear, this.Month, j, i - 1, 0, 0);
                        dayName = string.Format("{0:yyyy-MM-dd HH}", dummyDate);

                        headerBlock = GenerateNormalBlock(dayName);

                        Grid.SetRow(headerBlock, j);
                        Grid.SetColumn(headerBlock, i);
                        mainGrid.Children.Add(headerBlock);
                    }
                }
            }
            return mainGrid;
        }

        /// <summary>
        /// Builds the hour view for SelectedDate: row j is minute j and column i is second i of
        /// that hour, each cell labelled "yyyy-MM-dd HH:mm:ss". There are no header cells and,
        /// unlike the other views, both loops stop before 60, so each axis holds at most 60 boxes.
        /// </summary>
        private Grid generateDay()
        {
            Grid mainGrid = new Grid();
            mainGrid.Width = this.ScreenWidth;
            mainGrid.Height = this.ScreenHeight;
            mainGrid.HorizontalAlignment = HorizontalAlignment.Left;
            mainGrid.VerticalAlignment = VerticalAlignment.Top;
            mainGrid.Background = new SolidColorBrush(Colors.White);

            // "2024-03-05 14" splits on '-' into "2024", "03" and "05 14", and the last part
            // splits on the space into day "05" and hour "14". Text of another shape throws when
            // these arrays are indexed or their parts converted below.
            string[] dst = this.SelectedDate.Split('-');
            string[] hrs = dst[2].Split(' ');

            //the total number of columns
            double totalRows = 60;

            //total row space required
            double totalRow = this.BoxSizeWidth;
            int minutes = 60;

            //total Column space required
            double totalColumn = this.BoxSizeHeight;
            int seconds = 0;

            //generate column space first
            for (int i = 0; i < minutes && totalColumn < this.ScreenHeight; i++)
            {
                // Despite the names, seconds counts the rows added, each one a minute, and minutes
                // is the cap of 60 rows.
                RowDefinition rowDefinition = new RowDefinition();
                rowDefinition.Height = new GridLength(this.BoxSizeHeight);
                mainGrid.RowDefinitions.Add(rowDefinition);
                totalColumn = totalColumn + this.BoxSizeHeight;
                seconds = seconds + 1;
            }

            //generate row space
            int rows = 0;
            // Columns are seconds, capped at 60 and by the screen width, counted from one box
            // already used as in the other views.
            for (int i = 0; i < totalRows && totalRow < this.ScreenWidth; i++)
            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(this.BoxSizeWidth);
                mainGrid.ColumnDefinitions.Add(columnDefinition);
                totalRow = totalRow + this.BoxSizeWidth;
                rows = rows + 1;
            }

            int yr = System.Convert.ToInt32(dst[0]);
            int mh = System.Convert.ToInt32(dst[1]);
            int dy = System.Convert.ToInt32(hrs[0]);
            int hr = System.Convert.ToInt32(hrs[1]);
            for (int j = 0; j < seconds; j++)
            {
                for (int i = 0; i < rows; i++)
                {
                    // Minute j and second i stay below 60 because both loops stop there, so these
                    // two arguments are always in range.
                    DateTime dummyDate = new DateTime(yr, mh, dy, hr, j, i);
                    var dayName = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dummyDate);

                    // These cells get Name "hour" from ViewType, which the tap handler's switch
                    // does not act on.
                    Border dummyBlock = GenerateNormalBlock(dayName);

                    Grid.SetRow(dummyBlock, j);
                    Grid.SetColumn(dummyBlock, i);
                    mainGrid.Children.Add(dummyBlock);
                }
            }
            return mainGrid;
        }
    }
}
