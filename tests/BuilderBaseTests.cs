using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Builder.Base.db;
using Builder.Base.Def;
using Builder.Base.Logging;
using Builder.Base.Utils;
using Xunit;

[Collection("windows and appsettings.json")]
public class BuilderBaseTests
{
    static Pair Box(int x1, int y1, int x2, int y2)
    {
        var b = new Pair();
        b.xy1.x = x1; b.xy1.y = y1; b.xy2.x = x2; b.xy2.y = y2;
        return b;
    }

    static string Str(Pair b) => $"{b.xy1.x},{b.xy1.y},{b.xy2.x},{b.xy2.y}";

    static Point Pt(int x, int y) => new Point { x = x, y = y };

    static dbPath Path(System.Collections.ArrayList l, params int[] xy)
    {
        var p = dbPath.Create(l);
        for (int i = 0; i < xy.Length; i += 2)
        {
            var q = dbPoints.Create(p.lPoints);
            q.xy.x = xy[i]; q.xy.y = xy[i + 1];
        }
        return p;
    }

    static dbPin Pin(dbView v, string number, string name, int x, int y)
    {
        var p = dbPin.Create(v.lPin);
        p.pinNumber = number; p.pinName = name;
        p.origin.x = p.hotSpot.x = x; p.origin.y = p.hotSpot.y = y;
        return p;
    }

    static string Write(dbTop top)
    {
        string f = System.IO.Path.GetTempFileName();
        using (var w = new StreamWriter(f)) xml.writer_Top(w, top);
        string s = File.ReadAllText(f);
        File.Delete(f);
        return s;
    }

    static dbTop Read(string text)
    {
        var top = new dbTop();
        using (var r = new XmlTextReader(new StringReader(text)))
        {
            r.MoveToContent();
            xmlReader.reader_Top(r, top);
        }
        return top;
    }

    // Runs show(); a timer in its modal loop reads each MessageOutForm and presses its OK button.
    static string Dialogs(Action show)
    {
        string seen = "";
        using (var t = new Timer { Interval = 50 })
        {
            t.Tick += (s, e) =>
            {
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                    if (f is MessageOutForm && f.Visible)
                    {
                        seen += f.Text + ": " + f.Controls["msgText"].Text + (f.Controls["viewLogBtn"].Visible ? " [log]" : "");
                        ((Button)f.Controls["okBtn"]).PerformClick();
                    }
            };
            t.Start();
            show();
        }
        return seen;
    }

    [Fact]
    public void LibraryModelSurvivesXmlWriteAndRead()
    {
        var top = new dbTop();
        var lib = dbLibrary.Create(top.lLibrary, "Passives");
        lib.libraryType = LibraryType.PADSTACK;
        var part = dbPart.Create(lib.lPart, "R0603");
        part.Library = "Passives";
        var pack = dbPack.Create(lib.lPack, "RESC1608X55");
        pack.Description = "Chip resistor";
        pack.Category = "R&C \"thin\" <1%>";
        pack.Pin_Pitch = 15000;
        pack.origin.x = -250;
        var view = dbView.Create(pack.lView, "Footprint");
        view.bBox = Box(-12000, -5000, 12000, 5000);
        Pin(view, "1", "A", -7500, 0).rotation = 2;
        Pin(view, "2", "B", 7500, 0);
        var label = dbLabel.Create(view.lLabel);
        label.label = "R?";
        label.origin.x = 100; label.height = 1000; label.justify = Justify.CENTERCENTER;

        string text = Write(top);
        var back = Read(text);

        var lib2 = (dbLibrary)back.lLibrary[0];
        var pack2 = (dbPack)lib2.lPack[0];
        var view2 = (dbView)pack2.lView[0];
        var pin2 = (dbPin)view2.lPin[0];
        var label2 = (dbLabel)view2.lLabel[0];
        Assert.Equal(("Passives", LibraryType.PADSTACK, "R0603"), (lib2.name, lib2.libraryType, ((dbPart)lib2.lPart[0]).name));
        Assert.Equal(("Chip resistor", 15000, -250), (pack2.Description, pack2.Pin_Pitch, pack2.origin.x));
        Assert.Equal(("Footprint", "-12000,-5000,12000,5000", 2), (view2.name, Str(view2.bBox), view2.lPin.Count));
        Assert.Equal(("1", "A", -7500, 2), (pin2.pinNumber, pin2.pinName, pin2.origin.x, pin2.rotation));
        Assert.Equal(("R?", 100, 1000, Justify.CENTERCENTER), (label2.label, label2.origin.x, label2.height, label2.justify));
        Assert.Equal(pack.Category, pack2.Category);
        Assert.Equal(text, Write(back));

        // a pack saved on its own, under another name
        string f = System.IO.Path.GetTempFileName();
        using (var w = new StreamWriter(f)) db_save.saveForm(w, pack, null, "R&C 0603");
        var saved = dbPack.Create(new System.Collections.ArrayList(), "");
        using (var r = new XmlTextReader(f)) { r.MoveToContent(); xmlReader.reader_Pack(r, saved); }
        File.Delete(f);
        Assert.Equal(("R&C 0603", pack.Category), (saved.name, saved.Category));
    }

