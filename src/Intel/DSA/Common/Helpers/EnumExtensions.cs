/*
 * Reads a member's Description attribute through reflection, so display text can differ from the
 * code name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Intel.DSA.Common.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The member's Description text, else its name.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            string name = value.ToString();
            // GetField finds nothing for a value that has no single member, such as an undefined
            // number "5", so the name text is returned then.
            DescriptionAttribute description = value.GetType().GetField(name)?.GetCustomAttribute<DescriptionAttribute>();
            return description?.Description ?? name;
        }
    }
}
