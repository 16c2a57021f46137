// Stand-in for the ZCredit card-clearing service (ZCredit.FrmMain): no terminal and no card form.
// It declines every charge (unpaid) unless a test's own call to SetApprovalForTests supplies the
// card the user would have typed; approvals are then computed from the card and the amount.
using System;
using System.Globalization;

namespace ZCredit
{
    public class FrmMain
    {
        private static string s_Card, s_Validity, s_Total;

        public FrmMain(bool softwareInvoked)
        {
        }

        /// <summary>For tests only: the card entered in the card form; a null card declines again.</summary>
        public static void SetApprovalForTests(string cardNumber, string validity, string total)
        {
            s_Card = cardNumber;
            s_Validity = validity;
            s_Total = total;
        }

        /// <summary>Mode 0 charge, 1 charge the given card, 2 refund of originalApproval.</summary>
        public bool LoadSoftwareInvokedForm(ref int confirmNum, ref string cardNumber, ref string validity, ref string total,
            int originalApproval, bool invokedBySoftware, int mode, ref string info)
        {
            if (s_Card == null || (mode == 2 && originalApproval <= 0))
                return false;
            if (string.IsNullOrEmpty(cardNumber))
                cardNumber = s_Card;
            if (string.IsNullOrEmpty(validity))
                validity = s_Validity;
            if (string.IsNullOrEmpty(total))
                total = s_Total;
            if (CheckCharge(cardNumber, total) != 0)
                return false;
            confirmNum = ApprovalFor(cardNumber + total + originalApproval);
            return true;
        }

        public bool RunCardCheckWithNoGUI(string cardNumber, ref string validity, string holderID, string cvv,
            ref int confirmNum, ref string approval, ref string cardName, float sum)
        {
            cardName = CardName(cardNumber);
            confirmNum = 0;
            if (s_Card == null)
            {
                approval = "העסקה לא אושרה";
                return false;
            }
            if (CheckCharge(cardNumber, sum.ToString()) != 0)
            {
                approval = "מספר כרטיס או סכום שגוי";
                return false;
            }
            confirmNum = ApprovalFor(cardNumber + sum);
            approval = confirmNum.ToString();
            return true;
        }

        /// <summary>0 when the card is 8-19 digits and the amount above 0; 1 bad card, 3 bad amount.</summary>
        internal static int CheckCharge(string cardNumber, string amount)
        {
            string card = (cardNumber ?? "").Replace("-", "").Replace(" ", "");
            if (card.Length < 8 || card.Length > 19)
                return 1;
            foreach (char c in card)
                if (c < '0' || c > '9')
                    return 1;
            float sum;
            if (!float.TryParse(amount, NumberStyles.Float, CultureInfo.CurrentCulture, out sum) || sum <= 0)
                return 3;
            return 0;
        }

        /// <summary>A stable seven-digit approval number from the charge's text.</summary>
        internal static int ApprovalFor(string text)
        {
            int h = 17;
            foreach (char c in text)
                h = (h * 31 + c) % 9000000;
            return 1000000 + h;
        }

        private static string CardName(string cardNumber)
        {
            switch (string.IsNullOrEmpty(cardNumber) ? ' ' : cardNumber[0])
            {
                case '4': return "ויזה";
                case '5': return "מאסטרקארד";
                case '3': return "אמריקן אקספרס";
                default: return "ישראכרט";
            }
        }
    }
}
