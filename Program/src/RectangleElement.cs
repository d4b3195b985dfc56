/// <summary>
/// Models a rounded rectangle with width gateInterval, height portInterval and corner radius
/// endInterval, and also keeps four further intervals and a sync flag. The area drops the corner
/// bits that quarter circles leave empty, and the perimeter trades eight radii of straight edge for
/// one circle: with 10, 4 and 1 that gives 40 − 0.86 ≈ 39.14 and 28 − 8 + 6.28 ≈ 26.28.
/// </summary>
internal sealed class RectangleElement : GeometryBase
{
	private double gateInterval;

	private double portInterval;

	private double termInterval;

	private double endInterval;

	private double busInterval;

	private double groupInterval;

	private bool syncG2B;

	internal RectangleElement(string Name, Vector3D glOffset, double gateInterval, double portInterval, double termInterval, double endInterval, double busInterval, double groupInterval, bool bus_Sync_Gate) : base(Name, glOffset)
	{
		this.gateInterval = gateInterval;
		this.portInterval = portInterval;
		this.termInterval = termInterval;
		this.endInterval = endInterval;
		this.busInterval = busInterval;
		this.groupInterval = groupInterval;
		this.syncG2B = bus_Sync_Gate;
	}

	/// <summary>
	/// A gateInterval by portInterval rectangle whose corners are rounded by endInterval.
	/// </summary>
	internal override double GetArea() => (gateInterval * portInterval) - ((4.0 - System.Math.PI) * endInterval * endInterval);
	internal override double GetPerimeter() => (2.0 * (gateInterval + portInterval)) - (8.0 * endInterval) + (2.0 * System.Math.PI * endInterval);
	internal override double GetWidth() => gateInterval;
	internal override double GetHeight() => portInterval;
	internal override Vector3D[] GetVertices() => Corners(gateInterval, portInterval);
}
