internal static unsafe partial class Module1
{
    /// <summary>
    /// Tries to fold objNew into range in place. The range holds a start pair (value at +8,
    /// sub-index at +16) and an end pair (value at +12, sub-index at +20). The key holds its start
    /// at (+0, +8) and its end at (+4, +12). A null return means the key was absorbed or was
    /// already covered. Otherwise the range is left unchanged and ihd's result for the key is
    /// returned. lMaxFinish is the last sub-index of a value, so (v, lMaxFinish) and (v+1, 0) count
    /// as adjacent. *bInsert is set to true on every path.
    /// </summary>
    internal static CRangeBase* iia(CRange22* range, CRangeKey* objNew, bool* bInsert, int lMaxFinish)
    {
        *bInsert = true;
        var rangeStart = *(int*)((nint)range + 8);
        var keyStart = *(int*)objNew;
        // The key starts at a later value than the range, so it may lie inside the range, touch
        // its end, sit just past it, or be detached from it.
        if (rangeStart < keyStart)
        {
            var rangeEnd = *(int*)((nint)range + 12);
            // The key's start value falls strictly inside the range values, so only the key's end
            // decides whether the range end moves.
            if (keyStart < rangeEnd)
            {
                var keyEnd = *(int*)((nint)objNew + 4);
                // The key ends at a lower value than the range end, so it lies entirely inside and
                // nothing changes.
                if (keyEnd < rangeEnd)
                    return null;

                // With the same end value, only the end sub-index may grow, to the larger of the
                // two.
                if (keyEnd == rangeEnd)
                {
                    var keyEndIndex = *(int*)((nint)objNew + 12);
                    if (*(int*)((nint)range + 20) < keyEndIndex)
                        *(int*)((nint)range + 20) = keyEndIndex;
                    return null;
                }

                *(int*)((nint)range + 12) = keyEnd;
                *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
                // The key runs past the range end, so its whole end pair replaces the range end.
                return null;
            }

            if (keyStart == rangeEnd)
            {
                // The key begins on the range's last value. It overlaps or abuts when its start
                // sub-index is at most one past the range end sub-index; for example, a range end
                // index of 5 and a key start index of 6 merge because 6 - 1 <= 5.
                if (*(int*)((nint)objNew + 8) - 1 <= *(int*)((nint)range + 20))
                {
                    *(int*)((nint)range + 12) = *(int*)((nint)objNew + 4);
                    // The range end value has just become the key's. The end sub-index is taken
                    // from the key when the key reaches a later value, and otherwise is only
                    // raised.
                    if ((*(int*)((nint)objNew + 4) > rangeEnd) || (*(int*)((nint)range + 20) < *(int*)((nint)objNew + 12)))
                        *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
                    return null;
                }

                return ihd(objNew);
            }

            // The key begins on the value right after the range end. It is contiguous only when it
            // starts at sub-index 0 and the range already ends at or beyond lMaxFinish; with
            // lMaxFinish 59, a range ending (10, 59) and a key starting (11, 0) merge.
            if (keyStart == rangeEnd + 1)
            {
                if ((*(int*)((nint)objNew + 8) == 0) && (lMaxFinish <= *(int*)((nint)range + 20)))
                {
                    *(int*)((nint)range + 12) = *(int*)((nint)objNew + 4);
                    *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
                    return null;
                }

                return ihd(objNew);
            }

            // A gap of more than one value means no merge.
            return ihd(objNew);
        }

        // The key starts at the same value as the range.
        if (keyStart == rangeStart)
        {
            var keyEnd = *(int*)((nint)objNew + 4);
            var rangeEnd = *(int*)((nint)range + 12);
            if (keyEnd == rangeEnd)
            {
                // The range covers a single value, so both sub-index pairs describe one interval
                // and overlap or adjacency must be checked.
                if (rangeStart == rangeEnd)
                {
                    var keyStartIndex = *(int*)((nint)objNew + 8);
                    var rangeStartIndex = *(int*)((nint)range + 16);
                    // The key starts at or after the range start sub-index. It merges when it
                    // starts no more than one past the range end sub-index.
                    if (keyStartIndex >= rangeStartIndex)
                    {
                        var rangeEndIndex = *(int*)((nint)range + 20);
                        if (keyStartIndex - 1 <= rangeEndIndex)
                        {
                            var keyEndIndex = *(int*)((nint)objNew + 12);
                            if (rangeEndIndex < keyEndIndex)
                                *(int*)((nint)range + 20) = keyEndIndex;
                            return null;
                        }

                        return ihd(objNew);
                    }

                    // The key starts before the range start sub-index. It merges when it ends no
                    // more than one before that sub-index; the start sub-index then moves down and
                    // the end may rise.
                    if (rangeStartIndex - 1 <= *(int*)((nint)objNew + 12))
                    {
                        *(int*)((nint)range + 16) = keyStartIndex;
                        var keyEndIndex = *(int*)((nint)objNew + 12);
                        if (*(int*)((nint)range + 20) < keyEndIndex)
                            *(int*)((nint)range + 20) = keyEndIndex;
                        return null;
                    }

                    return ihd(objNew);
                }

                // In a multi-value range with identical end values, the sub-indices at each end
                // are widened independently to cover both intervals.
                var startIndex = *(int*)((nint)objNew + 8);
                if (startIndex < *(int*)((nint)range + 16))
                    *(int*)((nint)range + 16) = startIndex;

                var endIndex = *(int*)((nint)objNew + 12);
                if (endIndex > *(int*)((nint)range + 20))
                    *(int*)((nint)range + 20) = endIndex;
                return null;
            }

            // When the key reaches a later value it takes over the range end pair. If it ends at
            // an earlier value, only the start sub-index can change.
            if (keyEnd > rangeEnd)
            {
                *(int*)((nint)range + 12) = keyEnd;
                *(int*)((nint)range + 20) = *(int*)((nint)objNew + 12);
            }

            var newStartIndex = *(int*)((nint)objNew + 8);
            if (newStartIndex < *(int*)((nint)range + 16))
                *(int*)((nint)range + 16) = newStartIndex;
            return null;
        }

        // The key starts at an earlier value and ends after the range start value. The range start
        // therefore moves back to keyStart, paired with igg(objNew). This branch and the ones
        // after it read the key through igf, igg, igh and ige instead of raw offsets.
        if (*(int*)((nint)objNew + 4) > rangeStart)
        {
            *(int*)((nint)range + 8) = keyStart;
            *(int*)((nint)range + 16) = igg(objNew);
            var rangeEnd = *(int*)((nint)range + 12);
            if (igf(objNew) > rangeEnd)
            {
                *(int*)((nint)range + 12) = igf(objNew);
                *(int*)((nint)range + 20) = igh(objNew);
                return null;
            }

            // When igf(objNew) equals the range end value, the end sub-index is only raised.
            if (igf(objNew) == rangeEnd)
            {
                if (*(int*)((nint)range + 20) < igh(objNew))
                    *(int*)((nint)range + 20) = igh(objNew);
            }

            return null;
        }

        // When igf(objNew) equals the range start value, the key merges only if igh(objNew) + 1
        // reaches the range start sub-index.
        if (igf(objNew) == rangeStart)
        {
            if (igh(objNew) + 1 >= *(int*)((nint)range + 16))
            {
                *(int*)((nint)range + 8) = keyStart;
                *(int*)((nint)range + 16) = igg(objNew);
                return null;
            }

            return ihd(objNew);
        }

        // This mirrors the cross-value adjacency check at the end: it needs range start sub-index
        // 0 and igh(objNew) of at least lMaxFinish.
        if ((igf(objNew) + 1 == rangeStart) && (*(int*)((nint)range + 16) == 0) && (lMaxFinish <= igh(objNew)))
        {
            *(int*)((nint)range + 8) = ige(objNew);
            *(int*)((nint)range + 16) = igg(objNew);
            return null;
        }

        return ihd(objNew);
    }

