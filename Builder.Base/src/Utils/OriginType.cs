/*
 * Lists three origin modes: snap to grid, pin, or shape center.
 */
namespace Builder.Base.Utils;

public enum OriginType
{
    SNAP_TO_GRID,
    PIN,
    SHAPE_CENTER
};
