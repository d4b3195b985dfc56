/*
 * Holds small integer codes for pad style, file actions, settings sources and a two-value import
 * choice; each group starts its own numbering, so equal values in different groups mean different
 * things.
 */
using System;

namespace Builder.Base.Def
{
    public class Commands
    {
        // Pad Style
        public const Int32 NOMINAL = 0;
        public const Int32 MAXIMUM = 1;
        public const Int32 MINIMUM = 2;

        // File actions
        public const Int32 NEW = 1;
        public const Int32 SAVE = 2;
        public const Int32 SAVE_AS = 3;
        public const Int32 INQUIRE = 4;

        // Settings Form initialization
        public const Int32 USER_SETTINGS = 0;
        public const Int32 IPC_SETTINGS = 1;
        public const Int32 CORP_SETTINGS = 2;

        public const Int32 IMPORT= 0;
        public const Int32 RETURN_PATH = 1;
    }
}
