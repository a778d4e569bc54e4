using System;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// Represents a registry data type
    /// </summary>
    public enum RegistryType
    {
        /// <summary>
        /// Anything but String is written as an integer DWORD.
        /// </summary>
        Dword,
        String,
        Unknown
    }
}
