/*
 * Sealed internal class whose only member is a parameterless constructor.
 */
using Builder.Base.db;
using System.CodeDom;
using System.CodeDom.Compiler;

internal sealed class ViewHolderB
{
    public ViewHolderB()
    {
    }
}
