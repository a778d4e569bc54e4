using Dorvinor.vgoSSR.Connectors;

namespace Dorvinor.PasswordReset
{
    /// <summary>
    /// The ISSPRQuery interface is used as a method to inform Validator objects about the
    /// instances of ISSPRConnector that are passed into the validator methods below. A validator object
    /// should be able to cast these values back into the base class (or the connector) that produced them	
    /// </summary>
    public interface ISSPRQuery
    {
        /// <summary>
        /// Identifies the question under validation, so a validator can tell one question from
        /// another without relying on its display text.
        /// </summary>
        System.Guid QuestionGuid { get; }
        string UserIdentity { get; }
    }

    public interface ISSPRValidator
    {
        void Initialize();
        void Cleanup();

        /// <summary>
        /// Decides whether a question may be offered or accepted at all, apart from any answer
        /// given to it.
        /// </summary>
        bool IsValidQuestion(ISSPRQuery iQuery);
        /// <summary>
        /// Checks one candidate answer for the question identified by the query, separately from
        /// the question check.
        /// </summary>
        bool IsValidAnswer(ISSPRQuery iQuery, string strAnswer);

        string FriendlyName { get; }
    }

    /// <summary>
    /// Applied at assembly level to name the validator type that the assembly provides, given as a
    /// type-name string.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly)]
	public class ISSPRValidatorTypeAttribute : System.Attribute
	{
		public readonly string TypeName;
		public ISSPRValidatorTypeAttribute(string typeName)
		{
			TypeName = typeName;
		}
	}
}
