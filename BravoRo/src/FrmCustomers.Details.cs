/*
 * Runs the customer screen of a Windows Forms app: entering, editing, searching, deactivating and
 * reviewing customers, with the data access done through DBLayerCls. The custID field is the state
 * shared by all of it: -1 means a new, unsaved customer, and any other value is the customer on
 * screen. SaveData reads it to choose between insert and update, cmdExit_Click reads it to choose
 * its prompt, and the history loaders skip their work while it is -1. Screen changes move
 * TabScreens to a tab index, enable or disable items of the TopMenu toolbar, and highlight one
 * item through MarkToolBarButton. Each data-loading step catches its own exceptions, logs them
 * with DBLayerCls.LogErr and shows a Hebrew error box rather than passing the exception on.
 */
namespace BravoRo
{
    using Microsoft.Reporting.WinForms;
    using MultiColumnComboBoxDemo;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FrmCustomers : Form
    {
        private void PopulateInsertCustomer()
        {
            try
            {
                // Setting custID to -1 is what later makes SaveData insert rather than update, and
                // makes cmdExit_Click ask about clearing rather than cancelling an edit.
                this.custID = -1;
                this.txtUpdateDate.Text = "";
                // Only the creation date is filled in, as day/month/year text, and InsertCustData
                // later sends this text to the database as it stands. The next-birthday and
                // anniversary texts are blanked until the date pickers change.
                this.txtCreateDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                this.txtNextAnniverssary.Text = "";
                this.txtNextBirthday.Text = "";
                this.txtSpouceBirthday.Text = "";
                // Toolbar item 0 is highlighted. The loop below disables items 2 through 11 (ten
                // items) and enables every other item, whatever it was before.
                this.MarkToolBarButton(0);
                for (int i = 0; i < this.TopMenu.Items.Count; i++)
                {
                    if ((i >= 2) && (i <= 11))
                    {
                        this.TopMenu.Items[i].Enabled = false;
                    }
                    else
                    {
                        this.TopMenu.Items[i].Enabled = true;
                    }
                }
                this.cmdExit.Text = "בטל הזנת לקוח";
                this.FocusOnTextBox(ref this.txtLastName);
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From PopulateInsertCustomer()");
                clsCommonLib.MsgBox("חלה תקלה באכלוס המסך!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Removes the background image from every toolbar item, then gives only the one at
        /// btnIndex the stretched highlight image, so exactly one button looks selected. An index
        /// outside the item count throws ArgumentOutOfRangeException, and the callers here do not
        /// catch it.
        /// </summary>
        private void MarkToolBarButton(int btnIndex)
        {
            for (int i = 0; i < this.TopMenu.Items.Count; i++)
            {
                this.TopMenu.Items[i].BackgroundImage = null;
            }
            this.TopMenu.Items[btnIndex].BackgroundImageLayout = ImageLayout.Stretch;
            this.TopMenu.Items[btnIndex].BackgroundImage = BravoRo.Properties.Resources.B_on1;
        }

        private void PopulateCitiesCombo()
        {
            try
            {
                // A null DataSet leaves the combo as it was. So does a table with no rows, because
                // nothing is bound and an earlier DataSource stays in place.
                DataSet citiesIndex = DBLayerCls.GetCitiesIndex();
                if (citiesIndex == null)
                {
                    return;
                }
                if (citiesIndex.Tables[0].Rows.Count != 0)
                {
                    this.cmbCities.DataSource = citiesIndex.Tables[0];
                    this.cmbCities.DisplayMember = "Description";
                    this.cmbCities.ValueMember = "ID";
                    // Width zero on the first column keeps that column out of the drop-down list,
                    // while ValueMember still reads "ID" from the bound table.
                    this.cmbCities.ColumnWidthCollection[0] = 0;
                    // Binding a data source normally selects the first row. Resetting the index to
                    // -1 and clearing the text leaves the combo empty until the user picks a
                    // value.
                    this.cmbCities.SelectedIndex = -1;
                    this.cmbCities.Text = "";
                }
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From PopulateCitiesCombo()");
                clsCommonLib.MsgBox("חלה תקלה באכלוס הישובים!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Works like PopulateCitiesCombo for any lookup table named by TableName. hebName is used
        /// only to build the error message, and the combo is passed by ref so the caller hands over
        /// its own field.
        /// </summary>
        private void PopulateCombo(ref MultiColumnComboBox cmb, string TableName, string hebName)
        {
            try
            {
                DataSet genereicIndex = DBLayerCls.GetGenereicIndex(TableName);
                if (genereicIndex == null)
                {
                    return;
                }
                if (genereicIndex.Tables[0].Rows.Count != 0)
                {
                    cmb.DataSource = genereicIndex.Tables[0];
                    cmb.DisplayMember = "Description";
                    cmb.ValueMember = "ID";
                    cmb.ColumnWidthCollection[0] = 0;
                    cmb.SelectedIndex = -1;
                    cmb.Text = "";
                }
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From PopulateCombo()");
                clsCommonLib.MsgBox("חלה תקלה באכלוס " + hebName + "!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }
        private void BtnAddCust_Click(object sender, EventArgs e)
        {
            // On tab 0 with custID at -1 the screen is already a blank new-customer form, so the
            // click does nothing. Anywhere else it calls ShowCustDetailsTab with no ID.
            if ((this.TabScreens.SelectedIndex == 0) && (this.custID == -1))
            {
                return;
            }
            this.ShowCustDetailsTab();
        }

        private void BtnSearchCust_Click(object sender, EventArgs e)
        {
            // Does nothing when tab 1 is already showing, so the search filters and grid are not
            // reset by a second click.
            if (this.TabScreens.SelectedIndex != 1)
            {
                this.PopulateSearchForCustomer();
            }
        }

        private void PopulateSearchForCustomer()
        {
            this.TabScreens.SelectedIndex = 1;
            // Resetting custID here means InitUpdateCustomerData, called from this tab, takes the
            // customer ID from the grid selection and not from a customer opened earlier.
            this.custID = -1;
            // Every toolbar item is disabled first, and only items 0 to 2 and the exit button are
            // enabled again. This is the reverse of the 2–11 rule in PopulateInsertCustomer.
            for (int i = 0; i < this.TopMenu.Items.Count; i++)
            {
                this.TopMenu.Items[i].Enabled = false;
            }
            this.TopMenu.Items[0].Enabled = true;
            this.TopMenu.Items[1].Enabled = true;
            this.TopMenu.Items[2].Enabled = true;
            this.BtnExit.Enabled = true;
            this.MarkToolBarButton(1);
            this.CleanSearchData(2);
            this.CleanSearchData(1);
            this.PopulateCustomersGrid();
        }

        private void PopulateCustomersGrid()
        {
            try
            {
                DataSet customersData = DBLayerCls.GetCustomersData();
                if (customersData == null)
                {
                    return;
                }
                this.GridCustomers.DataSource = customersData.Tables[0];
                this.HideIDCol();
                // With no row left selected, the update button shows its "choose a customer"
                // message until the user clicks a row.
                this.GridCustomers.ClearSelection();
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From PopulateCustomersGrid()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת טבלת לקוחות!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        private void BtnUpdateCust_Click(object sender, EventArgs e)
        {
            // Outside the search tab, with a customer loaded, that customer is reopened directly.
            // Otherwise InitUpdateCustomerData decides which customer to use.
            if ((this.TabScreens.SelectedIndex != 1) && (this.custID > -1))
            {
                this.ShowCustDetailsTab(this.custID);
            }
            else
            {
                this.InitUpdateCustomerData();
            }
        }

        private void InitUpdateCustomerData()
        {
            // ID sources in order of preference: the loaded custID, then the first cell of the
            // first selected grid row, converted with Convert.ToInt32. With neither, a
            // right-to-left Hebrew warning asks the user to pick a row.
            if (this.custID > -1)
            {
                this.ShowCustDetailsTab(this.custID);
            }
            else if (this.GridCustomers.SelectedRows.Count > 0)
            {
                int custID = Convert.ToInt32(this.GridCustomers.SelectedRows[0].Cells[0].Value);
                this.ShowCustDetailsTab(custID);
            }
            else
            {
                MessageBox.Show("אנא בחרו לקוח מהטבלה על מנת לעדכן את פרטיו", "עדכון פרטים", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void BtnDelCusts_Click(object sender, EventArgs e)
        {
            this.DeactivateCustomer(this.custID);
        }

        private void BtnReservation_Click(object sender, EventArgs e)
        {
            this.CreateNewReservationForClient();
        }

        private void BtnCustHistory_Click(object sender, EventArgs e)
        {
            // Toolbar item 8 is highlighted before the history tab (index 2) is filled.
            this.MarkToolBarButton(8);
            this.ShowCustomerHistory();
        }

        private void ShowCustomerHistory()
        {
            this.TabScreens.SelectedIndex = 2;
            this.LoadReservationHistoryGrid();
            this.LoadConversationHistory();
        }

        private void LoadConversationHistory()
        {
            try
            {
                // With custID at -1 the grid keeps whatever it showed before, because neither the
                // clearing nor the binding runs.
                if (this.custID != -1)
                {
                    DataSet sendHistoryForCustomer = DBLayerCls.GetSendHistoryForCustomer(this.custID);
                    // The grid is unbound before the new query result is attached. A null DataSet
                    // leaves it empty.
                    this.grdConversations.DataSource = null;
                    if (sendHistoryForCustomer != null)
                    {
                        this.grdConversations.DataSource = sendHistoryForCustomer.Tables[0];
                        // Columns 0 and 6 are hidden. The result table must therefore have at
                        // least seven columns, or the index throws and is caught below.
                        this.grdConversations.Columns[0].Visible = false;
                        this.grdConversations.Columns[6].Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From LoadConversationHistory()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת היסטוריית משלוח הודעות!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        private void LoadReservationHistoryGrid()
        {
            try
            {
                if (this.custID != -1)
                {
                    DataSet reservationsForCustomer = DBLayerCls.GetReservationsForCustomer(this.custID);
                    this.GrdReservations.DataSource = null;
                    // Only column 0 is hidden in the reservations grid. An exception during
                    // binding ends in the catch below with the Hebrew error box.
                    this.GrdReservations.DataSource = reservationsForCustomer.Tables[0];
                    this.GrdReservations.Columns[0].Visible = false;
                }
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From LoadReservationHistoryGrid()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת היסטוריית הלקוח!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        private void MenuItemSendEmail_Click(object sender, EventArgs e)
        {
            this.LoadMailForm();
        }

        private void LoadMailForm()
        {
            // The name is built as first name, a space, then last name. It is used in both the
            // subject and the greeting passed to the mail dialog, together with the email box text
            // and custID.
            string custName = this.txtFirstName.Text + " " + this.txtLastName.Text;
            FrmSendMail mail = new FrmSendMail(this.txtEmail.Text, "מידע ל" + custName, "שלום " + custName + " ,\n", this.custID);
            // A form shown with ShowDialog is not disposed when it closes, so Dispose is called
            // once the modal dialog returns.
            mail.ShowDialog();
            mail.Dispose();
        }

        private void MenuItemSendSMS_Click(object sender, EventArgs e)
        {
            this.LoadSmsForm();
        }

        private void LoadSmsForm()
        {
            string custName = this.txtFirstName.Text + " " + this.txtLastName.Text;
            // Same pattern as LoadMailForm: the cell number box and a greeting go to the SMS
            // dialog, which is shown modally and then disposed.
            FrmSmsSend sms = new FrmSmsSend(this.txtCell.Text, "שלום " + custName + ",", this.custID);
            sms.ShowDialog();
            sms.Dispose();
        }

        private void MenuItemSendBrochure_Click(object sender, EventArgs e)
        {
            // Only switches TabScreens to tab 5; nothing is loaded here.
            this.TabScreens.SelectedIndex = 5;
        }

        private void txtCustNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The KeyPress handlers below make Enter (carriage return) move focus along a fixed
            // field order: last name, first name, customer number, holder ID, gender, street,
            // street number, city, zip, phone, fax, cell, other phone, email, the three date
            // pickers, the two consent checkboxes, then extra data.
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtHolderID);
            }
        }

        /// <summary>
        /// The three overloads differ only in the control type. Focus followed by SelectAll means
        /// the user's next keystroke replaces the whole existing value.
        /// </summary>
        private void FocusOnTextBox(ref MaskedTextBox txt)
        {
            txt.Focus();
            txt.SelectAll();
        }

        private void FocusOnTextBox(ref TextBox txt)
        {
            txt.Focus();
            txt.SelectAll();
        }

        private void FocusOnTextBox(ref NumericTextBox txt)
        {
            txt.Focus();
            txt.SelectAll();
        }

        private void txtLastName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtFirstName);
            }
        }

        private void txtFirstName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtCustNumber);
            }
        }

        private void txtHolderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.rdoMale.Focus();
            }
        }

        private void rdoMale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtStreet);
            }
            // Space moves focus to the other gender radio button, and the female handler does the
            // reverse. Enter continues to the street box from either button.
            if (e.KeyChar == ' ')
            {
                this.rdoFemale.Focus();
            }
        }

        private void rdoFemale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtStreet);
            }
            if (e.KeyChar == ' ')
            {
                this.rdoMale.Focus();
            }
        }

        private void txtStreet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtStreetNumber);
            }
        }

        private void txtStreetNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cmbCities.Focus();
            }
        }

        private void cmbCities_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtZipCode);
            }
        }

        private void txtZipCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtPhone);
            }
        }

        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtFax);
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtCell);
            }
        }

        private void txtCell_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtOtherPhone);
            }
        }

        private void txtOtherPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtEmail);
            }
        }

        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.dtBirthDate.Focus();
            }
        }

        private void dtBirthDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.dtSpouceBirthDate.Focus();
            }
        }

        private void dtSpouceBirthDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.dtanniversary.Focus();
            }
        }

        private void dtanniversary_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.chkAllowsSMS.Focus();
            }
        }

        private void chkAllowsSMS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.chkAllowsEmails.Focus();
            }
        }

        private void chkAllowsEmails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.FocusOnTextBox(ref this.txtExtraData);
            }
        }
        private void txtCustNumber_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmdPictureBrowse_Click(object sender, EventArgs e)
        {
            this.LoadCustomerPicture();
        }

        private void LoadCustomerPicture()
        {
            try
            {
                // FilterIndex is 1-based, so 2 preselects the Jpeg entry of the filter string.
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                this.openFileDialog1.InitialDirectory = "c:\\";
                this.openFileDialog1.Filter = "Bmp files (*.bmp)|*.bmp|Jpeg files (*.jpg)|*.jpg|Gif files (*.gif)|*.gif|Png files (*.png)|*.png|All files (*.*)|*.*";
                this.openFileDialog1.FilterIndex = 2;
                this.openFileDialog1.RestoreDirectory = true;
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.txtPicturePath.Text = this.openFileDialog1.FileName;
                    if (this.txtPicturePath.Text.Length != 0)
                    {
                        // Image.FromFile keeps the picture file open for as long as the Image
                        // exists, so the picture it replaces is disposed. Only the path is saved
                        // with the customer, not the picture itself.
                        Image image = this.picLogo.Image;
                        this.picLogo.Image = Image.FromFile(this.txtPicturePath.Text);
                        if (image != null)
                        {
                            image.Dispose();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From LoadCustomerPicture()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת תמונת הלקוח!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        private void cmdCancelPicture_Click(object sender, EventArgs e)
        {
            this.CancelCustomerPicture();
        }

        private void CancelCustomerPicture()
        {
            // Disposing releases the file that Image.FromFile kept open. The PictureBox is then
            // cleared so it does not try to paint a disposed image.
            if (this.picLogo.Image != null)
            {
                this.picLogo.Image.Dispose();
            }
            this.picLogo.Image = null;
            // Clearing the path means the next save stores no picture path for the customer.
            this.txtPicturePath.Text = "";
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            this.SaveData(true);
        }

        private bool SaveData(bool showAck)
        {
            try
            {
                // Validation runs first, and a failure returns false before any field is changed
                // or any database call is made.
                if (!this.ValidateDate())
                {
                    return false;
                }
                // A company customer gets a single space as first name, so later saves pass the
                // first-name rule. A private customer has any business number cleared before
                // saving.
                if (this.chkIsCompany.Checked)
                {
                    this.txtFirstName.Text = " ";
                }
                else
                {
                    this.txtBNumber.Clear();
                }
                // The new-customer flag is taken before InsertCustData, because that call writes
                // the new ID into custID by ref. After a successful insert custID is no longer -1,
                // so the acknowledgement below must use this flag.
                bool isNewCustomer = this.custID == -1;
                if (!(isNewCustomer ? this.InsertCustData(ref this.custID) : this.UpdateCustData(this.custID)))
                {
                    MessageBox.Show("חלה שגיאה בשמירת המידע עבור הלקוח\nאנא צרו קשר עם מוקד השירות להמשך הטיפול!", "שמירה", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // With showAck false the save runs silently and only the return value tells the
                // caller whether it worked. Failure messages are shown in both cases.
                if (showAck)
                {
                    if (isNewCustomer)
                    {
                        MessageBox.Show("פרטי הלקוח הוקמו בהצלחה במערכת", "שמירה", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // After a first save the form is reopened on the customer ID just created,
                        // which moves it from insert to update mode.
                        this.ShowCustDetailsTab(this.custID);
                    }
                    else
                    {
                        MessageBox.Show("פרטי הלקוח עודכנו בהצלחה במערכת", "שמירה", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From SaveData()");
                clsCommonLib.MsgBox("חלה תקלה בשמירת המידע!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
                return false;
            }
        }

        private bool ValidateDate()
        {
            // The checks run in order and the first failure wins: it shows a right-to-left
            // message, focuses the field concerned and returns false.
            if (this.txtLastName.Text.Length == 0)
            {
                MessageBox.Show("השדה -שם משפחה- הוא שדה שחובה להזינו!", "אימות נתונים", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                this.FocusOnTextBox(ref this.txtLastName);
                return false;
            }
            // For a company the first name is not required.
            if ((this.txtFirstName.Text.Length == 0) && !this.chkIsCompany.Checked)
            {
                MessageBox.Show("השדה -שם פרטי- הוא שדה שחובה להזינו!", "אימות נתונים", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                this.FocusOnTextBox(ref this.txtFirstName);
                return false;
            }
            // At least one of the four phone fields must be non-empty. For example, a customer
            // with only a fax number passes. When all four are empty, focus goes to the cell box.
            if (((this.txtPhone.Text.Length == 0) && (this.txtFax.Text.Length == 0)) && ((this.txtCell.Text.Length == 0) && (this.txtOtherPhone.Text.Length == 0)))
            {
                MessageBox.Show("יש להזין לפחות אמצעי התקשרות (טלפון,נייד וכד') אחד למערכת!", "אימות נתונים", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                this.FocusOnTextBox(ref this.txtCell);
                return false;
            }
            return true;
        }

        private bool UpdateCustData(int custID)
        {
            try
            {
                int gender;
                string cityID;
                string custType;
                string custStatus;
                string dealer;
                // Gender is sent as 1 for the male radio button and 2 otherwise, so an unchecked
                // pair is stored as 2.
                if (this.rdoMale.Checked)
                {
                    gender = 1;
                }
                else
                {
                    gender = 2;
                }
                // When a combo has no selected value, the text "Null" is sent in place of an ID.
                // The same rule applies to customer type, status and dealer.
                if (this.cmbCities.SelectedValue == null)
                {
                    cityID = "Null";
                }
                else
                {
                    cityID = this.cmbCities.SelectedValue.ToString();
                }
                if (this.cmbCustomerType.SelectedValue == null)
                {
                    custType = "Null";
                }
                else
                {
                    custType = this.cmbCustomerType.SelectedValue.ToString();
                }
                if (this.cmbCustomerStatus.SelectedValue == null)
                {
                    custStatus = "Null";
                }
                else
                {
                    custStatus = this.cmbCustomerStatus.SelectedValue.ToString();
                }
                if (this.cmbDealer.SelectedValue == null)
                {
                    dealer = "Null";
                }
                else
                {
                    dealer = this.cmbDealer.SelectedValue.ToString();
                }
                // A business type left unselected is set to index 0 on the form itself before
                // saving, so the stored value is the index, never -1.
                if (this.cmbBussType.SelectedIndex < 0)
                {
                    this.cmbBussType.SelectedIndex = 0;
                }
                // The three dates are sent as DateTime.ToString() text, so their format follows
                // the current culture. The boolean result of the database layer becomes the result
                // of the update.
                return DBLayerCls.UpdateCustomerDetails(custID, this.txtLastName.Text, this.txtFirstName.Text, this.txtCustNumber.Text, this.txtHolderID.Text, gender, this.txtStreet.Text, this.txtStreetNumber.Text, cityID, this.txtZipCode.Text, this.txtPhone.Text, this.txtFax.Text, this.txtCell.Text, this.txtOtherPhone.Text, this.txtEmail.Text, this.dtBirthDate.Value.ToString(), this.dtSpouceBirthDate.Value.ToString(), this.dtanniversary.Value.ToString(), this.chkAllowsEmails.Checked, this.chkAllowsSMS.Checked, this.txtExtraData.Text, this.txtPicturePath.Text, this.chkIsCompany.Checked, this.txtContactName.Text, this.txtMailingAddress.Text, this.txtBNumber.Text, this.cmbBussType.SelectedIndex, custType, custStatus, dealer, chkNoTaxCust.Checked);
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From UpdateCustData()");
                clsCommonLib.MsgBox("חלה תקלה בעדכון המידע!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
                return false;
            }
        }

        private bool InsertCustData(ref int custNewID)
        {
            try
            {
                int gender;
                string cityID;
                string custType;
                string custStatus;
                bool inserted;
                string dealer;
                if (this.rdoMale.Checked)
                {
                    gender = 1;
                }
                else
                {
                    gender = 2;
                }
                if (this.cmbCities.SelectedValue == null)
                {
                    cityID = "Null";
                }
                else
                {
                    cityID = this.cmbCities.SelectedValue.ToString();
                }
                if (this.cmbCustomerType.SelectedValue == null)
                {
                    custType = "Null";
                }
                else
                {
                    custType = this.cmbCustomerType.SelectedValue.ToString();
                }
                if (this.cmbCustomerStatus.SelectedValue == null)
                {
                    custStatus = "Null";
                }
                else
                {
                    custStatus = this.cmbCustomerStatus.SelectedValue.ToString();
                }
                if (this.cmbDealer.SelectedValue == null)
                {
                    dealer = "Null";
                }
                else
                {
                    dealer = this.cmbDealer.SelectedValue.ToString();
                }
                if (this.cmbBussType.SelectedIndex < 0)
                {
                    this.cmbBussType.SelectedIndex = 0;
                }
                // Takes the same arguments as the update, plus the creation-date text, and
                // receives the new customer ID through the ref parameter.
                inserted = DBLayerCls.InsertNewCustomer(ref custNewID, this.txtLastName.Text, this.txtFirstName.Text, this.txtCustNumber.Text, this.txtHolderID.Text, gender, this.txtStreet.Text, this.txtStreetNumber.Text, cityID, this.txtZipCode.Text, this.txtPhone.Text, this.txtFax.Text, this.txtCell.Text, this.txtOtherPhone.Text, this.txtEmail.Text, this.dtBirthDate.Value.ToString(), this.dtSpouceBirthDate.Value.ToString(), this.dtanniversary.Value.ToString(), this.chkAllowsEmails.Checked, this.chkAllowsSMS.Checked, this.txtExtraData.Text, this.txtPicturePath.Text, this.chkIsCompany.Checked, this.txtContactName.Text, this.txtMailingAddress.Text, this.txtBNumber.Text, this.cmbBussType.SelectedIndex, custType, custStatus, dealer, this.txtCreateDate.Text,this.chkNoTaxCust.Checked);
                // An ID still at -1 after the call counts as a failed insert, whatever the
                // database layer returned.
                if (custNewID == -1)
                {
                    inserted = false;
                }
                return inserted;
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From InsertCustData()");
                clsCommonLib.MsgBox("חלה תקלה בהוספת המידע!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
                return false;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            // The question depends on the mode: clearing a new-customer form when custID is -1, or
            // abandoning an edit otherwise. Both default to the second button (No), and only Yes
            // calls Populate.
            if (this.custID == -1)
            {
                if (MessageBox.Show("האם ברצונכם לנקות את נתוני הטופס?", "יציאה", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                {
                    this.Populate();
                }
            }
            else if (MessageBox.Show("האם ברצונכם לבטל את עדכון נתוני הלקוח?", "יציאה", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                this.Populate();
            }
        }

        private void ClearData()
        {
            this.txtLastName.Text = "";
            this.txtFirstName.Text = "";
            this.txtCustNumber.Text = "";
            this.txtHolderID.Text = "";
            // The male radio button is selected again, so a cleared form saves gender 1 unless the
            // user changes it.
            this.rdoMale.Checked = true;
            this.txtStreet.Text = "";
            this.txtStreetNumber.Text = "";
            this.cmbCities.SelectedIndex = -1;
            this.txtZipCode.Text = "";
            this.txtPhone.Text = "";
            this.txtFax.Text = "";
            this.txtCell.Text = "";
            this.txtOtherPhone.Text = "";
            this.txtEmail.Text = "";
            this.txtExtraData.Text = "";
            // 01/01/2000 is read the same way under both day-first and month-first cultures.
            // Setting the pickers may fire their ValueChanged handlers, which fill the three date
            // texts, but those texts are blanked right afterwards.
            this.dtBirthDate.Value = DateTime.Parse("01/01/2000");
            this.dtSpouceBirthDate.Value = DateTime.Parse("01/01/2000");
            this.dtanniversary.Value = DateTime.Parse("01/01/2000");
            this.txtNextBirthday.Text = "";
            this.txtNextAnniverssary.Text = "";
            this.txtSpouceBirthday.Text = "";
            this.txtContactName.Text = "";
            // Both consent boxes default to checked on a cleared form, and the company box to
            // unchecked.
            this.chkAllowsEmails.Checked = true;
            this.chkAllowsSMS.Checked = true;
            this.chkIsCompany.Checked = false;
            this.label67.Visible = false;
            // The business number box and label67 are hidden and the box is emptied, as for a
            // non-company customer.
            this.txtBNumber.Visible = false;
            this.txtBNumber.Clear();
            this.cmbBussType.SelectedIndex = -1;
            this.txtMailingAddress.Clear();
            this.cmbCustomerType.SelectedIndex = -1;
            this.cmbCustomerStatus.SelectedIndex = -1;
            this.cmbDealer.SelectedIndex = -1;
            this.chkNoTaxCust.Checked = false;
            this.btnDelBilling.Visible = false;
            // Clearing also releases any loaded picture file and empties the stored path.
            this.CancelCustomerPicture();
            this.GenerateFrmCaption("");
        }

        private void dtBirthDate_ValueChanged(object sender, EventArgs e)
        {
            this.SetBirthdayText();
        }

        private void SetBirthdayText()
        {
            try
            {
                // "dd/MM" shows only the day and month of the birthday; the year goes into the age
                // that follows.
                string date = this.dtBirthDate.Value.ToString("dd/MM");
                // Whole calendar years elapsed, plus one, names the next birthday to come. Example:
                // born 1 January 2000 and viewed on 1 January 2030 gives 30, plus one announces the
                // 31st birthday.
                int age = WholeYearsSince(this.dtBirthDate.Value) + 1;
                this.txtNextBirthday.Text = "בתאריך " + date + " יחגוג הלקוח יום הולדת " + age;
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From SetBirthdayText()");
                clsCommonLib.MsgBox("חלה תקלה בחישוב יום ההולדת!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        private void dtSpouceBirthDate_ValueChanged(object sender, EventArgs e)
        {
            this.SetSpouceBirthdayText();
        }

        private void SetSpouceBirthdayText()
        {
            try
            {
                // Built like SetBirthdayText, but it fills the spouse text box from the spouse
                // date picker.
                string date = this.dtSpouceBirthDate.Value.ToString("dd/MM");
                // Same count as the customer birthday: the shown number is whole elapsed years plus
                // one, so it names the next birthday to come. With the 01/01/2000 default set by
                // ClearData, the result depends only on today's date.
                int age = WholeYearsSince(this.dtSpouceBirthDate.Value) + 1;
                this.txtSpouceBirthday.Text = "בתאריך " + date + " יחגוג בן הזוג יום הולדת " + age;
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From SetSpouceBirthdayText()");
                clsCommonLib.MsgBox("חלה תקלה בחישוב יום ההולדת של בן הזוג!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        private void dtanniversary_ValueChanged(object sender, EventArgs e)
        {
            this.SetAnivarssaryDate();
        }

        private void SetAnivarssaryDate()
        {
            try
            {
                // Built like SetBirthdayText, from the anniversary date picker, with the same
                // day/month date format.
                string date = this.dtanniversary.Value.ToString("dd/MM");
                // The anniversary number uses the same whole years + 1. The years of a date later
                // than today count toward zero, so anything under a year in the future still shows 1.
                int years = WholeYearsSince(this.dtanniversary.Value) + 1;
                this.txtNextAnniverssary.Text = "בתאריך " + date + " יחגוג הזוג את יום נישואיו ה " + years.ToString();
            }
            catch (Exception exception)
            {
                DBLayerCls.LogErr(exception, "From SetAnivarssaryDate()");
                clsCommonLib.MsgBox("חלה תקלה בחישוב יום הנישואין!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Whole calendar years from the date to today (leap days included); negative for a later
        /// date, counted toward zero.
        /// </summary>
        private static int WholeYearsSince(DateTime date)
        {
            // Starts from the difference of calendar years and takes one off when this year's
            // anniversary of the date is still ahead. For example, 15 March 1990 viewed on 10
            // March 2024 gives 34, then 33. For 29 February 2000, AddYears gives 28 February in a
            // non-leap year, so on 28 February 2023 the result is already 23.
            int years = DateTime.Today.Year - date.Year;
            if (years > 0 && DateTime.Today < date.Date.AddYears(years))
            {
                years--;
            }
            else if (years < 0 && DateTime.Today > date.Date.AddYears(years))
            {
                years++;
            }
            return years;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // The form closes only when the user answers Yes; the default button is No.
            if (MessageBox.Show("האם ברצונכם לצאת ממערכת ניהול הלקוחות?", "יציאה", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                base.Close();
            }
        }

        private void FrmCustomer_Load(object sender, EventArgs e)
        {
            // When the form loads, focus goes to the last-name box, the first field of the
            // Enter-key order.
            this.FocusOnTextBox(ref this.txtLastName);
        }

        private void DeactivateCustomer(int custID)
        {
            // A customer counts as having fixed billing only when the query returns a table with
            // at least one row. A null DataSet or an empty table both allow deactivation to go
            // ahead.
            bool hasBilling = true;
            DataSet custBillingData = DBLayerCls.GetCustBillingData(custID);
            if (custBillingData == null)
            {
                hasBilling = false;
            }
            else if (custBillingData.Tables[0].Rows.Count == 0)
            {
                hasBilling = false;
            }
            if (hasBilling)
            {
                // While fixed billing exists, the customer is not deactivated and no confirmation
                // is asked. The message tells the user to delete the billing definition first.
                clsCommonLib.MsgBox("ללקוח זה קיימת הגדרת חיובים קבועים\nאנא מחקו את הגדרת החיוב הקבוע\nולאחר מכן מחקו את כרטיס הלקוח", "חיובים קבועים", MessageBoxIcon.Asterisk);
            }
            else if (MessageBox.Show("האם ברצונכם למחוק את נתוני הלקוח מהמערכת?\nשימו לב פעולה זו תבטל את האפשרות לבצע פעולות עבור לקוח זה", "מחיקה", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.No)
            {
                if (!DBLayerCls.DeactivateCustomer(custID))
                {
                    MessageBox.Show("חלה תקלה במחיקת הלקוח מהמערכת\nאנא פנו למוקד השירות להמשך טיפול!", "מחיקה", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show("פרטי הלקוח נמחקו בהצלחה במערכת", "מחיקה", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    // After a successful deactivation, ShowCustDetailsTab is called with no ID,
                    // the same call the add-customer button makes.
                    this.ShowCustDetailsTab();
                }
            }
        }

        private void cmdLoadCustomerDetails_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the details tab for the given customer ID by calling ShowCustDetailsTab.
        /// </summary>
        private void LoadCustomerDetails(int custID)
        {
            this.ShowCustDetailsTab(custID);
        }

        private void cmdFullSearch_Click(object sender, System.EventArgs e)
        {
            // The search box text is passed to FullTextSearch exactly as typed, without trimming
            // or checking.
            FullTextSearch(txtFullTextSearch.Text);
        }
    }
}
