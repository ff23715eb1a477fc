/*
 * Shows live instrument results in two ZedGraph charts and flags when the latest deviation goes
 * outside a symmetric plus/minus limit. The two chart controls are created in the Load handler,
 * styled by initCharts and filled with fresh curves by resetCharts, so every other method assumes
 * Load has already run. Callers push three measurements at a time into the top chart with
 * addMeasurementChartValue, and deviations into the bottom chart with addDataChartValue. The add,
 * label-update and visibility methods find curves by their position in CurveList, in the order
 * resetCharts adds them. highLimit and lowLimit are shared by the bottom chart's fixed Y scale and
 * the red/green panel check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace DSCTool
{
    /// <summary>
    /// Contains 2 charts, repesenting real-time results acquired from a measurment device.
    /// Top chart can display 3 curves. 
    /// Bottom chart shows curve 1 and its max/min deviation from initial value.
    /// </summary>
    public partial class ChartForm : Form
    {
        /// <summary>
        /// Starts true and becomes false only at the end of Load's setup, and FormClosing sets it
        /// back, so a caller can poll it before pushing data into the charts.
        /// </summary>
        public bool isClosed = true;

        /// <summary>
        /// initCharts passes this default to resetCharts, and resetCharts replaces it with the
        /// given test start time used in the top chart title.
        /// </summary>
        DateTime startTime = DateTime.Now;
        /// <summary>
        /// Holds a space plus the designer title, so the prefix can be swapped repeatedly without
        /// titles piling up; with prefix "Unit A" the title reads "Unit A Chart".
        /// </summary>
        string currentFormTitle = "";

        /// <summary>
        /// These labels feed the axis titles, the legend and the hover text of every new point; the
        /// constructor appends the units to curve 1, so units "g" gives "Mass Lost (g)".
        /// </summary>
        string labelCurve1 = "Mass Lost";
        string labelCurve2 = "kWatts";
        string labelCurve3 = "Not used";
		
		/// <summary>
		/// lowLimit is always set to the negative of highLimit, in the constructor and in
		/// newChartLimits, so the band stays symmetric around zero.
		/// </summary>
		double lowLimit = -15.0;
		double highLimit = +15.0;
        /// <summary>
        /// Capacity of each top-chart rolling list; once a list is full, each new point replaces
        /// the oldest one.
        /// </summary>
        readonly int startResultsSize = 10000;
        /// <summary>
        /// Capacity of the bottom chart's rolling list, also printed in that chart's title, so the
        /// title always matches the number of points kept.
        /// </summary>
        readonly int startDataSize = 400;

        /// <summary>
        /// Display form containing 2 charts representing real-time results acquired from a measurment device.
        /// Top chart can display 3 curves. 
        /// Bottom chart shows curve 1 and its max/min deviation from initial value.
        /// </summary>
        /// <param name="prependFormTitle">Added to form title (along with " " + this.Text)</param>
        /// <param name="units">Units for results curve 1</param>
        /// <param name="chartHighLimit">Max/min deviation for the upper portion of the results chart</param>
        public ChartForm(string prependFormTitle, string units, double chartHighLimit)
        {
            // InitializeComponent sets the designer title first, and the next line captures that
            // title before the prefix is added.
            InitializeComponent();
            currentFormTitle = " " + this.Text;
            this.Text = prependFormTitle + currentFormTitle;
            labelCurve1 += " (" + units + ")";
			// One value sets both bounds; a limit of 15 gives a band from -15 to +15.
			highLimit = chartHighLimit;
			lowLimit = -highLimit;
        }
        //--------------------------------------------------------------
        public void updateFormTitle(string prependFormTitle)
        {
            // Only the prefix changes, and the captured designer title stays as the suffix.
            this.Text = prependFormTitle + currentFormTitle;
        }
        //--------------------------------------------------------------
        private void initCharts()
        {
            // Results chart on the top showing 1, 2 or 3 lines
            resultsGraph.GraphPane = new GraphPane();
            // Runs only from Load, after resultsGraph and dataGraph have been created and placed
            // in their panels.
            GraphPane pane = resultsGraph.GraphPane;
            // create titles and lables
            pane.Title.FontSpec.IsItalic = true;
            pane.Title.FontSpec.FontColor = Color.LightGray;
            pane.Title.Text = "";

            pane.Legend.Fill = new Fill(Color.Black);

            // create x-axis label
            Color axisColor = Color.LightGray;
            // X values are XDate day numbers built from DateTime in the add methods, and the Date
            // axis shows them as times.
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Title.Text = "Time";
            pane.XAxis.MajorGrid.IsVisible = true; // vertical grid lines
            pane.XAxis.MajorGrid.Color = axisColor;
            pane.XAxis.Color = axisColor;
            pane.XAxis.Scale.FontSpec.FontColor = axisColor;
            pane.XAxis.Title.FontSpec.FontColor = axisColor;
            pane.XAxis.MajorTic.Color = axisColor;
            pane.XAxis.MinorTic.Color = axisColor;
            pane.XAxis.MajorTic.IsOpposite = false;
            pane.XAxis.MinorTic.IsOpposite = false;

            // y-axis 
            axisColor = Color.Red;
            pane.YAxis.MajorGrid.IsVisible = true; // horizontal grid lines
            pane.YAxis.MajorGrid.Color = Color.LightGray;
            pane.YAxis.Title.Text = labelCurve1;
            pane.YAxis.Scale.Align = AlignP.Inside;
            pane.YAxis.Scale.FontSpec.FontColor = axisColor;
            pane.YAxis.Title.FontSpec.FontColor = axisColor;
            pane.YAxis.Color = axisColor;
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;
            pane.YAxis.MajorTic.Color = axisColor;
            pane.YAxis.MinorTic.Color = axisColor;

            // Y2 axis
            axisColor = Color.FromArgb(0, 96, 255);
            // Curve 2 sets IsY2Axis in resetCharts, so it is scaled on this right-hand axis,
            // independently of curve 1.
            pane.Y2Axis.Title.Text = labelCurve2;
            pane.Y2Axis.IsVisible = true; // Allow Y2 axis to be seen
            pane.Y2Axis.Scale.Align = AlignP.Inside;
            pane.Y2Axis.Scale.FontSpec.FontColor = axisColor;
            pane.Y2Axis.Title.FontSpec.FontColor = axisColor;
            pane.Y2Axis.Color = axisColor;
            pane.Y2Axis.MajorTic.IsOpposite = false;
            pane.Y2Axis.MinorTic.IsOpposite = false;
            pane.Y2Axis.MajorTic.Color = axisColor;
            pane.Y2Axis.MinorTic.Color = axisColor;
            pane.Y2Axis.MajorTic.IsInside = false;
            pane.Y2Axis.MinorTic.IsInside = false;

            // Add a YAxis for curve 3
            axisColor = Color.LimeGreen;
            // Added as the second entry of YAxisList, so its index is 1; curve 3 uses YAxisIndex
            // 1, and curve3VisibilityCheck and btnUpdate_Click read YAxisList[1], so adding
            // another Y axis ahead of it would move curve 3 onto the wrong axis.
            YAxis yAxis3 = new YAxis(labelCurve3);
            pane.YAxisList.Add(yAxis3);

            yAxis3.Scale.FontSpec.FontColor = axisColor;
            yAxis3.Title.FontSpec.FontColor = axisColor;
            yAxis3.Color = Color.Green;
            yAxis3.MajorTic.IsInside = false;
            yAxis3.MinorTic.IsInside = false;
            yAxis3.MajorTic.IsOpposite = false;
            yAxis3.MinorTic.IsOpposite = false;
            yAxis3.MajorTic.Color = axisColor;
            yAxis3.MinorTic.Color = axisColor;
            yAxis3.Scale.Align = AlignP.Inside;

            // Fill the pane background
            pane.Fill = new Fill(Color.Black, Color.Black, 0.0f);

            // Fill the chart background
            pane.Chart.Fill = new Fill(Color.Black, Color.Black, 0.0f);

            // Chart border
            pane.Chart.Border.Color = Color.DarkGray;


            // These functions make it easier to use the control - Start
            // Used to allow panning
            resultsGraph.IsShowHScrollBar = true;
            // Use scrollbar to control up and down
            resultsGraph.IsShowVScrollBar = true;
            // Now the graph will scale automatically only with panning and zooming
            resultsGraph.IsAutoScrollRange = true;
            // Allow some of the display to show values
            resultsGraph.IsShowPointValues = true;
            // These functions make it easier to use the control - End

            // Data chart on bottom showing deda
            dataGraph.GraphPane = new GraphPane();
            // The same local variable is reused, and from here on all settings apply to the bottom
            // chart.
            pane = dataGraph.GraphPane;
            // create titles and lables
            pane.Legend.IsVisible = false;
            pane.Title.FontSpec.IsItalic = true;
            pane.Title.FontSpec.FontColor = Color.LightGray;
            // Built from startDataSize, giving "Last 400 measurements", which matches the rolling
            // list capacity set in resetCharts.
            pane.Title.Text = String.Format("Last {0} measurements", startDataSize);

            // create x-axis label
            axisColor = Color.LightGray;
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Title.Text = "Time";
            // The time title is hidden to save height in the smaller bottom chart, while the tick
            // labels stay.
            pane.XAxis.Title.IsVisible = false;
            pane.XAxis.MajorGrid.Color = axisColor;
            pane.XAxis.Color = axisColor;
            pane.XAxis.Scale.FontSpec.FontColor = axisColor;
            pane.XAxis.Title.FontSpec.FontColor = axisColor;
            pane.XAxis.MajorTic.Color = axisColor;
            pane.XAxis.MinorTic.Color = axisColor;
            pane.XAxis.MajorTic.IsOpposite = false;
            pane.XAxis.MinorTic.IsOpposite = false;

            // y-axis 
            axisColor = Color.LightGray;
            pane.YAxis.MajorGrid.IsVisible = true; // horizontal grid lines
            pane.YAxis.MajorGrid.Color = Color.LightGray;
            pane.YAxis.Title.Text = "Delta " + labelCurve1;
            pane.YAxis.Scale.Align = AlignP.Inside;
            pane.YAxis.Scale.FontSpec.FontColor = axisColor;
            pane.YAxis.Title.FontSpec.FontColor = axisColor;
            pane.YAxis.Color = axisColor;
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;
            pane.YAxis.MajorTic.Color = axisColor;
            pane.YAxis.MinorTic.Color = axisColor;

            // Fill the pane background
            pane.Fill = new Fill(Color.Black, Color.Black, 0.0f);

            // Fill the chart background
            pane.Chart.Fill = new Fill(Color.Black, Color.Black, 0.0f);

            // Chart border
            pane.Chart.Border.Color = Color.DarkGray;


            // These functions make it easier to use the control - Start
            // Used to allow panning
            dataGraph.IsShowHScrollBar = true;
            // Use scrollbar to control up and down
            dataGraph.IsShowVScrollBar = true;
            // Now the graph will scale automatically only with panning and zooming
            dataGraph.IsAutoScrollRange = true;
            // Allow some of the display to show values
            dataGraph.IsShowPointValues = true;
            // These functions make it easier to use the control - End

            // setup the curves, default title, etc.
            resetCharts(startTime);

        }
        //--------------------------------------------------------------
        public void resetCharts(DateTime startingTime, string prependTitle)
        {
            // Updates the title prefix and then does the same reset as the one-argument overload.
            this.Text = prependTitle + currentFormTitle; // add prepend text, plus context space
            resetCharts(startingTime);
        }
        //--------------------------------------------------------------
        public void resetCharts(DateTime startingTime)
        {
            startTime = startingTime;

            // Upper display has 3 curves
            GraphPane pane = resultsGraph.GraphPane;

            // Clearing the curves and creating new rolling lists below throws away every earlier
            // point, so a reset starts both charts empty.
            pane.CurveList.Clear();

            // The format gives day, short month name, four-digit year and 24-hour time.
            pane.Title.Text = "Test Start: " + String.Format("{0:dd-MMM-yyyy, HH:mm:ss}", startTime);

            // setup the upper display
            RollingPointPairList list = new RollingPointPairList(startResultsSize);
            // Curves must be added in this order, because index 0 is curve 1, index 1 is curve 2
            // and index 2 is curve 3 for every method that reads CurveList.
            LineItem curve = pane.AddCurve(labelCurve1, list, Color.Red, SymbolType.Circle);
            curve.Symbol.Size = 5F;
            curve.Symbol.Fill = new Fill(Color.Red);
            curve.Line.IsAntiAlias = true;
            curve.Line.Width = 1.0F;
            curve.YAxisIndex = 0;
            curve.Label.FontSpec = new FontSpec();
            curve.Label.FontSpec.FontColor = Color.LightGray;
            curve.Label.FontSpec.Fill.Color = Color.Black;

            list = new RollingPointPairList(startResultsSize);
            // SymbolType.None draws curve 2 as a line only, so the symbol size and fill below do
            // not show.
            curve = pane.AddCurve(labelCurve2, list, Color.FromArgb(0, 96, 255), SymbolType.None);
            curve.Symbol.Size = 5F;
            curve.Symbol.Fill = new Fill(Color.FromArgb(0, 96, 255));
            curve.Line.IsAntiAlias = true;
            curve.Line.Width = 1.0F;
            curve.IsY2Axis = true; // display curve 2 on second axis
            curve.Label.FontSpec = new FontSpec();
            curve.Label.FontSpec.FontColor = Color.LightGray;
            curve.Label.FontSpec.Fill.Color = Color.Black;


            list = new RollingPointPairList(startResultsSize);
            curve = pane.AddCurve(labelCurve3, list, Color.LimeGreen, SymbolType.Triangle);
            curve.Symbol.Size = 5F;
            curve.Symbol.Fill = new Fill(Color.LimeGreen);
            curve.Line.IsAntiAlias = true;
            curve.Line.Width = 1.0F;
            // Index 1 is the extra axis added in initCharts; index 0 is the main left axis that
            // curve 1 uses.
            curve.YAxisIndex = 1; // Display this curve on different axis
            curve.Label.FontSpec = new FontSpec();
            curve.Label.FontSpec.FontColor = Color.LightGray;
            curve.Label.FontSpec.Fill.Color = Color.Black;

            // Applies the checkbox state without a redraw, because AxisChange and Invalidate
            // follow; the checkbox starts unchecked, so curve 3 and its axis start hidden.
            curve3VisibilityCheck(false);

            // display changes
            resultsGraph.AxisChange();
            resultsGraph.Invalidate();

            // Lower display
            pane = dataGraph.GraphPane;
            pane.CurveList.Clear();
            // setup the lower display
            list = new RollingPointPairList(startDataSize);
            // The single bottom curve has an empty label, because the legend of this chart is
            // hidden in initCharts.
            curve = pane.AddCurve("", list, Color.LimeGreen, SymbolType.Circle);
            curve.Symbol.Size = 3F;
            curve.Symbol.Fill = new Fill(Color.LimeGreen);
            curve.Line.IsAntiAlias = true;
            curve.Line.Width = 1.0F;

            // Fixing the scale at the limits keeps the band in view at the same size; points
            // beyond it lie past the plotted range, so the warning panel is what reports them.
            pane.YAxis.Scale.MinAuto = false;
            pane.YAxis.Scale.Min = lowLimit;
            pane.YAxis.Scale.MaxAuto = false;
            pane.YAxis.Scale.Max = highLimit;

            // display changes
            dataGraph.AxisChange();
            dataGraph.Invalidate();
        }
        //--------------------------------------------------------------
        /// <summary>
        /// Add data point to bottom chart showing deviation
        /// </summary>
        /// <param name="value">deviation</param>
        /// <param name="itemDateTime">Timestamp for data</param>
        public void addDataChartValue(double value, DateTime itemDateTime)
        {
            // Each guard returns without adding the point if the expected curve or an editable
            // point list is not there.
            if(dataGraph.GraphPane.CurveList.Count <= 0)
                return;

            LineItem curve = dataGraph.GraphPane.CurveList[0] as LineItem;
            if(curve == null)
                return;

            IPointListEdit points = curve.Points as IPointListEdit;
            if(points == null)
                return;

            // XDate turns the timestamp into the day number that the Date axis plots.
            double XTimer = new XDate(itemDateTime);

            // Add points
            PointPair p2 = new PointPair(XTimer, value, String.Format("{0}: {1:0,0.00} | {2:dd-MMM-yyyy HH:mm:ss}", labelCurve1, value, itemDateTime));
            // The tag is the hover text shown by IsShowPointValues; with a value of 3.25 the
            // format "0,0.00" gives "03.25", and 1234.5 gives "1,234.50".
            points.Add(p2);
            // display changes
            dataGraph.AxisChange();
            dataGraph.Invalidate();

            // Only the newest value is judged, so a single point inside the band turns the panel
            // green even while older visible points are outside it.
            checkDataPointOutsideLimits(value);
        }
        //--------------------------------------------------------------
        private void checkDataPointOutsideLimits(double value)
        {
            // The comparisons are strict, so a value equal to a limit counts as inside: with a
            // limit of 15, the value 15.0 gives green and 15.01 gives red.
            if((value > highLimit) || (value < lowLimit))
            {
                // panel red for point outside the high/low limit
                warningPanel(Color.Red);
                return;
            }

            // otherwise show green panel
            warningPanel(Color.FromArgb(0, 192, 0));
        }
        //--------------------------------------------------------------
        private void checkDataPointOutsideLimits()
        {
            // Judges every point the bottom curve still holds, not only the newest one.
            if(dataGraph.GraphPane.CurveList.Count <= 0)
                return;

            LineItem curve = dataGraph.GraphPane.CurveList[0] as LineItem;
            if(curve == null)
                return;

            IPointListEdit points = curve.Points as IPointListEdit;
            if(points == null)
                return;

            bool aPointOutsideLimits = false;

            // Stops at the first point outside the band; the panel turns green only if the whole
            // loop finds none.
            for(int x = 0; x < curve.Points.Count; x++)
            {
                double value = curve.Points[x].Y;
                if((value > highLimit) || (value < lowLimit))
                {
                    // panel red for point outside the high/low limit
                    warningPanel(Color.Red);
                    aPointOutsideLimits = true;
                    break;
                }
            }

            if(aPointOutsideLimits == false)
            {
                // no points outside limits, panel back to green
                warningPanel(Color.FromArgb(0, 192, 0));
            }
        }
        //--------------------------------------------------------------
        private void warningPanel(Color c)
        {
            panelLimitReached.BackColor = c;
        }
        //--------------------------------------------------------------
        /// <summary>
        /// Add measurement value to the top chart
        /// </summary>
        /// <param name="value1">Curve 1 value</param>
        /// <param name="value2">Curve 2 value</param>
        /// <param name="value3">Curve 3 value</param>
        /// <param name="itemDateTime">Timestamp for data</param>
        public void addMeasurementChartValue(double value1, double value2, double value3, DateTime itemDateTime)
        {
            // Relies on resetCharts having built all three curves in order, then adds one point to
            // each so that all three share the same timestamp.
            if(resultsGraph.GraphPane.CurveList.Count <= 0)
                return;

            // Check curve 1
            LineItem curve1 = resultsGraph.GraphPane.CurveList[0] as LineItem;
            if(curve1 == null)
                return;

            // Check curve 2
            LineItem curve2 = resultsGraph.GraphPane.CurveList[1] as LineItem;
            if(curve2 == null)
                return;

            // Check curve 3
            LineItem curve3 = resultsGraph.GraphPane.CurveList[2] as LineItem;
            if(curve3 == null)
                return;

            IPointListEdit points1 = curve1.Points as IPointListEdit;
            if(points1 == null)
                return;

            IPointListEdit points2 = curve2.Points as IPointListEdit;
            if(points2 == null)
                return;

            IPointListEdit points3 = curve3.Points as IPointListEdit;
            if(points3 == null)
                return;

            // One X value serves all three points, so the curves stay lined up in time.
            double XTimer = new XDate(itemDateTime);

            // Add points
            PointPair p1 = new PointPair(XTimer, value1, String.Format("{0}: {1:0,0.00} | {2:dd-MMM-yyyy HH:mm:ss}", labelCurve1, value1, itemDateTime));
            PointPair p2 = new PointPair(XTimer, value2, String.Format("{0}: {1:0,0.00} | {2:dd-MMM-yyyy HH:mm:ss}", labelCurve2, value2, itemDateTime));
            PointPair p3 = new PointPair(XTimer, value3, String.Format("{0}: {1:0,0.00} | {2:dd-MMM-yyyy HH:mm:ss}", labelCurve3, value3, itemDateTime));

            // Add the point pair to the range lists:
            points1.Add(p1);
            points2.Add(p2);
            points3.Add(p3);

            // display changes
            resultsGraph.AxisChange();
            resultsGraph.Invalidate();
        }
        //--------------------------------------------------------------
        private void ChartForm_Resize(object sender, EventArgs e)
        {
            // The chart controls are created in code without docking, so they are resized by hand
            // to follow their host panels.
            SetSize();
        }
        //--------------------------------------------------------------
        private void SetSize()
        {
            // Each control copies the size of the panel that holds it. Resize can come before Load
            // has created the controls (Mono's font scaling in InitializeComponent); it does
            // nothing then, and Load sizes them once they exist.
            if((resultsGraph == null) || (dataGraph == null))
                return;

            resultsGraph.Size = panelChart.Size;
            dataGraph.Size = panelChart2.Size;
        }
        //--------------------------------------------------------------
        private void ChartForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets the owning code see that the form is going away.
            isClosed = true;
        }
        //--------------------------------------------------------------
        private void ChartForm_Load(object sender, EventArgs e)
        {
            // The graph controls do not exist until this point, so any call that touches
            // resultsGraph or dataGraph before Load would meet null fields.
            resultsGraph = new ZedGraphControl();
            this.panelChart.Controls.Add(resultsGraph);

            dataGraph = new ZedGraphControl();
            this.panelChart2.Controls.Add(dataGraph);
            SetSize();

            // The label textboxes start with the current labels, including the units added to
            // curve 1.
            tbCurve1.Text = labelCurve1;
            tbCurve2.Text = labelCurve2;
            tbCurve3.Text = labelCurve3;
            cbShowCurve3.Text = labelCurve3;

            // Set before initCharts, so the form reports open just before the charts are built.
            isClosed = false;
            initCharts();
            // Applies the constructor limit to the bottom axis again; resetCharts has already done
            // the same inside initCharts.
            newChartLimits(highLimit);
            // Writing this text fires TextChanged, which parses it and applies it again; the "0.0"
            // format rounds, so a limit of 12.34 is shown as "12.3" and becomes 12.3.
            tbLimits.Text = string.Format("{0:0.0}", highLimit);
        }
        //--------------------------------------------------------------
        private void cbShowCurve3_CheckedChanged(object sender, EventArgs e)
        {
            // A change made by the user needs an immediate redraw, so this passes true.
            curve3VisibilityCheck(true);
        }
        //--------------------------------------------------------------
        /// <summary>
        /// Sets visibility of curve 3 based on checkbox and force the chart to refresh if needed
        /// This also sets visibility of the axis for curve 3
        /// </summary>
        /// <param name="invalidateChartDisplay">Refresh chart</param>
        private void curve3VisibilityCheck(bool invalidateChartDisplay)
        {
            // Relies on curve 3 being the third entry, as resetCharts adds it.
            if(resultsGraph.GraphPane.CurveList.Count <= 0)
                return;

            // Check curve
            LineItem curve3 = resultsGraph.GraphPane.CurveList[2] as LineItem;
            if(curve3 == null)
                return;

            // Hiding the label as well removes curve 3 from the legend.
            curve3.IsVisible = cbShowCurve3.Checked;
            curve3.Label.IsVisible = curve3.IsVisible;

            // Set visibility of the curve 3's axis
            YAxis yAxis3 = resultsGraph.GraphPane.YAxisList[1];
            // The extra axis is hidden and shown together with its curve, so a hidden curve leaves
            // no empty scale behind.
            yAxis3.IsVisible = curve3.IsVisible;

            if(invalidateChartDisplay == true)
            {
                // display changes
                resultsGraph.AxisChange();
                resultsGraph.Invalidate();
            }
        }
        //--------------------------------------------------------------
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Runs before the curve checks, so the checkbox caption follows the text even when the
            // curves are missing.
            cbShowCurve3.Text = tbCurve3.Text; // update display text even if the curve is not used

            if(resultsGraph.GraphPane.CurveList.Count <= 0)
                return;


            // Check curve 1
            LineItem curve1 = resultsGraph.GraphPane.CurveList[0] as LineItem;
            if(curve1 == null)
                return;

            // Check curve 2
            LineItem curve2 = resultsGraph.GraphPane.CurveList[1] as LineItem;
            if(curve2 == null)
                return;

            // Check curve 3
            LineItem curve3 = resultsGraph.GraphPane.CurveList[2] as LineItem;
            if(curve3 == null)
                return;

            // New labels apply to the legend, the axis titles and the hover text of points added
            // later; points already plotted keep the tag text they were given.
            labelCurve1 = tbCurve1.Text; 
            curve1.Label.Text = labelCurve1;
            resultsGraph.GraphPane.YAxis.Title.Text = labelCurve1;

            labelCurve2 = tbCurve2.Text;
            curve2.Label.Text = labelCurve2;
            resultsGraph.GraphPane.Y2Axis.Title.Text = labelCurve2;

            labelCurve3 = tbCurve3.Text;  
            curve3.Label.Text = labelCurve3;
            resultsGraph.GraphPane.YAxisList[1].Title.Text = labelCurve3;

            // The bottom axis title follows curve 1, because the deviations plotted there belong
            // to curve 1.
            dataGraph.GraphPane.YAxis.Title.Text = "Delta " + labelCurve1;

            // display changes
            resultsGraph.Invalidate();

            // Both charts are redrawn so the new titles appear at once.
            dataGraph.Invalidate();

        }

        private void splitChartContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Moving the splitter resizes both panels, so the chart controls are fitted to them
            // again.
            SetSize();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The Set button uses the same parse-and-apply path as typing in the limit box.
            setChartLimits();
        }

        private void setChartLimits()
        {
            // The start value only satisfies the out parameter; TryParse overwrites it, and on
            // failure highLimit is left as it was.
            double limit = highLimit;

            // Parsing follows the current culture; "20" gives a band from -20 to +20. TextChanged
            // calls this on every edit, so an empty box or a lone "-" fails to parse and brings up
            // the message box.
            if(Double.TryParse(tbLimits.Text, out limit))
            {
                newChartLimits(limit);
                return;
            }

            // Only the message is shown; the limits and the chart keep their previous values.
            MessageBox.Show("Please enter a valid number for the limits.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void newChartLimits(double newHighLimit)
        {
            // Recomputes both bounds from the size of one value, so the band stays symmetric and
            // "-20" gives the same band as "20", then fixes the bottom Y scale to it.
            highLimit = Math.Abs(newHighLimit);
            lowLimit = -highLimit;
            dataGraph.GraphPane.YAxis.Scale.MinAuto = false;
            dataGraph.GraphPane.YAxis.Scale.Min = lowLimit;
            dataGraph.GraphPane.YAxis.Scale.MaxAuto = false;
            dataGraph.GraphPane.YAxis.Scale.Max = highLimit;
            // The held points are judged again against the new band.
            checkDataPointOutsideLimits();

            // display changes
            dataGraph.AxisChange();
            // AxisChange recalculates the layout with the new fixed scale, and Invalidate repaints
            // the chart.
            dataGraph.Invalidate();
        }

        private void tbLimits_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so each text that parses takes effect at once.
            setChartLimits();
        }

        private void tbLimits_Enter(object sender, EventArgs e)
        {
            // Reapplies the current text when the box gets focus.
            setChartLimits();
        }

        /// <summary>
        /// Returns the limit now in force, after any edits made in the limit box.
        /// </summary>
        public double getChartHighLimit()
        {
            return highLimit;
        }
    }
}
