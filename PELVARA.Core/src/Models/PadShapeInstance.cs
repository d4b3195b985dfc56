/*
 * Models one shape inside a pad stack: its kind, size, offset, pad and layer type strings, layer
 * reference and, for polygons, its outline points. BoundingRect reports the extent either from
 * Width and Height or from the points, and the copy constructor lets Library derive solder mask
 * and paste shapes from a copper shape. Reading and writing go through strategy objects, and
 * ConvertProperty maps property keywords to PadShapeInstanceProperty values.
 */
using System;
using PELVARA.Core.IO;
using System.Collections.Generic;
using PELVARA.Core.Models.Enums;
using PELVARA.Core.Models.Shapes;
using System.Globalization;

namespace PELVARA.Core.Models
{
    public sealed class PadShapeInstance : ULObject, IBoundedObject
    {
        public PadShape PadShape { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        public string PadType { get; set; }
        public Layer LayerRef { get; set; }
        public string LayerType { get; set; }
        public List<Point> Points { get; set; }
        public float SpokeWidth { get; set; }

        /// <summary>
        /// Create a PadShapeInstance with no data.
        /// </summary>
        public PadShapeInstance()
        {
            // A new shape starts as PadShape.Other with zero size and offsets, no points and no
            // layer.
            PadShape = PadShape.Other;
            Width = 0.0f;
            Height = 0.0f;
            SpokeWidth = 0.0f;
            OffsetX = 0.0f;
            OffsetY = 0.0f;
            PadType = "";
            LayerType = "";
            Points = new List<Point>();
            LayerRef = null;
        }

        /// <summary>
        /// Create a new PadShapeInstance by reading data from a IReaderStrategy implementation.
        /// </summary>
        /// <param name="reader"></param>
        public PadShapeInstance(IReaderStrategy reader) : this()
        {
            // The default constructor runs first, so fields the reader leaves alone keep their
            // defaults.
            ReadFrom(reader);
        }

        /// <summary>
        /// Create a PadShapeInstance from the data in the passed in PadShapeInstance. Used for deep copy.
        /// </summary>
        /// <param name="other"></param>
        public PadShapeInstance(PadShapeInstance other)
        {
            // Copies every field except LayerRef, which stays null for the caller to assign;
            // Points are cloned one by one, so moving a point of the copy does not move the
            // original.
            PadShape = other.PadShape;
            Width = other.Width;
            Height = other.Height;
            SpokeWidth = other.SpokeWidth;
            OffsetX = other.OffsetX;
            OffsetY = other.OffsetY;
            PadType = other.PadType;
            LayerType = other.LayerType;
            Points = other.Points.ConvertAll(p => new Point(p));
            LayerRef = null;
         }

        /// <summary>
        /// Returns a rectangle at (0,0) with the Width and Height size for every non-polygon shape;
        /// OffsetX and OffsetY are not applied.
        /// </summary>
        public Rectangle BoundingRect()
        {
            Rectangle boundingRect = new Rectangle()
            {
                Origin = new Point() { X = 0, Y = 0 },
                Dimensions = new Size() { Width = 0, Height = 0 }
            };

            switch (PadShape)
            {
                case PadShape.Unknown:
                case PadShape.Drill:
                case PadShape.Rectangle:
                case PadShape.Oval:
                default:
                    boundingRect.Dimensions =
                        new Size()
                        {
                            Width = Convert.ToDouble(Width),
                            Height = Convert.ToDouble(Height)
                        };
                    break;
                case PadShape.Polygon:
                    // A polygon without points falls back to Width and Height like the other
                    // shapes.
                    if (Points.Count == 0)
                    {
                        boundingRect.Dimensions =
                            new Size()
                            {
                                Width = Convert.ToDouble(Width, CultureInfo.InvariantCulture),
                                Height = Convert.ToDouble(Height, CultureInfo.InvariantCulture)
                            };
                    }
                    else
                    {

                        double? minX = null;
                        double? minY = null;
                        double? maxX = null;
                        double? maxY = null;
                        foreach (var point in Points)
                        {
                            // CheckSize widens the running minimum and maximum with each point;
                            // for points (-1,-2) and (3,4) the bounds become minX -1, maxX 3, minY
                            // -2 and maxY 4.
                            BoundedObject.CheckSize(point, ref minX, ref minY, ref maxX, ref maxY);
                        }

                        // If any bound stays null the zero-origin rectangle built above is
                        // returned unchanged.
                        if (minX != null && minY != null && maxX != null && maxY != null)
                        {
                            // The Rectangle constructor is called with the Y bounds first, then
                            // the X bounds.
                            boundingRect = new Rectangle(minY.Value, maxY.Value, minX.Value, maxX.Value);
                        }
                    }
                    break;
            }
            return boundingRect;
        }

        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        /// <summary>
        /// Convert a string from ASD to a PadShapeInstanceProperty
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        /// <exception cref="InvalidPropertyException">Thrown if the string does not match a PadShipeInstance propery.</exception>
        public static PadShapeInstanceProperty ConvertProperty(string typeString)
        {
            // OUTERDIAM is read as Width and INNERDIAM as Height, so both spellings set the same
            // fields; case is ignored and unknown keywords throw InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "OUTERDIAM":
                case "WIDTH":
                    return PadShapeInstanceProperty.Width;
                case "INNERDIAM":
                case "HEIGHT":
                    return PadShapeInstanceProperty.Height;
                case "SPOKEWIDTH":
                    return PadShapeInstanceProperty.SpokeWidth;
                case "OFFSETX":
                    return PadShapeInstanceProperty.OffsetX;
                case "OFFSETY":
                    return PadShapeInstanceProperty.OffsetY;
                case "PADTYPE":
                    return PadShapeInstanceProperty.PadType;
                case "LAYER":
                    return PadShapeInstanceProperty.Layer;
                case "LAYERTYPE":
                    return PadShapeInstanceProperty.LayerType;
                case "POINT":
                    return PadShapeInstanceProperty.Point;
                default:
                    throw new InvalidPropertyException("Invalid PadShapeInstanceProperty");
            }
        }
    }
}