    [Fact]
    public void RunMessagesAreCountedAndSummarised()
    {
        MessageOut.initMessageFile();
        MessageOut.writeMessage(MessageOut.INFO, "start");
        MessageOut.writeMessage(MessageOut.WARNING, "pin 3 unnamed");
        MessageOut.writeMessage(MessageOut.ERROR, "pad missing");
        MessageOut.writeMessage(MessageOut.ERROR, "pad missing");
        MessageOut.writeMessage(7, "ignored");
        Assert.Equal((2, 1), (MessageOut.rtnErrorCount(), MessageOut.rtnWarningCount()));
        Assert.Equal("  start\nWarning:  pin 3 unnamed\nError:  pad missing\nError:  pad missing\n",
            MessageOut.GetLogText().Replace("\r", ""));
        Assert.Equal("Status: Completed with 2 Errors and 1 Warnings. [log]", Dialogs(MessageOutCB.report));

        MessageOut.resetMessageFile();
        Assert.Equal("", Dialogs(MessageOutCB.report) + MessageOut.GetLogText());
        Assert.Equal("Note: done", Dialogs(() => MessageOut.Show("done", "Note")));
        MessageOut.closeMessageFile();
        File.Delete(MessageOut.thisLogFile);
    }

    [Theory]
    [InlineData("-.25", Units.MM, -2500, "-0.2500")]
    [InlineData("1,05", Units.MM, 10500, "1.0500")]
    [InlineData("1", Units.MILS, 254, "1.0000")]
    [InlineData("2.5", Units.MILS, 635, "2.5000")]
    public void UnitTextConvertsToDbuAndBack(string text, int units, int dbu, string back)
    {
        Assert.Equal(dbu, Extract.UnitsToDBU(text, units));
        if (units == Units.MM) Assert.Equal(dbu, Extract.MMtoDBU(text));
        Assert.Equal(back, Extract.dbuToUnits(dbu, units));
    }

    [Fact]
    public void ViewBoundsCoverShapesLabelsAndPins()
    {
        var view = new dbView();
        var path = Path(view.lPath, -200, -100, 200, -100);
        dbRectangle.Create(view.lRectangle).bBox = Box(-150, -50, 150, 50);
        var label = dbLabel.Create(view.lLabel);
        label.label = "ABCDE"; label.height = 10; label.rotation = Rotation.R90;
        label.origin.x = label.origin.y = 100;
        Boundary.boundLabel(label, 0.6);
        Assert.Equal("90,100,100,130", Str(label.bBox));
        var pin = Pin(view, "1", "A", -300, 0);
        Path(pin.lPath, -300, 0, -200, 0);
        Boundary.boundView(view);
        Assert.Equal("-300,-100,200,130", Str(view.bBox));
        Assert.Equal("-300,0,-200,0", Str(pin.bBox));

        Assert.True(Extract.isPointInBox(200, 130, view.bBox));
        Assert.False(Extract.isPointInsideBox(200, 130, view.bBox));
        Assert.False(Extract.isPointInBox(201, 0, view.bBox));
        Assert.Same(path.lPoints[0], Extract.isPointOnPath(0, -100, path));
        Assert.NotNull(Extract.isPointOnPath(0, -90, path, 10));
        Assert.Null(Extract.isPointOnPath(0, -89, path, 10));
        Assert.Equal("-300,0,-300,0", Str(Util.rtnBoundingBoxPinsOrigin(view)));
        var c = Util.getBoxCoord(view.bBox, Justify.CENTERCENTER);
        Assert.Equal((-50, 15), (c.x, c.y));
    }

