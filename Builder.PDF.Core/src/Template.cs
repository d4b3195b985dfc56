/*
 * Turns the cut lines of a page's first table into rows and cells and fills those cells with the
 * page's text labels. manageCuts puts the cuts in a fixed order, moves stray horizontal cuts
 * aside, merges cuts that share a coordinate and resets the table box to the cuts' extent. Every
 * other method calls it first and relies on that order. optimize and optimizeVertical then shift
 * cuts that run through a label and delete cuts with no label between them and the next. makeTable
 * builds the cells through makeThisTable and then flags cells whose words have a suitable path
 * nearby. Every method works only on lTable[0], lHCut[0] and lVCut[0].
 */
using System;
using Builder.Base.db;
using Builder.Base.Logging;
using Builder.Base.Utils;

namespace Builder.PDF.Core;

public enum ExtractionType
{
	TABLE,
	BGA,
	BGA_QUADRANT,
	BOUNDARY
}

public enum BGAQuadrant
{
	FIRST,
	SECOND,
	THIRD,
	FOURTH
}

/// <summary>
/// Static helpers only. Nothing is stored here, and every method changes the db objects it is
/// given.
/// </summary>
public class Template
{
	/// <summary>
	/// Changes both cut lists and the table in place. Each path is read as point 0 (start) and
	/// point 1 (end). Vertical cuts end up in ascending x and horizontal cuts in descending y, and
	/// later passes compare only neighbours in that order.
	/// </summary>
	public static void manageCuts(dbTable pTable, dbHCut pHCut, dbVCut pVCut)
	{
		try
		{
			MessageOut.writeDebug(".. manageCuts");
			MessageOut.writeDebug(".. Sort the vertical cut lines");
			// Bubble sort of the vertical cuts by the x of their first point, ascending. The outer
			// loop repeats until a full pass makes no swap.
			var flag = true;
			while (flag)
			{
				flag = false;
				for (var i = 0; i < pVCut.lPath.Count - 1; i++)
				{
					var dbPath = (dbPath)pVCut.lPath[i];
					var dbPath2 = (dbPath)pVCut.lPath[i + 1];
					var dbPoints = (dbPoints)dbPath.lPoints[0];
					var dbPoints2 = (dbPoints)dbPath2.lPoints[0];
					if (dbPoints.xy.x > dbPoints2.xy.x)
					{
						pVCut.lPath[i] = dbPath2;
						pVCut.lPath[i + 1] = dbPath;
						flag = true;
					}
				}
			}

			MessageOut.writeDebug(".. Sort the horizontal cut lines");
			// The horizontal cuts are sorted the opposite way, by the y of their first point,
			// descending. The first entry is the cut with the largest y.
			flag = true;
			while (flag)
			{
				flag = false;
				for (var j = 0; j < pHCut.lPath.Count - 1; j++)
				{
					var dbPath3 = (dbPath)pHCut.lPath[j];
					var dbPath4 = (dbPath)pHCut.lPath[j + 1];
					var dbPoints3 = (dbPoints)dbPath3.lPoints[0];
					var dbPoints4 = (dbPoints)dbPath4.lPoints[0];
					if (dbPoints3.xy.y < dbPoints4.xy.y)
					{
						pHCut.lPath[j] = dbPath4;
						pHCut.lPath[j + 1] = dbPath3;
						flag = true;
					}
				}
			}

			MessageOut.writeDebug(".. Remove the false cut lines");
			// A horizontal cut whose start lies right of one vertical cut and whose end lies left
			// of the next one never reaches either vertical cut. It is moved out to the table's
			// path list. With fewer than two vertical cuts nothing is moved.
			var k = 0;
			while (k < pHCut.lPath.Count)
			{
				var dbPath5 = (dbPath)pHCut.lPath[k];
				var dbPoints5 = (dbPoints)dbPath5.lPoints[0];
				var dbPoints6 = (dbPoints)dbPath5.lPoints[1];
				var flag2 = false;
				for (var l = 0; l < pVCut.lPath.Count - 1; l++)
				{
					var dbPath6 = (dbPath)pVCut.lPath[l];
					var dbPath7 = (dbPath)pVCut.lPath[l + 1];
					var dbPoints7 = (dbPoints)dbPath6.lPoints[0];
					var dbPoints8 = (dbPoints)dbPath7.lPoints[0];
					// Only the local pair is swapped, so that dbPoints7 is the left cut and
					// dbPoints8 the right one. The list itself is not touched.
					if (dbPoints7.xy.x > dbPoints8.xy.x)
					{
						var dbPoints9 = dbPoints7;
						dbPoints7 = dbPoints8;
						dbPoints8 = dbPoints9;
					}

					if (dbPoints5.xy.x > dbPoints7.xy.x && dbPoints6.xy.x < dbPoints8.xy.x)
					{
						flag2 = true;
						break;
					}
				}

				if (flag2)
				{
					// After a move, scanning starts again from index 0, because removing a cut
					// shifts every later index down.
					dbPath5.Move(pHCut.lPath, pTable.lPath);
					k = 0;
				}
				else
				{
					k++;
				}
			}

			MessageOut.writeDebug(".. Remove duplicate horizontal vectors");
			// Two neighbouring cuts with exactly equal y are merged into the second one. For
			// example, at y=100 the cuts [10,50] and [30,80] become the single cut [10,80], and
			// the first cut is deleted.
			k = 0;
			while (k < pHCut.lPath.Count - 1)
			{
				var dbPath8 = (dbPath)pHCut.lPath[k];
				var dbPath9 = (dbPath)pHCut.lPath[k + 1];
				var dbPoints10 = (dbPoints)dbPath8.lPoints[0];
				var dbPoints11 = (dbPoints)dbPath9.lPoints[0];
				if (dbPoints10.xy.y == dbPoints11.xy.y)
				{
					if (dbPoints10.xy.x < dbPoints11.xy.x)
					{
						dbPoints11.xy.x = dbPoints10.xy.x;
					}

					dbPoints10 = (dbPoints)dbPath8.lPoints[1];
					dbPoints11 = (dbPoints)dbPath9.lPoints[1];
					if (dbPoints10.xy.x > dbPoints11.xy.x)
					{
						dbPoints11.xy.x = dbPoints10.xy.x;
					}

					// k is not advanced after the delete, so the merged cut is next compared with
					// the cut that follows it.
					dbPath8.Delete(pHCut.lPath);
				}
				else
				{
					k++;
				}
			}

			MessageOut.writeDebug(".. Remove duplicate vertical vectors");
			k = 0;
			// Same merge for vertical cuts that share an exact x. The result keeps the smaller
			// start y and the larger end y.
			while (k < pVCut.lPath.Count - 1)
			{
				var dbPath10 = (dbPath)pVCut.lPath[k];
				var dbPath11 = (dbPath)pVCut.lPath[k + 1];
				var dbPoints12 = (dbPoints)dbPath10.lPoints[0];
				var dbPoints13 = (dbPoints)dbPath11.lPoints[0];
				if (dbPoints12.xy.x == dbPoints13.xy.x)
				{
					if (dbPoints12.xy.y < dbPoints13.xy.y)
					{
						dbPoints13.xy.y = dbPoints12.xy.y;
					}

					dbPoints12 = (dbPoints)dbPath10.lPoints[1];
					dbPoints13 = (dbPoints)dbPath11.lPoints[1];
					if (dbPoints12.xy.y > dbPoints13.xy.y)
					{
						dbPoints13.xy.y = dbPoints12.xy.y;
					}

					dbPath10.Delete(pVCut.lPath);
				}
				else
				{
					k++;
				}
			}

			MessageOut.writeDebug(".. Bound the vectors within a table");
			// The table box is first collapsed to its own centre and then grown only as far as the
			// cuts reach. For example, a box (0,0)-(200,100) becomes the point (100,50), and a
			// horizontal cut from x=20 to x=180 then sets the x range to 20..180. With no cuts the
			// box stays a single point.
			var num = (pTable.bBox.xy2.x - pTable.bBox.xy1.x) / 2 + pTable.bBox.xy1.x;
			var num2 = (pTable.bBox.xy2.y - pTable.bBox.xy1.y) / 2 + pTable.bBox.xy1.y;
			pTable.bBox.xy1.x = num;
			pTable.bBox.xy2.x = num;
			pTable.bBox.xy1.y = num2;
			pTable.bBox.xy2.y = num2;
			for (var m = 0; m < pHCut.lPath.Count; m++)
			{
				var dbPath12 = (dbPath)pHCut.lPath[m];
				var dbPoints14 = (dbPoints)dbPath12.lPoints[0];
				var dbPoints15 = (dbPoints)dbPath12.lPoints[1];
				if (dbPoints14.xy.x < pTable.bBox.xy1.x)
				{
					pTable.bBox.xy1.x = dbPoints14.xy.x;
				}

				if (dbPoints15.xy.x > pTable.bBox.xy2.x)
				{
					pTable.bBox.xy2.x = dbPoints15.xy.x;
				}
			}

			// The y extent comes only from the vertical cuts, just as the x extent came only from
			// the horizontal cuts.
			for (var n = 0; n < pVCut.lPath.Count; n++)
			{
				var dbPath13 = (dbPath)pVCut.lPath[n];
				var dbPoints16 = (dbPoints)dbPath13.lPoints[0];
				var dbPoints17 = (dbPoints)dbPath13.lPoints[1];
				if (dbPoints16.xy.y < pTable.bBox.xy1.y)
				{
					pTable.bBox.xy1.y = dbPoints16.xy.y;
				}

				if (dbPoints17.xy.y > pTable.bBox.xy2.y)
				{
					pTable.bBox.xy2.y = dbPoints17.xy.y;
				}
			}

			MessageOut.writeDebug(".. Done manageCuts");
		}
		catch
		{
			// Any exception, such as a path with fewer than two points, is logged at level 2 and
			// swallowed. Steps that already ran stay applied.
			MessageOut.writeMessage(2, ".. Exception occurred in manageCuts");
		}
	}

