// Stand-in for the SMS provider's web service proxy (SMSUtils.il.co.inforu.www.WebService):
// the one member the program calls. It checks the account and each number and appends every
// accepted message to SmsOutbox.txt in the program's folder.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SMSUtils.il.co.inforu.www
{
    public class WebService
    {
        /// <summary>Codes per number: 1 accepted, -2 refused account, -18 bad number, -6 empty message.</summary>
        public int[] SendSmsToListWithSender(string szProjectUserName, string szProjectPassword, string szMessage, string[] szCellNumbersList, string szOverrideSenderNumber)
        {
            string[] numbers = szCellNumbersList ?? new string[0];
            int[] results = new int[numbers.Length];
            bool accountOk = !string.IsNullOrEmpty(szProjectUserName) && !string.IsNullOrEmpty(szProjectPassword);
            StringBuilder outbox = new StringBuilder();
            for (int i = 0; i < numbers.Length; i++)
            {
                string number = (numbers[i] ?? "").Replace("-", "").Trim();
                if (!accountOk)
                    results[i] = -2;
                else if (string.IsNullOrEmpty(szMessage))
                    results[i] = -6;
                else if (!Regex.IsMatch(number, @"^0\d{8,9}$"))
                    results[i] = -18;
                else
                {
                    results[i] = 1;
                    outbox.AppendLine(DateTime.Now.ToString("s") + "\t" + szProjectUserName + "\t" + szOverrideSenderNumber + "\t" + number + "\t" + szMessage.Replace("\r", " ").Replace("\n", " "));
                }
            }
            if (outbox.Length > 0)
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsOutbox.txt"), outbox.ToString(), Encoding.UTF8);
            return results;
        }
    }
}
