/*
 * Wraps one password-protected Jet (Access) database behind a single OleDb connection and one
 * shared OleDbDataAdapter. Read methods fill and return a DataSet from SQL text built by
 * concatenation. Write methods build an INSERT, UPDATE or DELETE string, call OpenConnection and
 * run it with ExecuteNonQuery, leaving the connection open afterwards. Every method catches its
 * own exceptions, writes them through LogErr and reports failure as null, false, -1 or 0. Text is
 * quoted through ReplaceChr39 or EscapeText, and empty numeric or date strings become Null through
 * RefineNumString and RefineDateString before they are concatenated.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
namespace BravoRo
{
	/// <summary>
	/// Holds the connection, the shared adapter and the program folder used for log and backup
	/// paths. Nothing else carries over between calls, so once the constructor has run each public
	/// method can be called on its own.
	/// </summary>
	public class clsDBLayer
	{
		/// <summary>
		/// Set once in InitConnection and used only to build m_Connection.
		/// </summary>
		private string m_connectionstring;
		
		/// <summary>
		/// Created closed in InitConnection. Write methods open it through OpenConnection, and it
		/// then stays open until CloseConnection runs from the finalizer, so later reads run on an
		/// open connection.
		/// </summary>
		private OleDbConnection m_Connection;
        /// <summary>
        /// One adapter serves every method. Each call overwrites one of its Select, Insert, Update
        /// or Delete command properties and runs that command at once, so the property names are
        /// only holders. Calls on one instance must not overlap, because a second call would
        /// replace the command the first is using.
        /// </summary>
        private OleDbDataAdapter m_OleAdapter;
        
		/// <summary>
		/// Folder of the running program, filled by InitConnection. LogErr, LogToTextFile and
		/// BackupDBFile build their ErrorLogs, Logs and Backups folders under it.
		/// </summary>
		private string apppath="";
        /// <summary>
        /// Backing field for IsTrial; no method in this class reads it.
        /// </summary>
        private bool m_IsTrial;
		/// <summary>
		/// Only prepares the connection and adapter; no database access happens until the first
		/// query or write.
		/// </summary>
		public clsDBLayer()
		{
            InitConnection();
            
        }
		/// <summary>
		/// Finalizer that closes the connection when the instance is collected, since no write
		/// method closes it after running.
		/// </summary>
		~clsDBLayer()
		{
			CloseConnection();
		}
		/// <summary>
		/// Closes the connection only if one was created, and swallows any error from Close so that
		/// the finalizer never throws.
		/// </summary>
		private void CloseConnection()
		{
			try{
				if(m_Connection != null)
				{
					m_Connection.Close();
				}
			}catch{}
		}
		/// <summary>
		/// Called before every ExecuteNonQuery. Open throws when the connection is already open;
		/// that exception is swallowed, so calling this repeatedly is harmless. A real failure to
		/// open is swallowed as well, and it then surfaces as the error of the command that
		/// follows, logged under that command's origin.
		/// </summary>
		private void OpenConnection()
		{
			try{
				m_Connection.Open();
			}catch{}
		}
		
		/// <summary>
		/// Builds the connection string and the shared adapter without opening anything. A failure
		/// is logged and leaves the fields null, so every later call fails inside its own try block
		/// and returns its failure value.
		/// </summary>
		private void InitConnection()
		{
			try
			{
                // Logs and backups go next to the program. The database file itself is reached
                // through the |DataDirectory| token in the connection string, and BackupDBFile
                // reads it from clsCommonLib.GetDBPath, so the three locations are set
                // independently.
                apppath = Path.GetDirectoryName(clsCommonLib.GetAppPath());
                m_connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\Z-Manager.mdb;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
				m_Connection = new OleDbConnection(m_connectionstring);
                // The adapter starts without commands; each method assigns the single command it
                // needs right before using it.
                m_OleAdapter = new OleDbDataAdapter();
			}
			catch(Exception ex)
			{
                LogErr(ex, "From InitConnection()");
			}

		}

        /// <summary>
        /// Plain flag that callers set and read; nothing in this class changes its behaviour based
        /// on it.
        /// </summary>
        public bool IsTrial
        {
            get { return m_IsTrial; }
            set { m_IsTrial = value; }
        }

        /// <summary>
        /// Prepares text for a single-quoted Access literal by closing the literal at each
        /// apostrophe, appending Chr(39) and reopening it: O'Neil placed between quotes becomes 'O'
        /// &amp; Chr(39) &amp; 'Neil', which Access evaluates back to O'Neil. The caller must add
        /// the surrounding quotes. A null argument throws NullReferenceException, which the calling
        /// method's catch turns into its failure result.
        /// </summary>
        public string ReplaceChr39(string str)
        {
            return str.Replace("'", "' & Chr(39) & '");
        }

        /// <summary>
        /// Null-tolerant wrapper around ReplaceChr39. A null value is written as an empty literal
        /// instead of throwing, which matters for optional fields such as payment details, dates
        /// and card data.
        /// </summary>
        private string EscapeText(string str)
        {
            if (str == null)
            {
                return "";
            }
            return ReplaceChr39(str);
        }

        /// <summary>
        /// Same technique as ReplaceChr39 for any single character, using its numeric code: a
        /// double quote (code 34) becomes ' &amp; Chr(34) &amp; '. Like ReplaceChr39, the result
        /// only works inside single quotes.
        /// </summary>
        public string ReplaceSpecialChr(string str, char chr)
        {
            return str.Replace(chr.ToString(), "' & Chr(" + Convert.ToInt32(chr) + ") & '");
        }

        /// <summary>
        /// Returns the highest [ID] of the named table as text, or null after an error. An
        /// aggregate query yields one row even for an empty table, whose single column then holds a
        /// database null, so the returned text is that null's string form rather than "0".
        /// </summary>
        public string GetSavedIDNum(string tbl)
        {
            try
            {
                string maxid;
                string sqlstr;
                sqlstr = "Select Max([ID]) From [" + tbl + "]";
                
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                // Fill opens a closed connection itself and closes it again afterwards. If an
                // earlier write left the connection open, Fill uses it and leaves it open.
                m_OleAdapter.Fill(MyDataSet, "MaxID");
                
                if (MyDataSet.Tables["MaxID"].Rows.Count > 0)
                {
                    // ItemArray[0] is the only column, the Max aggregate.
                    maxid = MyDataSet.Tables["MaxID"].Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    maxid = "0";
                }
                MyDataSet = null;
                
                return maxid;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSavedIDNum()");
                return null;
            }

        }

        /// <summary>
        /// Reads one active unit by ID together with its prices. An inactive or unknown unit gives
        /// a DataSet whose UnitData table has no rows; null is returned only after an error.
        /// </summary>
        public DataSet GetUnitData(int UnitID)
        {
            try
            {
                string sqlstr;
                // Columns come back in this order, UnitNumber at index 0 through WeekendPrice at
                // index 9, for any code that reads ItemArray by position.
                sqlstr = "Select Top 1 " +
                    " [UnitNumber] , " +
                    " [UnitName] , " +
                    " [UnitDescription] , " +
                    " [UnitPhoto] , " +
                    " [UnitCapacity] , " +
                    " [IsBabyAdapted] , " +
                    " [IsChildrenAdapted] , " +
                    " [IsHandicapedAccessible] , " +
                    " [WeekdayPrice] , " +
                    " [WeekendPrice] " +
                   " From [UnitsIndex] " +
                   " Where [ID] = " + UnitID + " And [Active] <> 0 ";
                
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "UnitData");
                
                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUnitData()");
                return null;
            }
        }

        /// <summary>
        /// Lists every active unit with its ID but without prices. There is no Order By, so the
        /// rows come in whatever order Jet reads them.
        /// </summary>
        public DataSet GetUnits()
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                    " [ID] , " +
                    " [UnitNumber] , " +
                    " [UnitName] , " +
                    " [UnitDescription] , " +
                    " [UnitPhoto] , " +
                    " [UnitCapacity] , " +
                    " [IsBabyAdapted] , " +
                    " [IsChildrenAdapted] , " +
                    " [IsHandicapedAccessible] " +
                   " From [UnitsIndex] " +
                   " Where [Active] <> 0 ";
                
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "Units");
                
                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUnits()");
                return null;
            }
        }

        /// <summary>
        /// Overwrites all editable columns of one unit. The Where clause also requires [Active]
        /// &lt;&gt; 0, so a deactivated unit matches no row and the method still returns true; true
        /// means only that the statement ran.
        /// </summary>
        public bool SaveUnitData(int UnitID, int UnitNum, string UnitName,
            string UnitDesc, string UnitPhoto, int UnitCapacity, bool IsBabyAdapted,
            bool IsChildrenAdapted, bool IsHandicapedAccessible, float weekdayprice,
            float weekendprice)
        {
            try
            {
                string sqlstr;
                // Booleans are concatenated as True or False, which Jet reads as boolean literals.
                // Ints and floats use their default ToString, so the decimal separator of the
                // current culture ends up in the statement text.
                sqlstr = "Update [UnitsIndex] Set " +
                    " [UnitNumber] = " + UnitNum + " , " +
                    " [UnitName] = '" + ReplaceChr39(UnitName) + "' , " +
                    " [UnitDescription] = '" + ReplaceChr39(UnitDesc) + "' , " +
                    " [UnitPhoto] = '" + ReplaceChr39(UnitPhoto) + "' , " +
                    " [UnitCapacity] = " + UnitCapacity + " , " +
                    " [IsBabyAdapted] = " + IsBabyAdapted + " , " +
                    " [IsChildrenAdapted] = " + IsChildrenAdapted + " , " +
                    " [IsHandicapedAccessible] = " + IsHandicapedAccessible + "," +
                    " [WeekdayPrice] = " + weekdayprice + "," +
                    " [WeekendPrice] = " + weekendprice +
                   " Where [ID] = " + UnitID + " And [Active] <> 0 ";
                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                // Direct commands need an open connection, unlike Fill-based reads, so every write
                // opens it first.
                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch(Exception e)
            {
                LogErr(e,"From SaveUnitData("+ UnitID +")");
                return false;
            }
        }

        /// <summary>
        /// Inserts a new active unit and returns its ID, read back as the largest [ID] of
        /// UnitsIndex. Returns -1 when either the insert or the read fails.
        /// </summary>
        public int InsertUnitData(int UnitNum, string UnitName,
            string UnitDesc, string UnitPhoto, int UnitCapacity, bool IsBabyAdapted,
            bool IsChildrenAdapted, bool IsHandicapedAccessible,float weekdayprice,
            float weekendprice)
        {
            try
            {
                string sqlstr;
                // Active is set to True literally, so the new unit shows up at once in GetUnits
                // and GetAvailableUnits. The unit's accessories and sale items are stored
                // separately through InsertUnitAccessories and UpdateUnitSaleItems.
                sqlstr = "Insert Into [UnitsIndex] " +
                    " ([UnitNumber],[UnitName],[UnitDescription],[UnitPhoto], " +
                    "[UnitCapacity],[IsBabyAdapted],[IsChildrenAdapted],[IsHandicapedAccessible],[Active],[WeekdayPrice],[WeekendPrice]) " +
                   " Values " +
                    " (" + UnitNum + ", '" + ReplaceChr39(UnitName) + "', '" + ReplaceChr39(UnitDesc) + "', '" + ReplaceChr39(UnitPhoto) + "'," +
                    "  " + UnitCapacity + ",  " + IsBabyAdapted + ",  " + IsChildrenAdapted + ",  " + IsHandicapedAccessible + ", True ," +weekdayprice+" ,"+weekendprice+") ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                // The new ID is taken as the table maximum right after the insert. This holds as
                // long as no other insert reaches UnitsIndex in between.
                return GetMaxUnitID();
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertUnitData()");
                return -1;
            }
        }

        /// <summary>
        /// Reads Max([ID]) of UnitsIndex. On an empty table the maximum is a database null,
        /// Convert.ToInt32 of its text throws, and the catch returns -1.
        /// </summary>
        private int GetMaxUnitID()
        {
            try
            {
                int maxid;
                string sqlstr;
                sqlstr = "Select Max([ID]) " +
                       " From [UnitsIndex] ";
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "MaxUnitID");

                if (MyDataSet != null)
                    maxid = Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0].ToString());
                else
                    maxid = 1;

                return maxid;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUnits()");
                return -1;
            }
        }

        /// <summary>
        /// Generic form of GetMaxUnitID for any table: the largest [ID] as an int, or -1 when the
        /// table is empty, does not exist or the query fails.
        /// </summary>
        private int GetMaxTableID(string tableName)
        {
            try
            {
                int maxid;
                string sqlstr;
                sqlstr = "Select Max([ID]) " +
                       " From [" + tableName + "] ";
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetMaxTableID");

                if (MyDataSet != null)
                    maxid = Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0].ToString());
                else
                    maxid = 1;

                return maxid;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetMaxTableID()");
                return -1;
            }
        }

        /// <summary>
        /// Appends one entry for an exception to ErrorLogs\ZAErrLog.txt under the program folder,
        /// creating the folder on first use and rotating the file once it passes 256 KB. Every
        /// other method reports through here, so this method must not throw; its own failure is
        /// shown to the user in a message box instead.
        /// </summary>
        public void LogErr(Exception e, string origin)
        {
            try
            {
                string logcont;
                string logpath = apppath + "\\ErrorLogs\\ZAErrLog.txt";

                if (!Directory.Exists(Path.GetDirectoryName(logpath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logpath));
                }

                // The length is read by opening the existing file in Append mode and closing it
                // again. A file that does not exist counts as length 0, so no rotation happens.
                long _length;
                if (!File.Exists(logpath))
                {
                    _length = 0;
                }
                else
                {
                    FileStream _fi = File.Open(logpath, FileMode.Append);
                    _length = _fi.Length;
                    _fi.Close();
                }

                //over 256 Kb
                if (_length > 262144)
                {
                    // Rotation renames the full log with a name made of day of month, hour, minute
                    // and second (ddHHmmss), and the write below then starts a fresh ZAErrLog.txt.
                    // If a file with that name already exists, File.Move throws and the message
                    // box appears instead of the entry.
                    File.Move(logpath, apppath + "\\ErrorLogs\\" + DateTime.Now.ToString("ddHHmmss") + ".txt");
                }

                // Entry layout: local time, the origin text, then the message, source and stack
                // trace on separate lines; WriteLine adds the closing line break.
                logcont = DateTime.Now.ToString() + "  -  " + origin + "\nError Message: " + e.Message + "\n\nSource: " + e.Source
                + "\nStackTrace: " + e.StackTrace;

                // With append set to true, StreamWriter creates the file when it does not exist
                // yet, which is the state right after a rotation.
                StreamWriter fswriter = new StreamWriter(logpath, true);
                fswriter.WriteLine(logcont);

                fswriter.Close();
            }
            catch (Exception ex)
            {
                // Logging failures become visible only through this message box, which carries the
                // exception text.
                clsCommonLib.MsgBox("תקלה ברישום קובץ שגיאות!\nאנא פנו למוקד השירות לבדיקה\n" + ex.Message, "רישום שגיאות", MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same append-and-rotate scheme as LogErr for free text, written to the file named txtFN
        /// in the Logs folder. A failure here is passed to LogErr rather than shown to the user.
        /// </summary>
        public void LogToTextFile(string txtFN, string data)
        {
            try
            {
                string logcont;
                string logpath = apppath + "\\Logs\\" + txtFN;

                if (!Directory.Exists(Path.GetDirectoryName(logpath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logpath));
                }

                long _length;
                if (!File.Exists(logpath))
                {
                    _length = 0;
                }
                else
                {
                    FileStream _fi = File.Open(logpath, FileMode.Append);
                    _length = _fi.Length;
                    _fi.Close();
                }

                //over 256 Kb
                if (_length > 262144)
                {
                    // Rotated files of every log name share the Logs folder and the same ddHHmmss
                    // naming, so a rotated name does not tell which log it came from.
                    File.Move(logpath, apppath + "\\Logs\\" + DateTime.Now.ToString("ddHHmmss") + ".txt");
                }

                logcont = DateTime.Now.ToString() + "  -  " + data;

                StreamWriter fswriter = new StreamWriter(logpath, true);
                fswriter.WriteLine(logcont);

                fswriter.Close();
            }
            catch (Exception ex)
            {
                LogErr(ex, "From LogToTextFile()");
            }
        }
        
        /// <summary>
        /// Archives both database files through clsZipLib, the main file under the label ZM and the
        /// second under ZC, and returns true only when both succeed. An exception from the first
        /// call is not caught here and reaches the caller.
        /// </summary>
        public bool BackupDBFileWithZip()
        {
            clsZipLib _ZMziper = new clsZipLib();
            bool _res = _ZMziper.ZipFile(clsCommonLib.GetDBPath() + "\\Z-Manager.mdb", "ZM");
            try
            {
                // The && short-circuits: when the first archive failed, the second is not
                // attempted. Exceptions from the second call are swallowed and leave _res as it
                // was.
                _res = _res && _ZMziper.ZipFile(clsCommonLib.GetDBPath() + "\\TelraLio.mdb", "ZC");
            }
            catch { }
            return _res;
        }

        /// <summary>
        /// Copies the main database file to a timestamped .mdb under Backups in the program folder.
        /// Returns false, with a log entry, when either the folder or the copy fails.
        /// </summary>
        public bool BackupDBFile(bool usecompression)//usecompression - not in use
        {
            // The name uses ddMMyy-HHmmss. Two backups within the same second get the same name,
            // and File.Copy refuses to overwrite, so the second copy fails and is logged.
            string backupFile = apppath + "\\Backups\\" + DateTime.Now.ToString("ddMMyy-HHmmss") + ".mdb";
            try
            {
                if (!Directory.Exists(apppath + "\\Backups"))
                {
                    Directory.CreateDirectory(apppath + "\\Backups");
                }
            }
            catch (Exception e)
            {
                LogErr(e, "From BackupDBFile - Create Directory");
                return false;
            }
            try
            {
                File.Copy(clsCommonLib.GetDBPath() + "\\Z-Manager.mdb", backupFile);
            }
            catch (Exception e)
            {
                LogErr(e, "From BackupDBFile - Copy File: " + backupFile);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists active accessories as ID and Description.
        /// </summary>
        public DataSet GetAccessories()
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                    " [ID] , " +
                    " [Description] " +
                   " From [AccessoriesIndex] " +
                   " Where [Active] <> 0 ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "Accessories");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetAccessories()");
                return null;
            }
        }

        /// <summary>
        /// Returns the accessories of a unit
        /// </summary>
        public DataSet GetUnitsAccessories(int unitID)
        {
            try
            {
                // Returns only the AccessoryID values linked to the unit, with no join to
                // AccessoriesIndex. Links to accessories that were later deactivated are still
                // returned.
                string sqlstr;
                sqlstr = "Select " +
                    " [AccessoryID] " +
                   " From [AccessoriesForUnit] " +
                   " Where [UnitID] = " + unitID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "UnitsAccessories");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUnitsAccessories()");
                return null;
            }
        }

        /// <summary>
        /// Inserts to DB all accessories for unit that
        /// <<<<<<<< will only be called when inserting the unit for the first time >>>>>>>>
        /// </summary>
        public bool InsertUnitAccessories(Hashtable SelectedAccsessories,int unitID)
        {
            // Inserts one link row per value of the Hashtable; the keys are ignored. Because of
            // the && short-circuit, the first failed insert stops all remaining inserts, and the
            // method returns false with the earlier links left in place.
            bool _IsSquccess = true;
            // An empty selection counts as success and does no database work.
            if (SelectedAccsessories.Count == 0)
            {
                return true;
            }

            foreach (int accID in SelectedAccsessories.Values)
            {
                _IsSquccess = _IsSquccess && InsertUnitAccessory(accID,unitID);
            }

            return _IsSquccess;
        }



        /// <summary>
        /// Inserts to DB an accessory for unit
        /// </summary>
        private bool InsertUnitAccessory(int accID, int unitID)
        {
            // Adds one UnitID/AccessoryID pair; nothing checks whether the pair already exists.
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [AccessoriesForUnit] " +
                    " ([UnitID],[AccessoryID]) " +
                    " Values " +
                    " (" + unitID.ToString() + "," + accID.ToString() + " ) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertUnitAccessory()");
                return false;
            }
        }


        /// <summary>
        /// Removes the unit's accessory links whose AccessoryID is not among the values passed in,
        /// so afterwards the stored links are a subset of the current selection. New links are
        /// added separately, through InsertUnitAccessories.
        /// </summary>
        public bool DeleteExcessAccessories(int unitID, Hashtable AllSelectedAccsessories)
        {
            try
            {
                string idstr = "";
                string sqlstr;

                // The IDs to keep are collected as ",a,b,c", and Substring(1) below drops the
                // leading comma: values 4 and 9 give "4,9". Values must be boxed ints, or the
                // foreach cast throws and the method returns false.
                foreach (int accid in AllSelectedAccsessories.Values)
                {
                    idstr += "," + accid;
                }

                // No accessory left selected: -1 matches none, so all the unit's accessories are deleted.
                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [AccessoriesForUnit] " +
                            " Where [UnitID] = " + unitID + " And [AccessoryID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessAccessories()");
                return false;
            }
        }

        /// <summary>
        /// Return Businesses Details Data
        /// </summary>
        public DataSet GetBusinessDetails()
        {
            // Reads the settings row as a fixed column list. GetInvoiceAllocation reads this
            // result by position: 0 BusinessName, 1 BusinessNumber, 11 BusinessType and 21
            // InvoiceAllocationThreashhold. Adding or moving a column here shifts those positions.
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                    " Top 1 [BusinessName] , " +
                    " [BusinessNumber] , " +
                    " [Address] , " +
                    " [City] , " +
                    " [PhoneNumber] , " +
                    " [FaxNumber] , " +
                    " [CellNumber] , " +
                    " [LogoImage]  , " +
                    " [PrintHeader] , " +
                    " [PrintFooter]  , " +
                    " [EmailConfimContent] , " +
                    " [BusinessType] , [ItemIDForInvoiceCharge] , " +
                    " [EnglishIR] , " +
                    " [EnglishR] , " +
                    " [TaxRate] , " +
                    " [CheckTrans] , " +
                    " [MasavSender] , " +
                    " [MasavMosad] , " +
                    " [MasavDesc] , " +
                    " [HideHeader],[InvoiceAllocationThreashhold] " +
                   " From [BusinessDetails]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "BusinessDetails");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetBusinessDetails()");
                return null;
            }
        }
        /// <summary>
        /// Return Tax Allocations Details Data
        /// </summary>
        public DataSet GetTaxAllocationDetails()
        {
            // Reads the stored tokens, endpoints and client values for allocation requests from
            // the first row. GetInvoiceAllocation uses positions 0 and 1 for the tokens and 5 to 8
            // for the token endpoint, approval endpoint, client ID and client secret, so the
            // column order must stay as written.
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                    " Top 1 [Access_Token] , " +
                    " [Refresh_Token] , " +
                    " [CreatedDate] , " +
                    " [LastRefreshDate]," +
                     " [AuthorizationEndpoint]," +
                      " [TokenEndpoint]," +
                       " [ApprovalEndPoint]," +
                        " [ClientId]," +
                         " [ClientSecret] " +
                   " From [TaxAllocationsSettings]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "TaxAllocationsSettings");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetTaxAllocationDetails()");
                return null;
            }
        }

        /// <summary>
        /// Reads GTG from the first settings row as a number. Val('' &amp; x) turns a null or
        /// non-numeric value into 0, and an empty table or an error also gives 0; UpdateGTG only
        /// ever writes 1 or 9.
        /// </summary>
        public int GetGTG()
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                    " Top 1 Val('' & [GTG]) " +
                   " From [BusinessDetails]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetGTG");

                if (MyDataSet == null)
                {
                    return 0;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                return Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From GetGTG()");
                return 0;
            }
        }
        
        /// <summary>
        /// Writes 1 when ok is true and 9 otherwise into GTG. The statement has no Where clause, so
        /// every BusinessDetails row is changed.
        /// </summary>
        public bool UpdateGTG(bool ok)
        {
            try
            {
                string _val = "";
                if (ok)
                {
                    _val = '1'.ToString(); 
                }
                else
                {
                    _val = '9'.ToString(); 
                }

                string sqlstr;
                sqlstr = "Update [BusinessDetails] Set " +
                    " [GTG] = " +_val;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateGTG()");
                return false;
            }
        }

        /// <summary>
        /// Seeds BusinessDetails with one row holding an empty name, so the later unconditional
        /// updates in SetBusinessSettings and the Top 1 reads have a row to work on. Calling it a
        /// second time creates a second row.
        /// </summary>
        public bool InsertFirstBusinessData()
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [BusinessDetails] " +
                    " ([BusinessName]) Values ('') ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertFirstBusinessData()");
                return false;
            }
        }

        /// <summary>
        /// Seeds SendSettings with one row each for SendMean 0, 1 and 2, the keys that
        /// GetSendSettings(int) and UpdateSendSettings look up. The three inserts run one after
        /// another; if one fails, the rows before it stay and the method returns false.
        /// </summary>
        public bool InsertFirstSendSettingsData()
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [SendSettings] " +
                    " ([SendMean]) Values (0) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                sqlstr = "Insert Into [SendSettings] " +
                    " ([SendMean]) Values (1) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                sqlstr = "Insert Into [SendSettings] " +
                    " ([SendMean]) Values (2) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertFirstSendMeansData()");
                return false;
            }
        }

        /// <summary>
        /// Overwrites every settings column of BusinessDetails. There is no Where clause, so all
        /// rows change, which fits the single row created by InsertFirstBusinessData.
        /// </summary>
        public bool SetBusinessSettings(string Bname,
            string Bnum, string address, string city, string phone, string fax,
            string cell, string logopath, string header, string footer,string EmailConfimContent,
            int BusinessType, int ItemIDForInvoiceCharge, bool isEngIR, bool isEngR, 
            string taxRate,int CheckTrans,string masavSender, string masavCode, 
            string masavDesc, bool hideHeader,string txtTaxAllocationThreashHold)
        {
            try
            {
                // An empty Masav value would leave nothing between '=' and the next comma, so it
                // is written as Null instead.
                if (masavSender.Length == 0)
                    masavSender = "Null";

                if (masavCode.Length == 0)
                    masavCode = "Null";

                string sqlstr;
                // taxRate and txtTaxAllocationThreashHold are inserted unquoted and unchanged, so
                // they must already be numeric text; an empty string produces invalid SQL and the
                // method returns false.
                sqlstr = "Update [BusinessDetails] Set " +
                    " [BusinessName] = '" + ReplaceChr39(Bname) + "' , " +
                    " [BusinessNumber] = '" + ReplaceChr39(Bnum) + "' , " +
                    " [Address] = '" + ReplaceChr39(address) + "' , " +
                    " [City] = '" + ReplaceChr39(city) + "' , " +
                    " [PhoneNumber] = '" + ReplaceChr39(phone) + "' , " +
                    " [FaxNumber] = '" + ReplaceChr39(fax) + "' , " +
                    " [CellNumber] = '" + ReplaceChr39(cell) + "' , " +
                    " [LogoImage] = '" + ReplaceChr39(logopath) + "' , " +
                    " [PrintHeader] = '" + ReplaceChr39(header) + "' , " +
                    " [PrintFooter] = '" + ReplaceChr39(footer) + "' , " +
                    " [EmailConfimContent] = '" + ReplaceChr39(EmailConfimContent) + "' , " +
                    " [BusinessType] = " + BusinessType + " , " +
                    " [ItemIDForInvoiceCharge] = " + ItemIDForInvoiceCharge + " , " +
                    " [EnglishIR] = " + isEngIR.ToString() + " , " +
                    " [EnglishR] = " + isEngR.ToString() + " , " +
                    " [TaxRate] = " + taxRate + " , " +
                    " [InvoiceAllocationThreashhold] = " + txtTaxAllocationThreashHold + " , " +
                    " [MasavSender] = " + masavSender + " , " +
                    " [MasavMosad] = " + masavCode + " , " +
                    " [MasavDesc] = '" + EscapeText(masavDesc) + "' , " +
                    " [CheckTrans] = " + CheckTrans +" , " +
                    " [HideHeader] = " + hideHeader;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From SetBusinessSettings()");
                return false;
            }

        }

        /// <summary>
        /// Walks the unit's sale items, sending new ones to InsertUnitSaleItem and changed ones to
        /// UpdateUnitSaleItem. Items with any other status are left alone, and deletions go through
        /// UpdateDeletedSaleItems. The &amp;&amp; short-circuit means the first failure skips every
        /// later item.
        /// </summary>
        internal bool UpdateUnitSaleItems(int UnitID, Hashtable SaleItems)
        {
            bool _IsSquccess = true;
            if (SaleItems.Count == 0)
            {
                return true;
            }

            foreach (clsSaleItem item in SaleItems.Values)
            {
                //New Item
                if (item.ItemStatus == (int)(clsSaleItem.eItemStatus.ItemNew))
                {
                    _IsSquccess = _IsSquccess && InsertUnitSaleItem(UnitID, item.ItemCode, item.Quantity);
                }
                //Updated Item
                else if (item.ItemStatus == (int)(clsSaleItem.eItemStatus.ItemUpdated))
                {
                    _IsSquccess = _IsSquccess && UpdateUnitSaleItem(UnitID, item.ItemCode, item.Quantity, item.ID);
                }
            }

            return _IsSquccess;
        }


        /// <summary>
        /// Lists the sale items attached to a unit with their row ID, item and quantity. The row ID
        /// is the key that UpdateUnitSaleItem and UpdateDeletedSaleItems match on.
        /// </summary>
        public DataSet GetUnitsSaleItems(int unitID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " [ID]  , [ItemID]  , [Qtty]  " +
                   " From [SaleItemsForUnit] " +
                   " Where [UnitID] = " + unitID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "UnitsSaleItems");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUnitsSaleItems()");
                return null;
            }
        }

        /// <summary>
        /// Rewrites one SaleItemsForUnit row, found by its own ID. UnitID is rewritten too, so the
        /// row takes the unit passed in.
        /// </summary>
        private bool UpdateUnitSaleItem(int UnitID, int itemcode, float itemqtty, int itemID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Update [SaleItemsForUnit] Set " +
                    " [UnitID] = " + UnitID + " , " +
                    " [ItemID] = " + itemcode + " , " +
                    " [Qtty] = " + itemqtty +
                    " Where [ID] = " + itemID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateUnitSaleItem()");
                return false;
            }
        }

        /// <summary>
        /// Adds a unit sale item row. The database assigns its ID, which is not returned.
        /// </summary>
        private bool InsertUnitSaleItem(int UnitID, int itemcode, float itemqtty)
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [SaleItemsForUnit] " +
                    " ([UnitID],[ItemID],[Qtty]) " +
                    " Values " +
                    " (" + UnitID + "," + itemcode + "," + itemqtty + ") ";

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection); ;

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertUnitSaleItem()");
                return false;
            }
        }

        /// <summary>
        /// Hard-deletes the listed unit sale item rows. A null or empty Hashtable returns true
        /// before any SQL runs, since an empty In () list would be invalid. The extra [UnitID]
        /// condition means rows of another unit are never deleted, even when an ID is wrong.
        /// </summary>
        public bool UpdateDeletedSaleItems(int UnitID, Hashtable DeletedSaleItems)
        {
            try
            {
                string idstr = "";

                if (DeletedSaleItems == null)
                {
                    return true;
                }
                if (DeletedSaleItems.Count == 0)
                {
                    return true;
                }

                // Builds the comma list without a leading comma: IDs 12 and 15 give "12,15".
                foreach (clsSaleItem item in DeletedSaleItems.Values)
                {
                    if (idstr.Length == 0)
                    {
                        idstr = item.ID.ToString();
                    }
                    else
                    {
                        idstr = idstr + "," + item.ID;
                    }
                }

                string sqlstr = "Delete From  [SaleItemsForUnit] " +
                    " Where [ID] In (" + idstr + ") And [UnitID] = " + UnitID;

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateDeletedSaleItems()");
                return false;
            }
        }
        
        /// <summary>
        /// Reads ID and Description of active rows from any lookup table named by the caller. The
        /// table must have [ID], [Description] and [Active] columns.
        /// </summary>
        public DataSet GetListTableData(string tablename)
        {
            try
            {
                string sqlstr;
                
                sqlstr = "Select " +
                        " [ID]  , [Description]  " +
                   " From [" + tablename + "] " +
                   " Where [Active] = True ";
                
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "ListTableData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetListTableData()");
                return null;
            }
        }

        /// <summary>
        /// Soft-deletes lookup entries by setting [Active] to False, so rows still referenced
        /// elsewhere remain. A null or empty Hashtable is a no-op that returns true.
        /// </summary>
        public bool UpdateDeletedDataListEntries(string TableName, Hashtable DeletedEntries)
        {
            try
            {
                string idstr = "";

                if (DeletedEntries == null)
                {
                    return true;
                }
                if (DeletedEntries.Count == 0)
                {
                    return true;
                }

                // Values must be boxed ints; any other type fails the cast in the foreach, and the
                // method returns false.
                foreach (int itemid in DeletedEntries.Values)
                {
                    if (idstr.Length == 0)
                    {
                        idstr = itemid.ToString();
                    }
                    else
                    {
                        idstr = idstr + "," + itemid;
                    }
                }

                string sqlstr = "Update [" + TableName + "] Set [Active] = False " +
                    " Where [ID] In (" + idstr + ") ";

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateDeletedDataLisyEntries()");
                return false;
            }
        }

        /// <summary>
        /// Renames one lookup entry, quoting the new text with ReplaceChr39.
        /// </summary>
        public bool UpdateDataListEntry(string TableName, int ID, string desc)
        {
            try
            {
                desc = ReplaceChr39(desc);

                string sqlstr = "Update [" + TableName + "] Set [Description] = '" + desc + "' " +
                " Where [ID] = " + ID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateDataListEntry()");
                return false;
            }
        }

        /// <summary>
        /// Adds an active lookup entry. The table assigns the ID, which is not returned.
        /// </summary>
        public bool InsertDataListEntry(string TableName, string desc)
        {
            try
            {
                desc = ReplaceChr39(desc);
                
                string sqlstr;
                sqlstr = "Insert Into [" + TableName + "] " +
                    " ([Description],[Active]) " +
                    " Values " +
                    " ('" + desc + "',true) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertDataListEntry()");
                return false;
            }
        }

        /// <summary>
        /// Lists active sale items with the price valid now. With withTax false, prices are divided
        /// by 1 plus the tax rate: at a rate of 17, 117 becomes Round(117 / 1.17, 2) = 100. Items
        /// with no covering active price range get a null Price.
        /// </summary>
        public DataSet GetSaleItemsData(bool withTax)
        {
            try
            {
                float taxRate = 1;
                if (!withTax)
                {
                    // GetTaxRate returns 0 on errors and for an empty value, which makes the
                    // divisor 1 and leaves prices unchanged.
                    taxRate = (GetTaxRate() / 100) + 1;
                }

                string sqlstr;
                sqlstr = "Select " +
                        " [ID]  " +
                        " , [ItemCode]  " +
                        " , [ItemName]  " +
                        " , [ItemType] " +
                        " , (Select Top 1 Round([Price]/" + taxRate + ",2) From [PricesForSaleItem] "+
                        " Where [PricesForSaleItem].[ItemID] = [SaleItems].[ID] And "+
                        " (Cdate(Now) Between Cdate([FromDate]) And Cdate([ToDate]))"+
                        " And [Active] <> 0) as [Price] " +
                   " From [SaleItems] " +
                   " Where [Active] = True " +
                   " Order By [ItemType] , [ItemName]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "SaleItemsData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSaleItemsData()");
                return null;
            }
        }


        /// <summary>
        /// Returns the ItemCode of one sale item, or -1 when it does not exist or the query fails.
        /// </summary>
        public int GetSaleItemsCode(int itemID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " [ItemCode]  " +
                   " From [SaleItems] " +
                   " Where [ID] = " + itemID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetSaleItemsCode");

                if (MyDataSet == null)
                {
                    return -1;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return -1;
                }

                return Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSaleItemsCode()");
                return -1;
            }
        }

        /// <summary>
        /// Search-grid variant of GetSaleItemsData. IDs and codes are turned into text with ''
        /// &amp;, the headers are Hebrew, ItemType 0 gets a fixed label and every other type shows
        /// 'Extra', and the price is the one valid on the arrival date instead of today.
        /// </summary>
        public DataSet GetSaleItemsDataForSearch(string arrival, bool withTax)
        {
            try
            {
                float taxRate = 1;
                if (!withTax)
                {
                    taxRate = (GetTaxRate() / 100) + 1;
                }

                string sqlstr;
                // arrival is placed inside Cdate('...') as given, so it must be date text that Jet
                // can parse, such as the output of ToShortDateString.
                sqlstr = "Select " +
                        " '' & [ID]  " +
                        " , '' & [ItemCode]  as [קוד פריט] " +
                        " , [ItemName] as [שם פריט]  " +
                        " , IIf([ItemType] = 0 , 'רגיל' , 'Extra')  as [סוג פריט] " +
                        " , (Select Top 1 '' & Round([Price]/" + taxRate + ",2) From [PricesForSaleItem] " +
                        "       Where [PricesForSaleItem].[ItemID] = [SaleItems].[ID] And " +
                        "       (Cdate('" + arrival + "') Between Cdate([PricesForSaleItem].[FromDate]) And Cdate([PricesForSaleItem].[ToDate])) " +
                        "       And [PricesForSaleItem].[Active] <> 0) as [מחיר פריט] " +
                   " From [SaleItems] " +
                   " Where [Active] = True " +
                   " Order By [ItemType] , [ItemName]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetSaleItemsDataForSearch");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSaleItemsDataForSearch()");
                return null;
            }
        }

        /// <summary>
        /// Returns one sale item with its price on the arrival date, rounded to four places. Val(''
        /// &amp; ...) turns a missing price into 0 rather than null, so the price column always
        /// holds a number.
        /// </summary>
        public DataSet GetSaleItemData(int ItemID,string arrival, bool withTax)
        {
            try
            {
                float taxRate = 1;
                if (! withTax)
                {
                    taxRate = (GetTaxRate() / 100) + 1;
                }

                string sqlstr;
                sqlstr = "Select " +
                        " [ID]  " +
                        " , [ItemCode]  " +
                        " , [ItemName] as [שם פריט]  " +
                        " , IIf([ItemType] = 0 , 'רגיל' , 'Extra')  as [סוג פריט] " +
                        " , Val('' & (Select Top 1 '' & Round([Price]/" + taxRate + ",4) From [PricesForSaleItem] " +
                        "       Where [PricesForSaleItem].[ItemID] = [SaleItems].[ID] And " +
                        "       (Cdate('" + arrival + "') Between Cdate([PricesForSaleItem].[FromDate]) And Cdate([PricesForSaleItem].[ToDate])) " +
                        "       And [PricesForSaleItem].[Active] <> 0)) as [מחיר פריט] " +
                   " From [SaleItems] " +
                   " Where [ID] = " + ItemID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetSaleItemData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSaleItemData()");
                return null;
            }
        }

        /// <summary>
        /// Lists an item's active price ranges, with the dates formatted as DD/MM/YYYY text.
        /// </summary>
        public DataSet GetSaleItemPrices(int ItemID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " [ID]  " +
                        " , Format([FromDate],'DD/MM/YYYY') as [FD] " +
                        " , Format([ToDate],'DD/MM/YYYY') as [TD] " +
                        " , [Price] " +
                        " , [Description]  " +
                   " From [PricesForSaleItem] " +
                   " Where [ItemID] = " + ItemID + " And [Active] <> 0 ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetSaleItemPrices");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSaleItemPrices()");
                return null;
            }
        }
        
        /// <summary>
        /// Active payment types for a search grid, with the ID converted to text and rows ordered
        /// by ID.
        /// </summary>
        public DataSet GetPaymentDataForSearch()
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " '' & [ID] " +
                        " , [Description] "+
                        " as [צורת תשלום] "+
                   " From [PaymentTypes] " +
                   " Where [Active] = True "+
                   " Order By [ID] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetPaymentDataForSearch");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetPaymentDataForSearch()");
                return null;
            }
        }

        /// <summary>
        /// Reads one payment type by ID regardless of its Active flag, so a type that was later
        /// deactivated still resolves.
        /// </summary>
        public DataSet GetPaymentTypeData(int ID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " [ID] " +
                        " , [Description] " +
                        " as [צורת תשלום] " +
                   " From [PaymentTypes] " +
                   " Where [ID] = " + ID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetPaymentTypeData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetPaymentTypeData()");
                return null;
            }
        }

        /// <summary>
        /// Rewrites the code, name and type of one sale item; its prices in PricesForSaleItem are
        /// not touched.
        /// </summary>
        public bool UpdateSaleItemEntry(int ID, int itemNum, string itemName, int itemType)
        {
            try
            {
                itemName = ReplaceChr39(itemName);

                string sqlstr = "Update [SaleItems] Set " +
                    " [ItemCode] = " + itemNum + " , " +
                    " [ItemName] = '" + itemName + "' , " +
                    " [ItemType] = " + itemType +
                " Where [ID] = " + ID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateSaleItemEntry()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites one price range. The dates are stored as the quoted text given, and the price
        /// queries read them back through Cdate, so the text must be a date Jet can parse.
        /// </summary>
        public bool UpdateItemPriceEntry(int ID,
            string FromDate, string ToDate, float Price, string Description)
        {
            try
            {
                Description = ReplaceChr39(Description);

                string sqlstr = "Update [PricesForSaleItem] Set " +
                    " [FromDate] = '" + EscapeText(FromDate) + "' , " +
                    " [ToDate] = '" + EscapeText(ToDate) + "' , " +
                    " [Price] = "+Price+" , " +
                    " [Description] = '" + Description + "'  " +
                " Where [ID] = " + ID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateItemPriceEntry()");
                return false;
            }
        }

        /// <summary>
        /// Adds an active sale item with no price. GetSaleItemsData shows it with a null price
        /// until InsertItemPriceEntry adds a range.
        /// </summary>
        public bool InsertSaleItemEntry(int itemNum, string itemName, int itemType)
        {
            try
            {
                itemName = ReplaceChr39(itemName);

                string sqlstr;
                sqlstr = "Insert Into [SaleItems] " +
                    " ([ItemCode],[ItemName],[ItemType],[Active]) " +
                    " Values " +
                    " (" + itemNum + ",'" + itemName + "'," + itemType + ",true) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertSaleItemEntry()");
                return false;
            }
        }

        /// <summary>
        /// Adds an active price range for an item. Overlaps with existing ranges are not checked;
        /// the Top 1 lookups then pick one of the overlapping rows.
        /// </summary>
        public bool InsertItemPriceEntry(int ItemID, string FromDate, string ToDate,
            float Price, string Description)
        {
            try
            {
                Description = ReplaceChr39(Description);

                string sqlstr;
                sqlstr = "Insert Into [PricesForSaleItem] " +
                    " ([ItemID],[FromDate],[ToDate],[Price],[Description],[Active]) " +
                    " Values " +
                    " (" + ItemID + ",'" + EscapeText(FromDate) + "','" + EscapeText(ToDate) + "'," + Price + ",'" + Description + "',true) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertItemPriceEntry()");
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes the sale items and then all their price rows. The two updates run in that
        /// order without a transaction, so a failure in the second leaves the items inactive with
        /// their prices still active, and the method returns false.
        /// </summary>
        public bool DeletedSaleItemsEntries(Hashtable DeletedSaleItems)
        {
            try
            {
                string idstr = "";

                if (DeletedSaleItems == null)
                {
                    return true;
                }
                if (DeletedSaleItems.Count == 0)
                {
                    return true;
                }

                // Same comma-list building as in the other soft-delete methods; the Hashtable
                // values must be boxed ints.
                foreach (int itemid in DeletedSaleItems.Values)
                {
                    if (idstr.Length == 0)
                    {
                        idstr = itemid.ToString();
                    }
                    else
                    {
                        idstr = idstr + "," + itemid;
                    }
                }

                string sqlstr = "Update [SaleItems] Set [Active] = False " +
                    " Where [ID] In (" + idstr + ") ";

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                sqlstr = "Update [PricesForSaleItem] Set [Active] = False " +
                    " Where [ItemID] In (" + idstr + ") ";

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeletedSaleItemsEntries()");
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes individual price rows by their own IDs; the items themselves stay active.
        /// </summary>
        public bool DeletedItemsPriceEntries(Hashtable DeletedPrices)
        {
            try
            {
                string idstr = "";

                if (DeletedPrices == null)
                {
                    return true;
                }
                if (DeletedPrices.Count == 0)
                {
                    return true;
                }

                foreach (int itemid in DeletedPrices.Values)
                {
                    if (idstr.Length == 0)
                    {
                        idstr = itemid.ToString();
                    }
                    else
                    {
                        idstr = idstr + "," + itemid;
                    }
                }

                string sqlstr = "Update [PricesForSaleItem] Set [Active] = False " +
                    " Where [ID] In (" + idstr + ") ";

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeletedItemsPriceEntries()");
                return false;
            }
        }

        /// <summary>
        /// Active cities ordered by name.
        /// </summary>
        public DataSet GetCitiesIndex()
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " [ID]  " +
                        " , [Description]  " +
                   " From [CitiesIndex] " +
                   " Where [Active] = True Order By [Description] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "CitiesIndex");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetCitiesIndex()");
                return null;
            }
        }


        /// <summary>
        /// Same query as GetCitiesIndex for any table with ID, Description and Active columns.
        /// </summary>
        public DataSet GetGenereicIndex(string tableName)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " [ID]  " +
                        " , [Description]  " +
                   " From [" + tableName + "] " +
                   " Where [Active] = True Order By [Description] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetGenereicIndex");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetGenereicIndex()");
                return null;
            }
        }

        /// <summary>
        /// Lists a customer's extra info rows, newest ParmDate first.
        /// </summary>
        internal DataSet GetAddInfoData(int custID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                        " [ID]  " +
                        " , [ParmDate] " +
                        " , [ParmID] " +
                        " , [Description]  " +
                   " From [CustomerAdditionalInfo] " +
                   " Where [CustID] = " + custID +
                   " Order By [ParmDate] Desc ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetAddInfoData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetAddInfoData()");
                return null;
            }
        }

        /// <summary>
        /// Saves one extra info row: a non-empty ID string updates that row, an empty one inserts a
        /// new row for custID. The ID text goes into the Where clause as is, so it must be numeric.
        /// </summary>
        internal bool SaveAddInfo(int custID, string ID, string parmDate, int parmID, string ParmData)
        {
            try
            {
                // ParmData is quoted once here and then used by both branches.
                ParmData = ReplaceChr39(ParmData);

                //update
                if (ID.Length > 0)
                {
                    string sqlstr;
                    sqlstr = "Update [CustomerAdditionalInfo] Set " +
                        " [ParmDate] = '" + EscapeText(parmDate) + "' ," +
                        " [ParmID] = " + parmID + " , " +
                        " [Description] = '" + ParmData + "'  " +
                       " Where [ID] = " + ID + " ";


                    m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                    return true;

                }

                //insert
                string sqlstr2 = "Insert Into [CustomerAdditionalInfo] " +
                    " ([ParmID],[ParmDate],[Description],[CustID]) " +
                    " Values " +
                    " (" + parmID + ",'" + EscapeText(parmDate) + "','" + ParmData + "'," + custID + ") ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr2, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;

            }
            catch (Exception e)
            {
                LogErr(e, "From SaveAddInfo(), ID=" + ID + "");
                return false;
            }
        }

        /// <summary>
        /// Deletes the customer's extra info rows whose IDs are not in DataCol, so the stored set
        /// shrinks to the rows still passed in. With nothing passed, the '-1' list matches no ID,
        /// and every row of the customer is removed.
        /// </summary>
        public bool DeleteExcessAddInfo(Hashtable DataCol, int custID)
        {
            try
            {
                string idstr = "";
                string sqlstr;

                foreach (int aid in DataCol.Values)
                {
                    idstr += "," + aid;
                }

                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [CustomerAdditionalInfo] " +
                            " Where [CustID] = " + custID + " And [ID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessAddInfo()");
                return false;
            }
        }

        /// <summary>
        /// When custNewID == -1 then there was an error and no new id was generated
        /// </summary>
        public bool InsertNewCustomer(ref int custNewID, string lastname, string firstname, string custNum, string holderID, int gender,
            string street, string streetNum, string cityID, string zipcode, string phone, string fax, string cell,
            string otherphone, string email, string birthdate, string spoucebirthdate, string anniversary,
            bool allowEmails, bool allowSMS, string extradata, string picPath,bool isCompany, string contactName,
            string mailingAddress, string bussNum, int bussType, string custType, string custStatus, string dealer,string createDate,
            bool noTaxCust)
        {
            // Inserts a customer row and reports the new ID through custNewID, read as the largest
            // Customers ID. The return value is true even when that read fails and leaves
            // custNewID at -1.
            try
            {
                // Text columns are quoted with ReplaceChr39, which throws on null, so every string
                // argument must be non-null.
                lastname = ReplaceChr39(lastname);
                firstname = ReplaceChr39(firstname);
                holderID = ReplaceChr39(holderID);
                street = ReplaceChr39(street);
                streetNum = ReplaceChr39(streetNum);
                zipcode = ReplaceChr39(zipcode);
                phone = ReplaceChr39(phone);
                fax = ReplaceChr39(fax);
                cell = ReplaceChr39(cell);
                otherphone = ReplaceChr39(otherphone);
                email = ReplaceChr39(email);
                extradata = ReplaceChr39(extradata);
                picPath = ReplaceChr39(picPath);

                contactName = ReplaceChr39(contactName);
                mailingAddress = ReplaceChr39(mailingAddress);

                // Numeric columns are written unquoted, so empty strings become Null. Date columns
                // become either Null or a quoted literal. holderID and zipcode already passed
                // through ReplaceChr39, which leaves digits unchanged.
                RefineNumString(ref custNum);
                RefineNumString(ref holderID);
                RefineNumString(ref cityID);
                RefineNumString(ref zipcode);
                RefineDateString(ref birthdate);
                RefineDateString(ref spoucebirthdate);
                RefineDateString(ref anniversary);
                RefineNumString(ref custType);
                RefineNumString(ref custStatus);
                RefineNumString(ref dealer);

                string sqlstr;

                // DateCreated comes from createDate while DateUpdated is set to Now. Blocked
                // starts as False with an empty reason, and Active starts as True.
                sqlstr = "Insert Into [Customers] " +
                    " ([PersonalNumber],[LastName],[FirstName],[IDNumber], " +
                    " [CustomerPicture],[Gender],[StreetName],[StreetNumber], " +
                    " [CityID],[ZipCode],[PhoneNumber],[CellNumber],[FaxNumber], " +
                    " [OtherPhoneNumber],[Email],[BirthDate],[SpouseBirthDate],[AnniversaryDate], " +
                    " [AcceptsMailing],[AcceptsSMS],[ExtraInfo], " +
                    " [Blocked],[BlockingReason],[DateCreated],[DateUpdated],[Active],[IsCompany],[ContactName], " +
                    " [MailingAddress],[BusinessNumber],[BusinessType],[CustomerType],[CustomerStatus],[CustomerDealer],[NoTax]) " +
                    " Values " +
                    "(" + custNum + ",'" + lastname + "','" + firstname + "'," +
                    "" + holderID + " ,'" + picPath + "'," + gender + ",'" + street + "','" + streetNum + "' ," +
                    "" + cityID + "," + zipcode + ",'" + phone + "','" + cell + "' ,'" +
                    "" + fax + "','" + otherphone + "','" + email + "'," + birthdate + " ," +
                    "" + spoucebirthdate + "," + anniversary + "," + allowEmails + "," + allowSMS + " ,'" +
                    "" + extradata + "',false,'','" + EscapeText(createDate) + "',now,true," + isCompany + ",'" + contactName + "' , '" +
                    mailingAddress + "' ,'" + EscapeText(bussNum) + "'," + bussType + "," + custType + "," + custStatus + "," + dealer + "," + noTaxCust + ") ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                custNewID = GetMaxID("Customers");

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertNewCustomer()");
                return false;
            }
        }

        /// <summary>
        /// Largest [ID] of the named table, or -1 when the table is empty or the query fails. An
        /// empty table yields a null maximum whose conversion throws and is caught.
        /// </summary>
        private int GetMaxID(string TableName)
        {
            try
            {
                int maxid;
                string sqlstr;
                sqlstr = "Select Max([ID]) " +
                       " From [" + TableName + "] ";
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetMaxID");

                if (MyDataSet != null)
                    maxid = Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0].ToString());
                else
                    maxid = -1;

                return maxid;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetMaxID()");
                return -1;
            }
        }

        /// <summary>
        /// Rewrites every editable column of one customer by ID, using the same quoting and Null
        /// rules as InsertNewCustomer. DateCreated and Active are left as they are, and DateUpdated
        /// becomes Now.
        /// </summary>
        public bool UpdateCustomerDetails(int custID, string lastname, string firstname, string custNum, string holderID, int gender,
            string street, string streetNum, string cityID, string zipcode, string phone, string fax, string cell,
            string otherphone, string email, string birthdate, string spoucebirthdate, string anniversary,
            bool allowEmails, bool allowSMS, string extradata, string picPath,bool isCompany,string contactName,
            string mailingAddress,string bussNum,int bussType, string custType, string custStatus, string dealer,bool noTaxCust)
        {
            try
            {
                lastname = ReplaceChr39(lastname);
                firstname = ReplaceChr39(firstname);
                holderID = ReplaceChr39(holderID);
                street = ReplaceChr39(street);
                streetNum = ReplaceChr39(streetNum);
                zipcode = ReplaceChr39(zipcode);
                phone = ReplaceChr39(phone);
                fax = ReplaceChr39(fax);
                cell = ReplaceChr39(cell);
                otherphone = ReplaceChr39(otherphone);
                email = ReplaceChr39(email);
                extradata = ReplaceChr39(extradata);
                picPath = ReplaceChr39(picPath);

                contactName = ReplaceChr39(contactName);
                mailingAddress = ReplaceChr39(mailingAddress);

                RefineNumString(ref custNum);
                RefineNumString(ref holderID);
                RefineNumString(ref cityID);
                RefineNumString(ref zipcode);
                RefineDateString(ref birthdate);
                RefineDateString(ref spoucebirthdate);
                RefineDateString(ref anniversary);
                RefineNumString(ref custType);
                RefineNumString(ref custStatus);
                RefineNumString(ref dealer);
                string sqlstr;

                sqlstr = "Update [Customers] Set " +
                    " [PersonalNumber] = " + custNum + "," +
                    " [LastName] = '" + lastname + "'," +
                    " [FirstName] = '" + firstname + "'," +
                    " [IDNumber] = " + holderID + "," +
                    " [CustomerPicture] = '" + picPath + "'," +
                    " [Gender] = " + gender + "," +
                    " [StreetName] = '" + street + "'," +
                    " [StreetNumber] = '" + streetNum + "'," +
                    " [CityID] = " + cityID + "," +
                    " [ZipCode] = " + zipcode + "," +
                    " [PhoneNumber] = '" + phone + "'," +
                    " [CellNumber] = '" + cell + "'," +
                    " [FaxNumber] = '" + fax + "'," +
                    " [OtherPhoneNumber] = '" + otherphone + "'," +
                    " [Email] = '" + email + "'," +
                    " [BirthDate] = " + birthdate + " ," +
                    " [SpouseBirthDate] = " + spoucebirthdate + "," +
                    " [AnniversaryDate] = " + anniversary + "," +
                    " [AcceptsMailing] = " + allowEmails + "," +
                    " [AcceptsSMS] = " + allowSMS + "," +
                    " [ExtraInfo] = '" + extradata + "'," +
                    " [DateUpdated] = now ," +
                    " [IsCompany] = " + isCompany + " ," +
                    " [ContactName] = '" + contactName + " ' " + " ," +
                    " [MailingAddress] = '" + mailingAddress + " ' " + " ," +
                    " [BusinessNumber] = '" + EscapeText(bussNum) + " ' " + " ," +
                    " [BusinessType] = " + bussType + "   ," +
                    " [CustomerType] = " + custType + "  ," +
                    " [CustomerStatus] = " + custStatus + "  ," +
                    " [CustomerDealer] = " + dealer +
                    " ,  [NoTax] = " + noTaxCust +
                " Where [ID] = " + custID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateCustomerDetails()");
                return false;
            }
        }

        /// <summary>
        /// Only an exact empty string is replaced. Spaces or other non-numeric text pass through
        /// unchanged and make the statement invalid.
        /// </summary>
        private void RefineNumString(ref string numstr)
        {
            if (numstr == "")
            {
                numstr = "Null";
            }

        }

        /// <summary>
        /// An empty date is written as Null, any other in quotes.
        /// </summary>
        private void RefineDateString(ref string datestr)
        {
            // Lets the caller write the value unquoted: text d becomes 'd', and an empty string
            // becomes Null.
            if (datestr == "")
            {
                datestr = "Null";
            }
            else
            {
                datestr = "'" + datestr + "'";
            }
        }

        /// <summary>
        /// Soft-deletes a customer. GetCustomerData and GetCustomersData both filter on [Active] =
        /// True, so the customer disappears from them, while reservations and documents keep their
        /// CustomerID.
        /// </summary>
        public bool DeactivateCustomer(int custID)
        {
            try
            {
                string sqlstr = "Update [Customers] Set [Active] = False " +
                " Where [ID] = " + custID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeactivateCustomer()");
                return false;
            }
        }

        internal DataSet GetCustomerData(int custNo)
        {
            try
            {
                string sqlstr;

                // Positions for code that reads by index: PersonalNumber is 0, ContactName 24, the
                // unnamed city subquery 25 and MailingAddress 26. An inactive customer gives an
                // empty table.
                sqlstr = "Select Top 1 " +
                " [PersonalNumber] " +
                " , [LastName] " +
                " , [FirstName] " +
                " , [IDNumber] " +
                " , [CustomerPicture] " +
                " , [Gender] " +
                " , [StreetName] " +
                " , [StreetNumber] " +
                " , [CityID] " +
                " , [ZipCode] " +
                " , [PhoneNumber] " +
                " , [CellNumber] " +
                " , [FaxNumber] " +
                " , [OtherPhoneNumber] " +
                " , [Email] " +
                " , [BirthDate] " +
                " , [SpouseBirthDate] " +
                " , [AnniversaryDate] " +
                " , [AcceptsMailing] " +
                " , [AcceptsSMS] " +
                " , [ExtraInfo] " +
               " , [DateCreated] " +
               " , [DateUpdated] " +
               " , [IsCompany] ," +
               " [ContactName] ," +
               "(Select Top 1 [Description] From [CitiesIndex] Where [CitiesIndex].[ID] = [CityID]) ," +
               " [MailingAddress] ," +
               " [BusinessNumber] ," +
                " [BusinessType] ," +
                " [CustomerType] ," +
                " [CustomerStatus], " +
                " [CustomerDealer], " +
                " [NoTax] " +
               " From [Customers] " +
               " Where [Active] = True And [ID] =" + custNo;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "CustomerData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetCustomerData()");
                return null;
            }
        }

        /// <summary>
        /// Grid listing of all active customers with Hebrew headers. Numbers are converted to text
        /// with '' &amp;, dates are formatted DD/MM/YY, and the city name is looked up from CityID.
        /// </summary>
        internal DataSet GetCustomersData()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select '' & [ID] " +
                " , '' & [PersonalNumber] as [מספר] " +
                " , [LastName]  as [שם משפחה] " +
                " , [FirstName] as [שם פרטי]  " +
                " , '' & [IDNumber]  as [תז] " +
                " , [StreetName] & ' ' & [StreetNumber] as [כתובת] " +
                " , (Select Top 1 [Description] From [CitiesIndex] Where [ID] = [CityID]) as [ישוב] " +
                " , '' & [PhoneNumber] as [טלפון] " +
                " , '' & [CellNumber] as [נייד] " +
                " , '' & [FaxNumber]  as [פקס] " +
               " , '' & [OtherPhoneNumber]  as [טלפון אחר] " +
               " , [Email] " +
               " , '' & Format([BirthDate] , 'DD/MM/YY') as [תאריך לידה] " +
               " , '' & Format([DateCreated] , 'DD/MM/YY')  as [הוקם בתאריך]" +
               " From [Customers] " +
               " Where [Active] = True ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "CustomersData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetCustomersData()");
                return null;
            }
        }

        /// <summary>
        /// Records one sent message in InfoSendLog with ConfirmationRecieved always True. source is
        /// written as a quoted literal, which Jet converts to the column type;
        /// GetSendHistoryForCustomer later maps it through Choose.
        /// </summary>
        public bool LogInfoSend(int sendmean, int source, string recipients,
            string content, string senddate, int custID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [InfoSendLog] " +
                    " ([SendMean],[SourceForm],[Recipients],[InfoContent],[SendDate], " +
                    "[ConfirmationRecieved],[CustomerID]) " +
                    " Values " +
                    " (" + sendmean + ",'" + source + "','" + EscapeText(recipients) + "','" + ReplaceChr39(content) + "','" + EscapeText(senddate) + "', " +
                    "true," + custID + ") ";


                // The statement is an insert but is held in UpdateCommand; as everywhere in this
                // class, the property is only a slot for the command that runs next.
                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From LogInfoSend()");
                return false;
            }
        }

        /// <summary>
        /// Reads the connection settings for one sending method. InsertFirstSendSettingsData
        /// creates the rows for methods 0, 1 and 2.
        /// </summary>
        public DataSet GetSendSettings(int sendmean)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Top 1 " +
                        " [Username] , " +
                        " [Password] , " +
                        " [ServerAddress] , " +
                        " [FromAddress] " +
                   " From [SendSettings] " +
                   " Where [SendMean] = " + sendmean;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "SendSettings");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSendSettings(" + sendmean + ")");
                return null;
            }
        }

        /// <summary>
        /// All sending settings ordered by SendMean, so with the three seeded rows, row 0 belongs
        /// to method 0, row 1 to method 1 and row 2 to method 2.
        /// </summary>
        public DataSet GetSendSettings()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [Username] , " +
                        " [Password] , " +
                        " [ServerAddress] , " +
                        " [FromAddress] " +
                   " From [SendSettings] Order By [SendMean] ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "SendSettings");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSendSettings()");
                return null;
            }
        }

        /// <summary>
        /// Rewrites the four settings of one sending method. A row that does not exist simply
        /// matches nothing, and the call still returns true.
        /// </summary>
        public bool UpdateSendSettings(int sendmean,string UN,string Pass,string ServerAdd,
            string FromAdd)
        {
            try
            {
                string sqlstr = "Update [SendSettings] Set " +
                    " [Username] = '" + EscapeText(UN) + "' , " +
                    " [Password] = '" + EscapeText(Pass) + "' , " +
                    " [ServerAddress] = '" + EscapeText(ServerAdd) + "' , " +
                    " [FromAddress] = '" + EscapeText(FromAdd) + "'  " +
                " Where [SendMean] = " + sendmean;


                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateSendSettings("+sendmean+")");
                return false;
            }
        }

        /// <summary>
        /// Message history for a customer, with a short preview. For SendMean 0 the preview is the
        /// text between &lt;BODY&gt; and &lt;/BODY&gt;: in
        /// &lt;HTML&gt;&lt;BODY&gt;Hello&lt;/BODY&gt;, Instr finds &lt;BODY&gt; at 7, so Mid starts
        /// at 13 and takes 18 - 7 - 6 = 5 characters, giving Hello. Other methods use the whole
        /// content, and Left keeps at most 70 characters either way.
        /// </summary>
        public DataSet GetSendHistoryForCustomer(int custID)
        {
            try
            {
                string sqlstr;

                // Choose maps SourceForm 1 to 10 to labels, and yields null for values outside
                // that range.
                sqlstr = "Select " +
                        " [SendMean] , " +
                        " [SendDate] as [נשלח בתאריך] , " +
                        " IIf([SendMean] = 0 , 'Email' , 'SMS')  as [אמצעי שליחה] , " +
                        " Choose([SourceForm], 'כרטיס לקוח' , 'הזמנה','חן מס','חן מס קבלה','קבלה','','','ת.משלוח','הצעה','הזמנה') as [מקור] , " +
                        " [Recipients] as [נמענים] , " +
                        " left(IIf([SendMean]=0,Mid([InfoContent],Instr(1,[InfoContent],'<BODY>')+6 , Instr(1,[InfoContent],'</BODY>') - Instr(1,[InfoContent],'<BODY>') - 6) , [InfoContent]) , 70) as [תוכן הודעה] , " +
                        " [InfoContent] " +
                   " From [InfoSendLog] " +
                   " Where [CustomerID] = " + custID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetSendHistoryForCustomer");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetSendHistoryForCustomer()");
                return null;
            }
        }

        /// <summary>
        /// Lists active units that no other active reservation holds for any part of the requested
        /// stay. reservationID is left out of the check, so a reservation being edited does not
        /// block its own units.
        /// </summary>
        public DataSet GetAvailableUnits(string arrivalDate, string departureDate,int reservationID)
        {
            try
            {
                string sqlstr;

                // The overlap test is strict at both ends. An existing stay from day 10 to 12 and
                // a request from day 12 to 14 give 10 < 14 true but 12 > 12 false, so one guest's
                // departure day can be the next guest's arrival day.
                sqlstr = "Select  [ID]  ,  [UnitName]  ,  [UnitDescription]  ,  [UnitPhoto] " +
                    " ,  [UnitCapacity] ,  [UnitCapacity] ,  [IsChildrenAdapted] ,  [IsHandicapedAccessible] " +
                    " From [UnitsIndex] " +
                    " Where [UnitsIndex].[Active] = True " +
                    " And [ID] Not In " +
                    "   (Select [UnitsForReservation].[UnitID] " +
                    "   From [UnitsForReservation] Inner Join [Reservations] " +
                    "   On [UnitsForReservation].[ReservationID] = [Reservations].[ID] " +
                    "   Where [Reservations].[Active] = True " +
                    "   And [Reservations].[ArrivalDate] < Cdate('" + departureDate + "') " +
                    "   And [Reservations].[departureDate] > Cdate('" + arrivalDate + "') " +
                    "   And [UnitsForReservation].[ReservationID] <> " + reservationID + "  "+
                    "   Group By [UnitsForReservation].[UnitID] ) " +
                    " Order By [UnitNumber] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "AvailableUnits");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetAvailableUnits(" + arrivalDate + "," + departureDate + ")");
                return null;
            }
        }

        /// <summary>
        /// Counts booked unit rows of active reservations touching the range, inclusive at both
        /// ends unlike GetAvailableUnits, giving one count per ArrivalDate in date order.
        /// GetOccupiedUnitsForDay adds the counts together.
        /// </summary>
        public DataSet GetOccupiedUnits(string arrivalDate, string departureDate)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select  Count(*) " +
                    "   From [UnitsForReservation] Inner Join [Reservations] " +
                    "   On [UnitsForReservation].[ReservationID] = [Reservations].[ID] " +
                    "   Where [Reservations].[Active] = True " +
                    "   And [Reservations].[ArrivalDate] <= Cdate('" + departureDate + "') " +
                    "   And [Reservations].[departureDate] >= Cdate('" + arrivalDate + "') " +
                    "   Group By [Reservations].[ArrivalDate]"+
                    " Order By [Reservations].[ArrivalDate] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetOccupiedUnits");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetOccupiedUnits(" + arrivalDate + "," + departureDate + ")");
                return null;
            }
        }
        /// <summary>
        /// Booked units on one day, found by passing the same date as both ends of the range.
        /// Errors and empty results give 0.
        /// </summary>
        public int GetOccupiedUnitsForDay(string dt)
        {
            try
            {
                DataSet ds = GetOccupiedUnits(dt, dt);
                if (ds == null)
                    return 0;
                if (ds.Tables[0].Rows.Count == 0)
                    return 0;

                // The query counts per arrival date, so the day's units are the sum of its rows.
                int units = 0;
                foreach (DataRow row in ds.Tables[0].Rows)
                    units += Convert.ToInt32(row.ItemArray[0]);
                return units;
                
            }
            catch (Exception e)
            {
                LogErr(e, "From GetOccupiedUnitsForDay(" + dt + ")");
                return 0;
            }
        }
        /// <summary>
        /// Number of active units, or 0 on error.
        /// </summary>
        public int GetTotalUnitsNum()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select  Count(*) " +
                    " From [UnitsIndex] " +
                    " Where [UnitsIndex].[Active] = True ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetTotalUnitsNum");
                
                if (MyDataSet == null)
                {
                    return 0;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                return Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From GetTotalUnitsNum()");
                return 0;
            }
        }
        /// <summary>
        /// Reads active reservation statuses. A negative ID returns all of them; zero or a positive
        /// ID returns only that status.
        /// </summary>
        public DataSet GetReservationStatus(int ID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select  [ID]  ,  [Description]  " +
                    "   From [ReservationStatus]  " +
                    "   Where [Active] = True ";

                if (ID >= 0)
                {
                    sqlstr += " And [ID] = " + ID;
                }

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReservationStatus");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReservationStatus(" + ID + ")");
                return null;
            }
        }

        /// <summary>
        /// Soft cancel: the reservation becomes inactive and is marked canceled with the current
        /// time, and the fee flag is stored. Units, extras and payments stay attached, and
        /// GetAvailableUnits stops counting the reservation.
        /// </summary>
        public bool CancelReservation(int reservationID, bool CancelationFeeCharged)
        {
            try
            {
                string sqlstr;
                sqlstr = "Update [Reservations] Set [Active] = False " +
                       " , [ReservationCanceled] = True " +
                       " , [CancelationDate] = Now "+
                        " , [CancelationFeeCharged] = "+CancelationFeeCharged +
                   " Where [ID] = " + reservationID;
                

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                
                
                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From CancelReservation()");
                return false;
            }
        }

        /// <summary>
        /// Removes a reservation and its units, payments and extras in four separate deletes. They
        /// run in this order without a transaction, so if a later delete fails the earlier rows are
        /// already gone and the method returns false.
        /// </summary>
        public bool CancelReservationPermanently(int reservationID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Delete From [Reservations] " +
                    " Where [ID] = " + reservationID;


                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                sqlstr = "Delete From [UnitsForReservation] " +
                    " Where [ReservationID] = " + reservationID;


                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                sqlstr = "Delete From [ReservationPayments] " +
                    " Where [ReservationID] = " + reservationID;


                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                sqlstr = "Delete From [ReservationExtras] " +
                    " Where [ReservationID] = " + reservationID;


                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From CancelReservationPermanently()");
                return false;
            }
        }

        /// <summary>
        /// Reads one reservation by ID, active or canceled, with columns in the order listed, for
        /// code that reads them by position.
        /// </summary>
        public DataSet GetReservationData(int reservationID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Top 1 [DateCreated] " +
                    "  ,  [DateUpdated] " +
                    "  ,  [ReservationStatusID] " +
                    "  ,  [CustomerID] "+
                    "  ,  [ArrivalDate] " +
                    "  ,  [DepartureDate] " +
                    "  ,  [AdultsAmount] " +
                    "  ,  [ChildsAmount] " +
                    "  ,  [BabiesAmount] "+
                    "  ,  [%Discount] " +
                    "  ,  [SumDiscount] " +
                    "  ,   [CancelationFee] " +
                    "  ,  [ReservationCanceled] " +
                    "  ,  [CancelationDate] " +
                    "  ,  [ReservationReactivated] " +
                    "  ,  [ReactivationDate] " +
                    "  ,  [CreditCardNumberForCancelation] " +
                    "  ,  [CreditCardValidityDateForCancelation] " +
                    "  ,  [CreditCardCVVForCancelation] " +
                    "  ,  [CreditCardHolderNameForCancelation] " +
                    "  ,  [CreditCardHolderIDForCancelation] " +
                    "  ,  [ExtraInfo] ,  [CancelationFeeCharged] ,  [SumForNights] ,  [InvoiceID] " +
                   " From [Reservations] " +
                   " Where [ID] = " + reservationID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReservationData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReservationData()");
                return null;
            }
        }

        /// <summary>
        /// Unit IDs attached to a reservation.
        /// </summary>
        public DataSet GetReservationUnits(int reservationID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [UnitID]  " +
                   " From [UnitsForReservation]  " +
                   " Where [ReservationID] = " + reservationID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReservationUnits");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReservationUnits(" + reservationID + ")");
                return null;
            }
        }

        /// <summary>
        /// Extras of a reservation, with the item name looked up from SaleItems and the stored
        /// price rate rather than the current price.
        /// </summary>
        public DataSet GetReservationSaleItems(int reservationID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [ID] , " +
                        " [SaleItemID] , " +
                        " (Select Top 1 [ItemName] From [SaleItems] "+
                        "           Where [SaleItems].[ID] = [SaleItemID]) as [ItemDesc] , " +
                        " [PriceRate] , " +
                        " [Qtty] " +
                   " From [ReservationExtras]  " +
                   " Where [ReservationID] = " + reservationID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReservationSaleItems");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReservationSaleItems(" + reservationID + ")");
                return null;
            }
        }

        /// <summary>
        /// Payments of a reservation. PaymentID -1, -2 and -3 get fixed Hebrew labels; any other
        /// value is looked up in PaymentTypes.
        /// </summary>
        public DataSet GetReservationPayments(int reservationID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [ID] , " +
                        " [PaymentID] , " +
                        " IIf([PaymentID] = -1 , 'מזומן' , " +
                        "   IIf([PaymentID] = -2 , 'כרטיס אשראי' , " +
                        "       IIf([PaymentID] = -3 , 'המחאה' , " +
                        " (Select Top 1 [Description] From [PaymentTypes] " +
                        "           Where [PaymentTypes].[ID] = [PaymentID]) " +
                        "   ))) as [PayDesc] , " +
                        " [Sum] , " +
                        " [PaymentNumber] , " +
                        " [ValidityDate] , " +
                        " [ConfirmationCode] , " +
                        " [BankNumber] , " +
                        " [BranchNumber] , " +
                        " [AccountNumber] "+
                    "  From [ReservationPayments]  " +
                   " Where [ReservationID] = " + reservationID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReservationPayments");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReservationPayments(" + reservationID + ")");
                return null;
            }
        }

        /// <summary>
        /// Inserts a reservation when ReservationID is -1 and updates it otherwise. For an insert,
        /// the ID is generated here rather than by the database and written back through the ref
        /// parameter, so units, extras and payments can then be attached to it.
        /// </summary>
        public bool SaveReservationData(ref int ReservationID, string OrderStatusData,
            string ClientID, DateTime arrival, DateTime departure, decimal adultsNo, decimal ChildsNo,
            decimal BabiesNo, string percentDiscount, string sumDiscount, string cancelationFee, 
            string CreditCardForCancelation, string CreditCardValidityDateForCancelation, 
            string CardHolderCVVForCancelation, string CardHolderIDForCancelation,
            string CardHolderNameForCancelation, string ExtraInfo, 
            string ReservationTotal, string paymentsTotal, string txtPriceForAllNights, 
            int InvoiceID)
        {
            try
            {
                string sqlstr = "";

                // Empty numeric text fields become Null. OrderStatusData does not pass through
                // this step and must already be valid SQL.
                RefineNumString(ref ClientID);
                RefineNumString(ref percentDiscount);
                RefineNumString(ref sumDiscount);
                RefineNumString(ref cancelationFee);
                RefineNumString(ref ReservationTotal);
                RefineNumString(ref paymentsTotal);
                RefineNumString(ref txtPriceForAllNights);

                //new reservation
                if (ReservationID == -1)
                {
                    // -1 from the generator means the lookup failed; the method then returns false
                    // and ReservationID stays -1.
                    ReservationID = GenerateRerervationID();
                    if (ReservationID == -1)
                    {
                        return false;
                    }

                    // Dates are written as ToShortDateString text, so their layout follows the
                    // current culture and Jet parses that text into the date columns. The
                    // cancellation fields start as False and null.
                    sqlstr = "Insert Into [Reservations] " +
                " ([ID],[DateCreated],[DateUpdated],[ReservationStatusID],[CustomerID], " +
                " [ArrivalDate],[DepartureDate],[AdultsAmount],[ChildsAmount], " +
                " [BabiesAmount],[OrderTotal],[%Discount],[SumDiscount], " +
                " [TotalForPayment],[CancelationFee],[ReservationCanceled], " +
                " [CancelationDate],[ReservationReactivated],[ReactivationDate],[CreditCardNumberForCancelation],  " +
                " [CreditCardCVVForCancelation],[CreditCardValidityDateForCancelation],[CreditCardHolderNameForCancelation],[CreditCardHolderIDForCancelation],  " +
                " [ExtraInfo],[SumForNights],[Active],[InvoiceID] ) " +
                " Values " +
                " (" + ReservationID + ",now,now," + OrderStatusData + "," + ClientID + " , " +
                " '" + arrival.ToShortDateString() + "','" + departure.ToShortDateString() + "'," + adultsNo + "," + ChildsNo + ", " +
                "" + BabiesNo + "," + ReservationTotal + "," + percentDiscount + "," + sumDiscount + " , " + paymentsTotal + "," + cancelationFee + ",false, " +
                "null,false,null,'" + ReplaceChr39(CreditCardForCancelation) + "', " +
                "'" + ReplaceChr39(CardHolderCVVForCancelation) + "','" + EscapeText(CreditCardValidityDateForCancelation) + "','" + ReplaceChr39(CardHolderNameForCancelation) + "','" + ReplaceChr39(CardHolderIDForCancelation) + "' , " +
                "'" + ReplaceChr39(ExtraInfo) + "'," + txtPriceForAllNights + ", true," + InvoiceID + ") ";


                    m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.InsertCommand.ExecuteNonQuery();
                }
                //update reservation
                else
                {
                    // The update keeps DateCreated, Active and the cancellation columns, and sets
                    // DateUpdated to Now.
                    sqlstr = "Update [Reservations] Set " +
                       " [DateUpdated] = Now " +
                       " , [ReservationStatusID] = " + OrderStatusData +
                       " , [CustomerID] = " + ClientID +
                       " , [ArrivalDate] = '" + arrival.ToShortDateString() + "' " +
                       " , [DepartureDate] = '" + departure.ToShortDateString() + "' " +
                       " , [AdultsAmount] = " + adultsNo +
                       " , [ChildsAmount] = " + ChildsNo +
                       " , [BabiesAmount] = " + BabiesNo +
                       " , [OrderTotal] = " + ReservationTotal +
                       " , [%Discount] = " + percentDiscount +
                       " , [SumDiscount] = " + sumDiscount +
                       " , [TotalForPayment] = " + paymentsTotal +
                       " , [CancelationFee] = " + cancelationFee +
                       " , [CreditCardNumberForCancelation] = '" + ReplaceChr39(CreditCardForCancelation) + "' " +
                       " , [CreditCardValidityDateForCancelation] = '" + EscapeText(CreditCardValidityDateForCancelation) + "' " +
                       " , [CreditCardCVVForCancelation] = '" + ReplaceChr39(CardHolderCVVForCancelation) + "' " +
                       " , [CreditCardHolderNameForCancelation] = '" + ReplaceChr39(CardHolderNameForCancelation) + "' " +
                       " , [CreditCardHolderIDForCancelation] = '" + ReplaceChr39(CardHolderIDForCancelation) + "' " +
                       " , [ExtraInfo] = '" + ReplaceChr39(ExtraInfo) + "' " +
                       " , [SumForNights] = " + txtPriceForAllNights +
                       " , [InvoiceID] = " + InvoiceID +
                        " Where [ID] = " + ReservationID;

                    m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.UpdateCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From SaveReservationData(" + ReservationID + ")");
                return false;
            }
        }

        /// <summary>
        /// Delegates to GenerateNewReservationID.
        /// </summary>
        private int GenerateRerervationID()
        {
            return GenerateNewReservationID();
        }

        /// <summary>
        /// Next reservation ID: one more than the current maximum, or one more than the DocCounter
        /// configured for Reservations when the table is empty. A maximum of 1040 gives 1041; no
        /// rows with a counter of 5000 gives 5001. Returns -1 after an error.
        /// </summary>
        private int GenerateNewReservationID()
        {
            string maxid;
            string sqlstr;

            int newID;

            try
            {

                // Val('' & Max(...)) turns the null maximum of an empty table into 0, which the
                // test below relies on.
                sqlstr = "Select Val('' & Max([ID])) From [Reservations]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "MaxID");

                if (MyDataSet.Tables["MaxID"].Rows.Count > 0)
                {
                    maxid = MyDataSet.Tables["MaxID"].Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    maxid = "0";
                }

                if (maxid == "0")
                {
                    // GetDocDefaultNumeration returns 0 when no counter row exists, so the first
                    // ID is then 1.
                    newID = this.GetDocDefaultNumeration("Reservations");
                    maxid = newID.ToString();
                }

                MyDataSet = null;

                newID = Convert.ToInt32(maxid) + 1;
            }

            catch (Exception e)
            {
                LogErr(e, "From GenerateNewReservationID()");
                newID = -1;//error
            }

            return newID;
        }

        /// <summary>
        /// Deletes the reservation's extras rows whose IDs are not among the items passed in. With
        /// an empty collection the '-1' list keeps nothing, so all extras of the reservation go.
        /// </summary>
        public bool DeleteExcessSaleItemsForReservation(int ReservationID, Hashtable SaleCol)
        {
            try
            {
                string idstr = "";
                string sqlstr;

                foreach (clsSaleItem item in SaleCol.Values)
                {
                    idstr += "," + item.ID;
                }

                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [ReservationExtras] " +
                            " Where [ReservationID] = " + ReservationID + " And [ID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessSaleItemsForReservation()");
                return false;
            }
        }

        /// <summary>
        /// Adds one extra to a reservation. SaleItemID receives item.ItemCode and PriceRate the
        /// item's UnitPrice, so later price changes do not alter stored reservations.
        /// </summary>
        public bool InsertReservationSaleItem(int ReservationID, clsSaleItem item)
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [ReservationExtras] " +
                    " ([ReservationID],[SaleItemID],[PriceRate],[Qtty]) " +
                    " Values " +
                    " (" + ReservationID.ToString() + ","+item.ItemCode +","+item.UnitPrice+","+item.Quantity+") ";

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertReservationSaleItem()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites price, quantity and item of one extras row, matched on both its ID and the
        /// reservation, so a row of another reservation is never changed.
        /// </summary>
        public bool UpdateReservationSaleItem(int ReservationID, clsSaleItem item)
        {
            try
            {
                string sqlstr;
                sqlstr = "Update [ReservationExtras] Set " +
                        " [PriceRate] = " + item.UnitPrice +
                        " , [Qtty] = " + item.Quantity +
                        " , [SaleItemID] = " + item.ItemCode +
                        " Where [ID] = " + item.ID + " And [ReservationID] = " + ReservationID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateReservationSaleItem()");
                return false;
            }
        }

        /// <summary>
        /// Same keep-list delete as for extras, applied to ReservationPayments: payments whose ID
        /// is not among the items are removed.
        /// </summary>
        public bool DeleteExcessPaymentsForReservation(int ReservationID, Hashtable PayCol)
        {
            try
            {
                string idstr = "";
                string sqlstr;

                foreach (clsPaymentItem item in PayCol.Values)
                {
                    idstr += "," + item.ID;
                }

                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [ReservationPayments] " +
                            " Where [ReservationID] = " + ReservationID + " And [ID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessPaymentsForReservation()");
                return false;
            }
        }

        /// <summary>
        /// Adds a payment row. item.Code goes to PaymentID, and the text fields are quoted through
        /// EscapeText, so null values become empty text.
        /// </summary>
        public bool InsertReservationPayItem(int ReservationID, clsPaymentItem item)
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [ReservationPayments] " +
                    " ([ReservationID],[PaymentID],[Sum],[PaymentNumber], " +
                    " [ValidityDate],[ConfirmationCode],[BankNumber],[BranchNumber],[AccountNumber]) " +
                    
                    " Values ( " + ReservationID.ToString() + "," + item.Code+ "," + item.Total + ", " +
                    "'"+EscapeText(item.Number)+"','"+EscapeText(item.ValidityDate)+"','"+EscapeText(item.ConfirmationCode)+"', " +
                    "'"+EscapeText(item.BankNum)+"','"+EscapeText(item.BranchNum)+"','"+EscapeText(item.AccountNum)+"') ";

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertReservationPayItem()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites one payment row, matched on its ID and the reservation.
        /// </summary>
        public bool UpdateReservationPayItem(int ReservationID, clsPaymentItem item)
        {
            try
            {
                string sqlstr;
                sqlstr = "Update [ReservationPayments] Set " +
                             " [PaymentID] = " + item.Code +
                                " , [Sum] = " + item.Total +
                                " , [PaymentNumber] = '" + EscapeText(item.Number) + "' "+
                                " , [ValidityDate] = '" + EscapeText(item.ValidityDate) + "' " +
                                " , [ConfirmationCode] = '" + EscapeText(item.ConfirmationCode) + "' "+
                                " , [BankNumber] = '" + EscapeText(item.BankNum) + "' "+
                                " , [BranchNumber] = '" + EscapeText(item.BranchNum) + "' "+
                                " , [AccountNumber] = '" + EscapeText(item.AccountNum) + "' " +
                                " Where [ID] = " + item.ID + " And [ReservationID] = " + ReservationID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateReservationPayItem()");
                return false;
            }
        }

        /// <summary>
        /// Deletes unit links of the reservation whose UnitID is not selected. Unlike the other
        /// keep-list deletes, an empty selection returns true without deleting anything, so this
        /// method never removes all units of a reservation.
        /// </summary>
        public bool DeleteExcessUnitsForReservation(int ReservationID,Hashtable AllSelectedUnits)
        {
            try
            {
                string idstr = "";
                string sqlstr;

                foreach (int unitid in AllSelectedUnits.Values)
                {
                    idstr += "," + unitid;
                }

                if (idstr.Length == 0)
                {
                    return true;
                }

                idstr = idstr.Substring(1);

                sqlstr = "Delete From [UnitsForReservation] " +
                            " Where [ReservationID] = " + ReservationID + " And [UnitID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessUnitsForReservation()");
                return false;
            }
        }

        /// <summary>
        /// Adds a link for each selected unit; the first failure stops the rest through &amp;&amp;.
        /// Nothing checks for existing links, so a unit that is already linked is inserted again.
        /// </summary>
        public bool InsertUnitsForReservation(Hashtable SelectedUnits, int ReservationID)
        {
            bool _IsSquccess = true;
            if (SelectedUnits.Count == 0)
            {
                return true;
            }

            foreach (int unitID in SelectedUnits.Values)
            {
                _IsSquccess = _IsSquccess && InsertUnitForReservation(unitID, ReservationID);
            }

            return _IsSquccess;
        }

        private bool InsertUnitForReservation(int UnitID, int ReservationID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [UnitsForReservation] " +
                    " ([UnitID],[ReservationID]) " +
                    " Values " +
                    " (" + UnitID.ToString() + "," + ReservationID.ToString() + " ) ";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertUnitForReservation()");
                return false;
            }
        }

        /// <summary>
        /// Updates only the contact fields: name, customer and ID numbers, phones and email.
        /// Address, dates and flags are left alone, and DateUpdated becomes Now.
        /// </summary>
        public bool UpdateCustomerDetailsFromReservation(int custID, string lastname, string firstname, 
            string custNum, string holderID, string phone, string fax, string cell,
            string otherphone, string email)
        {
            try
            {
                lastname = ReplaceChr39(lastname);
                firstname = ReplaceChr39(firstname);
                holderID = ReplaceChr39(holderID);
                phone = ReplaceChr39(phone);
                fax = ReplaceChr39(fax);
                cell = ReplaceChr39(cell);
                otherphone = ReplaceChr39(otherphone);
                email = ReplaceChr39(email);

                RefineNumString(ref custNum);
                RefineNumString(ref holderID);

                string sqlstr;
                sqlstr = "Update [Customers] Set " +
                        " [PersonalNumber] = " + custNum + "," +
                        " [LastName] = '" + lastname + "'," +
                        " [FirstName] = '" + firstname + "'," +
                        " [IDNumber] = " + holderID + "," +
                        " [PhoneNumber] = '" + phone + "'," +
                        " [CellNumber] = '" + cell + "'," +
                        " [FaxNumber] = '" + fax + "'," +
                        " [OtherPhoneNumber] = '" + otherphone + "'," +
                        " [Email] = '" + email + "'," +
                        " [DateUpdated] = now " +
                    " Where [ID] = " + custID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateCustomerDetailsFromReservation()");
                return false;
            }
        }

        /// <summary>
        /// Points a reservation at a customer by ID.
        /// </summary>
        public bool UpdateReservationWithCustID(int ReservationID, int custID)
        {
            try
            {
                string sqlstr = "Update [Reservations] Set [CustomerID] = " + custID +
                    " Where [ID] = " + ReservationID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateReservationWithCustID()");
                return false;
            }
        }

        /// <summary>
        /// Stores the invoice number on the reservation.
        /// </summary>
        public bool UpdateReservationWithInvoiceID(int ReservationID, int InvoiceID)
        {
            try
            {
                string sqlstr = "Update [Reservations] Set [InvoiceID] = " + InvoiceID +
                    " Where [ID] = " + ReservationID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateReservationWithInvoiceID()");
                return false;
            }
        }

        /// <summary>
        /// Retrieves the saleitems for all units in reservation
        /// </summary>
        /// <param name="unitsIDs">Units ID string separated with comas will be used in the in() clause</param>
        public DataSet GetUnitInitSaleItemsForReservation(string unitsIDs, string arrival)
        {
            // unitsIDs is a comma list such as "3,7" placed inside In (...). An empty string
            // returns null before any SQL runs, since In () would be invalid. Each row has an
            // empty ID column, unlike rows from GetReservationSaleItems, the price valid on the
            // arrival date (0 when none), and the unit's stored quantity.
            try
            {
                if (unitsIDs.Length == 0)
                {
                    return null;
                }

                string sqlstr;
                sqlstr = "Select " +
                        " '' as [ID] , " +
                        " [ItemID] , " +
                        " (Select Top 1 [ItemName] From [SaleItems] "+
                        "           Where [SaleItems].[ID] = [ItemID]) as [ItemDesc] , "+
                        " Val('' & (Select Top 1 [Price] From [PricesForSaleItem] "+
                        "       Where [PricesForSaleItem].[ItemID] = [SaleItemsForUnit].[ItemID] And "+
                        "       (Cdate('" + arrival + "') Between Cdate([FromDate]) And Cdate([ToDate])) "+
                        "       And [Active] <> 0)) as [PriceRate] , " +
                        " Val('' & [Qtty])  " +
                   " From [SaleItemsForUnit]  " +
                   " Where [UnitID] In (" + unitsIDs + ") ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetUnitInitSaleItemsForReservation");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUnitInitSaleItemsForReservation("+unitsIDs+")");
                return null;
            }
        }

        /// <summary>
        /// Reservation history for a customer with computed money columns. Net due is OrderTotal *
        /// ((100 - %Discount) / 100) - SumDiscount: 1000 with 10 percent and 50 off gives 900 - 50
        /// = 850.00. The balance column is empty when the paid amount equals net due and otherwise
        /// shows their difference. Canceled reservations show a fixed label instead of their
        /// status.
        /// </summary>
        public DataSet GetReservationsForCustomer(int custID)
        {
            try
            {
                string sqlstr;

                // The balance expression reuses the Hebrew aliases of the net and paid columns
                // from the same select, which Jet allows. Renaming those aliases means changing
                // the balance expression too.
                sqlstr = "Select  " +
                    " [ID] , " +
                    " [ArrivalDate] as [הגעה] , " +
                    " [DepartureDate] as [עזיבה] , " +
                    " Cdate([DepartureDate]) - Cdate([ArrivalDate]) as [לילות] , " +
                    " [ID] as [מספר הזמנה] , " +
                    " IIf([CancelationDate] is not null ,  " +
                    " 'הזמנה מבוטלת' ,  " +
                    " (Select Top 1 [Description] From [ReservationStatus] "+
                    "           where [ReservationStatus].[ID] = [ReservationStatusID] ) ) as [סטטוס נוכחי] , " +
                    " Val('' & [OrderTotal]) as [לתשלום] , " +
                    " [%Discount] as [%הנחה] , " +
                    " [SumDiscount] as [הנחת סכום] , " +
                    " Format(([OrderTotal]* "+
                    "       ((100 - Val('' & [%Discount]))/100)) - "+
                    "       Val('' & [SumDiscount]),'0.00') as [נטו לתשלום] , "+
                    " Format([TotalForPayment], '0.00') as [שולם] , " +
                    " IIf(Val('' & [נטו לתשלום]) = Val('' & [שולם])  , '' , " +
                    " Format(Val('' & [נטו לתשלום]) - Val('' & [שולם]), '0.00')  " +
                    " )  as [יתרה] " +
                   " From [Reservations] " +
                   " Where [CustomerID] =" + custID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReservationData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReservationData()");
                return null;
            }
        }

        /// <summary>
        /// Photo path of one active unit.
        /// </summary>
        public DataSet GetUnitImagePath(int UnitID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Top 1 " +
                        " [UnitPhoto] " +
                   " From [UnitsIndex] " +
                   " Where [ID] = " + UnitID + " And [Active] <> 0 ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetUnitImagePath");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUnitImagePath()");
                return null;
            }
        }

        /// <summary>
        /// Row count of the named table; 0 for an empty table, a table that does not exist, or any
        /// error.
        /// </summary>
        internal int GetDocsAmount(string docName)//docName is the name of table
        {
            try
            {
                string sqlstr;

                sqlstr = "Select val('' & Count(*))" +
                   " From [" + docName + "] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetDocsAmount");
                if (MyDataSet == null)
                {
                    return 0;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                return Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From GetDocsAmount()");
                return 0;
            }
        }

        /// <summary>
        /// Upcoming active reservations whose departure is after today, with the customer's name
        /// and cell number, ordered by arrival and limited to maxrows. The inner join drops
        /// reservations that have no matching customer.
        /// </summary>
        internal DataSet GetUpcommingReservations(int maxrows)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Top " + maxrows +" "+
                        " [Reservations].[ID] , " +
                        " ([Customers].[LastName] & ' ' & [Customers].[FirstName]) "+
                            " as [שם לקוח] , " +
                        " Format([ArrivalDate] , 'dd/MM/yy') , " +
                        " Format([DepartureDate], 'dd/MM/yy') , " +
                        " [CellNumber] " +
                   " From [Reservations] Inner Join [Customers] " +
                   " ON [Reservations].[CustomerID] = [Customers].[ID] "+
                   " Where [Reservations].[Active] <> 0 "+
                   " And [DepartureDate] > Date() " +
                   " Order By [ArrivalDate] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetUpcommingReservations");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetUpcommingReservations()");
                return null;
            }
        }

        /// <summary>
        /// Active date ranges flagged as holidays in HostingLimitationDates.
        /// </summary>
        public DataSet GetHolidays()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select  [ID] , [FromDate] , [ToDate] , [LimitationDescription]  "+
                       " From [HostingLimitationDates]  " +
                       " Where [Active] = True and [IsHoliday] = True ";

                
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetHolidays");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetHolidays()");
                return null;
            }
        }

        /// <summary>
        /// Soft-deletes a unit. GetUnits, GetUnitData and GetAvailableUnits stop returning it,
        /// while its existing reservation links stay.
        /// </summary>
        internal bool DeleteUnitFromIndex(int UnitID)
        {
            try
            {
                string sqlstr = "Update [UnitsIndex] Set " +
                    " [Active] = 0 " +
                    " Where [ID] = " + UnitID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteUnitFromIndex()");
                return false;
            }
        }

        /// <summary>
        /// Price of a stay for a set of units: weekday and weekend prices are summed over the units
        /// and multiplied by the day counts. Units at weekday 300 and 200 and weekend 400 and 350,
        /// for 3 weekdays and 2 weekend days, give 500 * 3 + 750 * 2 = 3000. An empty ID list makes
        /// invalid SQL and returns 0.
        /// </summary>
        public float GetPriceForUnits(string unitdIds, int weekdayscount, int weekendscount)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Val(Sum([WeekdayPrice])) , Val(Sum([WeekendPrice])) "+
                   " From [UnitsIndex] " +
                   " Where [ID] In ("+unitdIds+") ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetPriceForUnits");
                if (MyDataSet == null)
                {
                    return 0;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                return Convert.ToSingle(MyDataSet.Tables[0].Rows[0].ItemArray[0]) * weekdayscount + 
                        Convert.ToSingle(MyDataSet.Tables[0].Rows[0].ItemArray[1]) * weekendscount;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetPriceForUnits()");
                return 0;
            }
        }

        /// <summary>
        /// Reads the tax rate as a percentage number. With no settings row it returns 16.5; an
        /// empty value or any error gives 0.
        /// </summary>
        public float GetTaxRate()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Top 1 "+
                    " Val('' & [TaxRate]) "+
                   " From [BusinessDetails] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetTaxRate");
                if (MyDataSet == null)
                {
                    return (float)16.5;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return (float)16.5;
                }
                if (MyDataSet.Tables[0].Rows[0].ItemArray[0] == null)
                {
                    return 0;
                }
                if (MyDataSet.Tables[0].Rows[0].ItemArray[0].ToString().Length == 0)
                {
                    return 0;
                }
                return Convert.ToSingle(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From GetTaxRate()");
                return 0;
            }
        }

        /// <summary>
        /// Reads the EnglishIR flag. Any nonzero number converts to true, and no row or an error
        /// gives false.
        /// </summary>
        public bool IsEnglishIR()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Top 1 " +
                    " Val('' & [EnglishIR]) " +
                   " From [BusinessDetails] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "IsEnglishIR");
                if (MyDataSet == null)
                {
                    return false;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                return Convert.ToBoolean(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From IsEnglishIR()");
                return false;
            }
        }
        /// <summary>
        /// Same as IsEnglishIR, reading the EnglishR column.
        /// </summary>
        public bool IsEnglishR()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select Top 1 " +
                    " Val('' & [EnglishR]) " +
                   " From [BusinessDetails] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "IsEnglishR");
                if (MyDataSet == null)
                {
                    return false;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                return Convert.ToBoolean(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From IsEnglishR()");
                return false;
            }
        }

        #region Invoice Receipt

        /// <summary>
        /// Invoice Receipt
        /// </summary>
        public DataSet GetInvoiceReceiptData(int DocID)
        {
            
            // Reads one invoice receipt header by document number: the same columns as
            // GetInvoiceData plus the three payment totals, with RoundSum last.
            try
            {
                string sqlstr;

                sqlstr = "Select Top 1 "+
                    " [DocDate] "+
                    " , [DocStatus] "+
                    " , [CustomerID] "+
                    " , [RecepientName] "+
                    " , [Address] "+
                    " , [City] "+
                    " , [ZipCode] "+
                    " , [PhoneNum] "+
                    " , [FaxNum] "+
                    " , [CellNum] "+
                    " , [OtherPhoneNum] "+
                    " , [SumDiscount] "+
                    " , [PercentDiscount] "+
                    " , [TaxRate] "+
                    " , [SubTotal] "+
                    " , [DiscountTotal] "+
                    " , [NetTotal] "+
                    " , [TaxSum] "+
                    " , [DocTotal] "+
                    " , [RoundDoc] "+
                    " , [UseTax]  "+
                    " , [PayNetTotal] "+
                    " , [PayDeduction] "+
                    " , [PayTotal] "+
                    " , [ExtraInfo] "+
                    ",[RoundSum] " +
                   " From [InvoiceReceipt] " +
                   " Where [DocID] = " + DocID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceReceiptData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceReceiptData()");
                return null;
            }
        }

        /// <summary>
        /// Saves an invoice receipt header: DocID -1 inserts a new document, any other value
        /// updates it. For a new document the number is generated and an allocation is requested; a
        /// failed request shows an error and returns false before anything is written, with DocID
        /// already replaced by the new number.
        /// </summary>
        public bool SaveInvoiceReceiptHeader(ref int DocID, DateTime DocDate, string ClientID,
            string recipient, string address, string cityName, string ZipCode, string PhoneNum,
            string FaxNum, string cellNum, string otherPhoneNum, string sumDiscount,
            string percentDiscount, string taxPercent, string subtotal, string discountSum,
            string beforeTaxSum, string taxTotal, string docTotal, bool roundChecked, bool calcTax,
            string netPay, string payDeduct, string payTotal, string extraInfo,string roundSum)
        {
            try
            {
                string sqlstr = "";

                // Every numeric argument becomes Null when empty, so the unquoted values stay
                // valid SQL. GetInvoiceAllocation receives these refined strings as well.
                RefineNumString(ref ClientID);
                RefineNumString(ref percentDiscount);
                RefineNumString(ref sumDiscount);
                RefineNumString(ref percentDiscount);
                RefineNumString(ref taxPercent);
                RefineNumString(ref subtotal);
                RefineNumString(ref discountSum);
                RefineNumString(ref beforeTaxSum);
                RefineNumString(ref taxTotal);
                RefineNumString(ref docTotal);
                RefineNumString(ref netPay);
                RefineNumString(ref payDeduct);
                RefineNumString(ref payTotal);
                RefineNumString(ref roundSum);

                string doctype = "InvoiceReceipt";
                
                //new Doc
                if (DocID == -1)
                {
                    // GenerateDocID returns the current highest number, or the configured start,
                    // so adding 1 gives the next one: a highest DocID of 250 makes this document
                    // 251. If GenerateDocID fails it returns null, and Convert.ToInt32 of a null
                    // string gives 0, making DocID 1.
                    DocID = Convert.ToInt32(GenerateDocID(doctype)) + 1;
                    string _allocationID = "";
                    // Results 0 and 1 let the insert go ahead; only 2 and 3 count as failures. The
                    // allocation ID stays empty whenever no number was obtained.
                    if (GetInvoiceAllocation(DocID,
                        GetDocTaxType(clsReceiptPrint.DOC_INVOICERECEIPT,false),
                        DocDate.ToString("yyyy-MM-dd"),
                        System.DateTime.Now.ToString("yyyy-MM-dd"),
                        subtotal,
                        discountSum,
                        beforeTaxSum,
                        taxTotal,
                        docTotal,
                        out _allocationID) > 1)
                    {
                        clsCommonLib.MsgBox("לא הצלחנו להפיק הקצאה למסמך מול רשות המיסים\nיש לבצע הרשמה מחודשת מול הרשת דרך תפריט הרשמה למנגנון חשבוניות ישראל", "חשבוניות ישראל", MessageBoxIcon.Error);
                        return false;
                    }

                    // New documents start with DocStatus 0 and a null CancelationDate. The
                    // allocation ID is stored in Tax_Allocation, which the update branch never
                    // changes.
                    sqlstr = "Insert Into [" + doctype + "] " +
                        " ([DocID],[DateCreated],[DateUpdated],[DocDate],[DocStatus], " +
                        " [CustomerID],[RecepientName],[Address],[City], " +
                        " [ZipCode],[PhoneNum],[FaxNum],[CellNum], " +
                        " [OtherPhoneNum],[SumDiscount],[PercentDiscount], " +
                        " [TaxRate],[SubTotal],[DiscountTotal],[NetTotal],  " +
                        " [TaxSum],[DocTotal],[RoundDoc],[RoundSum],[UseTax],  " +
                        " [PayNetTotal],[PayDeduction],[PayTotal],[CancelationDate],[ExtraInfo] ,[Tax_Allocation]) " +
                        " Values " +
                        " (" + DocID.ToString() + ",now,now,'" + DocDate.ToShortDateString() + "',0, " +
                        "" + ClientID + ",'" + ReplaceChr39(recipient) + "','" + ReplaceChr39(address) + "','" + ReplaceChr39(cityName) + "', " +
                        "'" + ReplaceChr39(ZipCode) + "','" + ReplaceChr39(PhoneNum) + "','" + ReplaceChr39(FaxNum) + "','" + ReplaceChr39(cellNum) + "' , " +
                        "'" + ReplaceChr39(otherPhoneNum) + "'," + sumDiscount + "," + percentDiscount + ", " +
                        "" + taxPercent + "," + subtotal + "," + discountSum + "," + beforeTaxSum + " , " +
                        "" + taxTotal + "," + docTotal + "," + roundChecked + "," + roundSum + "," + calcTax + ", " +
                        "" + netPay + "," + payDeduct + "," + payTotal + ",null," +
                        "'" + ReplaceChr39(extraInfo) + "' , '"+ReplaceChr39(_allocationID)+"' )";

                    m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.InsertCommand.ExecuteNonQuery();
                }
                //update Doc
                else
                {
                    // The update rewrites recipient, totals and payment sums but keeps DocStatus,
                    // DateCreated and Tax_Allocation.
                    sqlstr = "Update [" + doctype + "] Set " +
                        " [DateUpdated] = Now " +
                        " , [DocDate] = '" + DocDate.ToShortDateString() + "' " +
                        " , [CustomerID] = " + ClientID +
                        " , [RecepientName] = '" + ReplaceChr39(recipient) + "' " +
                        " , [Address] = '" + ReplaceChr39(address) + "' " +
                        " , [City] = '" + ReplaceChr39(cityName) + "' " +
                        " , [ZipCode] = '" + ReplaceChr39(ZipCode) + "' " +
                        " , [PhoneNum] = '" + ReplaceChr39(PhoneNum) + "' " +
                        " , [FaxNum] = '" + ReplaceChr39(FaxNum) + "' " +
                        " , [CellNum] = '" + ReplaceChr39(cellNum) + "' " +
                        " , [OtherPhoneNum] = '" + ReplaceChr39(otherPhoneNum) + "' " +
                        " , [SumDiscount] = " + sumDiscount +
                        " , [PercentDiscount] = " + percentDiscount +
                        " , [TaxRate] = " + taxPercent +
                        " , [SubTotal] = " + subtotal +
                        " , [DiscountTotal] = " + discountSum +
                        " , [NetTotal] = " + beforeTaxSum +
                        " , [TaxSum] = " + taxTotal +
                        " , [DocTotal] = " + docTotal +
                        " , [RoundDoc] = " + roundChecked +
                        " , [RoundSum] = " + roundSum +
                        " , [UseTax] = " + calcTax +
                        " , [PayNetTotal] = " + netPay +
                        " , [PayDeduction] = " + payDeduct +
                        " , [PayTotal] = " + payTotal +
                        " , [ExtraInfo] = '" + ReplaceChr39(extraInfo) + "' " +
                            " Where [DocID] = " + DocID;

                    m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.UpdateCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From SaveInvoiceReceiptHeader(" + DocID + ")");
                return false;
            }
        }
        /// <summary>
        /// Returns the highest DocID of the table as text, or the configured DocCounter for that
        /// table when it has no rows; the caller adds 1. Returns null after an error.
        /// </summary>
        private string GenerateDocID(string docType)//doc type is the table name
        {
            string maxid;
            string sqlstr;

            try
            {
                // Val('' & ...) makes an empty table read as 0, so the counter lookup below is
                // used only for the first document.
                sqlstr = "Select Val('' & Max([DocID])) From [" + docType + "]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "MaxID");

                if (MyDataSet.Tables["MaxID"].Rows.Count > 0)
                {
                    maxid = MyDataSet.Tables["MaxID"].Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    maxid = "0";
                }

                if (maxid == "0")
                {
                    maxid = this.GetDocDefaultNumeration(docType).ToString();
                }

                MyDataSet = null;

                return maxid;
            }
            catch (Exception e)
            {
                LogErr(e, "From GenerateDocID()");
                return null;
            }
        }

        /// <summary>
        /// Keep-list delete for invoice receipt lines: lines of the document whose ID is not among
        /// the items are removed, and an empty collection removes them all.
        /// </summary>
        public bool DeleteExcessSaleItemsForInvoiceReceipt(int DocID, Hashtable SaleCol)
        {
            try
            {
                string idstr = "";
                string sqlstr;

                foreach (clsSaleItem item in SaleCol.Values)
                {
                    idstr += "," + item.ID;
                }

                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [InvoiceReceipt_Items] " +
                            " Where [DocID] = " + DocID + " And [ID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessSaleItemsForInvoiceReceipt()");
                return false;
            }
        }

        /// <summary>
        /// Adds a line to an invoice receipt, storing the name as FreeDesc. ItemName is quoted in
        /// place, so the caller's item object is changed and its name then holds the Chr(39) form.
        /// </summary>
        public bool InsertInvoiceReceiptSaleItem(int DocID, clsSaleItem item)
        {
            try
            {
                item.ItemName = ReplaceChr39(item.ItemName);

                string sqlstr;
                sqlstr = "Insert Into [InvoiceReceipt_Items] " +
                    " ([DocID],[SaleItemID],[PriceRate],[Qtty],[FreeDesc]) " +
                    " Values " +
                    " (" + DocID.ToString() + "," + item.ItemCode + "," + item.UnitPrice + "," + item.Quantity + ",'" + item.ItemName + "') ";

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertInvoiceReceiptSaleItem()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites one line, matched on ID and document, with the same in-place quoting of
        /// ItemName as the insert.
        /// </summary>
        public bool UpdateInvoiceReceiptSaleItem(int DocID, clsSaleItem item)
        {
            try
            {
                item.ItemName = ReplaceChr39(item.ItemName);

                string sqlstr;
                sqlstr = "Update [InvoiceReceipt_Items] Set " +
                        " [PriceRate] = " + item.UnitPrice +
                        " , [Qtty] = " + item.Quantity +
                        " , [SaleItemID] = " + item.ItemCode +
                        " , [FreeDesc] = '" + item.ItemName + "' " +
                        " Where [ID] = " + item.ID + " And [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateInvoiceReceiptSaleItem()");
                return false;
            }
        }

        /// <summary>
        /// Keep-list delete for invoice receipt payments: payments not among the items are removed,
        /// and an empty collection removes them all.
        /// </summary>
        public bool DeleteExcessPaymentsForInvoiceReceipt(int DocID, Hashtable PayCol)
        {
            try
            {
                string idstr = "";
                string sqlstr;

                foreach (clsPaymentItem item in PayCol.Values)
                {
                    idstr += "," + item.ID;
                }

                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [InvoiceReceipt_Payments] " +
                            " Where [DocID] = " + DocID + " And [ID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessPaymentsForInvoiceReceipt()");
                return false;
            }
        }

        /// <summary>
        /// Adds a payment line to an invoice receipt, with text fields passed through EscapeText.
        /// </summary>
        public bool InsertInvoiceReceiptPayItem(int DocID, clsPaymentItem item)
        {
            try
            {
                string sqlstr;
                sqlstr = "Insert Into [InvoiceReceipt_Payments] " +
                    " ([DocID],[PaymentID],[Sum],[PaymentNumber], " +
                    " [ValidityDate],[ConfirmationCode],[BankNumber],[BranchNumber],[AccountNumber]) " +

                    " Values ( " + DocID + "," + item.Code + "," + item.Total + ", " +
                    "'" + EscapeText(item.Number) + "','" + EscapeText(item.ValidityDate) + "','" + EscapeText(item.ConfirmationCode) + "', " +
                    "'" + EscapeText(item.BankNum) + "','" + EscapeText(item.BranchNum) + "','" + EscapeText(item.AccountNum) + "') ";

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertInvoiceReceiptPayItem()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites one payment line, matched on its ID and the document.
        /// </summary>
        public bool UpdateInvoiceReceiptPayItem(int DocID, clsPaymentItem item)
        {
            try
            {
                string sqlstr;
                sqlstr = "Update [InvoiceReceipt_Payments] Set " +
                     " [PaymentID] = " + item.Code +
                        " , [Sum] = " + item.Total +
                        " , [PaymentNumber] = '" + EscapeText(item.Number) + "' " +
                        " , [ValidityDate] = '" + EscapeText(item.ValidityDate) + "' " +
                        " , [ConfirmationCode] = '" + EscapeText(item.ConfirmationCode) + "' " +
                        " , [BankNumber] = '" + EscapeText(item.BankNum) + "' " +
                        " , [BranchNumber] = '" + EscapeText(item.BranchNum) + "' " +
                        " , [AccountNumber] = '" + EscapeText(item.AccountNum) + "' " +
                        " Where [ID] = " + item.ID + " And [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateInvoiceReceiptPayItem()");
                return false;
            }
        }

        /// <summary>
        /// Lines of an invoice receipt. FreeDesc is shown when it has text; otherwise the sale
        /// item's name is shown.
        /// </summary>
        public DataSet GetInvoiceReceiptSaleItems(int DocID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [ID] , " +
                        " [SaleItemID] , " +
                        " IIf(len([FreeDesc]) > 0 , [FreeDesc] , " +
                        "   (Select Top 1 [ItemName] From [SaleItems] " +
                        "           Where [SaleItems].[ID] = [SaleItemID]) " +
                        " ) as [ItemDesc] , " +
                        " [PriceRate] , " +
                        " [Qtty] " +
                   " From [InvoiceReceipt_Items]  " +
                   " Where [DocID] = " + DocID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceReceiptSaleItems");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceReceiptSaleItems(" + DocID + ")");
                return null;
            }
        }

        /// <summary>
        /// Payment lines with labels: -1 to -4 map to fixed Hebrew labels, and other IDs to
        /// PaymentTypes descriptions.
        /// </summary>
        public DataSet GetInvoiceReceiptPayments(int DocID)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [ID] , " +
                        " [PaymentID] , " +
                        " IIf([PaymentID] = -1 , 'מזומן' , " +
                        "   IIf([PaymentID] = -2 , 'כרטיס אשראי' , " +
                        "       IIf([PaymentID] = -3 , 'המחאה' , " +
                        "          IIf([PaymentID] = -4 , 'העברה בנקאית' , " +
                        " (Select Top 1 [Description] From [PaymentTypes] " +
                        "           Where [PaymentTypes].[ID] = [PaymentID]) " +
                        "   )))) as [PayDesc] , " +
                        " [Sum] , " +
                        " [PaymentNumber] , " +
                        " [ValidityDate] , " +
                        " [ConfirmationCode] , " +
                        " [BankNumber] , " +
                        " [BranchNumber] , " +
                        " [AccountNumber] " +
                    "  From [InvoiceReceipt_Payments]  " +
                   " Where [DocID] = " + DocID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceReceiptPayments");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceReceiptPayments(" + DocID + ")");
                return null;
            }
        }

        /// <summary>
        /// Sets DocStatus 1 after printing. The list queries show 0, 1 and 2 as three different
        /// labels through Choose(DocStatus + 1, ...).
        /// </summary>
        public bool UpdateInvoiceReceiptPrinted(int DocID)
        {
            try
            {
                string sqlstr = "Update [InvoiceReceipt] Set " +
                " [DocStatus] = 1 " +
                " Where [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateInvoiceReceiptPrinted()");
                return false;
            }
        }

        /// <summary>
        /// Sets DocStatus 2 together with the cancellation time. The sums queries skip status 2, so
        /// canceled documents drop out of totals but stay in the lists.
        /// </summary>
        public bool UpdateInvoiceReceiptCanceled(int DocID)
        {
            try
            {
                string sqlstr = "Update [InvoiceReceipt] Set " +
                    " [DocStatus] = 2 , [CancelationDate] = now " +
                " Where [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateInvoiceReceiptCanceled()");
                return false;
            }
        }

        /// <summary>
        /// Tells whether a document has a payment line with PaymentID -2. docType picks the
        /// payments table: 1 invoice receipt, 2 receipt, 3 receipt refund. Any other value leaves
        /// the table name empty, the query fails and the result is false.
        /// </summary>
        public bool IsDocContainsCreditData(int DocID,int docType)
        {
            try
            {
                string docName = "";
                switch (docType)
                {
                    case 1:
                        docName = "InvoiceReceipt_Payments";
                        break;
                    case 2:
                        docName = "Receipt_Payments";
                        break;
                    case 3:
                        docName = "Receipt_Refund_Payments";
                        break;
                }

                string sqlstr;

                sqlstr = "Select Top 1 [ID] "+
                   " From [" + docName+ "] "+
                   " Where [DocID] = " + DocID +" And [PaymentID] = -2 ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "IsDocContainsCreditData");
                if (MyDataSet == null)
                {
                    return false;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From IsDocContainsCreditData()");
                return false;
            }
        }

        /// <summary>
        /// Invoice Receipt list
        /// </summary>
        public DataSet GetInvoiceReceiptList(DateTime fromdate,DateTime todate)
        {
            // Invoice receipts whose DocDate falls in the range, inclusive at both ends, with
            // Hebrew headers and the raw DocStatus repeated at the end.
            try
            {
                string sqlstr;

                sqlstr = "Select "+
                    " [DocID] as [מס מסמך] " +
                    " , [DocDate]  as [תאריך] "+
                    " , Choose(Val('' & [DocStatus]) +1  , 'מקור' , 'העתק' , 'מבוטל') as [סטטוס] , " +
                    " [RecepientName] as [שם הלקוח] , " +
                    " [ExtraInfo] as [הערות] , " +
                    " [NetTotal] as [לפני מעמ] , " +
                    " [TaxSum] as [מעמ] , " +
                    " [DocTotal] as [סכום כולל מעמ] , " +
                    " [PayTotal] as [שולם] , " +
                    " [DocStatus] " +
                   " From [InvoiceReceipt] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString()+"') and Cdate('"+todate.ToShortDateString()+"') ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceReceiptList");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceReceiptList()");
                return null;
            }
        }
        #endregion

        #region Invoice

        /// <summary>
        /// Returns the table name of the document type
        /// </summary>
        internal string GetDocName(int docType, bool isRefund)
        {
            // Maps a document type constant of clsReceiptPrint to its header table; the line and
            // payment tables are this name with _Items or _Payments appended. The refund flag
            // changes the name only for tax invoices, receipts and performa invoices. An unknown
            // type returns an empty name, which makes every query built from it fail.
            string tabbleName = "";

            if (docType == clsReceiptPrint.DOC_TAXINVOICE)
            {
                if (isRefund)
                {
                    tabbleName = "Invoice_Refund";
                }
                else
                {
                    tabbleName = "Invoice";
                }
            }
            if (docType == clsReceiptPrint.DOC_RECEIPT)
            {
                if (isRefund)
                {
                    tabbleName = "Receipt_Refund";
                }
                else
                {
                    tabbleName = "Receipt";
                }
            }
            if (docType == clsReceiptPrint.DOC_VOUCHER)
            {
                if (isRefund)
                {
                    tabbleName = "DeliveryNotes";
                }
                else
                {
                    tabbleName = "DeliveryNotes";
                }
            }
            if (docType == clsReceiptPrint.DOC_QUOTE)
            {
                if (isRefund)
                {
                    tabbleName = "Quotations";
                }
                else
                {
                    tabbleName = "Quotations";
                }
            }
            if (docType == clsReceiptPrint.DOC_ORDER_REQ)
            {
                if (isRefund)
                {
                    tabbleName = "OrderRequest";
                }
                else
                {
                    tabbleName = "OrderRequest";
                }
            }
            if (docType == clsReceiptPrint.DOC_INVOICERECEIPT)
            {
                tabbleName = "InvoiceReceipt";
            }
            if (docType == clsReceiptPrint.DOC_INVOICE_PERFORMA)
            {
                if (isRefund)
                {
                    tabbleName = "InvoicePerforma_Refund";
                }
                else
                {
                    tabbleName = "InvoicePerforma";
                }
            }

            return tabbleName;
        }

        /// <summary>
        /// Returns the document type for the line in the payload of the invoice allocation upload 
        /// </summary>
        internal int GetDocTaxType(int docType, bool isRefund)
        {
            // Gives the document type code sent with an allocation request. Only tax invoices,
            // their refunds and invoice receipts get a nonzero code; 0 makes GetInvoiceAllocation
            // return at once without a request.
            int taxType = 0;

            if (docType == clsReceiptPrint.DOC_TAXINVOICE)
            {
                if (isRefund)
                {
                    taxType = 330;
                }
                else
                {
                    taxType = 305;
                }
            }
            if (docType == clsReceiptPrint.DOC_INVOICERECEIPT)
            {
                taxType = 320;
            }

            return taxType;
        }

        /// <summary>
        /// Reads one header from the table that GetDocName selects, with the same columns as
        /// GetInvoiceReceiptData except the payment totals.
        /// </summary>
        public DataSet GetInvoiceData(int DocID,bool isRefund, int docType)
        {
            try
            {
                string tabbleName = GetDocName(docType, isRefund);
                string sqlstr;

                sqlstr = "Select Top 1 "+
                    " [DocDate] "+
                    " , [DocStatus] "+
                    " , [CustomerID] "+
                    " , [RecepientName] "+
                    " , [Address] "+
                    " , [City] "+
                    " , [ZipCode] "+
                    " , [PhoneNum] "+
                    " , [FaxNum] "+
                    " , [CellNum] "+
                    " , [OtherPhoneNum] "+
                    " , [SumDiscount] "+
                    " , [PercentDiscount] "+
                    " , [TaxRate] "+
                    " , [SubTotal] "+
                    " , [DiscountTotal] "+
                    " , [NetTotal] "+
                    " , [TaxSum] "+
                    " , [DocTotal] "+
                    " , [RoundDoc] "+
                    " , [UseTax]  "+
                    " , [ExtraInfo] ,[RoundSum]" +
                   " From [" + tabbleName + "] " +
                   " Where [DocID] = " + DocID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceData("+docType+")");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceData("+docType+")");
                return null;
            }
        }

        /// <summary>
        /// Saves a header for any invoice-like table chosen by docType and isRefund, with the same
        /// insert-or-update rules as SaveInvoiceReceiptHeader. Only types with a nonzero
        /// GetDocTaxType can trigger an allocation request.
        /// </summary>
        public bool SaveInvoiceHeader(ref int DocID, bool isRefund, DateTime DocDate, 
            string ClientID, string recipient,string address, string cityName, 
            string ZipCode, string PhoneNum, string FaxNum, string cellNum, 
            string otherPhoneNum, string sumDiscount, string percentDiscount, 
            string taxPercent, string subtotal, string discountSum, string beforeTaxSum, 
            string taxTotal, string docTotal, bool roundChecked, bool calcTax,
            string extraInfo, string roundSum, int docType)
        {
            try
            {
                string tableName = GetDocName(docType,isRefund);
                
                string sqlstr = "";

                RefineNumString(ref ClientID);
                RefineNumString(ref percentDiscount);
                RefineNumString(ref sumDiscount);
                RefineNumString(ref percentDiscount);
                RefineNumString(ref taxPercent);
                RefineNumString(ref subtotal);
                RefineNumString(ref discountSum);
                RefineNumString(ref beforeTaxSum);
                RefineNumString(ref taxTotal);
                RefineNumString(ref docTotal);
                RefineNumString(ref roundSum);

                //new Doc
                if (DocID == -1)
                {
                    // Numbering is per table, so refunds and each other document type count
                    // separately.
                    DocID = Convert.ToInt32(GenerateDocID(tableName)) + 1;
                    string _allocationID = "";
                    if (
                        GetInvoiceAllocation(DocID,
                        GetDocTaxType(docType, isRefund),
                        DocDate.ToString("yyyy-MM-dd"),
                        System.DateTime.Now.ToString("yyyy-MM-dd"),
                        subtotal,
                        discountSum,
                        beforeTaxSum,
                        taxTotal,
                        docTotal,
                        out _allocationID) > 1)
                    {
                        clsCommonLib.MsgBox("לא הצלחנו להפיק הקצאה למסמך מול רשות המיסים\nיש לבצע הרשמה מחודשת מול הרשת דרך תפריט הרשמה למנגנון חשבוניות ישראל", "חשבוניות ישראל", MessageBoxIcon.Error);
                        return false;
                    }
                    sqlstr = "Insert Into [" + tableName + "] " +
                        " ([DocID],[DateCreated],[DateUpdated],[DocDate],[DocStatus], " +
                        " [CustomerID],[RecepientName],[Address],[City], " +
                        " [ZipCode],[PhoneNum],[FaxNum],[CellNum], " +
                        " [OtherPhoneNum],[SumDiscount],[PercentDiscount], " +
                        " [TaxRate],[SubTotal],[DiscountTotal],[NetTotal],  " +
                        " [TaxSum],[DocTotal],[RoundDoc],[RoundSum],[UseTax],  " +
                        " [CancelationDate],[ExtraInfo],[Tax_Allocation]) " +
                        " Values " +
                        " (" + DocID.ToString() + ",now,now,'" + DocDate.ToShortDateString() + "',0, " +
                        "" + ClientID + ",'" + ReplaceChr39(recipient) + "','" + ReplaceChr39(address) + "','" + ReplaceChr39(cityName) + "', " +
                        "'" + ReplaceChr39(ZipCode) + "','" + ReplaceChr39(PhoneNum) + "','" + ReplaceChr39(FaxNum) + "','" + ReplaceChr39(cellNum) + "' , " +
                        "'" + ReplaceChr39(otherPhoneNum) + "'," + sumDiscount + "," + percentDiscount + ", " +
                        "" + taxPercent + "," + subtotal + "," + discountSum + "," + beforeTaxSum + " , " +
                        "" + taxTotal + "," + docTotal + "," + roundChecked + "," + roundSum+"," + calcTax + ",null," +
                        "'" + ReplaceChr39(extraInfo) + "' , '" + ReplaceChr39(_allocationID) + "')";

                    m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.InsertCommand.ExecuteNonQuery();
                }
                //update Doc
                else
                {
                    sqlstr = "Update [" + tableName + "] Set " +
                        " [DateUpdated] = Now " +
                        " , [DocDate] = '" + DocDate.ToShortDateString() + "' " +
                        " , [CustomerID] = " + ClientID +
                        " , [RecepientName] = '" + ReplaceChr39(recipient) + "' " +
                        " , [Address] = '" + ReplaceChr39(address) + "' " +
                        " , [City] = '" + ReplaceChr39(cityName) + "' " +
                        " , [ZipCode] = '" + ReplaceChr39(ZipCode) + "' " +
                        " , [PhoneNum] = '" + ReplaceChr39(PhoneNum) + "' " +
                        " , [FaxNum] = '" + ReplaceChr39(FaxNum) + "' " +
                        " , [CellNum] = '" + ReplaceChr39(cellNum) + "' " +
                        " , [OtherPhoneNum] = '" + ReplaceChr39(otherPhoneNum) + "' " +
                        " , [SumDiscount] = " + sumDiscount +
                        " , [PercentDiscount] = " + percentDiscount +
                        " , [TaxRate] = " + taxPercent +
                        " , [SubTotal] = " + subtotal +
                        " , [DiscountTotal] = " + discountSum +
                        " , [NetTotal] = " + beforeTaxSum +
                        " , [TaxSum] = " + taxTotal +
                        " , [DocTotal] = " + docTotal +
                        " , [RoundDoc] = " + roundChecked + 
                        " , [RoundSum] = " + roundSum +
                        " , [UseTax] = " + calcTax +
                        " , [ExtraInfo] = '" + ReplaceChr39(extraInfo) + "' " +
                            " Where [DocID] = " + DocID;

                    m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.UpdateCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From SaveInvoiceHeader(" + DocID + ")");
                return false;
            }
        }

        /// <summary>
        /// Requests an allocation number for a new document and returns a status: 0 when a number
        /// was obtained or none is needed, 1 when the business number is absent, 2 when settings
        /// are incomplete or the reply is empty, 3 after an exception. allocationID is set on every
        /// path and is empty unless a number was obtained.
        /// </summary>
        private int GetInvoiceAllocation(int DocID, 
            int docTaxType,
            string docDate, 
            string createdDate, 
            string SumBeforeDiscount, 
            string discountSum,
            string NetSum, 
            string taxTotal, 
            string TotalSum, 
            out string allocationID)
        {
            try
             {
                 if (docTaxType == 0)//doc does not support invoice allocations throw dummy number 0
                 {
                     allocationID = "";
                     return 0;
                 }

                 //Zero tax transactions do not require a tax number
                 if (Convert.ToDecimal(taxTotal) == 0)
                 {
                     allocationID = "";
                     return 0;
                 }

                 DataSet BusinessData = this.GetBusinessDetails();
                 if (BusinessData == null)
                 {
                     allocationID = "";
                     return 1;
                 }
                 if (BusinessData.Tables[0].Rows.Count == 0)
                 {
                     allocationID = "";
                     return 1;
                 }
                 // Index 1 is BusinessNumber in GetBusinessDetails' column order. Without it the
                 // status is 1, which the save methods do not treat as failure.
                 if ((BusinessData.Tables[0].Rows[0].ItemArray[1] == null) || (BusinessData.Tables[0].Rows[0].ItemArray[1].ToString().Length == 0))
                 {
                     allocationID = "";
                     return 1;
                 }

                 //business type above 1 - return successful dummy result
                 if ((BusinessData.Tables[0].Rows[0].ItemArray[11] != DBNull.Value) && (Convert.ToInt32(BusinessData.Tables[0].Rows[0].ItemArray[11]) > 1))
                 {
                     allocationID = "";
                     return 0;
                 }

                 //if net sum is under the threshhold don't ask for allocation
                 if (BusinessData.Tables[0].Rows[0].ItemArray[21] != DBNull.Value)
                 {
                     if (Convert.ToDecimal(BusinessData.Tables[0].Rows[0].ItemArray[21]) > Convert.ToDecimal(NetSum))
                     {
                         //return successful dummy result
                         allocationID = "";
                         return 0;
                     }
                 }
                 else
                 {
                    //Threshhold is required data return error
                    allocationID = "";
                    return 2;
                 }

                 DataSet TaxAllocationsData = this.GetTaxAllocationDetails();
                 if (TaxAllocationsData == null)
                 {
                     allocationID = "";
                     return 2;
                 }
                 if (TaxAllocationsData.Tables[0].Rows.Count == 0)
                 {
                     allocationID = "";
                     return 2;
                 }
                 if (BusinessData.Tables[0].Rows[0].ItemArray[0] == null)
                 {
                     allocationID = "";
                     return 2;
                 }
                 if (BusinessData.Tables[0].Rows[0].ItemArray[0].ToString().Length == 0)
                 {
                     allocationID = "";
                     return 2;
                 }
                 // Refined empty discounts arrive as the text Null, which Convert.ToDecimal cannot
                 // read, so they become 0 before the request is built.
                 if (discountSum == "Null")
                 {
                     discountSum = "0";
                 }

                 //Ask for allocation number
                 TokenResponse _tokens = new TokenResponse();
                 _tokens.access_token = TaxAllocationsData.Tables[0].Rows[0].ItemArray[0].ToString();
                 _tokens.refresh_token = TaxAllocationsData.Tables[0].Rows[0].ItemArray[1].ToString();

                 FrmOpenFormat openFrm = new FrmOpenFormat();
                 // The value from get_Z_Soft_REG is converted with Convert.ToInt32 below, so it
                 // must be numeric text or the catch returns 3.
                 string acccSoftReg = openFrm.get_Z_Soft_REG();
                 openFrm.Close();

                 clsInvoiceIsraelHandler _invIsraelHandlerAllocationNum = new clsInvoiceIsraelHandler(_tokens,
                     TaxAllocationsData.Tables[0].Rows[0].ItemArray[5].ToString(), //TokenEndpoint
                     TaxAllocationsData.Tables[0].Rows[0].ItemArray[6].ToString(), //ApprovalEndPoint
                     TaxAllocationsData.Tables[0].Rows[0].ItemArray[7].ToString(), //ClientId
                     TaxAllocationsData.Tables[0].Rows[0].ItemArray[8].ToString()); //ClientSecret

                     // Invoice_ID and Invoice_Reference_Number both carry the local DocID; the
                     // amounts come from the refined total strings.
                     AllocationRequest _request = new AllocationRequest {
                     Invoice_ID = DocID.ToString(),
                     Invoice_Type = docTaxType,
                     Vat_Number = Convert.ToInt32(BusinessData.Tables[0].Rows[0].ItemArray[1]),
                     Invoice_Reference_Number = DocID.ToString(),
                     Invoice_Date = docDate,
                     Invoice_Issuance_Date = createdDate,
                     Accounting_Software_Number = Convert.ToInt32(acccSoftReg),
                     Amount_Before_Discount = Convert.ToDecimal(SumBeforeDiscount),
                     Discount = Convert.ToDecimal(discountSum),
                     Payment_Amount = Convert.ToDecimal(NetSum),
                     VAT_Amount = Convert.ToDecimal(taxTotal),
                     Payment_Amount_Including_VAT = Convert.ToDecimal(TotalSum)
                     };

                     allocationID = _invIsraelHandlerAllocationNum.GetAllocationNumber(_request);

                     // An empty allocation ID is logged to Tax_Allocation.log and returned as
                     // status 2, which the save methods treat as failure.
                     if (allocationID.Length > 0)
                     {
                         UpdateAllocationTokensInDB(_invIsraelHandlerAllocationNum.tokenData.access_token, _invIsraelHandlerAllocationNum.tokenData.refresh_token);
                     }
                     else
                     {
                         LogToTextFile("Tax_Allocation.log", "From GetAllocationNumber(1) - allocationID was empty");
                         return 2;//error
                     }
                     return 0;

                    }
                    catch (Exception e)
                    {
                        LogErr(e, "From GetInvoiceAllocation()");
                        allocationID = "";
                        return 3;//error
                    }
                }

        /// <summary>
        /// Stores the tokens and the refresh time. The update has no Where clause, so every row of
        /// TaxAllocationsSettings changes, while reads use Top 1.
        /// </summary>
        private void UpdateAllocationTokensInDB(string access_token, string refresh_token)
        {
            try
            {
                 string sqlstr = "Update [TaxAllocationsSettings] Set " +
                     " [Access_Token] = '" + EscapeText(access_token) + "' ," +
                     " [Refresh_Token] = '" + EscapeText(refresh_token) + "' ," +
                     " [LastRefreshDate] = Now ";
                 
                 m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                 
                 OpenConnection();
                 m_OleAdapter.InsertCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                    LogErr(e, "From UpdateAllocationTokensInDB()");
            }
        }

        /// <summary>
        /// Keep-list delete on the _Items table of the chosen document type; an empty collection
        /// removes every line of the document.
        /// </summary>
        public bool DeleteExcessSaleItemsForInvoice(int DocID,bool isRefund, Hashtable SaleCol, int docType)
        {
            try
            {
                string tableName = GetDocName(docType,isRefund);
                string idstr = "";
                string sqlstr;

                foreach (clsSaleItem item in SaleCol.Values)
                {
                    idstr += "," + item.ID;
                }

                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [" + tableName + "_Items] " +
                            " Where [DocID] = " + DocID + " And [ID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessSaleItemsForInvoice()");
                return false;
            }
        }

        /// <summary>
        /// Adds a line to the chosen document's _Items table. As in the invoice receipt version,
        /// item.ItemName is quoted in place on the caller's object.
        /// </summary>
        public bool InsertInvoiceSaleItem(int DocID,bool isRefund, clsSaleItem item, int docType)
        {
            try
            {
                string tableName = GetDocName(docType, isRefund);

                item.ItemName = ReplaceChr39(item.ItemName);

                string sqlstr;
                sqlstr = "Insert Into [" + tableName + "_Items] " +
                    " ([DocID],[SaleItemID],[PriceRate],[Qtty],[FreeDesc]) " +
                    " Values " +
                    " (" + DocID.ToString() + "," + item.ItemCode + "," + item.UnitPrice + "," + item.Quantity + ",'" + item.ItemName + "') ";

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertInvoiceSaleItem()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites one line of the chosen document, matched on ID and DocID.
        /// </summary>
        public bool UpdateInvoiceSaleItem(int DocID, bool isRefund, clsSaleItem item, int docType)
        {
            try
            {
                string tableName = GetDocName(docType, isRefund);

                item.ItemName = ReplaceChr39(item.ItemName);

                string sqlstr;
                sqlstr = "Update [" + tableName + "_Items] Set " +
                        " [PriceRate] = " + item.UnitPrice +
                        " , [Qtty] = " + item.Quantity +
                        " , [SaleItemID] = " + item.ItemCode +
                        ", [FreeDesc] = '" + item.ItemName + "' " +
                        " Where [ID] = " + item.ID + " And [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateInvoiceSaleItem()");
                return false;
            }
        }
        
        /// <summary>
        /// Lines of the chosen document. IIf(len([FreeDesc]), ...) treats any nonzero length as
        /// true, so a line with free text shows that text and other lines show the sale item's
        /// name.
        /// </summary>
        public DataSet GetInvoiceSaleItems(int DocID, bool isRefund, int docType)
        {
            try
            {
                string tableName = GetDocName(docType, isRefund);

                string sqlstr;

                sqlstr = "Select " +
                        " [ID] , " +
                        " [SaleItemID] , " +
                        " IIf(len([FreeDesc]) , [FreeDesc] , (Select Top 1 [ItemName] From [SaleItems] " +
                        "           Where [SaleItems].[ID] = [SaleItemID])) as [ItemDesc] , " +
                        " [PriceRate] , " +
                        " [Qtty] " +
                   " From [" + tableName + "_Items]  " +
                   " Where [DocID] = " + DocID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceSaleItems("+docType+")");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceSaleItems(" + DocID + ")("+docType+")");
                return null;
            }
        }

        /// <summary>
        /// Marks the chosen document as printed with DocStatus 1.
        /// </summary>
        public bool UpdateInvoicePrinted(int DocID,bool isRefund, int docType)
        {
            try
            {
                string tableName = GetDocName(docType, isRefund);

                string sqlstr = "Update [" + tableName + "] Set " +
                " [DocStatus] = 1 " +
                " Where [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateInvoicePrinted()");
                return false;
            }
        }

        /// <summary>
        /// Marks the chosen document as canceled with DocStatus 2 and the current time.
        /// </summary>
        public bool UpdateInvoiceCanceled(int DocID, bool isRefund, int docType)
        {
            try
            {
                string tableName = GetDocName(docType, isRefund);

                string sqlstr = "Update [" + tableName + "] Set " +
                    " [DocStatus] = 2 , [CancelationDate] = now " +
                " Where [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateInvoiceCanceled()");
                return false;
            }
        }

        /// <summary>
        /// Invoice list
        /// </summary>
        public DataSet GetInvoiceList(DateTime fromdate, DateTime todate, bool isRefund, int docType)
        {
            // Documents of the chosen type whose DocDate is in the inclusive range, ordered by
            // number, with Hebrew headers and the raw DocStatus last.
            try
            {
                string tableName = GetDocName(docType, isRefund);
                string sqlstr;

                sqlstr = "Select " +
                    " [DocID] as [מס מסמך] " +
                    " , [DocDate]  as [תאריך] " +
                    " , Choose(Val('' & [DocStatus]) +1  , 'מקור' , 'העתק' , 'מבוטל') as [סטטוס] , " +
                    " [RecepientName] as [שם הלקוח] , " +
                    " [ExtraInfo] as [הערות] , " +
                    " [NetTotal] as [לפני מעמ] , " +
                    " [TaxSum] as [מעמ] , " +
                    " [DocTotal] as [סכום כולל מעמ] , " +
                    " [DocStatus] " +
                   " From [" + tableName + "] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') " +
                     " Order By [DocID] ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceList");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceList()");
                return null;
            }
        }

        /// <summary>
        /// Count and totals of the chosen documents in the range, leaving out canceled ones
        /// (DocStatus 2). With no matching rows the count is 0 and the sums are null.
        /// </summary>
        public DataSet GetInvoiceListSums(DateTime fromdate, DateTime todate, bool isRefund, int docType)
        {
            try
            {
                string tableName = GetDocName(docType, isRefund);
                string sqlstr;

                sqlstr = "Select " +
                    " Count(*) as [כמות תעודות] , " +
                    " Sum([NetTotal]) as [סהכ לפני מעמ] , " +
                    " Sum([TaxSum]) as [סהכ מעמ] , " +
                    " Sum([DocTotal]) as [סהכ כולל מעמ] " +
                   " From [" + tableName + "] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') " +
                    " And [DocStatus] <> 2 ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceListSums");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceListSums()");
                return null;
            }
        }
        /// <summary>
        /// Count and totals for invoice receipts in the range, leaving out canceled ones.
        /// </summary>
        public DataSet GetInvoiceReceiptListSums(DateTime fromdate, DateTime todate)
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                    " Count(*) as [כמות תעודות] , " +
                    " Sum([NetTotal]) as [סהכ לפני מעמ] , " +
                    " Sum([TaxSum]) as [סהכ מעמ] , " +
                    " Sum([DocTotal]) as [סהכ כולל מעמ] " +
                   " From [InvoiceReceipt] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') " +
                    " And [DocStatus] <> 2 ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceReceiptListSums");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceReceiptListSums()");
                return null;
            }
        }
        /// <summary>
        /// Receipt totals in the range, summed from PayNetTotal, PayDeduction and PayTotal, with
        /// canceled receipts left out.
        /// </summary>
        public DataSet GetReceiptListSums(DateTime fromdate, DateTime todate,bool isRefund)
        {
            try
            {
                string tableName = this.GetReceiptDocName(isRefund);
                string sqlstr;

                sqlstr = "Select " +
                    " Count(*) as [כמות תעודות] , " +
                    " Sum([PayNetTotal]) as [סהכ קבלות] , " +
                    " Sum([PayDeduction]) as [סהכ ניקוי מס] , " +
                    " Sum([PayTotal]) as [סהכ נטו] " +
                   " From [" + tableName + "] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') " +
                    " And [DocStatus] <> 2 ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceListSums");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceListSums()");
                return null;
            }
        }

        /// <summary>
        /// Export listing of tax invoices or their refunds in the range. Dates are formatted
        /// YYYYMMDD and time HHMM, the canceled flag is 1 for DocStatus 2 and 0 otherwise, and
        /// discount plus rounding is negated, so DiscountTotal 20 with RoundSum 0.4 gives -20.4.
        /// Val('' &amp; ...) counts absent values as 0. Rows come in DocID order, canceled
        /// documents included.
        /// </summary>
        public DataSet GetInvoiceListForBKM(DateTime fromdate, DateTime todate,bool isRefund)
        {
            try
            {
                string tableName = GetDocName(clsReceiptPrint.DOC_TAXINVOICE, isRefund);
                string sqlstr;

                sqlstr = "Select " +
                    " [DocID] , " +
                    " Format([DocDate], 'YYYYMMDD') as [ValDate]  , " +
                    " Format([DateCreated] , 'YYYYMMDD') as [CrDate] , " +
                    " Format([DateCreated] , 'HHMM') as [CrTime] , " +
                    " IIf([DocStatus] = 2, 1 , 0) , " +
                    " [CustomerID] , " +
                    " [RecepientName] , " +
                    " [Address] , " +
                    " [City] , " +
                    " [ZipCode] , " +
                    " [PhoneNum] , " +
                    " [FaxNum] , " +
                    " [CellNum] , " +
                    " [OtherPhoneNum] , " +
                    " [SumDiscount] , " +
                    " [PercentDiscount] , " +
                    " [TaxRate] , " +
                    " [SubTotal] , " +
                    " -1*(Val('' & [DiscountTotal]) + Val('' & [RoundSum])) , " +
                    " [NetTotal] , " +
                    " [TaxSum] , " +
                    " [DocTotal] , " +
                    " [RoundDoc] , " +
                    " [UseTax]  , " +
                    " [ExtraInfo]  " +
                   " From [" + tableName + "] " +
                    " Where [DocDate] Between Cdate('"+fromdate.ToShortDateString()+"') and Cdate('"+todate.ToShortDateString()+"') "+
                    " Order By [DocID] ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceListForBKM");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceListForBKM()");
                return null;
            }
        }

        /// <summary>
        /// Same export columns for invoice receipts, plus the three payment totals before
        /// ExtraInfo.
        /// </summary>
        public DataSet GetInvoiceReceiptListForBKM(DateTime fromdate, DateTime todate)
        {
            try
            {
                string tableName = "InvoiceReceipt";
                string sqlstr;

                sqlstr = "Select " +
                    " [DocID] , " +
                    " Format([DocDate], 'YYYYMMDD') as [ValDate]  , " +
                    " Format([DateCreated] , 'YYYYMMDD') as [CrDate] , " +
                    " Format([DateCreated] , 'HHMM') as [CrTime] , " +
                    " IIf([DocStatus] = 2, 1 , 0) , " +
                    " [CustomerID] , " +
                    " [RecepientName] , " +
                    " [Address] , " +
                    " [City] , " +
                    " [ZipCode] , " +
                    " [PhoneNum] , " +
                    " [FaxNum] , " +
                    " [CellNum] , " +
                    " [OtherPhoneNum] , " +
                    " [SumDiscount] , " +
                    " [PercentDiscount] , " +
                    " [TaxRate] , " +
                    " [SubTotal] , " +
                    " -1*(Val('' & [DiscountTotal]) + Val('' & [RoundSum])) , " +
                    " [NetTotal] , " +
                    " [TaxSum] , " +
                    " [DocTotal] , " +
                    " [RoundDoc] , " +
                    " [UseTax]  , " +
                    " [PayNetTotal] , " +
                    " [PayDeduction] , " +
                    " [PayTotal] , " +
                    " [ExtraInfo]  " +
                   " From [" + tableName + "] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') " +
                    " Order By [DocID] ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetInvoiceReceiptListForBKM");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetInvoiceReceiptListForBKM()");
                return null;
            }
        }

        /// <summary>
        /// Export columns for receipts or receipt refunds. Receipts have no discount or tax
        /// columns, so only the payment totals follow the contact fields.
        /// </summary>
        public DataSet GetReceiptListForBKM(DateTime fromdate, DateTime todate, bool isRefund)
        {
            try
            {
                string tableName = GetDocName(clsReceiptPrint.DOC_RECEIPT, isRefund);
                string sqlstr;

                sqlstr = "Select " +
                    " [DocID] , " +
                    " Format([DocDate], 'YYYYMMDD') as [ValDate]  , " +
                    " Format([DateCreated] , 'YYYYMMDD') as [CrDate] , " +
                    " Format([DateCreated] , 'HHMM') as [CrTime] , " +
                    " IIf([DocStatus] = 2, 1 , 0) , " +
                    " [CustomerID] , " +
                    " [RecepientName] , " +
                    " [Address] , " +
                    " [City] , " +
                    " [ZipCode] , " +
                    " [PhoneNum] , " +
                    " [FaxNum] , " +
                    " [CellNum] , " +
                    " [OtherPhoneNum] , " +
                    " [PayNetTotal] , " +
                    " [PayDeduction] , " +
                    " [PayTotal] , " +
                    " [ExtraInfo]  " +
                   " From [" + tableName + "] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') " +
                    " Order By [DocID] ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReceiptListForBKM");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReceiptListForBKM()");
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Points an existing document of the chosen type at a customer.
        /// </summary>
        internal bool UpdateDocWithCustID(int docID, int custID, int docType, bool isRefund)
        {
            try
            {
                string tableName = GetDocName(docType, isRefund);

                string sqlstr;
                sqlstr = "Update [" + tableName + "] Set " +
                        " [CustomerID] = " + custID +
                        " Where [DocID] = " + docID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateDocWithCustID()");
                return false;
            }
        }

        #region Receipt
        /// <summary>
        /// Receipt table name for the refund flag, the same names GetDocName returns for
        /// DOC_RECEIPT.
        /// </summary>
        private string GetReceiptDocName(bool isRefund)
        {
            if (!isRefund)
            {
                return "Receipt";
            }
            else
            {
                return "Receipt_Refund";
            }
        }


        /// <summary>
        /// Reads one receipt header; receipts carry only payment totals, not line totals.
        /// </summary>
        public DataSet GetReceiptData(int DocID,bool isRefund)
        {
            try
            {
                string tableName = this.GetReceiptDocName(isRefund);
                string sqlstr;

                sqlstr = "Select Top 1 " +
                    " [DocDate] " +
                    " , [DocStatus] " +
                    " , [CustomerID] " +
                    " , [RecepientName] " +
                    " , [Address] " +
                    " , [City] " +
                    " , [ZipCode] " +
                    " , [PhoneNum] " +
                    " , [FaxNum] " +
                    " , [CellNum] " +
                    " , [OtherPhoneNum] " +
                    " , [PayNetTotal] " +
                    " , [PayDeduction] " +
                    " , [PayTotal] " +
                    " , [ExtraInfo]  " +
                   " From [" + tableName + "] " +
                   " Where [DocID] = " + DocID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReceiptData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReceiptData()");
                return null;
            }
        }

        /// <summary>
        /// Inserts a receipt when DocID is -1, numbering it as the next DocID of its own table and
        /// writing that back through ref; otherwise updates it. Receipts never request an
        /// allocation.
        /// </summary>
        public bool SaveReceiptHeader(ref int DocID,bool isRefund, DateTime DocDate,
            string ClientID, string recipient, string address, string cityName,
            string ZipCode, string PhoneNum, string FaxNum, string cellNum,
            string otherPhoneNum, string netPay,
            string payDeduct, string payTotal, string extraInfo)
        {
            try
            {
                string sqlstr = "";

                RefineNumString(ref ClientID);
                RefineNumString(ref netPay);
                RefineNumString(ref payDeduct);
                RefineNumString(ref payTotal);

                string tableName = GetReceiptDocName(isRefund);

                //new Doc
                if (DocID == -1)
                {
                    DocID = Convert.ToInt32(GenerateDocID(tableName)) + 1;
                    
                    sqlstr = "Insert Into [" + tableName + "] " +
                        " ([DocID],[DateCreated],[DateUpdated],[DocDate],[DocStatus], " +
                        " [CustomerID],[RecepientName],[Address],[City], " +
                        " [ZipCode],[PhoneNum],[FaxNum],[CellNum], " +
                        " [OtherPhoneNum], " +
                        " [PayNetTotal],[PayDeduction],[PayTotal],[CancelationDate],[ExtraInfo] ) " +
                        " Values " +
                        " (" + DocID.ToString() + ",now,now,'" + DocDate.ToShortDateString() + "',0, " +
                        "" + ClientID + ",'" + ReplaceChr39(recipient) + "','" + ReplaceChr39(address) + "','" + ReplaceChr39(cityName) + "', " +
                        "'" + ReplaceChr39(ZipCode) + "','" + ReplaceChr39(PhoneNum) + "','" + ReplaceChr39(FaxNum) + "','" + ReplaceChr39(cellNum) + "' , " +
                        "'" + ReplaceChr39(otherPhoneNum) + "'," +
                        "" + netPay + "," + payDeduct + "," + payTotal + ",null," +
                        "'" + ReplaceChr39(extraInfo) + "' )";

                    m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.InsertCommand.ExecuteNonQuery();
                }
                //update Doc
                else
                {
                    sqlstr = "Update [" + tableName + "] Set " +
                        " [DateUpdated] = Now " +
                        " , [DocDate] = '" + DocDate.ToShortDateString() + "' " +
                        " , [CustomerID] = " + ClientID +
                        " , [RecepientName] = '" + ReplaceChr39(recipient) + "' " +
                        " , [Address] = '" + ReplaceChr39(address) + "' " +
                        " , [City] = '" + ReplaceChr39(cityName) + "' " +
                        " , [ZipCode] = '" + ReplaceChr39(ZipCode) + "' " +
                        " , [PhoneNum] = '" + ReplaceChr39(PhoneNum) + "' " +
                        " , [FaxNum] = '" + ReplaceChr39(FaxNum) + "' " +
                        " , [CellNum] = '" + ReplaceChr39(cellNum) + "' " +
                        " , [OtherPhoneNum] = '" + ReplaceChr39(otherPhoneNum) + "' " +
                        " , [PayNetTotal] = " + netPay +
                        " , [PayDeduction] = " + payDeduct +
                        " , [PayTotal] = " + payTotal +
                        " , [ExtraInfo] = '" + ReplaceChr39(extraInfo) + "' " +
                            " Where [DocID] = " + DocID;

                    m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.UpdateCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From SaveReceiptHeader(" + DocID + ")");
                return false;
            }
        }

        /// <summary>
        /// Keep-list delete for receipt payments in the table chosen by the refund flag; an empty
        /// collection removes them all.
        /// </summary>
        public bool DeleteExcessPaymentsForReceipt(int DocID, bool isRefund, Hashtable PayCol)
        {
            try
            {
                string tableName = GetReceiptDocName(isRefund);
                string idstr = "";
                string sqlstr;

                foreach (clsPaymentItem item in PayCol.Values)
                {
                    idstr += "," + item.ID;
                }

                if (idstr.Length == 0)
                {
                    idstr = "-1";
                }
                else
                {
                    idstr = idstr.Substring(1);
                }

                sqlstr = "Delete From [" + tableName + "_Payments] " +
                            " Where [DocID] = " + DocID + " And [ID] Not In (" + idstr + ") ";

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteExcessPaymentsForReceipt()");
                return false;
            }
        }

        /// <summary>
        /// Adds a payment line to the receipt or refund _Payments table.
        /// </summary>
        public bool InsertReceiptPayItem(int DocID, bool isRefund, clsPaymentItem item)
        {
            try
            {
                string tableName = this.GetReceiptDocName(isRefund);
                string sqlstr;

                sqlstr = "Insert Into [" + tableName + "_Payments] " +
                    " ([DocID],[PaymentID],[Sum],[PaymentNumber], " +
                    " [ValidityDate],[ConfirmationCode],[BankNumber],[BranchNumber],[AccountNumber]) " +

                    " Values ( " + DocID + "," + item.Code + "," + item.Total + ", " +
                    "'" + EscapeText(item.Number) + "','" + EscapeText(item.ValidityDate) + "','" + EscapeText(item.ConfirmationCode) + "', " +
                    "'" + EscapeText(item.BankNum) + "','" + EscapeText(item.BranchNum) + "','" + EscapeText(item.AccountNum) + "') ";

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertReceiptPayItem()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites one receipt payment line, matched on its ID and the document.
        /// </summary>
        public bool UpdateReceiptPayItem(int DocID, bool isRefund, clsPaymentItem item)
        {
            try
            {
                string tableName = this.GetReceiptDocName(isRefund);
                string sqlstr;
                sqlstr = "Update [" + tableName + "_Payments] Set " +
                     " [PaymentID] = " + item.Code +
                        " , [Sum] = " + item.Total +
                        " , [PaymentNumber] = '" + EscapeText(item.Number) + "' " +
                        " , [ValidityDate] = '" + EscapeText(item.ValidityDate) + "' " +
                        " , [ConfirmationCode] = '" + EscapeText(item.ConfirmationCode) + "' " +
                        " , [BankNumber] = '" + EscapeText(item.BankNum) + "' " +
                        " , [BranchNumber] = '" + EscapeText(item.BranchNum) + "' " +
                        " , [AccountNumber] = '" + EscapeText(item.AccountNum) + "' " +
                        " Where [ID] = " + item.ID + " And [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateReceiptPayItem()");
                return false;
            }
        }
        
        /// <summary>
        /// Receipt payment lines with the same label mapping as the invoice receipt payments.
        /// </summary>
        public DataSet GetReceiptPayments(int DocID, bool isRefund)
        {
            try
            {
                string tableName = GetReceiptDocName(isRefund);
                string sqlstr;

                sqlstr = "Select " +
                        " [ID] , " +
                        " [PaymentID] , " +
                        " IIf([PaymentID] = -1 , 'מזומן' , " +
                        "   IIf([PaymentID] = -2 , 'כרטיס אשראי' , " +
                        "       IIf([PaymentID] = -3 , 'המחאה' , " +
                        "          IIf([PaymentID] = -4 , 'העברה בנקאית' , " +
                        " (Select Top 1 [Description] From [PaymentTypes] " +
                        "           Where [PaymentTypes].[ID] = [PaymentID]) " +
                        "   )))) as [PayDesc] , " +
                        " [Sum] , " +
                        " [PaymentNumber] , " +
                        " [ValidityDate] , " +
                        " [ConfirmationCode] , " +
                        " [BankNumber] , " +
                        " [BranchNumber] , " +
                        " [AccountNumber] " +
                    "  From [" + tableName + "_Payments]  " +
                   " Where [DocID] = " + DocID;


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReceiptPayments");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReceiptPayments(" + DocID + ")");
                return null;
            }
        }

        /// <summary>
        /// Marks the receipt as printed with DocStatus 1.
        /// </summary>
        public bool UpdateReceiptPrinted(int DocID, bool isRefund)
        {
            try
            {
                string tableName = GetReceiptDocName(isRefund);

                string sqlstr = "Update [" + tableName + "] Set " +
                " [DocStatus] = 1 " +
                " Where [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateReceiptPrinted()");
                return false;
            }
        }

        /// <summary>
        /// Marks the receipt as canceled with DocStatus 2 and the current time.
        /// </summary>
        public bool UpdateReceiptCanceled(int DocID, bool isRefund)
        {
            try
            {
                string tableName = this.GetReceiptDocName(isRefund);

                string sqlstr = "Update [" + tableName + "] Set " +
                    " [DocStatus] = 2 , [CancelationDate] = now " +
                " Where [DocID] = " + DocID;

                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);
                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateReceiptCanceled()");
                return false;
            }
        }

        /// <summary>
        /// Receipt list
        /// </summary>
        public DataSet GetReceiptList(DateTime fromdate, DateTime todate, bool isRefund)
        {
            // Receipts whose DocDate is in the inclusive range, with Hebrew headers and the raw
            // DocStatus last.
            try
            {
                string tableName = GetReceiptDocName(isRefund);
                string sqlstr;

                sqlstr = "Select " +
                    " [DocID] as [מס מסמך] " +
                    " , [DocDate]  as [תאריך] " +
                    " , Choose(Val('' & [DocStatus]) +1  , 'מקור' , 'העתק' , 'מבוטל') as [סטטוס] , " +
                    " [RecepientName] as [שם הלקוח] , " +
                    " [ExtraInfo] as [הערות] , " +
                    " [PayNetTotal] as [סכום כולל מעמ] , " +
                    " [PayDeduction] as  [ניכוי במקור] , " +
                    " [PayTotal] as [סכום לאחר ניכוי] , " +
                    " [DocStatus] " +
                   " From [" + tableName + "] " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') ";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetReceiptList");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetReceiptList()");
                return null;
            }
        }
        #endregion

        //docs for customer
        internal DataSet GetDocsForCustomer(int custID)
        {
            // The nine selects are joined with Union All, so every branch must produce the same
            // nine columns in the same order. The balance column carries a sign per type: invoices
            // and performa invoices DocTotal, refunds minus DocTotal, receipts minus PayTotal,
            // receipt refunds plus PayTotal, invoice receipts DocTotal minus PayTotal. Delivery
            // notes, quotations and order requests stay empty.
            try
            {
                /*
                 * get all docs of the customer
                 used to manage prices
                 prepared in a way that can later be retreived by index to check relations to prices 
                 DocType: 1 = Invoice
                 2 = Refund
                 3 = Invoice Receipt
                 4 = Receipt
                 5 = Refund Receipt
                 6 = Voucher
                 7 = Quotation
                 8 = Order Request
                 9 = Invoice Performa
                 */

                string sqlstr =
                    "( Select " +//type 1 - Invoice
                    " [DocID] as [מספר מסמך] , " +
                    " 1 as [Type] , " +
                    " [DocStatus] , " +
                    " 'חשבונית מס' as [סוג מסמך] , " +
                    " [DocDate] as [תאריך] , " +
                    " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
                    " [DocTotal] as [סהכ] , " +
                    " [ExtraInfo] as [הערות] , " +
                    "  Format([DocTotal] , '0.00') as [יתרה לתשלום] " +
               " From [Invoice] " +
               " Where [CustomerID] =" + custID + " Order By 4)" +
                " Union All " +
               " ( Select " +
               // - Invoice Refund
               " [DocID] as [מספר מסמך] , " +
               " 2 as [Type] , " +
               " [DocStatus] , " +
               " 'חשבונית מס זיכוי' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " [DocTotal] as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  Format(-1*[DocTotal] , '0.00') as [יתרה לתשלום] " +
               " From [Invoice_Refund] " +
               " Where [CustomerID] =" + custID + " )" +
               " Union All " +
               " ( Select " +
               // - Invoice Receipt
               " [DocID] as [מספר מסמך] , " +
               " 3 as [Type] , " +
               " [DocStatus] , " +
               " 'חשבונית מס/קבלה' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " [DocTotal] as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  Format(Val([DocTotal])-Val([PayTotal])  , '0.00') as [יתרה לתשלום] " +
               " From [InvoiceReceipt] " +
               " Where [CustomerID] =" + custID + " )" +
               " Union All " +
               " ( Select " +//type 4 - Receipt
               " [DocID] as [מספר מסמך] , " +
               " 4 as [Type] , " +
               " [DocStatus] , " +
               " 'קבלה' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " Format([PayTotal] , '0.00')  as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  Format(-1*[PayTotal] , '0.00') as [יתרה לתשלום] " +
               " From [Receipt] " +
               " Where [CustomerID] =" + custID + " )" +
               " Union All " +
               " ( Select " +
               // - Receipt Refund
               " [DocID] as [מספר מסמך] , " +
               " 5 as [Type] , " +
               " [DocStatus] , " +
               " 'תעודת החזר' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " Format([PayTotal]  , '0.00')  as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  Format([PayTotal] , '0.00')  as [יתרה לתשלום] " +
               " From [Receipt_Refund] " +
               " Where [CustomerID] =" + custID + " )" +
               " Union All " +
               " ( Select " +//type 6 - Voucher - no history for customer
               " [DocID] as [מספר מסמך] , " +
               " 6 as [Type] , " +
               " [DocStatus] , " +
               " 'תעודת משלוח' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " [DocTotal] as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  '' as [יתרה לתשלום] " +
               " From [DeliveryNotes] " +
               " Where [CustomerID] =" + custID + " )" +
               " Union All " +
               " ( Select " +//type 7 - Quote - no history for customer
               " [DocID] as [מספר מסמך] , " +
               " 7 as [Type] , " +
               " [DocStatus] , " +
               " 'הצעת מחיר' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " [DocTotal] as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  '' as [יתרה לתשלום] " +
               " From [Quotations] " +
               " Where [CustomerID] =" + custID + " )" +
               " Union All " +
               " ( Select " +
               // - Order Request - no history for customer
               " [DocID] as [מספר מסמך] , " +
               " 8 as [Type] , " +
               " [DocStatus] , " +
               " 'הזמנה' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " [DocTotal] as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  '' as [יתרה לתשלום] " +
               " From [OrderRequest] " +
               " Where [CustomerID] =" + custID + " )" +
               " Union All " +
               " ( Select " +//type 9 - Invoice Performa
               " [DocID] as [מספר מסמך] , " +
               " 9 as [Type] , " +
               " [DocStatus] , " +
               " 'חשבונית עסקה' as [סוג מסמך] , " +
               " [DocDate] as [תאריך] , " +
               " IIf([DocStatus] = 0 , 'מקור' , IIf([DocStatus] = 1 , 'העתק' , 'מבוטל'))  as [סטטוס] , " +
               " [DocTotal] as [סהכ] , " +
               " [ExtraInfo] as [הערות] , " +
               "  Format([DocTotal] , '0.00') as [יתרה לתשלום] " +
               " From [InvoicePerforma] " +
               " Where [CustomerID] =" + custID + " )";
            

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetDocsForCustomer");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetDocsForCustomer()");
                return null;
            }
        }

        #region doc Items
        public DataSet GetItemsInDocs(DateTime fromdate, DateTime todate)
        {
            try
            {
                // For each sale item, sums quantities going in and out over documents dated in the
                // range. Invoice lines count as out, refund lines as in, and invoice receipt lines
                // by their sign. An item with an invoice quantity of 5, a refund of 2 and an
                // invoice receipt line of -1 gives in 3 and out 5.
                string sqlstr = " Select "+
                    
                    " [makat], " +
                    " Sum([in_qtty]), " +
                    " Sum([out_qtty]) "+
                   
                    " From " +
                    " ( " +

                    " Select "+
                    " [SaleItemID] as [makat] , " +
                    "   0 as  [in_qtty] , " +
                    " [Qtty] as [out_qtty] "+
                    
                    "   From [Invoice] inner join [Invoice_Items] on [Invoice].[DocID] = [Invoice_Items].[DocID]  " +
                    " Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') "+
                    
                    " Union All " +
                    
                    " Select "+
                    " [SaleItemID] as [makat] , " +
                    " [Qtty]  as [in_qtty] , "+
                    " 0 as [out_qtty] "+
                    " "+
                    "   From [Invoice_Refund] inner join [Invoice_Refund_Items] on [Invoice_Refund].[DocID] = [Invoice_Refund_Items].[DocID]  " +
                    "   Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') "+
                    
                    " Union All " +

                    " Select "+
                    " [SaleItemID] as [makat] , " +
                    " iif([Qtty]<0,-[Qtty],0)  as [in_qtty] , " +
                    " iif([Qtty]>0,[Qtty],0) as [out_qtty] "+
                    
                    "   From [InvoiceReceipt] inner join [InvoiceReceipt_Items] on [InvoiceReceipt].[DocID] = [InvoiceReceipt_Items].[DocID]  " +
                    "   Where [DocDate] Between Cdate('" + fromdate.ToShortDateString() + "') and Cdate('" + todate.ToShortDateString() + "') "+
                    
                    " )"+
                    " Group By [Makat] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetItemsInDocs");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetItemsInDocs()");
                return null;
            }
        }
        #endregion

        //Documents numeration
        internal int GetDocDefaultNumeration(string docType)
        {
            // DocCounter of the DocsNumeration row whose DocTable equals the given table name, or
            // 0 when there is none or the query fails. GenerateDocID and GenerateNewReservationID
            // use it as the number just before the first document.
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [DocCounter] " +
                        " From [DocsNumeration]  " +
                        " Where [DocTable] = '" + docType + "'";


                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetDocDefaultNumeration");

                if (MyDataSet == null)
                {
                    return 0;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                return Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From GetDocDefaultNumeration()");
                return 0;
            }
        }

        /// <summary>
        /// All numbering rows, for editing; UpdateNumeratorEntry writes a changed counter back by
        /// ID.
        /// </summary>
        public DataSet GetNumerationData()
        {
            try
            {
                string sqlstr;

                sqlstr = "Select " +
                        " [ID]  " +
                        " , [DocDesc] " +
                        " ,  [DocCounter]  " +
                        " From [DocsNumeration] ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetNumerationData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetNumerationData()");
                return null;
            }
        }

        /// <summary>
        /// Sets the start counter of one numbering row. It takes effect only for a table that has
        /// no documents yet, because the generators read it only then.
        /// </summary>
        public bool UpdateNumeratorEntry(int ID,int docCounter)
        {
            try
            {
                string sqlstr = "Update [DocsNumeration] Set " +
                    " [DocCounter] = " + docCounter +
                " Where [ID] = " + ID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateNumeratorEntry()");
                return false;
            }
        }

        #region Billing
        /// <summary>
        /// Returns customer billing data if defined
        /// </summary>
        internal DataSet GetCustBillingData(int custID)
        {
            // Reads the customer's billing setup; an empty table means no billing is defined.
            try
            {
                string sqlstr;
                sqlstr = "Select " +
                    " [StartDate] , " +
                    " [FreqType] , " +
                    " [FreqDays] , " +
                    " [DayOfTheMonth] , " +
                    " [PeriodType] , " +
                    " [PeriodEndDate] , " +
                    " [PeriodCycles] , " +
                    " [ProduceInvoice] , " +
                    " [InvoiceDesc] , " +
                    " [InvoiceAddDate] , " +
                    " [PermSum] , " +
                    " [FirstSum] , " +
                    " [CurrencyType] , " +
                    " [CardNum] , " +
                    " [ValidityDate] , " +
                    " [HolderName] , " +
                    " [HolderID] , " +
                    " [BankCode] , " +
                    " [BankBranchNum] , " +
                    " [BankAccountNum] , " +
                    " [TempSum] " +
                   " From [CustomerBillings] Where [CustID] = " + custID;

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetCustBillingData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetCustBillingData()");
                return null;
            }
        }

        /// <summary>
        ///Returns true if update was succesful
        /// </summary>
        internal bool UpdateCustBillingData(int custID, DateTime startDate, 
            int freqType, decimal freqDays, decimal dayOfMonth, int periodType,
            DateTime periodEndDate, decimal periodCycles, bool produceInvoice,  
            string InvoiceDesc,  bool InvoiceAddDate, float permSum,  float firstSum,  
            int currencyType, string cardNum, string validityDate,  string holderName, 
            string holderID,  string bankID, string branchNumber,  string AccountNumber,
            float tempSum)
        {
            // Rewrites the customer's billing setup. -1 for firstSum or tempSum means no value and
            // is stored as Null, and bankID "-1" or empty and an empty branch become Null too.
            // GetCustomersForBilling reads a null BankCode as credit billing, so clearing the bank
            // turns a setup into credit billing.
            try
            {
                string firstSumstr = "";
                if (firstSum == -1)
                {
                    firstSumstr = "Null";
                }
                else
                {
                    firstSumstr = firstSum.ToString();
                }
                string tempSumstr = "";
                if (tempSum == -1)
                {
                    tempSumstr = "Null";
                }
                else
                {
                    tempSumstr = tempSum.ToString();
                }

                if (bankID.Equals("-1"))
                    bankID = "Null";
                if (bankID.Length == 0)
                    bankID = "Null";

                if (branchNumber.Length == 0)
                    branchNumber = "Null";

                holderName = ReplaceChr39(holderName);
                InvoiceDesc = ReplaceChr39(InvoiceDesc);

                // Dates come from ToShortDateString and numbers from their default text, so the
                // statement follows the current culture.
                string sqlstr = "Update [CustomerBillings] Set " +
                " [StartDate] = '" + startDate.ToShortDateString() + "' , " +
                " [FreqType] = " + freqType + " , " +
                " [FreqDays] = " + freqDays + " , " +
                " [DayOfTheMonth]  = " + dayOfMonth + " , " +
                " [PeriodType]  = " + periodType + " , " +
                " [PeriodEndDate]  = '" + periodEndDate.ToShortDateString() + "' , " +
                " [PeriodCycles]  = " + periodCycles + " , " +
                " [ProduceInvoice]  = " + produceInvoice + " , " +
                " [InvoiceDesc]  = '" + InvoiceDesc + "' , " +
                " [InvoiceAddDate]  = " + InvoiceAddDate + " , " +
                " [PermSum]  = " + permSum + " , " +
                " [FirstSum]  = " + firstSumstr + " , " +
                " [CurrencyType]  = " + currencyType + " , " +
                " [CardNum]  = '" + EscapeText(cardNum) + "' , " +
                " [ValidityDate]  = '" + EscapeText(validityDate) + "' , " +
                " [HolderName]  = '" + holderName + "' , " +
                " [HolderID]  = '" + EscapeText(holderID) + "' , " +
                " [BankCode]  = " + bankID + " , " +
                " [BankBranchNum]  = " + branchNumber + " , " +
                " [BankAccountNum]  = '" + EscapeText(AccountNumber) + "' , " +
                " [TempSum] = " + tempSumstr + " , " +
                " [LastUpdated]  = now " +
                " Where [CustID] = " + custID;

                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateCustBillingData()");
                return false;
            }
        }

        /// <summary>
        ///Returns true if insert was succesful
        /// </summary>
        internal bool InsertCustBillingData(int custID, DateTime startDate,
            int freqType, decimal freqDays, decimal dayOfMonth, int periodType,
            DateTime periodEndDate, decimal periodCycles, bool produceInvoice,
            string InvoiceDesc, bool InvoiceAddDate, float permSum, float firstSum,
            int currencyType, string cardNum, string validityDate, string holderName,
            string holderID, string bankID, string branchNumber, string AccountNumber,
            float tempSum)
        {
            // Inserts a billing setup with the same Null rules as UpdateCustBillingData. Nothing
            // checks for an existing row, so the choice between insert and update is left to the
            // caller.
            try
            {
                string firstSumstr = "";
                if (firstSum == -1)
                {
                    firstSumstr = "Null";
                }
                else
                {
                    firstSumstr = firstSum.ToString();
                }
                string tempSumstr = "";
                if (tempSum == -1)
                {
                    tempSumstr = "Null";
                }
                else
                {
                    tempSumstr = tempSum.ToString();
                }

                if (bankID.Equals("-1"))
                    bankID = "Null";
                if (bankID.Length == 0)
                    bankID = "Null";

                if (branchNumber.Length == 0)
                    branchNumber = "Null";

                holderName = ReplaceChr39(holderName);
                InvoiceDesc = ReplaceChr39(InvoiceDesc);
                string sqlstr = "Insert Into [CustomerBillings] " +
                " ([CustID],[StartDate],[FreqType],[FreqDays],[DayOfTheMonth],[PeriodType],[PeriodEndDate],[PeriodCycles],[ProduceInvoice],[InvoiceDesc],[InvoiceAddDate],[PermSum],[FirstSum],[CurrencyType],[CardNum],[ValidityDate],[HolderName],[HolderID],[BankCode],[BankBranchNum],[BankAccountNum],[TempSum]) " +
                " Values " +
                " (" + custID + ",'" + startDate.ToShortDateString() + "' , " + freqType + " , " + freqDays + " , " + dayOfMonth + " , " + periodType + " , '" + periodEndDate.ToShortDateString() + "' , " + periodCycles + " , " + produceInvoice + " , '" + InvoiceDesc + "' , " + InvoiceAddDate + " , " + permSum + " , " + firstSumstr + " , " + currencyType + " , '" + EscapeText(cardNum) + "' , '" + EscapeText(validityDate) + "' , '" + holderName + "' , '" + EscapeText(holderID) + "'," + bankID + "," + branchNumber + ",'" + EscapeText(AccountNumber) + "'," + tempSumstr + ")";

                
                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From InsertCustBillingData()");
                return false;
            }
        }

        /// <summary>
        /// Returns the customers whose billing start date has arrived
        /// </summary>
        /// <param name="isCreditBilling">
        /// True for credit billing, False for masav billing
        /// </param>
        internal DataSet GetCustomersForBilling(bool isCreditBilling)
        {
            // Billing setups whose StartDate is today or earlier, split by BankCode: null for
            // credit billing, set for Masav billing. Rows come in CustID order with the customer's
            // name added.
            try
            {
                string bankcond = "";
                if (isCreditBilling)
                {
                    bankcond = " And [BankCode] is Null ";
                }
                else
                {
                    bankcond = " And not ([BankCode] is Null) ";
                }
                string sqlstr;
                sqlstr = "Select " +
                    " [CustID] , " +
                    " [StartDate] , " +
                    " [FreqType] , " +
                    " [FreqDays] , " +
                    " [DayOfTheMonth] , " +
                    " [PeriodType] , " +
                    " [PeriodEndDate] , " +
                    " [PeriodCycles] , " +
                    " [ProduceInvoice] , " +
                    " [InvoiceDesc] , " +
                    " [InvoiceAddDate] , " +
                    " [PermSum] , " +
                    " [FirstSum] , " +
                    " [CurrencyType] , " +
                    " [CardNum] , " +
                    " [ValidityDate] , " +
                    " [HolderName] , " +
                    " [HolderID] , " +
                    " (Select Top 1 [LastName] & ' ' & [FirstName] From [Customers] Where [Customers].[ID] = [CustomerBillings].[CustID]) as [CustName] , " +
                    " [BankCode] , " +
                    " [BankBranchNum] , " +
                    " [BankAccountNum] , " +
                    " [TempSum] " +
                   " From [CustomerBillings] Where [StartDate] <= Date() " + bankcond + "" +
                   " Order By [CustID] ";

                //retreiving valid range which means that only clients that have
                //a valid billing date will be resulted 
                
                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetCustomersForBilling");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetCustomersForBilling()");
                return null;
            }
        }

        /// <summary>
        /// Removes every billing row of the customer.
        /// </summary>
        internal bool DeleteCustBillingData(int custID)
        {
            try
            {
                string sqlstr = "Delete * From [CustomerBillings] Where [CustID] = " + custID;

                m_OleAdapter.DeleteCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.DeleteCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteCustBillingData()");
                return false;
            }
        }

        /// <summary>
        /// Replaces only the stored card number in the customer's billing row.
        /// </summary>
        internal bool UpdateCustFullCard(string cardNum, int custID)
        {
            try
            {
                string sqlstr = "update [CustomerBillings] Set [CardNum] = '" + EscapeText(cardNum) + "' Where [CustID] = " + custID;

                
                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From UpdateCustFullCard()");
                return false;
            }
        }

        /// <summary>
        /// Clears TempSum for the customer. custID is a string placed unquoted in the Where clause,
        /// so it must be numeric.
        /// </summary>
        internal bool UpdateCustTempSumBillingData(string custID)
        {
            try
            {
                string sqlstr = "update [CustomerBillings] Set [TempSum] = null Where [CustID] = " + custID;


                m_OleAdapter.UpdateCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.UpdateCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From DeleteCustBillingData()");
                return false;
            }
        }

        /// <summary>
        /// Most recent Masav charge of the customer, taken as the row with the highest header ID.
        /// The currency and return code columns are the fixed values 1 and 0.
        /// </summary>
        internal DataSet GetMasavCustomerLastBillingData(int custID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select Top 1 " +
                    " [BillingID] , " +
                    " [BllingDate] , " +
                    " [Decription] , " +
                    " [TransSum] , " +
                    " 1 as [CurrencyTypeCode] , " +
                    " 0 as [RetCode] " +
                   " From [Masav_Header] " +
                   " Inner Join [Masav_Details] On [Masav_Details].[BillingID] = [Masav_Header].[ID] " +
                   " Where [CustomerID] = " + custID + " Order By [Masav_Header].[ID] Desc ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetMasavCustomerLastBillingData");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetMasavCustomerLastBillingData()");
                return null;
            }
        }

        /// <summary>
        ///Gets the date and returns number of masav savings for customer from this date.
        ///returns 0 if no masav found or error in data
        /// </summary>
        internal int GetMasavCustomerBillingCount(int custID, DateTime fromDate)
        {
            // Counts the customer's Masav detail rows whose header billing date is on or after
            // fromDate; the date is passed to Cdate as dd/MM/yy text.
            try
            {
                string sqlstr;
                sqlstr = "Select Count(*) " +
                   " From [Masav_Header] " +
                   " Inner Join [Masav_Details] On [Masav_Details].[BillingID] = [Masav_Header].[ID] " +
                   " Where [Masav_Details].[CustomerID] = " + custID +
                    " And [Masav_Header].[BllingDate] >= Cdate('" + fromDate.ToString("dd/MM/yy") + "') ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetMasavCustomerBillingCount");
                if (MyDataSet == null)
                {
                    return 0;
                }
                if (MyDataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                return Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
            }
            catch (Exception e)
            {
                LogErr(e, "From GetMasavCustomerBillingCount()");
                return 0;
            }
        }

        /// <summary>
        /// Returns -1 on error or the ID of the inserted row
        /// </summary>
        internal int SaveMasavBillingHeaderData(string HeaderDescription,
            string HeaderExtraInfo, string SourceFile, string FromMosad, string toMosad)
        {
            // Inserts a Masav header stamped with the current time and returns its ID, read as the
            // highest ID of Masav_Header; -1 after an error or when that read fails.
            try
            {

                HeaderDescription = ReplaceChr39(HeaderDescription);
                HeaderExtraInfo = ReplaceChr39(HeaderExtraInfo);
                SourceFile = ReplaceChr39(SourceFile);

                FromMosad = ReplaceChr39(FromMosad);
                toMosad = ReplaceChr39(toMosad);

                string sqlstr = "Insert Into [Masav_Header] " +
                    " ([BllingDate],[Decription],[ExtraInfo],[SourceFile],[ToMosad],[FromMosad]) " +
                    " Values " +
                    " (now,'" + HeaderDescription + "','" + HeaderExtraInfo + "','" + SourceFile + "','" + toMosad + "','" + FromMosad + "')";


                m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                OpenConnection();
                m_OleAdapter.InsertCommand.ExecuteNonQuery();


                return GetMaxID("Masav_Header");
            }
            catch (Exception e)
            {
                LogErr(e, "From SaveMasavBillingHeaderData()");
                return -1;
            }
        }

        /// <summary>
        /// When ArrGridData = null then only header info was uploaded to DB
        /// </summary>
        internal bool SaveMasavBillingDetailsData(int billID, string[,] ArrGridData)
        {
            // Inserts one Masav_Details row per row of ArrGridData, with RowNo set to the row
            // index. Columns 0 to 6 map to bank, branch, account, holder ID, customer name, sum
            // and customer ID. The sum and customer ID go in unquoted, so they must be numeric.
            // Rows are inserted one at a time, so a failure leaves the earlier rows in place.
            try
            {
                if (ArrGridData == null)
                {
                    return true;
                }


                string sqlstr;

                // GetUpperBound(0) is the last index, so the loop is inclusive: a three-row array
                // gives i = 0, 1, 2.
                for (int i = 0; i <= ArrGridData.GetUpperBound(0); i++)
                {
                    // Every cell of columns 0 to 6 is quoted in place, so the caller's array is
                    // changed. The array must have at least seven columns.
                    for (int j = 0; j <= 6; j++)
                    {
                        ArrGridData[i,j] = ReplaceChr39(ArrGridData[i,j]);
                    }
                    sqlstr = "Insert Into [Masav_Details] " +
                    " ([BillingID],[RowNo],[BankNum],[BranchNum],[AccountNum], " +
                    " [TransSum],[HolderID],[CustomerID],[CustomerName],[BillPeriod], " +
                    " [SaveDate]) " +
                    " Values " +
                    " (" + billID + "," + i + ",'" + ArrGridData[i,0] + "','" + ArrGridData[i,1] + "','" + ArrGridData[i,2] + "', " +
                    "" + ArrGridData[i,5] + ",'" + ArrGridData[i,3] + "'," + ArrGridData[i,6] + ",'" + ArrGridData[i,4] + "','', " +
                    "now)";


                    m_OleAdapter.InsertCommand = new OleDbCommand(sqlstr, m_Connection);

                    OpenConnection();
                    m_OleAdapter.InsertCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                LogErr(e, "From SaveMasavBillingDetailsData()");
                return false;
            }
        }

        /// <summary>
        /// Masav charges of one customer, newest first, with a fixed currency label.
        /// </summary>
        internal DataSet GetMasavCustomerBillingHistory(int custID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select [Masav_Header].[ID] as [מס חיוב] , " +
                    " [BllingDate] as [תאריך חיוב] , " +
                    " [Decription] as [תאור חיוב] , " +
                    " [TransSum] as [סכום] , " +
                    " 'ש\"ח' as [מטבע] " +
                   " From [Masav_Header] " +
                   " Inner Join [Masav_Details] On [Masav_Details].[BillingID] = [Masav_Header].[ID] " +
                   " Where [CustomerID] =" + custID + " Order By [Masav_Header].[ID] Desc ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetMasavCustomerBillingHistory");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetMasavCustomerBillingHistory()");
                return null;
            }
        }

        /// <summary>
        /// All Masav headers, newest first.
        /// </summary>
        internal DataSet GetMasavBillingHistory()
        {
            try
            {
                string sqlstr;
                sqlstr = "Select [ID] as [מס חיוב] , " +
                    " [BllingDate] as [תאריך חיוב] , " +
                    " [Decription] as [תאור חיוב] , " +
                    " [ExtraInfo] as [הערות לחיוב] " +
                   " From [Masav_Header] Order By [ID] Desc ";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetMasavBillingHistory");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetMasavBillingHistory()");
                return null;
            }
        }

        /// <summary>
        /// Detail rows of one Masav charge, ordered by customer name.
        /// </summary>
        internal DataSet GetMasavBillingHistoryByID(int billID)
        {
            try
            {
                string sqlstr;
                sqlstr = "Select [ID] as [מס חיוב] , " +
                    " [CustomerName] as [שם הלקוח] , " +
                    " [HolderID] as [תז] , " +
                    " [TransSum] as [סכום לחיוב] , " +
                    " [BankNum] as [בנק] , " +
                    " [BranchNum] as [סניף] , " +
                    " [AccountNum] as [חשבון] " +
                   " From [Masav_Details] Where [BillingID] = " + billID + " Order By [CustomerName]";

                m_OleAdapter.SelectCommand = new OleDbCommand(sqlstr, m_Connection);
                DataSet MyDataSet = new DataSet();
                m_OleAdapter.Fill(MyDataSet, "GetMasavBillingHistoryByID");

                return MyDataSet;
            }
            catch (Exception e)
            {
                LogErr(e, "From GetMasavBillingHistoryByID()");
                return null;
            }
        }
        
        #endregion

    }
}