	public static void optimizeVertical( )
	{
		// Passes null, which the overload below returns on at once, so this call changes nothing.
		optimizeVertical( null );
	}

	/// <summary>
	/// Moves vertical cuts off the label centres they cross, then deletes the left cut of any
	/// column that holds no label centre. manageCuts must run first so that neighbouring entries
	/// are neighbouring columns.
	/// </summary>
	public static void optimizeVertical( dbView pPage )
	{
		var pair = new Pair( );
		var pair2 = new Pair( );
		if (pPage == null)
		{
			return;
		}

		if (pPage.lTable.Count == 0)
		{
			return;
		}

		var dbTable  = (dbTable)pPage.lTable[0];
		var dbHCut   = (dbHCut)dbTable.lHCut[0];
		var dbVCut   = (dbVCut)dbTable.lVCut[0];
		manageCuts( dbTable,  dbHCut, dbVCut );
		for (var i = 0; i < dbVCut.lPath.Count - 1; i++)
		{
			var dbPath = (dbPath)dbVCut.lPath[i];
			var dbPath2 = (dbPath)dbVCut.lPath[i + 1];
			var dbPoints = (dbPoints)dbPath.lPoints[0];
			var dbPoints2 = (dbPoints)dbPath.lPoints[1];
			var dbPoints3 = (dbPoints)dbPath2.lPoints[0];
			var dbPoints4 = (dbPoints)dbPath2.lPoints[1];
			// The shift step q is a quarter of the gap to the next cut. For example, cuts at x=100
			// and x=140 give q=10, so the test band around the first cut is x 90..110.
			var num = Math.Abs(dbPoints.xy.x - dbPoints3.xy.x);
			var num2 = num / 4;
			pair.xy1.x = dbPoints.xy.x - num2;
			pair.xy2.x = dbPoints.xy.x + num2;
			pair.xy1.y = dbPoints.xy.y;
			pair.xy2.y = dbPoints2.xy.y;
			for (var j = 0; j < pPage.lLabel.Count; j++)
			{
				var dbLabel = (dbLabel)pPage.lLabel[j];
				var num3 = (dbLabel.bBox.xy2.x - dbLabel.bBox.xy1.x) / 2 + dbLabel.bBox.xy1.x;
				var num4 = (dbLabel.bBox.xy2.y - dbLabel.bBox.xy1.y) / 2 + dbLabel.bBox.xy1.y;
				var flag = Extract.isPointInBox(num3, num4, pair);
				if (!flag)
				{
					continue;
				}

				// pair2 is the strip from x-2q to x-q, just left of the band. A label whose centre
				// lies there is left where it is; any other label centre in the band makes the cut
				// move.
				pair2.xy1.x = dbPoints.xy.x - num2 - num2;
				pair2.xy2.x = dbPoints2.xy.x - num2;
				pair2.xy1.y = dbPoints.xy.y;
				pair2.xy2.y = dbPoints2.xy.y;
				var flag2 = Extract.isPointInBox(num3, num4, pair2);
				if (!flag2)
				{
					// The cut moves by q away from the label centre. In the example, a centre at
					// x=95 gives 100-95>0, so both points of the cut move to x=110.
					var num5 = dbPoints.xy.x - num3;
					if (num5 > 0)
					{
						dbPoints.xy.x += num2;
						dbPoints2.xy.x = dbPoints.xy.x;
					}
					else
					{
						dbPoints.xy.x -= num2;
						dbPoints2.xy.x = dbPoints.xy.x;
					}

					// At most one shift is made per cut, decided by the first matching label in
					// list order.
					break;
				}
			}
		}

		// Each column is tested with a box from cut k to cut k+1, spanning cut k's y range. If no
		// label centre falls inside, cut k is deleted and its column joins the next one. The last
		// cut is never deleted.
		var k = 0;
		while (k < dbVCut.lPath.Count - 1)
		{
			var dbPath3  = (dbPath)dbVCut.lPath[k];
			var dbPath4  = (dbPath)dbVCut.lPath[k + 1];
			var dbPoints5  = (dbPoints)dbPath3.lPoints[0];
			var dbPoints6  = (dbPoints)dbPath3.lPoints[1];
			var dbPoints7  = (dbPoints)dbPath4.lPoints[0];
			var dbPoints8  = (dbPoints)dbPath4.lPoints[1];
			pair.xy1.x = dbPoints5.xy.x;
			pair.xy2.x = dbPoints7.xy.x;
			pair.xy1.y = dbPoints5.xy.y;
			pair.xy2.y = dbPoints6.xy.y;
			var num6 = 0;
			for (var l = 0; l < pPage.lLabel.Count; l++)
			{
				var dbLabel2 = (dbLabel)pPage.lLabel[l];
				var num7 = (dbLabel2.bBox.xy2.x - dbLabel2.bBox.xy1.x) / 2 + dbLabel2.bBox.xy1.x;
				var num8 = (dbLabel2.bBox.xy2.y - dbLabel2.bBox.xy1.y) / 2 + dbLabel2.bBox.xy1.y;
				var flag3 = Extract.isPointInBox(num7, num8, pair);
				if (flag3)
				{
					num6++;
					break;
				}
			}

			if (num6 == 0)
			{
				dbPath3.Delete(dbVCut.lPath);
				// Scanning restarts at 0 because the delete shifts the indices.
				k = 0;
			}
			else
			{
				k++;
			}
		}
	}

