/*
 * Holds static character sets, fifteen special characters and two quote characters, plus an escape
 * map, along with per-instance alias dictionaries that the constructor creates empty. hjo attaches
 * a StringRegistry to the instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;

internal sealed partial class TextFilter
{
    private Dictionary<int, char[]> EA_NameAlias;

    private Dictionary<int, char[]> EA_ALL_NameAlias;

    private StringRegistry TxtProgress;

    private int Length;

    private string[] EA_IValue = new string[0];

	internal TextFilter()
	{
		this.Initialize_EA_NameAlias();
	}

	internal static char[] SpecialChars = new char[]
	{
		'\\',
		'"',
		'!',
		'&',
		'@',
		'~',
		'\'',
		'^',
		'<',
		'>',
		'.',
		':',
		';',
		'{',
		'}'
	};

	internal static char[] QuoteChars = new char[]
	{
		'~',
		'"'
	};

	/// <summary>
	/// Has no initializer, so it stays null until other code sets it.
	/// </summary>
	internal static Dictionary<char, char> EscapeMap;

	private void Initialize_EA_NameAlias()
	{
		EA_NameAlias = new Dictionary<int, char[]>();
		EA_ALL_NameAlias = new Dictionary<int, char[]>();
	}

	internal void hjo(StringRegistry registry) => TxtProgress = registry;
}