    // An empty box takes its first point as both corners, so it does not reach back to 0,0.
    [Fact]
    public void BoundBoxGrowsFromItsFirstPoint()
    {
        Pair a = new Pair(), b = new Pair();
        Extract.orBoundBox(a, -5, -5);
        Extract.orBoundBox(a, -1, -2);
        Extract.orBoundBox(b, Pt(-5, -5));
        Extract.orBoundBox(b, Pt(-1, -2));
        Assert.Equal(("-5,-5,-1,-2", "-5,-5,-1,-2"), (Str(a), Str(b)));
        int x1 = 10, y1 = 0, x2 = 0, y2 = -5;
        Extract.orderPair(ref x1, ref y1, ref x2, ref y2);
        Assert.Equal((0, -5, 10, 0), (x1, y1, x2, y2));
    }

    [Fact]
    public void ArcsPolygonsAndGeometry()
    {
        var center = new Point(); var angles = new Point(); var circle = new Pair(); var span = new Pair();
        Assert.True(arc.calculateArc(Pt(10, 0), Pt(0, 10), Pt(-10, 0), center, angles, circle, span));
        Assert.Equal(("0,0", "0,180", "-10,-10,10,10", "-10,0,10,10"),
            ($"{center.x},{center.y}", $"{angles.x},{angles.y}", Str(circle), Str(span)));
        Assert.False(arc.calculateArc(Pt(0, 0), Pt(1, 1), Pt(2, 2), center, angles, circle, span));
        arc.calculateArc(Pt(20, 0), Pt(10, 10), Pt(0, 0), center, angles, circle, span);
        Assert.Equal("10,0", $"{center.x},{center.y}");
        arc.calculateArc(Pt(0, 0), Pt(3, 0), Pt(0, 3), center, angles, circle, span);
        Assert.Equal("-1,-1,4,4", Str(circle));
        arc.calculateArc(Pt(0, 0), Pt(-3, 0), Pt(0, -3), center, angles, circle, span);
        Assert.Equal("-4,-4,1,1", Str(circle));

        var quarter = new dbArc { bBox = Box(-10, -10, 10, 10), startAngle = 0, stopAngle = 90 };
        int ax = 0, ay = 0, bx = 0, by = 0, cx = 0, cy = 0;
        arc.calculate3PointArc(quarter, ref ax, ref ay, ref bx, ref by, ref cx, ref cy);
        Assert.Equal((10, 0, 7, 7, 0, 10), (ax, ay, bx, by, cx, cy));

        var poly = new dbPolygon();
        var l = Path(new System.Collections.ArrayList(), 0, 0, 0, 0, 5, 0, 10, 0, 10, 10, 0, 10).lPoints;
        foreach (var q in l) poly.lPoints.Add(q);
        NormalizePolygon.normalize(poly);
        var pts = "";
        foreach (dbPoints q in poly.lPoints) pts += $"({q.xy.x},{q.xy.y})";
        Assert.Equal("(0,0)(10,0)(10,10)(0,10)(0,0)", pts);

        Assert.Equal(5, Mathematic.getHypotenusRightTriangle(3, 4));
        Assert.Equal(135, Mathematic.rtnSlopeDegrees(Pt(0, 0), Pt(-1, 1)), 6);
        var vertical = Path(new System.Collections.ArrayList(), 0, 0, 0, 5).lPoints;
        Assert.Equal(double.PositiveInfinity, Mathematic.rtnSlope((dbPoints)vertical[0], (dbPoints)vertical[1]));
        double x = 0, y = 0;
        Assert.True(Mathematic.doPathsCross(0, 0, 10, 10, 0, 10, 10, 0, ref x, ref y));
        Assert.Equal((5, 5), (Math.Round(x, 6), Math.Round(y, 6)));
        Assert.False(Mathematic.doPathsCross(0, 0, 4, 4, 0, 10, 10, 0));
        // vertical segments, first or second
        Assert.False(Mathematic.doPathsCross(0, 0, 0, 10, -5, 100, 5, 100));
        Assert.True(Mathematic.doPathsCross(0, 0, 10, 10, 5, 0, 5, 10));
        Assert.True(Mathematic.doPathsCross(0, 0, 10, 10, 5, 0, 5, 10, ref x, ref y));
        Assert.Equal((5, 5), (Math.Round(x, 6), Math.Round(y, 6)));
        Assert.True(Mathematic.doPathsCross(0, 0, 0, 10, -5, 5, 5, 5, ref x, ref y));
        Assert.Equal((0, 5), (Math.Round(x, 6), Math.Round(y, 6)));
    }

