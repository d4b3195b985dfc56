/// <summary>
/// The kind of the columns of a table loaded through ITableImporter.LoadTable.
/// </summary>
public enum ColumnType
{
}
