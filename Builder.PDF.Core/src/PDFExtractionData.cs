using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Builder.Base;
using Builder.Base.Logging;
using Builder.Base.Utils;

namespace Builder.PDF.Core
{
    /// <summary>
    /// Holds one extraction from a PDF page in a working table plus a map of negated cells,
    /// reshapes it for page rotation, and merges it into the caller's table on export.
    /// </summary>
    public class PDFExtractionData
    {
        public const string PIN_GRPNAME = "PDF_PinGroup";
        public const string CELLS_TO_NEGATE = "CellsToNegate";

        public int BgaSectionStartRow;
        public int BgaSectionStartCol;
        public int BgaSectionTotalRowCount;
        public int BgaSectionTotalColCount;

        //data saved & passed along from pdf extraction UI to parent UI
        //which will pass along data to client side.
        private DataTable extractedTable; //store the extracted data temporarily
        /// <summary>
        /// Keyed by column index, each value lists the row indices negated in that column; a row
        /// can appear twice if marked twice.
        /// </summary>
        private Dictionary<int, List<int>> negateDict = new Dictionary<int, List<int>>(); //save if there are cells need to be marked negate.
        private bool hasPinGroup = false; //flag result pdf extract table has PIN group or not.
        private string pinGroupValue = string.Empty;

        [System.ComponentModel.DefaultValue(ExtractionType.TABLE)]
        //extraction type
        public ExtractionType ExtractionType { get; private set; }

        //page name being extracted
        public string Page { get; private set; }

        //mapping of BGA quadrant to DataTable
        private Dictionary<BGAQuadrant, DataTable> quadrantTableMap = new Dictionary<BGAQuadrant, DataTable>();

        private string pdfFilePath = string.Empty;

        /// <summary>
        /// While true, the next exportTo wipes the caller's table before merging, so the first
        /// extraction replaces rather than appends.
        /// </summary>
        private bool firstExtract = false;//signal if this is first extraction from a pdf file, true when new pdf file has been load, reset to false after the first extract

        private int pageRot;

        #region Table management methods

        //
        // Metadata 
        // Datatable extended property "CELLS_TO_NEGATE" which is a dictionary( int col, List of int rows) 
        //

        public void initialize(DataTable dataTable)
        {
            // The caller's table is kept by reference, so every later clear, rotate or column
            // rebuild changes that same object.
            extractedTable = dataTable;
            foreach (BGAQuadrant quandrant in Enum.GetValues(typeof(BGAQuadrant)))
            {
                // Each quadrant gets its own empty table carrying an empty negation map under
                // CELLS_TO_NEGATE.
                quadrantTableMap[quandrant] = new DataTable();
                quadrantTableMap[quandrant].ExtendedProperties.Add(CELLS_TO_NEGATE, new Dictionary<int, List<int>>()); 
            }

            firstExtract = true;
            // Section positions are 1-based; appendSectionTo subtracts one before indexing.
            BgaSectionStartRow = 1;
            BgaSectionStartCol = 1;

            Page = String.Empty;
        }

        public void ChangePdfExtractionType(ExtractionType type)
        {
            ExtractionType = type;
        }

        public void Clear()
        {
            extractedTable.Clear();
        }

        #region Get Methods

        private void markExtractedTableEditable(bool flag)
        {
            extractedTable.DefaultView.AllowNew = flag;
            extractedTable.DefaultView.AllowEdit = flag;
            extractedTable.DefaultView.AllowDelete = flag;
        }

        //confirm a cell is negated or not.
        public bool isCellNegated(int row, int col)
        {
            return negateDict.ContainsKey(col) && negateDict[col].Contains(row);
        }

