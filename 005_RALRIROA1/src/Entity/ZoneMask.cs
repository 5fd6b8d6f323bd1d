/*
 * Four entry and exit flags, each of which must be 0 or 1, fixed in the constructor. A value above
 * 1 throws ArgumentOutOfRangeException naming that parameter. The checks run in the order entry,
 * exit, in, out, so when several flags are bad only the first is reported.
 */
using System;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Маски въезда-выезда контрольной зоны.
    /// </summary>
    public class ZoneMask
    {
        public readonly byte EntryFlag;
        public readonly byte ExitFlag;
        public readonly byte InFlag;
        public readonly byte OutFlag;

        public ZoneMask(byte entryFlag, byte exitFlag, byte inFlag, byte outFlag)
        {
            if (entryFlag > 1)
            {
                throw new ArgumentOutOfRangeException("entryFlag",
                    String.Format("Параметр {0} может иметь значения только 0 или 1", "entryFlag"));
            }
            if (exitFlag > 1)
            {
                throw new ArgumentOutOfRangeException("exitFlag",
                    String.Format("Параметр {0} может иметь значения только 0 или 1", "exitFlag"));
            }
            if (inFlag > 1)
            {
                throw new ArgumentOutOfRangeException("inFlag",
                    String.Format("Параметр {0} может иметь значения только 0 или 1", "inFlag"));
            }
            if (outFlag > 1)
            {
                throw new ArgumentOutOfRangeException("outFlag",
                    String.Format("Параметр {0} может иметь значения только 0 или 1", "outFlag"));
            }
            // The fields are assigned only after all four checks pass, so a constructed mask never
            // holds a value other than 0 or 1.
            EntryFlag = entryFlag;
            ExitFlag = exitFlag;
            InFlag = inFlag;
            OutFlag = outFlag;
        }
    }
}
