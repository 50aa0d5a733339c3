internal partial class Module1
{
    /// <summary>
    /// Syncs the cell with the view embedded at byte 0x408 of the list, then dispatches on the int
    /// at byte 12 of the cell: kind 0 goes to gko, 1 and 2 to gkr, 3 to 5 to gmd, kind 6 returns
    /// false, and any other value returns true without further work.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gme(TTList* list, CCellID* objCellID)
    {
        // epn runs before the switch, so the kind field read next reflects the cell after epn has
        // seen efy's result for this view.
        epn(objCellID, efy((CTLView*) ((int) list + 0x408), (CITLView*) null));
        switch (*((int*)objCellID + 3))
        {
            case 0:
                return gko(list, objCellID);
            case 1:
            case 2:
                return gkr(list, objCellID);
            case 3:
            case 4:
            case 5:
                return gmd(list, objCellID);
            case 6:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Cleans up a sort-options object by passing its member at byte 0x10 to gnh; gni calls this
    /// just before deleting the object.
    /// </summary>
    internal static unsafe void gmg(CTLSortOpts* sortOpts)
    {
        gnh((ci*) ((int) sortOpts + 0x10));
    }

    /// <summary>
    /// Reads the pointer at byte 0x18 of the level definition; egn uses the same field as the
    /// nested child level, so null means no child.
    /// </summary>
    internal static unsafe CCellDef* gmh(CLevelDef* levelDef)
    {
        return (CCellDef*) *((int*) levelDef + 6);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gmi(CLevelDef* levelDef)
    {
        int hasSortOpts;
        if (*((int*) levelDef + 7) != 0)
        {
            hasSortOpts = 1;
        }
        else
        {
            hasSortOpts = 0;
        }
        if (((byte) hasSortOpts) != 0)
        {
            return (*((byte*) fwd((ck*) ((CLevelDef*) ((int) levelDef + 0x1c)))) != 0);
        }
        return false;
    }

    /// <summary>
    /// Stores the sorted flag in the first byte of the sort options. When the holder is empty and
    /// bSorted is false nothing is written, because false is what gmi already reports in that case;
    /// when bSorted is true the holder goes to fwd even while empty.
    /// </summary>
    internal static unsafe void gmj(CLevelDef* levelDef, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSorted)
    {
        int hasSortOpts;
        CLevelDef* sortOpts = (CLevelDef*) ((int) levelDef + 0x1c);
        if (*((int*) sortOpts) != 0)
        {
            hasSortOpts = 1;
        }
        else
        {
            hasSortOpts = 0;
        }
        if ((((byte) hasSortOpts) != 0) || bSorted)
        {
            *((bool*) fwd((ck*) sortOpts)) = bSorted;
        }
    }

    /// <summary>
    /// Returns icz's value for the given order from the sort options, or 0 when the holder at byte
    /// 0x1c is empty; egn relies on that 0 when it writes the legacy block.
    /// </summary>
    internal static unsafe int gmk(CLevelDef* levelDef, int lOrder)
    {
        int hasSortOpts;
        CLevelDef* sortOpts = (CLevelDef*) ((int) levelDef + 0x1c);
        if (*((int*) sortOpts) != 0)
        {
            hasSortOpts = 1;
        }
        else
        {
            hasSortOpts = 0;
        }
        if (((byte) hasSortOpts) != 0)
        {
            return icz(fwd((ck*) sortOpts), lOrder);
        }
        return 0;
    }

    /// <summary>
    /// Returns idc's attribute for the given order, or the shared cgk attribute when no sort
    /// options exist, so callers always get cgk rather than null as the default.
    /// </summary>
    internal static unsafe CAttribute* gml(CLevelDef* levelDef, int lOrder)
    {
        int hasSortOpts;
        CLevelDef* sortOpts = (CLevelDef*) ((int) levelDef + 0x1c);
        if (*((int*) sortOpts) != 0)
        {
            hasSortOpts = 1;
        }
        else
        {
            hasSortOpts = 0;
        }
        if (((byte) hasSortOpts) != 0)
        {
            return idc(fwd((ck*) sortOpts), lOrder);
        }
        return cgk;
    }

    /// <summary>
    /// Returns ide's value for the given order, or 0 without sort options; egn writes this value
    /// truncated to 16 bits.
    /// </summary>
    internal static unsafe int gmm(CLevelDef* levelDef, int lOrder)
    {
        int hasSortOpts;
        CLevelDef* sortOpts = (CLevelDef*) ((int) levelDef + 0x1c);
        if (*((int*) sortOpts) != 0)
        {
            hasSortOpts = 1;
        }
        else
        {
            hasSortOpts = 0;
        }
        if (((byte) hasSortOpts) != 0)
        {
            return ide(fwd((ck*) sortOpts), lOrder);
        }
        return 0;
    }

    internal static unsafe void gmq(CLevelDef.XDefaultCellSink* sink)
    {
        fad((CValuesSink*) sink);
    }

    internal static unsafe void gmt(CLevelDef* levelDef)
    {
        ico((CSinkHolder*) ((int) levelDef + 8));
    }

    /// <summary>
    /// Returns 0 on success and 0x4eb2 on failure. A negative order always fails. Order 0 with no
    /// sort options and style 0 succeeds without calling fwd, since the stored state already
    /// matches; for example, (style 0, order 0) on a level without options returns 0 and leaves the
    /// holder empty, while (style 1, order 0) goes through ida.
    /// </summary>
    internal static unsafe ushort gmy(CLevelDef* levelDef, int lSortStyle, int lOrder)
    {
        if (0 > lOrder)
        {
            return 0x4eb2;
        }
        if (((0 == lOrder) && (*((int*) levelDef + 7) == 0)) && (0 == lSortStyle))
        {
            return 0;
        }
        if (ida(fwd((ck*)((CLevelDef*) ((int) levelDef + 0x1c))), lSortStyle, lOrder))
        {
            return 0;
        }
        return 0x4eb2;
    }

    /// <summary>
    /// Same protocol as gmy for the sort attribute. A null attribute is first replaced by cgk, so
    /// passing null and passing cgk behave alike: with order 0 and no options both return 0 without
    /// creating anything.
    /// </summary>
    internal static unsafe ushort gmz(CLevelDef* levelDef, CAttribute* pSortAttribute, int lOrder)
    {
        if (0 > lOrder)
        {
            return 0x4eb2;
        }
        if (!(pSortAttribute != null))
        {
            pSortAttribute = cgk;
        }
        if (((0 == lOrder) && (*((int*) levelDef + 7) == 0)) && (cgk == pSortAttribute))
        {
            return 0;
        }
        if (idd(fwd((ck*)((CLevelDef*) ((int) levelDef + 0x1c))), pSortAttribute, lOrder))
        {
            return 0;
        }
        return 0x4eb2;
    }

    /// <summary>
    /// Same protocol as gmy for the sort method: 0x4eb2 for a negative order, 0 for the no-options
    /// default (method 0, order 0), otherwise the result of idf.
    /// </summary>
    internal static unsafe ushort gna(CLevelDef* levelDef, int eSortMethod, int lOrder)
    {
        if (0 > lOrder)
        {
            return 0x4eb2;
        }
        if (((0 == lOrder) && (*((int*) levelDef + 7) == 0)) && (0 == eSortMethod))
        {
            return 0;
        }
        if (idf(fwd((ck*)((CLevelDef*) ((int) levelDef + 0x1c))), eSortMethod, lOrder))
        {
            return 0;
        }
        return 0x4eb2;
    }

    internal static unsafe int gnd(CLevelDef.XDefaultCellSink* sink)
    {
        return 0;
    }

    internal static unsafe void gnf(CLevelDef.XDefaultCellSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    /// <summary>
    /// Writes a level definition recursively: a child flag byte, then the child chain depth-first,
    /// then the int at byte 0x14, then (for stream versions below 0x16 only) a legacy block of
    /// sorted flag, order-0 value, order-0 attribute and order-0 int, and finally a sort-options
    /// flag byte followed by the options themselves. A reader must consume the fields in exactly
    /// this order.
    /// </summary>
    internal static unsafe void egn(TStream* Stream, CLevelDef* LevelDef)
    {
        int hasChild;
        if (*((int*) LevelDef + 6) != 0)
        {
            hasChild = 1;
        }
        else
        {
            hasChild = 0;
        }
        // The flag goes out before the child so that a reader can decide whether a nested level
        // follows.
        eje(*((int*) Stream + 1), (byte) hasChild);
        if (hasChild != 0)
        {
            egn(Stream, (CLevelDef*) *((int*) LevelDef + 6));
        }
        eje(*((int*) Stream + 1), *((int*) LevelDef + 5));
        // The 16-bit version at byte 0x20 of the stream selects the layout: for example, version
        // 0x15 gets the four legacy fields, while version 0x16 or later skips straight to the
        // sort-options flag.
        if (*((ushort*) ((int) Stream + 0x20)) < 0x16)
        {
            byte val = (byte) (gmi(LevelDef) ? ((byte) 1) : ((byte) 0));
            eje(*((int*) Stream + 1), val);
            // Without sort options gmm, gml and gmk return 0, cgk and 0, so the legacy block is
            // still written in full with default values.
            ushort shortSetting = (ushort) gmm(LevelDef, 0);
            eje(*((int*) Stream + 1), shortSetting);
            egn(Stream, gml(LevelDef, 0));
            int intSetting = gmk(LevelDef, 0);
            eje(*((int*) Stream + 1), intSetting);
        }
        CLevelDef* sortOpts = (CLevelDef*) ((int) LevelDef + 0x1c);
        int hasSortOpts;
        if (*((int*) sortOpts) != 0)
        {
            hasSortOpts = 1;
        }
        else
        {
            hasSortOpts = 0;
        }
        byte sortOptsFlag = (byte) hasSortOpts;
        // The presence flag is written in every version, and idg serializes the options only when
        // the flag is 1.
        eje(*((int*) Stream + 1), sortOptsFlag);
        if (sortOptsFlag != 0)
        {
            idg(fwd((ck*) sortOpts), Stream);
        }
    }

    /// <summary>
    /// Frees the sort-options object the holder points to: gmg releases its inner member first,
    /// then the object is deleted; an empty holder is a no-op. The holder's stored pointer is not
    /// changed here.
    /// </summary>
    internal static unsafe void gni(ck* holder)
    {
        CTLSortOpts* ptr;
        uint address = (uint) *((int*) holder);
        if (address != 0)
        {
            ptr = (CTLSortOpts*) address;
            gmg(ptr);
            delete(ptr);
        }
    }

    internal static unsafe void gnm(CLevelDefs.XLevelDefSink* sink)
    {
        gnp((CLevelDefSink*) sink);
    }

    internal static unsafe void gnp(CLevelDefSink* sink)
    {
        kps((CUnknown*) sink);
    }

    internal static unsafe void gns(CLevelDefs* levelDefs)
    {
        ico((CSinkHolder*) ((int) levelDefs + 0x20));
    }

    /// <summary>
    /// Returns the level definition at the given index via fci, or null for any negative index
    /// without calling fci.
    /// </summary>
    internal static unsafe CLevelDef* gnt(CLevelDefs* levelDefs, int lIndent)
    {
        if (lIndent < 0)
        {
            return null;
        }
        return (CLevelDef*) fci((TCollection*) levelDefs, lIndent);
    }

    internal static unsafe int gnx(CLevelDefs.XLevelDefSink* sink)
    {
        return 0;
    }

    /// <summary>
    /// Writes the number of level definitions as an int, then for each index a presence byte via
    /// ejf and, when present, the definition through the single-level egn. Null slots still produce
    /// a 0 flag byte, so index positions survive a round trip.
    /// </summary>
    internal static unsafe void egn(TStream* Stream, CLevelDefs* LevelDefs)
    {
        int hasDef;
        int count = *((int*) LevelDefs + 2);
        eje(*((int*) Stream + 1), count);
        int index = 0;
        if (0 < count)
        {
            // egl is checked before every item; once it returns nonzero the loop stops, and fewer
            // item records than the written count follow.
            while (egl(Stream) == 0)
            {
                CLevelDef* def = (CLevelDef*) fci((TCollection*) LevelDefs, index);
                if (def == null)
                {
                    hasDef = 0;
                }
                else
                {
                    hasDef = 1;
                }
                ejf(Stream, (byte) hasDef);
                if (hasDef != 0)
                {
                    egn(Stream, def);
                }
                index += 1;
                if (index >= count)
                {
                    break;
                }
            }
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool goc(CTListGrid* grid)
    {
        // Tests bit 21 (0x15) of the value isr returns for the grid; for example, a value of
        // 0x00200000 gives true.
        return ((isr(grid) >> 0x15) & 1) != 0;
    }

    /// <summary>
    /// Returns efy's cell for the list's view at byte 0x408, passing the interface embedded at byte
    /// 0x34 of the list, or null when the list pointer is null.
    /// </summary>
    internal static unsafe CCellID* gog(TTList* list)
    {
        CTLView* vi = (CTLView*) ((int) list + 0x408);
        TTList* itlvHost;
        if (list != null)
        {
            itlvHost = (TTList*) ((int) list + 0x34);
        }
        else
        {
            itlvHost = null;
        }
        return efy(vi, (CITLView*) itlvHost);
    }

    /// <summary>
    /// Same view and interface pair as gog, but passed to god to get the tree item rather than the
    /// cell.
    /// </summary>
    internal static unsafe CTLTreeItem* goh(TTList* list)
    {
        CTLView* vi = (CTLView*) ((int) list + 0x408);
        TTList* itlvHost;
        if (list != null)
        {
            itlvHost = (TTList*) ((int) list + 0x34);
        }
        else
        {
            itlvHost = null;
        }
        return god(vi, (CITLView*) itlvHost);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gon(TTList* list, CCellID* objCellID)
    {
        if (eaw(list, objCellID))
        {
            goj(list, objCellID);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Maps the tree item that god yields for the list's view to an index through iww.
    /// </summary>
    internal static unsafe int goq(TTList* list)
    {
        TTList* itlvHost;
        if (list != null)
        {
            itlvHost = (TTList*) ((int) list + 0x34);
        }
        else
        {
            itlvHost = null;
        }
        return iww(list, (CTreeItem*) god((CTLView*) ((int) list + 0x408), (CITLView*) itlvHost));
    }

    /// <summary>
    /// Gives ixj's result for the tree item goh returns; this differs from goq only in calling ixj
    /// instead of iww.
    /// </summary>
    internal static unsafe int gou(TTList* list)
    {
        return ixj(list, (CTreeItem*) goh(list));
    }

    internal static unsafe void gpc(TObjectList* objectList)
    {
        fri((CFlexCollection*) objectList);
    }

    internal static unsafe void _FreeObject(void* pItem)
    {
        delete(pItem);
    }

    /// <summary>
    /// Key extractor for the object list: the key is the pointer-sized value stored at the start of
    /// the item.
    /// </summary>
    internal static unsafe void* gpg(TObjectList* objectList, void* pItem)
    {
        return (void*) *((int*) pItem);
    }

    /// <summary>
    /// Orders two keys by address. For example, if pKey1 is above pKey2 the result is 1; if it is
    /// below, result stays -1; if they are equal, ~(-1) gives 0.
    /// </summary>
    internal static unsafe int gph(TObjectList* objectList, void* pKey1, void* pKey2)
    {
        if (pKey1 > pKey2)
        {
            return 1;
        }
        int result = -1;
        if (pKey1 >= pKey2)
        {
            result = ~result;
        }
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gpj(CTreeSelection* selection, CCellID* objCellID)
    {
        int matches;
        if ((2 == *((int*) selection + 10)) && epo(objCellID, (CCellID*) ((int) selection + 0x2c)))
        {
            matches = 1;
        }
        else
        {
            matches = 0;
        }
        return (((byte) matches) != 0);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gpk(CTreeSelection* selection, CCellID* objCellID)
    {
        int matches;
        if ((1 == *((int*) selection + 10)) && epo(objCellID, (CCellID*) ((int) selection + 0x2c)))
        {
            matches = 1;
        }
        else
        {
            matches = 0;
        }
        return (((byte) matches) != 0);
    }

    /// <summary>
    /// Applies only when the info's int at byte 8 is 1 and an owner pointer exists at byte 12. It
    /// resets the selection embedded at byte 0x638 of the owner: the state goes to 0, which makes
    /// both gpj and gpk false, and epl then resets the stored cell.
    /// </summary>
    internal static unsafe void gpl(CMouseActInfo* info)
    {
        if (1 == *((int*) info + 2))
        {
            uint owner = (uint) *((int*) info + 3);
            if (0 != owner)
            {
                CTreeSelection* selection = (CTreeSelection*) (owner + 0x638);
                *((int*) selection + 10) = 0;
                epl((CCellID*) ((int) selection + 0x2c));
            }
        }
    }

    /// <summary>
    /// gpm, gpn, gpo and gpp share one pattern: they read the owner from byte 12 of the info and
    /// forward to their handler only when it is non-null, so a detached info is silently ignored.
    /// </summary>
    internal static unsafe void gpm(CMouseActInfo* info)
    {
        uint owner = (uint) *((int*) info + 3);
        if (0 != owner)
        {
            iaz(owner, info);
        }
    }

    internal static unsafe void gpn(CMouseActInfo* info)
    {
        uint owner = (uint) *((int*) info + 3);
        if (0 != owner)
        {
            ibb((TTList*)owner, info);
        }
    }

    internal static unsafe void gpo(CMouseActInfo* info)
    {
        uint owner = (uint) *((int*) info + 3);
        if (0 != owner)
        {
            ibc(owner, info);
        }
    }

    internal static unsafe void gpp(CMouseActInfo* info)
    {
        uint owner = (uint) *((int*) info + 3);
        if (0 != owner)
        {
            ibd(owner, info);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gpr(CMouseActInfo* info)
    {
        uint owner = (uint) *((int*) info + 3);
        if (0 != owner)
        {
            return gpj((CTreeSelection*) (owner + 0x638), (CCellID*) *((int*) info));
        }
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gps(CMouseActInfo* info)
    {
        uint owner = (uint) *((int*) info + 3);
        if (0 != owner)
        {
            return gpk((CTreeSelection*) (owner + 0x638), (CCellID*) *((int*) info));
        }
        return false;
    }

    /// <summary>
    /// Returns the mark's key byte at byte 8, or 0 for a null mark; gqh and gqi sort marks by this
    /// byte.
    /// </summary>
    internal static unsafe byte gpv(TMark* mark)
    {
        int key;
        if (mark == null)
        {
            key = 0;
        }
        else
        {
            key = *((byte*) ((int) mark + 8));
        }
        return (byte) key;
    }

    /// <summary>
    /// Releases the mark's picture wrapper at byte 12 and its string at byte 0x10, in that order.
    /// </summary>
    internal static unsafe void gpx(TMark* mark)
    {
        hmj((CPictureWrapperX*) ((int) mark + 12));
        ejj((CBstr*) ((int) mark + 0x10));
    }

    /// <summary>
    /// Replaces the mark's tag string; a null mark is ignored.
    /// </summary>
    internal static unsafe void gpy(TMark* mark, char* bstrTag)
    {
        if (mark != null)
        {
            ejm((CBstr*) ((int) mark + 0x10), bstrTag);
        }
    }

    /// <summary>
    /// Writes one mark if egl reports 0: key byte, picture flag and picture, tag flag and tag, then
    /// the int at byte 20 truncated to one byte.
    /// </summary>
    internal static unsafe void gpz(TMark* mark, TStream* Stream)
    {
        if (egl(Stream) == 0)
        {
            eje(*((int*) Stream + 1), *((byte*) ((int) mark + 8)));
            int hasPicture;
            TMark* tagPtr;
            TMark* picturePtr = (TMark*) ((int) mark + 12);
            // The picture flag is the inverse of eir's result: eir nonzero writes 0 and no
            // picture, eir zero writes 1 followed by the image list stored in the wrapper.
            if (eir((CPictureWrapperX*) picturePtr) != 0)
            {
                hasPicture = 0;
            }
            else
            {
                hasPicture = 1;
            }
            eje(*((int*) Stream + 1), (byte) hasPicture);
            if (hasPicture != 0)
            {
                egn(Stream, (CImageList*) *((int*) picturePtr));
            }
            tagPtr = (TMark*) ((int) mark + 0x10);
            int hasTag;
            if (*((int*) tagPtr) != 0)
            {
                hasTag = 1;
            }
            else
            {
                hasTag = 0;
            }
            eje(*((int*) Stream + 1), (byte) hasTag);
            if (hasTag != 0)
            {
                egn(Stream, (CBstr*) tagPtr);
            }
            // Only the low byte is kept; for example, a stored 0x105 is written as 0x05.
            eje(*((int*) Stream + 1), (byte) *((int*) ((int) mark + 20)));
        }
    }

    /// <summary>
    /// Key extractor for the mark list: the mark's key byte widened to a pointer-sized value, with
    /// 0 for a null item.
    /// </summary>
    internal static unsafe void* gqh(TMarkList* markList, void* item)
    {
        int key;
        if (item != null)
        {
            key = gpv((TMark*) item);
        }
        else
        {
            key = 0;
        }
        return (void*) key;
    }

    /// <summary>
    /// Compares only the low bytes of the two keys, giving 1, 0 or -1. For example, keys 3 and 7
    /// give -1, and keys 0x103 and 0x03 compare equal because both truncate to 3.
    /// </summary>
    internal static unsafe int gqi(TMarkList* markList, void* key1, void* key2)
    {
        byte left = (byte) key1;
        byte right = (byte) key2;
        if (left > right)
        {
            return 1;
        }
        int result = -1;
        if (left >= right)
        {
            result = ~result;
        }
        return result;
    }

    /// <summary>
    /// Writes the 16-bit marker 0x4b4d, then the mark count as 16 bits, then each non-null mark
    /// through gpz. Null slots are counted but write nothing, so fewer mark records than the count
    /// can follow.
    /// </summary>
    internal static unsafe void gqj(TMarkList* markList, TStream* Stream)
    {
        if (egl(Stream) == 0)
        {
            eje(*((int*) Stream + 1), (ushort) 0x4b4d);
            eje(*((int*) Stream + 1), (ushort) *((int*) markList + 2));
            int index = 0;
            if (0 < *((int*) markList + 2))
            {
                do
                {
                    TMark* markPtr = (TMark*) fci((TCollection*) markList, index);
                    if (markPtr != null)
                    {
                        gpz(markPtr, Stream);
                    }
                    index += 1;
                }
                while (index < *((int*) markList + 2));
            }
        }
    }

    /// <summary>
    /// Zeroes the loader's first two ints.
    /// </summary>
    internal static unsafe void gqm(CMouseCursorLoader* loader)
    {
        *((int*) loader) = 0;
        *((int*) loader + 1) = 0;
    }

    /// <summary>
    /// Switches the media to another storage; grf runs on the media before the new pointer at byte
    /// 0x14 is stored, and passing the storage already set does nothing.
    /// </summary>
    internal static unsafe void gre(TMemMedia* media, TMemMediaStorage* storage)
    {
        if ((int) storage != *((int*) media + 5))
        {
            grf(media);
            *((int*) media + 5) = (int) storage;
        }
    }

    /// <summary>
    /// Empties the collection with fch, then zeroes the running total at int index 7 and the field
    /// at int index 8, so the totals match an empty collection.
    /// </summary>
    internal static unsafe void grn(TMemMediaStorage* storage)
    {
        fch((TCollection*) storage);
        *((int*) storage + 7) = 0;
        *((int*) storage + 8) = 0;
    }

    /// <summary>
    /// Returns the per-item amount at int index 6, which grq adds and grr subtracts from the
    /// running total.
    /// </summary>
    internal static unsafe int gro(TMemMediaStorage* storage)
    {
        return *((int*) storage + 6);
    }

    internal static unsafe int grp(TMemMediaStorage* storage)
    {
        return *((int*) storage + 2);
    }

    /// <summary>
    /// Passes -1 as the position to fcn and adds the per-item amount to the total only when fcn
    /// returns 0. For example, with amount 16 and total 32, a successful insert makes the total 48,
    /// while a failed one leaves it at 32.
    /// </summary>
    internal static unsafe ushort grq(TMemMediaStorage* storage, void* item)
    {
        ushort result = fcn((TCollection*) storage, -1, item);
        if (result == 0)
        {
            *((int*) storage + 7) = *((int*) storage + 7) + *((int*) storage + 6);
        }
        return result;
    }

    /// <summary>
    /// Removes the last item and subtracts the per-item amount from the total, also zeroing int
    /// index 8; on an empty collection nothing changes, which also keeps count - 1 from reaching
    /// -1.
    /// </summary>
    internal static unsafe void grr(TMemMediaStorage* storage)
    {
        int count = *((int*) storage + 2);
        if (0 != count)
        {
            fcm((TCollection*) storage, count - 1);
            *((int*) storage + 7) = *((int*) storage + 7) - *((int*) storage + 6);
            *((int*) storage + 8) = 0;
        }
    }

    internal static unsafe void* grs(TMemMediaStorage* storage, int index)
    {
        return fci((TCollection*) storage, index);
    }

    /// <summary>
    /// Writes the new options into the second int of the data object evy returns for the member at
    /// byte 20, then notifies through grw. The value is stored before grw runs, so change sinks see
    /// the new value.
    /// </summary>
    internal static unsafe void grx(CEdObjCheckbox* checkbox, int lNewOptions)
    {
        *((int*) evy((dq*) ((int) checkbox + 20)) + 1) = lNewOptions;
        grw((CEdObjectChangeSinkHolder*) checkbox);
    }

    /// <summary>
    /// gry, grz and gsa copy the variant into the data object at byte 0x18, 40 and 0x38
    /// respectively through fha, then notify with grw in the same order as grx.
    /// </summary>
    internal static unsafe void gry(CEdObjCheckbox* checkbox, CVariant* vNewData)
    {
        fha((CVariant*) ((int) evy((dq*) ((int) checkbox + 20)) + 0x18), vNewData);
        grw((CEdObjectChangeSinkHolder*) checkbox);
    }

    internal static unsafe void grz(CEdObjCheckbox* checkbox, CVariant* vNewData)
    {
        fha((CVariant*) ((int) evy((dq*) ((int) checkbox + 20)) + 40), vNewData);
        grw((CEdObjectChangeSinkHolder*) checkbox);
    }

    internal static unsafe void gsa(CEdObjCheckbox* checkbox, CVariant* vNewData)
    {
        fha((CVariant*) ((int) evy((dq*) ((int) checkbox + 20)) + 0x38), vNewData);
        grw((CEdObjectChangeSinkHolder*) checkbox);
    }

    internal static unsafe void gsb(jk* holder)
    {
        gse((jm*) holder);
    }

    internal static unsafe void gsc(jl* holder)
    {
        gsh((jn*) holder);
    }

    /// <summary>
    /// gsd and gsg set the interface through their helper and return the same holder so calls can
    /// be chained.
    /// </summary>
    internal static unsafe jk* gsd(jk* holder, CPictureX* pif)
    {
        gsj((jm*) holder, pif);
        return holder;
    }

    internal static unsafe jl* gsg(jl* holder, CFontX* pif)
    {
        gsk((jn*) holder, pif);
        return holder;
    }

    /// <summary>
    /// Releases both item collections, at byte 20 and at byte 0x48 of the object.
    /// </summary>
    internal static unsafe void gsn(CEdObjComboItems* items)
    {
        frm((CFlexCollection*) ((int) items + 20));
        frm((CFlexCollection*) ((int) items + 0x48));
    }

    internal static void System_OutOfMemoryException()
    {
        throw new System.OutOfMemoryException("Not enough memory to continue the execution.");
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe js* gtj(js* holder)
    {
        System.IntPtr handle = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((int*) holder) = (int) handle.ToPointer();
        return holder;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void gtk(js* holder)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        handle.Free();
        *((int*) holder) = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe js* gtl(js* holder, System.IO.Stream t)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        handle.Target = t;
        return holder;
    }

    /// <summary>
    /// gtm and gtn both return the stream currently held by the handle, or null if gtl never set
    /// one.
    /// </summary>
    internal static unsafe System.IO.Stream gtm(js* holder)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        return (System.IO.Stream) handle.Target;
    }

    internal static unsafe System.IO.Stream gtn(js* holder)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        return (System.IO.Stream) handle.Target;
    }

    /// <summary>
    /// Deletes the object the holder points to when the pointer is non-null; the holder itself is
    /// left unchanged.
    /// </summary>
    internal static unsafe void gto(jt* holder)
    {
        uint address = (uint) *((int*) holder);
        if (address != 0)
        {
            delete((void*) address);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gtp(CTLShowTooltip* tooltip)
    {
        // Reads the flag byte at byte 0x15 of the tooltip object.
        return (*((byte*) ((int) tooltip + 0x15)) != 0);
    }

    internal static unsafe CCellDef* gtr(CGrid* grid)
    {
        return (CCellDef*) *((int*) grid + 4);
    }

    internal static unsafe CCellDef* gts(CGrid* grid)
    {
        return (CCellDef*) *((int*) grid + 5);
    }

    internal static unsafe CCellDef* gtt(CTListSubject* subject)
    {
        return (CCellDef*) *((int*) subject + 15);
    }

    /// <summary>
    /// Reads the pointer stored at int index 0x1f0 (byte 0x7c0) of the list.
    /// </summary>
    internal static unsafe CTListCellDef* gtu(TTList* list)
    {
        return (CTListCellDef*) *((int*) list + 0x1f0);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gtw(CTopView* view)
    {
        int isSet;
        if (1 == *((int*) view + 4))
        {
            isSet = 1;
        }
        else
        {
            isSet = 0;
        }
        return (((byte) isSet) != 0);
    }

    /// <summary>
    /// Clears the field only when it is 1; any other value is left as it is, so, for example, 2
    /// stays 2.
    /// </summary>
    internal static unsafe void gtx(CTopView* view)
    {
        int isSet;
        if (1 == *((int*) view + 4))
        {
            isSet = 1;
        }
        else
        {
            isSet = 0;
        }
        if (((byte) isSet) != 0)
        {
            *((int*) view + 4) = 0;
        }
    }

    /// <summary>
    /// Returns 1 when a tooltip pointer is stored at byte 0x68c of the list, otherwise 0; guc reads
    /// the same field.
    /// </summary>
    internal static unsafe int gtz(TTList* list)
    {
        int hasTooltip;
        if (*((int*) ((int) list + 0x68c)) != 0)
        {
            hasTooltip = 1;
        }
        else
        {
            hasTooltip = 0;
        }
        return hasTooltip;
    }

    /// <summary>
    /// Returns the window handle stored at byte 0x57c, or null when the list pointer is null.
    /// </summary>
    internal static unsafe HWND__* gua(TTList* list)
    {
        int hwnd;
        if (list != null)
        {
            hwnd = *((int*) ((int) list + 0x57c));
        }
        else
        {
            hwnd = 0;
        }
        return (HWND__*) hwnd;
    }

    /// <summary>
    /// When the object at byte 0x7b4 exists, runs ico on its sink holder at byte 0x20; otherwise it
    /// does nothing.
    /// </summary>
    internal static unsafe void gub(TTList* list)
    {
        uint address = (uint) *((int*) ((int) list + 0x7b4));
        if (address != 0)
        {
            ico((CSinkHolder*) (address + 0x20));
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool guc(TTList* list, HWND__* hwnd)
    {
        uint tooltip = (uint) *((int*) ((int) list + 0x68c));
        if ((0 != tooltip) && (hwnd != null))
        {
            return gtv(tooltip, hwnd);
        }
        return false;
    }

    /// <summary>
    /// Builds modifier flags from the live keyboard state: GetKeyState returns a negative value
    /// while a key is down, so Shift (0x10) adds 4 and Control (0x11) adds 8. With both held the
    /// result is 12.
    /// </summary>
    internal static short gud()
    {
        int shiftFlag;
        if (GetKeyState(0x10) < 0)
        {
            shiftFlag = 4;
        }
        else
        {
            shiftFlag = 0;
        }
        int controlFlag;
        short flags = (short) shiftFlag;
        if (GetKeyState(0x11) < 0)
        {
            controlFlag = 8;
        }
        else
        {
            controlFlag = 0;
        }
        return (short) (flags | controlFlag);
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe es* gug(es* holder, WELRONEX.TList.IEventSinkMG t)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        handle.Target = t;
        return holder;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe et* guh(et* holder, WELRONEX.TList.IBridgeSinkMG t)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        handle.Target = t;
        return holder;
    }

    internal static unsafe void gul(cd* holder)
    {
        gum((ca*) holder);
    }

    internal static unsafe CTLShowTooltip* gup(be* holder)
    {
        return (CTLShowTooltip*) *((int*) holder);
    }

    /// <summary>
    /// Returns the address of the variant embedded at byte 0x18 of the item, so writes through it
    /// change the item.
    /// </summary>
    internal static unsafe CVariant* guq(CTreeItem* item)
    {
        return (CVariant*) ((int) item + 0x18);
    }

    /// <summary>
    /// Takes the tree from fuf and falls back to kjj only when fuf returns null.
    /// </summary>
    internal static unsafe CTree* gur(CTreeItem* item)
    {
        CTree* tree = fuf(item);
        if (tree == null)
        {
            tree = kjj(item);
        }
        return tree;
    }

    internal static unsafe CTLTreeItem* gus(CViewInfo* viewInfo)
    {
        return epm((CCellID*) ((int) viewInfo + 8));
    }

    internal static unsafe short guu(CTListSubject* subject)
    {
        return *((short*) ((int) subject + 0x110));
    }

    /// <summary>
    /// Writes the value into int index 0x1c (byte 0x70) of the report.
    /// </summary>
    internal static unsafe void guv(CReport* report, int bNewValue)
    {
        *((int*) report + 0x1c) = bNewValue;
    }

    /// <summary>
    /// Maps the tree item jbt finds at the point for the given type to an index through iww.
    /// </summary>
    internal static unsafe int guy(TTList* list, CPoint point, int uType)
    {
        return iww(list, (CTreeItem*) jbt(list, point, uType));
    }

    /// <summary>
    /// Returns the address of the sink embedded at byte 0x7c8 of the list; no pointer is read.
    /// </summary>
    internal static unsafe CReportSink* guz(TTList* list)
    {
        return (CReportSink*) ((int) list + 0x7c8);
    }

    /// <summary>
    /// Returns -1 for a null item; otherwise iww indexes the item kiv derives from it.
    /// </summary>
    internal static unsafe int gvb(TTList* list, CTreeItem* pTreeItem)
    {
        int index;
        if (pTreeItem != null)
        {
            index = iww(list, kiv(pTreeItem));
        }
        else
        {
            index = -1;
        }
        return index;
    }

    internal static unsafe void gvf(CExpSaver* saver)
    {
        ehe((CBitArray*) saver);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsShiftPressed()
    {
        return (0 > GetKeyState(0x10));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gvh(char* pTextW, short iColDelimiter)
    {
        if (pTextW != null)
        {
            return (wcschr(pTextW, (char) iColDelimiter) != ((char*) null));
        }
        return false;
    }

    /// <summary>
    /// Unlike gtj, this allocates the handle with its target already set, which keeps the redraw
    /// object reachable until gvj frees the handle and zeroes the holder.
    /// </summary>
    internal static unsafe dy* gvi(dy* holder, WELRONEX.TList.IRedrawMG t)
    {
        System.IntPtr handle = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(t);
        *((int*) holder) = (int) handle.ToPointer();
        return holder;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void gvj(dy* holder)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        handle.Free();
        *((int*) holder) = 0;
    }

    /// <summary>
    /// gvk and gvl both return the redraw object held by the handle gvi allocated.
    /// </summary>
    internal static unsafe WELRONEX.TList.IRedrawMG gvk(dy* holder)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        return (WELRONEX.TList.IRedrawMG) handle.Target;
    }

    internal static unsafe WELRONEX.TList.IRedrawMG gvl(dy* holder)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle) new System.IntPtr(*((int*) holder));
        return (WELRONEX.TList.IRedrawMG) handle.Target;
    }

    internal static unsafe CReport* gvo(jv* holder)
    {
        return (CReport*) *((int*) holder);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gvr(CGetTltpData* data)
    {
        return false;
    }

    internal static unsafe uint gvw(CTltpDataUnk* data)
    {
        return kpy((CUnk*) data);
    }

    internal static unsafe uint gvx(CTltpDataUnk* data)
    {
        return kpz((CUnk*) data);
    }

    /// <summary>
    /// Returns the string pointer of a COM VARIANT only when its type tag is 8 (VT_BSTR); the
    /// pointer is read from byte 8, and any other type gives null.
    /// </summary>
    internal static unsafe char* gwd(CVariant* variant)
    {
        int text;
        if (8 == *((ushort*) variant + 0))
        {
            text = *((int*) variant + 2);
        }
        else
        {
            text = 0;
        }
        return (char*) text;
    }

    /// <summary>
    /// Each of these setters passes jfp the address of one int field in the subject, the new value,
    /// and two constants specific to that field; the returned code is passed through unchanged.
    /// </summary>
    internal static unsafe ushort gwe(CTListSubject* subject, int value)
    {
        return jfp(subject, (int*) ((int) subject + 0x4c), value, 5, 0);
    }

    internal static unsafe ushort gwf(CTListSubject* subject, int value)
    {
        return jfp(subject, (int*) ((int) subject + 80), value, 1, 12);
    }

    internal static unsafe ushort gwg(CTListSubject* subject, int value)
    {
        return jfp(subject, (int*) ((int) subject + 0x54), value, 0, 15);
    }

    internal static unsafe ushort gwh(CTListSubject* subject, int value)
    {
        return jfp(subject, (int*) ((int) subject + 0x60), value, 1, 9);
    }

    /// <summary>
    /// Reads int index 0x1c (byte 0x70) of the subject directly, with no validation step.
    /// </summary>
    internal static unsafe int gwi(CTListSubject* subject)
    {
        return *((int*) subject + 0x1c);
    }

    internal static unsafe ushort gwj(CTListSubject* subject, int bValue)
    {
        return jfp(subject, (int*) ((int) subject + 0x70), bValue, 0, 0x12);
    }

    internal static unsafe ushort gwk(CTListSubject* subject, int value)
    {
        return jfp(subject, (int*) ((int) subject + 120), value, 0, 20);
    }

    internal static unsafe ushort gwl(CTListSubject* subject, int value)
    {
        return jfp(subject, (int*) ((int) subject + 0x80), value, 1, 3);
    }

    /// <summary>
    /// The short setters follow the same pattern through jfr: field address, value, then five
    /// constants specific to the field plus bGenExcept in sixth position.
    /// </summary>
    internal static unsafe ushort gwm(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 0xb8), Value, 0, 5, 0, bGenExcept, 0);
    }

    internal static unsafe ushort gwn(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 0xba), Value, 0, 4, 0, bGenExcept, 0);
    }

    internal static unsafe ushort gwo(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 0xbc), Value, 0, 12, 1, bGenExcept, 3);
    }

    /// <summary>
    /// These getters and setters address their value through a shared key (cgi, cew, cfo or cgl)
    /// instead of an offset. Each getter passes jfx its own final constant, and each setter passes
    /// jfy the same key as its getter, so the two members of a pair must keep the same key to read
    /// what the other writes.
    /// </summary>
    internal static unsafe short gwp(CTListSubject* subject)
    {
        return jfx(subject, cgi, 0);
    }

    internal static unsafe ushort gwq(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfy(subject, cgi, Value, 0, 4, 1, bGenExcept, 0);
    }

    internal static unsafe short gwr(CTListSubject* subject)
    {
        return jfx(subject, cew, 0);
    }

    internal static unsafe ushort gws(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfy(subject, cew, Value, 0, 5, 1, bGenExcept, 0);
    }

    internal static unsafe short gwt(CTListSubject* subject)
    {
        return jfx(subject, cfo, 5);
    }

    internal static unsafe ushort gwu(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfy(subject, cfo, Value, 0, 13, 1, bGenExcept, 0);
    }

    internal static unsafe short gwv(CTListSubject* subject)
    {
        return jfx(subject, cgl, 2);
    }

    internal static unsafe ushort gww(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfy(subject, cgl, Value, 0, 10, 1, bGenExcept, 0);
    }

    /// <summary>
    /// Back to direct-offset jfr setters for the shorts at bytes 0xc6 to 0xd6; each call passes
    /// that field's own constants.
    /// </summary>
    internal static unsafe ushort gwx(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 0xc6), Value, 0, 6, 5, bGenExcept, 0);
    }

    internal static unsafe ushort gwy(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 200), Value, 0, 7, 7, bGenExcept, 0);
    }

    internal static unsafe ushort gwz(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 0xcc), Value, 0, 4, 0, bGenExcept, 14);
    }

    internal static unsafe ushort gxa(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 210), Value, 0, 4, 0, bGenExcept, 11);
    }

    internal static unsafe ushort gxb(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 0xd4), Value, 0, 4, 0, bGenExcept, 0);
    }

    internal static unsafe ushort gxc(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*) ((int) subject + 0xd6), Value, 0, 3, 8, bGenExcept, 0);
    }
}
