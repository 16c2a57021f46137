using System;
using System.Windows.Forms;

namespace BravoRo
{
    static class Program
    {
        /// <summary>
        /// The program's start: the splash, the data folder, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(StartUp());
        }

        /// <summary>
        /// Shows the splash while the start's steps run and returns the main window.
        /// </summary>
        public static FrmMainMenu StartUp()
        {
            frmSplash splash = new frmSplash();
            ISplashForm splashStatus = splash;
            splash.Show();
            splashStatus.SetStatusInfo("מאתר את קובץ הנתונים...");
            Application.DoEvents();
            AppDomain.CurrentDomain.SetData("DataDirectory", clsCommonLib.GetDBPath());
            clsDBLayer db = new clsDBLayer();
            // No licence mechanism exists, so the program runs as unlicensed.
            db.IsTrial = true;
            // The first read opens the data file (a new data folder gets a new, empty one).
            db.GetBusinessDetails();

            splashStatus.SetStatusInfo("טוען את המסך הראשי...");
            Application.DoEvents();
            FrmMainMenu mainMenu = new FrmMainMenu(db, db.IsTrial);
            splash.Close();
            return mainMenu;
        }
    }
}
