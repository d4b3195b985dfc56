/*
 * A BasePathElement that also keeps a fixed length given at construction.
 */
using Builder.Base.db;


internal sealed class WeightedRecord : BasePathElement
{
	private double fixedLength;

	internal WeightedRecord(string Name, Vector3D loc, OffsetPoint cnd, double initialY, double fixedLength) : base(Name, loc, cnd, initialY)
	{
		this.fixedLength = fixedLength;
	}
}
