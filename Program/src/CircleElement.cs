/// <summary>
/// Like ChamferElement, but passes 0.9 and false to ScaledPart; the gold pad sizes and z =
/// _pinPitch are used the same way.
/// </summary>
internal sealed class CircleElement : ShapeBase2
{
	internal CircleElement(string Name, ColorPalette3 diffPintype, double GoldPadWidth, double GoldPadHeight, double GoldLength, double _pinPitch) : base(Name, _pinPitch, diffPintype)
	{
		this.position = new Vector3D(0.0, 0.0, _pinPitch);
		this.geometry = new ScaledPart(diffPintype.ColorName(), this.position, GoldPadWidth, GoldPadHeight, GoldLength, 0.9, 0.01, false);
	}
}
