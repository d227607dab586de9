/*
 * Maps between twelve mode numbers and list positions through a fixed table that the constructor
 * fills.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ImageRotator
{
    public class ModeTranslator
    {
        private const int TranslateTableLength = 12;
        private List<int>TranslateTable = new List<int>();

        public ModeTranslator()
        {
            TranslateTable.Clear();
            for (int i = 0; i < TranslateTableLength; i++)
            {
                TranslateTable.Add(0);
            }
            // Each of the values 0 to 11 appears exactly once, so IndexToMode inverts ModeToIndex:
            // mode 4 gives 8, and 8 gives back 4.
            TranslateTable[0] = 4;
            TranslateTable[1] = 2;
            TranslateTable[2] = 3;
            TranslateTable[3] = 1;

            TranslateTable[4] = 8;
            TranslateTable[5] = 6;
            TranslateTable[6] = 5;
            TranslateTable[7] = 9;

            TranslateTable[8] = 10;
            TranslateTable[9] = 11;
            TranslateTable[10] = 0;

            TranslateTable[11] = 7;
        }

        public int ModeToIndex( int mode )
        {
            // A mode outside 0 to 11 makes the List indexer throw ArgumentOutOfRangeException.
            return TranslateTable[mode];
        }

        public int IndexToMode(int index)
        {
            for (int i = 0; i < TranslateTableLength; i++)
            {
                if (index == TranslateTable[i])
                {
                    return i;
                }
            }
            // An index that is not in the table, such as 12, comes back unchanged.
            return index;
        }
    }
}
