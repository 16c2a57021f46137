using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoRo
{
    /// <summary>
    /// Reports the free units per day to the tourism website (address in appSettings
    /// WebsiteOccupancyURL), with the website account saved in SendSettings row 2 (SendMean 2).
    /// </summary>
    public class clsHttpPost
    {
        private clsDBLayer DBLayerCls;
        private string m_User = "";
        private string m_Password = "";
        private string m_Url;

        public clsHttpPost(ref clsDBLayer dbl)
        {
            DBLayerCls = dbl;
        }

        public void PopulateWSObjects()
        {
            m_Url = ConfigurationManager.AppSettings["WebsiteOccupancyURL"];
            DataSet settings = DBLayerCls.GetSendSettings(2);
            if (settings != null && settings.Tables[0].Rows.Count > 0)
            {
                m_User = settings.Tables[0].Rows[0].ItemArray[0].ToString();
                m_Password = settings.Tables[0].Rows[0].ItemArray[1].ToString();
            }
        }

        /// <summary>
        /// Posts the free units of each night from the first date up to the last; false when there is
        /// no user code (the website account is the customer code; its password may be empty) or the site does not accept it.
        /// </summary>
        public bool UpdateGoGalilOccupation(DateTime from, DateTime to)
        {
            try
            {
                if (m_User.Length == 0)
                {
                    return false;
                }
                List<object> days = new List<object>();
                for (DateTime day = from.Date; day < to.Date; day = day.AddDays(1))
                {
                    DataSet free = DBLayerCls.GetAvailableUnits(day.ToString(), day.AddDays(1).ToString(), -1);
                    days.Add(new { date = day.ToString("yyyy-MM-dd"), free = free.Tables[0].Rows.Count });
                }
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                string answer = client.UploadString(m_Url, JsonConvert.SerializeObject(new { user = m_User, password = m_Password, days = days }));
                return (string)JObject.Parse(answer)["status"] == "ok";
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From UpdateGoGalilOccupation()");
                return false;
            }
        }

        /// <summary>
        /// A small notice in the screen's corner that closes itself after a few seconds.
        /// </summary>
        public void ShowTaskNotifier(string title, string text)
        {
            Form notice = new Form();
            notice.Text = title;
            notice.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            notice.ShowInTaskbar = false;
            notice.TopMost = true;
            notice.StartPosition = FormStartPosition.Manual;
            notice.Size = new Size(320, 90);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            notice.Location = new Point(area.Right - notice.Width - 10, area.Bottom - notice.Height - 10);
            Label lbl = new Label();
            lbl.Text = text;
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.RightToLeft = RightToLeft.Yes;
            notice.Controls.Add(lbl);
            Timer timer = new Timer();
            timer.Interval = 4000;
            timer.Tick += delegate
            {
                timer.Dispose();
                // Not Close: Mono ignores it while a dialog opened after the notice (the cancel's message) disables it.
                notice.Dispose();
            };
            timer.Start();
            notice.Show();
        }
    }
}
