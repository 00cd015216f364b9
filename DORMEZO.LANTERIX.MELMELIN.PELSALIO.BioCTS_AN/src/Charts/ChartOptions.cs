/*
 * Rebuilds, resets and exports a Windows Forms chart from an EnhancedStatistics source. The Chart
 * and Stats held here are set by the constructor or properties and read by every method, and each
 * method does nothing when Chart is null. UpdateChart first calls ClearChart, then builds one 3D
 * chart area and one series, binds counts chosen by the lookup type, and adds the title and series
 * last. SaveChart writes the current chart to a PNG picked through a save dialog, temporarily
 * resizing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using Color = System.Drawing.Color;
using SeriesChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN.Charts
{
    /// <summary>
    /// Controls modifications to the chart
    /// </summary>
    public class ChartOptions
    {
        ////////////////////////////////////////////////////////////////////////
        /// member variables
        ////////////////////////////////////////////////////////////////////////          
        private const string ExpandedLabel = "#VALX - #VALY Error(s) (#PERCENT)";
        /// <summary>
        /// Used for both the X-axis label interval and the axis interval so that every category
        /// gets a tick and a label, rather than some labels being skipped when there are many
        /// points.
        /// </summary>
        private const int Interval = 1;
        private const string LabelValue = "#VALY";
        private Chart m_Chart;
        /// <summary>
        /// Read for Path, Records and Fields; UpdateChart dereferences it without a check, so it
        /// must be non-null before that call.
        /// </summary>
        private EnhancedStatistics m_Stats;

        ////////////////////////////////////////////////////////////////////////
        /// Properties
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets the chart.
        /// </summary>
        /// <value>The chart.</value>
        public Chart Chart
        {
            get { return m_Chart; }
            set { m_Chart = value; }
        }

        /// <summary>
        /// Gets or sets the stats.
        /// </summary>
        /// <value>The stats.</value>
        public EnhancedStatistics Stats
        {
            get { return m_Stats; }
            set { m_Stats = value; }
        }

        ////////////////////////////////////////////////////////////////////////
        /// contructors
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartOptions"/> class.
        /// </summary>
        /// <param name="c">The c.</param>
        /// <param name="es">The es.</param>
        public ChartOptions(Chart c, EnhancedStatistics es)
        {
            Chart = c;
            Stats = es;
        }

        /// <summary>
        /// Clears the chart.
        /// </summary>
        public void ClearChart()
        {
            if (Chart == null) return;
            // Titles, series and areas are all removed so a following UpdateChart replaces the old
            // chart instead of stacking a second area, series or title onto it.
            Chart.Titles.Clear();
            Chart.Series.Clear();
            Chart.ChartAreas.Clear();
            Chart.MinimumSize = new Size(200, 150);
            Chart.Palette = ChartColorPalette.Pastel;
        }

        /// <summary>
        /// Saves the chart.
        /// </summary>
        /// <param name="ct">The ct.</param>
        public void SaveChart(SeriesChartType ct)
        {
            if (Chart == null) return;
            try
            {
                string title = string.Empty;
                // The suggested name is built only when Stats.Path names an existing file; for a
                // path ending in a.an2 the dialog proposes "Chart of a.an2.png", otherwise just
                // ".png".
                if (File.Exists(Stats.Path))
                {
                    var fi = new FileInfo(Stats.Path);
                    title = string.Format("Chart of {0}", fi.Name);
                }
                SaveFileDialog dlg = FileIO.SaveFileDialog("*.png", "PNG Image Files (*.png)|*.png");
                dlg.FileName = string.Format("{0}.png", title);
                DialogResult result = dlg.ShowDialog();
                // Only OK saves; any other dialog result leaves the chart untouched and shows no
                // alert.
                switch (result)
                {
                    case DialogResult.OK:
                        // The chart is rendered at a fixed 800x600 for the image and then set back
                        // to its on-screen size.
                        Size beforeSize = Chart.Size;
                        var afterSize = new Size(800, 600);
                        Chart.Size = afterSize;
                        string filename = dlg.FileName;
                        Chart.SaveImage(filename, ChartImageFormat.Png);
                        Chart.Size = beforeSize;
                        UI.AlertUser("Chart Saved", "The Chart was Saved.");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, Stats or the image write ends up here and is
                // shown to the user instead of propagating.
                UI.AlertUser("Problem Saving Chart", ex.Message);
            }
        }

        /// <summary>
        /// Updates the chart.
        /// </summary>
        /// <param name="dlt">The DLT.</param>
        /// <param name="chartType">Type of the chart.</param>
        public void UpdateChart(DataLookupType dlt, SeriesChartType chartType, bool detailed, int? specificRecordType = null)
        {
            if (Chart == null) return;
            this.ClearChart();
            // The chart is cleared before anything is built, so an early return below still leaves
            // an empty chart.
            var chartArea = new ChartArea { Area3DStyle = { Enable3D = true } };
            var series =
                   new Series
                   {
                       ChartType = chartType,
                       Palette = ChartColorPalette.Pastel,
                       Label = LabelValue,
                       LabelBackColor = Color.White,
                       LabelForeColor = Color.Black,
                       LabelBorderColor = Color.Black,
                       ToolTip = ExpandedLabel
                   };
            // Overrides the initializer's label: pie slices show category, count and percentage,
            // while other chart types show only the Y value.
            series.Label = chartType == SeriesChartType.Pie
                                        ? ExpandedLabel
                                        : LabelValue;
            // This custom attribute only affects pie charts; for other types it is set but has no
            // visible effect.
            series["PieLabelStyle"] = "Outside";
            chartArea.AxisX.LabelStyle.Interval = Interval;
            chartArea.AxisX.Interval = Interval;
            switch (dlt)
            {
                case DataLookupType.RecordTypes:
                    Chart.ChartAreas.Add(chartArea);
                    if (detailed)
                    {
                        // Detailed mode plots one point per record entry, with its record as the X
                        // value and its error count as Y.
                        var results =
                            from records in Stats.Records
                            select new { records.Record, records.NumberOfErrors };
                        series.Points.DataBind(results, "Record", "NumberOfErrors", string.Empty);
                    }
                    else
                    {
                        // Summary mode plots two points totalling passes and errors over all
                        // records; records with 3 passes/1 error and 2 passes/0 errors give
                        // Passing 5 and Failing 1.
                        string[] x = { "Passing", "Failing" };
                        uint passed = 0;
                        passed += Stats.Records.Aggregate(passed, (current, record) => current + (uint)record.NumberOfPass);
                        uint failed = 0;
                        failed += Stats.Records.Aggregate(failed, (current, record) => current + (uint)record.NumberOfErrors);
                        uint[] y = { passed, failed };
                        series.Points.DataBindXY(x, y);
                    }
                    chartArea.AxisX.Title = "Record Type";
                    chartArea.AxisY.Title = "Number of Errors";
                    break;
                case DataLookupType.AllFields:
                    var results2 =
                        from fields in Stats.Fields
                        select new { fields.Field, fields.NumberOfErrors };
                    chartArea.AxisX.Title = "Field";
                    chartArea.AxisY.Title = "Number of Errors";
                    Chart.ChartAreas.Add(chartArea);
                    // Point labels are turned off here, leaving only the tooltip, because this
                    // view plots every field.
                    series.Label = string.Empty;
                    series.Points.DataBind(results2, "Field", "NumberOfErrors", string.Empty);
                    break;
                case DataLookupType.FieldsOfSpecificRecordType:
                    // Without a record type the method returns before a title or series is added,
                    // so the chart stays empty.
                    if (!specificRecordType.HasValue) return;
                    var results3 =
                        from fields in Stats.Fields.Where(fields => fields.RecordType == specificRecordType.GetValueOrDefault()).Where(fields => fields.NumberOfErrors > 0)
                        select new { fields.Field, fields.NumberOfErrors };
                    chartArea.AxisX.Title = "Field";
                    chartArea.AxisY.Title = "Number of Errors";
                    Chart.ChartAreas.Add(chartArea);
                    series.Points.DataBind(results3, "Field", "NumberOfErrors", string.Empty);
                    break;
            }
            // Unlike the save dialog name, the title shows the full Stats.Path.
            Chart.Titles.Add(string.Format("Chart of {0}", Stats.Path));
            Chart.Series.Add(series);
        }
    }
}