        // Used during the rotation process to create a new DataTable with flipped rows and columns.
        // Ensures that negated cell states are preserved in the transposed structure.
        public DataTable FlipRowsAndColumns()
        {
            // With no rows, nothing is transposed and the negation map stays as it is.
            if (!hasData())
                return extractedTable;

            DataTable newTable = new DataTable();
            Dictionary<int, List<int>> newNegateDict = new Dictionary<int, List<int>>();

            //setup new table columns
            for (int i = 0; i < extractedTable.Rows.Count; i++)
                newTable.Columns.Add(i.ToString());

            DataRow newRow = null;

            for (int c = 0; c < extractedTable.Columns.Count; c++)
            {
                // Cells are written through NewRow so each value is converted to the new column's
                // type.
                newRow = newTable.NewRow(); //use new row to preserve table cell data type to use the chars auto conversion
                for (int r = 0; r < extractedTable.Rows.Count; r++)
                {
                    newRow[r] = extractedTable.Rows[r][c];
                    // Preserve Negation: If the source cell (r, c) was marked as negated, 
                    // mark it as negated in the new table at its transposed location (c, r).
                    if (isCellNegated(r, c))
                        markCellAsNegated(newNegateDict, c, r);
                }
                newTable.Rows.Add(newRow);
            }

            // The map is swapped only after all cells are read, because isCellNegated still reads
            // the old map inside the loop.
            negateDict = newNegateDict;
            // Contents are copied into the existing table instead of replacing the reference, so
            // holders of extractedTable see the result.
            updateExtractedTable(newTable);
            markExtractedTableEditable(false);
            return extractedTable;
        }

        private void updateExtractedTable(DataTable newTable)
        {
            // Rows are cleared before columns are removed, and every new column is added untyped,
            // so earlier column types are lost.
            extractedTable.Clear();

            //recreate columns
            for (int i = extractedTable.Columns.Count - 1; i >= 0; i--)
                extractedTable.Columns.RemoveAt(i);

            foreach (DataColumn col in newTable.Columns)
                extractedTable.Columns.Add(col.ColumnName);

            // Copy data
            DataRow newRow = null;

            for (int r = 0; r < newTable.Rows.Count; r++)
            {
                newRow = extractedTable.NewRow();
                for (int c = 0; c < newTable.Columns.Count; c++)
                    newRow[c] = newTable.Rows[r][c];

                extractedTable.Rows.Add(newRow);
            }
        }

        public DataTable MirrorColumns()
        {
            if (!hasData())
                return extractedTable;

            int colCnt = extractedTable.Columns.Count;

            DataTable newTable = new DataTable();
            Dictionary<int, List<int>> newNegateDict = new Dictionary<int, List<int>>();

            //create columns for this new table
            for (int c = 0; c < colCnt; c++)
            {
                newTable.Columns.Add(Convert.ToString(c));
            }

            // Create rows
            DataRow newRow = null;
            for (int r = 0; r < extractedTable.Rows.Count; r++)
            {
                newRow = newTable.NewRow();
                for (int c = 0; c < colCnt; c++)
                {
                    // The index in the *original* table is calculated by reversing the new position.
                    int originalColIndex = colCnt - (c + 1); //col count -1 because of index zero based, -c because the mirror structure
                    newRow[c] = extractedTable.Rows[r][originalColIndex];

                    // Negation Preservation: If the original cell was negated, mark the new cell as negated.
                    if (isCellNegated(r, originalColIndex))
                        markCellAsNegated(newNegateDict, r, c);
                }
                newTable.Rows.Add(newRow);
            }

            negateDict = newNegateDict;
            updateExtractedTable(newTable);
            markExtractedTableEditable(false);
            return extractedTable;
        }

        private void markCellAsNegated(Dictionary<int, List<int>> negateDict, int row, int col)
        {
            // Verify the column index exists as a key. If not, initialize a new list.
            if (!negateDict.ContainsKey(col))
                negateDict[col] = new List<int>();

            // Add the row index to the list for this column.
            negateDict[col].Add(row);
        }


        #endregion Get Methods


        // Data exist method used to indicate something is extracted
        public bool hasData()
        {
            // Columns with no rows still count as no data.
            return extractedTable.Rows.Count > 0;
        }

