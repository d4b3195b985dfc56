/*
 * Holds in-memory record classes for arcs, labels, properties, attributes, constraints, shape
 * groups, layer tables, layers and pins, each made of public fields plus small routines for
 * working with caller-owned ArrayLists. None of the classes keeps a registry of its own. Every
 * Create variant builds an instance, fills in defaults and appends or inserts it into the list
 * passed in, and Attach appends an existing instance. Move and Delete find an instance by
 * reference, scanning from the end, and Find returns the last entry with an equal name. Container
 * classes such as dbLayer, dbPin, dbShapes and dbConstraints own fresh ArrayLists per instance, so
 * nesting is built by passing those lists to the other classes' Create methods.
 */
using System.Collections;
using Builder;

namespace Builder
{
    namespace Base
    {
        namespace db
        {
            /// <summary>
            /// Arc record with three coordinate boxes, two angles and drawing attributes. It has no
            /// name and no Find, so instances in a list are told apart only by reference.
            /// </summary>
            public class dbArc
            {
                public int mask;
                public int startAngle;
                public int stopAngle;
                public int aType;
                public int color;
                public int fill;
                public int pattern;
                public int width;
                /// <summary>
                /// Left unassigned by Create and not carried over by Copy, so it stays null until a
                /// caller sets it.
                /// </summary>
                public object pId;

                /// <summary>
                /// Each instance gets its own box objects at construction, which is why Copy writes
                /// coordinates into the new arc's boxes one value at a time instead of assigning
                /// the boxes across.
                /// </summary>
                public Pair bBox = new Pair();
                public Pair aBox = new Pair();
                public Pair antiBox = new Pair();

                public dbArc()
                {
                }

                /// <summary>
                /// Appends with no duplicate check. Attaching the same arc twice leaves two
                /// references in the list, and each later Move or Delete call takes out only one of
                /// them.
                /// </summary>
                public void Attach(ArrayList lArc)
                {
                    lArc.Add(this);
                }

                /// <summary>
                /// Builds a zeroed arc, appends it to the list passed in, then returns it. Because
                /// the list holds the same reference, fields the caller sets afterwards are seen
                /// through the list too. A null list throws before anything is returned.
                /// </summary>
                public static dbArc Create(ArrayList lArc)
                {
                    dbArc arc = new dbArc();
                    // These assignments restate the values a new object already has; pId is the
                    // one field not written here and stays null.
                    arc.mask = 0;
                    arc.bBox.xy1.x = 0;
                    arc.bBox.xy1.y = 0;
                    arc.bBox.xy2.x = 0;
                    arc.bBox.xy2.y = 0;
                    arc.aBox.xy1.x = 0;
                    arc.aBox.xy1.y = 0;
                    arc.aBox.xy2.x = 0;
                    arc.aBox.xy2.y = 0;
                    arc.antiBox.xy1.x = 0;
                    arc.antiBox.xy1.y = 0;
                    arc.antiBox.xy2.x = 0;
                    arc.antiBox.xy2.y = 0;
                    arc.startAngle = 0;
                    arc.stopAngle = 0;
                    arc.aType = 0;
                    arc.color = 0;
                    arc.fill = 0;
                    arc.pattern = 0;
                    arc.width = 0;
                    // Appended at the end, so a freshly created arc has index Count - 1 in the
                    // list.
                    lArc.Add(arc);
                    return (arc);
                }

                /// <summary>
                /// Returns a detached duplicate: every coordinate, angle and attribute is copied
                /// but the result is not added to any list. pId is not copied and stays null on the
                /// copy. Passing null throws on the first field read.
                /// </summary>
                public static dbArc Copy(dbArc fromArc)
                {
                    dbArc element = new dbArc();
                    element.mask = fromArc.mask;
                    element.bBox.xy1.x = fromArc.bBox.xy1.x;
                    element.bBox.xy1.y = fromArc.bBox.xy1.y;
                    element.bBox.xy2.x = fromArc.bBox.xy2.x;
                    element.bBox.xy2.y = fromArc.bBox.xy2.y;
                    element.aBox.xy1.x = fromArc.aBox.xy1.x;
                    element.aBox.xy1.y = fromArc.aBox.xy1.y;
                    element.aBox.xy2.x = fromArc.aBox.xy2.x;
                    element.aBox.xy2.y = fromArc.aBox.xy2.y;
                    element.antiBox.xy1.x = fromArc.antiBox.xy1.x;
                    element.antiBox.xy1.y = fromArc.antiBox.xy1.y;
                    element.antiBox.xy2.x = fromArc.antiBox.xy2.x;
                    element.antiBox.xy2.y = fromArc.antiBox.xy2.y;
                    element.startAngle = fromArc.startAngle;
                    element.stopAngle = fromArc.stopAngle;
                    element.aType = fromArc.aType;
                    element.color = fromArc.color;
                    element.fill = fromArc.fill;
                    element.pattern = fromArc.pattern;
                    element.width = fromArc.width;
                    return (element);
                }

