using System;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// Flags describing how a registry entry is handled.
    /// </summary>
    [Flags]
    public enum RegistryFlags
    {
        None = 0,
        Hidden = 1,
        NonPersistent = 2,
        MustExist = 4
    }
}