        // Validate whether data has alphanumeric characters.
        // Does not take into account empty rows
        public bool hasContent()
        {
            for (int r = 0; r < extractedTable.Rows.Count; r++)
            {
                for (int c = 0; c < extractedTable.Columns.Count; c++)
                {
                    // Only string cells count; DBNull and other types are skipped.
                    string val = extractedTable.Rows[r][c] as string;
                    if (val != null && val.Length > 0)
                        return true;
                }
            }
            return false;
        }

        private void cleanTable(DataTable table)
        {
            table.Clear();

            // Remove all columns (Rows are removed because the table is cleared)
            for (int i = table.Columns.Count - 1; i >= 0; i--)
                table.Columns.RemoveAt(i);

            // Without this a stale negation map from a previous extraction would remain on the
            // table.
            table.ExtendedProperties.Remove(CELLS_TO_NEGATE);
        }

        private void resetData()
        {
            // Editing is turned back on because rotation leaves the view read-only.
            markExtractedTableEditable(true);
            cleanTable(extractedTable);
            negateDict.Clear();
            hasPinGroup = false;
            pinGroupValue = string.Empty;
        }

        //Extraction End Point for other panels
        public bool shouldResetColumnHeaders()
        {
            return firstExtract;
        }


        /************ These are methods are called directly by PDFExtractor at the core.Run method to build table ***************/


        #region Arrange And Manipulate Data Methods

        #region non-Bga area

        public void Initialize(string pageName, int pageRot, int colCnt, bool addPinGroup = false)
        {
            Page = pageName;
            this.pageRot = pageRot;
            resetData();

            // When a pin group column is added it sits at index 0, moving every data column up by
            // one.
            if (addPinGroup)
            {
                hasPinGroup = true;
                extractedTable.Columns.Add(new DataColumn(PIN_GRPNAME, Type.GetType("System.String")));
            }
            for (int c = 0; c < colCnt; c++)
                extractedTable.Columns.Add(new DataColumn(c.ToString(), Type.GetType("System.String")));
        }

        public DataRow AddRow()
        {
            DataRow newRow = extractedTable.NewRow();
            extractedTable.Rows.Add(newRow);

            // Each new row starts with the most recent group name, so a group set once carries
            // down every later row.
            if (hasPinGroup)
                newRow[0] = pinGroupValue;

            return newRow;
        }

        public void AddColumnData(DataRow row, int col, string value, bool negated)
        {
            row[col] = value;

            // The row must already be in the table, since IndexOf returns -1 for a detached row.
            if (negated)
                markCellAsNegated(negateDict, extractedTable.Rows.IndexOf(row), col);
        }

        public bool HasPinGroup()
        {
            return hasPinGroup;
        }

        public void SetPinGroup(string groupValue)
        {
            pinGroupValue = groupValue;
        }
        #endregion

        // ExportTo signifies the end of all data extraction. The extracted data is then consolidated
        public void exportTo(DataTable table)
        {
            // cleanTable also drops the caller's negation map, so the merge steps below create a
            // fresh one.
            if (firstExtract)
            {
                cleanTable(table); //clean up previous save data
                firstExtract = false;
            }

            switch (ExtractionType)
            {
                case ExtractionType.TABLE:
                case ExtractionType.BOUNDARY:
                    appendTableData(table);
                    break;
                case ExtractionType.BGA:
                    copyTo(table);
                    break;
                case ExtractionType.BGA_QUADRANT:
                    appendSectionTo(table);
                    break;
                default:
                    Log.Debug("Unknown extraction type {0}", ExtractionType);
                    break;
            }
        }

        /// <summary>
        /// The caller's table then holds its own copy of the negation dictionary, which a later
        /// reset of this object leaves alone.
        /// </summary>
        public void copyTo(DataTable newTable)
        {
            cleanTable(newTable);

            //copy columns - headers are the same!
            foreach (DataColumn col in extractedTable.Columns)
                newTable.Columns.Add(col.ColumnName, col.DataType);

            //copy rows
            foreach (DataRow row in extractedTable.Rows)
                newTable.Rows.Add(row.ItemArray);

            //need to copy to negate list
            newTable.ExtendedProperties.Add(CELLS_TO_NEGATE, negateDict.ToDictionary(e => e.Key, e => new List<int>(e.Value)));

        }

