internal sealed partial class PlacedBox : ShapeBase
{
	private double x1;

	private double y1;

	private double x2;

	private double y2;

	private double wid;

	/// <summary>
	/// Values are assigned through the setters rather than straight to the fields, so any checks or
	/// side effects in the setters also apply during construction.
	/// </summary>
	internal PlacedBox(double x1, double y1, double x2, double y2, double wid)
	{
		this.SetX1(x1);
		this.SetY1(y1);
		this.SetX2(x2);
		this.SetY2(y2);
		this.SetWidth(wid);
	}
}
