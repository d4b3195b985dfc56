/*
 * Defines ten record types made of int fields, a few strings and nested ArrayLists, each kept in
 * an ArrayList the caller owns. Every type offers Attach to append an existing object, Create to
 * append a fresh one with every scalar field set to zero or an empty string, Move to transfer an
 * object by reference between two lists, and Delete to remove it. None has a name key or a Find,
 * so an object can be reached again only through a reference held by the caller, and repeated
 * Create calls always add new entries. Containment uses lists each object allocates for itself:
 * dbTop3 holds lVertex, lFace, l3Polygon and l3Pin, db3Polygon holds lXYZ, lVertex, lFace and
 * lCFace, db3Pin holds l3Polygon, l3Ball and l3Grid, and dbFace and dbCFace hold their own lXYZ.
 */
using System.Collections;

namespace Builder.Base.db.db3
{
	//===========================================================
	public class dbVertex
	{
		/// <summary>
        /// Attach vertex object to an arraylist
        /// </summary>
        /// <param name="lVertex">arraylist</param>
		public void Attach(ArrayList lVertex)
		{
			// No duplicate check is made. A vertex attached to both a polygon's lVertex and a
			// top-level lVertex is one shared object, so a change made through either list shows
			// in both.
			lVertex.Add(this);
		}

