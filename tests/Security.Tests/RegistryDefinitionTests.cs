/*
 * Tests that registry definitions load from XML and that machine values round-trip through the
 * local-machine registry. Both tests load the same tree into a RegistryNodeCollection. The first
 * test checks lookups, type mapping and handling of repeated names. The second writes values,
 * reads them back and checks persistence rules, serialization and bad input.
 */
using Dorvinor.Provisioning.Resources;
using Microsoft.Win32;
using Xunit;

namespace Security.Tests
{
    public class RegistryDefinitionTests
    {
        /// <summary>
        /// Two UI nodes hold entries and "Storage" holds none, so three nodes load. "Title" appears
        /// twice under UI\Enroll, the second time with its own RegPath and the Hidden flag.
        /// </summary>
        private static readonly string Tree =
            "<RegistryTree>" +
            "<RegistryNode><Path>UI\\Reset</Path><RegistryEntries>" +
            Entry("Title", "Reset", "UI\\Reset", "string", "") +
            Entry("ShowLogo", "1", "UI\\Reset", "bool", "") +
            Entry("Scratch", "x", "UI\\Reset", "string", "NonPersistent") +
            Entry("Empty", "", "UI\\Reset", "string", "") +
            "</RegistryEntries></RegistryNode>" +
            "<RegistryNode><Path>UI\\Enroll</Path><RegistryEntries>" +
            Entry("Title", "Enrol", "UI\\Enroll", "string", "") +
            Entry("Title", "Again", "UI\\Enroll\\Old", "enum", "Hidden") +
            "</RegistryEntries></RegistryNode>" +
            "<RegistryNode><Path>Storage</Path></RegistryNode>" +
            "</RegistryTree>";

        private static string Entry(string name, string def, string path, string type, string flags)
        {
            // FriendlyName is the name plus " text", and the Flags element is left out when flags
            // is empty.
            return "<Entry><RegName>" + name + "</RegName><RegDefault>" + def + "</RegDefault><RegPath>" + path +
                "</RegPath><FriendlyName>" + name + " text</FriendlyName><Help>help</Help><Group>g</Group><DefType>" +
                type + "</DefType>" + (flags == "" ? "" : "<Flags>" + flags + "</Flags>") + "</Entry>";
        }

        [Fact]
        public void DefinitionsLoadAndAreFoundByPath()
        {
            RegistryNodeCollection nodes = new RegistryNodeCollection();
            nodes.LoadXml(Tree);
            Assert.Equal(3, nodes.Count);

            // The lowercase node path and uppercase name are expected to still find the "Title"
            // entry.
            RegistryEntry title = nodes.FindEntry("ui\\reset\\TITLE");
            Assert.Equal("Reset", title.RegDefault);
            Assert.Equal(RegistryType.String, title.RegType);
            Assert.Equal(PMDataType.Bool, nodes.FindEntry("UI\\Reset\\ShowLogo").RegDefType);
            // A bool definition is expected to be stored as a DWORD.
            Assert.Equal(RegistryType.Dword, nodes.FindEntry("UI\\Reset\\ShowLogo").RegType);
            // A path with no backslash gives no node part, and null is expected.
            Assert.Null(nodes.FindEntry("NoBackslash"));

            // A repeated name in one node is kept under a numbered key.
            RegistryEntry again = nodes["UI\\Enroll"].Entries["title1"];
            Assert.Equal(PMDataType.Enum, again.RegDefType);
            Assert.Equal(RegistryFlags.Hidden, again.Flags);

            // "ui\\" is expected to match UI\Reset and UI\Enroll but not Storage.
            Assert.Equal(2, nodes.FindNodes("ui\\").Count);
            Assert.Equal(0, nodes.FindNodes("Other").Count);
        }

        [Fact]
        public void MachineValuesAreWrittenAndReadThroughTheRegistry()
        {
            // Creates the base key so that values can be written under it, which needs write
            // access to HKLM.
            Registry.LocalMachine.CreateSubKey("Software\\Dorvinor\\PM\\Server").Close();
            RegistryNodeCollection nodes = new RegistryNodeCollection();
            nodes.LoadXml(Tree);

            RegistryValueCollection values = new RegistryValueCollection();
            values.Add(new RegistryValue("UI\\Reset\\Title", "Forgot your password?"));
            values.Add(new RegistryValue("UI\\Reset\\ShowLogo", "0"));
            values.Add(new RegistryValue("UI\\Reset\\Scratch", "not kept"));
            // A path with no matching node is expected not to make SetMachineValues throw.
            values.Add(new RegistryValue("UI\\Nowhere\\Title", "ignored"));
            nodes.SetMachineValues(values);

            RegistryValueCollection read = nodes.GetMachineValues();
            Assert.Equal("Forgot your password?", read.FindByPath("UI\\Reset\\Title").Value);
            Assert.Equal("0", read.FindByEntry(nodes.FindEntry("UI\\Reset\\ShowLogo")).Value);
            // Scratch is NonPersistent, so its default "x" is read back instead of "not kept".
            Assert.Equal("x", read.FindByPath("UI\\Reset\\Scratch").Value);
            // Empty has an empty default and nothing was written for it, so no value is expected.
            Assert.Null(read.FindByPath("UI\\Reset\\Empty"));
            // The string "0" for a bool entry is expected to be stored as the integer 0.
            Assert.Equal(0, Registry.LocalMachine.OpenSubKey("Software\\Dorvinor\\PM\\Server\\UI\\Reset").GetValue("ShowLogo"));

            // A collection found by FindNodes reads the values of its own nodes, and again after a node is added.
            RegistryNodeCollection enroll = nodes.FindNodes("UI\\Enroll");
            Assert.Null(enroll.GetMachineValues().FindByPath("UI\\Reset\\Title"));
            enroll.Add(nodes["UI\\Reset"]);
            Assert.Equal("Forgot your password?", enroll.GetMachineValues().FindByPath("UI\\Reset\\Title").Value);

            RegistryValueCollection copy = new RegistryValueCollection();
            copy.Deserialize(read.Serialize());
            // The copy's lookup is expected to ignore case after the serialize round-trip.
            Assert.Equal("Forgot your password?", copy.FindByPath("ui\\reset\\title").Value);

            values = new RegistryValueCollection();
            values.Add(new RegistryValue("UI\\Reset\\ShowLogo", "yes"));
            // "yes" is not accepted for a bool entry, and a FormatException is expected.
            Assert.Throws<System.FormatException>(() => nodes.SetMachineValues(values));
        }
    }
}
