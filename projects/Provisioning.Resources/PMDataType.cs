/*
 * Kinds of setting value; RegistryEntry maps DefType text here, defaulting to Unknown.
 */
using System;

namespace Dorvinor.Provisioning.Resources
{
    public enum PMDataType
    {
        Bool,
        Enum,
        Int,
        Password,
        String,
        Background,
        Color, 
        Font, 
        Image,
        Unknown
    }
}