        public static dbVertex Create(ArrayList lVertex)
		{
			// There is no key or lookup: each call appends a distinct vertex, so the caller must
			// keep the returned reference to reach it again.
			dbVertex o = new dbVertex();
			
			 // All fourteen int fields are set to zero, the same state a plain new dbVertex
			 // already has.
			 o.x = 0;
			 o.y = 0;
			 o.z = 0;
			 o.corner = 0;
			 o.count = 0;
			 o.vertexCnt = 0;
			 o.directionCnt = 0;
			 o.vectorCnt = 0;
			 o.lineCnt = 0;
			 o.edgeCurveCnt = 0;
			 o.radius = 0;
			 o.xCtr = 0;
			 o.yCtr = 0;
			 o.zCtr = 0;
			 
			lVertex.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			// Scans backward by reference identity. Two vertices with identical field values are
			// still different entries, and only the one that is this object moves.
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbVertex o = (dbVertex)from[i];
                if (this == o)
                {
                    // ArrayList.Remove deletes the first entry that refers to this object,
                    // searching from the front.
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            // Delete only unlinks the vertex from the given list; the same vertex held in another
            // list stays there.
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbVertex o = (dbVertex)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public int		x;
		public int		y;
		public int		z;
		public int		corner;
		public int		count;
		public int		vertexCnt;
		public int		directionCnt;
		public int		vectorCnt;
		public int		lineCnt;
		public int		edgeCurveCnt;
		public int		radius;
		public int		xCtr;
		public int		yCtr;
		public int		zCtr;
	}
	//===========================================================


	//===========================================================
	public class dbXYZ
	{
		/// <summary>
        /// Attach XYZ object to an arraylist
        /// </summary>
        /// <param name="lXYZ">arraylist</param>
		public void Attach(ArrayList lXYZ)
		{
			lXYZ.Add(this);
		}

        public static dbXYZ Create(ArrayList lXYZ)
		{
			// Creates a new entry unconditionally, with no merging of equal points.
			dbXYZ o = new dbXYZ();
			
			 o.x = 0;
			 o.y = 0;
			 o.z = 0;
			 o.count = 0;
			 o.vertex = 0;
			 o.radius = 0;
			 o.xCtr = 0;
			 o.yCtr = 0;
			 o.zCtr = 0;
			 // The upper-case fields are zeroed as well as the lower-case ones, so all sixteen
			 // ints start at zero.
			 o.CARTESIAN_POINT = 0;
			 o.VERTEX = 0;
			 o.DIRECTION = 0;
			 o.VECTOR = 0;
			 o.LINE = 0;
			 o.EDGE_CURVE = 0;
			 o.CIRCLE = 0;
			 
			lXYZ.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                // The cast requires the list to hold only dbXYZ objects. The lXYZ lists inside
                // dbFace, dbCFace and db3Polygon are untyped ArrayLists, so nothing there prevents
                // another type from being added.
                dbXYZ o = (dbXYZ)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbXYZ o = (dbXYZ)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public int		x;
		public int		y;
		public int		z;
		public int		count;
		public int		vertex;
		public int		radius;
		public int		xCtr;
		public int		yCtr;
		public int		zCtr;
		public int		CARTESIAN_POINT;
		public int		VERTEX;
		public int		DIRECTION;
		public int		VECTOR;
		public int		LINE;
		public int		EDGE_CURVE;
		public int		CIRCLE;
	}
	//===========================================================


	//===========================================================
	public class dbEdge
	{
		/// <summary>
        /// Attach edge object to an arraylist
        /// </summary>
        /// <param name="lEdge">arraylist</param>
		public void Attach(ArrayList lEdge)
		{
			lEdge.Add(this);
		}

        public static dbEdge Create(ArrayList lEdge)
		{
			dbEdge o = new dbEdge();
			
			 // All eleven fields start at zero. The x1 to z1 and x2 to z2 ints are separate
			 // values, and no relation between them is enforced here.
			 o.x1 = 0;
			 o.y1 = 0;
			 o.z1 = 0;
			 o.x2 = 0;
			 o.y2 = 0;
			 o.z2 = 0;
			 o.radius = 0;
			 o.xCtr = 0;
			 o.yCtr = 0;
			 o.zCtr = 0;
			 o.CIRCLE = 0;
			 
			lEdge.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                // Only the object that is this edge matches, even if another edge has the same
                // ends.
                dbEdge o = (dbEdge)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                // Delete leaves the edge unchanged, so it can be added to another list again with
                // Attach.
                dbEdge o = (dbEdge)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public int		x1;
		public int		y1;
		public int		z1;
		public int		x2;
		public int		y2;
		public int		z2;
		public int		radius;
		public int		xCtr;
		public int		yCtr;
		public int		zCtr;
		public int		CIRCLE;
	}
	//===========================================================


	//===========================================================
	public class dbFace
	{
		/// <summary>
        /// Attach face object to an arraylist
        /// </summary>
        /// <param name="lFace">arraylist</param>
		public void Attach(ArrayList lFace)
		{
			lFace.Add(this);
		}

        public static dbFace Create(ArrayList lFace)
		{
			dbFace o = new dbFace();
			
			 // face starts as an empty string rather than null, so it can be compared right after
			 // Create without a null check; a dbFace made with new and attached keeps null.
			 o.face = "";
			 o.view = 0;
			 o.rotated = 0;
			 o.faceType = 0;
			 o.radius = 0;
			 o.EDGE_LOOP = 0;
			 o.FACE_OUTER_BOUND = 0;
			 o.PLANE = 0;
			 o.CYLINDRICAL_SURFACE = 0;
			 o.AXIS2_PLACEMENT_3D = 0;
			 o.ADVANCED_FACE = 0;
			 
			lFace.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbFace o = (dbFace)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbFace o = (dbFace)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public string	face;
		/// <summary>
		/// Each face allocates its own lXYZ and lEdge. They share entries with the polygon or
		/// top-level lists only when the same objects are attached to both.
		/// </summary>
		public ArrayList	lXYZ = new ArrayList();
		public ArrayList	lEdge = new ArrayList();
		public int	view;
		public int	rotated;
		public int	faceType;
		public int	radius;
		public int	EDGE_LOOP;
		public int	FACE_OUTER_BOUND;
		public int	PLANE;
		public int	CYLINDRICAL_SURFACE;
		public int	AXIS2_PLACEMENT_3D;
		public int	ADVANCED_FACE;
	}
	//===========================================================


	//===========================================================
	public class dbCFace
	{
		/// <summary>
        /// Attach cFace object to an arraylist
        /// </summary>
        /// <param name="lCFace">arraylist</param>
		public void Attach(ArrayList lCFace)
		{
			lCFace.Add(this);
		}

        public static dbCFace Create(ArrayList lCFace)
		{
			dbCFace o = new dbCFace();
			
			 // Same empty-string start for face as in dbFace, followed by zeroing all fifteen int
			 // fields.
			 o.face = "";
			 o.view = 0;
			 o.rotated = 0;
			 o.radius = 0;
			 o.xCtr = 0;
			 o.yCtr = 0;
			 o.zCtr = 0;
			 o.CIRCLE = 0;
			 o.AXIS2_PLACEMENT_3D = 0;
			 o.EDGE_CURVE = 0;
			 o.ORIENTED_EDGE = 0;
			 o.EDGE_LOOP = 0;
			 o.FACE_OUTER_BOUND = 0;
			 o.FACE_BOUND = 0;
			 o.CYLINDRICAL_SURFACE = 0;
			 o.ADVANCED_FACE = 0;
			 
			lCFace.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbCFace o = (dbCFace)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                // The identity search ignores the face string, so two faces with the same face
                // value are still separate entries.
                dbCFace o = (dbCFace)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public string	face;
		public int	view;
		public int	rotated;
		public int	radius;
		public int	xCtr;
		public int	yCtr;
		public int	zCtr;
		public int	CIRCLE;
		public int	AXIS2_PLACEMENT_3D;
		public int	EDGE_CURVE;
		public int	ORIENTED_EDGE;
		public int	EDGE_LOOP;
		public int	FACE_OUTER_BOUND;
		public int	FACE_BOUND;
		public int	CYLINDRICAL_SURFACE;
		public int	ADVANCED_FACE;
		/// <summary>
		/// Declared after the int fields but, like the other list fields, allocated at
		/// construction, so it exists even before Create runs.
		/// </summary>
		public ArrayList	lXYZ = new ArrayList();
	}
	//===========================================================


	//===========================================================
	public class db3Polygon
	{
		/// <summary>
        /// Attach 3Polygon object to an arraylist
        /// </summary>
        /// <param name="l3Polygon">arraylist</param>
		public void Attach(ArrayList l3Polygon)
		{
			l3Polygon.Add(this);
		}

        public static db3Polygon Create(ArrayList l3Polygon)
		{
			// Nothing needs zeroing, since the type has only list fields and each is already
			// allocated by its initializer.
			db3Polygon o = new db3Polygon();
			
			l3Polygon.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                db3Polygon o = (db3Polygon)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                db3Polygon o = (db3Polygon)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		/// <summary>
		/// Each polygon has four separate lists. Moving or deleting the polygon carries them along,
		/// because only its reference changes lists.
		/// </summary>
		public ArrayList	lXYZ = new ArrayList();
		public ArrayList	lVertex = new ArrayList();
		public ArrayList	lFace = new ArrayList();
		public ArrayList	lCFace = new ArrayList();
	}
	//===========================================================


	//===========================================================
	public class db3Ball
	{
		/// <summary>
        /// Attach 3Ball object to an arraylist
        /// </summary>
        /// <param name="l3Ball">arraylist</param>
		public void Attach(ArrayList l3Ball)
		{
			l3Ball.Add(this);
		}

        public static db3Ball Create(ArrayList l3Ball)
		{
			// The four int fields start at zero, and nothing here checks diameter for a negative
			// or zero value.
			db3Ball o = new db3Ball();
			
			 o.x = 0;
			 o.y = 0;
			 o.z = 0;
			 o.diameter = 0;
			 
			l3Ball.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                db3Ball o = (db3Ball)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                db3Ball o = (db3Ball)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		/// <summary>
		/// Plain ints with no range checks in this class.
		/// </summary>
		public int		x;
		public int		y;
		public int		z;
		public int		diameter;
	}
	//===========================================================


	//===========================================================
	public class db3Grid
	{
		/// <summary>
        /// Attach 3Grid object to an arraylist
        /// </summary>
        /// <param name="l3Grid">arraylist</param>
		public void Attach(ArrayList l3Grid)
		{
			l3Grid.Add(this);
		}

        public static db3Grid Create(ArrayList l3Grid)
		{
			// The six int fields start at zero; shapeType is an int, so its meaning is left to the
			// callers that set it.
			db3Grid o = new db3Grid();
			
			 o.x = 0;
			 o.y = 0;
			 o.z = 0;
			 o.diameter = 0;
			 o.shapeType = 0;
			 o.length = 0;
			 
			l3Grid.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                // Compares by reference, so a grid with the same x, y, z and length as this one is
                // not moved.
                db3Grid o = (db3Grid)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                db3Grid o = (db3Grid)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public int		x;
		public int		y;
		public int		z;
		public int		diameter;
		public int		shapeType;
		public int		length;
	}
	//===========================================================


	//===========================================================
	public class db3Pin
	{
		/// <summary>
        /// Attach 3Pin object to an arraylist
        /// </summary>
        /// <param name="l3Pin">arraylist</param>
		public void Attach(ArrayList l3Pin)
		{
			l3Pin.Add(this);
		}

        public static db3Pin Create(ArrayList l3Pin)
		{
			db3Pin o = new db3Pin();
			
			 // number is the only scalar field and starts empty. With no Find in this file, pins
			 // are not looked up by number.
			 o.number = "";
			 
			l3Pin.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                db3Pin o = (db3Pin)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                db3Pin o = (db3Pin)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public string	number;
		/// <summary>
		/// Three lists allocated per pin, so pins never share nested polygon, ball or grid lists
		/// unless the same objects are attached to more than one.
		/// </summary>
		public ArrayList	l3Polygon = new ArrayList();
		public ArrayList	l3Ball = new ArrayList();
		public ArrayList	l3Grid = new ArrayList();
	}
	//===========================================================


	//===========================================================
	public class dbTop3
	{
		/// <summary>
        /// Attach top3 object to an arraylist
        /// </summary>
        /// <param name="lTop3">arraylist</param>
		public void Attach(ArrayList lTop3)
		{
			lTop3.Add(this);
		}

        public static dbTop3 Create(ArrayList lTop3)
		{
			// Appends an empty dbTop3 whose four lists are fresh and empty.
			dbTop3 o = new dbTop3();
			
			lTop3.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbTop3 o = (dbTop3)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbTop3 o = (dbTop3)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		/// <summary>
		/// Both dbTop3 and db3Polygon own an lVertex and an lFace. The code here does not link the
		/// two levels, so callers decide which list each vertex or face goes in.
		/// </summary>
		public ArrayList	lVertex = new ArrayList();
		public ArrayList	lFace = new ArrayList();
		public ArrayList	l3Polygon = new ArrayList();
		public ArrayList	l3Pin = new ArrayList();
	}
	//===========================================================
}
