using System;
using System.Data;
using SMSUtils;

namespace BravoRo
{
    /// <summary>
    /// Sends SMS messages through the SMS account saved in SendSettings row 1 (SendMean 1) and logs the sends.
    /// </summary>
    public class clsSMSUtils
    {
        private clsDBLayer DBLayerCls = new clsDBLayer();

        /// <summary>
        /// 0 sent, 1 sending failed, 2 settings missing, -1 user or password refused, -4 a wrong number.
        /// </summary>
        public int SendSMS(string msg, string[] numbers)
        {
            DataSet settings = DBLayerCls.GetSendSettings(1);
            if (settings == null || settings.Tables[0].Rows.Count == 0)
            {
                return 2;
            }
            object[] row = settings.Tables[0].Rows[0].ItemArray;
            if (row[0].ToString().Length == 0 || row[1].ToString().Length == 0)
            {
                return 2;
            }
            int[] results;
            try
            {
                results = new clsSMSWrapper().SendSmsToListWithSender(row[0].ToString(), row[1].ToString(), msg, numbers, row[3].ToString());
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From clsSMSUtils.SendSMS()");
                return 1;
            }
            // The service answers per number: 1 accepted, -2 account refused, -18 wrong number.
            foreach (int result in results)
            {
                if (result == -2)
                {
                    return -1;
                }
                if (result == -18)
                {
                    return -4;
                }
                if (result != 1)
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Logs a sent SMS (send mean 1).
        /// </summary>
        public void LogSMSSend(int source, string numbers, string msg, int custID)
        {
            DBLayerCls.LogInfoSend(1, source, numbers, msg, DateTime.Now.ToString(), custID);
        }
    }
}
