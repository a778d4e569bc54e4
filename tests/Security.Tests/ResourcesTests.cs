/*
 * Checks the resource library against files in the test output folder: localized strings by key,
 * branding placeholders, Settings.xml loading and schema checks, and UserText fallback across
 * culture files. Data is the application base directory. Tests that need their own files write
 * them into a new folder from TempDir, which NTServiceFixture also uses for its account file.
 * SettingsProbe subclasses Settings only to reach LoadFile.
 */
using System;
using System.IO;
using Dorvinor.vgoSSR.SSPRResources;
using Xunit;

namespace Security.Tests
{
    public class ResourcesTests
    {
        private static readonly string Data = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void LocalizedStringIsFoundByResourceAndName()
        {
            Assert.Equal("Yes", LocalizationManager.GetString(LocalizedStrings.Management.BoolYes));
            Assert.False(string.IsNullOrEmpty(LocalizationManager.GetString(LocalizedStrings.PresistenceMediumErrors.NoUser)));
        }

        [Fact]
        public void EveryDeclaredAdminStringIsShipped()
        {
            // Reflection finds every static field of every nested group. Each field whose name
            // does not start with an underscore holds a key, and each key must resolve to a
            // string.
            foreach (Type group in typeof(LocalizedStrings).GetNestedTypes())
                foreach (var field in group.GetFields())
                    if (!field.Name.StartsWith("_"))
                        Assert.NotNull(LocalizationManager.GetString((string)field.GetValue(null)));
        }

        [Fact]
        public void BrandReplacesEveryPlaceholder()
        {
            // Branding.dll is looked for in a WebServices folder beside the application folder.
            string webServices = Path.Combine(Directory.GetParent(Data.TrimEnd('/')).FullName, "WebServices");
            Directory.CreateDirectory(webServices);
            // Overwriting allows the copy to succeed on repeated runs.
            File.Copy(Path.Combine(Data, "Branding.dll"), Path.Combine(webServices, "Branding.dll"), true);

            // Text without a placeholder comes back unchanged.
            Assert.Equal("no placeholder", Branding.Brand("no placeholder"));
            string text = Branding.Brand("$FULLPRODUCT / $PRODUCT $VERSION by $COMPANY, $COPYRIGHT ($BUILDDATE)");
            Assert.Equal(Branding.FullProduct + " / " + Branding.Product + " " + Branding.Version + " by "
                + Branding.Company + ", " + Branding.Copyright + " (" + Branding.BuildDate + ")", text);
            Assert.DoesNotContain("$", text);
            Assert.Equal(Branding.Copyright, Branding.GetCopyright("fr-FR"));
        }

        [Fact]
        public void SettingsLoadLanguagesAndSyslog()
        {
            Settings settings = Settings.GetInstance(Data);
            Assert.NotNull(settings);
            Assert.Equal("English", settings.DefaultLanguage.DisplayText);
            Assert.NotNull(settings.Languages["EN"]);
            Assert.Null(settings.Languages["xx"]);
            Assert.Equal(16, settings.Logging.Syslog.Facility);
        }

        [Fact]
        public void SettingsThatBreakTheSchemaAreRefused()
        {
            string dir = TempDir();
            // A non-numeric facility breaks the schema, so LoadFile returns null.
            File.WriteAllText(Path.Combine(dir, "Settings.xml"), "<Settings><Logging><Syslog header=\"h\" facility=\"local\" /></Logging></Settings>");
            Assert.Null(SettingsProbe.Load(dir));
            // A folder with no Settings.xml also gives null.
            Assert.Null(SettingsProbe.Load(TempDir()));
        }

        [Fact]
        public void UserTextFallsBackFromRegionToLanguageToDefault()
        {
            string dir = TempDir();
            File.Copy(Path.Combine(Data, "UserText.xml"), Path.Combine(dir, "UserText.xml"));
            // The French file overrides only the greeting; everything else must come from the
            // default file.
            File.WriteAllText(Path.Combine(dir, "UserText.fr.xml"),
                "<Text><EmailAlerts /><Enrollment><Greeting title=\"Bienvenue\">Bonjour</Greeting></Enrollment></Text>");
            File.WriteAllText(Path.Combine(dir, "UserText.de.xml"), "<Text><Unknown /></Text>");

            UserText standard = UserText.GetInstance(dir);
            Assert.Equal("Welcome", standard.Enrollment.GreetingTitle);
            Assert.Contains("$ACCOUNT", standard.AdminEmail.LockedOut);
            Assert.NotEqual("", standard.UserEmail.ResetSuccessSubject);

            // "fr-CA" has no file of its own and falls back to the "fr" file.
            Assert.Equal("Bienvenue", UserText.GetInstance(dir, "fr-CA").Enrollment.GreetingTitle);
            // The German file has only an unknown element, so the same default instance comes
            // back. So do "en-US" and the empty name.
            Assert.Same(standard, UserText.GetInstance(dir, "de"));
            Assert.Same(standard, UserText.GetInstance(dir, "en-US"));
            Assert.Same(standard, UserText.GetInstance(dir, ""));
        }

        internal static string TempDir()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call creates a new
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "security-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private class SettingsProbe : Settings
        {
            private SettingsProbe() : base(null) { }
            public static Settings Load(string dir) { return LoadFile(dir, "Settings.xml"); }
        }
    }
}