    // A point within delta of a side, horizontal or vertical, lies on it.
    [Fact]
    public void PointNearPolygonSideMatchesWithinDelta()
    {
        var square = Path(new System.Collections.ArrayList(), 0, 0, 100, 0, 100, 100, 0, 100, 0, 0);
        var poly = new dbPolygon();
        foreach (var q in square.lPoints) poly.lPoints.Add(q);
        int sx = 0, sy = 0;
        Assert.True(Extract.isPointBetweenPolygon(50, 1, poly, 5));
        Assert.True(Extract.isPointBetweenPath(50, 98, square, 5));
        Assert.True(Extract.isPointBetweenPolygonLine(50, 1, poly, 5, ref sx, ref sy));
        Assert.Equal((50, 0), (sx, sy));
    }

    [Fact]
    public void PinOriginBoxLeavesOutPinsOfType15Cells()
    {
        var view = new dbView();
        Pin(view, "1", "A", 1000, 1000).pCell = new dbView { viewType = 15 };
        Pin(view, "2", "B", 0, 0);
        Pin(view, "3", "C", 100, 0);
        Assert.Equal("0,0,100,0", Str(Util.rtnBoundingBoxPinsOrigin(view)));
    }

    // Points on the +y axis turn like any other point.
    [Theory]
    [InlineData(10, 0, 90, 0, 10)]
    [InlineData(0, 10, 90, -10, 0)]
    [InlineData(-10, 0, 90, 0, -10)]
    [InlineData(0, -10, 90, 10, 0)]
    public void TransformXYRotatesAboutOrigin(int x, int y, double deg, int rx, int ry)
    {
        int ox = 0, oy = 0;
        Mathematic.transformXY(x, y, deg, ref ox, ref oy);
        Assert.Equal((rx, ry), (ox, oy));
    }

