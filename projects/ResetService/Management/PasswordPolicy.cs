/*
 * Carries the password-composition rules that ModifySystemConfigurationRequest flattens into a
 * PasswordPolicy row. The fields fall into overall length and repetition limits, letter-case
 * permissions, and numeric and special-character groups. A group's counts and position flags are
 * written only when its Allow flag is true.
 */
namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class PasswordPolicy
	{
		/// <summary>
		/// These codes match what ModifySystemConfigurationRequest writes for letter usage and
		/// boolean columns.
		/// </summary>
		public const string UPPERCASE_ONLY = "U";
		public const string LOWERCASE_ONLY = "L";
		public const string UPPERCASE_AND_LOWERCASE = "UL";
		public const string TRUE = "1";
		public const string FALSE = "0";
		/// <summary>
		/// The doubled backslash is a single backslash character in the value.
		/// </summary>
		public const string DEFAULT_SPECIAL_CHARS = "!@#$^&*()_-+=[]\\|,?";

		/// <summary>
		/// Stays false until set, and while it is false SaveConfiguration skips the whole policy.
		/// </summary>
		private bool m_bIsInitialized = false;

		/// <summary>
		/// Min and max length are written as SIZEMIN and SIZE; MaxRepeat and MaxAdjacent go to
		/// NUMRPTMAX and NUMCONSMAX.
		/// </summary>
		private int m_nMinLength;
		private int m_nMaxLength;
		private int m_nMaxRepeat;
		private int m_nMaxAdjacent;
		
		/// <summary>
		/// If both are false, the letter-usage code is stored as an empty string.
		/// </summary>
		private bool m_bAllowUppercase;
		private bool m_bAllowLowercase;

		private bool m_bAllowNumeric;
		/// <summary>
		/// These counts and the start and end flags are stored only when AllowNumeric is true.
		/// </summary>
		private int m_nNumericMinOccurrence;
		private int m_nNumericMaxOccurrence;
		private bool m_bNumericCanStart;
		private bool m_bNumericCanEnd;

		private bool m_bAllowSpecial;
		private int m_nSpecialMinOccurrence;
		private int m_nSpecialMaxOccurrence;
		private bool m_bSpecialCanStart;
		private bool m_bSpecialCanEnd;
		/// <summary>
		/// Stored in a separate DefaultCharSet row, and only when AllowSpecial is true.
		/// </summary>
		private string m_szSpecialCharacters;

		public bool IsInitialized
		{
			get { return this.m_bIsInitialized; }
			set { this.m_bIsInitialized = value; }
		}

		public int MinLength
		{
			get { return this.m_nMinLength; }
			set { this.m_nMinLength = value; }
		}

		public int MaxLength
		{
			get { return this.m_nMaxLength; }
			set { this.m_nMaxLength = value; }
		}

		public int MaxRepeat
		{
			get { return this.m_nMaxRepeat; }
			set { this.m_nMaxRepeat = value; }
		}

		public int MaxAdjacent
		{
			get { return this.m_nMaxAdjacent; }
			set { this.m_nMaxAdjacent = value; }
		}

		public bool AllowUppercase
		{
			get { return this.m_bAllowUppercase; }
			set { this.m_bAllowUppercase = value; }
		}

		public bool AllowLowercase
		{
			get { return this.m_bAllowLowercase; }
			set { this.m_bAllowLowercase = value; }
		}

		public bool AllowNumeric
		{
			get { return this.m_bAllowNumeric; }
			set { this.m_bAllowNumeric = value; }
		}

		public int NumericMinOccurrence
		{
			get { return this.m_nNumericMinOccurrence; }
			set { this.m_nNumericMinOccurrence = value; }
		}

		public int NumericMaxOccurrence
		{
			get { return this.m_nNumericMaxOccurrence; }
			set { this.m_nNumericMaxOccurrence = value; }
		}

		public bool NumericCanStart
		{
			get { return this.m_bNumericCanStart; }
			set { this.m_bNumericCanStart = value; }
		}

		public bool NumericCanEnd
		{
			get { return this.m_bNumericCanEnd; }
			set { this.m_bNumericCanEnd = value; }
		}

		public bool AllowSpecial
		{
			get { return this.m_bAllowSpecial; }
			set { this.m_bAllowSpecial = value; }
		}

		public int SpecialMinOccurrence
		{
			get { return this.m_nSpecialMinOccurrence; }
			set { this.m_nSpecialMinOccurrence = value; }
		}

		public int SpecialMaxOccurrence
		{
			get { return this.m_nSpecialMaxOccurrence; }
			set { this.m_nSpecialMaxOccurrence = value; }
		}

		public bool SpecialCanStart
		{
			get { return this.m_bSpecialCanStart; }
			set { this.m_bSpecialCanStart = value; }
		}

		public bool SpecialCanEnd
		{
			get { return this.m_bSpecialCanEnd; }
			set { this.m_bSpecialCanEnd = value; }
		}

		public string SpecialCharacters
		{
			get { return this.m_szSpecialCharacters; }
			set { this.m_szSpecialCharacters = value; }
		}
	}
}