                /// <summary>
                /// Moves this arc from one list to the end of another. If the arc is not in from,
                /// neither list changes and no error is raised. Every element of from is cast to
                /// dbArc as it is scanned, so a list holding other types throws
                /// InvalidCastException when such an element is reached before a match.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    // The scan runs from the last index down and stops at the first match, so it
                    // returns after one removal at most.
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbArc element = (dbArc)from[i];
                        if (this == element)
                        {
                            // ArrayList.Remove drops the first occurrence, not the one found at
                            // index i. With [P, Q, P], the scan matches index 2, but Remove takes
                            // index 0, leaving [Q, P], and P is appended to the target.
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this arc from the list, using the same backward scan as
                /// Move. An absent arc leaves the list as it is.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbArc element = (dbArc)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Text label record with an origin, an offset, a bounding box and text attributes.
            /// Like dbArc, it has no Find, so labels in a list are matched only by reference.
            /// </summary>
            public class dbLabel
            {
                public string label;
                public string aliasLabel;
                public int mask;
                public int justify;
                public int rotation;
                public int height;
                public string font;
                public int fontSize;
                public int color;
                public int labelType;
                public int visibility;
                public int relativeOrigin;
                public object pId;

                public Pair bBox = new Pair();
                public Point origin = new Point();
                public Point offset = new Point();

                public dbLabel()
                {
                }

                public void Attach(ArrayList lLabel)
                {
                    lLabel.Add(this);
                }

                /// <summary>
                /// Builds a label with empty strings and zero numbers and appends it. font and
                /// fontSize are not assigned, so font is null and fontSize is 0 until set. pId also
                /// stays null.
                /// </summary>
                public static dbLabel Create(ArrayList lLabel)
                {
                    dbLabel label = new dbLabel();
                    label.label = "";
                    label.aliasLabel = "";
                    label.mask = 0;
                    label.bBox.xy1.x = 0;
                    label.bBox.xy1.y = 0;
                    label.bBox.xy2.x = 0;
                    label.bBox.xy2.y = 0;
                    label.origin.x = 0;
                    label.origin.y = 0;
                    label.justify = 0;
                    label.rotation = 0;
                    label.height = 0;
                    label.color = 0;
                    label.labelType = 0;
                    label.visibility = 0;
                    label.relativeOrigin = 0;
                    label.offset.x = 0;
                    label.offset.y = 0;
                    // Added before return, so the caller's later edits act on the instance already
                    // in the list.
                    lLabel.Add(label);

                    return (label);
                }

                /// <summary>
                /// Moves this label to the end of another list. Nothing happens if it is absent.
                /// When a reference appears twice, the earliest copy is the one removed because of
                /// how ArrayList.Remove matches.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLabel element = (dbLabel)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes at most one reference to this label. A label not in the list is ignored
                /// without error.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLabel element = (dbLabel)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Named property record that carries a value and its own placement data: origin,
            /// offset, box, justification and rotation. Lists of these are searched by name through
            /// Find, which the Create variants build on.
            /// </summary>
            public class dbProperty
            {
                public string name;
                public string aliasName;
                public string value;
                public int mask;
                public int justify;
                public int rotation;
                public int height;
                public string font;
                public int fontSize;
                public int color;
                public int labelType;
                public int visibility;
                public int relativeOrigin;
                public int relativeOrder;
                /// <summary>
                /// Create sets this to null explicitly. CreateAny and CreateNew leave it at its
                /// default, which is also null.
                /// </summary>
                public object pId;

                public Pair bBox = new Pair();
                public Point origin = new Point();
                public Point offset = new Point();

                public dbProperty()
                {
                }

                public void Attach(ArrayList lProperty)
                {
                    lProperty.Add(this);
                }

                /// <summary>
                /// Find-or-add: if an entry with this name already exists, that entry is returned
                /// as it is, with no field reset and no append. Example: for the list [A named
                /// "x"], Create(list, "x") returns A and the count stays 1, while Create(list, "y")
                /// appends a new entry and the count becomes 2.
                /// </summary>
                public static dbProperty Create(ArrayList lProperty, string name)
                {
                    dbProperty property;
                    // Find scans from the end, so if the list already holds several entries named
                    // alike, the newest of them is the one returned.
                    property = Find(name, lProperty);
                    if (property != null)
                        return (property);
                    property = new dbProperty();
                    property.name = "";
                    property.aliasName = "";
                    property.value = "";
                    property.bBox.xy1.x = 0;
                    property.bBox.xy1.y = 0;
                    property.bBox.xy2.x = 0;
                    property.bBox.xy2.y = 0;
                    property.origin.x = 0;
                    property.origin.y = 0;
                    property.offset.x = 0;
                    property.offset.y = 0;
                    property.pId = null;
                    // The name is the only caller-supplied field. value, aliasName and all
                    // coordinates start empty or zero, and font stays null.
                    property.name = name;
                    lProperty.Add(property);
                    return (property);
                }

                /// <summary>
                /// Always appends a fresh entry, even when the name is already present. Duplicate
                /// names are therefore possible, and afterwards Find returns only the newest one.
                /// </summary>
                public static dbProperty CreateAny(ArrayList lProperty, string name)
                {
                    dbProperty property;
                    property = new dbProperty();
                    property.name = "";
                    property.aliasName = "";
                    property.value = "";
                    property.bBox.xy1.x = 0;
                    property.bBox.xy1.y = 0;
                    property.bBox.xy2.x = 0;
                    property.bBox.xy2.y = 0;
                    property.origin.x = 0;
                    property.origin.y = 0;
                    property.offset.x = 0;
                    property.offset.y = 0;
                    property.name = name;
                    lProperty.Add(property);
                    return (property);
                }

                /// <summary>
                /// Replace-by-name: removes the newest existing entry with this name, then appends
                /// a blank one. Example: [A "x", B "y", C "x"] becomes [A "x", B "y", D "x"]. A is
                /// kept, but Find("x") now returns D because D sits last.
                /// </summary>
                public static dbProperty CreateNew(ArrayList lProperty, string name)
                {
                    dbProperty property;
                    property = Find(name, lProperty);
                    // Delete matches by reference, so only the entry Find returned is removed.
                    // Other same-named entries made through CreateAny stay where they are.
                    if (property != null)
                        property.Delete(lProperty);
                    property = new dbProperty();
                    property.name = "";
                    property.aliasName = "";
                    property.value = "";
                    property.bBox.xy1.x = 0;
                    property.bBox.xy1.y = 0;
                    property.bBox.xy2.x = 0;
                    property.bBox.xy2.y = 0;
                    property.origin.x = 0;
                    property.origin.y = 0;
                    property.offset.x = 0;
                    property.offset.y = 0;
                    property.name = name;
                    lProperty.Add(property);
                    return (property);
                }

                /// <summary>
                /// Moves this property to the end of another list. If it is not in from, nothing
                /// changes.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbProperty element = (dbProperty)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this property. CreateNew relies on this to drop the
                /// entry it found before adding its replacement.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbProperty element = (dbProperty)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Returns the entry nearest the end whose name equals the given one, or null if
                /// none matches or the list is empty. Each element is cast to dbProperty, so a list
                /// holding other types throws when such an element is reached.
                /// </summary>
                public static dbProperty Find(string name, ArrayList from)
                {
                    dbProperty element;
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        element = (dbProperty)from[i];
                        // String == compares by value and case-sensitively. A null search name
                        // matches an entry whose name is null.
                        if (element.name == name)
                            return (element);
                    }
                    return (null);
                }
            }

            /// <summary>
            /// Name–value attribute record with an owner string. It has no geometry and is handled
            /// with the same Find-based Create, CreateAny and CreateNew rules as dbProperty.
            /// </summary>
            public class dbAttribute
            {
                public string name;
                public string value;
                public string owner;
                public int mask;
                public int labelType;

                public dbAttribute()
                {
                }

                public void Attach(ArrayList lAttribute)
                {
                    lAttribute.Add(this);
                }

                /// <summary>
                /// Returns an existing attribute of this name unchanged, or else appends a new one
                /// whose value and owner are empty strings. An existing entry's value is never
                /// cleared by this call.
                /// </summary>
                public static dbAttribute Create(ArrayList lAttribute, string name)
                {
                    dbAttribute attribute;
                    attribute = Find(name, lAttribute);
                    if (attribute != null)
                        return (attribute);
                    attribute = new dbAttribute();
                    attribute.name = "";
                    attribute.value = "";
                    attribute.owner = "";
                    attribute.name = name;
                    lAttribute.Add(attribute);
                    return (attribute);
                }

                /// <summary>
                /// Appends unconditionally, so repeated calls with one name produce duplicates, and
                /// of those Find sees only the last.
                /// </summary>
                public static dbAttribute CreateAny(ArrayList lAttribute, string name)
                {
                    dbAttribute attribute;
                    attribute = new dbAttribute();
                    attribute.name = "";
                    attribute.value = "";
                    attribute.owner = "";
                    attribute.name = name;
                    lAttribute.Add(attribute);
                    return (attribute);
                }

                /// <summary>
                /// Drops the newest attribute of this name, if any, then appends a fresh one with
                /// empty value and owner. The replacement always ends up last, whatever position
                /// the removed one had.
                /// </summary>
                public static dbAttribute CreateNew(ArrayList lAttribute, string name)
                {
                    dbAttribute attribute;
                    attribute = Find(name, lAttribute);
                    if (attribute != null)
                        attribute.Delete(lAttribute);
                    attribute = new dbAttribute();
                    attribute.name = "";
                    attribute.value = "";
                    attribute.owner = "";
                    attribute.name = name;
                    lAttribute.Add(attribute);
                    return (attribute);
                }

                /// <summary>
                /// Moves this attribute to the end of the target list. If it is absent from the
                /// source, the call has no effect.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbAttribute element = (dbAttribute)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes at most one reference to this attribute and returns quietly if it is
                /// missing.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbAttribute element = (dbAttribute)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Backward search by exact name. Returns the most recently added match, or null
                /// when none exists.
                /// </summary>
                public static dbAttribute Find(string name, ArrayList from)
                {
                    dbAttribute element;
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        element = (dbAttribute)from[i];
                        if (element.name == name)
                            return (element);
                    }
                    return (null);
                }
            }