        public bool ValidateBGASectionStartingRow(int startRow)
        {
            // With a start row of 3 and 4 extracted rows, the section ends at row 6, which must
            // not exceed BgaSectionTotalRowCount.
            int endRow = startRow + extractedTable.Rows.Count - 1;
            return endRow <= BgaSectionTotalRowCount;
        }

        public bool ValidateBGASectionStartingCol(int startCol)
        {
            int endCol = startCol + extractedTable.Columns.Count - 1;
            return endCol <= BgaSectionTotalColCount;
        }

        private void appendSectionTo(DataTable toTable)
        {
            int totalRow = BgaSectionStartRow;
            int totalCol = BgaSectionStartCol;
            int toRowCnt = toTable.Rows.Count;
            int toColCnt = toTable.Columns.Count;

            //fill the table to the specify length
            if (BgaSectionTotalRowCount > toRowCnt)
            {
                int diff = BgaSectionTotalRowCount - toRowCnt;
                for (int r = 0; r < diff; r++)
                    toTable.Rows.Add();
            }
            else if (BgaSectionTotalRowCount < toRowCnt)
            {
                int diff = toRowCnt - BgaSectionTotalRowCount;
                for (int r = 0; r < diff; r++)
                    toTable.Rows.RemoveAt(toTable.Rows.Count - 1);
            }

            if (BgaSectionTotalColCount > toColCnt)
            {
                int diff = BgaSectionTotalColCount - toColCnt;
                for (int c = 0; c < diff; c++)
                {
                    // New columns are named by their index, so existing columns keep their names.
                    string colName = (toColCnt + c).ToString() ?? "";
                    toTable.Columns.Add(colName, typeof(string));
                }
            }
            else if (BgaSectionTotalColCount < toColCnt)
            {
                int diff = toColCnt - BgaSectionTotalColCount;
                for (int c = 0; c < diff; c++)
                {
                    toTable.Columns.RemoveAt(toTable.Columns.Count - 1);
                }
            }

            // The target's negation map is created if missing so later sections add to it instead
            // of replacing it.
            Dictionary<int, List<int>>? toNegateDict = toTable.ExtendedProperties[CELLS_TO_NEGATE] as Dictionary<int, List<int>>;
            if (toNegateDict == null)
            {
                toNegateDict = new Dictionary<int, List<int>>();
                toTable.ExtendedProperties.Add(CELLS_TO_NEGATE, toNegateDict);
            }

            // Converts the 1-based section start to a 0-based index into the full array.
            int row = totalRow - 1; //row starting index to BGA array module
            for (int r = 0; r < extractedTable.Rows.Count; r++, row++)
            {
                int col = totalCol - 1; //column starting index to BGA array
                for (int c = 0; c < extractedTable.Columns.Count; c++, col++)
                {
                    toTable.Rows[row][col] = extractedTable.Rows[r][c];

                    if (isCellNegated(r, c))
                        markCellAsNegated(toNegateDict, row, col);
                }
            }
        }