    /// <summary>
    /// Removes the single point objDelKey (value at +0, sub-index at +8) from range. Deleting the
    /// range's first point shrinks the range from the front and returns null. Any other key splits
    /// the range: the part after the key goes to ihe, and the range is truncated to end just before
    /// the key.
    /// </summary>
    internal static CRangeBase* iib(CRange22* range, CRangeKey* objDelKey, int lMaxFinish)
    {
        var rangeStart = *(int*)((nint)range + 8);
        var keyStart = *(int*)objDelKey;
        if (keyStart == rangeStart)
        {
            var startIndex = *(int*)((nint)range + 16);
            if (*(int*)((nint)objDelKey + 8) == startIndex)
            {
                // The range is exactly this one point, so iha receives the whole range.
                if ((rangeStart == *(int*)((nint)range + 12)) && (startIndex == *(int*)((nint)range + 20)))
                {
                    iha((CRangeBase*)range);
                }
                else
                {
                    // The front advances by one sub-index and rolls over to sub-index 0 of the
                    // next value once it passes lMaxFinish. With lMaxFinish 59, a start of (10,
                    // 59) becomes (11, 0).
                    var nextIndex = startIndex + 1;
                    *(int*)((nint)range + 16) = nextIndex;
                    if (nextIndex > lMaxFinish)
                    {
                        *(int*)((nint)range + 8) = rangeStart + 1;
                        *(int*)((nint)range + 16) = 0;
                    }
                }

                return null;
            }
        }

        var keyIndex = *(int*)((nint)objDelKey + 8);
        // The tail runs from the key's value at sub-index keyIndex+1 up to the old end pair. ihe
        // must receive it before the end fields below are overwritten, which is why this call
        // comes first.
        var result = ihe(keyStart, *(int*)((nint)range + 12), keyIndex + 1, *(int*)((nint)range + 20), lMaxFinish);
        var keyTime = *(int*)objDelKey;
        *(int*)((nint)range + 12) = keyTime;
        var delIndex = *(int*)((nint)objDelKey + 8);
        // Deleting sub-index 0 steps back to the previous value's last sub-index. Key (12, 0)
        // leaves the range ending at (11, lMaxFinish), while key (12, 7) leaves it ending at (12,
        // 6).
        if (delIndex == 0)
        {
            *(int*)((nint)range + 12) = keyTime - 1;
            *(int*)((nint)range + 20) = lMaxFinish;
        }
        else
        {
            *(int*)((nint)range + 20) = delIndex - 1;
        }

        return result;
    }