            /// <summary>
            /// Named constraint with an assigned name, width and height, and a property list of its
            /// own. dbConstraints holds these in its lConstraint list.
            /// </summary>
            public class dbConstraint
            {
                public string name;
                public string assignedName;
                public int width;
                public int height;

                /// <summary>
                /// Allocated per instance, so properties are added with
                /// dbProperty.Create(constraint.lProperty, ...). When CreateNew replaces a
                /// constraint, the old instance's properties go with it.
                /// </summary>
                public ArrayList lProperty = new ArrayList();

                public dbConstraint()
                {
                }

                public void Attach(ArrayList lConstraint)
                {
                    lConstraint.Add(this);
                }

                /// <summary>
                /// Find-or-add by name: an existing constraint is returned together with its
                /// current properties, width and height. A new one starts with empty assignedName,
                /// zero sizes and an empty property list.
                /// </summary>
                public static dbConstraint Create(ArrayList lConstraint, string name)
                {
                    dbConstraint constraint;
                    constraint = Find(name, lConstraint);
                    if (constraint != null)
                        return (constraint);
                    constraint = new dbConstraint();
                    constraint.name = "";
                    constraint.assignedName = "";
                    constraint.name = name;
                    lConstraint.Add(constraint);
                    return (constraint);
                }

                /// <summary>
                /// Always appends a new constraint, even if one with this name exists.
                /// </summary>
                public static dbConstraint CreateAny(ArrayList lConstraint, string name)
                {
                    dbConstraint constraint;
                    constraint = new dbConstraint();
                    constraint.name = "";
                    constraint.assignedName = "";
                    constraint.name = name;
                    lConstraint.Add(constraint);
                    return (constraint);
                }

