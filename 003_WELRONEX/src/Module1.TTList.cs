/*
 * Thin helpers over unmanaged tree-list, grid and subject objects, reached by reading and writing
 * raw byte offsets. Many TTList methods forward to the view embedded at offset 1032 or the tooltip
 * object at 1768. Others pack and unpack bits in a tree item's 16-bit option word at offset 52, or
 * pick colors from the style code at offset 220 of a CTListSubject. Methods that receive a pointer
 * to an embedded part subtract a fixed offset to reach the owning object first. jba stores a
 * window handle that jbk and the tooltips read later, and jbb clears it again.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Fetches the column attribute through iuw and the grid's value set through iuy. krl is asked
    /// for the matching value only when both exist, so a missing column or value set yields null.
    /// </summary>
    static internal unsafe CValue* iux(CTListGrid* self, int lColIndex)
    {
        CValue* pValue = null;
        CAttribute* attr = iuw(self, lColIndex);
        CValues* values = iuy(self);
        if (values != null && attr != null) {
            pValue = krl(values, attr);
        }
        return pValue;
    }

    /// <summary>
    /// Returns -1 unless both the TTList from epd and the column definition from fxx are present. A
    /// non-negative result from jlr is also written into the column definition through fas; a
    /// negative result leaves the column definition untouched.
    /// </summary>
    static internal unsafe int ivf(CTListGrid* self, int lCol, int lFlags)
    {
        int ret = -1;
        TTList* TList = epd(self);
        CColDef* ColDef = fxx((CGrid*)self, lCol);

        if (0 != (nint)TList && 0 != (nint)ColDef) {
            ret = jlr(TList, self, lCol, lFlags);
            if ((0 <= ret)) {
                fas(ColDef, ret);
            }
        }
        return ret;
    }

    static internal unsafe void ivi(kr* self)
    {
        gyi((jy*)self);
    }

    static internal unsafe int ivm(CTListGrid.XColDefsSink* self)
    {
        return 0;
    }

    /// <summary>
    /// This sink sits 132 bytes into its CTListGrid, so subtracting that offset gives the owning
    /// grid that iue expects.
    /// </summary>
    static internal unsafe int ivr(CTListGrid.XColDefsSink* self)
    {
        return iue((CTListGrid*)((nint)self - 132));
    }

    static internal unsafe CGrid* ivs(CTListGrid.XColDefsSink* self)
    {
        // Uses the same 132-byte step back as ivr, returning the owning grid viewed as a CGrid.
        return (CGrid*)((nint)self - 132);
    }

    static internal unsafe int ivw(CTListGrid.XDefaultCellSink* self)
    {
        return 0;
    }

    /// <summary>
    /// The body is empty, so none of the value sets passed in are changed.
    /// </summary>
    static internal unsafe void ivy(CTListGrid.XDefaultCellSink* self, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    static internal unsafe int iwc(CTListGrid.XDefaultColTitleCellSink* self)
    {
        return 0;
    }

    /// <summary>
    /// The body is empty, like ivy; the title-cell arguments are not used.
    /// </summary>
    static internal unsafe void iwe(CTListGrid.XDefaultColTitleCellSink* self, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    /// <summary>
    /// Hands the character to iwr and returns the same object, so calls can be chained.
    /// </summary>
    static internal unsafe ATL.ar* igp(ATL.ar* self, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        iwr((ATL.at*)self, ch);
        return self;
    }

    /// <summary>
    /// Passes the source to edj and returns self, so the call can be chained like an assignment.
    /// </summary>
    static internal unsafe bh* ebx(bh* self, bh* si)
    {
        edj((cs*)self, (cs*)si);
        return self;
    }

    /// <summary>
    /// The two nested conditionals cancel out: the result is true exactly when the int at offset 60
    /// is non-zero. Traced: 0 gives inner 1, outer 0, false; 5 gives inner 0, outer 1, true.
    /// </summary>
    static internal unsafe bool iwv(TTList* self)
    {
        return (byte)((byte)((*(int*)((nint)self + 60) == 0) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Narrows ixb by rejecting any item whose fuo result is null, so callers get only items that
    /// have that link set; jdf depends on this filter.
    /// </summary>
    static internal unsafe CTreeItem* iwz(TTList* self, int nIndex)
    {
        CTreeItem* rep = ixb(self, nIndex);
        if (rep != null && fuo(rep) == null) {
            rep = null;
        }
        return rep;
    }

    /// <summary>
    /// Each index cache (at 428 and at 544) is updated only while its own flag (448 or 564) is
    /// non-zero. gda receives the visible index plus one: an item at index 4 passes 5, and an index
    /// of -1 passes 0.
    /// </summary>
    static internal unsafe void ixh(TTList* self, CTreeItem* treeItem)
    {
        if (*(int*)((nint)self + 448) != 0) {
            int treeVisIndex = ixg(self, treeItem) + 1;
            gda((CIndexToIfAssocCache*)((nint)self + 428), treeVisIndex);
        }
        if (*(int*)((nint)self + 564) != 0) {
            int listVisIndex = ixj(self, treeItem) + 1;
            gda((CIndexToIfAssocCache*)((nint)self + 544), listVisIndex);
        }
    }

    /// <summary>
    /// This and the next three helpers receive a pointer 52 bytes into a TTList and step back to
    /// the owner before forwarding. ljc gets false and true, and lje gets false.
    /// </summary>
    static internal unsafe CTLTreeItem* ixk(TTList* self, CTLTreeItem* pTreeItem)
    {
        return ljc((TTList*)((nint)self - 52), pTreeItem, false, true);
    }

    static internal unsafe CTLTreeItem* ixl(TTList* self, CTLTreeItem* pTreeItem)
    {
        return lje((TTList*)((nint)self - 52), pTreeItem, false);
    }

    static internal unsafe int ixm(TTList* self, CTLTreeItem* pTreeItem)
    {
        return ixj((TTList*)((nint)self - 52), (CTreeItem*)pTreeItem);
    }

    /// <summary>
    /// Looks the item up by visible index on the owning TTList and returns it as a CTLTreeItem.
    /// </summary>
    static internal unsafe CTLTreeItem* ixn(TTList* self, int lVIndex)
    {
        return (CTLTreeItem*)ixi((TTList*)((nint)self - 52), lVIndex);
    }

    static internal unsafe void ixp(TTList* self, CTreeItem* pTreeItem)
    {
        // The int at 540 is a counter that is active only while it is non-negative; -1 switches
        // off both the count and the call. For items accepted by liv, it is incremented before ixr
        // runs.
        if (-1 < *(int*)((nint)self + 540) && liv(self, (CTLTreeItem*)pTreeItem)) {
            *(int*)((nint)self + 540) = *(int*)((nint)self + 540) + 1;
            ixr(self, pTreeItem);
        }
    }

    static internal unsafe void ixq(TTList* self, CTreeItem* pTreeItem)
    {
        // Same guard as ixp, but ixr is called without changing the counter at 540.
        if (-1 < *(int*)((nint)self + 540) && liv(self, (CTLTreeItem*)pTreeItem)) {
            ixr(self, pTreeItem);
        }
    }

    static internal unsafe void ixs(TTList* self, CTreeItem* pTreeItem)
    {
        // Mirror of ixp: an accepted item decrements the counter at 540 before ixu runs.
        if (-1 < *(int*)((nint)self + 540) && liv(self, (CTLTreeItem*)pTreeItem)) {
            *(int*)((nint)self + 540) = *(int*)((nint)self + 540) + -1;
            ixu(self, pTreeItem);
        }
    }

    static internal unsafe void ixt(TTList* self, CTreeItem* pTreeItem)
    {
        // Same guard as ixs, but the counter is left unchanged.
        if (-1 < *(int*)((nint)self + 540) && liv(self, (CTLTreeItem*)pTreeItem)) {
            ixu(self, pTreeItem);
        }
    }

    static internal unsafe void ixy(CTreeItem* self, ushort AuOpts, int bSet)
    {
        // Only the high byte of the option word can change. For example, AuOpts 0x12FF becomes
        // 0x1200, so the low byte at offset 52 is never touched.
        AuOpts &= 0xff00;
        // Non-zero bSet ORs the masked bits in; zero clears exactly those bits and keeps the rest.
        if (bSet != 0) {
            *(ushort*)((nint)self + 52) = (ushort)(AuOpts | *(ushort*)((nint)self + 52));
        } else {
            *(ushort*)((nint)self + 52) = (ushort)(~AuOpts & *(ushort*)((nint)self + 52));
        }
    }

    /// <summary>
    /// Null in gives null out. When hzm is non-zero, the item is replaced by khl applied to the
    /// result of fuf; otherwise the item itself is returned.
    /// </summary>
    static internal unsafe CTreeItem* ixz(CTreeItem* self)
    {
        CTreeItem* treeItem;
        if (self == null) {
            return null;
        }

        if (hzm(self) != 0) {
            treeItem = khl(fuf(self));
        } else {
            treeItem = self;
        }

        return treeItem;
    }

    static internal unsafe CTreeItem* iya(CTreeIterator* self)
    {
        // The iterator keeps its current IMAIL 12 bytes in, and fuq turns that into the tree item.
        return fuq((IMAIL*)(((nint)self + 12)));
    }

    static internal unsafe void iyd(CTreeIndexCache* self)
    {
        gcv((CIndexToIfAssocCache*)self);
    }

    static internal unsafe CTreeItem* iye(CTreeBuffer* self)
    {
        return *(CTreeItem**)((nint)self + 4);
    }

    static internal unsafe bool iyh(CTListSubject* self)
    {
        return (byte)(0 == *(short*)((nint)self + 156) ? 1 : 0) != 0;
    }

    static internal unsafe int iyi(CTListSubject* self)
    {
        return *(int*)((nint)self + 204);
    }

    static internal unsafe void iyk(CBTTimesToolTips* self)
    {
        kfg((CBTToolTips*)self);
    }

    /// <summary>
    /// Zeroes the first two ints, then initializes the picture wrapper at offset 8, and returns
    /// self as a constructor would.
    /// </summary>
    static internal unsafe CMouseCursorLoader* iyl(CMouseCursorLoader* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        hmh((CPictureWrapperX*)((nint)self + 8));
        return self;
    }

    static internal unsafe void iyn(CBTPalette* self)
    {
        hmc(self);
    }

    /// <summary>
    /// A null hwnd makes the parent null too, so detaching clears both handles.
    /// </summary>
    static internal unsafe void iyp(CTLView* self, HWND__* hwnd)
    {
        CTransparentBackground* TransparentBackground;
        HWND__* Parent;

        if (hwnd != null) {
            Parent = GetParent(hwnd);
        } else {
            Parent = null;
        }

        // The transparent-background part sits at offset 208 of the view. The parent goes in at 12
        // and the window at 16, and the flag at 8 is set to 1 after each handle write.
        TransparentBackground = (CTransparentBackground*)((nint)self + 208);
        *(HWND__**)((nint)TransparentBackground + 12) = Parent;
        *(int*)((nint)TransparentBackground + 8) = 1;
        *(HWND__**)((nint)TransparentBackground + 16) = hwnd;
        *(int*)((nint)TransparentBackground + 8) = 1;
    }

    static internal unsafe void iyy(TTList* self)
    {
        lbh((CTLView*)((nint)self + 1032));
    }

    static internal unsafe void iyz(TTList* self)
    {
        lbi((CTLView*)((nint)self + 1032));
    }

    /// <summary>
    /// Any non-zero bRedraw becomes true before it reaches the view's lbj.
    /// </summary>
    static internal unsafe void iza(TTList* self, int bRedraw)
    {
        byte b;
        if (bRedraw == 0) {
            b = 0;
        } else {
            b = 1;
        }

        lbj((CTLView*)((nint)self + 1032), b != 0);
    }

    /// <summary>
    /// The body is empty, so bLockRedraw has no effect.
    /// </summary>
    static internal unsafe void izb(TTList* self, int bLockRedraw)
    {
    }

    static internal unsafe hb* izc(TTList* self)
    {
        return *(hb**)((nint)self + 1348);
    }

    static internal unsafe void* izd(TTList* self)
    {
        return null;
    }

    static internal unsafe void ize(TTList* self)
    {
        kpr((CBTTimesToolTips*)((nint)self + 1768));
    }

    static internal unsafe CTLTreeItem* izf(TTList* self)
    {
        return hyf((CTLView*)((nint)self + 1032));
    }

    /// <summary>
    /// Turns the visible index into a tree item with ixi, then calls the tree-item overload of ibf.
    /// </summary>
    static internal unsafe bool ibf(TTList* self, int lVisIndex)
    {
        CTreeItem* treeItem = ixi(self, lVisIndex);
        return ibf(self, treeItem);
    }

    /// <summary>
    /// Gives each visited tree the virtualizer stored at offset 8 of the visitor, and returns 1 for
    /// every tree.
    /// </summary>
    static internal unsafe int izh(CSetVirtualizerTreesVisitor* self, CTree* Tree)
    {
        kag((CTLTree*)Tree, *(CVirtualizer**)((nint)self + 8));
        return 1;
    }

    /// <summary>
    /// Each sink helper below casts to its base sink type and forwards. Every base version then
    /// calls kps on the object seen as a CUnknown.
    /// </summary>
    static internal unsafe void izn(TTList.XTreeToTListConnectorSink* self)
    {
        jac((CTreeConnectorSink*)self);
    }

    static internal unsafe void izp(TTList.XTreeGridToTListConnectorSink* self)
    {
        jaf((CGridConnectorSink*)self);
    }

    static internal unsafe void izr(TTList.XTListGridSink* self)
    {
        jai((CTListGridSink*)self);
    }

    static internal unsafe void izt(TTList.XItemValueSink* self)
    {
        jal((CItemValueSink*)self);
    }

    static internal unsafe void izv(TTList.XLevelDefsSink* self)
    {
        jao((CLevelDefsSink*)self);
    }

    static internal unsafe void izx(TTList.XDefItemCellDefSink* self)
    {
        fad((CValuesSink*)self);
    }

    static internal unsafe void izz(TTList.XReportSink* self)
    {
        jas((CReportSink*)self);
    }

    /// <summary>
    /// The base sink helpers all reduce to the same kps call; only the pointer type differs.
    /// </summary>
    static internal unsafe void jac(CTreeConnectorSink* self)
    {
        kps((CUnknown*)self);
    }

    static internal unsafe void jaf(CGridConnectorSink* self)
    {
        kps((CUnknown*)self);
    }

    static internal unsafe void jai(CTListGridSink* self)
    {
        kps((CUnknown*)self);
    }

    static internal unsafe void jal(CItemValueSink* self)
    {
        kps((CUnknown*)self);
    }

    static internal unsafe void jao(CLevelDefsSink* self)
    {
        kps((CUnknown*)self);
    }

    static internal unsafe void jas(CReportSink* self)
    {
        kps((CUnknown*)self);
    }

    /// <summary>
    /// The handle is stored at 1404 before the rest runs, because kfj reads it from that field. The
    /// view's transparent background and then the tooltips (kfj, then kpo) are attached next.
    /// </summary>
    static internal unsafe void jba(TTList* self, HWND__* hwnd)
    {
        CBTTimesToolTips* toolTips;
        *(HWND__**)((nint)self + 1404) = hwnd;
        iyp((CTLView*)((nint)self + 1032), hwnd);
        toolTips = (CBTTimesToolTips*)((nint)self + 1768);
        kfj((CBTToolTips*)toolTips, *(HWND__**)((nint)self + 1404));
        kpo((CBTTimesToolTips*)toolTips);
    }

    static internal unsafe void jbb(TTList* self)
    {
        // Runs roughly in the reverse order of jba: jta first, then the tooltips and the view get
        // a null window, the stored handle is cleared, and imw runs last.
        jta(self);
        kfj((CBTToolTips*)((nint)self + 1768), null);
        iyp((CTLView*)((nint)self + 1032), null);
        *(int*)((nint)self + 1404) = 0;
        imw(self);
    }

    static internal unsafe void jbc(TTList* self)
    {
        jmj(self);
    }

    static internal unsafe int jbe(TTList* self, CTreeItem* treeItem)
    {
        return iww(self, treeItem);
    }

    /// <summary>
    /// The buffer is filled through kic only when ifv reports non-zero. egl's result is returned in
    /// either case.
    /// </summary>
    static internal unsafe ushort jbf(TTList* self, TStream* stream, CTreeBuffer* treeBuffer, int bCopyKids)
    {
        if (ifv(stream) != 0)
            kic(treeBuffer, stream, bCopyKids);
        return egl(stream);
    }

    /// <summary>
    /// The int at offset 8 of the source buffer is a tag that decides whether the pointer at offset
    /// 4 is a tree item or a whole tree. Any other tag value writes nothing to the stream.
    /// </summary>
    static internal unsafe void jbh(TTList* self, CTreeBuffer* TreeBufferSrc, TStream* Stream, IMAIL* lpimail)
    {
        int itemLink;
        CTreeItem* treeItem;
        CTree* tree;

        itemLink = *(int*)((nint)TreeBufferSrc + 8);
        if (itemLink == 18772) {
            treeItem = *(CTreeItem**)((nint)TreeBufferSrc + 4);
            egl(Stream, kdk(self, lpimail, treeItem));
        } else {
            if (itemLink == 21076) {
                tree = *(CTree**)((nint)TreeBufferSrc + 4);
                egl(Stream, kdk(self, lpimail, tree));
            }
        }
    }

    /// <summary>
    /// Returns 0 while no window is stored at 1404; otherwise it reads scroll bar 0 (the horizontal
    /// bar in the Win32 API) of gua's window.
    /// </summary>
    static internal unsafe int jbk(TTList* self)
    {
        if (0 == *(int*)((nint)self + 1404))
            return 0;
        return GetScrollPos(gua(self), 0);
    }

    static internal unsafe void jbm(TTList* self)
    {
        // The stored visible index is acted on only when it is non-negative and the int at 1676 is
        // zero.
        int nVisIndex = *(int*)((nint)self + 1728);
        if (nVisIndex >= 0 && *(int*)((nint)self + 1676) == 0)
            jbl(self, nVisIndex);
    }

    static internal unsafe int jbn(TTList* self)
    {
        CTLTreeItem* treeItem = hyf((CTLView*)((nint)self + 1032));
        return iww(self, (CTreeItem*)treeItem);
    }

    static internal unsafe void jbr(TTList* self)
    {
        lip((CVirtualizer*)((nint)self + 4));
    }

    static internal unsafe short jby(TTList* self, CTreeItem* treeItem)
    {
        // Keeps the high byte only. Bit 0x100 wins and gives 1; otherwise (flags >> 8) & 2 gives 2
        // when bit 0x200 is set. Traced: 0x0300 gives 1, 0x0200 gives 2, 0x0400 gives 0.
        int flags = (short)*(ushort*)((nint)treeItem + 52) & 0xFF00;
        if ((flags & 256) != 0) return 1;
        return (short)((flags >> 8) & 2);
    }

    static internal unsafe short jca(TTList* self, CTreeItem* treeItem)
    {
        // The two bits 0x3000 map straight onto 0 to 3. The mask can produce only these four
        // values, so the default branch is not reached.
        int cb = (short)(*(ushort*)((nint)treeItem + 52) & 0x3000);

        switch (cb) {
            case 0: return 0;
            case 0x1000: return 1;
            case 0x2000: return 2;
            case 0x3000: return 3;
            default: return 0;
        }
    }

    static internal unsafe ushort jcb(TTList* self, CTreeItem* treeItem, short nItemPMPicType)
    {
        // 0xCEFF clears bits 0x1000, 0x2000 and 0x0100 and keeps the rest. Traced: word 0x3145
        // with type 2 gives 0x0045, then 0x2045 after the OR.
        short mask = (short)(*(ushort*)((nint)treeItem + 52) & 0xCEFF);

        // Types outside 0 to 3 fall through with the type bits left cleared.
        switch (nItemPMPicType) {
            case 0: break;
            case 1: mask |= 0x1000; break;
            case 2: mask |= 0x2000; break;
            case 3: mask |= 0x3000; break;
        }
        // Clears the whole high byte and then sets the mask's high byte, so the low byte of the
        // word is kept. In the 0x3145 example, the stored word ends as 0x2045.
        ixy(treeItem, 0xFF00, 0);
        ixy(treeItem, (ushort)mask, 1);

        // The view is refreshed only while the int at 60 is zero, the opposite of what iwv
        // reports.
        if ((*(int*)((nint)self + 60)) == 0) {
            lbt((CTLView*)((nint)self + 1032), (CTLTreeItem*)treeItem);
        }

        return 0;
    }

    static internal unsafe int jce(TTList* self, CTreeItem* treeItem)
    {
        if (treeItem != null && 0 != hzm(treeItem)) {
            return 1;
        } else {
            return 0;
        }
    }

    static internal unsafe int jcf(TTList* self, CTreeItem* treeItem)
    {
        if (liv(self, (CTLTreeItem*)treeItem)) {
            return 1;
        } else {
            return 0;
        }
    }

    static internal unsafe ushort jcj(TTList* self, char* lpsz)
    {
        // FT2GoByStringMail works on a private copy of the input string, together with the int at
        // 76 and the pointer at 264. The copy is deleted before the result is returned.
        char* TheString = SafeStrDup(lpsz, -1);
        ushort newType;
        char* sortAuxArg = *(char**)((nint)self + 264);

        newType = FT2GoByStringMail(*(int*)((nint)self + 76), 0, TheString, sortAuxArg);
        delete(TheString);

        return newType;
    }

    static internal unsafe ushort jck(TTList* self, CTreeItem* treeItem)
    {
        // Items without a visible position (negative index) are skipped. Otherwise lbp gets the
        // item with its index.
        int lVisIndex = ixj(self, treeItem);
        if (0 <= lVisIndex) {
            lbp((CTLView*)((nint)self + 1032), (CTLTreeItem*)treeItem, lVisIndex);
        }
        return 0;
    }

    static internal unsafe ushort jck(TTList* self, int nTopIndex)
    {
        lbo((CTLView*)((nint)self + 1032), nTopIndex);
        return 0;
    }

    static internal unsafe int jcl(TTList* self)
    {
        return *(int*)((nint)self + 1432);
    }

    static internal unsafe bool jcm(TTList* self)
    {
        int IsOK;
        // True only when both the byte at 1359 and the int at 36 are non-zero.
        if (*(sbyte*)((nint)self + 1359) != 0 && 0 != *(int*)((nint)self + 36))
            IsOK = 1;
        else
            IsOK = 0;
        return (byte)IsOK != 0;
    }

    /// <summary>
    /// Both bytes at 1410 and 1411 are set together before the view is told, and jco clears them
    /// the same way.
    /// </summary>
    static internal unsafe void jcn(TTList* self)
    {
        *(sbyte*)((nint)self + 1410) = 1;
        *(sbyte*)((nint)self + 1411) = 1;
        lbe((CTLView*)((nint)self + 1032), true);
    }

    static internal unsafe void jco(TTList* self)
    {
        *(sbyte*)((nint)self + 1410) = 0;
        *(sbyte*)((nint)self + 1411) = 0;
        lbe((CTLView*)((nint)self + 1032), false);
    }

    static internal unsafe int jcp(TTList* self, short byEnv)
    {
        // Because && binds tighter than ||, values of 3 or more are always rejected, while
        // negative values are rejected only when bit 0x80 of the int at 336 is set. Example: -1 is
        // refused when that int is 0x80 and stored when it is 0.
        if (byEnv >= 3
            || byEnv < 0
                && (*(int*)((nint)self + 336) & 0x80) != 0)
            return 0;
        *(short*)((nint)self + 1416) = byEnv;
        return 1;
    }

    static internal unsafe TMarkList* jcu(TTList* self)
    {
        return *(TMarkList**)((nint)self + 68);
    }

    /// <summary>
    /// Stores the grid pointer, then tells the view whether a grid is now present.
    /// </summary>
    static internal unsafe void jcx(TTList* self, CTListGrid* grid)
    {
        byte changed;
        *(CTListGrid**)((nint)self + 1944) = grid;
        if (0 != (nint)grid)
            changed = 1;
        else
            changed = 0;
        lba((CTLView*)((nint)self + 1032), changed != 0);
    }

    static internal unsafe float jda(TTList* self)
    {
        // The grid's float at offset 12 takes priority; without a grid, the float stored at 2004
        // is used.
        CTListGrid* grid = *(CTListGrid**)((nint)self + 1944);
        if (grid != null)
            return *(float*)((nint)grid + 12);
        return *(float*)((nint)self + 2004);
    }

    static internal unsafe HPALETTE__* jdc(TTList* self)
    {
        HPALETTE__* rep;
        // Non-palette devices always get null. Otherwise the picture wrapper's palette at 324 is
        // tried first, then the handle at 2004.
        if (g_bPaletteDevice == 0)
            return null;
        rep = hmm((CPictureWrapperX*)((nint)self + 324));
        if (rep != null)
            return rep;
        return *(HPALETTE__**)((nint)self + 2004);
    }

    static internal unsafe int jdd(TTList* self, short wFlags, int* nStartIndex, int* nFinishIndex, int* di)
    {
        int startIndex;
        int finishIndex;
        // With zero items lastItemNum is -1. The ascending test then fails, because a non-negative
        // finish is needed and a start no later than -1.
        int lastItemNum = jbs(self) - 1;

        // Bit 0x100 requests a descending range (start at or after finish, di = -1); otherwise the
        // range is ascending with di = 1. A rejected range returns 0 and leaves all three outputs
        // unchanged.
        if ((wFlags & 0x100) != 0) {
            startIndex = *nStartIndex;
            finishIndex = *nFinishIndex;
            if (startIndex >= finishIndex && finishIndex <= lastItemNum && startIndex >= 0) {
                *nFinishIndex = ((finishIndex > 0) ? finishIndex : 0);
                startIndex = *nStartIndex;
                *nStartIndex = ((startIndex < lastItemNum) ? startIndex : lastItemNum);
                *di = -1;
            } else {
                return 0;
            }
        } else {
            startIndex = *nStartIndex;
            finishIndex = *nFinishIndex;
            // Traced with 10 items: ascending -3 to 15 passes the test and is clamped to 0 to 9,
            // with di = 1.
            if (startIndex <= finishIndex && startIndex <= lastItemNum && finishIndex >= 0) {
                *nFinishIndex = ((finishIndex < lastItemNum) ? finishIndex : lastItemNum);
                startIndex = *nStartIndex;
                *nStartIndex = ((startIndex > 0) ? startIndex : 0);
                *di = 1;
            } else {
                return 0;
            }
        }

        return 1;
    }

    /// <summary>
    /// Fills the IMAIL from the item at lIndex through gfi. When there is no item, the first int
    /// gets jgc's value and the second gets -1, so the caller always gets a filled object.
    /// </summary>
    static internal unsafe IMAIL* jde(TTList* self, IMAIL* retObject, int lIndex)
    {
        CTreeItem* treeItem;
        treeItem = iwx(self, lIndex);
        if (treeItem != null) {
            gfi(retObject, treeItem);
            return retObject;
        } else {
            *(int*)retObject = jgc((CTListSubject*)((nint)self + 4));
            *(int*)((nint)retObject + 4) = -1;
            return retObject;
        }
    }

    /// <summary>
    /// Same as jde, but the lookup goes through iwz, so items whose fuo result is null also take
    /// the -1 path.
    /// </summary>
    static internal unsafe IMAIL* jdf(TTList* self, IMAIL* retObject, int lIndex)
    {
        CTreeItem* treeItem;
        treeItem = iwz(self, lIndex);
        if (treeItem != null) {
            gfi(retObject, treeItem);
            return retObject;
        } else {
            *(int*)retObject = jgc((CTListSubject*)((nint)self + 4));
            *(int*)((nint)retObject + 4) = -1;
            return retObject;
        }
    }

    /// <summary>
    /// The page argument is not used; only gvn runs on the report.
    /// </summary>
    static internal unsafe void jdi(TTList* self, jv* siReport, CPage* pCurrPage)
    {
        gvn(siReport);
    }

    static internal unsafe void jdj(TTList* self, jv* siReport, CPage* pCurrPage)
    {
        gvn(siReport);
    }

    /// <summary>
    /// The counter sits 8 bytes before self. It is incremented and the new value is returned, so
    /// the first call on a zero counter returns 1.
    /// </summary>
    static internal unsafe uint jdm(da* self)
    {
        *(int*)((nint)self - 8) = *(int*)((nint)self - 8) + 1;
        return (uint)(*(int*)((nint)self - 8));
    }

    /// <summary>
    /// Stores the owning TTList at offset 544, where jds reads it back.
    /// </summary>
    static internal unsafe void jdq(db* self, TTList* pLord)
    {
        *(TTList**)((nint)self + 544) = pLord;
    }

    /// <summary>
    /// Clears the stored owner whatever pLord is passed.
    /// </summary>
    static internal unsafe void jdr(db* self, TTList* pLord)
    {
        *(TTList**)((nint)self + 544) = null;
    }

    static internal unsafe TTList* jds(db* self)
    {
        return *(TTList**)((nint)self + 544);
    }

    /// <summary>
    /// Returns the same fixed negative code for every riid and never writes *ppv.
    /// </summary>
    static internal unsafe int jdu(dd* self, _GUID* riid, void** ppv)
    {
        return -2147467262;
    }

    /// <summary>
    /// Hands the view to jeo and returns self for chaining.
    /// </summary>
    static internal unsafe bu* jdv(bu* self, CTopView* pif)
    {
        jeo((el*)self, pif);
        return self;
    }

    static internal unsafe void jdz(kv* self)
    {
        ewc((dw*)self);
    }

    static internal unsafe void jeb(kw* self)
    {
        goy((jh*)self);
    }

    /// <summary>
    /// Allocates a GCHandle for a null object and keeps its raw value in the first slot. Each jec
    /// must be matched by exactly one jed so the handle is released.
    /// </summary>
    [DebuggerStepThrough]
    static internal unsafe es* jec(es* self)
    {
        System.IntPtr handle = (nint)GCHandle.Alloc((object)null);
        *(void**)self = handle.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    static internal unsafe void jed(es* self)
    {
        // Rebuilds the GCHandle from the stored pointer and frees it, then nulls the slot so the
        // stale value is not reused.
        nint pointer = new System.IntPtr(*(void**)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(void**)self = null;
    }

    /// <summary>
    /// Same allocation pattern as jec, for the et type; jef is its matching release.
    /// </summary>
    [DebuggerStepThrough]
    static internal unsafe et* jee(et* self)
    {
        System.IntPtr handle = (nint)GCHandle.Alloc((object)null);
        *(void**)self = handle.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    static internal unsafe void jef(et* self)
    {
        nint pointer = new System.IntPtr(*(void**)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(void**)self = null;
    }

    /// <summary>
    /// Same increment-and-return pattern as jdm, but the counter is at offset 12.
    /// </summary>
    static internal unsafe uint jeg(hb* self)
    {
        *(int*)((nint)self + 12) = *(int*)((nint)self + 12) + 1;
        return (uint)(*(int*)((nint)self + 12));
    }

    static internal unsafe void jeq(kx* self) => ece((cz*)self);

    /// <summary>
    /// Always reports true whatever CancelledBy is.
    /// </summary>
    static internal unsafe bool jfg(CTListSubject* self, int CancelledBy)
    {
        return true;
    }

    static internal unsafe void jfh(CTListSubject* self, int lBitMask)
    {
        return;
    }

    static internal unsafe void jfh(CTListSubject* self, int lBitMask, int lProp)
    {
        return;
    }

    /// <summary>
    /// Runs dyk, then deletes the object when bit 1 of flags is set. The pointer is returned either
    /// way, so after deletion it must not be dereferenced.
    /// </summary>
    static internal unsafe void* jfl(CViewInfo* self, uint flags)
    {
        dyk(self);
        if ((flags & 1) != 0)
            delete(self);
        return self;
    }

    static internal unsafe int jfz(CTListSubject* self)
    {
        int ret;
        // Returns 0 only when all of these hold: the color at 136 is pure, either eir on the
        // picture at 320 is non-zero or the short at 188 equals 11, the ints at 128 and 196 are
        // zero, and the object at 356 exists with kta non-zero. Any other case gives 1.
        if (IsPureColor((uint)(*(int*)((nint)self + 136)), null) != 0
            && ((eir((CPictureWrapperX*)((nint)self + 320)) != 0) || (*(short*)((nint)self + 188) == 11))
            && *(int*)((nint)self + 128) == 0
            && *(short*)((nint)self + 196) == 0) {
            int cache = *(int*)((nint)self + 356);
            if (cache != 0 && kta((CVersionInfo*)(cache + 16)) != 0) {
                ret = 0;
            } else {
                ret = 1;
            }
        } else {
            ret = 1;
        }
        return ret;
    }

    static internal unsafe int jga(CTListSubject* self, byte byMark)
    {
        TMark* mark;
        // The mark list handle at 64 may be zero. A missing list or a mark not found both give 0
        // instead of the mark's int at offset 20.
        uint mList = (uint)(*(int*)((nint)self + 64));
        if (mList != 0)
            mark = gqf(mList, byMark);
        else
            mark = null;
        int col;
        if (mark != null)
            col = *(int*)((nint)mark + 20);
        else
            col = 0;
        return col;
    }

    static internal unsafe CTLTreeItem* jgb(CTListSubject* self)
    {
        return (CTLTreeItem*)gxu((CTListSubject*)((nint)self - 48));
    }

    static internal unsafe int jge(CTListSubject* self)
    {
        return *(int*)((nint)self + 284);
    }

    static internal unsafe int jgf(CTListSubject* self, uint* uLines, uint fFlags)
    {
        // The state bits at 340 decide the line count. Bit 2 together with flag 4 gives 0 lines
        // and returns 0; bit 1 gives a single line; otherwise the stored count at 52 is copied,
        // and -1 there makes the call return 0.
        if ((fFlags & 4) > 0 && (*(int*)((nint)self + 340) & 2) > 0) {
            *(int*)uLines = 0;
            return 0;
        } else if ((*(int*)((nint)self + 340) & 1) > 0) {
            *(int*)uLines = 1;
        } else {
            *(int*)uLines = *(int*)((nint)self + 52);
            if (*(int*)((nint)self + 52) == -1) {
                return 0;
            } else {
                return 1;
            }
        }
        return 1;
    }

    static internal unsafe int jgg(CTListSubject* self, uint fFlags)
    {
        int CurrentState;
        int isOk;

        CurrentState = *(int*)((nint)self + 340);
        // Gives 1 when state bit 1 or bit 16 is set, or bit 2 with fFlags 4, or bit 4 with fFlags
        // 8; anything else gives 0.
        if ((CurrentState & 1) <= 0 && (CurrentState & 16) <= 0 && ((CurrentState & 2) <= 0 || (fFlags & 4) <= 0)) {
            if ((CurrentState & 4) == 0 || (fFlags & 8) <= 0)  {
                isOk = 0;
            } else {
                isOk = 1;
            }
        } else {
            isOk = 1;
        }
        return isOk;
    }

    static internal unsafe ushort jgi(CTListSubject* self, short Value, int bGenExcept)
    {
        // The style code lives at offset 220. Setting the value already stored returns 0 at once,
        // so nothing below runs.
        CTListSubject* stylePtr = (CTListSubject*)((nint)self + 220);
        if (*(short*)stylePtr == Value)
            return 0;
        // Style 10 derives both the highlight and the shadow colors from the base color at 172
        // before the style is stored through jfr.
        if (10 == Value) {
            *(int*)((nint)self + 176) = (int)Get3DHightliteColor((uint)(*(int*)((nint)self + 172)));
            *(int*)((nint)self + 180) = (int)Get3DShadowColor((uint)(*(int*)((nint)self + 172)));
        }
        return jfr(self, (short*)stylePtr, Value, 0, 11, 1, bGenExcept, 0);
    }

    static internal unsafe uint jgj(CTListSubject* self)
    {
        uint flags_;
        uint flags = (uint)(*(int*)((nint)self + 172));
        flags_ = flags;

        // Styles 5, 6, 7 and 8 replace the stored color with a system color; every other style
        // returns the color at 172 as stored.
        switch (*(short*)((nint)self + 220)) {
            case 5:
                flags_ = GetSysColor(16);
                break;
            case 6:
                flags_ = GetSysColor(20);
                break;
            case 7:
            case 8:
                flags_ = GetSysColor(15);
                break;
            case 9:
            case 10:
                break;
        }

        return flags_;
    }

    static internal unsafe uint jgl(CTListSubject* self)
    {
        uint flags_;
        uint flags = (uint)(*(int*)((nint)self + 176));
        // By default the stored color at 176 is returned with 0x02000000 ORed in. For example,
        // 0x00FF0000 becomes 0x02FF0000 under style 0. Styles 9 and 10 return it without that bit.
        flags_ = flags | 33554432;
        switch (*(short*)((nint)self + 220)) {
            case 7:
                flags_ = GetSysColor(16);
                break;
            case 8:
                flags_ = GetSysColor(20);
                break;
            case 9:
            case 10:
                flags_ = flags;
                break;
        }

        return flags_;
    }

    /// <summary>
    /// Updates the color at 176 through jfq, the same field that jgl reads.
    /// </summary>
    static internal unsafe ushort jgm(CTListSubject* self, uint color)
    {
        return jfq(self, (uint*)((nint)self + 176), color, 3);
    }

    static internal unsafe uint jgn(CTListSubject* self)
    {
        uint flags_;
        uint flags = (uint)(*(int*)((nint)self + 180));
        // Same default as jgl but for the color at 180. Styles 5 to 8 each pick a system color,
        // with 5 and 7 using one index and 6 and 8 the other.
        flags_ = flags | 33554432;
        switch (*(short*)((nint)self + 220)) {
            case 5:
                flags_ = GetSysColor(20);
                break;
            case 6:
                flags_ = GetSysColor(16);
                break;
            case 7:
                flags_ = GetSysColor(20);
                break;
            case 8:
                flags_ = GetSysColor(16);
                break;
            case 9:
            case 10:
                flags_ = flags;
                break;
        }

        return flags_;
    }

    static internal unsafe ushort jgo(CTListSubject* self, uint color)
    {
        return jfq(self, (uint*)((nint)self + 180), color, 3);
    }

    static internal unsafe int jgp(CTListSubject* self)
    {
        return *(short*)((nint)self + 220);
    }

    static internal unsafe int jgq(CTListSubject* self)
    {
        return *(short*)((nint)self + 222);
    }

    static internal unsafe int jgr(CTListSubject* self)
    {
        return *(int*)((nint)self + 180);
    }

    static internal unsafe int jgv(CTListSubject* self)
    {
        return *(int*)((nint)self + 368);
    }

    static internal unsafe int jgx(CTListSubject* self)
    {
        return *(int*)((nint)self + 372);
    }

    static internal unsafe int jgz(CTListSubject* self)
    {
        return *(int*)((nint)self + 376);
    }

    static internal unsafe int jhb(CTListSubject* self)
    {
        return *(int*)((nint)self + 380);
    }

    static internal unsafe bk* jhe(bk* self, CEdObjSpin* pif)
    {
        fpb((dm*)self, pif);
        return self;
    }

    static internal unsafe bj* jhf(bj* self, CEdObjCombobox* pif)
    {
        fjt((dn*)self, pif);
        return self;
    }

    static internal unsafe bm* jhg(bm* self, CEdObjDateTime* pif)
    {
        flk((dp*)self, pif);
        return self;
    }

    static internal unsafe IMAIL* jhh(CTreeItem* self, IMAIL* p)
    {
        gfi(p, self);
        return p;
    }

    static internal unsafe void jhi(CGridSelection* self)
    {
        gid((CIndxCollection*)self);
        gcn(self);
        // After gid and gcn, hqu is given the range from 0 to gay minus one, together with the int
        // at offset 12.
        hqu((CRangeArray*)self, 0, gay(self) - 1, 0, *(int*)((nint)self + 12));
    }

    static internal unsafe void jho(CTLTreeItem.XGridConnectorSink* self)
    {
        jaf((CGridConnectorSink*)self);
    }

    static internal unsafe void jhq(CTLTreeItem.XItemValueConnectorSink* self)
    {
        jhw((CItemValueConnectorSink*)self);
    }

    static internal unsafe void jhs(CTLTreeItem.XDirectItemDataAccess* self)
    {
        kps((CUnknown*)self);
    }

    static internal unsafe void jhw(CItemValueConnectorSink* self)
    {
        kps((CUnknown*)self);
    }

    static internal unsafe void jhz(IDirectItemDataAccess* self)
    {
        kps((CUnknown*)self);
    }

    /// <summary>
    /// When fuf finds no subtree, one is created through jii using the virtualizer stored at offset
    /// 92 of the fuo object. kaf runs only if a subtree exists afterwards, so a failed creation is
    /// skipped without error.
    /// </summary>
    static internal unsafe void jif(CTLTreeItem* self, int value)
    {
        if (null == fuf((CTreeItem*)self))
            jii(self, *(CVirtualizer**)((nint)fuo((CTreeItem*)self) + 92));
        if (null != fuf((CTreeItem*)self))
            kaf((CTLTree*)fuf((CTreeItem*)self), value);
    }

    /// <summary>
    /// The virtualizer is applied before the value, so a subtree created here already has it when
    /// kaf runs.
    /// </summary>
    static internal unsafe void jif(CTLTreeItem* self, CVirtualizer* virtualizer, int value)
    {
        jig(self, virtualizer);
        jif(self, value);
    }

    /// <summary>
    /// Same lazy-creation guard as jif, then kag installs the given virtualizer.
    /// </summary>
    static internal unsafe void jig(CTLTreeItem* self, CVirtualizer* virtualizer)
    {
        if (null == fuf((CTreeItem*)self))
            jii(self, *(CVirtualizer**)((nint)fuo((CTreeItem*)self) + 92));
        if (null != fuf((CTreeItem*)self))
            kag((CTLTree*)fuf((CTreeItem*)self), virtualizer);
    }

    /// <summary>
    /// Same lazy-creation guard as jif, then kah applies the value.
    /// </summary>
    static internal unsafe void jih(CTLTreeItem* self, int value)
    {
        if (null == fuf((CTreeItem*)self))
            jii(self, *(CVirtualizer**)((nint)fuo((CTreeItem*)self) + 92));
        if (null != fuf((CTreeItem*)self))
            kah((CTLTree*)fuf((CTreeItem*)self), value);
    }

    /// <summary>
    /// Creates the subtree only when none exists, so repeated calls return the same tree, and the
    /// virtualizer argument matters only on the first call.
    /// </summary>
    static internal unsafe CTree* jii(CTLTreeItem* self, CVirtualizer* virtualizer)
    {
        if (null == fuf((CTreeItem*)self)) {
            CTLTree* tree = (CTLTree*)fuo((CTreeItem*)self);
            kji((CTreeItem*)self, CreateTree((CTree*)tree, (CTreeItem*)self, virtualizer));
        }

        return fuf((CTreeItem*)self);
    }

    static internal unsafe TValue* jij(CTLTreeItem* self)
    {
        // The value at offset 40 is created on first use. The sink at offset 76 is registered only
        // when creation succeeds; a null result leaves the field zero, so the next call tries
        // again.
        if (0 == *(int*)((nint)self + 40)) {
            TValue* value = CreateValue();
            *(TValue**)((nint)self + 40) = value;
            if (value != null)
                icn((CSinkHolder*)((nint)value + 16), (CSink*)((nint)self + 76));
        }
        return *(TValue**)((nint)self + 40);
    }
}
