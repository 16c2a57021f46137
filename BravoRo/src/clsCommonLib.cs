using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;

namespace BravoRo
{
    /// <summary>
    /// Application wide helper routines
    /// </summary>
    /// 
    public class clsCommonLib
    {
        /// <summary>
        /// The private constructor stops instances; every member is static.
        /// </summary>
        private clsCommonLib()
        {
        }

        /// <summary>
        /// Application wide messagebox
        /// </summary>
        /// <param name="msg">Body of message</param>
        /// <param name="caption">Caption of win</param>
        /// <param name="icon">Icon to display</param>

        public static void MsgBox(string msg, string caption, System.Windows.Forms.MessageBoxIcon icon)
        {
            // RightAlign with RtlReading lays the box out right to left so the Hebrew text and
            // buttons read correctly; all message boxes share this layout.
            MessageBox.Show(msg, caption, System.Windows.Forms.MessageBoxButtons.OK, icon, System.Windows.Forms.MessageBoxDefaultButton.Button1,System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
        }

        /// <summary>
        /// Application wide YES/NO messagebox
        /// </summary>
        /// <param name="msg">Body of message</param>
        /// <param name="caption">Caption of win</param>
        /// <returns>Designated response to a Yes/No MessageBox</returns>

        public static DialogResult MsgBoxYN(string msg,string caption)
        {
            // The first button, Yes, is the default, so pressing Enter answers Yes.
            return (MessageBox.Show(msg, caption, System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1,System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading));
        }

        /// <summary>
        /// Returns the generalized commercial document footer
        /// </summary>
        /// <returns>Commercial footer text</returns>
        public static string CommercialFooter()
        {
            // Any application type other than Zimmerist gets the business footer, including
            // unknown values.
            if (GetAppType() == (int)AppType.Zimmerist)
                return "\n\nתדפיס זה הופק על ידי מערכת: צימריסט - מערכת לניהול צימרים.  www.cabin-system.example   לפרטים התקשרו: 000-0000000\n";
            else
                return "\n\nתדפיס זה הופק על ידי מערכת: Z-Credit Plus - מערכת לניהול עסקים.  www.business-system.example לפרטים התקשרו: 000-0000000\n";
        }
        /// <summary>
        /// Returns the path to the running exe file
        /// </summary>
        /// <returns>Path to app</returns>

        public static string GetAppPath()
        {
            // This returns the full path of the exe file, so callers needing the folder strip the
            // file name with GetDirectoryName.
            return System.Windows.Forms.Application.ExecutablePath;
        }
        /// <summary>
        /// This function will return the cryptograpic key used for account encryption
        /// NEVER CHANGE THIS KEY !!!! This will make all existing encrypted customer accounts unreadable !!!
        /// </summary>
        /// <returns></returns>
        public static string GetCryptKey()
        {
            // Existing encrypted accounts can only be read with this exact value, so it must stay
            // unchanged for as long as that data is kept.
            return "CRYPT_KEY_PLACEHOLDER";

        }
        public static string GetPDFSignPassword()
        {
            return "PDF_SIGN_PASSWORD_PLACEHOLDER";
        }
        /// <summary>
        /// Helper routine to decide if PDF signining should be done.  This routine
        /// checks for the signing certificate.
        /// </summary>
        /// <returns>Returns true if cert is found</returns>
        public static bool IsSigningCertificatePresent()
        {
            // The certificate is looked up in the data folder, not the exe folder, so moving
            // DataSourcePath also moves where signcert.pfx must sit.
            return File.Exists(clsCommonLib.GetDBPath()+"\\signcert.pfx");
        }
        /// <summary>
        /// This routine retrieves the path to the directory containing the live DB.  If name none appears in
        /// the configration file it means use the one located whether the exe is located
        /// </summary>
        /// <returns>Data directory path</returns>

        public static string GetDBPath()
        {
            // A missing key makes the indexer return null, so ToLower throws and the catch falls
            // back to the exe folder; "none" in any letter case and a blank value do the same.
            try
            {
                string path=System.Configuration.ConfigurationSettings.AppSettings["DataSourcePath"];
                // The "none" test runs before Trim, so " none " with spaces is not matched and is
                // returned as the path itself.
                if (path.ToLower().CompareTo("none")==0)
                    return System.IO.Path.GetDirectoryName(GetAppPath());
                else if (path.Trim().Length==0)
                    return System.IO.Path.GetDirectoryName(GetAppPath());
                else
                    return path;
            } 
            catch (Exception)
            {
                return System.IO.Path.GetDirectoryName(GetAppPath());
            }
        }

        /// <summary>
        /// Returns an integer indicated type of application being run
        /// </summary>
        /// <returns> 1=Zimmerist (default)</returns>
        public static int GetAppType()
        {
            // A missing key, a blank value or a non-numeric value such as "abc" all give
            // Zimmerist; any number that parses is returned as is, even one with no AppType
            // member.
            try
            {
                string ApplicationType=System.Configuration.ConfigurationSettings.AppSettings["ApplicationType"];
                if (ApplicationType.Trim().Length==0)
                    return (int)AppType.Zimmerist;
                else 
                    return Convert.ToInt32(ApplicationType);
            }
            catch
            {
                return (int)AppType.Zimmerist;
            }
        }
        /// <summary>
        /// Returns an integer indicated if remote website product logging has been turned on.
        /// </summary>
        /// <returns> Non-zero when turned on</returns>
        public static int GetRWSLOG()
        {
            // Missing, blank or non-numeric settings all read as 0, meaning logging is off; "2" or
            // "-1" count as on.
            try
            {
                string RWSLOG=System.Configuration.ConfigurationSettings.AppSettings["LogRemoteWebsiteUpdate"];
                if (RWSLOG.Trim().Length==0)
                    return 0;
                else 
                    return Convert.ToInt32(RWSLOG);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns a boolean indicated whether modesty mode should be rendered in the platform
        /// </summary>
        /// <returns> boolean</returns>
        public static bool IsModestyMode()
        {
            // Only a value that parses to a non-zero integer turns the mode on, so "true" or "yes"
            // fail to parse and give false.
            try
            {
                string ModestyMode=System.Configuration.ConfigurationSettings.AppSettings["ModestyMode"];
                if (ModestyMode.Trim().Length==0)
                    return false;
                else 
                    if (Convert.ToInt32(ModestyMode)==0)
                        return false;
                    else
                        return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