                /// <summary>
                /// Replaces the newest constraint with this name by a blank one at the end of the
                /// list. The removed constraint's properties are not transferred to the new one.
                /// </summary>
                public static dbConstraint CreateNew(ArrayList lConstraint, string name)
                {
                    dbConstraint constraint;
                    constraint = Find(name, lConstraint);
                    if (constraint != null)
                        constraint.Delete(lConstraint);
                    constraint = new dbConstraint();
                    constraint.name = "";
                    constraint.assignedName = "";
                    constraint.name = name;
                    lConstraint.Add(constraint);
                    return (constraint);
                }

                /// <summary>
                /// Moves this constraint, along with the property list it owns, to the end of
                /// another list. Absent constraints are ignored.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbConstraint element = (dbConstraint)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this constraint from the list. Its lProperty list stays
                /// with the removed object.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbConstraint element = (dbConstraint)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Returns the last constraint whose name equals the given string, or null.
                /// </summary>
                public static dbConstraint Find(string name, ArrayList from)
                {
                    dbConstraint element;
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        element = (dbConstraint)from[i];
                        if (element.name == name)
                            return (element);
                    }
                    return (null);
                }
            }

            /// <summary>
            /// Named group that owns a list of dbConstraint entries and a list of dbProperty
            /// entries. It is itself kept in an outer list managed through the same Create, Find
            /// and Delete routines.
            /// </summary>
            public class dbConstraints
            {
                public string name;

                /// <summary>
                /// Fresh per instance. Use dbConstraint.Create with this list to add a constraint
                /// to this group only.
                /// </summary>
                public ArrayList lConstraint = new ArrayList();
                public ArrayList lProperty = new ArrayList();

                public dbConstraints()
                {
                }

                public void Attach(ArrayList lConstraints)
                {
                    lConstraints.Add(this);
                }

                /// <summary>
                /// Returns the existing group with this name, child lists included, or appends a
                /// new empty group.
                /// </summary>
                public static dbConstraints Create(ArrayList lConstraints, string name)
                {
                    dbConstraints constraints;
                    constraints = Find(name, lConstraints);
                    if (constraints != null)
                        return (constraints);
                    constraints = new dbConstraints();
                    constraints.name = "";
                    constraints.name = name;
                    lConstraints.Add(constraints);
                    return (constraints);
                }

                /// <summary>
                /// Appends a new empty group without checking the name.
                /// </summary>
                public static dbConstraints CreateAny(ArrayList lConstraints, string name)
                {
                    dbConstraints constraints;
                    constraints = new dbConstraints();
                    constraints.name = "";
                    constraints.name = name;
                    lConstraints.Add(constraints);
                    return (constraints);
                }

                /// <summary>
                /// Removes the newest group with this name, together with its child lists, and
                /// appends an empty group in its place at the end.
                /// </summary>
                public static dbConstraints CreateNew(ArrayList lConstraints, string name)
                {
                    dbConstraints constraints;
                    constraints = Find(name, lConstraints);
                    if (constraints != null)
                        constraints.Delete(lConstraints);
                    constraints = new dbConstraints();
                    constraints.name = "";
                    constraints.name = name;
                    lConstraints.Add(constraints);
                    return (constraints);
                }

