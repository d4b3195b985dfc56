/*
 * Numbers the columns of a pin table and lists the choices for which pins to load.
 */
namespace Builder.Base.Def
{
    public class Column
    {
        public const int COLUMN_COUNT = 19;  // Total number of columns

        // Load pins choices
        public const int LOAD_ALL_PINS = 1;
        /// <summary>
        /// The load choices start at 1, whereas the column indexes below start at 0 with
        /// PIN_NUMBER_COLUMN.
        /// </summary>
        public const int LOAD_PINS_ON_FLOORPLAN = 2;
        public const int LOAD_PINS_THIS_SYMBOL = 3;
        public const int LOAD_HIDDEN_PINS = 4;
        public const int LOAD_HIER_PINS = 5;

        // Table columns numbers
        public const int PIN_NUMBER_COLUMN = 0;
        public const int SIGNAL_COLUMN = 1;
        public const int PIN_NAME_COLUMN = 2;
        public const int DIRECTION_COLUMN = 3;
        public const int PIN_FUNCTION_COLUMN = 4;
        public const int PIN_GROUP_COLUMN = 5;
        public const int POSITION_COLUMN = 6;
        public const int SECTION_COLUMN = 7;
        public const int OFFSET_COLUMN = 8;
        public const int SEQ_NUMBER_COLUMN = 9;
        public const int BANK_COLUMN = 10;
        public const int IO_STANDARD_COLUMN = 11;
        public const int VOLTAGE_LEVEL_COLUMN = 12;
        public const int SWAP = 13;
        public const int ANNOTATE = 14;
        public const int PAD_STACK_X_COLUMN = 15;
        public const int PAD_STACK_Y_COLUMN = 16;
        public const int PAD_STACK_HIDDEN_COLUMN = 17;
        /// <summary>
        /// SCRATCH_1 to SCRATCH_3 share 15 to 17 with the PAD_STACK columns, so one index carries
        /// either meaning depending on the caller; SCRATCH_4 and SCRATCH_5 take 18 and 19.
        /// </summary>
        public const int SCRATCH_1 = 15;
        public const int SCRATCH_2 = 16;
        public const int SCRATCH_3 = 17;
        public const int SCRATCH_4 = 18;
        public const int SCRATCH_5 = 19;
    }
}
