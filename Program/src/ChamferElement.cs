/// <summary>
/// Puts the shape at z = _pinPitch, with ScaledPart geometry named for the colour and sized by the
/// three pad measures.
/// </summary>
internal class ChamferElement : ShapeBase2
{
	internal ChamferElement(string Name, ColorPalette3 _diffPintype, double _pad_width, double _pad_height, double _pad_length, double _pinPitch) : base(Name, _pinPitch, _diffPintype)
	{
		this.position = new Vector3D(0.0, 0.0, _pinPitch);
		this.geometry = new ScaledPart(_diffPintype.ColorName(), this.position, _pad_width, _pad_height, _pad_length, 0.8, 0.01, true);
	}
}
