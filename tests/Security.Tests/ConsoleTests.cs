/*
 * Exercises each admin console settings page over HTTP the way an administrator would: read the
 * form, post a change, then read it back with a fresh GET. Several tests also read the stored
 * parameters through the Administration service, to show that saving one page leaves values owned
 * by other pages unchanged. AlertsAreSaved runs its own small SMTP listener, ReceiveMail, on a
 * pool thread so that the console's test-mail button has a server to talk to. The page-settings
 * test also checks the stylesheet file on disk after the save.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The admin console's System and Settings pages, over HTTP as an administrator uses them: a
    /// GET, a postback that saves, and the stored value on the next GET.
    /// </summary>
    public class ConsoleTests
    {
        /// <summary>
        /// Shared with the other console test classes. The page name may carry a query string, as
        /// in ui.aspx?ui=reset.
        /// </summary>
        internal static string Page(string page)
        {
            return WebServiceTests.BaseUrl + "/managementclient/" + page;
        }

        /// <summary>
        /// Reads the stored reset-service parameters through the Administration service,
        /// independently of any page.
        /// </summary>
        private static AdminSvc.ResetServiceParameters Parameters()
        {
            return (AdminSvc.ResetServiceParameters)WebServiceTests.Run(new AdminSvc.ParametersInfoRequest());
        }

        [Fact]
        public void SettingsAreSavedAndTheOthersKept()
        {
            // Captured before the save so that the later comparison shows the settings page did
            // not overwrite it.
            int weight = Parameters().UserQuestionCorrectResponseWeight;
            WebForm page = WebForm.Get(Page("settings.aspx"));
            // Form fields are looked up through Name, and later reads apply one page's Name to
            // another page's Fields, so the names must be the same on every GET.
            Assert.Equal("10", page.Fields[page.Name("txtSuccess")]);
            page = page.Set("txtLockoutThreshold", "5").Post("btSubmit");
            Assert.Contains("Save success", page.Text);
            Assert.Equal("5", WebForm.Get(Page("settings.aspx")).Fields[page.Name("txtLockoutThreshold")]);
            Assert.Equal(weight, Parameters().UserQuestionCorrectResponseWeight);

            // An empty success level must be rejected with a validation message.
            page = WebForm.Get(Page("settings.aspx")).Set("txtSuccess", "").Post("btSubmit");
            Assert.Contains("Enter auth success", page.Text);
        }

        [Fact]
        public void LoggingIsSaved()
        {
            WebForm page = WebForm.Get(Page("logging.aspx"));
            page.Set("ckSyslogEnable", "on").Set("txtSyslogServerName", "127.0.0.1").Set("txtSyslogServerPort", "5514").Set("ckResetFail", "on");
            Assert.Contains("Save success", page.Post("btSubmit").Text);
            page = WebForm.Get(Page("logging.aspx"));
            Assert.Equal("5514", page.Fields[page.Name("txtSyslogServerPort")]);
            // A ticked checkbox appears as a present field.
            Assert.True(page.Fields.ContainsKey(page.Name("ckResetFail")));
            // Saving the logging page must leave the success level at the value the settings page
            // shows.
            Assert.Equal(10, Parameters().AuthenticationSuccessLevel);
        }

        [Fact]
        public void AlertsAreSaved()
        {
            WebForm page = WebForm.Get(Page("alerts.aspx"));
            page.Set("ckEnableAlerts", "on").Set("txtFromAddress", "reset@example.org").Set("txtToAddress", "admin@example.org")
                .Set("txtAdminName", "Admin").Set("txtMailServer", "127.0.0.1");
            Assert.Contains("Save success", page.Post("btSubmit").Text);
            page = WebForm.Get(Page("alerts.aspx"));
            Assert.Equal("admin@example.org", page.Fields[page.Name("txtToAddress")]);
            Assert.True(page.Fields.ContainsKey(page.Name("ckEnableAlerts")));

            // The test mail goes to the mail server saved: a listener of the test's own on port 25.
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 25);
            // Started before the post, so the console's connection finds a listener waiting.
            smtp.Start();
            // ReceiveMail blocks in AcceptTcpClient, so it runs on a pool thread while this thread
            // posts the test button.
            Task<string> mail = Task.Run(() => ReceiveMail(smtp));
            Assert.Contains("Send email success", page.Post("btTest").Text);
            // mail.Result waits until the client quits or closes the connection, so the whole
            // dialogue is there to search.
            Assert.Contains("RCPT TO: <admin@example.org>", mail.Result);
            Assert.Contains("Test email subject", mail.Result);
            // The body must carry the sending date and time, whatever date separators the culture
            // uses.
            Assert.Matches("sent on [0-9/.-]+ at [0-9]", mail.Result);
            smtp.Stop();

            // A top-level domain of four letters or more is valid too.
            Assert.Contains("Save success", WebForm.Get(Page("alerts.aspx")).Set("txtFromAddress", "reset@example.info").Post("btSubmit").Text);
        }

        /// <summary>
        /// Plays a minimal SMTP server for one client and returns every line it received, commands
        /// and message body alike.
        /// </summary>
        private static string ReceiveMail(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                // SMTP needs CRLF line ends, and AutoFlush sends each reply at once so that the
                // client is not left waiting on buffered text.
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                StringBuilder received = new StringBuilder();
                // The 220 greeting goes first, because the client sends nothing until it sees it.
                writer.WriteLine("220 localhost");
                bool data = false;
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    received.AppendLine(line);
                    // Inside DATA every line is body text and only a lone dot ends it, answered
                    // with 250. A body line that reads QUIT is therefore not taken as a command.
                    if (data)
                    {
                        if (line == ".") { data = false; writer.WriteLine("250 OK"); }
                        continue;
                    }
                    // Commands are matched without regard to case. EHLO gets a single 250 line
                    // with no extensions, DATA opens the body with 354, QUIT ends with 221, and
                    // anything else, such as MAIL FROM or RCPT TO, gets 250.
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("DATA")) { data = true; writer.WriteLine("354 go on"); }
                    else if (command.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else if (command.StartsWith("EHLO")) writer.WriteLine("250 localhost");
                    else writer.WriteLine("250 OK");
                }
                // Reached on QUIT, or when the client closes and ReadLine gives null.
                return received.ToString();
            }
        }

        [Fact]
        public void TheResetServiceAccountIsSaved()
        {
            WebForm page = WebForm.Get(Page("service.aspx"));
            // The service page shows the NT service state, which must be Started.
            Assert.Contains("Started", page.Text);
            page.Set("txtUserName", "resetter").Set("txtPassword", "Secret-1").Set("txtConfirm", "Secret-1").Set("txtDomain", WebServiceTests.Domain);
            Assert.Contains("Save success", page.Post("btSubmit").Text);
            Assert.Contains("resetter", WebForm.Get(Page("service.aspx")).Text);

            page = WebForm.Get(Page("service.aspx")).Set("txtUserName", "resetter").Set("txtPassword", "Secret-1").Set("txtConfirm", "Other-2");
            // The domain field comes already filled with the domain saved earlier.
            Assert.Equal(WebServiceTests.Domain, page.Fields[page.Name("txtDomain")]);
            Assert.Contains("Passwords do not match", page.Post("btSubmit").Text);
        }

        [Fact]
        public void StorageIsSaved()
        {
            WebForm page = WebForm.Get(Page("storage.aspx"));
            // The storage page must show the test SQL Server database by its type and its
            // connection string.
            Assert.Equal("SQLServer", page.Fields[page.Name("lbStorageType")]);
            Assert.Contains("Database=security_web_tests", page.Text);
            Assert.Contains("Save success", page.Set("txtTimeout", "45").Post("btSubmit").Text);
            page = WebForm.Get(Page("storage.aspx"));
            Assert.Equal("45", page.Fields[page.Name("txtTimeout")]);
        }

        [Fact]
        public void PasswordPolicyIsSaved()
        {
            WebForm page = WebForm.Get(Page("passwordPolicy.aspx"));
            page.Set("txtMinLength", "8").Set("txtMaxLength", "64").Set("txtMaxRepeat", "3").Set("ckAllowUppercase", "on").Set("ckAllowLowercase", "on")
                .Set("ckAllowNumeric", "on").Set("txtNumMinOccurrences", "1").Set("txtNumMaxOccurrences", "10").Set("ckAllowSpecial", null);
            Assert.Contains("Save success", page.Post("btSubmit").Text);
            page = WebForm.Get(Page("passwordPolicy.aspx"));
            Assert.Equal("8", page.Fields[page.Name("txtMinLength")]);
            Assert.True(page.Fields.ContainsKey(page.Name("ckAllowNumeric")));
            // ckAllowSpecial was posted with null, and the reload must show it unticked.
            Assert.False(page.Fields.ContainsKey(page.Name("ckAllowSpecial")));

            // 62 letters and digits, each used once, cannot fill 63 characters.
            Assert.Contains("the repeats allowed must be at least 1.", page.Set("txtMinLength", "63").Set("txtMaxRepeat", "0").Post("btSubmit").Text);
        }

        [Fact]
        public void PageSettingsAreSaved()
        {
            // The ui query selects which client's settings the page edits.
            WebForm page = WebForm.Get(Page("ui.aspx?ui=reset"));
            Assert.Contains("Page background colour", page.Text);
            // "..." opens the editor without posting the page back.
            Assert.Matches("<button onclick=\"openWindow[^>]*type=\"button\">", page.Html);
            Assert.Equal(42, new WebClient().DownloadData(WebServiceTests.BaseUrl + "/Images/Help.gif").Length);
            // Colour values are stored as a kind and a hex value joined by a semicolon.
            Assert.Contains("Save success", page.Set("GUI_Reset_Colors_Background_value", "color;336699").Post("btSubmit").Text);
            page = WebForm.Get(Page("ui.aspx?ui=reset"));
            Assert.Equal("color;336699", page.Fields["GUI_Reset_Colors_Background_value"]);
            // The save must also rewrite reset.css, in the site folder beside the accounts file,
            // with the colour as a CSS hex value.
            Assert.Contains("background-color: #336699", File.ReadAllText(Path.Combine(Path.GetDirectoryName(WebServiceTests.Accounts), "site", "ResetClient", "reset.css")));
            // Without the ui query the page must still show the same setting.
            Assert.Contains("Page background colour", WebForm.Get(Page("ui.aspx")).Text);
            // The editor takes the field, the type and a URL-encoded value, in which %3B is the
            // semicolon. It must show only the hex part in txtRGB.
            WebForm editor = WebForm.Get(Page("propertyEditor.aspx?field=GUI_Reset_Colors_Background&type=Color&value=color%3B336699"));
            Assert.Equal("336699", editor.Fields["txtRGB"]);
        }
    }
}
