/*
 * Shows the first table of a supplied DataSet in a grid as a modal dialog and returns the ID held
 * in the first column of the row the user picks. The DataSet constructor binds the table through
 * Populate and PopulateGridDate. Typing or the search button rebinds the grid to a filtered
 * DataView through FullTextSearch. OK, Enter or a double-click store the ID in chosenID, set m_OK
 * and close the form. GetRequestedID shows the dialog and reads those two fields once it closes.
 * HideIDCol runs after every rebinding, because each new data source brings the ID column back.
 */
namespace BravoRo
{
    using PureComponents.NicePanel;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmCustomerSearch : Form
    {
        /// <summary>
        /// The unfiltered source. Each search builds a new view over its first table, so filters
        /// never stack on an earlier result.
        /// </summary>
        private DataSet FullListDataSet;
        /// <summary>
        /// Set to -1 by Populate and overwritten only by the three choice handlers.
        /// </summary>
        private int chosenID;
        /// <summary>
        /// True only after OK, Enter or a double-click, and set false by cancel; GetRequestedID
        /// returns chosenID only when this is true.
        /// </summary>
        private bool m_OK;
        private IContainer components;
        private NicePanel nicePanel1;
        private TableLayoutPanel PanelHolder;
        private Glass.GlassButton cmdOK;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Glass.GlassButton BtnSearch;
        private TextBox txtSearch;
        private Label label22;
        private Panel panel2;
        private Glass.GlassButton cmdCancel;
        private DataGridView GrdDataList;
        private SplitContainer splitContainer1;

        public FrmCustomerSearch()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The table is bound here, before the form is shown.
        /// </summary>
        public FrmCustomerSearch(DataSet dst, string header, bool isFullScreen)
        {
            this.InitializeComponent();
            this.nicePanel1.HeaderText = header;
            this.FullListDataSet = dst;
            if (isFullScreen)
            {
                base.WindowState = FormWindowState.Maximized;
            }
            else
            {
                base.WindowState = FormWindowState.Normal;
            }
            this.Populate();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            this.FullTextSearch(this.txtSearch.Text);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.m_OK = false;
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // With no selected row, the dialog stays open.
            if (this.GrdDataList.SelectedRows.Count == 0)
            {
                return;
            }
            // Cell 0 holds the record ID, the same column HideIDCol hides.
            this.chosenID = Convert.ToInt32(this.GrdDataList.SelectedRows[0].Cells[0].Value.ToString());
            this.m_OK = true;
            this.Close();
        }

        public void MoveForm(int left, int top, int width, int hight)
        {
            this.Width = width;
            this.Top = top;
            this.Left = left;
        }

        private void Populate()
        {
            // Reset so that no ID from an earlier use of the form survives.
            this.chosenID = -1;
            this.PopulateGridDate(this.FullListDataSet);
            this.txtSearch.Focus();
        }

        /// <summary>
        /// Binds the raw table rather than a view, so the grid shows every row until the first
        /// search.
        /// </summary>
        private void PopulateGridDate(DataSet dst)
        {
            if (dst == null)
            {
                return;
            }
            // A null or empty table leaves the grid unbound, so OK and Enter do nothing.
            if (dst.Tables[0].Rows.Count == 0)
            {
                return;
            }
            this.GrdDataList.DataSource = dst.Tables[0];
            this.HideIDCol();
            // Clearing the selection means no row is chosen until the user picks one.
            this.GrdDataList.ClearSelection();
        }

        private void FrmCustomerSearch_Load(object sender, EventArgs e)
        {

        }

        private void FrmCustomerSearch_Shown(object sender, EventArgs e)
        {
            // The grid generates its columns again once the form is shown, so the ID column is
            // hidden again.
            this.HideIDCol();
            this.txtSearch.Focus();
        }

        /// <summary>
        /// Filters the grid across every column of the first table. Empty text removes the filter
        /// and shows all rows. Any failure, including one from the filter expression, is reported
        /// to the user and leaves the grid as it was.
        /// </summary>
        private void FullTextSearch(string txt)
        {
            try
            {
                string filter = "";
                // The view is always built on the full table. Typing "ab" and then "abc" therefore
                // filters all rows again, not the rows left by "ab".
                DataView dv = new DataView(this.FullListDataSet.Tables[0]);
                if (txt.Length > 0)
                {
                    // Doubling single quotes keeps the text inside the quoted LIKE literal.
                    txt = txt.Replace("'", "''");
                    // A DataView LIKE pattern accepts wildcards only at its ends, so a typed
                    // asterisk is dropped.
                    txt = txt.Replace("*", "");
                    // Every column is searched, including the hidden ID column, so typed digits
                    // can match IDs as well as visible text.
                    foreach (DataColumn column in dv.Table.Columns)
                    {
                        if (filter.Length > 0)
                        {
                            filter = filter + " OR ";
                        }
                        // With columns ID and Name and text "ab", the filter becomes "[ID] like
                        // '*ab*' OR [Name] like '*ab*'".
                        filter = filter + "[" + column.ColumnName + "] like '*" + txt + "*'";
                    }
                    dv.RowFilter = filter;
                }
                // With empty text the view has no RowFilter, which binds all rows again.
                this.GrdDataList.DataSource = dv;
                // The new source generates the columns again, so the ID column is hidden again.
                this.HideIDCol();
            }
            catch (Exception)
            {
                clsCommonLib.MsgBox("חלה תקלה בביצוע חיפוש!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// ShowDialog returns once a handler calls Close. The result is the chosen ID only when a
        /// choice was confirmed, otherwise -1.
        /// </summary>
        public int GetRequestedID()
        {
            // Blocks until a handler calls Close; the fields are read only after that.
            this.ShowDialog();
            base.Close();
            if (this.m_OK)
            {
                return this.chosenID;
            }
            return -1;
        }

        /// <summary>
        /// Needs no selection check, because the clicked row index is given directly.
        /// </summary>
        private void GrdDataList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A row index of -1 is the column header row, which holds no record.
            if (e.RowIndex != -1)
            {
                this.chosenID = Convert.ToInt32(this.GrdDataList.Rows[e.RowIndex].Cells[0].Value);
                this.m_OK = true;
                this.Close();
            }
        }

        private void GrdDataList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key. With MultiSelect off, SelectedRows holds at most one row.
            if (e.KeyChar == '\r' && this.GrdDataList.SelectedRows.Count > 0)
            {
                this.chosenID = Convert.ToInt32(this.GrdDataList.SelectedRows[0].Cells[0].Value);
                this.m_OK = true;
                this.Close();
            }
        }

        /// <summary>
        /// Column 0 is treated as the ID throughout. Hiding it keeps it out of view, while the
        /// handlers still read Cells[0].
        /// </summary>
        private void HideIDCol()
        {
            try
            {
                // Guarded because the grid may have no columns.
                this.GrdDataList.Columns[0].Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The grid is read-only with full-row selection and single selection, so SelectedRows[0]
        /// is always the one chosen record. ControlBox is off, so the form closes only through the
        /// cancel button or a choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.nicePanel1 = new NicePanel();
            this.PanelHolder = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.cmdCancel = new Glass.GlassButton();
            this.cmdOK = new Glass.GlassButton();
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.BtnSearch = new Glass.GlassButton();
            this.txtSearch = new TextBox();
            this.label22 = new Label();
            this.GrdDataList = new DataGridView();
            this.nicePanel1.SuspendLayout();
            this.PanelHolder.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.GrdDataList).BeginInit();
            this.SuspendLayout();
            this.nicePanel1.BackColor = Color.Transparent;
            this.nicePanel1.CollapseButton = false;
            ContainerImage containerImage = new ContainerImage
            {
                Alignment = ContentAlignment.BottomRight,
                ClipArt = ImageClipArt.ACE,
                Image = null,
                Size = ContainerImageSize.Tiny,
                Transparency = 50
            };
            this.nicePanel1.ContainerImage = containerImage;
            this.nicePanel1.ContextMenuButton = false;
            this.nicePanel1.Controls.Add(this.PanelHolder);
            this.nicePanel1.Dock = DockStyle.Fill;
            HeaderImage footerImage = new HeaderImage
            {
                ClipArt = ImageClipArt.ACE,
                Image = null
            };
            this.nicePanel1.FooterImage = footerImage;
            this.nicePanel1.FooterText = "";
            this.nicePanel1.ForeColor = Color.Black;
            HeaderImage headerImage = new HeaderImage
            {
                ClipArt = ImageClipArt.EARTH_MAP,
                Image = null
            };
            this.nicePanel1.HeaderImage = headerImage;
            this.nicePanel1.HeaderText = "חיפוש במאגר הלקוחות";
            this.nicePanel1.IsExpanded = true;
            this.nicePanel1.Location = new Point(0, 0);
            this.nicePanel1.Name = "nicePanel1";
            this.nicePanel1.OriginalFooterVisible = true;
            this.nicePanel1.OriginalHeight = 0;
            this.nicePanel1.Resizable = false;
            this.nicePanel1.Size = new Size(0x3e2, 0x225);
            ContainerStyle containerStyle = new ContainerStyle
            {
                BackColor = Color.LightSteelBlue,
                BaseColor = Color.Transparent,
                BorderColor = Color.FromArgb(1, 0x2d, 150),
                BorderStyle = PureComponents.NicePanel.BorderStyle.FourSide,
                CaptionAlign = CaptionAlign.Left,
                FadeColor = Color.FromArgb(0xff, 0xff, 0xff),
                FillStyle = PureComponents.NicePanel.FillStyle.Flat,
                FlashItemBackColor = Color.Red,
                FocusItemBackColor = Color.FromArgb(0xff, 0xff, 0x80),
                Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1),
                ForeColor = Color.Black,
                Shape = PureComponents.NicePanel.Shape.Rounded
            };
            PanelStyle panelStyle = new PanelStyle
            {
                ContainerStyle = containerStyle
            };
            PanelHeaderStyle footerStyle = new PanelHeaderStyle
            {
                BackColor = Color.FromArgb(9, 0x2a, 0x7f),
                ButtonColor = Color.FromArgb(0xac, 0xbf, 0xe3),
                FadeColor = Color.FromArgb(0x66, 0x91, 0xd7),
                FillStyle = PureComponents.NicePanel.FillStyle.GradientVertical,
                FlashBackColor = Color.FromArgb(0xf3, 0x7a, 1),
                FlashFadeColor = Color.FromArgb(0xff, 0xd7, 0x9f),
                FlashForeColor = Color.White,
                Font = new Font("Microsoft Sans Serif", 8.25f),
                ForeColor = Color.FromArgb(0xa9, 0xc6, 0xed),
                Size = PanelHeaderSize.Small
            };
            panelStyle.FooterStyle = footerStyle;
            PanelHeaderStyle headerStyle = new PanelHeaderStyle
            {
                BackColor = Color.FromArgb(0x66, 0x91, 0xd7),
                ButtonColor = Color.FromArgb(0xac, 0xbf, 0xe3),
                FadeColor = Color.FromArgb(9, 0x2a, 0x7f),
                FillStyle = PureComponents.NicePanel.FillStyle.GradientHorizontal,
                FlashBackColor = Color.FromArgb(0xf3, 0x7a, 1),
                FlashFadeColor = Color.FromArgb(0xff, 0xd7, 0x9f),
                FlashForeColor = Color.White,
                Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0),
                ForeColor = Color.FromArgb(0xd7, 230, 0xfb),
                Size = PanelHeaderSize.Medium,
                TextAlign = ContentAlignment.MiddleCenter
            };
            panelStyle.HeaderStyle = headerStyle;
            this.nicePanel1.Style = panelStyle;
            this.nicePanel1.TabIndex = 0;
            this.PanelHolder.ColumnCount = 1;
            this.PanelHolder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.PanelHolder.Controls.Add(this.splitContainer1, 0, 2);
            this.PanelHolder.Controls.Add(this.panel1, 0, 0);
            this.PanelHolder.Controls.Add(this.panel2, 0, 1);
            this.PanelHolder.Location = new Point(8, 30);
            this.PanelHolder.Name = "PanelHolder";
            this.PanelHolder.RowCount = 3;
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Percent, 8.016032f));
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Percent, 83.09859f));
            this.PanelHolder.RowStyles.Add(new RowStyle(SizeType.Percent, 9.054326f));
            this.PanelHolder.Size = new Size(0x3df, 0x1f1);
            this.PanelHolder.TabIndex = 5;
            this.panel2.Controls.Add(this.GrdDataList);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 0x2a);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x3d5, 0x196);
            this.panel2.TabIndex = 15;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(3, 0x1c6);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.cmdCancel);
            this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Panel2.Controls.Add(this.cmdOK);
            this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Size = new Size(0x3d1, 40);
            this.splitContainer1.SplitterDistance = 0x339;
            this.splitContainer1.TabIndex = 13;
            this.splitContainer1.TabStop = false;
            this.cmdCancel.BackColor = Color.DarkRed;
            this.cmdCancel.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.cmdCancel.GlowColor = Color.White;
            this.cmdCancel.Location = new Point(3, 1);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(0x86, 0x23);
            this.cmdCancel.TabIndex = 0x35;
            this.cmdCancel.TabStop = false;
            this.cmdCancel.Text = "ביטול";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.cmdOK.BackColor = Color.DarkGreen;
            this.cmdOK.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.cmdOK.GlowColor = Color.White;
            this.cmdOK.Location = new Point(0, 1);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(0x86, 0x23);
            this.cmdOK.TabIndex = 0x33;
            this.cmdOK.TabStop = false;
            this.cmdOK.Text = "בחירה";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(0x3d5, 0x21);
            this.panel1.TabIndex = 14;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.77893f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.57934f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.64173f));
            this.tableLayoutPanel1.Controls.Add(this.BtnSearch, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(0x3d5, 0x21);
            this.tableLayoutPanel1.TabIndex = 0x53;
            this.BtnSearch.BackColor = Color.DarkBlue;
            this.BtnSearch.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.BtnSearch.GlowColor = Color.White;
            this.BtnSearch.Location = new Point(5, 3);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new Size(0x4d, 0x19);
            this.BtnSearch.TabIndex = 0x3f;
            this.BtnSearch.TabStop = false;
            this.BtnSearch.Text = "חיפוש";
            this.BtnSearch.Click += new EventHandler(this.BtnSearch_Click);
            this.txtSearch.BackColor = Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Location = new Point(0x5f, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.RightToLeft = RightToLeft.Yes;
            this.txtSearch.Size = new Size(0x2fc, 0x16);
            this.txtSearch.TabIndex = 0x40;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.label22.AutoSize = true;
            this.label22.Location = new Point(0x385, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x49, 0x10);
            this.label22.TabIndex = 0x53;
            this.label22.Text = "ערך לחיפוש";
            this.GrdDataList.AllowUserToAddRows = false;
            this.GrdDataList.AllowUserToDeleteRows = false;
            this.GrdDataList.AllowUserToResizeRows = false;
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.AliceBlue,
                Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1),
                SelectionBackColor = Color.FromArgb(0xff, 0xff, 0xc0),
                SelectionForeColor = Color.Black
            };
            this.GrdDataList.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleRight,
                BackColor = Color.LightGray,
                Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1),
                ForeColor = Color.Black,
                SelectionBackColor = Color.LightSlateGray,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.True
            };
            this.GrdDataList.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.GrdDataList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = SystemColors.Window,
                Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1),
                ForeColor = Color.Black,
                SelectionBackColor = Color.FromArgb(0xff, 0xff, 0xc0),
                SelectionForeColor = Color.Black,
                WrapMode = DataGridViewTriState.False
            };
            this.GrdDataList.DefaultCellStyle = cellStyle;
            this.GrdDataList.Dock = DockStyle.Fill;
            this.GrdDataList.Location = new Point(0, 0);
            this.GrdDataList.MultiSelect = false;
            this.GrdDataList.Name = "GrdDataList";
            this.GrdDataList.ReadOnly = true;
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleRight,
                BackColor = Color.LightGray,
                Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1),
                ForeColor = SystemColors.WindowText,
                SelectionBackColor = Color.FromArgb(0xff, 0xff, 0xc0),
                SelectionForeColor = Color.Black,
                WrapMode = DataGridViewTriState.True
            };
            this.GrdDataList.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.GrdDataList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GrdDataList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GrdDataList.Size = new Size(0x3d5, 0x196);
            this.GrdDataList.TabIndex = 1;
            this.GrdDataList.TabStop = false;
            this.GrdDataList.VirtualMode = true;
            this.GrdDataList.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.GrdDataList_CellMouseDoubleClick);
            this.GrdDataList.KeyPress += new KeyPressEventHandler(this.GrdDataList_KeyPress);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            base.ClientSize = new Size(0x3e2, 0x225);
            base.ControlBox = false;
            base.Controls.Add(this.nicePanel1);
            this.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Margin = new Padding(4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmCustomerSearch";
            this.RightToLeft = RightToLeft.Yes;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.FrmCustomerSearch_Load);
            base.Shown += new EventHandler(this.FrmCustomerSearch_Shown);
            this.nicePanel1.ResumeLayout(false);
            this.PanelHolder.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.GrdDataList).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every keystroke runs the search, so the search button repeats the same filter on the
        /// current text.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            this.FullTextSearch(this.txtSearch.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
