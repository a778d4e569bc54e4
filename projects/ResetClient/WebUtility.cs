using System.Text;

namespace ResetClient
{
    /// <summary>
    /// Input checks of the reset page.
    /// </summary>
    public static class WebUtility
    {
        /// <summary>
        /// The text without control characters and the characters that markup or script would
        /// read (&lt; &gt; &quot; ' &amp; %).
        /// </summary>
        public static string FilterInput(string strInput)
        {
            StringBuilder oFiltered = new StringBuilder();
            foreach (char c in strInput ?? string.Empty)
            {
                if (!char.IsControl(c) && "<>\"'&%".IndexOf(c) < 0)
                    oFiltered.Append(c);
            }
            return oFiltered.ToString();
        }
    }
}
