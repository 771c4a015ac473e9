/*
 * Tests the year, month and hour views of Themes and PersonalThemes by hosting each in a
 * UserControl, flattening its grid with Host.Lines into one " | "-joined string per grid row, and
 * comparing those strings. A tap goes through the stub's RaiseTapped, which calls each handler the
 * view registered for TappedEvent; the test then reads host.Content again to see what the view put
 * there. The last test fills both stub resource tables and checks which one FindResource answers
 * from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace Zennovik.TimeLine.Tests
{
    /// <summary>Each view is hosted in a UserControl, as an app hosts it, and tapped through the stand-in.</summary>
    public class TimeLineTests
    {
        static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        /// <summary>
        /// Builds the view for start year 2021 and puts it in a fresh UserControl; month and date
        /// default to 0 and the empty string, which the year-level tests pass unchanged.
        /// </summary>
        static UserControl Hosted(bool personal, char axis, string level, double boxWidth, double boxHeight,
            double screenWidth, double screenHeight, int month = 0, string date = "")
        {
            var host = new UserControl();
            host.Content = personal
                ? new PersonalThemes(2021, boxWidth, boxHeight, screenWidth, screenHeight, axis, level, month, date).GenerateView()
                : new Themes(2021, boxWidth, boxHeight, screenWidth, screenHeight, axis, level, month, date).GenerateView();
            return host;
        }

        /// <summary>
        /// Host.View takes the first grid in a pre-order walk, so for PersonalThemes it reads the
        /// grid inside the ScrollViewer.
        /// </summary>
        static List<string> Lines(UserControl host) => Host.Lines(Host.View(host));

        /// <summary>
        /// Expected header or data row: the header text, then one cell per month; for example,
        /// Row("2021", m =&gt; m + "-2021") gives "2021 | Jan-2021 | ... | Dec-2021".
        /// </summary>
        static string Row(string header, Func<string, string> cell) => string.Join(" | ", Months.Select(cell).Prepend(header));

        /// <summary>
        /// Expected text of a nested grid holding one year's twelve month cells, bracketed as
        /// Host.Text writes it: " | " when the cells share a row, "; " when each has its own row.
        /// </summary>
        static string Strip(string separator, int year) => "[" + string.Join(separator, Months.Select(month => $"{month}-{year}")) + "]";

        [Fact]
        public void ThemesYearViewOnTheYAxisHasMonthColumnsAndAYearARowAsTheScreenHolds()
        {
            // The header column plus twelve month columns of 100 need 1300 of the 1400 width.
            var lines = Lines(Hosted(false, 'y', "year", 100, 30, 1400, 600));

            Assert.Equal(Row("Years\\ Months", month => month), lines[0]);
            Assert.Equal(Row("2021", month => month + "-2021"), lines[1]);
            // 600 high holds 19 rows of 30 below the running-total rule: the header and 18 years.
            Assert.Equal(19, lines.Count);
            Assert.StartsWith("2038 | Jan-2038", lines[18]);
        }

        [Fact]
        public void ThemesYearViewOnTheXAxisHasMonthRowsAndAYearAColumn()
        {
            var lines = Lines(Hosted(false, 'x', "year", 100, 30, 800, 600));

            // Months are rows on this axis, so there are twelve lines; at 800 wide each line shows
            // the month header and six years, 2021 to 2026.
            Assert.Equal(12, lines.Count);
            Assert.Equal("Jan | Jan-2021 | Jan-2022 | Jan-2023 | Jan-2024 | Jan-2025 | Jan-2026", lines[0]);
            Assert.Equal("Dec | Dec-2021 | Dec-2022 | Dec-2023 | Dec-2024 | Dec-2025 | Dec-2026", lines[11]);
        }

        [Theory]
        [InlineData(false, 'x')]
        [InlineData(false, 'y')]
        [InlineData(true, 'x')]
        [InlineData(true, 'y')]
        public void MonthViewShowsHoursZeroToTwentyThreeAndEveryDayOfTheMonth(bool personal, char axis)
        {
            // 40 boxes each way: room for more than 24 hours and more than 31 days.
            var march = Lines(Hosted(personal, axis, "month", 40, 20, 1600, 800, 3));
            // Drops the header line, then each line's first cell (its row header), leaving only
            // the day-hour cells.
            var cells = march.Skip(1).SelectMany(line => line.Split(" | ").Skip(1)).ToList();

            // 31 days × 24 hours = 744 cells.
            Assert.Equal(31 * 24, cells.Count);
            // Min and Max compare strings, and the zero-padded fields make string order the same
            // as time order.
            Assert.Equal("2021-03-01 00", cells.Min());
            Assert.Equal("2021-03-31 23", cells.Max());
            // Each hour header names the hour of its row's (x) or column's (y) cells; day headers are weekdays.
            var headers = march[0].Split(" | ");
            foreach (var parts in march.Skip(1).Select(line => line.Split(" | ")))
            {
                for (int k = 1; k < parts.Length; k++)
                {
                    // On x the hour is the row header parts[0]; on y it is the column header
                    // headers[k]. Parsing and reformatting turn a header of "5" into the suffix "
                    // 05".
                    Assert.EndsWith(" " + int.Parse(axis == 'x' ? parts[0] : headers[k]).ToString("00"), parts[k]);
                }
            }
            // Formatted with the current culture, as the view's day header is expected to be.
            Assert.Equal(new DateTime(2021, 3, 1).ToString("dddd"), axis == 'x' ? headers[1] : march[1].Split(" | ")[0]);

            var february = Lines(Hosted(personal, axis, "month", 40, 20, 1600, 800, 2));
            // 2021 is not a leap year, so February's last cell is hour 23 of the 28th.
            Assert.Equal("2021-02-28 23", february.Skip(1).SelectMany(line => line.Split(" | ").Skip(1)).Max());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void HourViewShowsMinuteRowsAgainstSecondColumnsOfTheSelectedHour(bool personal)
        {
            // Boxes of 10 in 1000 leave room for 60 minute rows and 60 second columns; the date
            // string picks the hour.
            var lines = Lines(Hosted(personal, 'x', "hour", 10, 10, 1000, 1000, 3, "2021-03-05 05"));

            Assert.Equal(60, lines.Count);
            Assert.StartsWith("2021-03-05 05:00:00 | 2021-03-05 05:00:01 |", lines[0]);
            Assert.EndsWith("| 2021-03-05 05:59:59", lines[59]);
        }

        [Theory]
        [InlineData(false, 'x')]
        [InlineData(false, 'y')]
        [InlineData(true, 'x')]
        [InlineData(true, 'y')]
        public void DrillDownGoesFromAYearCellToItsMonthThenToAnHourInAThemesView(bool personal, char axis)
        {
            var host = Hosted(personal, axis, "year", 100, 30, 800, 600);

            Host.Find(host, "Mar-2022").RaiseTapped();
            var monthView = Assert.IsType<Grid>(host.Content);
            // Sized from the whole view grid, not from a PersonalThemes year strip.
            Assert.Equal((800, 600), (monthView.Width, monthView.Height));
            // The 2022 cell is present and the 2021 one is absent, so the month view takes its
            // year from the tapped cell, not from the start year.
            Assert.NotNull(Host.Find(host, "2022-03-05 05"));
            Assert.Null(Host.Find(host, "2021-03-05 05"));

            Host.Find(host, "2022-03-05 05").RaiseTapped();
            var hourView = host.Content;
            Assert.NotNull(Host.Find(host, "2022-03-05 05:00:00"));

            Host.Find(host, "2022-03-05 05:00:00").RaiseTapped();
            // A tap on an hour-view cell leaves the same object in host.Content.
            Assert.Same(hourView, host.Content);
        }

        [Fact]
        public void PersonalThemesYearViewShowsYearStripsFromStartYearInAScrollViewer()
        {
            var x = Hosted(true, 'x', "year", 100, 30, 800, 600);
            var y = Hosted(true, 'y', "year", 100, 30, 800, 600);

            // PersonalThemes wraps its grid in a ScrollViewer; Host.View still finds the grid
            // below it.
            Assert.IsType<ScrollViewer>(x.Content);
            // On x all year strips share one row, so there is a single line: each strip's nested
            // grid is followed by its year label, from 2021 to 2027.
            var row = Lines(x).Single();
            Assert.StartsWith(Strip(" | ", 2021) + " | 2021 | [Jan-2022", row);
            Assert.EndsWith("Dec-2027] | 2027", row);

            var column = Lines(y);
            Assert.Equal(Strip("; ", 2021) + " | 2021", column[0]);
            // 19 lines, as in the Themes y-axis test with the same 600 height and boxes 30 high.
            Assert.Equal(19, column.Count);
        }

        [Fact]
        public void PersonalThemesMonthCellOpensItsHourAndAnHourCellChangesNothing()
        {
            var month = Hosted(true, 'x', "month", 100, 30, 800, 600, 3);
            // The tap opens that cell's hour inside the same host.
            Host.Find(month, "2021-03-05 05").RaiseTapped();
            Assert.NotNull(Host.Find(month, "2021-03-05 05:00:00"));

            var hour = Hosted(true, 'x', "hour", 100, 30, 800, 600, 3, "2021-03-05 05");
            var view = hour.Content;
            Host.Find(hour, "2021-03-05 05:00:00").RaiseTapped();
            Assert.Same(view, hour.Content);
        }

        [Fact]
        public void AnUnknownLevelGivesAnEmptyGrid()
        {
            // The "week" level gives an empty grid: directly in host.Content for Themes, and
            // inside the ScrollViewer for PersonalThemes.
            var themes = Assert.IsType<Grid>(Hosted(false, 'x', "week", 100, 30, 800, 600).Content);
            var personal = Assert.IsType<ScrollViewer>(Hosted(true, 'x', "week", 100, 30, 800, 600).Content);

            Assert.Empty(themes.Children);
            Assert.Empty(Assert.IsType<Grid>(personal.Content).Children);
        }

        [Fact]
        public void FindResourceTakesUnoUIFirstThenTheToolkitElseNull()
        {
            // These stub tables are static, so the entries stay for the rest of the test run.
            Uno.UI.GlobalStaticResources.Resources["TimeLineBoth"] = "ui";
            Uno.UI.Toolkit.GlobalStaticResources.Resources["TimeLineBoth"] = "toolkit";
            Uno.UI.Toolkit.GlobalStaticResources.Resources["TimeLineToolkit"] = "toolkit only";

            Assert.Equal("ui", GlobalStaticResources.FindResource("TimeLineBoth"));
            Assert.Equal("toolkit only", GlobalStaticResources.FindResource("TimeLineToolkit"));
            Assert.Null(GlobalStaticResources.FindResource("TimeLineNeither"));
        }
    }
}