                /// <summary>
                /// Moves this group to the end of another list and does nothing if it is not found.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbConstraints element = (dbConstraints)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this group from the list passed in.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbConstraints element = (dbConstraints)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Newest-first lookup by exact name. Returns null if no group matches.
                /// </summary>
                public static dbConstraints Find(string name, ArrayList from)
                {
                    dbConstraints element;
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        element = (dbConstraints)from[i];
                        if (element.name == name)
                            return (element);
                    }
                    return (null);
                }
            }

            /// <summary>
            /// Named collection of drawing elements kept in five separate lists, one per element
            /// kind. Only the name is set by the Create variants.
            /// </summary>
            public class dbShapes
            {
                public string name;

                /// <summary>
                /// Each list belongs to this instance. Arcs and labels are added through
                /// dbArc.Create(shapes.lArc) and dbLabel.Create(shapes.lLabel).
                /// </summary>
                public ArrayList lPolygon = new ArrayList();
                public ArrayList lPath = new ArrayList();
                public ArrayList lArc = new ArrayList();
                public ArrayList lRectangle = new ArrayList();
                public ArrayList lLabel = new ArrayList();

                public dbShapes()
                {
                }

                public void Attach(ArrayList lShapes)
                {
                    lShapes.Add(this);
                }

                /// <summary>
                /// Returns the existing collection with this name, contents included, or appends a
                /// new one with five empty lists.
                /// </summary>
                public static dbShapes Create(ArrayList lShapes, string name)
                {
                    dbShapes shapes;
                    shapes = Find(name, lShapes);
                    if (shapes != null)
                        return (shapes);
                    shapes = new dbShapes();
                    shapes.name = "";
                    shapes.name = name;
                    lShapes.Add(shapes);
                    return (shapes);
                }

                /// <summary>
                /// Appends a new empty collection even if the name is already used.
                /// </summary>
                public static dbShapes CreateAny(ArrayList lShapes, string name)
                {
                    dbShapes shapes;
                    shapes = new dbShapes();
                    shapes.name = "";
                    shapes.name = name;
                    lShapes.Add(shapes);
                    return (shapes);
                }

                /// <summary>
                /// Removes the newest collection with this name and appends an empty one, so the
                /// shapes it held are dropped from this list along with it.
                /// </summary>
                public static dbShapes CreateNew(ArrayList lShapes, string name)
                {
                    dbShapes shapes;
                    shapes = Find(name, lShapes);
                    if (shapes != null)
                        shapes.Delete(lShapes);
                    shapes = new dbShapes();
                    shapes.name = "";
                    shapes.name = name;
                    lShapes.Add(shapes);
                    return (shapes);
                }

                /// <summary>
                /// Moves this collection to the end of another list. A collection not in from is
                /// left alone.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbShapes element = (dbShapes)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this collection from the list.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbShapes element = (dbShapes)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Returns the last collection whose name matches exactly, or null.
                /// </summary>
                public static dbShapes Find(string name, ArrayList from)
                {
                    dbShapes element;
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        element = (dbShapes)from[i];
                        if (element.name == name)
                            return (element);
                    }
                    return (null);
                }
            }

            /// <summary>
            /// Named layer table entry whose descriptive fields are all strings, plus integer
            /// number, visibility, fill and selectable values. Every Create variant sets each
            /// string field to "" and leaves the integers at 0.
            /// </summary>
            public class dbLayerTable
            {
                public string name;
                public string displayColor;
                public string printerColor;
                public string pattern;
                public string purpose;
                public int number;
                public int visibility;
                public int fill;
                public int selectable;
                public string allegroClass;
                public string allegro;
                public string expedition;
                public string pads;

                public dbLayerTable()
                {
                }

                public void Attach(ArrayList lLayerTable)
                {
                    lLayerTable.Add(this);
                }

                /// <summary>
                /// Find-or-add by name. An existing entry keeps all its string and integer values.
                /// A new one has every string empty and every integer 0.
                /// </summary>
                public static dbLayerTable Create(ArrayList lLayerTable, string name)
                {
                    dbLayerTable layerTable;
                    layerTable = Find(name, lLayerTable);
                    if (layerTable != null)
                        return (layerTable);
                    layerTable = new dbLayerTable();
                    layerTable.name = "";
                    layerTable.displayColor = "";
                    layerTable.printerColor = "";
                    layerTable.pattern = "";
                    layerTable.purpose = "";
                    layerTable.allegroClass = "";
                    layerTable.allegro = "";
                    layerTable.expedition = "";
                    layerTable.pads = "";
                    layerTable.name = name;
                    lLayerTable.Add(layerTable);
                    return (layerTable);
                }

