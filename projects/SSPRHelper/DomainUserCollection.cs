/*
 * Name-indexed collection of DomainUser objects that admits no duplicates.
 */
namespace SSPRHelper
{
    public class DomainUserCollection : BaseDomainObjectCollection<DomainUser>
    {

    }
}