    /// <summary>
    /// Adds lSecond to both sub-indices only. The values at +8 and +12 are untouched, and no
    /// rollover against a maximum is done.
    /// </summary>
    internal static void iic(CRange22* range, int lSecond)
    {
        *(int*)((nint)range + 16) += lSecond;
        *(int*)((nint)range + 20) += lSecond;
    }

    internal static uint iig(CRectIDDirector* director)
        => llb((CUnk*)director);

    internal static uint iih(CRectIDDirector* director)
        => llc((CUnk*)director);

    /// <summary>
    /// Stores TList in the redrawer's first field and calls jzw with false on the subject at
    /// TList+4. iix later reads that stored pointer and calls jzw with true, so the two calls pair
    /// up on the same redrawer while the list is alive.
    /// </summary>
    internal static CTListGlobalRedrawer* iiw(CTListGlobalRedrawer* redrawer, TTList* TList)
    {
        *(TTList**)redrawer = TList;
        jzw((CTListSubject*)((nint)TList + 4), false);
        return redrawer;
    }

    internal static void iix(CTListGlobalRedrawer* redrawer)
    {
        jzw((CTListSubject*)((nint)(*(TTList**)redrawer) + 4), true);
    }

    internal static CTreeItem* ija(bn* holder)
        => *(CTreeItem**)holder;

    /// <summary>
    /// True only when fzf accepts the control and the int at +16 is zero.
    /// </summary>
    internal static bool ijb(CEditWnd* edit)
        => fzf(edit) && (*(int*)((nint)edit + 16) == 0);

    /// <summary>
    /// The CRichEditOleCallback handlers here have the shapes of IRichEditOleCallback methods.
    /// Those returning zero report S_OK; the rest return E_NOTIMPL.
    /// </summary>
    internal static int iji(CRichEditOleCallback* callback, IOleInPlaceFrame** ppFrame, IOleInPlaceUIWindow** ppDoc, tagOIFI* pFrameInfo)
        => unchecked((int)0x80004001); // E_NOTIMPL

    internal static int ijj(CRichEditOleCallback* callback, int fShow)
        => 0;

    internal static int ijk(CRichEditOleCallback* callback, _GUID* pclsid, IStorage* pStg, int cp)
        => 0;

    internal static int ijl(CRichEditOleCallback* callback, IOleObject* pOleObj)
        => 0;

    internal static int ijm(CRichEditOleCallback* callback, IDataObject* pDataObj, ushort* pcfFormat, uint reco, int fReally, void* hMetaPict)
        => 0;

    internal static int ijn(CRichEditOleCallback* callback, int fEnterMode)
        => unchecked((int)0x80004001); // E_NOTIMPL

    /// <summary>
    /// The out object is set to null before E_NOTIMPL, so the caller never gets an uninitialised
    /// pointer.
    /// </summary>
    internal static int ijo(CRichEditOleCallback* callback, _charrange* pchrg, uint reco, IDataObject** ppDataObject)
    {
        *ppDataObject = null;
        return unchecked((int)0x80004001); // E_NOTIMPL
    }

    internal static int ijp(CRichEditOleCallback* callback, int fDrag, uint grfKeyState, uint* pdwEffect)
        => unchecked((int)0x80004001); // E_NOTIMPL

    /// <summary>
    /// The menu out-parameter is likewise set to null, so no menu is handed back.
    /// </summary>
    internal static int ijq(CRichEditOleCallback* callback, ushort seltype, IOleObject* pOleObj, _charrange* pchrg, HMENU__** phMenu)
    {
        *phMenu = null;
        return unchecked((int)0x80004001); // E_NOTIMPL
    }

    /// <summary>
    /// Divides the printer ints at +44 and +48 by the float scale at +8 and truncates toward zero.
    /// For example, 2400 with a scale of 2.5 gives 960.
    /// </summary>
    internal static CSize* ijt(CPrinter* printer, CSize* size)
    {
        *(int*)size = (int)((double)(float)*(int*)((nint)printer + 44) / (double)*(float*)((nint)printer + 8));
        *(int*)((nint)size + 4) = (int)((double)(float)*(int*)((nint)printer + 48) / (double)*(float*)((nint)printer + 8));
        return size;
    }

    /// <summary>
    /// Returns 1 when the value at +116 (set by ilf) is nonzero and the value at +128 (set by ilj)
    /// is zero.
    /// </summary>
    internal static int iju(CReport* report)
        => ((*(int*)((nint)report + 116) != 0) && (*(int*)((nint)report + 128) == 0)) ? 1 : 0;

    /// <summary>
    /// Returns 1 for sheet type 1, or for type 2 when the handle stored by ilh at +112 is non-null.
    /// </summary>
    internal static int ijv(CReport* report)
    {
        var sheetType = *(int*)((nint)report + 108);
        return (((sheetType == 2) && (*(int*)((nint)report + 112) != 0)) || (sheetType == 1)) ? 1 : 0;
    }

    /// <summary>
    /// True when the flag at +52 (set by ikx) is on, or when the bOneStep flag stored by ilr is on
    /// and bit 0x40 of its option word is clear.
    /// </summary>
    internal static bool ijw(CReport* report)
        => (*(byte*)((nint)report + 52) != 0)
           || ((*(byte*)((nint)report + 44) != 0) && ((*(int*)((nint)report + 48) & 0x40) == 0));

