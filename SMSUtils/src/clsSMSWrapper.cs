/*
 * Passes a request to send one SMS text to a list of cell numbers, with an override sender number,
 * to a remote web service, and returns the service's integer array unchanged.
 */
using System.Web.Services;

namespace SMSUtils
{
    public class clsSMSWrapper
    {
        public clsSMSWrapper() { }

        public int[] SendSmsToListWithSender(string szProjectUserName, string szProjectPassword, string szMessage, string[] szCellNumbersList, string szOverrideSenderNumber)
        {
            // A new service object is made for each call, so the wrapper keeps no state between
            // sends.
            il.co.inforu.www.WebService wsWebsvc = new il.co.inforu.www.WebService();
            return wsWebsvc.SendSmsToListWithSender(szProjectUserName, szProjectPassword, szMessage, szCellNumbersList, szOverrideSenderNumber);
        }
    }
}
