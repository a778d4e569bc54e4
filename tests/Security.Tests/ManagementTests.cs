/*
 * Runs management requests in process, as the Administration service runs them, against the reset
 * service instance the tests prepare. Run executes a request, hands back its result item, and
 * fails the test with the request's own error message unless it succeeded. The tests cover
 * parameter saves split by filter, system configuration saves that keep the parts left unset,
 * connector selection, and GUI templates whose save rewrites the reset client's stylesheet. The
 * class is in the storage collection, so xUnit does not run it in parallel with other classes of
 * that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorvinor.vgoSSR.ResetService;
using Dorvinor.vgoSSR.ResetService.Management;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The management requests, executed as the Administration service executes them.
    /// </summary>
    [Collection("storage")]
    public class ManagementTests : IClassFixture<NTServiceFixture>
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so this field and the Prepare call
        /// below run before every test.
        /// </summary>
        private readonly Service service = Service.getResetService();

        /// <summary>
        /// The NT service fixture is required but not used here; xUnit creates it once for the
        /// class.
        /// </summary>
        public ManagementTests(NTServiceFixture nt)
        {
            ServiceTests.Prepare(service);
        }

        private static object Run(ManagementRequest request)
        {
            // The request is executed directly, so a failed result still carries its error text
            // for the assertion.
            RequestResult result = request.Execute();
            Assert.True(result.Succeeded, result.ErrorMessage);
            return result.Item;
        }

        [Fact]
        public void ParametersAreReadAndModifiedByFilter()
        {
            ResetServiceParameters current = (ResetServiceParameters)Run(new ParametersInfoRequest());
            // Logging values plus a lockout count of 99, saved with LoggingOnly.
            ResetServiceParameters logging = new ResetServiceParameters();
            logging.Logging.IsSyslogEnabled = true;
            logging.Logging.SyslogServer = "127.0.0.1";
            logging.UserLockoutCount = 99;
            Run(new ModifyServiceParametersRequest { Parameters = logging, ParametersFilter = ModifyServiceParametersFilter.LoggingOnly });

            ResetServiceParameters settings = new ResetServiceParameters();
            // The success level is copied so that the service-only save keeps it.
            settings.AuthenticationSuccessLevel = current.AuthenticationSuccessLevel;
            settings.UserLockoutCount = 4;
            // This fresh parameters object carries default logging values. If the logging saved
            // above survives this save, ServiceOnly has left logging alone.
            Run(new ModifyServiceParametersRequest { Parameters = settings, ParametersFilter = ModifyServiceParametersFilter.ServiceOnly });
            // DoNothing with all-default parameters must change nothing.
            Run(new ModifyServiceParametersRequest { Parameters = new ResetServiceParameters(), ParametersFilter = ModifyServiceParametersFilter.DoNothing });

            // Cleared so that the next read comes from storage and not from cached parameters.
            service.ClearCache();
            ResetServiceParameters stored = (ResetServiceParameters)Run(new ParametersInfoRequest());
            // 4 comes from the service-only save, not the 99 from the logging save.
            Assert.Equal(4, stored.UserLockoutCount);
            Assert.Equal("127.0.0.1", stored.Logging.SyslogServer);
            Assert.True(stored.Logging.IsSyslogEnabled);
        }

        [Fact]
        public void SystemConfigurationIsModifiedAndRead()
        {
            // Every part is loaded, so the before and after reads cover storage, policy, alerts
            // and the NT service.
            SystemConfigurationInfoRequest read = new SystemConfigurationInfoRequest { LoadStorage = true, LoadPasswordPolicy = true, LoadAlerts = true, LoadNTService = true };
            SystemConfiguration before = (SystemConfiguration)Run(read);
            Assert.Equal(StorageType.SQL, before.Storage.StorageType);
            Assert.True(before.NTService.IsRunning);

            SystemConfiguration change = new SystemConfiguration();
            // Storage is passed back unchanged.
            change.Storage = before.Storage;
            change.PasswordPolicy = new PasswordPolicy { IsInitialized = true, MinLength = 8, MaxLength = 64, AllowLowercase = true, AllowNumeric = true, NumericMinOccurrence = 1 };
            change.EmailAlerts = new EmailAlerts { Enabled = true, MailServer = "127.0.0.1", FromAddress = "reset@example.org", ToAddress = "admin@example.org", AdminTriggers = EmailAlertTriggers.UserLockedOut };
            change.NTService = new NTService { UserName = "resetter", Password = "pw" };
            Run(new ModifySystemConfigurationRequest { SystemConfiguration = change });

            SystemConfiguration after = (SystemConfiguration)Run(read);
            Assert.Equal(8, after.PasswordPolicy.MinLength);
            Assert.True(after.PasswordPolicy.AllowLowercase);
            // AllowUppercase was not set in the new policy, so it is stored as false.
            Assert.False(after.PasswordPolicy.AllowUppercase);
            Assert.Equal(EmailAlertTriggers.UserLockedOut, after.EmailAlerts.AdminTriggers);
            Assert.Equal("resetter", after.NTService.UserName);
            Assert.True(after.NTService.IsSet);
            // The new NTService sets no port, and the stored port must be kept.
            Assert.Equal(before.NTService.Port, after.NTService.Port);
            Assert.Equal(before.Storage.ConnectionString, after.Storage.ConnectionString);

            // A configuration with only alerts set must change the alerts alone.
            change = new SystemConfiguration();
            change.EmailAlerts = new EmailAlerts { Enabled = false };
            Run(new ModifySystemConfigurationRequest { SystemConfiguration = change });
            Assert.False(((SystemConfiguration)Run(read)).EmailAlerts.Enabled);
        }

        [Fact]
        public void ConnectorsAreListedAndSelected()
        {
            // A file that is not a connector is recorded as selected, but the service is left with
            // no loaded connector.
            Run(new SetConnectorRequest { ConnectorFile = "NotAConnector.dll" });
            Assert.Equal("NotAConnector.dll", ((ConnectorInfo)Run(new GetConnectorsRequest())).Selected);
            Assert.Null(service.Connector);
            // An empty name clears the selection, and the validator list is then empty too.
            Run(new SetConnectorRequest { ConnectorFile = "" });
            Assert.Empty(((ConnectorInfo)Run(new GetConnectorsRequest())).Selected);
            Assert.Empty((List<string>)Run(new ValidatorInfoRequest()));
        }

        [Fact]
        public void GuiTemplatesAreReadAndModified()
        {
            // The base folder of the tests' "applications" is the parent of their output folder.
            string webServices = Path.Combine(Service.BaseDirectory, "WebServices");
            // Templates are read from WebServices under the service base folder, so the test
            // copies them there from its output folder.
            CopyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web", "WebServices"), webServices);
            // The stylesheet is written into ResetClient, which must exist first.
            Directory.CreateDirectory(Path.Combine(Service.BaseDirectory, "ResetClient"));

            // NameOnly lists the templates without their settings.
            List<SettingCollection> names = (List<SettingCollection>)Run(new GUIInfoRequest { NameOnly = true });
            Assert.Equal("Default", names[0].Name);
            Assert.Empty(names[0].Settings);
            List<SettingCollection> templates = (List<SettingCollection>)Run(new GUIInfoRequest { TemplateName = "Default" });
            Assert.Contains(templates[0].Settings, s => s.Name == "GUI_RESET_COLORS_BACKGROUND" && s.Value == "color;ffffff");
            Assert.Contains("<RegistryTree>", (string)Run(new GUISchemaInfoRequest()));

            // Settings and Values pair by index. The names are given in mixed case but are read
            // back in upper case.
            Run(new ModifyGUIRequest { Template = "Default", GuiType = GuiType.Reset, Settings = new[] { "GUI_Reset_Colors_Background", "GUI_Reset_Images_ShowLogo" }, Values = new[] { "color;000000", "false" } });
            string css = File.ReadAllText(Path.Combine(Service.BaseDirectory, "ResetClient", "reset.css"));
            Assert.Contains("background-color: #000000;", css);
            // ShowLogo false removes the logo rule, while settings left unchanged, such as the
            // font, stay in the CSS.
            Assert.DoesNotContain(".logo", css);
            Assert.Contains("font-family: Arial, sans-serif;", css);
            templates = (List<SettingCollection>)Run(new GUIInfoRequest { TemplateName = "Default" });
            Assert.Contains(templates[0].Settings, s => s.Name == "GUI_RESET_COLORS_BACKGROUND" && s.Value == "color;000000");

            // A template name that climbs out of the folder with .. is refused with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new ModifyGUIRequest { Template = "../../x", Settings = new string[0], Values = new string[0] }.Execute());
        }

        /// <summary>
        /// Copies every file under from into to at the same relative path, overwriting files that
        /// already exist.
        /// </summary>
        private static void CopyFolder(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Cuts the source folder and its separator from the path. For from C:\w and file
                // C:\w\a\b.asmx the target is to\a\b.asmx, provided from has no trailing
                // separator.
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

    }
}
