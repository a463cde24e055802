// Stand-in for the ReportViewer control (namespace Microsoft.Reporting.WinForms), whose package is
// not served here. It is not a report renderer: it holds only the members that appRTU2 calls, and
// RefreshReport lists the rows of the table it was handed in a read-only grid filling the viewer.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly DataGridView dgvLinhas = new DataGridView();

        public ReportViewer()
        {
            this.dgvLinhas.Dock = DockStyle.Fill;
            this.dgvLinhas.ReadOnly = true;
            this.dgvLinhas.AllowUserToAddRows = false;
            this.dgvLinhas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.Controls.Add(this.dgvLinhas);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            this.dgvLinhas.DataSource = this.LocalReport.DataSources.Count > 0 ? this.LocalReport.DataSources[0].Value : null;
        }
    }

    public class LocalReport
    {
        public string ReportEmbeddedResource { get; set; }

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }
}