    /// <summary>
    /// ijz and ika differ only in the page field passed to klv: +72 here and +76 in ika.
    /// </summary>
    internal static int ijz(CReport* report, CSmartHDC* shdc, CPage* pPage, CSize szScreenPageSize)
        => klv(report, shdc, (ATL.ba*)((nint)pPage + 72), szScreenPageSize);

    internal static int ika(CReport* report, CSmartHDC* shdc, CPage* pPage, CSize szScreenPageSize)
        => klv(report, shdc, (ATL.ba*)((nint)pPage + 76), szScreenPageSize);

    internal static bool ikb(CReport* report)
        => *(byte*)((nint)report + 176) != 0;

    /// <summary>
    /// ikc and ikd each chain two list lookups, with the first result feeding the second.
    /// </summary>
    internal static int ikc(TTList* list, int uIndex)
    {
        var item = jra(list, uIndex);
        return jrp(list, item);
    }

    internal static int ikd(TTList* list, int lIndex)
    {
        var item = jro(list, lIndex);
        return jqz(list, item);
    }

    internal static void ikk(CReport* report)
    {
        *(int*)((nint)report + 156) = 1;
    }

    internal static int ikl(CReport* report)
        => *(int*)((nint)report + 160);

    /// <summary>
    /// Returns 1 when the item at visible position lVisIndex passes the limit at +120 (set by ili).
    /// A limit of -1 accepts everything, even an item that was not found. Otherwise the list index
    /// from hoh must lie in 0..limit. An lVisIndex of -1 or a null lookup leaves index at -1, which
    /// is then rejected.
    /// </summary>
    internal static int ikq(CReport* report, int lVisIndex)
    {
        var index = -1;
        var list = *(TTList**)((nint)report + 164);
        var item = lVisIndex != -1
            ? jro(list, lVisIndex)
            : null;

        if (item != null)
            index = hoh(list, item);

        var to = *(int*)((nint)report + 120);
        return (to == -1) || ((index >= 0) && (index <= to))
            ? 1
            : 0;
    }

    /// <summary>
    /// Clamps *lFirst and *lLast to 0..count-1, then replaces them with the first and last ikc
    /// values that pass ikq, searching inward. An out-of-range first becomes 0 and an out-of-range
    /// last becomes count-1. With an empty list, first becomes 0 and last becomes -1, so both
    /// searches find nothing and both outputs end as -1.
    /// </summary>
    internal static void iks(CReport* report, int* lFirst, int* lLast)
    {
        var count = jvz(*(TTList**)((nint)report + 164));
        if ((*lFirst < 0) || (*lFirst > (count - 1)))
            *lFirst = 0;

        if ((*lLast < 0) || (*lLast > (count - 1)))
            *lLast = count - 1;

        // The clamped first is saved because *lFirst is overwritten before iku needs it as its
        // lower bound.
        var first = *lFirst;
        *lFirst = ikt(report, first, *lLast);
        *lLast = iku(report, *lLast, first);
    }

    /// <summary>
    /// Walks up from lItemIndex to lMaxIndex. It returns ikc's value, not the position, for the
    /// first position whose value passes ikq, or -1 when none does or the range is empty.
    /// </summary>
    internal static int ikt(CReport* report, int lItemIndex, int lMaxIndex)
    {
        var result = -1;
        var index = lItemIndex;
        while (index <= lMaxIndex)
        {
            result = ikc(*(TTList**)((nint)report + 164), index);
            if (ikq(report, result) == 0) result = -1;
            index++;
            if (result != -1) break;
        }

        return result;
    }

    /// <summary>
    /// Mirrors ikt, walking down from lItemIndex to lMinIndex.
    /// </summary>
    internal static int iku(CReport* report, int lItemIndex, int lMinIndex)
    {
        var result = -1;
        var index = lItemIndex;
        while (index >= lMinIndex)
        {
            result = ikc(*(TTList**)((nint)report + 164), index);
            if (ikq(report, result) == 0) result = -1;
            index--;
            if (result != -1) break;
        }

        return result;
    }

    /// <summary>
    /// Returns 1 when both printer checks pass. On failure it records the failing check at +168: 2
    /// when idh returns 0, and 1 when idk returns 0 for the rect at +88. idk is skipped when idh
    /// already failed, and +168 is untouched on success.
    /// </summary>
    internal static int ikw(CReport* report, CPrinter* Printer)
    {
        var result = 1;
        if (idh(Printer) == 0)
        {
            *(int*)((nint)report + 168) = 2;
            result = 0;
        }
        else if (idk(Printer, (CRect*)((nint)report + 88)) == 0)
        {
            *(int*)((nint)report + 168) = 1;
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Passes OutDC to ftp for the field at +64. It raises the +52 flag only when +128 is zero, and
    /// always sets +152.
    /// </summary>
    internal static void ikx(CReport* report, HDC__* OutDC)
    {
        ftp((CVariant*)((nint)report + 64), OutDC);
        if (*(int*)((nint)report + 128) == 0)
        {
            *(sbyte*)((nint)report + 52) = 1;
        }

        *(int*)((nint)report + 152) = 1;
    }

    /// <summary>
    /// iky through ilf each store one setting and set the flag at +152 to 1. ilg, ilh, ili, ilk,
    /// ill, ilm and ilq store their value without touching that flag.
    /// </summary>
    internal static void iky(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 80) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ikz(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 84) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ila(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 88) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ilb(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 92) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ilc(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 96) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ild(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 100) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ile(CReport* report, float nNewValue)
    {
        *(float*)((nint)report + 104) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ilf(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 116) = nNewValue;
        *(int*)((nint)report + 152) = 1;
    }

    internal static void ilg(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 108) = nNewValue;
    }

    internal static void ilh(CReport* report, HWND__* nNewValue)
    {
        *(HWND__**)((nint)report + 112) = nNewValue;
    }

    internal static void ili(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 120) = nNewValue;
    }

