/*
 * Integer codes for arc kinds, numbered consecutively from 0 (HOLLOW) through 5 (DRILL), with no
 * string conversion.
 */
namespace Builder.Base.Def
{
    public class ArcType
    {
        public const int HOLLOW = 0;
        public const int  SOLID = 1;
        public const int  ANTI = 2;
        public const int  ARC = 3;
        public const int  DONUT = 4;
        public const int DRILL = 5;

    }
}
