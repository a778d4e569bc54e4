/*
 * Keys for the parameter dictionary given to enrollment and reset sessions.
 */
namespace Dorvinor.vgoSSR.Connectors
{
    public enum InitialParameters
    {
        Username,
        Password,
        Locale
    }
}
