/*
 * Returns an enum value's display text, which is the first DescriptionAttribute on its field or
 * else the value's name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ALVIMEX.Framework.Extensions;

public static class EnumExtensions
{
    public static string GetDescription(this Enum value)
    {
        // Combined flags or undefined numbers match no field, so their ToString text is returned.
        FieldInfo? fieldInfo = value.GetType().GetField(value.ToString());

        if (fieldInfo != null)
        {
            DescriptionAttribute[]? attributes =
                (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length > 0)
                return attributes[0].Description;
        }

        return value.ToString();
    }
}
