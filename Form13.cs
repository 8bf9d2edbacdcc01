/*
 * Saves one report through MyReport's WriteXml and shows another in a print preview as "name:
 * value" lines drawn on PrintDocument pages. FillHeader writes into the caller's own report
 * object, so that object keeps the typed header afterwards. Printing shares m_Lines and m_NextLine
 * across a document's events: CreatePrintDocument fills the lines, BeginPrint rewinds the index,
 * and each PrintPage call draws from the index and advances it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace HotExchager_Solver
{
    /// <summary>
    /// Сохранение и печать расчета. Вызывающая форма передает отчет для сохранения (CheckReport
    /// поверочного расчета или SaveReport конструкторского) и отчеты для печати на русском и
    /// английском, затем вызывает ShowDialog. Номер, объект, заказчик и автор, введенные здесь, и
    /// текущая дата вписываются в отчет перед сохранением или печатью.
    /// </summary>
    public class Form13 : Form
    {
        /// <summary>
        /// When false, GetPrintLines drops the steam columns listed in c_AirColumns.
        /// </summary>
        private bool m_bAir = false;
        private bool m_bCheckForReport = false;
        /// <summary>
        /// Once this is set to a non-null report, Save keeps it even when CheckForReport is false.
        /// </summary>
        private CheckForReport m_CheckReport = null;
        private ConstractReport m_SaveReport = null;
        private ConstractReport m_PrintReport = null;
        private ConstractReport m_PrintReport_en = null;
        /// <summary>
        /// Lines of the report being printed, and the first one the next page prints.
        /// </summary>
        private ArrayList m_Lines = new ArrayList();
        private int m_NextLine = 0;
        /// <summary>
        /// Steam columns, printed only for a condensation calculation (Air).
        /// </summary>
        private static readonly string[] c_AirColumns = { "Ts", "Ps", "Xin", "Xout" };

        private TextBox txtNReport;
        private TextBox txtObject;
        private TextBox txtCompany;
        private TextBox txtAutor;
        private Button btnSave;
        private Button btnPrint;
        private Button btnPrintEn;
        private Button btnClose;

        public Form13()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A condensation calculation: its printout adds the steam lines Ts, Ps, Xin and Xout.
        /// </summary>
        public bool Air
        {
            get { return m_bAir; }
            set { m_bAir = value; }
        }

        /// <summary>
        /// Set by the check calculation by duty (Form16), whose report to keep is CheckReport.
        /// </summary>
        public bool CheckForReport
        {
            get { return m_bCheckForReport; }
            set { m_bCheckForReport = value; }
        }

        public CheckForReport CheckReport
        {
            get { return m_CheckReport; }
            set { m_CheckReport = value; }
        }

        public ConstractReport SaveReport
        {
            get { return m_SaveReport; }
            set { m_SaveReport = value; }
        }

        public ConstractReport PrintReport
        {
            get { return m_PrintReport; }
            set { m_PrintReport = value; }
        }

        public ConstractReport PrintReport_en
        {
            get { return m_PrintReport_en; }
            set { m_PrintReport_en = value; }
        }

        /// <summary>
        /// The report Save keeps: a check calculation's inputs when the caller gave them, else the
        /// design.
        /// </summary>
        private MyReport ReportToKeep
        {
            get
            {
                // Either the flag or a non-null CheckReport selects the check report. With the
                // flag set and no CheckReport given, this returns null and Save does nothing.
                if (m_bCheckForReport || m_CheckReport != null)
                    return m_CheckReport;
                return m_SaveReport;
            }
        }

        private void FillHeader(MyReport report)
        {
            int n = 0;
            // TryParse leaves n at 0 when the text is not a whole number, so an empty or mistyped
            // number is stored as 0.
            int.TryParse(txtNReport.Text, out n);
            report.NReport = n;
            report.Object = txtObject.Text;
            report.Company = txtCompany.Text;
            report.Autor = txtAutor.Text;
            report.Date = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Writes the report to keep, with its header, to FileName in MyReport's file format.
        /// </summary>
        private void SaveTo(string FileName)
        {
            MyReport report = ReportToKeep;
            FillHeader(report);
            report.WriteXml(FileName);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // This is checked before the dialog opens, so no file name is asked for when there is
            // nothing to write.
            if (ReportToKeep == null) return;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Расчет (*.xml)|*.xml|Все файлы (*.*)|*.*";
            dlg.DefaultExt = "xml";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                SaveTo(dlg.FileName);
            }
        }

        /// <summary>
        /// One "name: value" line for each column of the report's row.
        /// </summary>
        private ArrayList GetPrintLines(MyReport report)
        {
            ArrayList lines = new ArrayList();
            DataTable table = report.ReportDataTable;
            // An empty table yields no lines, and the printout is then one blank page. Rows after
            // the first are never printed.
            if (table.Rows.Count < 1) return lines;
            DataRow row = table.Rows[0];
            foreach (DataColumn column in table.Columns)
            {
                // For example, with Air false a column named Ps is skipped, while with Air true it
                // prints as "Ps: " followed by its value.
                if (!m_bAir && Array.IndexOf(c_AirColumns, column.ColumnName) >= 0)
                    continue;
                lines.Add(column.ColumnName + ": " + Convert.ToString(row[column]));
            }
            return lines;
        }

        private PrintDocument CreatePrintDocument(ConstractReport report)
        {
            // The header is written before the lines are read, so the lines come from the report
            // as it stands after FillHeader.
            FillHeader(report);
            m_Lines = GetPrintLines(report);
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = report.Name;
            // BeginPrint is handled because the preview renders the document again when the user
            // prints from it. Without the rewind, that second pass would start past the last line.
            doc.BeginPrint += new PrintEventHandler(OnBeginPrint);
            doc.PrintPage += new PrintPageEventHandler(OnPrintPage);
            return doc;
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            m_NextLine = 0;
        }

        /// <summary>
        /// Prints as many lines as fit between the margins; the rest go on the next pages.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font("Arial", 10))
            {
                // For example, with margins at 100 and 1000 and h of 16, lines go at y = 100 to
                // 980, 56 in all, since one more would end at 1012.
                float h = font.GetHeight(e.Graphics);
                float y = e.MarginBounds.Top;
                while (m_NextLine < m_Lines.Count && y + h <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString((string)m_Lines[m_NextLine], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += h;
                    m_NextLine++;
                }
            }
            e.HasMorePages = m_NextLine < m_Lines.Count;
        }

        private void Print(ConstractReport report)
        {
            if (report == null) return;
            // The document, and so FillHeader's change to the report, is made before the printer
            // check, so the header is written even when nothing is printed.
            PrintDocument doc = CreatePrintDocument(report);
            // IsValid is false when the printer settings name no usable printer, and the preview
            // is then not shown.
            if (!doc.PrinterSettings.IsValid)
            {
                MessageBox.Show("Принтер не установлен.", "Печать", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = doc;
            dlg.ShowDialog(this);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print(m_PrintReport);
        }

        private void btnPrintEn_Click(object sender, EventArgs e)
        {
            Print(m_PrintReport_en);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lays out four caption and text box rows 28 pixels apart and a row of four buttons below
        /// them. Esc triggers btnClose through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNReport = new TextBox();
            this.txtObject = new TextBox();
            this.txtCompany = new TextBox();
            this.txtAutor = new TextBox();
            this.btnSave = new Button();
            this.btnPrint = new Button();
            this.btnPrintEn = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            string[] captions = { "Номер расчета", "Объект", "Заказчик", "Автор" };
            TextBox[] boxes = { txtNReport, txtObject, txtCompany, txtAutor };
            string[] names = { "txtNReport", "txtObject", "txtCompany", "txtAutor" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = captions[i];
                label.Location = new Point(12, 15 + i * 28);
                label.Size = new Size(100, 20);
                boxes[i].Name = names[i];
                boxes[i].Location = new Point(116, 12 + i * 28);
                boxes[i].Size = new Size(260, 20);
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            this.txtNReport.Text = "1";
            Button[] buttons = { btnSave, btnPrint, btnPrintEn, btnClose };
            string[] texts = { "Сохранить...", "Печать", "Print (English)", "Закрыть" };
            string[] bnames = { "btnSave", "btnPrint", "btnPrintEn", "btnClose" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = bnames[i];
                buttons[i].Text = texts[i];
                buttons[i].Location = new Point(12 + i * 92, 128);
                buttons[i].Size = new Size(88, 24);
                this.Controls.Add(buttons[i]);
            }
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrintEn.Click += new EventHandler(this.btnPrintEn_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(388, 164);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Form13";
            this.Text = "Сохранение и печать";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