    /// <summary>
    /// Storing +128 resets +132 and +136 to -1, so ilk and ill must be called after ilj for their
    /// values to remain.
    /// </summary>
    internal static void ilj(CReport* report, int bNewValue)
    {
        *(int*)((nint)report + 128) = bNewValue;
        *(int*)((nint)report + 132) = -1;
        *(int*)((nint)report + 136) = -1;
    }

    internal static void ilk(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 132) = nNewValue;
    }

    internal static void ill(CReport* report, int nNewValue)
    {
        *(int*)((nint)report + 136) = nNewValue;
    }

    internal static void ilm(CReport* report, int eNewValue)
    {
        *(int*)((nint)report + 124) = eNewValue;
    }

    internal static int ilp(CReport* report)
        => *(int*)((nint)report + 140);

    internal static void ilq(CReport* report, int bNewValue)
    {
        *(int*)((nint)report + 140) = bNewValue;
    }

    /// <summary>
    /// When bOneStep is false, edu is applied to the header and footer strings at +56 and +60,
    /// which ils fills.
    /// </summary>
    internal static void ilr(CReport* report, bool bOneStep, int lOpt)
    {
        *(bool*)((nint)report + 44) = bOneStep;
        *(int*)((nint)report + 48) = lOpt;

        if (!bOneStep)
        {
            edu((ATL.bb*)((nint)report + 56));
            edu((ATL.bb*)((nint)report + 60));
        }
    }

    internal static void ils(CReport* report, char* lpszHeader, char* lpszFooter)
    {
        edr((ATL.bb*)((nint)report + 56), lpszHeader);
        edr((ATL.bb*)((nint)report + 60), lpszFooter);
    }

    internal static int ilx(CRect* rect, tagPOINT point)
        => PtInRect((tagRECT*)rect, point);

    /// <summary>
    /// Draws only while the byte at +16 is set, from (+0, +4) to (+8, +12), after selecting a stock
    /// object and a raster mode into hdc.
    /// </summary>
    internal static void ily(CFocusLine* focusLine, HDC__* hdc)
    {
        if (*(byte*)((nint)focusLine + 16) != 0)
        {
            SelectObject(hdc, GetStockObject(7));
            SetROP2(hdc, 6);
            MoveToEx(hdc, *(int*)focusLine, *(int*)((nint)focusLine + 4), null);
            LineTo(hdc, *(int*)((nint)focusLine + 8), *(int*)((nint)focusLine + 12));
        }
    }

    /// <summary>
    /// Raises each coordinate of pt to the minimum stored at +104 and +108. Larger values pass
    /// unchanged.
    /// </summary>
    internal static void img(CResizer* resizer, CPoint* pt)
    {
        var minX = *(int*)((nint)resizer + 104);
        if (*(int*)pt < minX)
            *(int*)pt = minX;

        var minY = *(int*)((nint)resizer + 108);
        if (*(int*)((nint)pt + 4) < minY)
            *(int*)((nint)pt + 4) = minY;
    }

    /// <summary>
    /// Deletes the handle only when it is nonzero and then clears it, and zeroes +4 and +8, so
    /// repeated calls never delete twice.
    /// </summary>
    internal static void imi(CResizableBitmap* bitmap)
    {
        var hBitmap = (uint)*(int*)bitmap;
        if (hBitmap != 0)
        {
            DeleteObject(hBitmap);
            *(int*)bitmap = 0;
        }

        *(int*)((nint)bitmap + 4) = 0;
        *(int*)((nint)bitmap + 8) = 0;
    }

    /// <summary>
    /// Positions rect inside rectArea per axis using code 1 for start, 2 for centre and 3 for end,
    /// and clips it to the area. Other codes leave that axis unchanged. When rect's left and top
    /// are 0, its right and bottom act as its width and height in these formulas.
    /// </summary>
    internal static void imj(CRect* rectArea, CRect* rect, int alignHor, int alignVer)
    {
        switch (alignHor)
        {
            case 1:
            {
                *(int*)rect = *(int*)rectArea;
                var right = *(int*)((nint)rect + 8) + *(int*)rectArea;
                var areaRight = *(int*)((nint)rectArea + 8);
                *(int*)((nint)rect + 8) = areaRight < right ? areaRight : right;
                break;
            }
            case 2:
            {
                var width = *(int*)((nint)rect + 8);
                var areaLeft = *(int*)rectArea;
                // Half the spare width, floored at 0 so an oversized rect starts at the area's
                // left. For example, an area from 10 to 110 and a rect from 0 to 40 give offset
                // 30, so rect becomes 40..80.
                var offset = (*(int*)((nint)rectArea + 8) - areaLeft - width + *(int*)rect) / 2;
                var left = (offset > 0 ? offset : 0) + areaLeft;
                *(int*)rect = left;
                var right = width + left;
                var areaRight = *(int*)((nint)rectArea + 8);
                *(int*)((nint)rect + 8) = areaRight < right ? areaRight : right;
                break;
            }
            case 3:
            {
                // End alignment puts the right edge on the area's right and keeps the left no
                // smaller than the area's left.
                var left = *(int*)rect + (*(int*)((nint)rectArea + 8) - *(int*)((nint)rect + 8));
                var areaLeft = *(int*)rectArea;
                *(int*)rect = areaLeft > left ? areaLeft : left;
                *(int*)((nint)rect + 8) = *(int*)((nint)rectArea + 8);
                break;
            }
        }

        switch (alignVer)
        {
            case 1:
            {
                *(int*)((nint)rect + 4) = *(int*)((nint)rectArea + 4);
                var height = *(int*)((nint)rect + 12);
                var areaBottom = *(int*)((nint)rectArea + 12);
                var bottom = height + *(int*)((nint)rectArea + 4);
                *(int*)((nint)rect + 12) = areaBottom < bottom ? areaBottom : bottom;
                break;
            }
            case 2:
            {
                var areaTop = *(int*)((nint)rectArea + 4);
                var height = *(int*)((nint)rect + 12);
                var offset = (*(int*)((nint)rect + 4) - areaTop - height + *(int*)((nint)rectArea + 12)) / 2;
                var top = (offset > 0 ? offset : 0) + areaTop;
                *(int*)((nint)rect + 4) = top;
                var bottom = height + top;
                var areaBottom = *(int*)((nint)rectArea + 12);
                *(int*)((nint)rect + 12) = areaBottom < bottom ? areaBottom : bottom;
                break;
            }
            case 3:
            {
                // Bottom alignment clamps the top at 0 rather than at the area's top.
                var top = *(int*)((nint)rectArea + 12) + (*(int*)((nint)rect + 4) - *(int*)((nint)rect + 12));
                *(int*)((nint)rect + 4) = top > 0 ? top : 0;
                *(int*)((nint)rect + 12) = *(int*)((nint)rectArea + 12);
                break;
            }
        }
    }

    /// <summary>
    /// Uses the same alignment codes as imj but without clipping. Rect's right and bottom hold a
    /// width and height, and each becomes an edge once the left or top is placed and added to it.
    /// For example, an area from 0 to 100 with a 30-wide rect and code 3 gives left 70 and right
    /// 100. Unknown codes keep the origin but still add it.
    /// </summary>
    internal static void imk(CRect* rectArea, CRect* rect, int alignHor, int alignVer)
    {
        switch (alignHor)
        {
            case 1:
                *(int*)rect = *(int*)rectArea;
                break;
            case 2:
                var areaLeft = *(int*)rectArea;
                *(int*)rect = (*(int*)((nint)rectArea + 8) - *(int*)((nint)rect + 8) - areaLeft + *(int*)rect) / 2 + areaLeft;
                break;
            case 3:
                *(int*)rect += *(int*)((nint)rectArea + 8) - *(int*)((nint)rect + 8);
                break;
        }

        *(int*)((nint)rect + 8) += *(int*)rect;
        switch (alignVer)
        {
            case 1:
                *(int*)((nint)rect + 4) = *(int*)((nint)rectArea + 4);
                break;
            case 2:
                var areaTop = *(int*)((nint)rectArea + 4);
                *(int*)((nint)rect + 4) = (*(int*)((nint)rectArea + 12) - *(int*)((nint)rect + 12) - areaTop + *(int*)((nint)rect + 4)) / 2 + areaTop;
                break;
            case 3:
                *(int*)((nint)rect + 4) += *(int*)((nint)rectArea + 12) - *(int*)((nint)rect + 12);
                break;
        }

        *(int*)((nint)rect + 12) += *(int*)((nint)rect + 4);
    }

    /// <summary>
    /// Stacks rRect2 on top and rRect1 below it, both as wide as szAll. With room to spare, the
    /// extra height is shared evenly: a total of 100 with heights 30 and 20 splits at
    /// (100-30-20)/2+30 = 55. A non-positive rect2 height gives all the space to rect1, and a
    /// non-positive rect1 height gives it all to rect2. Without spare room, rect2 keeps its height
    /// clipped to the total and rect1 follows, clipped at the bottom.
    /// </summary>
    internal static void PosRect1BelowRect2(CRect* rRect1, CRect* rRect2, CSize* szAll, CSize* szRect1, CSize* szRect2)
    {
        var height1 = *(int*)((nint)szRect1 + 4);
        var height2 = *(int*)((nint)szRect2 + 4);
        var allHeight = *(int*)((nint)szAll + 4);
        if (allHeight > height2 + height1)
        {
            int split;
            if (height2 <= 0)
            {
                split = 0;
            }
            else if (height1 <= 0)
            {
                split = allHeight;
            }
            else
            {
                var rect2Height = *(int*)((nint)szRect2 + 4);
                split = (allHeight - rect2Height - height1) / 2 + rect2Height;
            }

            SetRect((tagRECT*)rRect2, 0, 0, *(int*)szAll, split);
            SetRect((tagRECT*)rRect1, 0, split, *(int*)szAll, *(int*)((nint)szAll + 4));
        }
        else
        {
            var bottom2 = height2 < allHeight ? height2 : allHeight;
            SetRect((tagRECT*)rRect2, 0, 0, *(int*)szAll, bottom2);
            var top1 = *(int*)((nint)rRect2 + 12);
            var bottom1 = *(int*)((nint)szRect1 + 4) + top1;
            var limit = *(int*)((nint)szAll + 4);
            SetRect((tagRECT*)rRect1, 0, top1, *(int*)szAll, bottom1 < limit ? bottom1 : limit);
        }
    }

    /// <summary>
    /// Grows the segment by lExtend at its end (code 1), its start (code 3) or both (code 2), then
    /// fits it into lLimit1..lLimit2. A segment at least as long as the limits becomes the limits;
    /// otherwise it is shifted, keeping its length, until it fits.
    /// </summary>
    internal static void iml(int lLimit1, int lLimit2, int* rlSegment1, int* rlSegment2, int ahHAlign, int lExtend)
    {
        switch (ahHAlign)
        {
            case 1:
                *rlSegment2 += lExtend;
                break;
            case 2:
                *rlSegment1 += lExtend / -2 - lExtend % 2;
                *rlSegment2 += lExtend / 2;
                break;
            case 3:
                *rlSegment1 -= lExtend;
                break;
        }

        var v6 = *rlSegment2;
        var v7 = *rlSegment1;
        if (v6 - v7 >= lLimit2 - lLimit1)
        {
            *rlSegment1 = lLimit1;
            *rlSegment2 = lLimit2;
        }
        else if ((v7 < lLimit1) || (v6 > lLimit2))
        {
            // A segment sticking out at the start shifts right by the gap; otherwise it shifts
            // left by how far its end overshoots.
            var v8 = lLimit1 - v7;
            if (v8 > 0)
            {
                *rlSegment1 = v7 + v8;
                *rlSegment2 += v8;
            }
            else
            {
                var v9 = v6 - lLimit2;
                *rlSegment1 = v7 - v9;
                *rlSegment2 -= v9;
            }
        }
    }

    /// <summary>
    /// Sets only rc's top and bottom. If lHeight exceeds the available space, rc fills
    /// lTop..lBottom. Otherwise rc is centred; top 0, bottom 100 and height 30 give 35..65.
    /// </summary>
    internal static void DisposeToVMiddle(CRect* rc, int lHeight, int lTop, int lBottom)
    {
        if (lHeight > (lBottom - lTop))
        {
            *(int*)((nint)rc + 4) = lTop;
            *(int*)((nint)rc + 12) = lBottom;
        }
        else
        {
            var v5 = (lBottom - lHeight - lTop) / 2 + lTop;
            *(int*)((nint)rc + 4) = v5;
            *(int*)((nint)rc + 12) = v5 + lHeight;
        }
    }

    internal static void imm(CAnsiString* str)
    {
        izg(str);
    }

    /// <summary>
    /// The handle at +4 is cleared on every path, and imx and DestroyWindow run only for a live
    /// window.
    /// </summary>
    internal static void imn(CRTFWindow* window)
    {
        var hWND = *(HWND__**)((nint)window + 4);
        if (hWND != null && IsWindow(hWND) != 0)
        {
            imx(window);
            DestroyWindow(*(HWND__**)((nint)window + 4));
        }

        *(HWND__**)((nint)window + 4) = null;
    }

    internal static void imo(CRTFWindow* window, char* lpsz)
    {
        SendMessageW(*(HWND__**)((nint)window + 4), 0xCu, 0, lpsz);
    }

    internal static CRtfFormatHlp* imu(CRtfFormatHlp* helper, CRtfFormatHlp* rfh)
    {
        imv(helper, rfh);
        return helper;
    }

    /// <summary>
    /// Copies 0x5C bytes, then 0x9C bytes from offset 92, so 0xF8 bytes of rfh land in helper in
    /// total. imu returns the same helper.
    /// </summary>
    internal static CRtfFormatHlp* imv(CRtfFormatHlp* helper, CRtfFormatHlp* rfh)
    {
        memcpy(helper, rfh, 0x5Cu);
        memcpy((void*)((nint)helper + 92), (void*)((nint)rfh + 92), 0x9Cu);
        return helper;
    }

    /// <summary>
    /// Has the shape of a rich edit stream callback. It hands the cb bytes to izj under dwCookie,
    /// reports all cb bytes as handled, and returns 0, which the control treats as success.
    /// </summary>
    internal static uint ind(uint dwCookie, byte* pbBuff, int cb, int* pcb)
    {
        izj(dwCookie, (sbyte*)pbBuff, cb);
        *pcb = cb;
        return 0;
    }

    internal static int ine(CRTFWindow* window)
        => SendMessageW(*(HWND__**)((nint)window + 4), 0xBAu, 0, 0); // EM_GETLINECOUNT

    internal static void inf(CRTFWindow* window, CRect* rc)
    {
        // The control is asked for its preferred size before the window rect, in screen
        // coordinates, is read into rc.
        SendMessageW(*(HWND__**)((nint)window + 4), 0x441u, 0, 0); // EM_REQUESTRESIZE
        GetWindowRect(*(HWND__**)((nint)window + 4), (tagRECT*)rc);
    }

    /// <summary>
    /// Applies rfh to the box chosen by bMultiline. For the single-line box, the multiline box's
    /// current format also takes rfh's fields at +4, +8, +12, +20, +96 and +116 and the string at
    /// +26, and is applied back.
    /// </summary>
    internal static void inh(CRtfBoxProvider* provider, CRtfFormatHlp* rfh, int bMultiline)
    {
        ink((dn*)(*(nint*)ini(provider, bMultiline) + 4), rfh);
        if (bMultiline == 0)
        {
            var format = fim((dn*)(*(nint*)ini(provider, 1) + 4));
            *(int*)((nint)format + 96) = *(int*)((nint)rfh + 96);
            *(ushort*)((nint)format + 116) = *(ushort*)((nint)rfh + 116);
            *(int*)((nint)format + 4) = *(int*)((nint)rfh + 4);
            *(int*)((nint)format + 20) = *(int*)((nint)rfh + 20);
            *(int*)((nint)format + 4) = *(int*)((nint)rfh + 4);
            *(int*)((nint)format + 8) = *(int*)((nint)rfh + 8);
            *(int*)((nint)format + 12) = *(int*)((nint)rfh + 12);
            // Copies at most 31 characters into a 32-character buffer, which leaves room for the
            // terminator.
            wcsncpy_s((char*)((nint)format + 26), 32u, (char*)((nint)rfh + 26), 31u);
            ink((dn*)(*(nint*)ini(provider, 1) + 4), format);
        }
    }

    /// <summary>
    /// Picks +4 for multiline and +8 otherwise, runs inj on the editor behind it, and discards
    /// inj's result.
    /// </summary>
    internal static dk* ini(CRtfBoxProvider* provider, int bMultiline)
    {
        var box = bMultiline != 0
            ? (dk*)((nint)provider + 4)
            : (dk*)((nint)provider + 8);

        inj((dn*)(*(nint*)box + 4), bMultiline);
        return box;
    }

    /// <summary>
    /// Returns 1 when the int at +8 is set, and otherwise ino's result.
    /// </summary>
    internal static int inj(dn* editor, int bMultiLine)
        => *(int*)((nint)editor + 8) != 0 ? 1 : ino(editor, bMultiLine);

    /// <summary>
    /// Returns 0 only for a non-null tree whose first 0x7C bytes are readable and writable and
    /// whose collection at +44 gex reports as 0. Every other case gives 1.
    /// </summary>
    internal static int inq(CTree* tree)
    {
        int result;

        if ((tree != null) && (IsBadReadPtr((void*)tree, 0x7Cu) == 0) && (IsBadWritePtr((void*)tree, 0x7Cu) == 0) && (gex((CFlexCollection*)((nint)tree + 44)) == 0))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    internal static int inr(CTreeBuffer* buffer)
        => *(int*)((nint)buffer + 8);

    internal static CTree* ins(CTreeBuffer* buffer)
        => *(CTree**)((nint)buffer + 4);

    /// <summary>
    /// Returns 1 for a readable, writable 0x18-byte block carrying the tag value at +16. When +8
    /// holds 0x5254, the tree at +4 must also pass inq. A null pointer or any failed check gives 0.
    /// </summary>
    internal static int inw(TSafeTreeBuffer* pTreeBuffer)
    {
        if ((pTreeBuffer != null) &&
          (IsBadReadPtr((void*)pTreeBuffer, 0x18u) == 0) &&
          (IsBadWritePtr((void*)pTreeBuffer, 0x18u) == 0) &&
          (*(int*)((nint)pTreeBuffer + 16) == 0x4B554F4B))
        {
            if (*(int*)((nint)pTreeBuffer + 8) == 0x5254)
                return inq(*(CTree**)((nint)pTreeBuffer + 4)) == 0 ? 1 : 0;

            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Zeroes the count field at +12 of the range array, then calls gvq on that array and on the
    /// collection at +56.
    /// </summary>
    internal static void gpz(CGridSelection* selection)
    {
        var ranges = (CRangeArray2Cnt*)((nint)selection + 40);
        *(int*)((nint)ranges + 12) = 0;
        gvq((CIndxCollection*)ranges);
        gvq((CIndxCollection*)((nint)selection + 56));
    }

    internal static void inx(CTListGrid* grid)
    {
        gpz((CGridSelection*)((nint)grid + 296));
        gvq((CIndxCollection*)((nint)grid + 368));
        gvq((CIndxCollection*)((nint)grid + 384));
    }

    /// <summary>
    /// Resets the selection caches of the item's grid when there is one, and returns 1 in every
    /// case.
    /// </summary>
    internal static int iny(CSelCacheReSetter* resetter, CTreeItem* TreeItem)
    {
        var grid = *(CTListGrid**)((nint)TreeItem + 96);
        if (grid != null)
        {
            inx(grid);
        }

        return 1;
    }

    /// <summary>
    /// Mode 3 satisfies both ioa and iob, mode 1 only ioa, and mode 2 only iob.
    /// </summary>
    internal static bool ioa(CTLScrolls* scrolls)
        => *(int*)((nint)scrolls + 12) == 3 || *(int*)((nint)scrolls + 12) == 1;

    internal static bool iob(CTLScrolls* scrolls)
        => *(int*)((nint)scrolls + 12) == 3 || *(int*)((nint)scrolls + 12) == 2;
}
