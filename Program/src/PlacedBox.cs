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

	private void SetX1(double value) => x1 = value;
	private void SetY1(double value) => y1 = value;
	private void SetX2(double value) => x2 = value;
	private void SetY2(double value) => y2 = value;
	private void SetWidth(double value) => wid = value;

	/// <summary>
	/// The length from (x1, y1) to (x2, y2); the width is the secondary measure.
	/// </summary>
	internal override double GetPrimaryMeasure() => System.Math.Sqrt(((x2 - x1) * (x2 - x1)) + ((y2 - y1) * (y2 - y1)));

	internal override double GetSecondaryMeasure() => wid;
}
