/*
 * Exposes four public static references to forms and app events, null until assigned.
 */
using System.Windows.Forms;

using Builder.Base.db;
using Builder.Base;


internal sealed class SharedServices
{
	public static OptionsForm2 Commands;

	public static AppEvents Events;

	public static MainForm2 State;

	public static MainGridForm Logger;
}
