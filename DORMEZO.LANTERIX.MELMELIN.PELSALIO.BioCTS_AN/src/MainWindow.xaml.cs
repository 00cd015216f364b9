using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN.Charts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;
using SeriesChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType;
using Forms = System.Windows.Forms;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN
{
    /// <summary>
    /// Lists the suites the Controller loaded, tests a transaction with the selected one and shows its results,
    /// records (images), information items (data) and charts.
    /// </summary>
    public partial class MainWindow
    {
        public enum eLengthStatus
        {
            TooShort,
            Equal,
            TooLong
        }

        private IConformanceTestSuite _cts;

        public MainWindow()
        {
            InitializeComponent();
            Controller.Instance();
            CmbTraditionalCts.ItemsSource = Controller.ListTraditionalCts();
            CmbTraditionalCts.SelectedItem = Controller.TraditionalCts;
            CmbTraditionalProfile.ItemsSource = Controller.ListTraditionalProfileCts();
            CmbTraditionalProfile.SelectedItem = Controller.TraditionalProfile;
            CmbXmlCts.ItemsSource = Controller.ListXmlCts();
            CmbXmlCts.SelectedItem = Controller.XmlCts;
            CmbXmlProfile.ItemsSource = Controller.ListXmlProfileCts();
            CmbXmlProfile.SelectedItem = Controller.XmlProfile;
            CmbChart.ItemsSource = Enum.GetValues(typeof(DataLookupType));
            CmbChart.SelectedIndex = 0;
        }

        /// <summary>
        /// Binary data length (in nibbles when lengthInNibbles) against the item's expected bytes; no maximum means no upper bound.
        /// </summary>
        public static eLengthStatus CheckBinaryDataLength(BinaryInformationItem item, int dataLength, bool lengthInNibbles)
        {
            long factor = lengthInNibbles ? 2 : 1;
            if (dataLength < item.NumberOfExpectedBytesMin * factor) return eLengthStatus.TooShort;
            if (item.NumberOfExpectedBytesMax.HasValue && dataLength > item.NumberOfExpectedBytesMax.Value * factor) return eLengthStatus.TooLong;
            return eLengthStatus.Equal;
        }

        public static void InformUserOfInformationItemLengthIssues(BinaryInformationItem item, eLengthStatus status)
        {
            UI.AlertUser("Invalid Data Length", string.Format("The data of {0} is too {1}: {2} to {3} bytes are expected.",
                item.TestTitle, status == eLengthStatus.TooShort ? "short" : "long", item.NumberOfExpectedBytesMin,
                item.NumberOfExpectedBytesMax.HasValue ? item.NumberOfExpectedBytesMax.ToString() : "any number of"));
        }

        private void Cts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!IsLoaded) return;
            Controller.TraditionalCts = (string)CmbTraditionalCts.SelectedItem;
            Controller.TraditionalProfile = (string)CmbTraditionalProfile.SelectedItem;
            Controller.XmlCts = (string)CmbXmlCts.SelectedItem;
            Controller.XmlProfile = (string)CmbXmlProfile.SelectedItem;
        }

        private void BtnTest_Click(object sender, RoutedEventArgs e)
        {
            var d = new Microsoft.Win32.OpenFileDialog { Filter = "Transactions (*.an2;*.xml)|*.an2;*.xml|All Files (*.*)|*.*" };
            if (d.ShowDialog(this) != true) return;
            // An .xml file goes to the selected XML suite, any other file to the selected traditional suite.
            bool xml = string.Equals(Path.GetExtension(d.FileName), ".xml", StringComparison.OrdinalIgnoreCase);
            if (xml ? !Controller.IsXmlCtsSelected : !Controller.IsTraditionalCtsSelected)
            {
                UI.AlertUser("No Test Suite Selected", string.Format("Select a {0} test suite first.", xml ? "XML" : "Traditional"));
                return;
            }
            if (xml)
            {
                var cts = Controller.SelectedXmlCts;
                // Each XML suite ships its schema in Schema/<suite> beside its assembly.
                Type t = cts.GetType();
                cts.Setup(Path.Combine(Path.GetDirectoryName(t.Assembly.Location), "Schema", t.Namespace.Split('.').Last()), d.FileName);
                cts.Process();
                ShowResults(cts);
            }
            else
            {
                var cts = (TraditionalCts)Controller.SelectedTraditionalCts;
                cts.FileUnderTestPath = d.FileName;
                Run(cts, File.ReadAllBytes(d.FileName));
            }
        }

        private void Run(TraditionalCts cts, byte[] data)
        {
            cts.Transaction.CreateInstance(data, null);
            cts.Process();
            ShowResults(cts);
        }

        private void ShowResults(IConformanceTestSuite cts)
        {
            _cts = cts;
            TxtResults.Text = cts.PrintResultsReport();
            var traditional = cts as TraditionalCts;
            LstRecords.ItemsSource = traditional == null ? null : traditional.Transaction.Records;
            LstItems.ItemsSource = traditional == null ? null
                : traditional.Transaction.GetAllFields().SelectMany(f => f.SubFields).SelectMany(s => s.InformationItems).ToList();
        }

        private void LstRecords_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var rec = LstRecords.SelectedItem as TraditionalRecord;
            if (rec == null || rec.FormattedImage == null) return;
            new ShowImage(rec.FormattedImage) { Owner = this }.ShowDialog();
        }

        private void LstItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var item = LstItems.SelectedItem as InformationItem;
            if (item == null) return;
            var dlg = new DisplayOrModifyData(item, item is BinaryInformationItem) { Owner = this };
            dlg.ShowDialog();
            if (!dlg.Modified) return;
            // The edited transaction is written out and tested again.
            var cts = (TraditionalCts)_cts;
            Run(cts, cts.Transaction.Write());
        }

        private void BtnChart_Click(object sender, RoutedEventArgs e)
        {
            var cts = _cts as TraditionalCts;
            if (cts == null) return;
            var stats = new EnhancedStatistics(cts.FileUnderTestPath);
            stats.Scan(cts.Transaction);
            stats.PrepData();
            var chart = new Chart { Dock = System.Windows.Forms.DockStyle.Fill };
            var rec = LstRecords.SelectedItem as TraditionalRecord;
            var lookup = (DataLookupType)CmbChart.SelectedItem;
            var options = new ChartOptions(chart, stats);
            // The chart window picks the chart type and the detailed or summary view, and saves the chart.
            var type = new Forms.ComboBox { DropDownStyle = Forms.ComboBoxStyle.DropDownList };
            // Only types drawn from one value a point; Stock, Range and the like need more.
            type.Items.AddRange(new object[] { SeriesChartType.Column, SeriesChartType.Bar, SeriesChartType.Line, SeriesChartType.Pie });
            type.SelectedItem = SeriesChartType.Column;
            var detailed = new Forms.CheckBox { Text = "Detailed", Checked = true };
            var save = new Forms.Button { Text = "Save" };
            EventHandler update = (s, a) => options.UpdateChart(lookup, (SeriesChartType)type.SelectedItem, detailed.Checked,
                rec == null ? (int?)null : (int)rec.RecordType);
            type.SelectedIndexChanged += update;
            detailed.CheckedChanged += update;
            save.Click += (s, a) => options.SaveChart((SeriesChartType)type.SelectedItem);
            update(null, EventArgs.Empty);
            var bar = new Forms.FlowLayoutPanel { Dock = Forms.DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Forms.Control[] { type, detailed, save });
            var form = new System.Windows.Forms.Form { Text = "Chart", Width = 800, Height = 600 };
            form.Controls.Add(chart);
            form.Controls.Add(bar);
            form.Show();
        }
    }
}
