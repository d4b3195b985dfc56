using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;


internal sealed class ResultFormatter
{
}
