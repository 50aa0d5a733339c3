/*
 * Keeps row/column ranges of a grid as compact records and merges or splits them as cells are
 * added or removed. It also holds report and print settings, and maps a tree list's item positions
 * onto a 16-bit scroll bar. Every structure is read through fixed byte offsets. In the
 * collections, offset 8 holds the element count, checked before any dsy index lookup. Range keys
 * keep a first value at offset 8 and a last at offset 12, and the compare, merge and split
 * routines all rely on that. Report setters raise a flag at offset 114 after changing layout
 * fields, and the scroll code scales list positions into 0..0x7FFF and back.
 */
using System;
using System.Runtime.InteropServices;
using static Module;

internal partial class Module
{
    /// <summary>
    /// Turns a flat index across all sub-arrays into a (row, column) pair by walking the sub-arrays
    /// in column order and taking away each one's size until the index fits. Example: sizes 3, 2, 4
    /// and lNumIndex 4. Column 0 leaves 1, which is less than 2, so column 1 answers with eym at
    /// local index 1. An index at or past the total from eys sets both outputs to -1 and returns
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool eyq(CRangeArrayNx2* array, int lNumIndex, int* lRow, int* lCol)
    {
        // Offset 8 of the collection is its element count, read once before the loop.
        int count = *(int*)((nint)array + 8);
        int col = 0;
        while (col < count)
        {
            CRangeSubarray2* sub = (CRangeSubarray2*)dsy((CIndxCollection*)array, col);
            int size = eyn((CRangeArray2Cnt*)((nint)sub + 8));
            if (lNumIndex < size)
            {
                *lRow = eym((CRangeArray2Cnt*)((nint)sub + 8), lNumIndex);
                *lCol = col;
                return true;
            }

            // Makes the index local to the next sub-array; it stays non-negative because it was
            // not smaller than size.
            lNumIndex -= size;
            ++col;
        }
        *lCol = -1;
        *lRow = -1;
        return false;
    }

    /// <summary>
    /// Scans sub-arrays from the last column backward and reports dlt of the first one that dlu
    /// does not flag. When the collection is empty or every sub-array is flagged, both outputs
    /// become -1 and it returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool eyr(CRangeArrayNx2* array, int* lRow, int* lCol)
    {
        int col = *(int*)((nint)array + 8) - 1;
        while (col >= 0)
        {
            CRangeSubarray2* sub = (CRangeSubarray2*)dsy((CIndxCollection*)array, col);

            if (!dlu((CRangeArray2Cnt*)((nint)sub + 8)))
            {
                *lRow = dlt((CRangeArray2Cnt*)((nint)sub + 8));
                *lCol = col;
                return true;
            }

            --col;
        }
        *lCol = -1;
        *lRow = -1;
        return false;
    }

    /// <summary>
    /// Adds eyn over every sub-array, using the same per-column size as eyq, so eyq succeeds only
    /// for indexes below this total. An empty collection gives 0 because the do-while is guarded by
    /// the count check.
    /// </summary>
    public static unsafe int eys(CRangeArrayNx2* array)
    {
        int col = 0;
        int total = 0;
        int count = *(int*)((nint)array + 8);
        if (0 < count)
        {
            do
            {
                total = eyn((CRangeArray2Cnt*)((nint)dsy((CIndxCollection*)array, col) + 8)) + total;
                ++col;
            } while (col < count);
        }
        return total;
    }

    /// <summary>
    /// Calls eyk only when eyj reports false for lLimit, so a key that eyj already accepts for that
    /// value is left alone.
    /// </summary>
    public static unsafe void eyt(CRangeKey2* key, int lLimit)
    {
        if (!eyj(key, lLimit))
            eyk(key, lLimit);
    }

