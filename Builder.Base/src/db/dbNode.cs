/*
 * A connection node record that ties instance, reference designator, signal, port, pin and block
 * names to a pin direction, with an optional alternate node reference. Nodes have no name, so
 * Create always appends and there is no lookup. Move and Delete act on this exact object.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
	public class dbNode
	{
		public int mask;
		public String instName;
		public String refDesg;
		public String signalName;
		public String portName;
		public String pinName;
		public String pinNumber;
		public String blockName;
		public int pinDirection;
		public Object pAltNode;

		public void Attach(ArrayList lNode)
		{
			lNode.Add(this);
		}

		/// <summary>
		/// All strings start as "", and pAltNode stays null.
		/// </summary>
		public static dbNode Create(ArrayList lNode)
		{
			dbNode dbnode = new dbNode();
			
			dbnode.mask = 0;
			dbnode.instName = "";
			dbnode.refDesg = "";
			dbnode.signalName = "";
			dbnode.portName = "";
			dbnode.pinName = "";
			dbnode.pinNumber = "";
			dbnode.blockName = "";
			dbnode.pinDirection = 0;
			lNode.Add(dbnode);
			return dbnode;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbNode dbnode = (dbNode)from[i];
				if (this == dbnode)
				{
					from.Remove(dbnode);
					to.Add(dbnode);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbNode dbnode = (dbNode)from[i];
				if (this == dbnode)
				{
					from.Remove(dbnode);
					break;
				}
			}
		}
	}
}
