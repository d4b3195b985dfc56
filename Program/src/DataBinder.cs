/*
 * Keeps a cut stack, a table and a group list; the constructor stores the given switchable, then
 * disables and hides it at once.
 */
using System.Collections;
using System.Data;
using Builder.Base.db;

public sealed class DataBinder
{
    private Stack cutStack = new Stack();

	private DataTable dt;

    private ISwitchable earthPins;

	private ArrayList itsPinGroup;

	public DataBinder(ISwitchable asymInfo)
	{
		this.earthPins = asymInfo;
        asymInfo.SetEnabled(false);
        asymInfo.SetVisible(false);
	}
}
