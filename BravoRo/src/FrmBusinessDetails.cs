/*
 * Loads the single business row and three positional send-account rows into a right-to-left
 * Windows Forms screen, lets the user edit them, and writes them back when Save is pressed. The
 * constructor stores the data layer, builds the controls, then PopulateFromDB fills the business
 * fields through LoadBussinessSettings and the account fields through LoadSendSettings, seeding
 * empty tables first. Two pieces of state live outside plain text boxes: itemIDForInvoice, set
 * from the stored row or the item search, and the logo image held by picLogo. Reads and writes
 * both go by column position, so the load order and the SaveBusinessSettings argument order must
 * stay in step.
 */
namespace BravoRo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the single business settings row and the three send-account rows, and saves them all
    /// together.
    /// </summary>
    public class FrmBusinessDetails : Form
    {
        /// <summary>
        /// -1 means no default invoice item is chosen. It is saved as is.
        /// </summary>
        private int itemIDForInvoice = -1;
        /// <summary>
        /// Data layer passed in by the caller. It serves the reads, first-row seeds, saves, item
        /// lookups and error logging on this form.
        /// </summary>
        private clsDBLayer DBLayerCls;
        private IContainer components;
        private PureComponents.NicePanel.NicePanel MainPanel;
        private Label label12;
        private TextBox txtFooter;
        private Label label11;
        private TextBox txtLogoPath;
        private Label label10;
        private TextBox txtCell;
        private Label label9;
        private TextBox txtFax;
        private TextBox txtCity;
        private Label label8;
        private TextBox txtAddress;
        private TextBox txtBusinessNum;
        private TextBox txtBusinessName;
        private Label label7;
        private Label label4;
        private TextBox txtPhone;
        private Label label5;
        private Label label6;
        private Glass.GlassButton cmdLogoBrowse;
        private Glass.GlassButton cmdExit;
        private Glass.GlassButton cmdSave;
        /// <summary>
        /// One dialog is reused for every browse. Its directory, filter and filter index are set
        /// again on each click.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private Label label1;
        /// <summary>
        /// Hidden on screen, yet still loaded from column 8 and saved back, so its stored value
        /// passes through unchanged.
        /// </summary>
        private TextBox txtHeader;
        /// <summary>
        /// Holds the image opened from the logo file. Every path that replaces or clears it
        /// disposes the old image first.
        /// </summary>
        private PictureBox picLogo;
        private Label label2;
        private McDull.Windows.Forms.HTMLTextBox htmlTxtMailContent;
        private GroupBox groupBox1;
        private Label label14;
        private Label label13;
        private TextBox txtEmailPass;
        private Label label3;
        private TextBox txtEmailUser;
        private GroupBox groupBox2;
        private Label label15;
        private TextBox txtSendPhone;
        private Label label16;
        private TextBox txtSmsPass;
        private Label label17;
        private TextBox txtSmsUser;
        private Label label18;
        private TextBox txtReplyToMail;
        private GroupBox groupBox3;
        private Label label20;
        /// <summary>
        /// Hidden on screen, yet loaded from row 2 column 1 and saved back to that row, so the
        /// stored value passes through unchanged.
        /// </summary>
        private TextBox txtWebsitePass;
        private Label label21;
        private TextBox txtWebsiteUser;
        private Glass.GlassButton BtnCheckMailSettings;
        /// <summary>
        /// Editable combo whose Text, not SelectedIndex, is loaded and saved, so a server outside
        /// the list is kept.
        /// </summary>
        private ComboBox cmbSmtpServer;
        /// <summary>
        /// A drop-down list of four entries. The stored column 11 value is used directly as
        /// SelectedIndex, so reordering the items changes the meaning of saved values.
        /// </summary>
        private ComboBox cmbBussType;
        private Label label22;
        private Label label19;
        /// <summary>
        /// Read-only display of the chosen item. The id that is saved lives in itemIDForInvoice.
        /// </summary>
        private TextBox txtItemForInvoice;
        private Glass.GlassButton btnBrowseItem;
        private CheckBox chkEnglishIR;
        private CheckBox chkEnglishR;
        private Label label27;
        private NumericTextBox txtTaxRate;
        private Label label23;
        /// <summary>
        /// A drop-down list of three entries. Like cmbBussType, its SelectedIndex is the stored
        /// value in column 16.
        /// </summary>
        private ComboBox cmbCheckTrans;
        private Glass.GlassButton btnDelLogo;
        private Label label24;
        private Label label25;
        private Label label26;
        private NumericTextBox txtMasavSender;
        private NumericTextBox txtMasavMosad;
        private TextBox txtMasavMosadDesc;
        private CheckBox chkHideHeader;
        private Label label28;
        private NumericTextBox txtTaxAllocationThreashHold;

        /// <summary>
        /// Controls must exist before PopulateFromDB fills them, so InitializeComponent runs first.
        /// </summary>
        public FrmBusinessDetails(ref clsDBLayer dbl)
        {
            // Must be set before PopulateFromDB, which uses it for every read.
            DBLayerCls = dbl;
            InitializeComponent();
            // Loading runs inside the constructor, so any load error message appears before the
            // form is shown.
            PopulateFromDB();

            // Screens shorter than 760 px get a compact layout. Designer height is 721, so the
            // form fits on 768-pixel screens but not shorter ones.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height < 760)
                Apply600HeightVisual();
        }

        /// <summary>
        /// Moves only the Exit button. The form keeps its 916 by 721 client size.
        /// </summary>
        private void Apply600HeightVisual()
        {
            // An exception while moving the button is swallowed, and the default layout remains.
            try
            {
                // Moves Exit beside Save instead of below it. 152 = Save's left 12 + its width 134
                // + a 6 px gap.
                cmdExit.Top = cmdSave.Top;
                cmdExit.Left = 152;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the screen in two stages, the business row and then the send settings. Both share
        /// one try, so an exception from GetBusinessDetails or a seed call skips LoadSendSettings.
        /// LoadBussinessSettings catches its own errors and does not stop the second stage.
        /// </summary>
        private void PopulateFromDB()
        {
            try
            {
                // Allows decimal values such as 17.5 in the tax rate and threshold boxes.
                this.txtTaxRate.allowRealNumber = true;
                this.txtTaxAllocationThreashHold.allowRealNumber = true;

                DataSet dataSet = DBLayerCls.GetBusinessDetails();
                // A null DataSet is treated like an empty one and seeds the first row.
                if (dataSet != null)
                {
                    // This checks Tables[0], while loading reads Tables["BusinessDetails"], so
                    // they are expected to be the same table.
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        LoadBussinessSettings(dataSet);
                    }
                    else
                    {
                        // This is the first run with no business row. A row is seeded, but the
                        // fields keep their designer defaults on this open.
                        InsertFirstBusinessRow();
                    }
                }
                else
                    InsertFirstBusinessRow();

                // This only drops the local reference. It does not dispose the DataSet.
                dataSet = null;
                // Runs whether the business row was loaded or seeded.
                LoadSendSettings();
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From PopulateFromDB()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת פרטי העסק!\nאנא נסו לבצע את הפעולה בשנית.", "פרטי העסק", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the three account rows by position, then builds the SMTP server list. Example: a
        /// table holding only the e-mail row fills the four e-mail fields, then Rows[1] throws. The
        /// catch logs the error, and the preset servers are never added.
        /// </summary>
        private void LoadSendSettings()
        {
            try
            {
                DataSet sendSetDS = DBLayerCls.GetSendSettings();
                if (sendSetDS != null)
                {
                    if (sendSetDS.Tables[0].Rows.Count > 0)
                    {
                        this.txtEmailUser.Text = sendSetDS.Tables[0].Rows[0].ItemArray[0].ToString();
                        this.txtEmailPass.Text = sendSetDS.Tables[0].Rows[0].ItemArray[1].ToString();
                        // Text is set before any items exist, so the saved server shows even when
                        // it matches no preset.
                        this.cmbSmtpServer.Text = sendSetDS.Tables[0].Rows[0].ItemArray[2].ToString();
                        this.txtReplyToMail.Text = sendSetDS.Tables[0].Rows[0].ItemArray[3].ToString();

                        // Rows are positional: 0 is e-mail, 1 is SMS, 2 is the website account.
                        // This expects all three rows whenever any exist. Row 1 skips column 2
                        // because SMS has no server, matching the empty server saved for it.
                        this.txtSmsUser.Text = sendSetDS.Tables[0].Rows[1].ItemArray[0].ToString();
                        this.txtSmsPass.Text = sendSetDS.Tables[0].Rows[1].ItemArray[1].ToString();
                        // Column 3 of the SMS row holds the sender phone. The same column holds
                        // the reply-to address in the e-mail row.
                        this.txtSendPhone.Text = sendSetDS.Tables[0].Rows[1].ItemArray[3].ToString();

                        this.txtWebsiteUser.Text = sendSetDS.Tables[0].Rows[2].ItemArray[0].ToString();
                        this.txtWebsitePass.Text = sendSetDS.Tables[0].Rows[2].ItemArray[1].ToString();
                    }
                    else
                    {
                        // After seeding, the account fields keep their designer values on this
                        // open, but the preset list below is still added.
                        InsertFirstSendSettingsData();
                    }
                }
                else
                {
                    InsertFirstSendSettingsData();
                }
                // Puts the saved server first so it stays visible in the list. If it matches a
                // preset below, it appears twice.
                if (this.cmbSmtpServer.Text.Length > 0)
                    cmbSmtpServer.Items.Add(this.cmbSmtpServer.Text);

                // The presets follow the saved server, so when a server was saved it is item 0.
                cmbSmtpServer.Items.Add("out.bezeqint.net");
                cmbSmtpServer.Items.Add("mail.barak.net.il");
                cmbSmtpServer.Items.Add("smtp.012.net.il");
                cmbSmtpServer.Items.Add("mailgw.netvision.net.il");
                cmbSmtpServer.Items.Add("sout.zahav.net.il");
                cmbSmtpServer.Items.Add("smtp.gmail.com");

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From LoadBussinessSettings()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת פרטי המשלוח למסך!\nאנא נסו לבצע את הפעולה בשנית.", "פרטי העסק", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Seeds the send-account rows and only reports a false result. It reads nothing back into
        /// the form.
        /// </summary>
        private void InsertFirstSendSettingsData()
        {
            if (!DBLayerCls.InsertFirstSendSettingsData())
            {
                MessageBox.Show("חלה תקלה בטעינת נתוני מידע למשלוח", "פרטי עסק", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Seeds the business row. A false result shows a message, and loading still goes on to
        /// LoadSendSettings.
        /// </summary>
        private void InsertFirstBusinessRow()
        {
            if (!DBLayerCls.InsertFirstBusinessData())
            {
                MessageBox.Show("חלה תקלה בטעינת נתוני העסק", "פרטי עסק", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies columns 0 to 21 of the first BusinessDetails row into the controls, in order. All
        /// steps share one try, so an exception at any column leaves every later control,
        /// itemIDForInvoice and the item text at their previous values.
        /// </summary>
        private void LoadBussinessSettings(DataSet businesssett)
        {
            try
            {
                this.txtBusinessName.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[0].ToString();
                this.txtBusinessNum.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[1].ToString();
                this.txtAddress.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[2].ToString();
                this.txtCity.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[3].ToString();
                this.txtPhone.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[4].ToString();
                this.txtFax.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[5].ToString();
                this.txtCell.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[6].ToString();
                this.txtLogoPath.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[7].ToString().Replace("file://", "");
                this.txtHeader.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[8].ToString();
                this.txtFooter.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[9].ToString();
                this.htmlTxtMailContent.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[10].ToString();

                // An empty column selects the first type. A stored index of 4 or more makes
                // SelectedIndex throw, and the catch reports it.
                if (businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[11].ToString().Length > 0)
                    this.cmbBussType.SelectedIndex = Convert.ToInt32(businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[11]);
                else
                    this.cmbBussType.SelectedIndex = 0;

                // Runs after the prefix is stripped. An empty path returns at once and keeps any
                // existing preview.
                LoadLogoImage(txtLogoPath.Text);

                // An empty column leaves itemIDForInvoice at its initial -1, and Save writes that
                // -1 back.
                if (businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[12].ToString().Length > 0)
                    itemIDForInvoice = Convert.ToInt32(businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[12]);

                // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the text True or
                // False. Other text throws.
                if (businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[13].ToString().Length > 0)
                    chkEnglishIR.Checked = Convert.ToBoolean(businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[13]);
                else
                    chkEnglishIR.Checked = false;

                if (businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[14].ToString().Length > 0)
                    chkEnglishR.Checked = Convert.ToBoolean(businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[14]);
                else
                    chkEnglishR.Checked = false;

                // The tax rate stays text both when loaded and when saved. It is not parsed on
                // this form.
                if (businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[15].ToString().Length > 0)
                    this.txtTaxRate.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[15].ToString();
                else
                    this.txtTaxRate.Text = "";

                // An empty column selects the first of the three entries.
                if (businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[16].ToString().Length > 0)
                    this.cmbCheckTrans.SelectedIndex = Convert.ToInt32(businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[16]);
                else
                    this.cmbCheckTrans.SelectedIndex = 0;

                // Copied as text with no empty check, so an empty or null column gives an empty
                // box.
                this.txtMasavSender.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[17].ToString();
                this.txtMasavMosad.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[18].ToString();
                this.txtMasavMosadDesc.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[19].ToString();
                // Unlike columns 13 and 14, this has no empty check. A null value throws, and the
                // catch then skips the threshold and default item below.
                this.chkHideHeader.Checked = Convert.ToBoolean(businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[20]);
                this.txtTaxAllocationThreashHold.Text = businesssett.Tables["BusinessDetails"].Rows[0].ItemArray[21].ToString();
                // An empty threshold defaults to 25000. This only happens here, so a freshly
                // inserted first row leaves the box empty.
                if (txtTaxAllocationThreashHold.Text.Length == 0)
                    this.txtTaxAllocationThreashHold.Text = "25000";
                
                // This must run after itemIDForInvoice is read at column 12. With the id still -1,
                // no row is expected and the item box stays empty.
                ChooseItemFromList(false);
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From LoadBussinessSettings()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת פרטי העסק למסך!\nאנא נסו לבצע את הפעולה בשנית.", "פרטי העסק", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the new image before disposing the old one, so a failed load keeps the current
        /// preview.
        /// </summary>
        private void LoadLogoImage(string img)
        {
            if (img.Length == 0)
                return; 

            try
            {
                // Image.FromFile keeps the file open for as long as the image lives, so the logo
                // it replaces is disposed.
                System.Drawing.Image image = this.picLogo.Image;
                this.picLogo.Image = System.Drawing.Image.FromFile(img);
                if (image != null)
                    image.Dispose();
            }
            catch
            {
                // Any load failure, including an unreadable format, reports the file as missing.
                // The stored path is kept.
                clsCommonLib.MsgBox("התמונה שהוגדרה איננה קיימת יותר במחשב ולכן לא תוצג", "פרטי העסק", MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Cancelling changes nothing. A chosen file replaces the path and preview at once but is
        /// stored only on Save.
        /// </summary>
        private void cmdLogoBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = "c:\\" ;
            openFileDialog1.Filter = "Bmp files (*.bmp)|*.bmp|Jpeg files (*.jpg)|*.jpg|Gif files (*.gif)|*.gif|Png files (*.png)|*.png|All files (*.*)|*.*" ;
            // FilterIndex is 1-based, so 2 preselects the Jpeg filter.
            openFileDialog1.FilterIndex = 2 ;
            // After the dialog closes, the process working directory is put back to what it was
            // before browsing.
            openFileDialog1.RestoreDirectory = true ;
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The full path is kept as chosen. LoadLogoImage then opens it from that path.
                this.txtLogoPath.Text = openFileDialog1.FileName;
                LoadLogoImage(this.txtLogoPath.Text);
            }
        }

        private void SaveSettings()
        {
            // Save runs the steps in order and stops at the first false. Earlier writes are not
            // rolled back. On failure the form stays open so the user can retry.
            if (!SaveBusinessSettings())
            {
                MessageBox.Show("שגיאה בשמירה הגדרות עסק", "שמירה", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
                
            }
            // Closes only after every save call returned true.
            this.Close();
        }

        /// <summary>
        /// Returns true only when all four data-layer calls return true. The &amp;&amp; chain stops
        /// at the first false, so a failed business write skips all three account writes. The SMS
        /// row gets an empty server, and the website row gets empty server and reply columns.
        /// Account rows 0, 1 and 2 must match the positions LoadSendSettings reads.
        /// </summary>
        private bool SaveBusinessSettings()
        {
            // The argument order must match SetBusinessSettings exactly. It mirrors the column
            // order read in LoadBussinessSettings.
            return DBLayerCls.SetBusinessSettings(this.txtBusinessName.Text, this.txtBusinessNum.Text
                                                , this.txtAddress.Text, this.txtCity.Text, this.txtPhone.Text
                                                , this.txtFax.Text, this.txtCell.Text, @"file://" + txtLogoPath.Text
                                                , this.txtHeader.Text, this.txtFooter.Text, this.htmlTxtMailContent.Text
                                                , this.cmbBussType.SelectedIndex, this.itemIDForInvoice
                                                , this.chkEnglishIR.Checked, this.chkEnglishR.Checked
                                                , this.txtTaxRate.Text, this.cmbCheckTrans.SelectedIndex
                                                , this.txtMasavSender.Text
                                                , this.txtMasavMosad.Text, this.txtMasavMosadDesc.Text
                                                , this.chkHideHeader.Checked, txtTaxAllocationThreashHold.Text)
                && DBLayerCls.UpdateSendSettings(0, this.txtEmailUser.Text, this.txtEmailPass.Text, this.cmbSmtpServer.Text, this.txtReplyToMail.Text)
                && DBLayerCls.UpdateSendSettings(1, this.txtSmsUser.Text, this.txtSmsPass.Text, "", this.txtSendPhone.Text)
                && DBLayerCls.UpdateSendSettings(2, this.txtWebsiteUser.Text, this.txtWebsitePass.Text, "", "");
        }


        /// <summary>
        /// Closes without writing, so edits, a browsed logo or a newly chosen item are discarded.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void BtnCheckMailSettings_Click(object sender, EventArgs e)
        {
           CheckEmailSettings();            
        }

        /// <summary>
        /// Tests the values now on screen, not the stored ones, so settings can be checked before
        /// Save.
        /// </summary>
        private void CheckEmailSettings()
        {
            clsEmailUtils emailutl = new clsEmailUtils();
            System.Windows.Forms.Cursor.Current =Cursors.WaitCursor;
            // The reply-to address fills both of the first two arguments. The call blocks the UI
            // thread, hence the wait cursor.
            int res = emailutl.CheckEmailSettings(txtReplyToMail.Text, txtReplyToMail.Text, txtEmailUser.Text, txtEmailPass.Text, cmbSmtpServer.Text);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Codes 1 and 2 are failures and 0 is success. Any other value shows nothing.
            switch (res)
            {
                case 1:
                    MessageBox.Show("תקלה בשליחת הדואר האלקטרוני\nאנא בדקו כי ההגדרות הוזנו כראוי", "בדיקת דואר", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case 2:
                    MessageBox.Show("תקלה בהגדרות למשלוח דואר אלקטרוני\nאנא פנו למוקד התמיכה לעזרה", "בדיקת דואר", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case 0:
                    MessageBox.Show("בדיקת ההגדרות עברה בהצלחה!", "בדיקת דואר", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                default: break;
            }
        }
        
        private void btnBrowseItem_Click(object sender, EventArgs e)
        {
            ChooseItemFromList(true);
        }

        /// <summary>
        /// With withList true, it opens the item search first and stores the chosen id. Either way,
        /// it then looks up itemIDForInvoice and shows the result. Returns true only when the item
        /// text was filled.
        /// </summary>
        private bool ChooseItemFromList(bool withList)
        {
            try
            {
                DataSet saleItemDataDs = null;
                if (withList)
                {
                    // ToShortDateString follows the current culture's date format.
                    saleItemDataDs = DBLayerCls.GetSaleItemsDataForSearch(System.DateTime.Now.ToShortDateString(), true);

                    FrmCustomerSearch itemSrc = new FrmCustomerSearch(saleItemDataDs, "אנא בחרו פריט מכירה", false);
                    // The choice is read from the search form, and the form is disposed right
                    // after.
                    int res = itemSrc.GetRequestedID();
                    itemSrc.Dispose();
                    // -1 means the search closed with no choice, so the previous item stays.
                    if (res == -1)
                        return false;

                    // The id is stored before the lookup below, so it is kept even if that lookup
                    // finds no row.
                    this.itemIDForInvoice = res;
                }
                // Looks up the item with today's date and the same flag the search used.
                saleItemDataDs = DBLayerCls.GetSaleItemData(itemIDForInvoice, System.DateTime.Now.ToShortDateString(), true);
                // A null or empty result leaves the previous item text unchanged.
                if (saleItemDataDs == null)
                    return false;

                if (saleItemDataDs.Tables[0].Rows.Count == 0)
                    return false;

                // Shown as "(column 1) column 2" of the item row.
                txtItemForInvoice.Text = "(" + saleItemDataDs.Tables[0].Rows[0].ItemArray[1].ToString() + ") " + saleItemDataDs.Tables[0].Rows[0].ItemArray[2].ToString();
                return true;
            }
            catch (Exception ex)
            {
                // Errors are only logged. No message box is shown, and the result is false.
                DBLayerCls.LogErr(ex, "From ChooseSaleItem()");
                return false;
            }
        }

        private void btnDelLogo_Click(object sender, EventArgs e)
        {
            // Clears both the path and the preview, so the next save stores an empty logo.
            txtLogoPath.Text = "";
            // Disposing before clearing releases the file that Image.FromFile holds open.
            if (this.picLogo.Image != null)
                this.picLogo.Image.Dispose();
            this.picLogo.Image = null;
        }

        /// <summary>
        /// Releases the components container when disposing, then the base form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds every control, wires six button Click handlers and sets a borderless,
        /// right-to-left 916 by 721 layout. Layout is suspended while children are added and
        /// resumed at the end. txtHeader, label1, txtWebsitePass and label20 start hidden,
        /// txtLogoPath is disabled and txtItemForInvoice is read-only. cmbBussType and
        /// cmbCheckTrans are drop-down lists whose item order defines the stored indices. The Save
        /// and Exit positions set here are the ones Apply600HeightVisual adjusts.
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
            this.MainPanel = new PureComponents.NicePanel.NicePanel();
            this.label28 = new System.Windows.Forms.Label();
            this.txtTaxAllocationThreashHold = new NumericTextBox();
            this.chkHideHeader = new System.Windows.Forms.CheckBox();
            this.btnDelLogo = new Glass.GlassButton();
            this.cmbCheckTrans = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtTaxRate = new NumericTextBox();
            this.chkEnglishR = new System.Windows.Forms.CheckBox();
            this.chkEnglishIR = new System.Windows.Forms.CheckBox();
            this.txtWebsiteUser = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnBrowseItem = new Glass.GlassButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtItemForInvoice = new System.Windows.Forms.TextBox();
            this.cmbBussType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtMasavSender = new NumericTextBox();
            this.txtMasavMosad = new NumericTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtMasavMosadDesc = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtWebsitePass = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSendPhone = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSmsPass = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSmsUser = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSmtpServer = new System.Windows.Forms.ComboBox();
            this.BtnCheckMailSettings = new Glass.GlassButton();
            this.label18 = new System.Windows.Forms.Label();
            this.txtReplyToMail = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEmailPass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEmailUser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.htmlTxtMailContent = new McDull.Windows.Forms.HTMLTextBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.cmdExit = new Glass.GlassButton();
            this.cmdSave = new Glass.GlassButton();
            this.cmdLogoBrowse = new Glass.GlassButton();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLogoPath = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCell = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtBusinessNum = new System.Windows.Forms.TextBox();
            this.txtBusinessName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.MainPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.Transparent;
            this.MainPanel.CloseButton = true;
            this.MainPanel.CollapseButton = false;
            containerImage1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            containerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
            containerImage1.Image = null;
            containerImage1.Size = PureComponents.NicePanel.ContainerImageSize.Small;
            containerImage1.Transparency = 90;
            this.MainPanel.ContainerImage = containerImage1;
            this.MainPanel.ContextMenuButton = false;
            this.MainPanel.Controls.Add(this.label28);
            this.MainPanel.Controls.Add(this.txtTaxAllocationThreashHold);
            this.MainPanel.Controls.Add(this.chkHideHeader);
            this.MainPanel.Controls.Add(this.btnDelLogo);
            this.MainPanel.Controls.Add(this.cmbCheckTrans);
            this.MainPanel.Controls.Add(this.label23);
            this.MainPanel.Controls.Add(this.label27);
            this.MainPanel.Controls.Add(this.txtTaxRate);
            this.MainPanel.Controls.Add(this.chkEnglishR);
            this.MainPanel.Controls.Add(this.chkEnglishIR);
            this.MainPanel.Controls.Add(this.txtWebsiteUser);
            this.MainPanel.Controls.Add(this.label21);
            this.MainPanel.Controls.Add(this.btnBrowseItem);
            this.MainPanel.Controls.Add(this.label22);
            this.MainPanel.Controls.Add(this.label19);
            this.MainPanel.Controls.Add(this.txtItemForInvoice);
            this.MainPanel.Controls.Add(this.cmbBussType);
            this.MainPanel.Controls.Add(this.groupBox3);
            this.MainPanel.Controls.Add(this.groupBox2);
            this.MainPanel.Controls.Add(this.groupBox1);
            this.MainPanel.Controls.Add(this.label2);
            this.MainPanel.Controls.Add(this.htmlTxtMailContent);
            this.MainPanel.Controls.Add(this.picLogo);
            this.MainPanel.Controls.Add(this.label1);
            this.MainPanel.Controls.Add(this.txtHeader);
            this.MainPanel.Controls.Add(this.cmdExit);
            this.MainPanel.Controls.Add(this.cmdSave);
            this.MainPanel.Controls.Add(this.cmdLogoBrowse);
            this.MainPanel.Controls.Add(this.label12);
            this.MainPanel.Controls.Add(this.txtFooter);
            this.MainPanel.Controls.Add(this.label11);
            this.MainPanel.Controls.Add(this.txtLogoPath);
            this.MainPanel.Controls.Add(this.label10);
            this.MainPanel.Controls.Add(this.txtCell);
            this.MainPanel.Controls.Add(this.label9);
            this.MainPanel.Controls.Add(this.txtFax);
            this.MainPanel.Controls.Add(this.txtCity);
            this.MainPanel.Controls.Add(this.label8);
            this.MainPanel.Controls.Add(this.txtAddress);
            this.MainPanel.Controls.Add(this.txtBusinessNum);
            this.MainPanel.Controls.Add(this.txtBusinessName);
            this.MainPanel.Controls.Add(this.label7);
            this.MainPanel.Controls.Add(this.label4);
            this.MainPanel.Controls.Add(this.txtPhone);
            this.MainPanel.Controls.Add(this.label5);
            this.MainPanel.Controls.Add(this.label6);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            headerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
            headerImage1.Image = null;
            this.MainPanel.FooterImage = headerImage1;
            this.MainPanel.FooterText = "";
            this.MainPanel.ForeColor = System.Drawing.Color.Black;
            headerImage2.ClipArt = PureComponents.NicePanel.ImageClipArt.Document;
            headerImage2.Image = null;
            this.MainPanel.HeaderImage = headerImage2;
            this.MainPanel.HeaderText = "פרטי בית העסק";
            this.MainPanel.IsExpanded = true;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(4);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.OriginalFooterVisible = true;
            this.MainPanel.OriginalHeight = 0;
            this.MainPanel.Resizable = false;
            this.MainPanel.Size = new System.Drawing.Size(916, 721);
            containerStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            containerStyle1.BaseColor = System.Drawing.Color.Transparent;
            containerStyle1.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            containerStyle1.BorderStyle = PureComponents.NicePanel.BorderStyle.Solid;
            containerStyle1.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
            containerStyle1.FadeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            containerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.HorizontalFading;
            containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
            containerStyle1.FocusItemBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            containerStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            containerStyle1.ForeColor = System.Drawing.Color.Black;
            containerStyle1.Shape = PureComponents.NicePanel.Shape.Rounded;
            panelStyle1.ContainerStyle = containerStyle1;
            panelHeaderStyle1.BackColor = System.Drawing.Color.FromArgb(9, 42, 127);
            panelHeaderStyle1.ButtonColor = System.Drawing.Color.FromArgb(172, 191, 227);
            panelHeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(102, 145, 215);
            panelHeaderStyle1.FillStyle = PureComponents.NicePanel.FillStyle.HorizontalFading;
            panelHeaderStyle1.FlashBackColor = System.Drawing.Color.FromArgb(243, 122, 1);
            panelHeaderStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(255, 215, 159);
            panelHeaderStyle1.FlashForeColor = System.Drawing.Color.White;
            panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            panelHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(169, 198, 237);
            panelHeaderStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
            panelStyle1.FooterStyle = panelHeaderStyle1;
            panelHeaderStyle2.BackColor = System.Drawing.Color.FromArgb(102, 145, 215);
            panelHeaderStyle2.ButtonColor = System.Drawing.Color.FromArgb(229, 238, 250);
            panelHeaderStyle2.FadeColor = System.Drawing.Color.FromArgb(51, 51, 204);
            panelHeaderStyle2.FillStyle = PureComponents.NicePanel.FillStyle.VerticalFading;
            panelHeaderStyle2.FlashBackColor = System.Drawing.Color.FromArgb(243, 122, 1);
            panelHeaderStyle2.FlashFadeColor = System.Drawing.Color.FromArgb(255, 215, 159);
            panelHeaderStyle2.FlashForeColor = System.Drawing.Color.White;
            panelHeaderStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            panelHeaderStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            panelHeaderStyle2.Size = PureComponents.NicePanel.PanelHeaderSize.Medium;
            panelHeaderStyle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            panelStyle1.HeaderStyle = panelHeaderStyle2;
            this.MainPanel.Style = panelStyle1;
            this.MainPanel.TabIndex = 4;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(253, 84);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(117, 16);
            this.label28.TabIndex = 151;
            this.label28.Text = "סף חשבוניות ישראל";
            // 
            // txtTaxAllocationThreashHold
            // 
            this.txtTaxAllocationThreashHold.AllowSpace = false;
            this.txtTaxAllocationThreashHold.BackColor = System.Drawing.Color.White;
            this.txtTaxAllocationThreashHold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtTaxAllocationThreashHold.Location = new System.Drawing.Point(190, 82);
            this.txtTaxAllocationThreashHold.Name = "txtTaxAllocationThreashHold";
            this.txtTaxAllocationThreashHold.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTaxAllocationThreashHold.Size = new System.Drawing.Size(57, 22);
            this.txtTaxAllocationThreashHold.TabIndex = 150;
            this.txtTaxAllocationThreashHold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkHideHeader
            // 
            this.chkHideHeader.AutoSize = true;
            this.chkHideHeader.Location = new System.Drawing.Point(393, 196);
            this.chkHideHeader.Name = "chkHideHeader";
            this.chkHideHeader.Size = new System.Drawing.Size(183, 20);
            this.chkHideHeader.TabIndex = 149;
            this.chkHideHeader.Text = "לא להציג פרטי עסק בהדפסה";
            this.chkHideHeader.UseVisualStyleBackColor = true;
            // 
            // btnDelLogo
            // 
            this.btnDelLogo.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDelLogo.GlowColor = System.Drawing.Color.PowderBlue;
            this.btnDelLogo.Image = BravoRo.Properties.Resources.smalldelete;
            this.btnDelLogo.Location = new System.Drawing.Point(289, 222);
            this.btnDelLogo.Name = "btnDelLogo";
            this.btnDelLogo.Size = new System.Drawing.Size(40, 23);
            this.btnDelLogo.TabIndex = 148;
            this.btnDelLogo.Click += new System.EventHandler(this.btnDelLogo_Click);
            // 
            // cmbCheckTrans
            // 
            this.cmbCheckTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckTrans.FormattingEnabled = true;
            this.cmbCheckTrans.Items.AddRange(new object[] {
            "ללא",
            "לאומי צ'ק",
            "ישראכרט צ'ק"});
            this.cmbCheckTrans.Location = new System.Drawing.Point(684, 540);
            this.cmbCheckTrans.Name = "cmbCheckTrans";
            this.cmbCheckTrans.Size = new System.Drawing.Size(121, 24);
            this.cmbCheckTrans.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(815, 543);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(76, 16);
            this.label23.TabIndex = 146;
            this.label23.Text = "סליקת צ'קים";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(444, 84);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(40, 16);
            this.label27.TabIndex = 145;
            this.label27.Text = "%מעמ";
            // 
            // txtTaxRate
            // 
            this.txtTaxRate.AllowSpace = false;
            this.txtTaxRate.BackColor = System.Drawing.Color.White;
            this.txtTaxRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtTaxRate.Location = new System.Drawing.Point(381, 82);
            this.txtTaxRate.Name = "txtTaxRate";
            this.txtTaxRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTaxRate.Size = new System.Drawing.Size(57, 22);
            this.txtTaxRate.TabIndex = 3;
            this.txtTaxRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkEnglishR
            // 
            this.chkEnglishR.AutoSize = true;
            this.chkEnglishR.Location = new System.Drawing.Point(56, 80);
            this.chkEnglishR.Name = "chkEnglishR";
            this.chkEnglishR.Size = new System.Drawing.Size(104, 20);
            this.chkEnglishR.TabIndex = 74;
            this.chkEnglishR.Text = "קבלה באנגלית";
            this.chkEnglishR.UseVisualStyleBackColor = true;
            // 
            // chkEnglishIR
            // 
            this.chkEnglishIR.AutoSize = true;
            this.chkEnglishIR.Location = new System.Drawing.Point(20, 55);
            this.chkEnglishIR.Name = "chkEnglishIR";
            this.chkEnglishIR.Size = new System.Drawing.Size(140, 20);
            this.chkEnglishIR.TabIndex = 73;
            this.chkEnglishIR.Text = "חן מס/קבלה באנגלית";
            this.chkEnglishIR.UseVisualStyleBackColor = true;
            // 
            // txtWebsiteUser
            // 
            this.txtWebsiteUser.Location = new System.Drawing.Point(519, 540);
            this.txtWebsiteUser.Name = "txtWebsiteUser";
            this.txtWebsiteUser.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtWebsiteUser.Size = new System.Drawing.Size(56, 22);
            this.txtWebsiteUser.TabIndex = 0;
            this.txtWebsiteUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(581, 543);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 16);
            this.label21.TabIndex = 60;
            this.label21.Text = "קוד לקוח גו-גליל";
            // 
            // btnBrowseItem
            // 
            this.btnBrowseItem.Location = new System.Drawing.Point(513, 323);
            this.btnBrowseItem.Name = "btnBrowseItem";
            this.btnBrowseItem.Size = new System.Drawing.Size(40, 23);
            this.btnBrowseItem.TabIndex = 72;
            this.btnBrowseItem.Text = "...";
            this.btnBrowseItem.Click += new System.EventHandler(this.btnBrowseItem_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(203, 326);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(303, 16);
            this.label22.TabIndex = 71;
            this.label22.Text = "(פריט זה יוזן אוטומטית לחשבונית ממסך הזמנה ללקוח)";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(807, 326);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(82, 16);
            this.label19.TabIndex = 70;
            this.label19.Text = "פריט אוטומטי";
            // 
            // txtItemForInvoice
            // 
            this.txtItemForInvoice.Location = new System.Drawing.Point(559, 323);
            this.txtItemForInvoice.Name = "txtItemForInvoice";
            this.txtItemForInvoice.ReadOnly = true;
            this.txtItemForInvoice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtItemForInvoice.Size = new System.Drawing.Size(232, 22);
            this.txtItemForInvoice.TabIndex = 69;
            // 
            // cmbBussType
            // 
            this.cmbBussType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBussType.FormattingEnabled = true;
            this.cmbBussType.Items.AddRange(new object[] {
            "ע.מ",
            "ח.פ",
            "ע.פ",
            "מלכ\"ר"});
            this.cmbBussType.Location = new System.Drawing.Point(519, 81);
            this.cmbBussType.Name = "cmbBussType";
            this.cmbBussType.Size = new System.Drawing.Size(70, 24);
            this.cmbBussType.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtMasavSender);
            this.groupBox3.Controls.Add(this.txtMasavMosad);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.txtMasavMosadDesc);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.txtWebsitePass);
            this.groupBox3.Location = new System.Drawing.Point(12, 476);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(892, 56);
            this.groupBox3.TabIndex = 61;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "הגדרות מס\"ב";
            // 
            // txtMasavSender
            // 
            this.txtMasavSender.AllowSpace = false;
            this.txtMasavSender.BackColor = System.Drawing.Color.White;
            this.txtMasavSender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtMasavSender.Location = new System.Drawing.Point(299, 21);
            this.txtMasavSender.Name = "txtMasavSender";
            this.txtMasavSender.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMasavSender.Size = new System.Drawing.Size(110, 22);
            this.txtMasavSender.TabIndex = 2;
            this.txtMasavSender.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMasavMosad
            // 
            this.txtMasavMosad.AllowSpace = false;
            this.txtMasavMosad.BackColor = System.Drawing.Color.White;
            this.txtMasavMosad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtMasavMosad.Location = new System.Drawing.Point(688, 21);
            this.txtMasavMosad.Name = "txtMasavMosad";
            this.txtMasavMosad.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMasavMosad.Size = new System.Drawing.Size(105, 22);
            this.txtMasavMosad.TabIndex = 0;
            this.txtMasavMosad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(414, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 16);
            this.label24.TabIndex = 70;
            this.label24.Text = "קוד מוסד שולח";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(616, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(66, 16);
            this.label25.TabIndex = 69;
            this.label25.Text = "תאור מוסד";
            // 
            // txtMasavMosadDesc
            // 
            this.txtMasavMosadDesc.Location = new System.Drawing.Point(507, 21);
            this.txtMasavMosadDesc.Name = "txtMasavMosadDesc";
            this.txtMasavMosadDesc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMasavMosadDesc.Size = new System.Drawing.Size(105, 22);
            this.txtMasavMosadDesc.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(799, 24);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(57, 16);
            this.label26.TabIndex = 68;
            this.label26.Text = "קוד מוסד";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(34, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 16);
            this.label20.TabIndex = 62;
            this.label20.Text = "סיסמה";
            this.label20.Visible = false;
            // 
            // txtWebsitePass
            // 
            this.txtWebsitePass.Location = new System.Drawing.Point(17, 21);
            this.txtWebsitePass.Name = "txtWebsitePass";
            this.txtWebsitePass.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtWebsitePass.Size = new System.Drawing.Size(20, 22);
            this.txtWebsitePass.TabIndex = 1;
            this.txtWebsitePass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWebsitePass.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.txtSendPhone);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtSmsPass);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txtSmsUser);
            this.groupBox2.Location = new System.Drawing.Point(12, 414);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(892, 56);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "הגדרות SMS";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(452, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 16);
            this.label15.TabIndex = 64;
            this.label15.Text = "טלפון מזהה";
            // 
            // txtSendPhone
            // 
            this.txtSendPhone.Location = new System.Drawing.Point(352, 21);
            this.txtSendPhone.Name = "txtSendPhone";
            this.txtSendPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSendPhone.Size = new System.Drawing.Size(96, 22);
            this.txtSendPhone.TabIndex = 2;
            this.txtSendPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(638, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 16);
            this.label16.TabIndex = 62;
            this.label16.Text = "סיסמה";
            // 
            // txtSmsPass
            // 
            this.txtSmsPass.Location = new System.Drawing.Point(529, 21);
            this.txtSmsPass.Name = "txtSmsPass";
            this.txtSmsPass.PasswordChar = '*';
            this.txtSmsPass.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSmsPass.Size = new System.Drawing.Size(105, 22);
            this.txtSmsPass.TabIndex = 1;
            this.txtSmsPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(799, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 16);
            this.label17.TabIndex = 60;
            this.label17.Text = "שם משתמש";
            // 
            // txtSmsUser
            // 
            this.txtSmsUser.Location = new System.Drawing.Point(688, 21);
            this.txtSmsUser.Name = "txtSmsUser";
            this.txtSmsUser.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSmsUser.Size = new System.Drawing.Size(105, 22);
            this.txtSmsUser.TabIndex = 0;
            this.txtSmsUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbSmtpServer);
            this.groupBox1.Controls.Add(this.BtnCheckMailSettings);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtReplyToMail);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtEmailPass);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtEmailUser);
            this.groupBox1.Location = new System.Drawing.Point(12, 352);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(892, 56);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "הגדרות דוא\"ל";
            // 
            // cmbSmtpServer
            // 
            this.cmbSmtpServer.FormattingEnabled = true;
            this.cmbSmtpServer.Location = new System.Drawing.Point(338, 20);
            this.cmbSmtpServer.Name = "cmbSmtpServer";
            this.cmbSmtpServer.Size = new System.Drawing.Size(163, 24);
            this.cmbSmtpServer.TabIndex = 2;
            // 
            // BtnCheckMailSettings
            // 
            this.BtnCheckMailSettings.BackColor = System.Drawing.Color.DarkGreen;
            this.BtnCheckMailSettings.Location = new System.Drawing.Point(6, 21);
            this.BtnCheckMailSettings.Name = "BtnCheckMailSettings";
            this.BtnCheckMailSettings.Size = new System.Drawing.Size(98, 23);
            this.BtnCheckMailSettings.TabIndex = 62;
            this.BtnCheckMailSettings.Text = "בדיקת הגדרות";
            this.BtnCheckMailSettings.Click += new System.EventHandler(this.BtnCheckMailSettings_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(260, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 16);
            this.label18.TabIndex = 66;
            this.label18.Text = "דוא\"ל מזהה";
            // 
            // txtReplyToMail
            // 
            this.txtReplyToMail.Location = new System.Drawing.Point(114, 21);
            this.txtReplyToMail.Name = "txtReplyToMail";
            this.txtReplyToMail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtReplyToMail.Size = new System.Drawing.Size(142, 22);
            this.txtReplyToMail.TabIndex = 3;
            this.txtReplyToMail.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(507, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 16);
            this.label14.TabIndex = 64;
            this.label14.Text = "שרת";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(638, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 16);
            this.label13.TabIndex = 62;
            this.label13.Text = "סיסמה";
            // 
            // txtEmailPass
            // 
            this.txtEmailPass.Location = new System.Drawing.Point(547, 21);
            this.txtEmailPass.Name = "txtEmailPass";
            this.txtEmailPass.PasswordChar = '*';
            this.txtEmailPass.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtEmailPass.Size = new System.Drawing.Size(87, 22);
            this.txtEmailPass.TabIndex = 1;
            this.txtEmailPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(799, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 16);
            this.label3.TabIndex = 60;
            this.label3.Text = "שם משתמש";
            // 
            // txtEmailUser
            // 
            this.txtEmailUser.Location = new System.Drawing.Point(688, 21);
            this.txtEmailUser.Name = "txtEmailUser";
            this.txtEmailUser.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtEmailUser.Size = new System.Drawing.Size(105, 22);
            this.txtEmailUser.TabIndex = 0;
            this.txtEmailUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(790, 589);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 37);
            this.label2.TabIndex = 56;
            this.label2.Text = "תוכן לדואר אישור הזמנה";
            // 
            // htmlTxtMailContent
            // 
            this.htmlTxtMailContent.Location = new System.Drawing.Point(209, 589);
            this.htmlTxtMailContent.Name = "htmlTxtMailContent";
            this.htmlTxtMailContent.Size = new System.Drawing.Size(582, 101);
            this.htmlTxtMailContent.TabIndex = 12;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(12, 166);
            this.picLogo.MaximumSize = new System.Drawing.Size(256, 127);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(256, 127);
            this.picLogo.TabIndex = 54;
            this.picLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(140, 299);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 53;
            this.label1.Text = "תחילית הדפסה";
            this.label1.Visible = false;
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(12, 299);
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHeader.Size = new System.Drawing.Size(122, 16);
            this.txtHeader.TabIndex = 8;
            this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHeader.Visible = false;
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.Red;
            this.cmdExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdExit.GlowColor = System.Drawing.Color.White;
            this.cmdExit.Location = new System.Drawing.Point(12, 584);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(134, 35);
            this.cmdExit.TabIndex = 14;
            this.cmdExit.Text = "יציאה ללא שמירה";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.LimeGreen;
            this.cmdSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdSave.GlowColor = System.Drawing.Color.White;
            this.cmdSave.Location = new System.Drawing.Point(12, 543);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(134, 35);
            this.cmdSave.TabIndex = 13;
            this.cmdSave.Text = "שמירת מידע";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdLogoBrowse
            // 
            this.cmdLogoBrowse.Location = new System.Drawing.Point(335, 222);
            this.cmdLogoBrowse.Name = "cmdLogoBrowse";
            this.cmdLogoBrowse.Size = new System.Drawing.Size(40, 23);
            this.cmdLogoBrowse.TabIndex = 49;
            this.cmdLogoBrowse.Text = "...";
            this.cmdLogoBrowse.Click += new System.EventHandler(this.cmdLogoBrowse_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(806, 250);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 16);
            this.label12.TabIndex = 48;
            this.label12.Text = "סיומת הדפסה";
            // 
            // txtFooter
            // 
            this.txtFooter.Location = new System.Drawing.Point(338, 250);
            this.txtFooter.Multiline = true;
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFooter.Size = new System.Drawing.Size(453, 67);
            this.txtFooter.TabIndex = 10;
            this.txtFooter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(806, 222);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 46;
            this.label11.Text = "נתיב ללוגו";
            // 
            // txtLogoPath
            // 
            this.txtLogoPath.Enabled = false;
            this.txtLogoPath.Location = new System.Drawing.Point(381, 222);
            this.txtLogoPath.Name = "txtLogoPath";
            this.txtLogoPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLogoPath.Size = new System.Drawing.Size(410, 22);
            this.txtLogoPath.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(806, 197);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 16);
            this.label10.TabIndex = 44;
            this.label10.Text = "סלולרי";
            // 
            // txtCell
            // 
            this.txtCell.Location = new System.Drawing.Point(595, 194);
            this.txtCell.Name = "txtCell";
            this.txtCell.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCell.Size = new System.Drawing.Size(196, 22);
            this.txtCell.TabIndex = 8;
            this.txtCell.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(806, 169);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 16);
            this.label9.TabIndex = 42;
            this.label9.Text = "פקס";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(595, 166);
            this.txtFax.Name = "txtFax";
            this.txtFax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFax.Size = new System.Drawing.Size(196, 22);
            this.txtFax.TabIndex = 7;
            this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(311, 108);
            this.txtCity.Name = "txtCity";
            this.txtCity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCity.Size = new System.Drawing.Size(127, 22);
            this.txtCity.TabIndex = 5;
            this.txtCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(453, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 16);
            this.label8.TabIndex = 39;
            this.label8.Text = "עיר";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(501, 108);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAddress.Size = new System.Drawing.Size(290, 22);
            this.txtAddress.TabIndex = 4;
            this.txtAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBusinessNum
            // 
            this.txtBusinessNum.Location = new System.Drawing.Point(595, 81);
            this.txtBusinessNum.Name = "txtBusinessNum";
            this.txtBusinessNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBusinessNum.Size = new System.Drawing.Size(196, 22);
            this.txtBusinessNum.TabIndex = 1;
            this.txtBusinessNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBusinessName
            // 
            this.txtBusinessName.Location = new System.Drawing.Point(190, 53);
            this.txtBusinessName.Name = "txtBusinessName";
            this.txtBusinessName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBusinessName.Size = new System.Drawing.Size(601, 22);
            this.txtBusinessName.TabIndex = 0;
            this.txtBusinessName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(806, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 16);
            this.label7.TabIndex = 35;
            this.label7.Text = "שם העסק";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(806, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 16);
            this.label4.TabIndex = 34;
            this.label4.Text = "טלפון";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(595, 138);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone.Size = new System.Drawing.Size(196, 22);
            this.txtPhone.TabIndex = 6;
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(806, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 16);
            this.label5.TabIndex = 32;
            this.label5.Text = "רחוב";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(806, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 16);
            this.label6.TabIndex = 31;
            this.label6.Text = "מספר עסק";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmBusinessDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 721);
            this.Controls.Add(this.MainPanel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmBusinessDetails";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmBusinessDetails";
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
