using System.Collections.Generic;
using System.Data;
using System.Linq;
using Builder.Base.db;
using Builder.PDF.Core;
using Xunit;

public class PdfCoreTests
{
    static void Line(dbView page, int x1, int y1, int x2, int y2)
    {
        var path = dbPath.Create(page.lPath);
        var p = dbPoints.Create(path.lPoints);
        p.xy.x = x1; p.xy.y = y1;
        p = dbPoints.Create(path.lPoints);
        p.xy.x = x2; p.xy.y = y2;
    }

    static void Label(dbView page, string text, int cx, int cy)
    {
        var l = dbLabel.Create(page.lLabel);
        l.label = text;
        l.bBox.xy1.x = cx - 10; l.bBox.xy1.y = cy - 5;
        l.bBox.xy2.x = cx + 10; l.bBox.xy2.y = cy + 5;
    }

    // Cells as "a b|c d", one row a '|', and the negated cells as "row,col".
    static string Cells(DataTable t, int from = 0) =>
        string.Join("|", t.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Skip(from)).Trim()));

    static string Negated(Dictionary<int, List<int>> d) =>
        string.Join(" ", d.SelectMany(kv => kv.Value.Select(r => r + "," + kv.Key)).OrderBy(s => s));

    [Fact]
    public void PageOfLinesAndLabelsBecomesTable()
    {
        // Two rows and two columns between y 100..300 and x 0..200; "VCC" is struck through.
        var page = new dbView();
        foreach (var y in new[] { 300, 200, 100 }) Line(page, 0, y, 200, y);
        foreach (var x in new[] { 200, 0, 100 }) Line(page, x, 100, x, 300);
        Line(page, 135, 250, 165, 250);
        Label(page, "PIN", 50, 250); Label(page, "VCC", 150, 250);
        Label(page, "1", 50, 150); Label(page, "GND", 150, 150);

        Extraction.autoTable(page, -10, 50, 210, 350);
        Template.makeTable(page);

        var table = (dbTable)page.lTable[0];
        var data = new PDFExtractionData();
        data.initialize(new DataTable());
        data.Initialize("p1", 0, 2);
        foreach (dbLine line in table.lLine)
        {
            var row = data.AddRow();
            for (var c = 0; c < line.lSlot.Count; c++)
            {
                var slot = (dbSlot)line.lSlot[c];
                data.AddColumnData(row, c, string.Join(" ", slot.lWord.Cast<dbWord>().Select(w => w.value)), slot.negated == 1);
            }
        }
        var result = new DataTable();
        data.exportTo(result);

        Assert.Equal("PIN VCC|1 GND", Cells(result, 1));
        Assert.Equal("0,2", Negated((Dictionary<int, List<int>>)result.ExtendedProperties[PDFExtractionData.CELLS_TO_NEGATE]));
    }

    // Rows "a b" and "c d" with "d" struck through, as the page rotation and columns give them.
    static PDFExtractionData Data(int rot, DataTable t)
    {
        var data = new PDFExtractionData();
        data.initialize(t);
        data.Initialize("p1", rot, 2);
        foreach (var cells in new[] { "a b", "c d" })
        {
            var row = data.AddRow();
            var v = cells.Split(' ');
            data.AddColumnData(row, 0, v[0], false);
            data.AddColumnData(row, 1, v[1], v[1] == "d");
        }
        return data;
    }

    [Theory]
    [InlineData(ExtractionType.TABLE, 2, "a b|c d|a b|c d", "1,2 3,2")]
    [InlineData(ExtractionType.BGA, 1, "a b|c d", "1,1")]
    [InlineData(ExtractionType.BGA_QUADRANT, 1, "a b|c d", "1,1")]
    public void ExportPutsCellsAndStrikesInPlace(ExtractionType type, int exports, string cells, string negated)
    {
        var data = Data(0, new DataTable());
        data.ChangePdfExtractionType(type);
        data.BgaSectionTotalRowCount = data.BgaSectionTotalColCount = 2;
        var result = new DataTable();
        for (var i = 0; i < exports; i++) data.exportTo(result);

        Assert.Equal(cells, Cells(result, type == ExtractionType.TABLE ? 1 : 0));
        Assert.Equal(negated, Negated((Dictionary<int, List<int>>)result.ExtendedProperties[PDFExtractionData.CELLS_TO_NEGATE]));
        // the next extraction leaves the exported strikes alone
        data.Initialize("p2", 0, 2);
        Assert.Equal(negated, Negated((Dictionary<int, List<int>>)result.ExtendedProperties[PDFExtractionData.CELLS_TO_NEGATE]));
    }

    // A table wider than the target's first 20 data columns keeps every column.
    [Fact]
    public void WideTableKeepsEveryColumn()
    {
        var data = new PDFExtractionData();
        data.initialize(new DataTable());
        data.Initialize("p1", 0, 22);
        var row = data.AddRow();
        for (var c = 0; c < 22; c++) data.AddColumnData(row, c, "c" + c, c == 21);
        var result = new DataTable();
        data.exportTo(result);

        Assert.Equal(string.Join(" ", Enumerable.Range(0, 22).Select(c => "c" + c)), Cells(result, 1));
        Assert.Equal("0,22", Negated((Dictionary<int, List<int>>)result.ExtendedProperties[PDFExtractionData.CELLS_TO_NEGATE]));
    }

    [Theory]
    [InlineData(Drawing.ImageRotate.NONE, "a b|c d", 1, 1)]
    [InlineData(Drawing.ImageRotate.RIGHT, "c a|d b", 1, 0)]
    [InlineData(Drawing.ImageRotate.TOP2BOTTOM, "b a|d c", 1, 0)]
    [InlineData(Drawing.ImageRotate.LEFT, "b d|a c", 0, 1)]
    public void RotateTableTurnsCellsAndStrikes(Drawing.ImageRotate rot, string cells, int row, int col)
    {
        var table = new DataTable();
        var data = Data((int)rot, table);
        data.RotateTable();

        Assert.Equal(cells, Cells(table));
        Assert.True(data.isCellNegated(row, col));
        Assert.Equal(1, Enumerable.Range(0, 4).Count(i => data.isCellNegated(i / 2, i % 2)));
    }
}
