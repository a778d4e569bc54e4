using System;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace Dorvinor.vgoSSR.SSPRResources
{
  /// <summary>
  /// Provides access to branded strings
  /// </summary>
  public class Branding
  {
    #region Private Members

    protected const string BUILD_DATE = "BuildDate";
    protected const string COMPANY = "Company";
    protected const string COPYRIGHT = "Copyright";
    protected const string FULL_PRODUCT = "FullProduct";
    protected const string PRODUCT = "Product";
    protected const string VERSION = "Version";

    protected const string PLACEHOLDER_BUILD_DATE = "$BUILDDATE";
    protected const string PLACEHOLDER_COMPANY = "$COMPANY";
    protected const string PLACEHOLDER_COPYRIGHT = "$COPYRIGHT";
    protected const string PLACEHOLDER_FULL_PRODUCT = "$FULLPRODUCT";
    protected const string PLACEHOLDER_PRODUCT = "$PRODUCT";
    protected const string PLACEHOLDER_VERSION = "$VERSION";

    static ResourceManager _rm;
    #endregion

    #region Public Properties

    /// <summary>
    /// The datetime of this SSPR build
    /// </summary>
    public static string BuildDate { get { return GetString(BUILD_DATE); } }

    /// <summary>
    /// The Company Name testname
    /// </summary>
    public static string Company { get { return GetString(COMPANY); } }

    /// <summary>
    /// The Copyright testname
    /// </summary>
    public static string Copyright { get { return GetString(COPYRIGHT); } }

    /// <summary>
    /// The Full Product testname
    /// </summary>
    public static string FullProduct { get { return GetString(FULL_PRODUCT); } }

    /// <summary>
    /// The Product testname
    /// </summary>
    public static string Product { get { return GetString(PRODUCT); } }

    /// <summary>
    /// The Version testname
    /// </summary>
    public static string Version { get { return GetString(VERSION); } }
    #endregion


    #region Public Methods
    /// <summary>
    /// Brands the passed string with Password Reset Branding contained in the standard SSPR resource file
    /// </summary>
    /// <param name="text">text to brand</param>
    /// <returns></returns>
    /// <example>
    /// Branding.Brand( "This web app is by $COMPANY" )
    /// </example>
    public static string Brand(string text)
    {
      // Text with no "$" cannot hold any placeholder, so it is returned unchanged without loading
      // the branding resources.
      if (!text.Contains("$"))
      {
        return text;
      }

      // Each placeholder is case-sensitive and replaced everywhere it occurs. A null text throws
      // before this line.
      string newText = text.Replace(PLACEHOLDER_BUILD_DATE, BuildDate);
      newText = newText.Replace(PLACEHOLDER_COMPANY, Company);
      newText = newText.Replace(PLACEHOLDER_COPYRIGHT, Copyright);
      newText = newText.Replace(PLACEHOLDER_FULL_PRODUCT, FullProduct);
      // $PRODUCT is replaced after $FULLPRODUCT because it is a prefix of it; in the other order
      // "$FULLPRODUCT" would become "$FULL" followed by the product name.
      newText = newText.Replace(PLACEHOLDER_PRODUCT, Product);
      newText = newText.Replace(PLACEHOLDER_VERSION, Version);

      return newText;
    }
    public static string GetCopyright(string culture)
    {
      return GetString(COPYRIGHT, culture);
    }


    /// <summary>
    /// Gets a single string in the invariant culture
    /// </summary>
    /// <param name="key">testname of the string</param>
    /// <returns>The localzed string</returns>
    public static string GetString(string key)
    {
      Initialize();
      return _rm.GetString(key, CultureInfo.InvariantCulture);
    }


    /// <summary>
    /// Gets a single string in the specified culture
    /// </summary>
    /// <param name="key">testname of the string</param>
    /// <param name="culture">culture of the string</param>
    /// <returns>The localzed string</returns>
    public static string GetString(string key, CultureInfo culture)
    {
      return GetString(key, culture.Name);
    }

    /// <summary>
    /// Gets a single string in the specified culture
    /// </summary>
    /// <param name="key">testname of the string</param>
    /// <param name="culture">culture of the string</param>
    /// <returns>The localzed string</returns>
    public static string GetString(string key, string culture)
    {
      Initialize();

      string returnString = _rm.GetString(key + "." + culture, CultureInfo.InvariantCulture);

      // When no entry exists for that culture, the plain key in the invariant culture is used;
      // that can still be null.
      if (returnString == null)
      {
        returnString = GetString(key);
      }

      return returnString;
    }


    #endregion


    #region Helper Methods

    /// <summary>
    /// The resource manager is created once and shared. Two threads calling this for the first time
    /// may both build it.
    /// </summary>
    private static void Initialize()
    {
      if (_rm == null)
      {
        string assemblyLocation = AppDomain.CurrentDomain.BaseDirectory;
        // The trailing separator is trimmed so that GetParent returns the folder above the base
        // directory, not the base directory itself.
        string trimmedLocation = assemblyLocation.TrimEnd(new char[] { '\\', Path.DirectorySeparatorChar });
        DirectoryInfo parentDirInfo = Directory.GetParent(trimmedLocation);
        // The branding assembly is expected in a WebServices folder beside the application folder.
        Assembly assembly = Assembly.LoadFile(Path.Combine(parentDirInfo.FullName, Path.Combine("WebServices", "Branding.dll")));

        foreach (string resource in assembly.GetManifestResourceNames())
        {
          // The first manifest resource ending in ".Branding.resources" is used. If none matches,
          // _rm stays null and GetString throws.
          if (resource.EndsWith(".Branding.resources"))
          {
            string trimmedName = resource.Replace(".resources", string.Empty);
            _rm = new ResourceManager(trimmedName, assembly);
            // Key lookups ignore case, so "company" finds "Company".
            _rm.IgnoreCase = true;
            break;
          }
        }
      }
    }
    #endregion
  }
}