	public static void optimize( )
	{
		// Passes null, which the overload below returns on at once.
		optimize( null );
	}

	/// <summary>
	/// Does the same as optimizeVertical, but for the horizontal cuts, which are in descending y
	/// order. Cuts that cross label centres are shifted up or down, and rows with no label centre
	/// lose their upper cut.
	/// </summary>
	public static void optimize( dbView pPage )
	{
		var pair = new Pair( );
		var pair2 = new Pair( );
		if (pPage == null)
		{
			return;
		}

		if (pPage.lTable.Count == 0)
		{
			return;
		}

		var dbTable = (dbTable)pPage.lTable[0];
		Log.Info( "Begin Table Optimization" );
		var dbHCut  = (dbHCut)dbTable.lHCut[0];
		var dbVCut  = (dbVCut)dbTable.lVCut[0];
		manageCuts( dbTable,  dbHCut, dbVCut );
		for (var i = 0; i < dbHCut.lPath.Count - 1; i++)
		{
			var dbPath = (dbPath)dbHCut.lPath[i];
			var dbPath2 = (dbPath)dbHCut.lPath[i + 1];
			var dbPoints = (dbPoints)dbPath.lPoints[0];
			var dbPoints2 = (dbPoints)dbPath.lPoints[1];
			var dbPoints3 = (dbPoints)dbPath2.lPoints[0];
			var dbPoints4 = (dbPoints)dbPath2.lPoints[1];
			// The step is a quarter of the y gap to the next cut. For example, cuts at y=200 and
			// y=160 give a step of 10 and a band of y 190..210.
			var num = Math.Abs(dbPoints.xy.y - dbPoints3.xy.y);
			var num2 = num / 4;
			pair.xy1.x = dbPoints.xy.x;
			pair.xy2.x = dbPoints2.xy.x;
			pair.xy1.y = dbPoints.xy.y - num2;
			pair.xy2.y = dbPoints.xy.y + num2;
			for (var j = 0; j < pPage.lLabel.Count; j++)
			{
				var dbLabel = (dbLabel)pPage.lLabel[j];
				var num3 = (dbLabel.bBox.xy2.x - dbLabel.bBox.xy1.x) / 2 + dbLabel.bBox.xy1.x;
				var num4 = (dbLabel.bBox.xy2.y - dbLabel.bBox.xy1.y) / 2 + dbLabel.bBox.xy1.y;
				var flag = Extract.isPointInBox(num3, num4, pair);
				if (!flag)
				{
					continue;
				}

				pair2.xy1.x = dbPoints.xy.x;
				pair2.xy2.x = dbPoints2.xy.x;
				// pair2 is the strip from y-2q to y-q, just below the cut. A label centre in it
				// leaves the cut unmoved.
				pair2.xy1.y = dbPoints.xy.y - num2 - num2;
				pair2.xy2.y = dbPoints.xy.y - num2;
				var flag2 = Extract.isPointInBox(num3, num4, pair2);
				if (!flag2)
				{
					// If the cut lies above the label centre it moves up by q, otherwise down by
					// q. Both end points are kept at the same y.
					var num5 = dbPoints.xy.y - num4;
					if (num5 > 0)
					{
						dbPoints.xy.y += num2;
						dbPoints2.xy.y = dbPoints.xy.y;
					}
					else
					{
						dbPoints.xy.y -= num2;
						dbPoints2.xy.y = dbPoints.xy.y;
					}

					break;
				}
			}
		}

		var k = 0;
		while (k < dbHCut.lPath.Count - 1)
		{
			var dbPath3  = (dbPath)dbHCut.lPath[k];
			var dbPath4  = (dbPath)dbHCut.lPath[k + 1];
			var dbPoints5  = (dbPoints)dbPath3.lPoints[0];
			var dbPoints6  = (dbPoints)dbPath3.lPoints[1];
			var dbPoints7  = (dbPoints)dbPath4.lPoints[0];
			var dbPoints8  = (dbPoints)dbPath4.lPoints[1];
			pair.xy1.x = dbPoints5.xy.x;
			pair.xy2.x = dbPoints6.xy.x;
			pair.xy1.y = dbPoints5.xy.y;
			// The row box runs from cut k down to cut k+1. If it holds no label centre, cut k is
			// deleted and the scan restarts.
			pair.xy2.y = dbPoints7.xy.y;
			var num6 = 0;
			for (var l = 0; l < pPage.lLabel.Count; l++)
			{
				var dbLabel2 = (dbLabel)pPage.lLabel[l];
				var num7 = (dbLabel2.bBox.xy2.x - dbLabel2.bBox.xy1.x) / 2 + dbLabel2.bBox.xy1.x;
				var num8 = (dbLabel2.bBox.xy2.y - dbLabel2.bBox.xy1.y) / 2 + dbLabel2.bBox.xy1.y;
				var flag3 = Extract.isPointInBox(num7, num8, pair);
				if (flag3)
				{
					num6++;
					break;
				}
			}

			if (num6 == 0)
			{
				dbPath3.Delete(dbHCut.lPath);
				k = 0;
			}
			else
			{
				k++;
			}
		}
	}

