/*
 * Drives the real ChartForm as its caller and its user do: the public calls, and the form's own
 * controls found by name for typing, clicking and reading the limit panel. The tests run one at a
 * time, as WinForms needs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DSCTool;
using Xunit;
using ZedGraph;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DSCTool.Tests
{
    /// <summary>
    /// xUnit builds a new instance of this class for each test and calls Dispose after it, so every
    /// test starts with a fresh form holding limit 15.0 and no points, and no test sees another's
    /// state.
    /// </summary>
    public class ChartFormTests : IDisposable
    {
        /// <summary>
        /// The form's within-limit panel colour. The tests compare colours through ToArgb because
        /// Color equality also weighs whether a colour is a named one, so Color.Red would not equal
        /// an unnamed red with the same channels.
        /// </summary>
        static readonly Color Green = Color.FromArgb(0, 192, 0);
        /// <summary>
        /// The unit name, unit and limit here are what the other tests expect back as "Unit A
        /// Chart", "Mass Lost (g)" and "15.0".
        /// </summary>
        readonly ChartForm form = new ChartForm("Unit A", "g", 15.0);

        /// <summary>
        /// DoEvents after Show lets the form finish creating and laying out its controls before any
        /// test searches or resizes them.
        /// </summary>
        public ChartFormTests()
        {
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Searches all nested controls by name. If the name is absent, indexing [0] throws and the
        /// test fails at once.
        /// </summary>
        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Takes the panel's first child as its ZedGraphControl.
        /// </summary>
        ZedGraphControl Graph(string panelName)
        {
            return (ZedGraphControl)Find<Panel>(panelName).Controls[0];
        }

        /// <summary>
        /// These properties look the controls up again on every read, so they always report the
        /// form's current panes and colour.
        /// </summary>
        GraphPane Top { get { return Graph("panelChart").GraphPane; } }
        GraphPane Bottom { get { return Graph("panelChart2").GraphPane; } }
        Color Panel { get { return Find<Panel>("panelLimitReached").BackColor; } }

        /// <summary>
        /// Setting Text raises the box's change event, so the form takes in the new limit before
        /// this returns, as the following asserts need.
        /// </summary>
        void TypeLimit(string text)
        {
            Find<TextBox>("tbLimits").Text = text;
        }

        [Fact]
        public void OpensWithTitleLabelsLimitAndCharts()
        {
            Assert.False(form.isClosed);
            Assert.Equal("Unit A Chart", form.Text);
            Assert.Equal("Mass Lost (g)", Find<TextBox>("tbCurve1").Text);
            Assert.Equal("15.0", Find<TextBox>("tbLimits").Text);
            Assert.StartsWith("Test Start: ", Top.Title.Text);
            Assert.Equal(new[] { "Mass Lost (g)", "kWatts", "Not used" },
                new[] { Top.CurveList[0].Label.Text, Top.CurveList[1].Label.Text, Top.CurveList[2].Label.Text });
            Assert.False(Top.CurveList[2].IsVisible);
            Assert.Equal("Last 400 measurements", Bottom.Title.Text);
            Assert.Equal(-15.0, Bottom.YAxis.Scale.Min);
            Assert.Equal(15.0, Bottom.YAxis.Scale.Max);
        }

        /// <summary>
        /// The second call must replace "Unit B", not build on it, giving "Unit C Chart" rather
        /// than a doubled prefix.
        /// </summary>
        [Fact]
        public void UpdateFormTitleSwapsOnlyThePrefix()
        {
            form.updateFormTitle("Unit B");
            form.updateFormTitle("Unit C");
            Assert.Equal("Unit C Chart", form.Text);
        }

        /// <summary>
        /// Without a unit name, resetCharts keeps the old title. The start time is shown as
        /// day-month-year, then hours, minutes and seconds.
        /// </summary>
        [Fact]
        public void ResetChartsEmptiesBothChartsAndRetitles()
        {
            DateTime start = new DateTime(2026, 1, 2, 10, 20, 30);
            form.addMeasurementChartValue(1, 2, 3, start);
            form.addDataChartValue(1, start);

            form.resetCharts(start);
            Assert.Equal("Test Start: 02-Jan-2026, 10:20:30", Top.Title.Text);
            Assert.Equal(0, Top.CurveList[0].Points.Count);
            Assert.Equal(0, Bottom.CurveList[0].Points.Count);
            Assert.Equal("Unit A Chart", form.Text);

            form.addDataChartValue(1, start);
            form.resetCharts(start.AddHours(1), "Unit B");
            Assert.Equal("Unit B Chart", form.Text);
            Assert.Equal("Test Start: 02-Jan-2026, 11:20:30", Top.Title.Text);
            Assert.Equal(0, Bottom.CurveList[0].Points.Count);
        }

        /// <summary>
        /// For the second point, i + 4.5 yields 4.5, 5.5 and 6.5 for curves 1, 2 and 3. X is the
        /// time as a ZedGraph XDate number.
        /// </summary>
        [Fact]
        public void AddMeasurementPlotsOnePointOnEachTopCurve()
        {
            DateTime time = new DateTime(2026, 1, 2, 10, 20, 30);
            form.addMeasurementChartValue(1.5, 2.5, 3.5, time);
            form.addMeasurementChartValue(4.5, 5.5, 6.5, time.AddSeconds(1));

            for(int i = 0; i < 3; i++)
            {
                IPointList points = Top.CurveList[i].Points;
                Assert.Equal(2, points.Count);
                Assert.Equal(i + 4.5, points[1].Y);
                Assert.Equal(new XDate(time.AddSeconds(1)).XLDate, points[1].X);
            }
            // The tag pads the value to two digits before the point: 1.5 becomes "01.50".
            Assert.Equal("Mass Lost (g): 01.50 | 02-Jan-2026 10:20:30", ((PointPair)Top.CurveList[0].Points[0]).Tag);
        }

        /// <summary>
        /// The limit test is strict. A deviation of exactly ±15.0 stays green, while 15.01 in
        /// either direction turns the panel red. Each call adds a point, hence 4 at the end.
        /// </summary>
        [Fact]
        public void AddDataJudgesTheNewestDeviationWithStrictLimits()
        {
            Action<double, Color> check = (value, colour) =>
            {
                form.addDataChartValue(value, DateTime.Now);
                Assert.Equal(colour.ToArgb(), Panel.ToArgb());
            };
            check(15.01, Color.Red);
            check(15.0, Green);
            check(-15.01, Color.Red);
            check(-15.0, Green);
            Assert.Equal(4, Bottom.CurveList[0].Points.Count);
        }

        /// <summary>
        /// Once the limit is 7.5, a new value of 8 is beyond it.
        /// </summary>
        [Fact]
        public void TypingChangesTheLimitAndTheBottomScale()
        {
            TypeLimit("20");
            Assert.Equal(20.0, form.getChartHighLimit());
            Assert.Equal(-20.0, Bottom.YAxis.Scale.Min);
            Assert.Equal(20.0, Bottom.YAxis.Scale.Max);

            TypeLimit("7.5");
            Assert.Equal(7.5, form.getChartHighLimit());
            form.addDataChartValue(8, DateTime.Now);
            Assert.Equal(Color.Red.ToArgb(), Panel.ToArgb());

            // A negative number gives the same band as its size.
            TypeLimit("-20");
            Assert.Equal(-20.0, Bottom.YAxis.Scale.Min);
            Assert.Equal(20.0, Bottom.YAxis.Scale.Max);
            // With the band at ±20, the held value 8 is inside it again, so the panel goes back to
            // green.
            Assert.Equal(Green.ToArgb(), Panel.ToArgb());
        }

        /// <summary>
        /// "abc" makes the form open a modal box titled "Error", and TypeLimit blocks until that
        /// box is closed. The WinForms timer ticks inside the box's message loop on this same
        /// thread, finds the box and closes it. Without it the test would hang.
        /// </summary>
        [Fact]
        public void ALimitThatIsNoNumberShowsTheErrorAndKeepsTheOldLimit()
        {
            bool errorShown = false;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach(Form open in Application.OpenForms)
                {
                    if(open.Text == "Error")
                    {
                        errorShown = true;
                        open.Close();
                        return;
                    }
                }
            };
            closer.Start();
            // The old limit must survive the failed parse, checked both through the getter and
            // through the bottom scale.
            TypeLimit("abc");
            closer.Stop();

            Assert.True(errorShown);
            Assert.Equal(15.0, form.getChartHighLimit());
            Assert.Equal(15.0, Bottom.YAxis.Scale.Max);
        }

        /// <summary>
        /// Of the points 20 and 3, only the newest, 3, is judged on adding, so the panel is green.
        /// A limit change judges every held point: at 10 the held 20 goes red, and at 25 all are
        /// inside.
        /// </summary>
        [Fact]
        public void ALimitChangeJudgesEveryHeldPointAgain()
        {
            form.addDataChartValue(20, DateTime.Now);
            form.addDataChartValue(3, DateTime.Now);
            Assert.Equal(Green.ToArgb(), Panel.ToArgb());

            TypeLimit("10");
            Assert.Equal(Color.Red.ToArgb(), Panel.ToArgb());
            TypeLimit("25");
            Assert.Equal(Green.ToArgb(), Panel.ToArgb());

            // Adding judges only the newest point; Set judges again all that is held.
            form.addDataChartValue(30, DateTime.Now);
            form.addDataChartValue(3, DateTime.Now);
            Assert.Equal(Green.ToArgb(), Panel.ToArgb());
            // Set judges every held point again, so 30, which is beyond 25, turns the panel red
            // even though the newest point, 3, is inside.
            Find<Button>("btnSet").PerformClick();
            Assert.Equal(Color.Red.ToArgb(), Panel.ToArgb());
        }

        /// <summary>
        /// The bottom axis title is "Delta " followed by the curve 1 label.
        /// </summary>
        [Fact]
        public void UpdateLabelsRenamesLegendAxesAndBottomTitle()
        {
            Find<TextBox>("tbCurve1").Text = "Weight";
            Find<TextBox>("tbCurve2").Text = "Power";
            Find<TextBox>("tbCurve3").Text = "Heat";
            Find<Button>("btnUpdate").PerformClick();

            Assert.Equal("Weight", Top.CurveList[0].Label.Text);
            Assert.Equal("Weight", Top.YAxis.Title.Text);
            Assert.Equal("Power", Top.CurveList[1].Label.Text);
            Assert.Equal("Power", Top.Y2Axis.Title.Text);
            Assert.Equal("Heat", Top.CurveList[2].Label.Text);
            Assert.Equal("Heat", Top.YAxisList[1].Title.Text);
            Assert.Equal("Heat", Find<CheckBox>("cbShowCurve3").Text);
            Assert.Equal("Delta Weight", Bottom.YAxis.Title.Text);
        }

        /// <summary>
        /// Curve 3 uses the second Y axis in YAxisList, and the checkbox toggles the curve and that
        /// axis together.
        /// </summary>
        [Fact]
        public void Curve3CheckboxShowsAndHidesTheCurveAndItsAxis()
        {
            CheckBox show = Find<CheckBox>("cbShowCurve3");
            show.Checked = true;
            Assert.True(Top.CurveList[2].IsVisible);
            Assert.True(Top.YAxisList[1].IsVisible);

            show.Checked = false;
            Assert.False(Top.CurveList[2].IsVisible);
            Assert.False(Top.YAxisList[1].IsVisible);
        }

        /// <summary>
        /// DoEvents lets the resize and splitter events run before the sizes are read. Moving the
        /// splitter up by 100 pixels changes the bottom panel's size, and each chart must still
        /// match its own panel.
        /// </summary>
        [Fact]
        public void ChartsFollowTheirPanelsOnResizeAndSplitterMove()
        {
            form.Size = new Size(900, 700);
            Application.DoEvents();
            Assert.Equal(Find<Panel>("panelChart").Size, Graph("panelChart").Size);
            Assert.Equal(Find<Panel>("panelChart2").Size, Graph("panelChart2").Size);

            Size before = Graph("panelChart2").Size;
            Find<SplitContainer>("splitChartContainer").SplitterDistance -= 100;
            Application.DoEvents();
            Assert.NotEqual(before, Graph("panelChart2").Size);
            Assert.Equal(Find<Panel>("panelChart").Size, Graph("panelChart").Size);
            Assert.Equal(Find<Panel>("panelChart2").Size, Graph("panelChart2").Size);
        }

        /// <summary>
        /// isClosed is set by closing the form itself, not by Dispose.
        /// </summary>
        [Fact]
        public void ClosingSetsIsClosed()
        {
            form.Close();
            Assert.True(form.isClosed);
        }
    }
}
