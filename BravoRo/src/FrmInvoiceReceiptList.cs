/*
 * Fills a read-only grid with tax-invoice/receipt rows for the range in two date pickers, and acts
 * on the single selected row. The constructor calls Populate, which sets the pickers while
 * isFromPopulate is raised and then loads the grid once. Creating, editing, cancelling or printing
 * a document ends with LoadGridData. That reload also reapplies column widths, status fonts and a
 * cleared selection. Row actions read the document ID from column 0. Table printing needs
 * SetupThePrinting to build MyDataGridViewPrinter before Print raises the PrintPage events that
 * use it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Printing;

namespace BravoRo
{
    /// <summary>
    /// Lists tax-invoice/receipt documents for a date range. Documents can be created, edited,
    /// printed or cancelled, and the list can be printed with totals or exported.
    /// </summary>
    public class FrmInvoiceReceiptList : Form
    {
        /// <summary>
        /// The new-document and edit forms take this field by ref, so they can reassign the layer
        /// this form keeps querying.
        /// </summary>
        private clsDBLayer DBLayerCls;
        /// <summary>
        /// Passed on only when a new document is created; the edit form is opened without it.
        /// </summary>
        private bool m_IsTrial;
        /// <summary>
        /// Null until SetupThePrinting runs, and replaced on every table print;
        /// MyPrintDocument_PrintPage reads it.
        /// </summary>
        private DataGridViewPrinter MyDataGridViewPrinter;
        /// <summary>
        /// True only while Populate sets both pickers, so their ValueChanged handlers skip
        /// reloading and the grid loads once.
        /// </summary>
        private bool isFromPopulate;

        private IContainer components;
        private PureComponents.NicePanel.NicePanel MainPanel;
        private TableLayoutPanel PanelHolder;
        private Panel panel1;
        private Glass.GlassButton cmdEditDoc;
        private Glass.GlassButton cmdNewDoc;
        private Glass.GlassButton cmdExit;
        private Glass.GlassButton cmdCancelDoc;
        private DataGridView GridData;
        private Panel panel2;
        private Label label6;
        private DateTimePicker dtToDate;
        private Label label4;
        private DateTimePicker dtFromDate;
        private Label label1;
        private Label label7;
        private Label label5;
        private Label label3;
        private Label label2;
        private Glass.GlassButton cmdPrintTable;
        private Glass.GlassButton cmdPrintDoc;
        private PrintDocument MyPrintDocument;

        /// <summary>
        /// DBLayerCls must be stored before Populate, because Populate ends in LoadGridData, which
        /// queries it.
        /// </summary>
        public FrmInvoiceReceiptList(clsDBLayer dbl, bool isTrial)
        {
            // InitializeComponent must run first so the pickers and grid exist before Populate
            // writes to them.
            InitializeComponent();
            DBLayerCls = dbl;
            m_IsTrial = isTrial;
            Populate();
        }

        private void Populate()
        {
            isFromPopulate = true;
            // Both day and month are 01, so the parse gives January 1st whether the culture reads
            // day or month first.
            dtFromDate.Value = Convert.ToDateTime("01/01/" + DateTime.Now.Year.ToString());
            // Taking January 1st of next year minus one day gives December 31st, e.g. 01/01/2025 -
            // 1 day = 31/12/2024.
            dtToDate.Value = Convert.ToDateTime("01/01/" + Convert.ToString(DateTime.Now.Year + 1)).AddDays(-1);
            // Cleared before loading, so later changes the user makes to either picker reload the
            // grid.
            isFromPopulate = false;
            LoadGridData();
        }

        private void LoadGridData()
        {
            // Unbinding first leaves the grid empty when the query returns null.
            GridData.DataSource = null;
            DataSet Ds = DBLayerCls.GetInvoiceReceiptList(dtFromDate.Value, dtToDate.Value);
            // A null result leaves the grid unbound and skips column sizing, which would otherwise
            // index columns that do not exist.
            if (Ds == null) { return; }
            GridData.DataSource = Ds.Tables[0];
            // Column sizing and status fonts must run after binding, because the columns and rows
            // only exist once the table is bound.
            AdjustColsSize();
            SetRowSymbols();
            // With nothing selected after a reload, edit, cancel and print warn until the user
            // picks a row again.
            GridData.ClearSelection();
        }

        private void SetRowSymbols()
        {
            // The DocStatus fonts match the legend labels: plain bold for an original, italic for
            // a copy, strikeout for a cancelled document. Unknown values fall back to plain bold.
            for (int i=0; i < GridData.Rows.Count; i++)
            {
                // Reads the cell by column name, so the query must return a DocStatus column; a
                // DBNull value makes Convert.ToInt32 throw.
                switch (Convert.ToInt32(GridData.Rows[i].Cells["DocStatus"].Value))
                {
                    case 0:     // Good
                        GridData.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9.75f, FontStyle.Bold);
                        break;

                    case 1:     // Copy
                        GridData.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Italic);
                        break;

                    case 2:     // Canceled
                        GridData.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Strikeout);
                        break;
                    default:        // No such options
                        GridData.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9.75f, FontStyle.Bold);
                        break;
                }
            }
        }

        private void AdjustColsSize()
        {
            // Assumes the query returns at least ten columns in a fixed order. Column 0 is the
            // document ID read by edit, cancel and print.
            GridData.Columns[0].Width = 100;
            GridData.Columns[1].Width = 80;
            GridData.Columns[2].Width = 60;
            GridData.Columns[3].Width = 120;
            GridData.Columns[4].Width = 200;
            GridData.Columns[5].Width = 100;
            GridData.Columns[6].Width = 80;
            GridData.Columns[7].Width = 130;
            GridData.Columns[8].Width = 100;
            // Hidden columns stay bound, so their cells can still be read in code.
            GridData.Columns[9].Width = 5;
            GridData.Columns[9].Visible = false;
            // The quote mark is joined in as a char because a verbatim string would need it
            // doubled.
            GridData.Columns[7].HeaderText = @"סכום (כולל מע" + '"' + "מ)";
        }
        #region Base Events
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Neither picker handler compares the two dates, so an inverted range goes to the query
        /// unchanged.
        /// </summary>
        private void dtFromDate_ValueChanged(object sender, EventArgs e)
        {
            if (!isFromPopulate)
            {
                LoadGridData();
            }
        }

        private void dtToDate_ValueChanged(object sender, EventArgs e)
        {
            if (!isFromPopulate)
            {
                LoadGridData();
            }
        }

        private void cmdNewDoc_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the document form closes. The grid then reloads whether or
            // not a document was saved.
            var Frm = new FrmInvoiceReceipt(ref DBLayerCls, m_IsTrial);
            Frm.ShowDialog();
            Frm.Dispose();
            LoadGridData();
        }

        private void cmdEditDoc_Click(object sender, EventArgs e)
        {
            EditDoc();
        }
        
        private void EditDoc()
        {
            if (GridData.SelectedRows.Count == 0)
            {
                clsCommonLib.MsgBox("אנא בחרו שורת מסמך לעריכה!", "עריכה", MessageBoxIcon.Warning);
                return;
            }
            // MultiSelect is off, so SelectedRows[0] is the only selected row.
            int nDocID = Convert.ToInt32(GridData.SelectedRows[0].Cells[0].Value);
            // Editing uses the constructor that takes a document ID, and the trial flag is not
            // passed.
            var Frm = new FrmInvoiceReceipt(ref DBLayerCls, nDocID);
            Frm.ShowDialog();
            Frm.Dispose();
            LoadGridData();
        }

        private void cmdCancelDoc_Click(object sender, EventArgs e)
        {
            CancelDoc();
        }

        private void CancelDoc()
        {
            if (GridData.SelectedRows.Count == 0)
            {
                clsCommonLib.MsgBox("אנא בחרו שורת מסמך לביטול!", "ביטול", MessageBoxIcon.Warning);
                return;
            }

            // The ID is taken from column 0 of the single selected row, as in EditDoc and
            // PrintDoc.
            int nDocID = Convert.ToInt32(GridData.SelectedRows[0].Cells[0].Value);

            // This check runs before the confirmation, so a document with a card charge is refused
            // without asking.
            if (DBLayerCls.IsDocContainsCreditData(nDocID, 1))
            {
                clsCommonLib.MsgBox("לא ניתן לבטל מסמך שמכיל חיוב אשראי!" + "\n" + "אנא זכו את המסמך דרך מסמך נפרד", "ביטול", MessageBoxIcon.Warning);
                return;
            }

            // Only a No answer stops here; any other dialog result goes on to cancel the document.
            if (clsCommonLib.MsgBoxYN("האם ברצונכם לבטל את המסמך המסומן?", "ביטול מסמך") == DialogResult.No)
                return;

            bool bIsCancelSuccess = DBLayerCls.UpdateInvoiceReceiptCanceled(nDocID);
            // The grid reloads whether or not the cancel succeeded, so it shows the stored state.
            LoadGridData();

            if (bIsCancelSuccess)
                clsCommonLib.MsgBox("המסמך בוטל בהצלחה!", "ביטול מסמך", MessageBoxIcon.Information);
            else
                clsCommonLib.MsgBox("חלה תקלה בביטול המסמך ולכן לא בוטל!", "ביטול מסמך", MessageBoxIcon.Error);
        }

        // הכי קרוב לעיצוב
        private void FrmInvoiceReceiptList_Shown(object sender, EventArgs e)
        {
            // Applies the status fonts again after the form is first displayed, since the
            // constructor's load ran before that.
            SetRowSymbols();
        }

        private void cmdPrintTable_Click(object sender, EventArgs e)
        {
            ProcessPrintRequest();
        }

        private void ProcessPrintRequest()
        {
            var Frm = new FrmGetExportChoice();
            // GetChoices returns 0 when dismissed, 1 for printing the grid and 2 for exporting it.
            int nChoice = Frm.GetChoices();
            Frm.Dispose();
            // A choice of 0 means the dialog was dismissed. Values other than 1 or 2 do nothing.
            if (nChoice == 0)
                return;
            else if (nChoice == 1)
                PrintGrid();
            else if (nChoice == 2)
                ExportTable();
        }

        private void PrintGrid()
        {
            // Print only runs after the dialog was accepted and the grid printer was built. Print
            // then raises PrintPage once per page.
            if (SetupThePrinting())
                MyPrintDocument.Print();
        }

        private void ExportTable()
        {
            // The timestamp keeps export files apart, e.g. 31/12/24 14:05:09 gives
            // IR311224140509.XLS.
            string sFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\IR" + DateTime.Now.ToString("ddMMyyHHmmss") + ".XLS";
            // The export queries the database again rather than reading the grid.
            clsExportToExcel.exportToExcel(DBLayerCls.GetInvoiceReceiptList(dtFromDate.Value, dtToDate.Value), sFileName);
            // Opens the exported file with whatever program the shell associates with the .XLS
            // extension.
            System.Diagnostics.Process.Start(sFileName);
        }

        private void PrintDoc()
        {
            if (GridData.SelectedRows.Count == 0)
            {
                clsCommonLib.MsgBox("אנא בחרו שורת מסמך להדפסה!", "עריכה", MessageBoxIcon.Warning);
                return;
            }
            int nDocID = Convert.ToInt32(GridData.SelectedRows[0].Cells[0].Value);
            // Printing happens inside the print form; this form only records the result it
            // reports.
            if (PromptForDocPrint(nDocID))
            {
                // A document is marked printed only when the print form reports that it printed.
                DBLayerCls.UpdateInvoiceReceiptPrinted(nDocID);
            }
            // Reloads whether or not the document printed, so a changed printed status shows at
            // once.
            LoadGridData();
        }

        private bool PromptForDocPrint(int nDocID)
        {
            // The language flag picks which layout FrmInvoiceReceiptPrint is built with.
            bool bIsEnglishDoc = false;
            try
            {
                bIsEnglishDoc = DBLayerCls.IsEnglishIR();
            }
            catch
            {
                // If reading the language setting fails for any reason, the non-English layout is
                // used.
                bIsEnglishDoc = false;
            }
            var Frm = new FrmInvoiceReceiptPrint(nDocID, bIsEnglishDoc);
            Frm.ShowDialog();
            // The return expression runs inside the using block, so WasPrinted is read from the
            // closed form before it is disposed.
            using (Frm)
            return Frm.WasPrinted;
        }

        private void cmdPrintDoc_Click(object sender, EventArgs e)
        {
            PrintDoc();
        }

        private bool SetupThePrinting()
        {
            // Every partial-print option is turned off, so the user can choose a printer but not
            // page ranges, a selection or print-to-file.
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            // Returning false makes PrintGrid skip Print, and MyDataGridViewPrinter keeps its
            // previous value.
            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            // The panel header text is both the spooler document name and the title printed on the
            // page.
            string sTitle = MainPanel.HeaderText;

            MyPrintDocument.DocumentName = sTitle;
            MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            MyPrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            // Landscape is forced after the printer defaults are copied in, so the wide grid fits
            // across the page.
            MyPrintDocument.DefaultPageSettings.Landscape = true;
            // Margins are in hundredths of an inch, so 40 is 0.4 inch on each side.
            MyPrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            // Takes the first two columns of the first business row. Each GetBusinessDetails call
            // is a separate query.
            string BusinessSubTitle = "עבור: " + DBLayerCls.GetBusinessDetails().Tables[0].Rows[0][0].ToString() +
                                        " (" + DBLayerCls.GetBusinessDetails().Tables[0].Rows[0][1].ToString() + ")\n";

            // The footer uses the same picker dates as the list, so the totals match the printed
            // rows.
            string FootDetails = GenerateFooter();

            // A new printer is created for each print, so page state starts fresh. An empty footer
            // turns the footer off.
            MyDataGridViewPrinter = new DataGridViewPrinter(this.GridData, MyPrintDocument, true, true, sTitle, new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true, true, true, BusinessSubTitle, FootDetails.Length > 0, FootDetails);

            return true;
        }

        /// <summary>
        /// Builds four newline-separated lines, each a Hebrew label followed by a value and the
        /// shekel sign. For example, a count of 3 gives "כמות תעודות: 3" as the first line. It
        /// returns "" when there is no sums data, which SetupThePrinting reads as "no footer".
        /// </summary>
        private string GenerateFooter()
        {
            DataSet Ds = DBLayerCls.GetInvoiceReceiptListSums(dtFromDate.Value, dtToDate.Value);
            if (Ds == null) { return ""; }
            // No sums row gives an empty footer, so the printout has none.
            if (Ds.Tables[0].Rows.Count == 0) { return ""; }
            // Columns 0 to 3 are the document count, the total before VAT, the VAT and the total
            // including VAT.
            return "כמות תעודות: " + Ds.Tables[0].Rows[0].ItemArray[0].ToString() + "\n" +
                   @"סה" + '"' + @"כ לפני מע" + '"' + "מ: " + Ds.Tables[0].Rows[0].ItemArray[1].ToString() + " ש\"ח\n" +
                   @"סה" + '"' + @"כ מע" + '"' + "מ: " + Ds.Tables[0].Rows[0].ItemArray[2].ToString() + " ש\"ח\n" +
                   @"סה" + '"' + @"כ כולל מע" + '"' + "מ: " + Ds.Tables[0].Rows[0].ItemArray[3].ToString() + " ש\"ח";
        }

        /// <summary>
        /// HasMorePages starts false for each page, so the job ends on the first call where
        /// DrawDataGridView returns false.
        /// </summary>
        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Continue printing as long as there are
            // more rows or more pages:
            if (MyDataGridViewPrinter.DrawDataGridView(e.Graphics))
                e.HasMorePages = true;
        }

        private void GridData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void GridData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Edits the selected row, not necessarily the cell that was clicked, so a header
            // double-click still opens the current selection.
            EditDoc();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the date pickers sit in row 0 of PanelHolder, the grid in row 1, and
        /// the buttons with the status legend in row 2. The grid is read-only with MultiSelect off
        /// and full-row selection, which the row actions rely on when they read SelectedRows[0].
        /// Each picker's ValueChanged handler is attached after its designer Value is set, so these
        /// defaults trigger no reload; Populate replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            PureComponents.NicePanel.ContainerImage containerImage1 = new PureComponents.NicePanel.ContainerImage();
            PureComponents.NicePanel.HeaderImage headerImage1 = new PureComponents.NicePanel.HeaderImage();
            PureComponents.NicePanel.HeaderImage headerImage2 = new PureComponents.NicePanel.HeaderImage();
            PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
            PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
            PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
            PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle2 = new PureComponents.NicePanel.PanelHeaderStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmInvoiceReceiptList));
            this.MainPanel = new PureComponents.NicePanel.NicePanel();
            this.PanelHolder = new TableLayoutPanel();
            this.GridData = new DataGridView();
            this.panel1 = new Panel();
            this.cmdPrintDoc = new Glass.GlassButton();
            this.cmdPrintTable = new Glass.GlassButton();
            this.label7 = new Label();
            this.label5 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.cmdCancelDoc = new Glass.GlassButton();
            this.cmdEditDoc = new Glass.GlassButton();
            this.cmdNewDoc = new Glass.GlassButton();
            this.cmdExit = new Glass.GlassButton();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.label6 = new Label();
            this.dtToDate = new DateTimePicker();
            this.label4 = new Label();
            this.dtFromDate = new DateTimePicker();
            this.MyPrintDocument = new PrintDocument();
            this.MainPanel.SuspendLayout();
            this.PanelHolder.SuspendLayout();
            ((ISupportInitialize)(this.GridData)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = Color.Transparent;
            this.MainPanel.CollapseButton = false;
            containerImage1.Alignment = ContentAlignment.BottomRight;
            containerImage1.ClipArt = (PureComponents.NicePanel.ImageClipArt)0;
            containerImage1.Image = null;
            containerImage1.Size = (PureComponents.NicePanel.ContainerImageSize)0;
            containerImage1.Transparency = 50;
            this.MainPanel.ContainerImage = containerImage1;
            this.MainPanel.ContextMenuButton = false;
            this.MainPanel.Controls.Add(this.PanelHolder);
            this.MainPanel.Dock = DockStyle.Fill;
            headerImage1.ClipArt = (PureComponents.NicePanel.ImageClipArt)0;
            headerImage1.Image = null;
            this.MainPanel.FooterImage = headerImage1;
            this.MainPanel.FooterText = "";
            this.MainPanel.ForeColor = Color.Black;
            headerImage2.ClipArt = (PureComponents.NicePanel.ImageClipArt)25;
            headerImage2.Image = null;
            this.MainPanel.HeaderImage = headerImage2;
            this.MainPanel.HeaderText = "פנקס חשבוניות מס/קבלה";
            this.MainPanel.IsExpanded = true;
            this.MainPanel.Location = new Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.OriginalFooterVisible = true;
            this.MainPanel.OriginalHeight = 0;
            this.MainPanel.Resizable = false;
            this.MainPanel.Size = new Size(1004, 567);
            containerStyle1.BackColor = Color.FromArgb(142, 179, 231);
            containerStyle1.BaseColor = Color.Transparent;
            containerStyle1.BorderColor = Color.FromArgb(1, 45, 150);
            containerStyle1.BorderStyle = (PureComponents.NicePanel.BorderStyle)2;
            containerStyle1.CaptionAlign = (PureComponents.NicePanel.CaptionAlign)0;
            containerStyle1.FadeColor = Color.FromArgb(217, 232, 252);
            containerStyle1.FillStyle = (PureComponents.NicePanel.FillStyle)4;
            containerStyle1.FlashItemBackColor = Color.Red;
            containerStyle1.FocusItemBackColor = Color.FromArgb(255, 255, 128);
            containerStyle1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            containerStyle1.ForeColor = Color.Black;
            containerStyle1.Shape = (PureComponents.NicePanel.Shape)2;
            panelStyle1.ContainerStyle = containerStyle1;
            panelHeaderStyle1.BackColor = Color.FromArgb(9, 42, 127);
            panelHeaderStyle1.ButtonColor = Color.FromArgb(172, 191, 227);
            panelHeaderStyle1.FadeColor = Color.FromArgb(102, 145, 215);
            panelHeaderStyle1.FillStyle = (PureComponents.NicePanel.FillStyle)2;
            panelHeaderStyle1.FlashBackColor = Color.FromArgb(243, 122, 1);
            panelHeaderStyle1.FlashFadeColor = Color.FromArgb(255, 215, 159);
            panelHeaderStyle1.FlashForeColor = Color.White;
            panelHeaderStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
            panelHeaderStyle1.ForeColor = Color.FromArgb(169, 198, 237);
            panelHeaderStyle1.Size = (PureComponents.NicePanel.PanelHeaderSize)16;
            panelStyle1.FooterStyle = panelHeaderStyle1;
            panelHeaderStyle2.BackColor = Color.FromArgb(102, 145, 215);
            panelHeaderStyle2.ButtonColor = Color.FromArgb(172, 191, 227);
            panelHeaderStyle2.FadeColor = Color.FromArgb(9, 42, 127);
            panelHeaderStyle2.FillStyle = (PureComponents.NicePanel.FillStyle)1;
            panelHeaderStyle2.FlashBackColor = Color.FromArgb(243, 122, 1);
            panelHeaderStyle2.FlashFadeColor = Color.FromArgb(255, 215, 159);
            panelHeaderStyle2.FlashForeColor = Color.White;
            panelHeaderStyle2.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            panelHeaderStyle2.ForeColor = Color.FromArgb(215, 230, 251);
            panelHeaderStyle2.Size = (PureComponents.NicePanel.PanelHeaderSize)24;
            panelHeaderStyle2.TextAlign = ContentAlignment.MiddleCenter;
            panelStyle1.HeaderStyle = panelHeaderStyle2;
            this.MainPanel.Style = panelStyle1;
            this.MainPanel.TabIndex = 1;
            // 
            // PanelHolder
            // 
            this.PanelHolder.ColumnCount = 1;
            this.PanelHolder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.PanelHolder.Controls.Add(this.GridData, 0, 1);
            this.PanelHolder.Controls.Add(this.panel1, 0, 2);
            this.PanelHolder.Controls.Add(this.panel2, 0, 0);
            this.PanelHolder.Location = new Point(3, 25);
            this.PanelHolder.Name = "PanelHolder";
            this.PanelHolder.RowCount = 3;
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 64f));
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 401f));
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.PanelHolder.Size = new Size(1000, 530);
            this.PanelHolder.TabIndex = 5;
            // 
            // GridData
            // 
            this.GridData.AllowUserToAddRows = false;
            this.GridData.AllowUserToDeleteRows = false;
            this.GridData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            dataGridViewCellStyle1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.GridData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = Color.LightGray;
            dataGridViewCellStyle2.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.LightSlateGray;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.GridData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.GridData.DefaultCellStyle = dataGridViewCellStyle3;
            this.GridData.Dock = DockStyle.Fill;
            this.GridData.Location = new Point(3, 67);
            this.GridData.MultiSelect = false;
            this.GridData.Name = "GridData";
            this.GridData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = Color.LightGray;
            dataGridViewCellStyle4.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.GridData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GridData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GridData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridData.Size = new Size(994, 395);
            this.GridData.TabIndex = 60;
            this.GridData.CellDoubleClick += new DataGridViewCellEventHandler(this.GridData_CellDoubleClick);
            this.GridData.CellContentDoubleClick += new DataGridViewCellEventHandler(this.GridData_CellContentDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdPrintDoc);
            this.panel1.Controls.Add(this.cmdPrintTable);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmdCancelDoc);
            this.panel1.Controls.Add(this.cmdEditDoc);
            this.panel1.Controls.Add(this.cmdNewDoc);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 468);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(994, 59);
            this.panel1.TabIndex = 15;
            // 
            // cmdPrintDoc
            // 
            this.cmdPrintDoc.BackColor = Color.Gray;
            this.cmdPrintDoc.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.cmdPrintDoc.GlowColor = Color.Transparent;
            this.cmdPrintDoc.Image = ((Image)(resources.GetObject("cmdPrintDoc.Image")));
            this.cmdPrintDoc.ImageAlign = ContentAlignment.MiddleRight;
            this.cmdPrintDoc.Location = new Point(433, 3);
            this.cmdPrintDoc.Name = "cmdPrintDoc";
            this.cmdPrintDoc.Size = new Size(134, 35);
            this.cmdPrintDoc.TabIndex = 104;
            this.cmdPrintDoc.Text = "הדפסת חשבונית";
            this.cmdPrintDoc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdPrintDoc.Click += new EventHandler(this.cmdPrintDoc_Click);
            // 
            // cmdPrintTable
            // 
            this.cmdPrintTable.BackColor = Color.Gray;
            this.cmdPrintTable.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.cmdPrintTable.GlowColor = Color.Transparent;
            this.cmdPrintTable.Image = ((Image)(resources.GetObject("cmdPrintTable.Image")));
            this.cmdPrintTable.ImageAlign = ContentAlignment.MiddleRight;
            this.cmdPrintTable.Location = new Point(153, 3);
            this.cmdPrintTable.Name = "cmdPrintTable";
            this.cmdPrintTable.Size = new Size(134, 35);
            this.cmdPrintTable.TabIndex = 101;
            this.cmdPrintTable.Text = "הדפסת טבלה";
            this.cmdPrintTable.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdPrintTable.Click += new EventHandler(this.cmdPrintTable_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Strikeout, GraphicsUnit.Point, ((byte)(177)));
            this.label7.Location = new Point(6, 35);
            this.label7.Name = "label7";
            this.label7.Size = new Size(76, 16);
            this.label7.TabIndex = 100;
            this.label7.Text = "מסמך מבוטל";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new Point(8, 19);
            this.label5.Name = "label5";
            this.label5.Size = new Size(74, 16);
            this.label5.TabIndex = 99;
            this.label5.Text = "מסמך העתק";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 16);
            this.label3.TabIndex = 98;
            this.label3.Text = "מסמך מקור";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new Point(88, 3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 19);
            this.label2.TabIndex = 97;
            this.label2.Text = "מקרא :";
            // 
            // cmdCancelDoc
            // 
            this.cmdCancelDoc.BackColor = Color.Gray;
            this.cmdCancelDoc.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.cmdCancelDoc.GlowColor = Color.Transparent;
            this.cmdCancelDoc.Image = ((Image)(resources.GetObject("cmdCancelDoc.Image")));
            this.cmdCancelDoc.ImageAlign = ContentAlignment.MiddleRight;
            this.cmdCancelDoc.Location = new Point(293, 3);
            this.cmdCancelDoc.Name = "cmdCancelDoc";
            this.cmdCancelDoc.Size = new Size(134, 35);
            this.cmdCancelDoc.TabIndex = 59;
            this.cmdCancelDoc.Text = "ביטול חשבונית";
            this.cmdCancelDoc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdCancelDoc.Click += new EventHandler(this.cmdCancelDoc_Click);
            // 
            // cmdEditDoc
            // 
            this.cmdEditDoc.BackColor = Color.Gray;
            this.cmdEditDoc.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.cmdEditDoc.GlowColor = Color.Transparent;
            this.cmdEditDoc.Image = ((Image)(resources.GetObject("cmdEditDoc.Image")));
            this.cmdEditDoc.ImageAlign = ContentAlignment.MiddleRight;
            this.cmdEditDoc.Location = new Point(573, 3);
            this.cmdEditDoc.Name = "cmdEditDoc";
            this.cmdEditDoc.Size = new Size(134, 35);
            this.cmdEditDoc.TabIndex = 58;
            this.cmdEditDoc.Text = "עריכת חשבונית";
            this.cmdEditDoc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdEditDoc.Click += new EventHandler(this.cmdEditDoc_Click);
            // 
            // cmdNewDoc
            // 
            this.cmdNewDoc.BackColor = Color.Gray;
            this.cmdNewDoc.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.cmdNewDoc.GlowColor = Color.Transparent;
            this.cmdNewDoc.Image = ((Image)(resources.GetObject("cmdNewDoc.Image")));
            this.cmdNewDoc.ImageAlign = ContentAlignment.MiddleRight;
            this.cmdNewDoc.Location = new Point(713, 3);
            this.cmdNewDoc.Name = "cmdNewDoc";
            this.cmdNewDoc.Size = new Size(134, 35);
            this.cmdNewDoc.TabIndex = 57;
            this.cmdNewDoc.Text = "חשבונית חדשה";
            this.cmdNewDoc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdNewDoc.Click += new EventHandler(this.cmdNewDoc_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = Color.Red;
            this.cmdExit.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.cmdExit.GlowColor = Color.White;
            this.cmdExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdExit.Location = new Point(853, 3);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new Size(134, 35);
            this.cmdExit.TabIndex = 55;
            this.cmdExit.Text = "יציאה";
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.dtToDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dtFromDate);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(994, 58);
            this.panel2.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new Point(540, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(451, 38);
            this.label1.TabIndex = 98;
            this.label1.Text = "להלן התעודות הקיימות במערכת, לפי טווח התאריכים שנקבע משמאל.\r\nניתן לשנות את טווח התאריכים בכל עת.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(117, 34);
            this.label6.Name = "label6";
            this.label6.Size = new Size(61, 16);
            this.label6.TabIndex = 97;
            this.label6.Text = "עד תאריך";
            // 
            // dtToDate
            // 
            this.dtToDate.CustomFormat = "dd/MM/yyyy";
            this.dtToDate.Format = DateTimePickerFormat.Custom;
            this.dtToDate.Location = new Point(6, 31);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.RightToLeft = RightToLeft.Yes;
            this.dtToDate.Size = new Size(105, 22);
            this.dtToDate.TabIndex = 95;
            this.dtToDate.UseWaitCursor = true;
            this.dtToDate.Value = new DateTime(2020, 12, 31, 0, 0, 0, 0);
            this.dtToDate.ValueChanged += new EventHandler(this.dtToDate_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(117, 6);
            this.label4.Name = "label4";
            this.label4.Size = new Size(51, 16);
            this.label4.TabIndex = 96;
            this.label4.Text = "מתאריך";
            // 
            // dtFromDate
            // 
            this.dtFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtFromDate.Format = DateTimePickerFormat.Custom;
            this.dtFromDate.Location = new Point(6, 3);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.RightToLeft = RightToLeft.Yes;
            this.dtFromDate.Size = new Size(105, 22);
            this.dtFromDate.TabIndex = 94;
            this.dtFromDate.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtFromDate.ValueChanged += new EventHandler(this.dtFromDate_ValueChanged);
            // 
            // MyPrintDocument
            // 
            this.MyPrintDocument.PrintPage += new PrintPageEventHandler(this.MyPrintDocument_PrintPage);
            // 
            // FrmInvoiceReceiptList
            // 
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1004, 567);
            this.ControlBox = false;
            this.Controls.Add(this.MainPanel);
            this.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.Name = "FrmInvoiceReceiptList";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.FrmInvoiceReceiptList_Shown);
            this.MainPanel.ResumeLayout(false);
            this.PanelHolder.ResumeLayout(false);
            ((ISupportInitialize)(this.GridData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