    [Theory]
    [InlineData(ORIGIN.LOWER_LEFT, 0, -100, -50)]
    [InlineData(ORIGIN.CENTER, 0, -200, -200)]
    [InlineData(ORIGIN.FIRST_PIN, 10, -110, -200)]
    public void SetOriginViewMovesEverythingByTheAnchor(ORIGIN code, int xoff, int dx, int dy)
    {
        var view = new dbView { bBox = Box(300, 250, 100, 50), cBox = Box(120, 70, 280, 230) };
        var path = Path(view.lPath, 100, 50, 300, 50);
        var label = dbLabel.Create(view.lLabel);
        label.origin.x = 200; label.bBox = Box(200, 100, 230, 110);
        Pin(view, "2", "B", 300, 100);
        var pin = Pin(view, "1", "A", 100, 200);
        var layer = dbLayer.Create(view.lLayer, "courtyard_top");
        dbRectangle.Create(layer.lRectangle).bBox = Box(100, 50, 300, 250);

        Origin.setOriginView(view, xoff, 0, (int)code);

        Assert.Equal((dx, dy), (view.origin.x, view.origin.y));
        Assert.Equal(Str(Box(100 + dx, 50 + dy, 300 + dx, 250 + dy)), Str(view.bBox));
        Assert.Equal(Str(Box(120 + dx, 70 + dy, 280 + dx, 230 + dy)), Str(view.cBox));
        Assert.Equal((100 + dx, 50 + dy), (((dbPoints)path.lPoints[0]).xy.x, ((dbPoints)path.lPoints[0]).xy.y));
        Assert.Equal((200 + dx, Str(Box(200 + dx, 100 + dy, 230 + dx, 110 + dy))), (label.origin.x, Str(label.bBox)));
        Assert.Equal((100 + dx, 200 + dy, 200 + dy), (pin.origin.x, pin.origin.y, pin.hotSpot.y));
        Assert.Equal(Str(view.bBox), Str(((dbRectangle)layer.lRectangle[0]).bBox));

        var pack = new dbPack();
        layer.bBox = Box(0, 0, 100, 60);
        Origin.CalculateOriginToShapeCenter(view, pack);
        Assert.Equal((50, 30, "SHAPE_CENTER"), (pack.origin.x, pack.origin.y, pack.originType));
    }

    [Fact]
    public void FindLocatesPinsAndWires()
    {
        var view = new dbView();
        var bus = Pin(view, "1,2", "D[0:1]", 0, 0);
        bus.busName = "D"; bus.pinType = PinType.BUS;
        var member = dbPin.Create(bus.lPin);
        member.pinNumber = "9"; member.pinName = "D0";
        var child = dbView.Create(view.lView, "sub");
        var port = Pin(child, "5", "CLK", 0, 0);
        port.signalName = "clk";
        var wire = dbWire.Create(view.lWire, "N1");
        var tap = dbWire.Create(wire.lWire, "N1.a");
        wire.busName = "N"; wire.wireType = 4;

        Assert.Same(bus, Find.findPinOnViewByNumber(view, "2"));
        Assert.Same(member, Find.findPinOnViewByNumber(view, "9"));
        Assert.Same(port, Find.findPinOnViewByNumber(view, "5"));
        Assert.Same(member, Find.findPinOnViewByName(view, "D0"));
        Assert.Null(Find.findPinOnViewByName(view, "CLK"));
        Assert.Same(bus, Find.findBusPinByNameOnView(view, "D"));
        Assert.Same(port, Find.findPortByWireOnView(view, "clk"));
        Assert.Same(tap, Find.findWireOnView(view, "N1.a"));
        Assert.Same(wire, Find.findBusWireOnView(view, "N"));
        Assert.Null(Find.findWireOnView(null, "N1"));
    }

    [Theory]
    [InlineData("Justify", "UPPERRIGHT", Justify.UPPERRIGHT)]
    [InlineData("PadShape", "Round_Rectangle", PadShape.ROUNDED_RECTANGLE)]
    [InlineData("Rotation", "MXR90", Rotation.MXR90)]
    [InlineData("PinDirection", "Bidir", PinDirection.INPUTOUTPUT)]
    [InlineData("Units", "mils", Units.MILS)]
    [InlineData("Component", "PSON", Component.PSON)]
    public void CodeTablesMapNamesBothWays(string table, string name, int code)
    {
        var (toCode, toName) = table switch
        {
            "Justify" => (Justify.getCode(name), Justify.getCode(code)),
            "PadShape" => (PadShape.getCode(name), PadShape.getCode(code)),
            "Rotation" => (Rotation.getCode(name), Rotation.getCode(code)),
            "PinDirection" => (PinDirection.getCode(name), PinDirection.getCode(code)),
            "Units" => (Units.getCode(name), Units.getCode(code)),
            _ => (Component.getCode(name), Component.getCode(code)),
        };
        Assert.Equal((code, name), (toCode, toName));
    }
}
