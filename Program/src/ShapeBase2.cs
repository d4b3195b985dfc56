/*
 * Base for shapes that keep a label, geometry, a position starting at the origin, a size, path
 * records and a list of colour ports that is also indexed by name. Derived constructors run after
 * this one, so they may replace position and geometry, as ChamferElement does.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;


internal abstract partial class ShapeBase2
{
	protected string label;

	protected GeometryBase geometry;

	protected List<BasePathElement> records;

	protected PageExporter connection;

	protected List<ColorPalette3> ports;

	protected Dictionary<string, ColorPalette3> portsByName;

	protected Vector3D position;

	protected double size;

	protected List<PageExporter> connectionList;

	protected GeometryBase.ShapeKind style;

	/// <summary>
	/// Appends one solid element at (x, y), with its third coordinate from position.bto() and this
	/// shape's size; records exists once the constructor has run.
	/// </summary>
	internal virtual void DrawElement(string name, double x, double y, int index, ShapeBase shape) => records.Add(new SolidPathElement(name, new Vector3D(x, y, position.bto()), shape, size));

	protected double tolerance = 0.05;

	internal ShapeBase2(string name, double size, ColorPalette3 port)
	{
		this.label = name;
		this.position = new Vector3D(0.0, 0.0, 0.0);
		this.size = size;
		this.ports = new List<ColorPalette3>();
		this.portsByName = new Dictionary<string, ColorPalette3>();
		this.records = new List<BasePathElement>();
		// Every shape starts with two ports: index 0 is the given one and index 1 is silver.
		this.AddPort(port);
		this.AddPort(ColorPalette3.silver);
		this.connectionList = new List<PageExporter>();
	}

	/// <summary>
	/// Adds the port at the next index and under its colour name.
	/// </summary>
	internal void AddPort(ColorPalette3 port)
	{
		ports.Add(port);
		// The indexer overwrites rather than throws, so a second port with the same colour name
		// adds a second list entry but replaces the dictionary entry.
		portsByName[port.ColorName()] = port;
	}

	internal void AddPort(ColorPalette3.NamedColor color) => AddPort(new ColorPalette3(color));
}
