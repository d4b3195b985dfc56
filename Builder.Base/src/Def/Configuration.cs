/*
 * Codes for symbol (1), footprint (2) or both (0); both takes 0, not 3.
 */
using System;

namespace Builder.Base.Def
{
    public class Configuration
    {
        public const Int32 SYMBOL = 1;
        public const Int32 FOOTPRINT = 2;
        public const Int32 BOTH = 0;
    }
}
