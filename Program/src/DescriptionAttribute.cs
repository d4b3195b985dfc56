/*
 * Attribute that keeps the text given to its constructor in the public description field.
 */
using global::System;

public sealed class DescriptionAttribute : Attribute
{
    public string description;

    public DescriptionAttribute(string text)
    {
        description = text;
    }
}
