/*
 * Resolves localized text from keys of the form "Resource~Name". On first use, Init fills a table
 * that maps each resource name to a ResourceManager for the matching embedded resource. GetString
 * then splits the key, picks the manager by the part before the tilde, and looks up the part after
 * it.
 */
using System.Collections;

using System.Resources;
using System.Globalization;
using System.Reflection;

namespace Dorvinor.vgoSSR.SSPRResources
{
  public class LocalizationManager
  {
    private static Hashtable _resources;
    private static ResourceManager _RM;

    /// <summary>
    /// Uses the thread's current culture, so the same key can return different text for different
    /// threads.
    /// </summary>
    public static string GetString(string szKey)
    {
      return GetString(szKey, CultureInfo.CurrentCulture);
    }

    public static string GetString(string szKey, CultureInfo oCulture)
    {
      Init();
      // Splitting "Admin.Alerts~Title" gives "Admin.Alerts" as the table key and "Title" as the
      // string name. A key with no tilde makes the index 1 access throw, and an unregistered
      // prefix leaves oRM null.
      string[] szSplitKey = szKey.Split("~"[0]);
      ResourceManager oRM = (ResourceManager)_resources[szSplitKey[0]];
      string szString = oRM.GetString(szSplitKey[1], oCulture);
      if (szString == null)
      {
        throw new System.MissingFieldException(szKey);
      }
      else
      {
        // Turns literal backslash-n and backslash-t sequences stored in the resource text into
        // real newline and tab characters.
        szString = szString.Replace("\\n", "\n");
        szString = szString.Replace("\\t", "\t");
        return szString;
      }
    }

    private static void Init()
    {
      // The table is built only once; later calls see it non-null and reuse it.
      if ((_resources == null))
      {
        _resources = new Hashtable();

        AddResource(typeof(LocalizedStrings.Alerts), "Admin.Alerts");
        AddResource(typeof(LocalizedStrings.EnrollAndResetLogs), "Admin.EnrollAndResetLogs");
        AddResource(typeof(LocalizedStrings.Logging), "Admin.Logging");
        AddResource(typeof(LocalizedStrings.Management), "Admin.Common");
        AddResource(typeof(LocalizedStrings.PasswordComplexity), "Admin.PasswordComplexity");
        AddResource(typeof(LocalizedStrings.Questions), "Admin.Questions");
        AddResource(typeof(LocalizedStrings.ResetService), "Admin.ResetService");
        AddResource(typeof(LocalizedStrings.Settings), "Admin.Settings");
        AddResource(typeof(LocalizedStrings.Storage), "Admin.Storage");
        AddResource(typeof(LocalizedStrings.UI), "Admin.UI");
        AddResource(typeof(LocalizedStrings.Users), "Admin.Users");
        AddResource(typeof(LocalizedStrings.WebService), "Admin.WebService");
        AddResource(typeof(LocalizedStrings.PresistenceMediumErrors), "Admin.PresistenceMediumErrors");
        AddResource(typeof(LocalizedStrings.Connectors), "Admin.Connectors");

      }
    }

    private static void AddResource(System.Type oResource, string szResource)
    {
      // The base name is the namespace prefix plus szResource, so "Admin.Alerts" becomes
      // "Dorvinor.vgoSSR.SSPRResources.Strings.Admin.Alerts". Hashtable.Add throws if the same
      // name is added twice.
      _RM = new System.Resources.ResourceManager("Dorvinor.vgoSSR.SSPRResources.Strings." + szResource, System.Reflection.Assembly.GetExecutingAssembly());
      _resources.Add(szResource, _RM);
    }

    private static void CheckForMissingStrings(System.Type oResource, string szResource)
    {
      FieldInfo[] oFields = oResource.GetFields();
      foreach (FieldInfo oField in oFields)
      {
        if (!StringExists(oField))
        {
          throw new System.MissingFieldException(szResource + "~" + oField.Name);
        }
      }

      System.Type[] arrNestedTypes = oResource.GetNestedTypes();
      foreach (System.Type oNestedType in arrNestedTypes)
      {
        CheckForMissingStrings(oNestedType, szResource);
      }
    }

    private static bool StringExists(FieldInfo oField)
    {
      // Instance fields and names starting with an underscore hold no keys, so they count as
      // present.
      if (!oField.IsStatic || oField.Name.StartsWith("_"))
      {
        return true;
      }

      ResourceManager oRM = _RM;
      string szTestName;
      string[] szSplit;
      // Each checked field holds a "Resource~Name" key; only the name part is looked up, in
      // whichever manager _RM holds.
      szTestName = oField.GetValue(null).ToString();
      szSplit = szTestName.Split("~"[0]);
      string szString = null;
      szString = oRM.GetString(szSplit[1]);
      return !(szString == null);
    }
  }
}