                /// <summary>
                /// Appends a blank entry without a name check, so two entries can share a name and
                /// Find returns the later one.
                /// </summary>
                public static dbLayerTable CreateAny(ArrayList lLayerTable, string name)
                {
                    dbLayerTable layerTable;
                    layerTable = new dbLayerTable();
                    layerTable.name = "";
                    layerTable.displayColor = "";
                    layerTable.printerColor = "";
                    layerTable.pattern = "";
                    layerTable.purpose = "";
                    layerTable.allegroClass = "";
                    layerTable.allegro = "";
                    layerTable.expedition = "";
                    layerTable.pads = "";
                    layerTable.name = name;
                    lLayerTable.Add(layerTable);
                    return (layerTable);
                }

                /// <summary>
                /// Replaces the newest entry with this name by a blank entry appended at the end.
                /// </summary>
                public static dbLayerTable CreateNew(ArrayList lLayerTable, string name)
                {
                    dbLayerTable layerTable;
                    layerTable = Find(name, lLayerTable);
                    if (layerTable != null)
                        layerTable.Delete(lLayerTable);
                    layerTable = new dbLayerTable();
                    layerTable.name = "";
                    layerTable.displayColor = "";
                    layerTable.printerColor = "";
                    layerTable.pattern = "";
                    layerTable.purpose = "";
                    layerTable.allegroClass = "";
                    layerTable.allegro = "";
                    layerTable.expedition = "";
                    layerTable.pads = "";
                    layerTable.name = name;
                    lLayerTable.Add(layerTable);
                    return (layerTable);
                }

