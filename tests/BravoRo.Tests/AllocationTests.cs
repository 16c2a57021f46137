/*
 * Each test starts its own token and approval HTTP server, a Python script found by walking up
 * from the test binaries, on a free loopback port, and Dispose kills it; xUnit builds a new
 * instance for every test, so no server is shared between tests. NewDb creates a fresh database
 * whose allocation settings row holds tokens from IssueTokens and endpoints on that server.
 * SaveDoc then saves an invoice-receipt through clsDBLayer and reads back the allocation number
 * stored with it, which the tests check against the threshold, token refresh and refusal rules.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Xunit;

namespace BravoRo.Tests
{
    /// <summary>
    /// Invoice allocation through SaveInvoiceReceiptHeader against the tax authority stand-in server.
    /// </summary>
    public class AllocationTests : IDisposable
    {
        /// <summary>
        /// The server process of this test instance, alive from the constructor until Dispose.
        /// </summary>
        private readonly Process m_Server;
        private readonly string m_Url;
        /// <summary>
        /// Path of the SQLite file of the current database; set by NewDb and needed by Execute, so
        /// Execute may only run after NewDb.
        /// </summary>
        private string m_DataFile;

        public AllocationTests()
        {
            // Binding to port 0 lets the OS pick a free port, which is read back and released so
            // the script can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one folder at a time from the binaries folder until one holds
            // stubs/tax_allocation_server.py.
            while (!File.Exists(Path.Combine(dir, "stubs", "tax_allocation_server.py")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            // The script path is quoted so a folder name with spaces stays one argument; the port
            // follows as the second argument.
            m_Server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "tax_allocation_server.py") + "\" " + port) { UseShellExecute = false });
            m_Url = "http://127.0.0.1:" + port;
            // Polls for up to 300 tries of 100 ms, about 30 seconds, and fails the test if the
            // server never accepts a connection.
            for (int i = 0; !Listening(port); i++)
            {
                Assert.True(i < 300, "the allocation stand-in server did not start");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The TcpClient constructor connects at once; a refused connection throws SocketException,
        /// which means the server is not listening yet.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Kill followed by WaitForExit makes sure the port and process are gone before the next
        /// test starts its own server.
        /// </summary>
        public void Dispose()
        {
            m_Server.Kill();
            m_Server.WaitForExit();
        }

        /// <summary>
        /// Posts a client-credentials form to /token and deserializes the JSON reply, giving a
        /// valid access and refresh token pair.
        /// </summary>
        private TokenResponse IssueTokens()
        {
            using (WebClient client = new WebClient())
            {
                NameValueCollection form = new NameValueCollection { { "grant_type", "client_credentials" }, { "client_id", "zm" }, { "client_secret", "secret" } };
                return JsonConvert.DeserializeObject<TokenResponse>(Encoding.UTF8.GetString(client.UploadValues(m_Url + "/token", form)));
            }
        }

        /// <summary>
        /// A fresh database with business 123456789 (threshold 1000) and the allocation settings row.
        /// </summary>
        private clsDBLayer NewDb(TokenResponse tokens)
        {
            // The file keeps the .mdb name but is opened as SQLite by Execute.
            m_DataFile = Path.Combine(TestDb.NewDataFolder(), "Z-Manager.mdb");
            clsDBLayer db = new clsDBLayer();
            // Business number 123456789 is the prefix the allocation numbers are expected to
            // carry; the last argument, 1000, is the threshold.
            Assert.True(db.SetBusinessSettings("צימר", "123456789", "", "", "", "", "", "", "", "", "", 1, -1, false, false,
                "17", 0, "", "", "", false, "1000"));
            // Points both the token and approval endpoints at this test's server, so refresh and
            // allocation requests reach it.
            Execute("Insert Into [TaxAllocationsSettings] ([Access_Token],[Refresh_Token],[TokenEndpoint],[ApprovalEndPoint],[ClientId],[ClientSecret]) Values (@a,@r,@t,@p,@c,@s)",
                tokens.access_token, tokens.refresh_token, m_Url + "/token", m_Url + "/approval", "zm", "secret");
            return db;
        }

        private object Execute(string sql, params string[] values)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + m_DataFile))
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            {
                con.Open();
                string[] names = { "@a", "@r", "@t", "@p", "@c", "@s" };
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue(names[i], values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        private string SaveDoc(clsDBLayer db, string net, string tax, string total, bool saves = true)
        {
            int docID = -1;
            bool saved = false;
            // docID goes in as -1 and comes back as the new document's ID. The net amount is
            // passed twice, once as net and once as the amount before discount.
            OpenFormatTests.CloseModalsWhile(() => saved = db.SaveInvoiceReceiptHeader(ref docID, DateTime.Today, "0", "לקוח", "", "", "", "", "", "", "",
                "0", "0", "17", net, "0", net, tax, total, false, true, total, "0", total, "", "0"), null);
            Assert.Equal(saves, saved);
            // A refused save has no row to read, so null is returned without querying.
            return saves ? Execute("Select [Tax_Allocation] From [InvoiceReceipt] Where [DocID] = @a", docID.ToString()).ToString() : null;
        }

        [Fact]
        public void BelowTheThresholdNoAllocationIsAsked()
        {
            clsDBLayer db = NewDb(IssueTokens());
            // The total 1053 is above 1000 but the net 900 is not, so the expected empty
            // allocation ties the threshold to the net amount.
            Assert.Equal("", SaveDoc(db, "900", "153", "1053"));
        }

        [Fact]
        public void AboveTheThresholdTheServersNumberIsStored()
        {
            TokenResponse tokens = IssueTokens();
            clsDBLayer db = NewDb(tokens);
            string first = SaveDoc(db, "5000", "850", "5850");
            // An allocation is the business number followed by six digits.
            Assert.Matches("^123456789[0-9]{6}$", first);
            // A second document must get its own number, not a repeat of the first.
            Assert.NotEqual(first, SaveDoc(db, "6000", "1020", "7020"));
            // The stored access token is unchanged, showing that no refresh happened while the
            // token was still valid.
            Assert.Equal(tokens.access_token, db.GetTaxAllocationDetails().Tables[0].Rows[0][0].ToString());
        }

        [Fact]
        public void RefusedTokenIsRefreshedAndTheNewTokensSaved()
        {
            TokenResponse tokens = IssueTokens();
            // Only the access token is invalid; the refresh token is the genuine one, so the
            // handler can recover.
            clsDBLayer db = NewDb(new TokenResponse { access_token = "expired", refresh_token = tokens.refresh_token });
            Assert.Matches("^123456789[0-9]{6}$", SaveDoc(db, "5000", "850", "5850"));
            DataRow saved = db.GetTaxAllocationDetails().Tables[0].Rows[0];
            // The stored pair differs from the planted token, from the originally issued token and
            // from the old refresh token, so the server rotated both tokens and the new ones were
            // written back.
            Assert.NotEqual("expired", saved[0].ToString());
            Assert.NotEqual(tokens.access_token, saved[0].ToString());
            Assert.NotEqual(tokens.refresh_token, saved[1].ToString());
            // A second save succeeds using only what was saved, proving that the persisted tokens
            // work.
            Assert.Matches("^123456789[0-9]{6}$", SaveDoc(db, "6000", "1020", "7020"));
        }

        [Fact]
        public void WithoutAThresholdOrANumericBusinessNumberTheDocumentIsRefused()
        {
            clsDBLayer db = NewDb(IssueTokens());
            // Clears the threshold directly in the table, since SetBusinessSettings always writes
            // one.
            Execute("Update [BusinessDetails] Set [InvoiceAllocationThreashhold] = Null");
            SaveDoc(db, "5000", "850", "5850", false);
            // Restores the threshold of 1000 but sets a business number with dashes, so this
            // second refusal comes from the business number alone.
            Assert.True(db.SetBusinessSettings("צימר", "51-400000-7", "", "", "", "", "", "", "", "", "", 1, -1, false, false, "17", 0, "", "", "", false, "1000"));
            SaveDoc(db, "5000", "850", "5850", false);
            // Neither refused save may leave a document behind.
            Assert.Empty(db.GetInvoiceReceiptList(DateTime.Today, DateTime.Today).Tables[0].Rows);
        }

        [Fact]
        public void UnknownRefreshTokenGivesNoNumber()
        {
            // Both tokens are unknown to the server, so the refresh fails too.
            clsInvoiceIsraelHandler handler = new clsInvoiceIsraelHandler(new TokenResponse { access_token = "x", refresh_token = "y" },
                m_Url + "/token", m_Url + "/approval", "zm", "secret");
            // A failed refresh is expected to give an empty string, not an exception.
            Assert.Equal("", handler.GetAllocationNumber(new AllocationRequest { Invoice_ID = "1", Vat_Number = 123456789 }));
        }
    }
}
