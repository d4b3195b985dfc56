/*
 * Keeps one shared counter state, created when the static class is first used, alongside six
 * nested classes that each hold only a constructor.
 */
using Builder.Base.db;

internal static partial class StaticStateHolder
{
    private static SharedCounterState counterState = new();

    private sealed partial class SharedCounterState
    {
        private int counter;
        /// <summary>
        /// Neither the constructor nor the setter assigns limit, so it keeps its default of 0.
        /// </summary>
        private int limit;

        internal SharedCounterState()
        {
            SetValue(0L);
        }

        /// <summary>
        /// In an unchecked context the narrowing cast keeps the low 32 bits, so 0 stays 0, while
        /// 2147483648 would become -2147483648.
        /// </summary>
        private void SetValue(long value) => counter = (int)value;
    }

    private sealed class ConstantsHolder
    {
        public ConstantsHolder()
        {
        }
    }

    private sealed class ConstantsHolderA
    {
        public ConstantsHolderA()
        {
        }
    }

    private sealed class ConstantsHolderB
    {
        public ConstantsHolderB()
        {
        }
    }

    private sealed class ConstantsHolderC
    {
        public ConstantsHolderC()
        {
        }
    }

    private sealed class ConstantsHolderD
    {
        public ConstantsHolderD()
        {
        }
    }

    private sealed class ConstantsHolderE
    {
        public ConstantsHolderE()
        {
        }
    }
}