                /// <summary>
                /// Moves this entry to the end of another list. If it is missing from the source,
                /// nothing happens.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLayerTable element = (dbLayerTable)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this entry and returns quietly if it is not present.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLayerTable element = (dbLayerTable)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Newest-first search by exact name. Returns null when nothing matches.
                /// </summary>
                public static dbLayerTable Find(string name, ArrayList from)
                {
                    dbLayerTable element;
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        element = (dbLayerTable)from[i];
                        if (element.name == name)
                            return (element);
                    }
                    return (null);
                }
            }

            /// <summary>
            /// Unnamed holder for one list of dbLayerTable entries. Without a name it offers no
            /// Find, so instances are reached by list position or by reference.
            /// </summary>
            public class dbLayerTables
            {
                public ArrayList lLayerTable = new ArrayList();

                public dbLayerTables()
                {
                }

                public void Attach(ArrayList lLayerTables)
                {
                    lLayerTables.Add(this);
                }

                /// <summary>
                /// Always appends a new holder with an empty table list. Repeated calls build up
                /// separate holders, none of which shares entries with another.
                /// </summary>
                public static dbLayerTables Create(ArrayList lLayerTables)
                {
                    dbLayerTables layerTables;
                    layerTables = new dbLayerTables();
                    lLayerTables.Add(layerTables);
                    return (layerTables);
                }

                /// <summary>
                /// Moves this holder, with its table list, to the end of another list. It has no
                /// effect if the holder is absent.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLayerTables element = (dbLayerTables)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this holder from the list.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLayerTables element = (dbLayerTables)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Named layer carrying display integers, a bounding box and its own lists of geometry,
            /// labels, properties and attributes. It can be nested under a pin through
            /// dbPin.lLayer.
            /// </summary>
            public class dbLayer
            {
                public string name;
                public int mask;
                public int color;
                public int visibility;
                public int fill;
                public int pattern;
                public int purpose;
                public int selectable;

                public Pair bBox = new Pair();
                /// <summary>
                /// These lists are created per layer, so elements added through, for example,
                /// dbArc.Create(layer.lArc) belong to this layer only.
                /// </summary>
                public ArrayList lRectangle = new ArrayList();
                public ArrayList lPolygon = new ArrayList();
                public ArrayList lPath = new ArrayList();
                public ArrayList lLabel = new ArrayList();
                public ArrayList lArc = new ArrayList();
                public ArrayList lProperty = new ArrayList();
                public ArrayList lAttribute = new ArrayList();

                public dbLayer()
                {
                }

                public void Attach(ArrayList lLayer)
                {
                    lLayer.Add(this);
                }

                /// <summary>
                /// Returns the existing layer with this name unchanged, geometry included, or
                /// appends a new layer with a zero box, zero integers and empty lists.
                /// </summary>
                public static dbLayer Create(ArrayList lLayer, string name)
                {
                    dbLayer layer;
                    layer = Find(name, lLayer);
                    if (layer != null)
                        return (layer);
                    layer = new dbLayer();
                    layer.name = "";
                    layer.bBox.xy1.x = 0;
                    layer.bBox.xy1.y = 0;
                    layer.bBox.xy2.x = 0;
                    layer.bBox.xy2.y = 0;
                    layer.name = name;
                    lLayer.Add(layer);

                    return (layer);
                }

                /// <summary>
                /// Appends a new layer even when one with this name is already in the list.
                /// </summary>
                public static dbLayer CreateAny(ArrayList lLayer, string name)
                {
                    dbLayer layer;
                    layer = new dbLayer();
                    layer.name = "";
                    layer.bBox.xy1.x = 0;
                    layer.bBox.xy1.y = 0;
                    layer.bBox.xy2.x = 0;
                    layer.bBox.xy2.y = 0;
                    layer.name = name;
                    lLayer.Add(layer);
                    return (layer);
                }

                /// <summary>
                /// Removes the newest layer with this name, dropping everything in its lists with
                /// it, then appends an empty layer with the same name.
                /// </summary>
                public static dbLayer CreateNew(ArrayList lLayer, string name)
                {
                    dbLayer layer;
                    layer = Find(name, lLayer);
                    if (layer != null)
                        layer.Delete(lLayer);
                    layer = new dbLayer();
                    layer.name = "";
                    layer.bBox.xy1.x = 0;
                    layer.bBox.xy1.y = 0;
                    layer.bBox.xy2.x = 0;
                    layer.bBox.xy2.y = 0;
                    layer.name = name;
                    lLayer.Add(layer);
                    return (layer);
                }

                /// <summary>
                /// Moves this layer to the end of another list. A layer not found in from is left
                /// where it is.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLayer element = (dbLayer)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this layer from the list.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbLayer element = (dbLayer)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Returns the layer nearest the end whose name equals the given one, or null.
                /// </summary>
                public static dbLayer Find(string name, ArrayList from)
                {
                    dbLayer element;
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        element = (dbLayer)from[i];
                        if (element.name == name)
                            return (element);
                    }
                    return (null);
                }
            }

            /// <summary>
            /// Pin record with many string and integer attributes, three boxes, three points and
            /// its own lists of geometry, layers, nested pins and other children. It has no Find,
            /// so pins are kept and matched by list position or by reference, not by name.
            /// </summary>
            public class dbPin
            {
                public int mask;
                public int color;
                public int row;
                public string portName;
                public string busName;
                public string signalName;
                public string pinName;
                public string aliasName;
                public string annotatedName;
                public string pinText;
                public string pin_text;
                public string x_origin;
                public string y_origin;
                public int signalType;
                public int pinType;
                public int extrusion;
                public int bitNumber;
                public int msb;
                public int lsb;
                public int padType;
                public string padName;
                public string pinNumber;
                public string pinNumberSwaps;
                public int rotation;
                public int direction;
                public int function;
                public int state;
                public int mechanicalElectrical;
                public string gate;
                public string gateSwap;
                public string pinSwap;
                public string terminate;
                public string annotate;
                public int symbol;
                public int side;
                public int position;
                public int sequence;
                public string bank;
                public string standard;
                public string voltage;
                public string group;
                public string scratch1;
                public string scratch2;
                public string scratch3;
                public string scratch4;
                public string scratch5;
                /// <summary>
                /// Neither Create nor CreateFirst assigns this or pId, so both stay null until a
                /// caller sets them.
                /// </summary>
                public object pCell;
                public object pId;

                public Pair bBox = new Pair();
                public Pair cBox = new Pair();
                public Pair pBox = new Pair();
                public Point hotSpot = new Point();
                public Point origin = new Point();
                public Point matrix = new Point();
                /// <summary>
                /// Every pin owns these twelve lists. lPin lets pins nest, so
                /// dbPin.Create(pin.lPin) adds a child pin beneath this one.
                /// </summary>
                public ArrayList lRectangle = new ArrayList();
                public ArrayList lPolygon = new ArrayList();
                public ArrayList lPath = new ArrayList();
                public ArrayList lLabel = new ArrayList();
                public ArrayList lArc = new ArrayList();
                public ArrayList lAttribute = new ArrayList();
                public ArrayList lProperty = new ArrayList();
                public ArrayList lLayer = new ArrayList();
                public ArrayList lPin = new ArrayList();
                public ArrayList lNode = new ArrayList();
                public ArrayList lInst = new ArrayList();
                public ArrayList lWire = new ArrayList();

                public dbPin()
                {
                }

                public void Attach(ArrayList lPin)
                {
                    lPin.Add(this);
                }

                /// <summary>
                /// Builds a pin whose strings are "" and whose integers and coordinates are 0,
                /// appends it, and returns it. No name check is made, so calling it twice always
                /// yields two pins.
                /// </summary>
                public static dbPin Create(ArrayList lPin)
                {
                    dbPin pin;
                    pin = new dbPin();
                    pin.bBox.xy1.x = 0;
                    pin.bBox.xy1.y = 0;
                    pin.bBox.xy2.x = 0;
                    pin.bBox.xy2.y = 0;
                    pin.cBox.xy1.x = 0;
                    pin.cBox.xy1.y = 0;
                    pin.cBox.xy2.x = 0;
                    pin.cBox.xy2.y = 0;
                    pin.pBox.xy1.x = 0;
                    pin.pBox.xy1.y = 0;
                    pin.pBox.xy2.x = 0;
                    pin.pBox.xy2.y = 0;
                    pin.mask = 0;
                    pin.color = 0;
                    pin.row = 0;
                    pin.portName = "";
                    pin.busName = "";
                    pin.signalName = "";
                    pin.pinName = "";
                    pin.aliasName = "";
                    pin.annotatedName = "";
                    pin.pinText = "";
                    pin.signalType = 0;
                    pin.pinType = 0;
                    pin.extrusion = 0;
                    pin.bitNumber = 0;
                    pin.msb = 0;
                    pin.lsb = 0;
                    pin.padType = 0;
                    pin.padName = "";
                    pin.pinNumber = "";
                    pin.pinNumberSwaps = "";
                    pin.hotSpot.x = 0;
                    pin.hotSpot.y = 0;
                    pin.origin.x = 0;
                    pin.origin.y = 0;
                    pin.rotation = 0;
                    pin.matrix.x = 0;
                    pin.matrix.y = 0;
                    pin.direction = 0;
                    // state is not assigned in this method. It keeps its default of 0, the same
                    // value CreateFirst sets explicitly.
                    pin.function = 0;

                    pin.mechanicalElectrical = 0;
                    pin.gate = "";
                    pin.gateSwap = "";
                    pin.pinSwap = "";
                    pin.terminate = "";
                    pin.annotate = "";
                    pin.symbol = 0;
                    pin.side = 0;
                    pin.position = 0;
                    pin.sequence = 0;
                    pin.bank = "";
                    pin.standard = "";
                    pin.voltage = "";
                    pin.group = "";
                    pin.pin_text = "";
                    pin.x_origin = "";
                    pin.y_origin = "";
                    // Create also clears the five scratch strings. CreateFirst does not, so its
                    // pins have them null.
                    pin.scratch1 = "";
                    pin.scratch2 = "";
                    pin.scratch3 = "";
                    pin.scratch4 = "";
                    pin.scratch5 = "";
                    lPin.Add(pin);
                    return (pin);
                }

                /// <summary>
                /// Same defaults as Create, but the pin is inserted at index 0, not appended. Two
                /// string groups differ: pinText and scratch1–scratch5 are not assigned and so stay
                /// null, where Create sets them to "".
                /// </summary>
                public static dbPin CreateFirst(ArrayList lPin)
                {
                    dbPin pin;
                    pin = new dbPin();
                    pin.bBox.xy1.x = 0;
                    pin.bBox.xy1.y = 0;
                    pin.bBox.xy2.x = 0;
                    pin.bBox.xy2.y = 0;
                    pin.cBox.xy1.x = 0;
                    pin.cBox.xy1.y = 0;
                    pin.cBox.xy2.x = 0;
                    pin.cBox.xy2.y = 0;
                    pin.pBox.xy1.x = 0;
                    pin.pBox.xy1.y = 0;
                    pin.pBox.xy2.x = 0;
                    pin.pBox.xy2.y = 0;
                    pin.mask = 0;
                    pin.color = 0;
                    pin.row = 0;
                    pin.portName = "";
                    pin.busName = "";
                    pin.signalName = "";
                    pin.pinName = "";
                    pin.aliasName = "";
                    pin.annotatedName = "";
                    pin.signalType = 0;
                    pin.pinType = 0;
                    pin.extrusion = 0;
                    pin.bitNumber = 0;
                    pin.msb = 0;
                    pin.lsb = 0;
                    pin.padType = 0;
                    pin.padName = "";
                    pin.pinNumber = "";
                    pin.pinNumberSwaps = "";
                    pin.hotSpot.x = 0;
                    pin.hotSpot.y = 0;
                    pin.origin.x = 0;
                    pin.origin.y = 0;
                    pin.rotation = 0;
                    pin.matrix.x = 0;
                    pin.matrix.y = 0;
                    pin.direction = 0;
                    pin.function = 0;
                    // The only pin field CreateFirst sets that Create does not. Both leave it at 0
                    // in effect.
                    pin.state = 0;

                    pin.mechanicalElectrical = 0;
                    pin.gate = "";
                    pin.gateSwap = "";
                    pin.pinSwap = "";
                    pin.terminate = "";
                    pin.annotate = "";
                    pin.symbol = 0;
                    pin.side = 0;
                    pin.position = 0;
                    pin.sequence = 0;
                    pin.bank = "";
                    pin.standard = "";
                    pin.voltage = "";
                    pin.group = "";
                    pin.pin_text = "";
                    pin.x_origin = "";
                    pin.y_origin = "";
                    // Insert at index 0 shifts every existing pin one place. Example: [p1, p2]
                    // becomes [new, p1, p2], so any index a caller held for p1 now points at the
                    // new pin.
                    lPin.Insert(0, pin);
                    return (pin);
                }

                /// <summary>
                /// Moves this pin to the end of another list, taking all its child lists with it. A
                /// pin not in from is ignored. Moving a pin inserted with CreateFirst does not keep
                /// it at the front of the target.
                /// </summary>
                public void Move(ArrayList from, ArrayList to)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbPin element = (dbPin)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            to.Add(element);
                            return;
                        }
                    }
                }

                /// <summary>
                /// Removes one reference to this pin from the list. The pin's own child lists are
                /// left as they are on the removed object.
                /// </summary>
                public void Delete(ArrayList from)
                {
                    for (int i = from.Count - 1; i >= 0; i--)
                    {
                        dbPin element = (dbPin)from[i];
                        if (this == element)
                        {
                            from.Remove(element);
                            return;
                        }
                    }
                }
            }
        }
    }
}
