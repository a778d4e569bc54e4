using System;

namespace Dorvinor.Provisioning.Resources
{
    /// <summary>
    /// Maps a setting's type name from the definition XML to PMDataType, matching without regard to
    /// case.
    /// </summary>
    public class PMDataTypeHelper
    {
        /// <summary>
        /// Convert a string to a PMDataType enumeration.
        /// </summary>
        /// <param name="type">The string representation.</param>
        /// <returns>The PMDataType enumeration</returns>
        public static PMDataType StringToEnum(string type)
        {
            // A null type throws here. "enum" is matched, as in RegistryEntry.SetDefType.
            if (type.ToLower() == "bool")
                return PMDataType.Bool;
            else if (type.ToLower() == "int")
                return PMDataType.Int;
            else if (type.ToLower() == "password")
                return PMDataType.Password;
            else if (type.ToLower() == "string")
                return PMDataType.String;
            else if (type.ToLower() == "background")
                return PMDataType.Background;
            else if (type.ToLower() == "color")
                return PMDataType.Color;
            else if (type.ToLower() == "font")
                return PMDataType.Font;
            else if (type.ToLower() == "image")
                return PMDataType.Image;
            else if (type.ToLower() == "enum")
                return PMDataType.Enum;

            // Any unrecognised name, including an empty string, yields Unknown rather than an
            // error.
            return PMDataType.Unknown;
        }
    }
}
