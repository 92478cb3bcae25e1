// Plain stand-in for the Crystal Reports engine and viewer (a renderer, not rebuilt): a report keeps
// the data set it is given; the viewer shows each of its tables as plain text, and printing writes
// that text through the printer stand-in, ReportPrinter.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Communication.Commons.Address;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Section
    {
    }

    public class ReportDefinition
    {
        public readonly List<Section> Sections = new List<Section>();
    }

    public class ReportDocument : Component
    {
        internal DataSet Data { get; private set; }
        public ReportDefinition ReportDefinition { get; private set; }

        public ReportDocument() { ReportDefinition = new ReportDefinition(); }

        /// <summary>
        /// This only keeps the data set for ToText, while the real ReportDocument binds it to the
        /// tables of the report.
        /// </summary>
        public void SetDataSource(DataSet dataSet) { Data = dataSet; }

        /// <summary>The report's name, then each table with its columns and rows, one line a row.</summary>
        internal string ToText()
        {
            StringBuilder text = new StringBuilder(GetType().Name).AppendLine();
            if (Data == null) return text.ToString();
            foreach (DataTable table in Data.Tables)
            {
                text.AppendLine().Append("[").Append(table.TableName).AppendLine("]");
                List<string> cells = new List<string>();
                foreach (DataColumn column in table.Columns) cells.Add(column.ColumnName);
                text.AppendLine(string.Join(" | ", cells));
                foreach (DataRow row in table.Rows)
                {
                    cells.Clear();
                    foreach (object value in row.ItemArray)
                        cells.Add(value is byte[] ? "(" + ((byte[])value).Length + " bytes)" : Convert.ToString(value));
                    text.AppendLine(string.Join(" | ", cells));
                }
            }
            return text.ToString();
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private object reportSource;

        public CrystalReportViewer() { Controls.Add(page); }

        /// <summary>
        /// These view settings are stored but never read here, so a selection formula filters
        /// nothing, unlike in the Crystal viewer.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>The text on the viewer's page.</summary>
        public override string Text { get { return page.Text; } set { page.Text = value; } }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ReportDocument report = value as ReportDocument;
                // The report's tables are shown as plain text here, while the real viewer renders
                // the report's layout.
                page.Text = report == null ? "" : report.ToText();
            }
        }

        /// <summary>Prints the shown report: its text goes to a new file in the print folder.</summary>
        public void PrintReport()
        {
            ReportDocument report = reportSource as ReportDocument;
            // This writes the report text to a file through ReportPrinter, where the real viewer
            // sends the report to a printer.
            if (report != null) Communication.Libraries.ReportPrinter.Print(report.GetType().Name, report.ToText());
        }
    }
}

namespace Communication.Libraries
{
    /// <summary>Stand-in for the printer (a device): each printed page becomes a text file in StubSettings.PrintFolder.</summary>
    public static class ReportPrinter
    {
        public static string Print(string documentName, string text)
        {
            Directory.CreateDirectory(StubSettings.PrintFolder);
            string file = Path.Combine(StubSettings.PrintFolder, documentName + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
            File.WriteAllText(file, text, Encoding.UTF8);
            return file;
        }
    }
}
