using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PELVARA.Core.IO.BXL;
using PELVARA.Core.IO.Scanner;
using PELVARA.Core.IO.XLR;
using PELVARA.Core.Models;
using PELVARA.Core.Models.Enums;
using PELVARA.Core.Models.Shapes;
using Xunit;

public class PelvaraCoreTests
{
    // A pad stack, a pattern, a symbol and a component that uses both.
    const string Xlr =
@"TextStyles : 1
    TextStyle ""H1"" (FontWidth 10) (FontHeight 50.5) (FontCharWidth 30)
PadStacks : 1
    PadStack ""P1"" (HoleDiam 0) (HoleWidth 0) (Surface True) (Plated False)
        Shapes : 1
        PadShape ""Rectangle"" (Width 0.5) (Height 1.25) (PadType 0) (Layer TOP)
    EndPadStack
Patterns : 1
    Pattern ""PAT1""
        OriginPoint (0, 0)
        Data : 2
            Pad (Number 1) (PinName ""1"") (PadStyle ""P1"") (OriginalPadStyle ""P1"") (Origin 0.5, 0) (OriginalPinNumber 1)
            Line (Layer TOP_SILKSCREEN) (Origin -1, -1) (EndPoint 1, -1) (Width 0.1)
        EndData
    EndPattern
Symbols : 1
    Symbol ""SYM1""
        Data : 2
            Pin (PinNum 1) (Origin 0, 0) (PinLength 300) (Rotate 180)
                PinDes ""1"" (1, 1) (TextStyleRef ""H1"") (Justify CENTER)
                PinName ""A"" (2, 2) (TextStyleRef ""H1"") (Justify LEFT)
            Line (Layer TOP) (Origin 0, 0) (EndPoint 0, 100) (Width 1)
        EndData
    EndSymbol
Components : 1
    Component ""COMP1""
        PatternName ""PAT1""
        CompPins : 1
            CompPin 1 ""A"" (PartNum 1) (SymPinNum 1) (PinType Input)
        EndCompPins
        AttachedSymbols : 1
            AttachedSymbol (PartNum 1) (AltType Normal) (SymbolName ""SYM1"")
        EndAttachedSymbols
        PinMap : 1
            PadNum 1 (CompPinRef ""1"")
        EndPinMap
    EndComponent
AttachedFiles : 0
";

    static Library Read(string text)
    {
        var lib = new Library();
        new XLRReader(new StringBuilderScanner(new StringBuilder(text)), lib).Read();
        return lib;
    }

    static string Write(Library lib)
    {
        var w = new XLRWriter();
        w.Write(lib);
        return w.Output.ToString();
    }

    [Fact]
    public void BxlFileIsReadIntoLibrary()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bxl");
        File.WriteAllBytes(path, new BXLWriter().Write(new StringBuilder(Xlr)));
        try
        {
            var comp = Library.ReadFromBXL(path).Components["COMP1"];
            var pad = comp.ReferencedPattern.Pads.Single();
            var pin = comp.AttachedSymbols.Single().ReferencedSymbol.Pins.Single();
            Assert.Equal(new[] { "P1", "1", "A", "H1" },
                new[] { pad.PadStyle.Name, pad.PinName, pin.Name.Name, pin.Name.TextStyleRef.Name });
            Assert.Equal(1.25f, pad.PadStyle.PadShapes.Single().Height);
            Assert.Equal(300, pin.PinLength);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void XlrWrittenBackGivesSameText()
    {
        var first = Write(Read(Xlr));
        Assert.Contains("PadShape \"RECTANGLE\" (Width 0.5) (Height 1.25) (PadType 0) (Layer TOP)", first);
        Assert.Contains("PinName \"A\" (2, 2) (TextStyleRef \"H1\") (Justify LEFT)", first);
        Assert.Equal(first, Write(Read(first)));
    }

    // The decoder stops at the length in the header, not at the end of the bytes.
    [Fact]
    public void BxlWrittenIsReadBackWhole()
    {
        var text = Xlr + "# \u00b5\u00ff\r\n";
        Assert.Equal(text, new BXLReader().Read(new BXLWriter().Write(new StringBuilder(text))).ToString());
        // a character past the 8-bit table is written as '?'
        Assert.Equal("R 10?", new BXLReader().Read(new BXLWriter().Write(new StringBuilder("R 10\u03a9"))).ToString());
    }

    // Files use '.' for decimals whatever the culture of the machine that reads them.
    [Fact]
    public void XlrNumbersIgnoreCurrentCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            var shape = Read(Xlr).PadStacks["P1"].PadShapes.Single();
            Assert.Equal(new[] { 0.5f, 1.25f }, new[] { shape.Width, shape.Height });
            var poly = (Polygon)Read("Symbol \"S\"\n Data : 1\n  Poly (Layer TOP) (Width 1) (1.5, 2) (3, 4)\n EndData\nEndSymbol\n").Symbols["S"].ShapeObjects.Single();
            Assert.Equal("1.5,2 3,4", string.Join(" ", poly.Points.Select(p => FormattableString.Invariant($"{p.X},{p.Y}"))));
        }
        finally { CultureInfo.CurrentCulture = culture; }
    }

    [Fact]
    public void XlrRelatedFilesAreWrittenAndReadBackEach()
    {
        var lib = Read(Xlr);
        foreach (var name in new[] { "a.pdf", "b.pdf" })
            lib.Components["COMP1"].RelatedFiles.Add(new RelatedFile { FileName = name, FileType = "Datasheet" });
        var files = Read(Write(lib)).Components["COMP1"].RelatedFiles;
        Assert.Equal("a.pdf Datasheet, b.pdf Datasheet", string.Join(", ", files.Select(f => f.FileName + " " + f.FileType)));
    }

    // A file scanned from disk is read to its last line.
    [Fact]
    public void XlrFileIsReadToItsLastLine()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlr");
        File.WriteAllText(path, "TextStyles : 2\r\n    TextStyle \"A\" (FontHeight 50)\r\n    TextStyle \"B\" (FontHeight 60)\r\n");
        try
        {
            var lib = new Library();
            using (var scanner = BaseScanner.Create(path)) new XLRReader(scanner, lib).Read();
            Assert.Equal(new[] { 50.0, 60.0 }, new[] { "A", "B" }.Select(n => lib.TextStyles[n].FontHeight));
        }
        finally { File.Delete(path); }
        Assert.Single(Read("Symbol \"S\"\n Data : 0\n EndData\nEndSymbol").Symbols); // and text to its last keyword
    }

    [Theory]
    [InlineData("Symbols : 1\n    Sym \"S\"\n", "Invalid type string")]
    [InlineData("Symbol \"S\"\n Data : 1\n  Pin (PinNum 1)\n  PinName \"A\" (2, 2)\n EndData\nEndSymbol\n", "Invalid Pin Specification")]
    [InlineData("Component \"C\"\n AttachedSymbol (PartNum 1)\nEndComponent\n", "missing SymbolName")]
    public void XlrReaderRejectsMalformedRecords(string text, string message)
    {
        Assert.Contains(message, Assert.ThrowsAny<Exception>(() => Read(text)).Message);
    }

    [Theory]
    [InlineData("top_silkscreen", "TOP_SILKSCREEN")]
    [InlineData("SIGNAL_1", "GENERIC")]
    [InlineData(null, "GENERIC")]
    public void LayerTypeFromStringFallsBackToGeneric(string name, string expected)
    {
        Assert.Equal(expected, LayerType.FromString(name).Name);
    }
}