    /// <summary>
    /// Joins the key at uPos with the one after it when eyj accepts the value just before the next
    /// key's first. Example: keys [2..5] and [6..9] test eyj with 5; on success the current key
    /// gets eyk with 9 and the [6..9] entry is removed by dtb. A uPos at the last slot has no
    /// neighbour and returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool eyx(CRangeArray2* array, int uPos)
    {
        int nextPos = uPos + 1;
        if (nextPos < *(int*)((nint)array + 8))
        {
            CRangeKey2* current = (CRangeKey2*)dsy((CIndxCollection*)array, uPos);
            CRangeKey2* next = (CRangeKey2*)dsy((CIndxCollection*)array, nextPos);
            if (eyj(current, *(int*)((nint)next + 8) - 1))
            {
                eyk(current, *(int*)((nint)next + 12));
                dtb((CIndxCollection*)array, nextPos);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Collapses keys uFrom..uTo into the key at uFrom. The last value of the uTo key is read
    /// before dtl removes uFrom+1..uTo+1, because that element goes away in the removal. When uFrom
    /// is not below uTo, nothing changes.
    /// </summary>
    public static unsafe void eyy(CRangeArray2* array, int uFrom, int uTo)
    {
        if (uFrom < uTo)
        {
            int last = *(int*)((nint)dsy((CIndxCollection*)array, uTo) + 12);
            eyk((CRangeKey2*)dsy((CIndxCollection*)array, uFrom), last);
            dtl((CSortCollection*)array, uFrom + 1, uTo + 1);
        }
    }

    /// <summary>
    /// Comparison callback for range keys. objKey points 8 bytes into a CRangeKey2, so 8 is taken
    /// off to reach its base. It returns 1 when the element starts after the other key's last
    /// value, 0 when they overlap, and -1 when the element ends before the other key starts.
    /// Example: element [5..7] gives 1 against [1..3], 0 against [6..10] (~(-1) is 0), and -1
    /// against [9..10].
    /// </summary>
    public static unsafe int eyz(CRangeArray2* array, CIndxElement* pElemt, CSortKey* objKey)
    {
        nint keyAddress;

        if (0 == (nint)objKey)
            keyAddress = 0;
        else
            keyAddress = (nint)objKey - 8;

        CRangeKey2* other = (CRangeKey2*)keyAddress;
        if (*(int*)((nint)pElemt + 8) > *(int*)((nint)other + 12))
        {
            return 1;
        }

        int result = -1;
        if (*(int*)((nint)other + 8) <= *(int*)((nint)pElemt + 12))
            result = ~result;
        return result;
    }

    /// <summary>
    /// Stores the row limit at offset 12; a limit of zero also empties the collection through dtc.
    /// </summary>
    public static unsafe void eza(CRangeArray* array, int lMaxFinish)
    {
        *(int*)((nint)array + 12) = lMaxFinish;
        if (0 == lMaxFinish)
            dtc((CIndxCollection*)array);
    }

    /// <summary>
    /// Calls eze with 0 again and again until a pass leaves the count unchanged, so the collection
    /// reaches a stable state whatever eze does to it per call.
    /// </summary>
    public static unsafe void ezd(CRangeArray* array)
    {
        int count = *(int*)((nint)array + 8);
        int previous;
        do
        {
            previous = count;
            eze(array, 0);
            count = *(int*)((nint)array + 8);
        } while (count != previous);
    }

    /// <summary>
    /// Takes one value out of key [first..last]. A one-value key equal to it goes to bsh. Hitting
    /// either end moves that end inward. A value strictly inside splits the key: the key keeps
    /// first..lFromTo-1, and a new 16-byte key lFromTo+1..oldLast is allocated and returned for the
    /// caller to own. Example: [3..9] minus 5 leaves [3..4] and returns [6..9]. All other cases,
    /// and a failed allocation, return null.
    /// </summary>
    public static unsafe CRangeKey2* ezi(CRangeKey2* key, int lFromTo)
    {
        int first = *(int*)((nint)key + 8);
        int last = *(int*)((nint)key + 12);
        if (first == last)
        {
            if (first == lFromTo)
                bsh(key);
        }
        else if (first == lFromTo)
        {
            *(int*)((nint)key + 8) = first + 1;
        }
        else if (last == lFromTo)
        {
            *(int*)((nint)key + 12) = last - 1;
        }
        else if (eyj(key, lFromTo))
        {
            // The old end must be saved before offset 12 is overwritten, since the new tail key is
            // built from it.
            int oldLast = last;
            *(int*)((nint)key + 12) = lFromTo - 1;
            // If eyi throws, the catch frees the raw block and rethrows, so no half-built key
            // leaks.
            int memory = @new(0x10u);
            try
            {
                CRangeKey2* tail;
                if (0 == memory)
                    tail = null;
                else
                    tail = eyi((CRangeKey2*)memory, lFromTo + 1, oldLast);

                return tail;
            }
            catch
            {
                delete((void*)memory);
                throw;
            }
        }
        return null;
    }

    /// <summary>
    /// Hands the range to ezs and always returns false; act is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ezk(CRangeBase* range, int act)
    {
        ezs(range);
        return false;
    }

    /// <summary>
    /// Builds the smallest range object that fits a key laid out as first row at 0, last row at 4,
    /// first column at 8 and last column at 12. A single cell becomes a 16-byte CRange11, a single
    /// row with several columns becomes a 20-byte CRange12, and anything spanning rows becomes a
    /// 24-byte CRange22. Each branch frees its block if the constructor throws.
    /// </summary>
    public static unsafe CRangeBase* ezv(CRangeKey* objNew)
    {
        int firstRow = *(int*)objNew;
        int lastRow = *(int*)((nint)objNew + 4);
        if (firstRow == lastRow)
        {
            int firstCol = *(int*)((nint)objNew + 8);
            int lastCol = *(int*)((nint)objNew + 12);
            // Example: rows 4..4 and columns 2..2 reach ezt with (4, 2); columns 2..6 instead
            // reach faf with (4, 2, 6).
            if (firstCol == lastCol)
            {
                int memory11 = @new(0x10u);
                try
                {
                    CRange11* range11;
                    if (0 == memory11)
                        range11 = null;
                    else
                        range11 = ezt((CRange11*)memory11, *(int*)objNew, *(int*)((nint)objNew + 8));

                    return (CRangeBase*)range11;
                }
                catch
                {
                    delete((void*)memory11);
                    throw;
                }
            }
            int memory12 = @new(0x14u);
            try
            {
                CRange12* range12;
                if (0 == memory12)
                    range12 = null;
                else
                    range12 = faf((CRange12*)memory12, *(int*)objNew, *(int*)((nint)objNew + 8), *(int*)((nint)objNew + 12));

                return (CRangeBase*)range12;
            }
            catch
            {
                delete((void*)memory12);
                throw;
            }
        }
        int memory22 = @new(0x18u);
        try
        {
            CRange22* range22;
            if (0 == memory22)
            {
                range22 = null;
            }
            else
            {
                range22 = fan((CRange22*)memory22, objNew);
            }

            return (CRangeBase*)range22;
        }
        catch
        {
            delete((void*)memory22);
            throw;
        }
    }

    /// <summary>
    /// A single-cell range stores one value at offset 8, so ezy and ezz return the same field.
    /// </summary>
    public static unsafe int ezy(CRange11* range)
    {
        return *(int*)((nint)range + 8);
    }

    public static unsafe int ezz(CRange11* range)
    {
        return *(int*)((nint)range + 8);
    }

    /// <summary>
    /// Likewise faa and fab both read the one value at offset 12.
    /// </summary>
    public static unsafe int faa(CRange11* range)
    {
        return *(int*)((nint)range + 12);
    }

    public static unsafe int fab(CRange11* range)
    {
        return *(int*)((nint)range + 12);
    }

    /// <summary>
    /// Removing from a single cell leaves nothing, so the range goes to ezs and no remainder is
    /// returned.
    /// </summary>
    public static unsafe CRangeBase* fad(CRange11* range, CRangeKey* objDelKey, int lMaxFinish)
    {
        ezs((CRangeBase*)range);
        return null;
    }

    /// <summary>
    /// Adds lSecond to the offset-12 value that faa and fab return.
    /// </summary>
    public static unsafe void fae(CRange11* range, int lSecond)
    {
        *(int*)((nint)range + 12) += lSecond;
    }

    /// <summary>
    /// fag and fah both read offset 8, the single value a one-row range has there.
    /// </summary>
    public static unsafe int fag(CRange12* range)
    {
        return *(int*)((nint)range + 8);
    }

    public static unsafe int fah(CRange12* range)
    {
        return *(int*)((nint)range + 8);
    }

    public static unsafe int fai(CRange12* range)
    {
        return *(int*)((nint)range + 12);
    }

    public static unsafe int faj(CRange12* range)
    {
        return *(int*)((nint)range + 16);
    }

    /// <summary>
    /// Moves both ends at offsets 12 and 16 by lSecond, so the width stays the same. Example: 3..7
    /// shifted by 2 becomes 5..9.
    /// </summary>
    public static unsafe void fam(CRange12* range, int lSecond)
    {
        *(int*)((nint)range + 12) += lSecond;
        *(int*)((nint)range + 16) += lSecond;
    }

    /// <summary>
    /// CRange22 fields, as fas uses them: first row at 8, last row at 12, first column at 16, last
    /// column at 20.
    /// </summary>
    public static unsafe int fao(CRange22* range)
    {
        return *(int*)((nint)range + 8);
    }

    public static unsafe int fap(CRange22* range)
    {
        return *(int*)((nint)range + 12);
    }

    public static unsafe int faq(CRange22* range)
    {
        return *(int*)((nint)range + 16);
    }

    public static unsafe int far(CRange22* range)
    {
        return *(int*)((nint)range + 20);
    }

    /// <summary>
    /// Tries to absorb objNew into this multi-row range, treating both as runs of cells read row by
    /// row, where lMaxFinish is the last column of a row. It returns null when the new key is
    /// merged or already covered. Otherwise it returns a separate range built by ezv for the caller
    /// to place. bInsert is set to 1 on every path.
    /// </summary>
    public static unsafe CRangeBase* fas(CRange22* range, CRangeKey* objNew, bool* bInsert, int lMaxFinish)
    {
        *(sbyte*)bInsert = 1;
        int firstRow = *(int*)((nint)range + 8);
        int newFirstRow = *(int*)objNew;
        int newLastRow;

        // The new key starts on a row after the range's first row.
        if (firstRow < newFirstRow)
        {
            int lastRow = *(int*)((nint)range + 12);
            // The new start lies on an inner row of the range, so only the end can grow. If the
            // new key ends on an earlier row it is fully covered; on the same last row the larger
            // last column is kept; on a later row the new end is taken whole.
            if (newFirstRow < lastRow)
            {
                newLastRow = *(int*)((nint)objNew + 4);
                if (newLastRow < lastRow)
                    return null;

                if (newLastRow == lastRow)
                {
                    int newLastCol = *(int*)((nint)objNew + 12);
                    if (*(int*)((nint)range + 20) < newLastCol)
                        *(int*)((nint)range + 20) = newLastCol;
                    return null;
                }
                *(int*)((nint)range + 12) = newLastRow;
                *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
                return null;
            }
            // The new key starts on the range's last row. It joins when its first column is at
            // most one past the range's last column. Example: the range ends at column 5, so a
            // start at column 6 merges and a start at column 7 does not.
            if (newFirstRow == lastRow)
            {
                if (*(int*)((nint)objNew + 8) - 1 <= *(int*)((nint)range + 20))
                {
                    newLastRow = *(int*)((nint)objNew + 4);
                    // The end is replaced only if the new key ends on a later row or further right
                    // on the same row.
                    if (newLastRow > lastRow || *(int*)((nint)range + 20) < *(int*)((nint)objNew + 12))
                    {
                        *(int*)((nint)range + 12) = newLastRow;
                        *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
                    }
                    return null;
                }
                return ezv(objNew);
            }
            // Starting on the very next row is contiguous only when the new key begins at column 0
            // and the range already reaches the row limit. Example: lMaxFinish 10, range ends at
            // (4,10), new key starts at (5,0), and the two merge.
            if (newFirstRow == lastRow + 1)
            {
                if (0 == *(int*)((nint)objNew + 8) && lMaxFinish <= *(int*)((nint)range + 20))
                {
                    *(int*)((nint)range + 12) = *(int*)((nint)objNew + 4);
                    *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
                    return null;
                }
                return ezv(objNew);
            }
            // A gap of more than one row cannot be bridged, so a separate range is returned.
            return ezv(objNew);
        }

        // Both start on the same row.
        if (newFirstRow == firstRow)
        {
            newLastRow = *(int*)((nint)objNew + 4);
            int lastRow = *(int*)((nint)range + 12);
            if (newLastRow == lastRow)
            {
                // A single-row range against a single-row key is handled as plain column intervals
                // that merge when they overlap or touch.
                if (firstRow == lastRow)
                {
                    int newFirstCol = *(int*)((nint)objNew + 8);
                    int firstCol = *(int*)((nint)range + 16);
                    if (newFirstCol >= firstCol)
                    {
                        int lastCol = *(int*)((nint)range + 20);
                        if (newFirstCol - 1 <= lastCol)
                        {
                            int newLastCol = *(int*)((nint)objNew + 12);
                            if (lastCol < newLastCol)
                                *(int*)((nint)range + 20) = newLastCol;
                            return null;
                        }
                        return ezv(objNew);
                    }
                    // The new key starts further left, so it must reach at least firstCol-1.
                    // Example: range columns 5..8 and key 2..4 merge into 2..8.
                    if (firstCol - 1 <= *(int*)((nint)objNew + 12))
                    {
                        *(int*)((nint)range + 16) = newFirstCol;
                        int newLastCol = *(int*)((nint)objNew + 12);
                        if (*(int*)((nint)range + 20) < newLastCol)
                            *(int*)((nint)range + 20) = newLastCol;
                        return null;
                    }
                    return ezv(objNew);
                }
                // Same first and last rows over several rows: keep the smaller first column and
                // the larger last column.
                int otherFirstCol = *(int*)((nint)objNew + 8);
                if (otherFirstCol < *(int*)((nint)range + 16))
                    *(int*)((nint)range + 16) = otherFirstCol;

                int otherLastCol = *(int*)((nint)objNew + 12);
                if (otherLastCol > *(int*)((nint)range + 20))
                    *(int*)((nint)range + 20) = otherLastCol;
                return null;
            }
            // A key reaching a later row takes over the range's end. In either case the smaller
            // start column is kept next.
            if (newLastRow > lastRow)
            {
                *(int*)((nint)range + 12) = newLastRow;
                *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
            }
            int startCol = *(int*)((nint)objNew + 8);
            if (startCol < *(int*)((nint)range + 16))
                *(int*)((nint)range + 16) = startCol;
            return null;
        }

        // The new key starts on a row before the range's first row.
        newLastRow = *(int*)((nint)objNew + 4);
        // It runs past the range's first row, so it covers the range's start: its start is taken,
        // and the end grows only if the key also ends later.
        if (newLastRow > firstRow)
        {
            *(int*)((nint)range + 8) = newFirstRow;
            *(int*)((nint)range + 16) = *(int*)((nint)objNew + 8);
            newLastRow = *(int*)((nint)objNew + 4);
            int lastRow = *(int*)((nint)range + 12);
            if (newLastRow > lastRow)
            {
                *(int*)((nint)range + 12) = newLastRow;
                *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
                return null;
            }
            if (newLastRow == lastRow)
            {
                int newLastCol = *(int*)((nint)objNew + 12);
                if (*(int*)((nint)range + 20) < newLastCol)
                    *(int*)((nint)range + 20) = newLastCol;
                return null;
            }
            return null;
        }
        // Ending on the range's first row joins when the key's last column reaches firstCol-1 or
        // beyond.
        if (newLastRow == firstRow)
        {
            if (*(int*)((nint)objNew + 12) + 1 >= *(int*)((nint)range + 16))
            {
                *(int*)((nint)range + 8) = newFirstRow;
                *(int*)((nint)range + 16) = *(int*)((nint)objNew + 8);
                return null;
            }
            return ezv(objNew);
        }
        // Ending on the row just above joins only when the range starts at column 0 and the key
        // reaches the row limit lMaxFinish.
        if (newLastRow + 1 == firstRow && 0 == *(int*)((nint)range + 16) && lMaxFinish <= *(int*)((nint)objNew + 12))
        {
            *(int*)((nint)range + 8) = newFirstRow;
            *(int*)((nint)range + 16) = *(int*)((nint)objNew + 8);
            return null;
        }
        return ezv(objNew);
    }

    /// <summary>
    /// Deletes cell objDelKey (row at 0, column at 8) from the range. Deleting the first cell
    /// either sends a one-cell range to ezs or moves the start ahead by one. Otherwise the range is
    /// cut: the part after the cell becomes a new range from ezw that is returned to the caller,
    /// and this range ends just before the deleted cell.
    /// </summary>
    public static unsafe CRangeBase* fat(CRange22* range, CRangeKey* objDelKey, int lMaxFinish)
    {
        int firstRow = *(int*)((nint)range + 8);
        int delRow = *(int*)objDelKey;
        if (delRow == firstRow)
        {
            int firstCol = *(int*)((nint)range + 16);
            if (*(int*)((nint)objDelKey + 8) == firstCol)
            {
                if (firstRow == *(int*)((nint)range + 12) && firstCol == *(int*)((nint)range + 20))
                {
                    ezs((CRangeBase*)range);
                }
                else
                {
                    // Past the row limit the start wraps to column 0 of the next row. Example:
                    // lMaxFinish 10 and start (3,10) become (4,0).
                    int nextCol = firstCol + 1;
                    *(int*)((nint)range + 16) = nextCol;
                    if (nextCol > lMaxFinish)
                    {
                        *(int*)((nint)range + 8) = firstRow + 1;
                        *(int*)((nint)range + 16) = 0;
                    }
                }
                return null;
            }
        }
        // Example: range (2,0)-(5,3) minus cell (4,0) returns a tail from (4,1) to (5,3). Because
        // the column is 0, this range then ends at (3, lMaxFinish).
        int delCol = *(int*)((nint)objDelKey + 8);
        CRangeBase* tail = ezw(delRow, *(int*)((nint)range + 12), delCol + 1, *(int*)((nint)range + 20), lMaxFinish);
        delRow = *(int*)objDelKey;
        *(int*)((nint)range + 12) = delRow;
        delCol = *(int*)((nint)objDelKey + 8);
        if (0 == delCol)
        {
            *(int*)((nint)range + 12) = delRow - 1;
            *(int*)((nint)range + 20) = lMaxFinish;
        }
        else
        {
            *(int*)((nint)range + 20) = delCol - 1;
        }
        return tail;
    }

    /// <summary>
    /// Shifts both column fields by lSecond and leaves the rows unchanged.
    /// </summary>
    public static unsafe void fau(CRange22* range, int lSecond)
    {
        *(int*)((nint)range + 16) = *(int*)((nint)range + 16) + lSecond;
        *(int*)((nint)range + 20) = *(int*)((nint)range + 20) + lSecond;
    }

    /// <summary>
    /// Reads the value in the redrawer's first field, adds 4 to it, and passes the result to fwb
    /// together with true.
    /// </summary>
    public static unsafe void fav(CTListGlobalRedrawer* redrawer)
    {
        fwb(*(int*)redrawer + 4, true);
    }

    /// <summary>
    /// True only when czz holds and the field at offset 16 is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool fay(CEditWnd* editWnd)
    {
        return czz(editWnd) && 0 == *(int*)((nint)editWnd + 16);
    }

    /// <summary>
    /// Applies cxq to target with rObj and returns target so that calls can be chained.
    /// </summary>
    public static unsafe dg* cxk(dg* target, dg* rObj)
    {
        cxq((dm*)target, (dm*)rObj);
        return target;
    }

    /// <summary>
    /// Divides the printer extents at offsets 44 (width) and 48 (height) by the scale at offset 8,
    /// truncating toward zero. Example: scale 2.0 and width 1000 give 500.
    /// </summary>
    public static unsafe CSize* fbc(CPrinter* printer, CSize* size)
    {
        float scale = 1.0F / *(float*)((nint)printer + 8);

        int height = (int)(double)(*(int*)((nint)printer + 48) * scale);

        *(int*)size = (int)(double)(*(int*)((nint)printer + 44) * scale);

        *(int*)((nint)size + 4) = height;
        return size;
    }

    /// <summary>
    /// 1 when the field set by fcl is non-zero and the flag set by fco is zero.
    /// </summary>
    public static unsafe int fbd(CReport* report)
    {
        return *(int*)((nint)report + 78) != 0 && *(int*)((nint)report + 90) == 0 ? 1 : 0;
    }

    /// <summary>
    /// 1 for type 1 at offset 70 (set by fcm), or for type 2 when offset 74 is non-zero.
    /// </summary>
    public static unsafe int fbe(CReport* report)
    {
        int headerType = *(int*)((nint)report + 70);

        return (headerType == 2 && *(int*)((nint)report + 74) != 0) || headerType == 1 ? 1 : 0;
    }

    /// <summary>
    /// True when the byte at 17 is set (fcd sets it), or when the one-step byte at 12 from fcv is
    /// set and bit 64 of the options at 13 is clear.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool fbf(CReport* report)
    {
        return *(byte*)((nint)report + 17) != 0
            || *(byte*)((nint)report + 12) != 0 && (*(int*)((nint)report + 13) & 64) == 0;
    }

    /// <summary>
    /// fbi and fbj differ only in the page sub-object they pass to iex, at offsets 40 and 44.
    /// </summary>
    public static unsafe int fbi(CReport* report, CSmartHDC* shdc, CPage* pPage, CSize szScreenPageSize)
    {
        return iex(report, shdc, (ATL.d*)((nint)pPage + 40), szScreenPageSize);
    }

    public static unsafe int fbj(CReport* report, CSmartHDC* shdc, CPage* pPage, CSize szScreenPageSize)
    {
        return iex(report, shdc, (ATL.d*)((nint)pPage + 44), szScreenPageSize);
    }

    /// <summary>
    /// Turns an index into another index of the same list by going through the item: ghg then ghs
    /// here, ghr then ghf in fbl.
    /// </summary>
    public static unsafe int fbk(TTList* list, int uIndex)
    {
        var item = ghg(list, uIndex);
        return ghs(list, item);
    }

    public static unsafe int fbl(TTList* list, int lIndex)
    {
        var item = ghr(list, lIndex);
        return ghf(list, item);
    }

    /// <summary>
    /// Returns 1 when no level limit is set (-1 at offset 82) or when the item's level lies in
    /// 0..limit. An index of -1 or a missing item gives level -1, which passes only when there is
    /// no limit. Example: limit 2 rejects level 3.
    /// </summary>
    public static unsafe int fbw(CReport* report, int lVisIndex)
    {
        CTreeItem* item;
        int level;
        int maxLevel;
        int result;

        if (lVisIndex != -1)
            item = ghr((TTList*)*(int*)((nint)report + 126), lVisIndex);
        else
            item = null;

        if (item != null)
            level = egh(*(int*)((nint)report + 126), item);
        else
            level = -1;

        maxLevel = *(int*)((nint)report + 82);
        result = 0;
        if (maxLevel == -1 || level >= 0 && level <= maxLevel)
            result = 1;

        return result;
    }

    /// <summary>
    /// Clamps both bounds into 0..count-1, then moves first forward and last backward to the
    /// nearest indexes that fbw accepts. An empty list gives last -1, so both searches find nothing
    /// and return -1.
    /// </summary>
    public static unsafe void fby(CReport* report, int* lFirst, int* lLast)
    {
        int count = glo(*(int*)((nint)report + 126));
        int first = *lFirst;
        if (first < 0 || first > count - 1)
            *lFirst = 0;

        int last = *lLast;
        if (last < 0 || last > count - 1)
            *lLast = count - 1;

        int from = *lFirst;
        // The clamped first is saved because lFirst is overwritten before fca needs it as its
        // lower bound.
        int originalFirst = from;
        *lFirst = fbz(report, from, *lLast);
        *lLast = fca(report, *lLast, originalFirst);
    }

    /// <summary>
    /// Scans forward from lItemIndex to lMaxIndex. It returns the converted value from fbk (not the
    /// loop index) for the first entry fbw accepts, or -1 when none passes.
    /// </summary>
    public static unsafe int fbz(CReport* report, int lItemIndex, int lMaxIndex)
    {
        int result = -1;
        int index = lItemIndex;
        while (index <= lMaxIndex)
        {
            result = fbk((TTList*)*(int*)((nint)report + 126), index);
            if (fbw(report, result) == 0)
                result = -1;
            ++index;
            if (result != -1)
                break;
        }
        return result;
    }

    /// <summary>
    /// Mirror of fbz that scans backward down to lMinIndex.
    /// </summary>
    public static unsafe int fca(CReport* report, int lItemIndex, int lMinIndex)
    {
        int result = -1;
        int index = lItemIndex;
        while (index >= lMinIndex)
        {
            result = fbk((TTList*)*(int*)((nint)report + 126), index);
            if (fbw(report, result) == 0)
                result = -1;
            --index;
            if (result != -1)
                break;
        }
        return result;
    }

    /// <summary>
    /// Checks the printer: ewc failing records status 2 at offset 130, and ewf failing with the
    /// rectangle at 50 records 1. The 16-byte rectangle at 50 covers the four ints set by fcg, fch,
    /// fci and fcj.
    /// </summary>
    public static unsafe int fcc(CReport* report, CPrinter* Printer)
    {
        int result = 1;
        if (ewc(Printer) == 0)
        {
            *(int*)((nint)report + 130) = 2;
            result = 0;
        }
        else if (ewf(Printer, (CRect*)((nint)report + 50)) == 0)
        {
            *(int*)((nint)report + 130) = 1;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Hands the output DC to the variant at offset 26 through cvx, then marks the layout as
    /// changed.
    /// </summary>
    public static unsafe void fcd(CReport* report, HDC__* OutDC)
    {
        cvx((CVariant*)((nint)report + 26), OutDC);

        // Setting byte 17 makes fbf return true.
        if (*(int*)((nint)report + 90) == 0)
            *(sbyte*)((nint)report + 17) = 1;

        *(int*)((nint)report + 114) = 1;
    }

    /// <summary>
    /// This setter and the ones after it up to fcl also raise the change flag at 114; fcm and later
    /// setters leave it untouched.
    /// </summary>
    public static unsafe void fce(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 42) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fcf(CReport* report, int nNewValue)
    {

        *(int*)((nint)report + 46) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fcg(CReport* report, int nNewValue)
    {

        *(int*)((nint)report + 50) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fch(CReport* report, int nNewValue)
    {

        *(int*)((nint)report + 54) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fci(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 58) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fcj(CReport* report, int nNewValue)
    {

        *(int*)((nint)report + 62) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fck(CReport* report, float nNewValue)
    {

        *(float*)((nint)report + 66) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fcl(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 78) = nNewValue;
        *(int*)((nint)report + 114) = 1;
    }

    public static unsafe void fcm(CReport* report, int nNewValue)
    {

        *(int*)((nint)report + 70) = nNewValue;
    }

    public static unsafe void fcn(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 82) = nNewValue;
    }

    /// <summary>
    /// The two fields that fcp and fcq set are reset to -1 whenever this flag changes.
    /// </summary>
    public static unsafe void fco(CReport* report, int bNewValue)
    {
        *(int*)((nint)report + 90) = bNewValue;

        *(int*)((nint)report + 94) = -1;
        *(int*)((nint)report + 98) = -1;
    }

    public static unsafe void fcp(CReport* report, int nNewValue)
    {

        *(int*)((nint)report + 94) = nNewValue;
    }

    public static unsafe void fcq(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 98) = nNewValue;
    }

    public static unsafe void fcr(CReport* report, int eNewValue)
    {
        *(int*)((nint)report + 86) = eNewValue;
    }

    public static unsafe void fcu(CReport* report, int bNewValue)
    {

        *(int*)((nint)report + 102) = bNewValue;
    }

    /// <summary>
    /// The bool at 12 and the options int at 13 are packed with no alignment. Turning one-step off
    /// runs ccs on the header and footer strings at 18 and 22, which fcw fills.
    /// </summary>
    public static unsafe void fcv(CReport* report, [MarshalAs(UnmanagedType.U1)] bool bOneStep, int lOpt)
    {
        *(bool*)((nint)report + 0xC) = bOneStep;
        *(int*)((nint)report + 13) = lOpt;
        if (!bOneStep)
        {
            ccs((ATL.ap*)((nint)report + 18));
            ccs((ATL.ap*)((nint)report + 22));
        }
    }

    public static unsafe void fcw(CReport* report, ushort* lpszHeader, ushort* lpszFooter)
    {
        ccu((ATL.ap*)((nint)report + 18), lpszHeader);
        ccu((ATL.ap*)((nint)report + 22), lpszFooter);
    }

    /// <summary>
    /// PtInRect counts the left and top edges as inside, but not the right and bottom.
    /// </summary>
    public static unsafe int fdb(CRect* rect, tagPOINT point)
    {
        return PtInRect((tagRECT*)rect, point);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool fdc(CGrid* grid)
    {
        int mode = *(int*)((nint)grid + 70);
        if (3 == mode || 2 == mode)
            return true;
        return false;
    }

    /// <summary>
    /// Draws only when the flag at 16 is set. SetROP2 mode 6 is R2_NOT, which inverts the pixels
    /// under the line, so drawing the same line a second time restores them.
    /// </summary>
    public static unsafe void fdd(CFocusLine* line, HDC__* hdc)
    {
        if (*(byte*)((nint)line + 16) != 0)
        {
            SelectObject(hdc, GetStockObject(7));
            SetROP2(hdc, 6);
            MoveToEx(hdc, *(int*)line, *(int*)((nint)line + 4), null);
            LineTo(hdc, *(int*)((nint)line + 8), *(int*)((nint)line + 12));
        }
    }

    /// <summary>
    /// Raises the point to the minimum x at offset 98 and the minimum y at 102; larger values pass
    /// through unchanged.
    /// </summary>
    public static unsafe void fdl(CResizer* resizer, CPoint* pt)
    {
        int minX = *(int*)((nint)resizer + 98);
        if (*(int*)pt < minX)
            *(int*)pt = minX;
        int minY = *(int*)((nint)resizer + 102);
        if (*(int*)((nint)pt + 4) < minY)
            *(int*)((nint)pt + 4) = minY;
    }

    /// <summary>
    /// Deletes the GDI object only when a handle is stored and clears it afterward, so a second
    /// call does nothing more. Offsets 4 and 8 are zeroed every time.
    /// </summary>
    public static unsafe void fdn(CResizableBitmap* bitmap)
    {
        uint handle = (uint)(*(int*)bitmap);
        if (handle != 0u)
        {
            DeleteObject(handle);
            *(int*)bitmap = 0;
        }
        *(int*)((nint)bitmap + 4) = 0;
        *(int*)((nint)bitmap + 8) = 0;
    }

    public static unsafe void dnm(CGridSelection* selection)
    {
        // Zeroing offset 12 and then calling dtc matches what eza does with a limit of 0.
        CGridSelection* inner = (CGridSelection*)((nint)selection + 37);
        *(int*)((nint)inner + 12) = 0;
        dtc((CIndxCollection*)inner);
        dtc((CIndxCollection*)((nint)selection + 53));
    }

    /// <summary>
    /// Clears the grid's selection and the two collections at 0xD2 and 0xE2 together.
    /// </summary>
    public static unsafe void fdo(CTListGrid* grid)
    {
        dnm((CGridSelection*)((nint)grid + 144));
        dtc((CIndxCollection*)((nint)grid + 0xD2));
        dtc((CIndxCollection*)((nint)grid + 0xE2));
    }

    /// <summary>
    /// Per-item callback: when the item holds a grid pointer at offset 59, that grid's selection
    /// data is cleared. It always returns 1.
    /// </summary>
    public static unsafe int fdp(CSelCacheReSetter* resetter, CTreeItem* TreeItem)
    {
        CTListGrid* grid = (CTListGrid*)*(int*)((nint)TreeItem + 59);
        if (0 != (nint)grid)
            fdo(grid);
        return 1;
    }

    /// <summary>
    /// Returns 0 only for a non-null tree whose 0x53 bytes are readable and writable and whose
    /// collection at 12 makes dfe return 0. Every other case returns 1.
    /// </summary>
    public static unsafe int fdt(CTree* tree)
    {
        return tree != null
            && IsBadReadPtr((void*)tree, 0x53u) == 0
            && IsBadWritePtr((void*)tree, 0x53u) == 0
            && dfe((CFlexCollection*)((nint)tree + 12)) == 0 ? 0 : 1;
    }

    /// <summary>
    /// Scroll type at offset 12 (set by feq): fed is true for 1 or 3, fee for 2 or 3.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool fed(CTLScrolls* scrolls)
    {
        return 1 == *(int*)((nint)scrolls + 12)
            || 3 == *(int*)((nint)scrolls + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool fee(CTLScrolls* scrolls)
    {
        return 2 == *(int*)((nint)scrolls + 12)
            || 3 == *(int*)((nint)scrolls + 12);
    }

    /// <summary>
    /// Caches the item count at offset 507 (the same address as 0x1FB). Any value of -1 or below is
    /// recomputed through the two-argument feh with fec before it is returned.
    /// </summary>
    public static unsafe int feh(TTList* list)
    {
        if (-1 >= *(int*)((nint)list + 507))
            *(int*)((nint)list + 507) = feh(list, fec((CTListSubject*)((nint)list + 4)));

        return *(int*)((nint)list + 0x1FB);
    }

    /// <summary>
    /// The list pointer at offset 4 and the view pointer at 8 must both be set before feo does
    /// anything.
    /// </summary>
    public static unsafe void fel(CTLScrolls* scrolls, TTList* pTList)
    {
        *(int*)((nint)scrolls + 4) = (int)pTList;
    }

    /// <summary>
    /// A non-null view is handed this object through htb.
    /// </summary>
    public static unsafe void fem(CTLScrolls* scrolls, CTLView* pView)
    {
        *(int*)((nint)scrolls + 8) = (int)pView;

        if (0 != (nint)pView)
            htb(pView, scrolls);
    }

    /// <summary>
    /// Handles scroll bar codes in the standard order: line up/down (0, 1), page up/down (2, 3),
    /// thumb position/track (4, 5), top/bottom (6, 7) and end scroll (8).
    /// </summary>
    public static unsafe void feo(CTLScrolls* scrolls, uint nSBCode, uint nPos)
    {
        uint view = (uint)*(int*)((nint)scrolls + 8);
        if (view != 0)
        {
            uint list = (uint)*(int*)((nint)scrolls + 4);
            if (list != 0)
            {
                switch (nSBCode)
                {
                    case 0:
                        huc(view);
                        break;
                    case 1:
                        hud(view);
                        break;
                    case 2:
                        hug(view);
                        break;
                    case 3:
                        huh(view);
                        break;
                    // When the thumb moves to a new position, the tracking byte at 72 is set. The
                    // bar position is scaled back to a list index with ffa, the view is moved
                    // there, and the vertical bar (type 1) is updated.
                    case 4:
                    case 5:
                        if ((int)nPos != *(int*)((nint)scrolls + 68))
                        {
                            *(sbyte*)((nint)scrolls + 72) = 1;
                            hui(*(int*)((nint)scrolls + 8), ffa(scrolls, nPos, feh((TTList*)list) - 1));
                            SetScrollPos(eca(*(int*)((nint)scrolls + 4)), 1, (int)nPos, 0);
                        }
                        break;
                    case 6:
                        hue(view);
                        break;
                    case 7:
                        huf(view);
                        break;
                    // At end of scroll, a drag that was tracked goes through fer; otherwise the
                    // list window is simply redrawn.
                    case 8:
                        if (*(byte*)((nint)scrolls + 72) != 0)
                        {
                            *(sbyte*)((nint)scrolls + 72) = 0;
                            fer(scrolls);
                        }
                        else
                        {
                            *(sbyte*)((nint)scrolls + 72) = 0;

                            RedrawWindow(eca(list), null, null, 0x671u);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Calls fer only when a list is attached and eex accepts it.
    /// </summary>
    public static unsafe void fep(CTLScrolls* scrolls)
    {
        uint list = (uint)*(int*)((nint)scrolls + 4);
        if (list != 0 && eex(list))
            fer(scrolls);
    }

    public static unsafe void feq(CTLScrolls* scrolls, int sbType)
    {
        *(int*)((nint)scrolls + 12) = sbType;
        fer(scrolls);
    }

    /// <summary>
    /// If fes succeeds and a view is attached, ebz and hti run on it and byte 75 is cleared. fes is
    /// then called again when fet holds and byte 74 is zero.
    /// </summary>
    public static unsafe void fer(CTLScrolls* scrolls)
    {
        if (fes(scrolls))
        {
            uint view = (uint)*(int*)((nint)scrolls + 8);
            if (view != 0)
            {
                ebz(view);
                hti(*(int*)((nint)scrolls + 8));
                *(sbyte*)((nint)scrolls + 75) = 0;
            }
        }
        if (fet(scrolls) && *(byte*)((nint)scrolls + 74) == 0)
            fes(scrolls);
    }

    /// <summary>
    /// The bar maximum is the last item index, capped by fey.
    /// </summary>
    public static unsafe int fev(CTLScrolls* scrolls)
    {
        return fey(scrolls, feh((TTList*)*(int*)((nint)scrolls + 4)) - 1);
    }

    /// <summary>
    /// The bar position is the list index of the view's top item, scaled by fez.
    /// </summary>
    public static unsafe int fex(CTLScrolls* scrolls)
    {
        CTLTreeItem* item = fef(*(int*)((nint)scrolls + 8));
        int pos = ghs((TTList*)*(int*)((nint)scrolls + 4), (CTreeItem*)item);
        return fez(scrolls, pos, feh((TTList*)*(int*)((nint)scrolls + 4)) - 1);
    }

    /// <summary>
    /// Caps at 0x7FFF because a scroll bar position is 16 bits.
    /// </summary>
    public static unsafe int fey(CTLScrolls* scrolls, int lRange)
    {
        if (lRange > 0x7FFF)
            return 0x7FFF;
        else
            return lRange;
    }

    /// <summary>
    /// MulDiv works with a 64-bit intermediate and rounds the result. Example: range 99999 and
    /// position 50000 give 16384.
    /// </summary>
    public static unsafe int fez(CTLScrolls* scrolls, int lPos, int lRange)
    {
        if (lRange > 0x7FFF)
            return MulDiv(lPos, 0x7FFF, lRange);
        return lPos;
    }

    /// <summary>
    /// Inverse of fez, and only approximate: 16384 maps back to 50001, not 50000.
    /// </summary>
    public static unsafe uint ffa(CTLScrolls* scrolls, uint nPos, int lRange)
    {
        if (lRange > 0x7FFF)
            return (uint)MulDiv((int)nPos, lRange, 0x7FFF);
        return nPos;
    }

    public static unsafe void ffb(CTLScrolls* scrolls, uint nPixels)
    {
        hup(*(int*)((nint)scrolls + 8), (int)nPixels);
    }

    public static unsafe uint ffc(CTLScrolls* scrolls)
    {
        return (uint)(-feg(*(int*)((nint)scrolls + 8)));
    }

    /// <summary>
    /// Positions past the last item index are clamped to it before the view is moved.
    /// </summary>
    public static unsafe void fff(CTLScrolls* scrolls, uint nPixels)
    {
        if (nPixels > (uint)(feh((TTList*)*(int*)((nint)scrolls + 4)) - 1))
            hui(*(int*)((nint)scrolls + 8), (uint)(feh((TTList*)*(int*)((nint)scrolls + 4)) - 1));
        else
            hui(*(int*)((nint)scrolls + 8), nPixels);
    }

    /// <summary>
    /// Unlike fex, this returns the top item's index without scaling.
    /// </summary>
    public static unsafe uint ffg(CTLScrolls* scrolls)
    {
        CTLTreeItem* item = fef(*(int*)((nint)scrolls + 8));
        return (uint)ghs((TTList*)*(int*)((nint)scrolls + 4), (CTreeItem*)item);
    }

    /// <summary>
    /// Scales a bar position to a list index; with no list attached it returns 0.
    /// </summary>
    public static unsafe uint ffh(CTLScrolls* scrolls, uint nPos)
    {
        uint list = (uint)*(int*)((nint)scrolls + 4);
        if (list != 0)
            return ffa(scrolls, nPos, feh((TTList*)list) - 1);
        return 0;
    }

    public static unsafe uint ffi(CTLScrolls* scrolls)
    {
        return (uint)feh((TTList*)*(int*)((nint)scrolls + 4));
    }
}