        public void appendTableData(DataTable toTable)
        {
            // An empty target gets a pin group column plus 20 data columns; since ImportRow matches
            // columns by name, any column of this extraction that the target lacks is added too.
            if (toTable.Columns.Count == 0)
            {
                toTable.Columns.Add(PIN_GRPNAME);
                for (int c = 0; c < 20; c++)
                    toTable.Columns.Add(c.ToString());
            }
            foreach (DataColumn col in extractedTable.Columns)
                if (!toTable.Columns.Contains(col.ColumnName))
                    toTable.Columns.Add(col.ColumnName);

            int prevRowCnt = toTable.Rows.Count;
            // Read before importing, so it is the group of the last row from earlier extractions.
            string pinGroup = getLastPinGroup(toTable);

            foreach (DataRow row in extractedTable.Rows)
                toTable.ImportRow(row);

            // Rows at the start of this extraction with no group inherit the previous group until
            // the first row that has one.
            if (pinGroup.Length > 0)
                copyPrevPinGroup(toTable, pinGroup, prevRowCnt);

            Dictionary<int, List<int>>? toNegateDict = toTable.ExtendedProperties[CELLS_TO_NEGATE] as Dictionary<int, List<int>>;
            if (toNegateDict == null)
            {
                toNegateDict = new Dictionary<int, List<int>>();
                toTable.ExtendedProperties.Add(CELLS_TO_NEGATE, toNegateDict);
            }

            foreach (int col in negateDict.Keys)
            {
                // Without its own pin group column, this table's column c lands at c + 1 in the
                // target, because the target's column 0 is the pin group.
                int dataTableCol = hasPinGroup ? col : col + 1; //array is zero based
                if (!toNegateDict.ContainsKey(dataTableCol))
                    toNegateDict[dataTableCol] = new List<int>();

                // Row indices are shifted past the rows the target held before this extraction.
                toNegateDict[dataTableCol].AddRange(negateDict[col].Select(r => r + prevRowCnt));

            }

        }

        /* Extract helper method */
        public bool isBGA()
        {
            return (ExtractionType == ExtractionType.BGA || ExtractionType == ExtractionType.BGA_QUADRANT);
        }
        private string getLastPinGroup(DataTable table)
        {
            string group = String.Empty;
            int lastRow = table.Rows.Count - 1;
            if (lastRow >= 0)
            {
                object val = table.Rows[lastRow][PIN_GRPNAME];

                // Empty strings and DBNull leave the result empty, so no group is carried forward.
                if (val != null && val.GetType() == typeof(string))
                    if (((String)val).Length > 0)
                        group = val as string;
            }
            return group;
        }

        private void copyPrevPinGroup(DataTable table, string groupName, int startingRow)
        {
            for (int r = startingRow; r < table.Rows.Count; r++)
            {
                object val = table.Rows[r][PIN_GRPNAME];

                if ((val != null && val != DBNull.Value) && ((String)val).Length > 0)
                {
                    // Stops at the first row with its own group, since that group then applies
                    // from that row on.
                    return;
                }
                else
                {
                    table.Rows[r][PIN_GRPNAME] = groupName;
                }
            }
        }

        //Extraction end point
        public bool shouldShowBGASectionForm()
        {
            return (ExtractionType == ExtractionType.BGA_QUADRANT);
        }

        //Rotate end point
        public int GetColumnsInExtractedTable()
        {
            return extractedTable.Columns.Count;
        }

        //Rotate end point
        public int GetRowsInExtractedTable()
        {
            return extractedTable.Rows.Count;
        }

        #endregion

        //Rotate:setup the table rotate direction
        public void RotateTable()
        {
            if (!hasData())
                return;

            // Other rotation values leave the table unchanged.
            switch (this.pageRot)
            {
                //row and columns are not swapped, one must make sure negation is handled properly in whatever data structure one is using
                case ((int)Drawing.ImageRotate.RIGHT): //rotate right 90
                    // Transposing and then mirroring columns turns the page data a quarter turn;
                    // the order matters, since the two steps do not commute.
                    FlipRowsAndColumns();
                    MirrorColumns();
                    break;
                case ((int)Drawing.ImageRotate.TOP2BOTTOM): //rotate flip left right
                    MirrorColumns();
                    break;
                case ((int)Drawing.ImageRotate.LEFT): //rotate right 270
                    // For the 270 case the same steps run in the reverse order to turn the
                    // opposite way.
                    MirrorColumns(); //flip up down
                    FlipRowsAndColumns(); //flip rows and columns
                    break;
            }
        }

        #endregion
    }
}
