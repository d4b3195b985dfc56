/*
 * Collects the options for handling one project file: the host, the document's project data, the
 * caller's number and folder strings, and the file's base name, with overwriting on by default. A
 * static table lists five file names, three looked up through StringLookup and two given
 * literally.
 */
using System.IO;
using Builder.Base.db;

internal sealed class ProjectFileInfo
{
    private PartWrapper oInfo;

	private ProjectHost frmEAoption;

	private string typeOption;

	private bool hideOption;

	internal bool IsReady;

	private bool overwriteOption;

	private bool removalOption;

	private string sOriginalSymbolName;

	private string librarianNum;

	private string constAttribute;

	private bool ulDataFlag;

	private string DefaultKDatName = string.Empty;

	internal ProjectFileInfo(ProjectHost frmEAoption, ProjectDocument part_info, string librarianNum, string ulDataFolder)
	{
		this.overwriteOption = true;
		this.DefaultKDatName = string.Empty;

		this.oInfo = part_info.projectData;
		this.frmEAoption = frmEAoption;
		this.typeOption = string.Empty;
		this.librarianNum = librarianNum;
		this.constAttribute = ulDataFolder;
		// Drops the folder and the extension, so a path of lib/ABC.sym gives ABC.
		this.sOriginalSymbolName = Path.GetFileNameWithoutExtension(part_info.GetFilePath());
	}

	private static string BaseExtension = StringLookup.lho(-537337339);

	public static string ProjectExtension = "Kdef18.dat";

	public static string SettingsExtension = StringLookup.lho(-537336892);

	public static string LayoutExtension = StringLookup.lho(-537336860);

	public static string BackupExtension = "Kdef27.dat";

	/// <summary>
	/// Static initializers run in textual order, so this array must stay below the five fields it
	/// reads, or it would capture nulls.
	/// </summary>
	private static string[] _kDatStringArray = new string[]
	{
		BaseExtension,
		ProjectExtension,
		SettingsExtension,
		LayoutExtension,
		BackupExtension
	};
}