	/// <summary>
	/// Rebuilds the table's rows and cells from scratch, then fills them and sets their marks.
	/// </summary>
	private static void makeThisTable(dbView pPage, dbTable pTable, dbHCut pHCut, dbVCut pVCut)
	{
		manageCuts(pTable, pHCut, pVCut);
		// Existing rows are removed one at a time from index 0 until the list is empty.
		while (pTable.lLine.Count > 0)
		{
			var dbLine = (dbLine)pTable.lLine[0];
			dbLine.Delete(pTable.lLine);
		}

		// One row is made per pair of neighbouring horizontal cuts, and one cell per pair of
		// neighbouring vertical cuts. For example, 3 horizontal and 4 vertical cuts give 2 rows of
		// 3 cells each.
		for (var i = 0; i < pHCut.lPath.Count - 1; i++)
		{
			var dbLine2 = dbLine.Create(pTable.lLine);
			for (var j = 0; j < pVCut.lPath.Count - 1; j++)
			{
				var dbPath = (dbPath)pHCut.lPath[i];
				var dbPath2 = (dbPath)pHCut.lPath[i + 1];
				var dbPath3 = (dbPath)pVCut.lPath[j];
				var dbPath4 = (dbPath)pVCut.lPath[j + 1];
				var dbPoints = (dbPoints)dbPath.lPoints[0];
				var dbPoints2 = (dbPoints)dbPath2.lPoints[0];
				var dbPoints3 = (dbPoints)dbPath3.lPoints[0];
				var dbPoints4 = (dbPoints)dbPath4.lPoints[0];
				var dbSlot = Builder.Base.db.dbSlot.Create(dbLine2.lSlot);
				dbSlot.bBox.xy1.x = dbPoints3.xy.x;
				dbSlot.bBox.xy2.x = dbPoints4.xy.x;
				dbSlot.bBox.xy1.y = dbPoints.xy.y;
				// Because the horizontal cuts are in descending y, the raw box has xy1.y above
				// xy2.y before orderPair is applied.
				dbSlot.bBox.xy2.y = dbPoints2.xy.y;
				Extract.orderPair(dbSlot.bBox);
			}

			for (var k = 0; k < dbLine2.lSlot.Count; k++)
			{
				var dbSlot2 = (dbSlot)dbLine2.lSlot[k];
				// The row box takes its y range from the first cell only. Later cells only widen
				// its x range.
				if (k == 0)
				{
					dbLine2.bBox.xy1.x = dbSlot2.bBox.xy1.x;
					dbLine2.bBox.xy1.y = dbSlot2.bBox.xy1.y;
					dbLine2.bBox.xy2.x = dbSlot2.bBox.xy2.x;
					dbLine2.bBox.xy2.y = dbSlot2.bBox.xy2.y;
					continue;
				}

				if (dbSlot2.bBox.xy1.x < dbLine2.bBox.xy1.x)
				{
					dbLine2.bBox.xy1.x = dbSlot2.bBox.xy1.x;
				}

				if (dbSlot2.bBox.xy2.x > dbLine2.bBox.xy2.x)
				{
					dbLine2.bBox.xy2.x = dbSlot2.bBox.xy2.x;
				}
			}
		}

		// Each label goes into every cell that contains its centre point, as a word that copies
		// the label's box, height, rotation and text. There is no break, so every matching cell
		// gets its own copy.
		for (var l = 0; l < pPage.lLabel.Count; l++)
		{
			var dbLabel = (dbLabel)pPage.lLabel[l];
			var num = (dbLabel.bBox.xy2.x - dbLabel.bBox.xy1.x) / 2 + dbLabel.bBox.xy1.x;
			var num2 = (dbLabel.bBox.xy2.y - dbLabel.bBox.xy1.y) / 2 + dbLabel.bBox.xy1.y;
			for (var m = 0; m < pTable.lLine.Count; m++)
			{
				var dbLine2  = (dbLine)pTable.lLine[m];
				for (var n = 0; n < dbLine2.lSlot.Count; n++)
				{
					var dbSlot3  = (dbSlot)dbLine2.lSlot[n];
					var flag  = Extract.isPointInBox(num, num2, dbSlot3.bBox);
					if (flag)
					{
						var dbWord  = Builder.Base.db.dbWord.Create(dbSlot3.lWord);
						dbWord.bBox.xy1.x = dbLabel.bBox.xy1.x;
						dbWord.bBox.xy1.y = dbLabel.bBox.xy1.y;
						dbWord.bBox.xy2.x = dbLabel.bBox.xy2.x;
						dbWord.bBox.xy2.y = dbLabel.bBox.xy2.y;
						dbWord.height    = dbLabel.height;
						dbWord.rotation  = dbLabel.rotation;
						dbWord.value     = dbLabel.label;
					}
				}
			}
		}

		// A table path, such as a stray horizontal cut moved there by manageCuts, marks a cell
		// with negated=1 and mask=2 when both of its end points lie inside that cell.
		for (var num3 = 0; num3 < pTable.lPath.Count; num3++)
		{
			var dbPath5 = (dbPath)pTable.lPath[num3];
			var dbPoints5 = (dbPoints)dbPath5.lPoints[0];
			var dbPoints6 = (dbPoints)dbPath5.lPoints[1];
			for (var num4 = 0; num4 < pTable.lLine.Count; num4++)
			{
				var dbLine3 = (dbLine)pTable.lLine[num4];
				for (var num5 = 0; num5 < dbLine3.lSlot.Count; num5++)
				{
					var dbSlot4 = (dbSlot)dbLine3.lSlot[num5];
					var flag2 = Extract.isPointInBox(dbPoints5.xy.x, dbPoints5.xy.y, dbSlot4.bBox);
					var flag3 = Extract.isPointInBox(dbPoints6.xy.x, dbPoints6.xy.y, dbSlot4.bBox);
					if (flag2 && flag3)
					{
						dbSlot4.negated = 1;
						dbSlot4.mask    = 2;
					}
				}
			}
		}

		// Within one cell, any later word whose xy1 corner equals that of an earlier word gets tag
		// 1.
		for (var num6 = 0; num6 < pTable.lLine.Count; num6++)
		{
			var dbLine4 = (dbLine)pTable.lLine[num6];
			for (var num7 = 0; num7 < dbLine4.lSlot.Count; num7++)
			{
				var dbSlot5 = (dbSlot)dbLine4.lSlot[num7];
				for (var num8 = 0; num8 < dbSlot5.lWord.Count; num8++)
				{
					var dbWord2 = (dbWord)dbSlot5.lWord[num8];
					for (var num9 = num8 + 1; num9 < dbSlot5.lWord.Count; num9++)
					{
						var dbWord3 = (dbWord)dbSlot5.lWord[num9];
						if (dbWord2.bBox.xy1.x == dbWord3.bBox.xy1.x && dbWord2.bBox.xy1.y == dbWord3.bBox.xy1.y)
						{
							dbWord3.tag = 1;
						}
					}
				}
			}
		}

		for (var num10 = 0; num10 < pTable.lLine.Count; num10++)
		{
			var dbLine5 = (dbLine)pTable.lLine[num10];
			for (var num11 = 0; num11 < dbLine5.lSlot.Count; num11++)
			{
				var dbSlot6 = (dbSlot)dbLine5.lSlot[num11];
				var num12 = 0;
				// Every word with tag 1 is deleted. After each delete the scan restarts at 0
				// because indices shift.
				while (num12 < dbSlot6.lWord.Count)
				{
					var dbWord4 = (dbWord)dbSlot6.lWord[num12];
					if (dbWord4.tag == 1)
					{
						dbWord4.Delete(dbSlot6.lWord);
						num12 = 0;
					}
					else
					{
						num12++;
					}
				}
			}
		}
	}

