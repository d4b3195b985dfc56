/*
 * Stores three names and three flags, then picks one of three looked-up status strings, with
 * convert taking priority over add or overwrite.
 */
using Builder.Base;

public sealed class ValidationResult
{
	public static string DefaultStatus = StringLookup.lho(-537334941);

	public string Label;

	public string Tag;

	public string Note;

	public bool IsRequired;

	public bool IsOptional;

	public bool IsLocked;

	public string Status;

	internal ValidationResult(string glName, string libName, string symName, bool convert, bool add, bool overwrite)
	{
		this.Label = glName;
		this.Tag = libName;
		this.Note = symName;
		this.IsRequired = convert;
		this.IsOptional = add;
		this.IsLocked = overwrite;
		// Example: convert false, add true and overwrite false skips this branch and takes the
		// second status.
		if (this.IsRequired)
		{
			this.Status = StringLookup.lho(-537334855);
			return;
		}
		if (overwrite || add)
		{
			this.Status = StringLookup.lho(-537334975);
			return;
		}
		this.Status = StringLookup.lho(-537334959);
	}
}
