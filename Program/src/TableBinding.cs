/*
 * Stores the data table and string registry passed in, without checking either for null.
 */
using System.Data;

internal sealed class TableBinding
{
    private DataTable table;
    private StringRegistry registry;

    internal TableBinding(DataTable dataTable, StringRegistry stringRegistry)
    {
        table = dataTable;
        registry = stringRegistry;
    }
}
