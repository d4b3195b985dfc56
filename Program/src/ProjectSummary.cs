/*
 * Declares an empty public sealed class with no fields or methods.
 */
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;

public sealed class ProjectSummary
{
}
