/*
 * Produces an invoice/receipt document for the current reservation, clears the cancellation card
 * fields, and releases the form's components. If the reservation already has an invoice number,
 * the user can only view that document. Otherwise the reservation is saved silently, a new
 * document is built from it, and the new document number is written to both the form state and the
 * database.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SMSUtils;
using ZCredit;
using ZcreditSigner;

namespace BravoRo
{
	public partial class FrmReservation : System.Windows.Forms.Form
	{
		private void GenerateInvoiceForReservation()
		{
			try
			{
				// A non-negative m_InvoiceID means an invoice already exists, so this branch never
				// creates a second document.
				if (m_InvoiceID >= 0)
				{
					if (clsCommonLib.MsgBoxYN("להזמנה זו כבר הופקה חשבונית מס/קבלה שמספרה:\n" + m_InvoiceID.ToString() + "\nהאם ברצונכם להציג חשבונית זו?", "חשבונית") == DialogResult.Yes)
					{
						FrmInvoiceReceipt frmInvoiceReceipt = new FrmInvoiceReceipt(ref this.DBLayerCls, m_InvoiceID);
						frmInvoiceReceipt.ShowDialog();
						frmInvoiceReceipt.Dispose();
					}
				}
				else
				{
					if (clsCommonLib.MsgBoxYN("המערכת תבצע שמירת הזמנה לפני הפקת החשבונית!\nהאם להמשיך בתהליך?", "חשבונית") == DialogResult.No)
					{
						return;
					}
					// The silent flag surrounds SaveReservation so the document is built from
					// saved data; the catch block also resets the flag in case the save throws.
					m_IsSilentSave = true;
					this.SaveReservation();
					m_IsSilentSave = false;
					FrmInvoiceReceipt frmInvoiceReceipt = new FrmInvoiceReceipt(ref this.DBLayerCls, m_IsTrial);
					frmInvoiceReceipt.LoadReservationDataToDoc(m_ReservationID);
					// Only a saved document updates m_InvoiceID, the button text and the database
					// link; otherwise the invoice number stays as it was.
					if (frmInvoiceReceipt.IsSaved)
					{
						m_InvoiceID = frmInvoiceReceipt.DocID;
						BtnGenerateInvoice.Text = "צפייה בחשבונית";
						this.DBLayerCls.UpdateReservationWithInvoiceID(m_ReservationID, m_InvoiceID);
						clsCommonLib.MsgBox("חשבונית מס/קבלה שמספרה: " + frmInvoiceReceipt.DocID.ToString() + ", הופקה בהצלחה!", "חשבונית", MessageBoxIcon.Asterisk);
					}
					else
					{
						clsCommonLib.MsgBox("תהליך הפקת החשבונית בוטל על ידי המשתמש!", "הפקת חשבונית", MessageBoxIcon.Asterisk);
					}
					frmInvoiceReceipt.Dispose();
				}
			}
			catch (Exception e)
			{
				m_IsSilentSave = false;
				DBLayerCls.LogErr(e, "From GenerateInvoiceForReservation()");
				clsCommonLib.MsgBox("תקלת מערכת בהפקת החשבונית\nאנא נסו שנית", "הפקת חשבונית", MessageBoxIcon.Hand);
			}
		}

		private void btnClearCancelationData_Click(object sender, System.EventArgs e)
		{
			// Once the reservation is cancelled, these fields are left as they are. Clearing Tag
			// and ReadOnly lets a new card be typed in.
			if (!isCanceled)
			{
				this.txtCancelationFee.Clear();
				this.txtCreditCardForCancelation.Clear();
				this.txtCreditCardForCancelation.Tag = null;
				this.txtCreditCardForCancelation.ReadOnly = false;
				this.txtCreditCardValidityDateForCancelation.Clear();
				this.txtCardHolderCVVForCancelation.Clear();
				this.txtCardHolderNameForCancelation.Clear();
				this.txtCardHolderIDForCancelation.Clear();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose call, not during finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
