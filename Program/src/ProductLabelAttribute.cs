/*
 * Assembly-only attribute holding one label string set by its constructor.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
public sealed class ProductLabelAttribute : Attribute
{
    public string label;

    public ProductLabelAttribute(string text)
    {
        label = text;
    }
}
