// Stand-in for Microsoft's ReportViewer control (Microsoft.Reporting.WinForms), which renders RDLC
// reports and can't be had here. It is no renderer: it shows the bound data as text, reading from the
// report definitions only which data sets and fields they declare, and raises SubreportProcessing for
// each order ("OrderItems", parameter Id) and each of its items ("PackageItems", parameters Id and
// ItemId), so the hosting form's own subreport handler runs.
namespace Microsoft.Reporting.WinForms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(text);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// Only stored: the stub never reads it, so zoom has no effect on the shown text, unlike
        /// Microsoft's control, which scales the rendered page.
        /// </summary>
        public ZoomMode ZoomMode { get; set; }

        /// <summary>
        /// The text shows the same in every display mode.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
        }

        public void Reset()
        {
            LocalReport = new LocalReport();
            text.Text = string.Empty;
        }

        public void RefreshReport()
        {
            // Renders at once on the calling thread, whereas Microsoft's control processes the
            // report in the background and raises RenderingComplete when it is done.
            text.Text = LocalReport.Render();
        }

        public DialogResult PrintDialog()
        {
            using (var document = new PrintDocument())
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // Prints the plain text into the first page's margin bounds only, with no
                    // further pages, where Microsoft's control prints the rendered report page by
                    // page.
                    document.PrintPage += (s, e) => e.Graphics.DrawString(text.Text, text.Font, Brushes.Black, e.MarginBounds);
                    document.Print();
                }
                return result;
            }
        }
    }

    public class LocalReport
    {
        private XDocument definition;
        private readonly Dictionary<string, XDocument> subreports = new Dictionary<string, XDocument>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public event SubreportProcessingEventHandler SubreportProcessing;

        public ReportDataSourceCollection DataSources { get; private set; }

        public void LoadReportDefinition(Stream stream)
        {
            definition = XDocument.Load(stream);
        }

        public void LoadSubreportDefinition(string reportName, Stream stream)
        {
            subreports[reportName] = XDocument.Load(stream);
        }

        internal string Render()
        {
            var output = new StringBuilder();
            if (definition == null)
            {
                return string.Empty;
            }

            foreach (var dataSet in DataSets(definition).Where(d => d.Key != "Order"))
            {
                foreach (object row in Rows(DataSources, dataSet.Key))
                {
                    output.AppendLine(dataSet.Key + ": " + Describe(row, dataSet.Value));
                }
            }

            List<string> orderFields = DataSets(definition).Where(d => d.Key == "Order").Select(d => d.Value).FirstOrDefault() ?? new List<string>();
            foreach (object order in Rows(DataSources, "Order"))
            {
                output.AppendLine();
                output.AppendLine("Order: " + Describe(order, orderFields));
                string orderId = Convert.ToString(Value(order, "Id"));
                foreach (object item in Subreport("OrderItems", new ReportParameterInfo("Id", orderId)))
                {
                    output.AppendLine("    Item: " + Describe(item, Fields("OrderItems")));
                    string itemId = Convert.ToString(Value(item, "Id"));
                    foreach (object content in Subreport("PackageItems", new ReportParameterInfo("Id", orderId), new ReportParameterInfo("ItemId", itemId)))
                    {
                        output.AppendLine("        Contains: " + Describe(content, Fields("PackageItems")));
                    }
                }
            }

            return output.ToString();
        }

        private IEnumerable<object> Subreport(string reportPath, params ReportParameterInfo[] parameters)
        {
            if (!subreports.ContainsKey(reportPath) || SubreportProcessing == null)
            {
                return new object[0];
            }

            var e = new SubreportProcessingEventArgs(reportPath, new ReportParameterInfoCollection(parameters));
            SubreportProcessing(this, e);
            return e.DataSources.SelectMany(source => Rows(e.DataSources, source.Name)).ToList();
        }

        private List<string> Fields(string subreport)
        {
            return DataSets(subreports[subreport]).SelectMany(d => d.Value).ToList();
        }

        /// <summary>The data sets a definition declares, each with the fields it names.</summary>
        private static IEnumerable<KeyValuePair<string, List<string>>> DataSets(XDocument report)
        {
            return report.Descendants().Where(e => e.Name.LocalName == "DataSet").Select(d => new KeyValuePair<string, List<string>>(
                (string)d.Attribute("Name"),
                d.Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).ToList()));
        }

        private static IEnumerable<object> Rows(IEnumerable<ReportDataSource> sources, string name)
        {
            ReportDataSource source = sources.FirstOrDefault(s => s.Name == name);
            // A source whose value is not IEnumerable yields no rows here, so a DataTable, which
            // Microsoft's control accepts, shows nothing in this stub.
            return source != null && source.Value is IEnumerable ? ((IEnumerable)source.Value).Cast<object>() : new object[0];
        }

        private static string Describe(object row, IEnumerable<string> fields)
        {
            return string.Join("  ", fields.Select(f => f + "=" + Value(row, f)));
        }

        private static object Value(object row, string field)
        {
            var property = row == null ? null : row.GetType().GetProperty(field);
            return property == null ? null : property.GetValue(row, null);
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string reportPath, ReportParameterInfoCollection parameters)
        {
            ReportPath = reportPath;
            Parameters = parameters;
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; private set; }

        public ReportParameterInfoCollection Parameters { get; private set; }

        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; private set; }

        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list)
        {
        }

        public ReportParameterInfo this[string name]
        {
            get { return this.First(p => p.Name == name); }
        }
    }
}