	/// <summary>
	/// Builds the table with makeThisTable, then looks for a page path close to each word. When one
	/// is found, the word's cell is marked with negated=1 and mask=2, and the path's end points are
	/// stored in x1..y2.
	/// </summary>
	public static void makeTable( dbView pPage )
	{
		if (pPage == null)
		{
			return;
		}

		if (pPage.lTable.Count == 0)
		{
			return;
		}

		var dbTable = (dbTable)pPage.lTable[0];
		var dbVCut  = (dbVCut)dbTable.lVCut[0];
		var dbHCut  = (dbHCut)dbTable.lHCut[0];
		makeThisTable( pPage, dbTable, dbHCut, dbVCut );
		for (var i = 0; i < dbTable.lLine.Count; i++)
		{
			var dbLine = (dbLine)dbTable.lLine[i];
			for (var j = 0; j < dbLine.lSlot.Count; j++)
			{
				var dbSlot = (dbSlot)dbLine.lSlot[j];
				for (var k = 0; k < dbSlot.lWord.Count; k++)
				{
					var dbWord = (dbWord)dbSlot.lWord[k];
					var pair = new Pair( );
					var num = dbWord.bBox.xy2.x - dbWord.bBox.xy1.x;
					var num2 = dbWord.bBox.xy2.y - dbWord.bBox.xy1.y;
					pair.xy1.x = dbWord.bBox.xy1.x;
					pair.xy1.y = dbWord.bBox.xy1.y;
					pair.xy2.x = dbWord.bBox.xy2.x;
					pair.xy2.y = dbWord.bBox.xy2.y;
					// For unrotated words, the probe box is widened by a quarter of the word's
					// width on each side and shifted up by half its height. For example, the box
					// (10,20)-(50,30) gives the probe (0,25)-(60,35).
					if (dbWord.rotation == 0)
					{
						pair.xy1.x -= num / 4;
						pair.xy2.x += num / 4;
						pair.xy1.y += num2 / 2;
						pair.xy2.y += num2 / 2;
					}
					else
					{
						// For rotated words, the probe is shifted left by half the width and grown
						// by a third of the height above and below.
						pair.xy1.x = pair.xy1.x - num / 2;
						pair.xy2.x = pair.xy2.x - num / 2;
						pair.xy1.y = pair.xy1.y - num2 / 3;
						pair.xy2.y = pair.xy2.y + num2 / 3;
					}

					for (var l = 0; l < pPage.lPath.Count; l++)
					{
						var dbPath = (dbPath)pPage.lPath[l];
						var dbPoints = (dbPoints)dbPath.lPoints[0];
						var dbPoints2 = (dbPoints)dbPath.lPoints[1];
						var num3 = dbPoints2.xy.x - dbPoints.xy.x;
						var num4 = dbPoints2.xy.y - dbPoints.xy.y;
						// The run is taken as second point minus first point, signed. An unrotated
						// word only accepts paths that run further in x than in y and span more
						// than half the word's width. A rotated word needs the same in y against
						// half its height.
						if (dbWord.rotation == 0)
						{
							if (num3 <= num4 || num3 <= num / 2)
							{
								continue;
							}

							var flag = Extract.isPointInBox(dbPoints.xy.x, dbPoints.xy.y, pair);
							var flag2 = Extract.isPointInBox(dbPoints2.xy.x, dbPoints2.xy.y, pair);
							if (flag && flag2)
							{
								dbSlot.negated = 1;
								dbSlot.mask = 2;
								// The first matching path ends the search for this word. A later
								// word in the same cell that also matches overwrites x1..y2.
								dbSlot.x1 = dbPoints.xy.x;
								dbSlot.y1 = dbPoints.xy.y;
								dbSlot.x2 = dbPoints2.xy.x;
								dbSlot.y2 = dbPoints2.xy.y;
								break;
							}
						}
						else
						{
							if (num4 <= num3 || num4 <= num2 / 2)
							{
								continue;
							}

							var flag3 = Extract.isPointInBox(dbPoints.xy.x, dbPoints.xy.y, pair);
							var flag4 = Extract.isPointInBox(dbPoints2.xy.x, dbPoints2.xy.y, pair);
							if (flag3 && flag4)
							{
								dbSlot.negated = 1;
								dbSlot.mask = 2;
								dbSlot.x1 = dbPoints.xy.x;
								dbSlot.y1 = dbPoints.xy.y;
								dbSlot.x2 = dbPoints2.xy.x;
								dbSlot.y2 = dbPoints2.xy.y;
								break;
							}
						}
					}
				}
			}
		}
	}
}
