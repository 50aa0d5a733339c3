/*
 * Static helpers over a tree-list control whose state is reached through fixed byte offsets into
 * TTList, CTLTreeItem, CTListSubject and related blocks, not through declared fields. Many members
 * adjust a pointer by a constant to reach an embedded part, such as the view at TTList+1072 or the
 * tooltips at +1808, and then forward to another helper. A window handle kept at TTList+1444 is
 * set by jvg and cleared by jvh, and the scroll readers return 0 while it is zero. Item option
 * bits at CTreeItem+84 are shared by jse, jwf, jwh, jwi and kcx. Item subtrees and values are
 * created on first use, and the subject's colour getters choose system or stored colours from the
 * style short at +220.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// The pointer passed in sits 52 bytes into its containing TTList, so it is moved back by 52
    /// before the call; jrr, jrs and jrt use the same adjustment, and any caller must pass that
    /// embedded pointer, not the TTList itself.
    /// </summary>
    internal static CTLTreeItem* jrq(TTList* pTList, CTLTreeItem* pTreeItem)
    {
        return mes((TTList*)((byte*)pTList - 52), pTreeItem, false, true);
    }

    internal static CTLTreeItem* jrr(TTList* pTList, CTLTreeItem* pTreeItem)
    {
        return meu((TTList*)((byte*)pTList - 52), pTreeItem, false);
    }

    internal static int jrs(TTList* pTList, CTLTreeItem* pTreeItem)
    {
        return jrp((TTList*)((byte*)pTList - 52), (CTreeItem*)pTreeItem);
    }

    internal static CTLTreeItem* jrt(TTList* pTList, int lVIndex)
    {
        return (CTLTreeItem*)jro((TTList*)((byte*)pTList - 52), lVIndex);
    }

    /// <summary>
    /// The int at TTList+544 gates jrv, jrw, jry and jrz: a value of -1 or below disables all four,
    /// and otherwise they act only on items that mel accepts. jrv raises the counter before calling
    /// jrx and jry lowers it before calling jsa, while jrw and jrz make the same calls without
    /// touching the counter. Example: a counter of 2 with an accepted item becomes 3 after jrv and
    /// 1 after jry.
    /// </summary>
    internal static void jrv(TTList* pTList, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((byte*)pTList + 544) && mel(pTList, (CTLTreeItem*)pTreeItem))
        {
            *(int*)((byte*)pTList + 544) = *(int*)((byte*)pTList + 544) + 1;
            jrx(pTList, pTreeItem);
        }
    }

    internal static void jrw(TTList* pTList, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((byte*)pTList + 544) && mel(pTList, (CTLTreeItem*)pTreeItem))
        {
            jrx(pTList, pTreeItem);
        }
    }

    internal static void jry(TTList* pTList, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((byte*)pTList + 544) && mel(pTList, (CTLTreeItem*)pTreeItem))
        {
            *(int*)((byte*)pTList + 544) = *(int*)((byte*)pTList + 544) - 1;
            jsa(pTList, pTreeItem);
        }
    }

    internal static void jrz(TTList* pTList, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((byte*)pTList + 544) && mel(pTList, (CTLTreeItem*)pTreeItem))
        {
            jsa(pTList, pTreeItem);
        }
    }

    /// <summary>
    /// Only the high byte of the option word at item+84 can change, because AuOpts is masked to
    /// 0xFF00 first. Example: AuOpts 0x1234 with bSet nonzero ORs 0x1200 into the word; with bSet
    /// zero, ~0x1200 clears those bits and leaves the low byte as it was.
    /// </summary>
    internal static void jse(CTreeItem* pTreeItem, ushort AuOpts, int bSet)
    {
        AuOpts = (ushort)(AuOpts & 0xFF00);
        ushort* options = (ushort*)((byte*)pTreeItem + 84);
        if (bSet != 0)
        {
            *options = (ushort)(AuOpts | *options);
        }
        else
        {
            *options = (ushort)(~AuOpts & *options);
        }
    }

    /// <summary>
    /// A null tree gives null; when ipk reports nonzero, the result is lcg applied to the subtree
    /// from ghm, otherwise the item itself is returned.
    /// </summary>
    internal static CTreeItem* jsf(CTreeItem* pTree)
    {
        if (pTree == null)
        {
            return null;
        }
        if (ipk(pTree) != 0)
        {
            return lcg(ghm(pTree));
        }
        return pTree;
    }

    internal static CTreeItem* jsg(CTreeIterator* pIterator)
    {
        return ghx((IMAIL*)((byte*)pIterator + 12));
    }

    internal static void jsj(CTreeIndexCache* pCache)
    {
        gqh((CIndexToIfAssocCache*)pCache);
    }

    internal static CTreeItem* jsk(CTreeBuffer* pBuffer)
    {
        return *(CTreeItem**)((byte*)pBuffer + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jsn(CTListSubject* pSubject)
    {
        return *(short*)((byte*)pSubject + 156) == 0;
    }

    internal static int jso(CTListSubject* pSubject)
    {
        return *(int*)((byte*)pSubject + 204);
    }

    internal static void jsq(CBTTimesToolTips* pToolTips)
    {
        lab((CBTToolTips*)pToolTips);
    }

    /// <summary>
    /// Zeroes the first two ints, initialises the picture wrapper embedded at +8, and returns the
    /// same pointer so it can be used in an initialiser expression.
    /// </summary>
    internal static CMouseCursorLoader* jsr(CMouseCursorLoader* pLoader)
    {
        *(int*)pLoader = 0;
        *(int*)((byte*)pLoader + 4) = 0;
        ibf((CPictureWrapperX*)((byte*)pLoader + 8));
        return pLoader;
    }

    internal static void jst(CBTPalette* pPalette)
    {
        iaz(pPalette);
    }

    /// <summary>
    /// Stores the window and its parent in the block at view+208, the parent at +12 and the window
    /// at +16, and sets the int at +8 to 1. A null window stores null in both slots without calling
    /// GetParent.
    /// </summary>
    internal static void jsv(CTLView* pView, HWND__* hwnd)
    {
        HWND__* parent;
        if (hwnd != null)
        {
            parent = GetParent(hwnd);
        }
        else
        {
            parent = null;
        }
        byte* windowInfo = (byte*)pView + 208;
        *(HWND__**)(windowInfo + 12) = parent;
        *(int*)(windowInfo + 8) = 1;
        *(HWND__**)(windowInfo + 16) = hwnd;
        *(int*)(windowInfo + 8) = 1;
    }

    internal static void jte(TTList* pTList)
    {
        lwq((CTLView*)((byte*)pTList + 1068));
    }

    internal static void jtf(TTList* pTList)
    {
        lwr((CTLView*)((byte*)pTList + 1068));
    }

    internal static void jtg(TTList* pTList, int bRedraw)
    {
        lws((CTLView*)((byte*)pTList + 1072), bRedraw != 0);
    }

    internal static void jth(TTList* pTList, int bLockRedraw)
    {
    }

    internal static hm* jti(TTList* pTList)
    {
        return *(hm**)((byte*)pTList + 1388);
    }

    internal static void* jtj(TTList* pTList)
    {
        return null;
    }

    internal static void jtk(TTList* pTList)
    {
        lku((CBTTimesToolTips*)((byte*)pTList + 1808));
    }

    internal static CTLTreeItem* jtl(TTList* pTList)
    {
        return ioc((CTLView*)((byte*)pTList + 1072));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ird(TTList* pTList, int lVisIndex)
    {
        CTreeItem* item = jro(pTList, lVisIndex);
        return ird(pTList, item);
    }

    /// <summary>
    /// Reads the virtualizer kept at offset 8 of the visitor, hands it to the tree, and returns 1
    /// for each tree visited.
    /// </summary>
    internal static int jtn(CSetVirtualizerTreesVisitor* pSetVirtualizerTreesVisitor, CTree* Tree)
    {
        kus((CTLTree*)Tree, *(CVirtualizer**)((byte*)pSetVirtualizerTreesVisitor + 8));
        return 1;
    }

    /// <summary>
    /// Each of these sink helpers casts the sink to its base type, and that chain ends in lkv on
    /// the CUnknown view of the same pointer.
    /// </summary>
    internal static void jtt(TTList.XTreeToTListConnectorSink* pSink)
    {
        jui((CTreeConnectorSink*)pSink);
    }

    internal static void jtv(TTList.XTreeGridToTListConnectorSink* pSink)
    {
        jul((CGridConnectorSink*)pSink);
    }

    internal static void jtx(TTList.XTListGridSink* pSink)
    {
        juo((CTListGridSink*)pSink);
    }

    internal static void jtz(TTList.XItemValueSink* pSink)
    {
        jur((CItemValueSink*)pSink);
    }

    internal static void jub(TTList.XLevelDefsSink* pSink)
    {
        juu((CLevelDefsSink*)pSink);
    }

    internal static void jud(TTList.XDefItemCellDefSink* pSink)
    {
        flq((CValuesSink*)pSink);
    }

    internal static void juf(TTList.XReportSink* pSink)
    {
        juy((CReportSink*)pSink);
    }

    internal static void jui(CTreeConnectorSink* pSink)
    {
        lkv((CUnknown*)pSink);
    }

    internal static void jul(CGridConnectorSink* pSink)
    {
        lkv((CUnknown*)pSink);
    }

    internal static void juo(CTListGridSink* pSink)
    {
        lkv((CUnknown*)pSink);
    }

    internal static void jur(CItemValueSink* pSink)
    {
        lkv((CUnknown*)pSink);
    }

    internal static void juu(CLevelDefsSink* pSink)
    {
        lkv((CUnknown*)pSink);
    }

    internal static void juy(CReportSink* pSink)
    {
        lkv((CUnknown*)pSink);
    }

    /// <summary>
    /// The handle is stored at +1444 before anything else, because the tooltips call reads it back
    /// from that slot as an int. The view is given the handle before the tooltips are attached and
    /// lkq runs on them.
    /// </summary>
    internal static void jvg(TTList* pTList, HWND__* hwnd)
    {
        *(HWND__**)((byte*)pTList + 1444) = hwnd;
        jsv((CTLView*)((byte*)pTList + 1072), hwnd);
        byte* toolTips = (byte*)pTList + 1808;
        lae((CBTToolTips*)toolTips, *(int*)((byte*)pTList + 1444));
        lkq((CBTTimesToolTips*)toolTips);
    }

    /// <summary>
    /// Undoes jvg in roughly reverse order: knm runs first while the handle is still set, then the
    /// tooltips are given 0 and the view null, and only then is +1444 cleared before jgw runs.
    /// </summary>
    internal static void jvh(TTList* pTList)
    {
        knm(pTList);
        lae((CBTToolTips*)((byte*)pTList + 1808), 0);
        jsv((CTLView*)((byte*)pTList + 1072), null);
        *(HWND__**)((byte*)pTList + 1444) = null;
        jgw(pTList);
    }

    internal static void jvi(TTList* pTList)
    {
        kgt(pTList);
    }

    /// <summary>
    /// Returns 1 when either picture wrapper, at +308 or +312, makes eti return nonzero, and 0 only
    /// when both return zero.
    /// </summary>
    internal static int jvj(TTList* pTList)
    {
        if (eti((CPictureWrapperX*)((byte*)pTList + 308)) == 0 && eti((CPictureWrapperX*)((byte*)pTList + 312)) == 0)
        {
            return 0;
        }
        return 1;
    }

    internal static int jvl(TTList* pTList, CTreeItem* pTreeItem)
    {
        return jqz(pTList, pTreeItem);
    }

    /// <summary>
    /// The buffer is filled from the stream only when izm returns nonzero, but equ's result on the
    /// stream is returned in both cases.
    /// </summary>
    internal static ushort jvm(TTList* pTList, TStream* pStream, CTreeBuffer* pBuffer, int bCopyKids)
    {
        if (izm(pStream) != 0)
        {
            lcz(pBuffer, pStream, bCopyKids);
        }
        return equ(pStream);
    }

    /// <summary>
    /// The int at buffer+8 decides how the pointer at +4 is read: one constant means a tree item
    /// and the other means a whole tree, each passed to the matching kyc overload before equ writes
    /// the result to the stream. Any other value writes nothing.
    /// </summary>
    internal static void jvo(TTList* pTList, CTreeBuffer* TreeBufferSrc, TStream* Stream, IMAIL* lpimail)
    {
        int kind = *(int*)((byte*)TreeBufferSrc + 8);
        if (kind == 18772)
        {
            CTreeItem* item = *(CTreeItem**)((byte*)TreeBufferSrc + 4);
            equ(Stream, kyc(pTList, lpimail, item));
        }
        else if (kind == 21076)
        {
            CTree* tree = *(CTree**)((byte*)TreeBufferSrc + 4);
            equ(Stream, kyc(pTList, lpimail, tree));
        }
    }

    /// <summary>
    /// With no window stored at +1444 this returns 0 without calling GetScrollPos; otherwise it
    /// reads scroll bar 0 of the window that hid returns. jxc does the same.
    /// </summary>
    internal static int jvr(TTList* pTList)
    {
        if (0 == *(int*)((byte*)pTList + 1444))
        {
            return 0;
        }
        return GetScrollPos(hid(pTList), 0);
    }

    /// <summary>
    /// The value at +1768 is acted on only when it is zero or more and the int at +1716 is zero; a
    /// negative value means nothing is pending.
    /// </summary>
    internal static void jvt(TTList* pTList)
    {
        int pending = *(int*)((byte*)pTList + 1768);
        if (pending >= 0 && *(int*)((byte*)pTList + 1716) == 0)
        {
            jvs(pTList, pending);
        }
    }

    internal static int jvu(TTList* pTList)
    {
        CTLTreeItem* item = ioc((CTLView*)((byte*)pTList + 1072));
        return jqz(pTList, (CTreeItem*)item);
    }

    internal static void jvy(TTList* pTList)
    {
        mef((CVirtualizer*)((byte*)pTList + 4));
    }

    /// <summary>
    /// Only the high byte of the option word counts. Bit 0x100 gives 1; otherwise the result is 2
    /// when bit 0x200 is set and 0 when it is not. Example: 0x0300 gives 1, 0x0200 gives 2 and
    /// 0x0400 gives 0.
    /// </summary>
    internal static short jwf(TTList* pTList, CTreeItem* pTreeItem)
    {
        int options = (short)*(ushort*)((byte*)pTreeItem + 84) & -256;
        if ((options & 256) != 0)
        {
            return 1;
        }
        return (short)((options >> 8) & 2);
    }

    /// <summary>
    /// Maps bits 12 and 13 of the option word to 0 to 3; for example 0x2000 gives 2. The mask
    /// allows only the four listed values, so the final return 0 is not reached.
    /// </summary>
    internal static short jwh(TTList* pTList, CTreeItem* pTreeItem)
    {
        switch (*(ushort*)((byte*)pTreeItem + 84) & 12288)
        {
            case 0:
                return 0;
            case 4096:
                return 1;
            case 8192:
                return 2;
            case 12288:
                return 3;
        }
        return 0;
    }

    /// <summary>
    /// The mask -12544 is ~0x30FF, so the copy keeps the high byte minus bits 12 and 13, and the
    /// new picture type 1, 2 or 3 is ORed into those two bits; any other type leaves them clear.
    /// The two jse calls then clear the whole high byte and write the copy back, leaving the low
    /// byte alone. Example: 0x3A05 with type 1 becomes 0x0A00, then 0x1A00, and the item ends as
    /// 0x1A05. The view is refreshed for the item only while the int at +60 is zero.
    /// </summary>
    internal static ushort jwi(TTList* self, CTreeItem* pTreeItem, short nItemPMPicType)
    {
        short options = (short)(*(ushort*)((byte*)pTreeItem + 84) & -12544);
        switch (nItemPMPicType)
        {
            case 1:
                options = (short)(options | 4096);
                break;
            case 2:
                options = (short)(options | 8192);
                break;
            case 3:
                options = (short)(options | 12288);
                break;
        }
        jse(pTreeItem, 65280, 0);
        jse(pTreeItem, (ushort)options, 1);
        if (*(int*)((byte*)self + 60) == 0)
        {
            lxc((CTLView*)((byte*)self + 1072), (CTLTreeItem*)pTreeItem);
        }
        return 0;
    }

    /// <summary>
    /// Returns 0 for a null item, without calling ipk.
    /// </summary>
    internal static int jwl(TTList* pTList, CTreeItem* b)
    {
        if (b != null && ipk(b) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static int jwm(TTList* pTList, CTreeItem* pTreeItem)
    {
        return mel(pTList, (CTLTreeItem*)pTreeItem) ? 1 : 0;
    }

    /// <summary>
    /// The string is copied first and the copy is freed right after FT2GoByStringMail returns, so
    /// the callee must not keep the pointer. The int at +76 and the text at +264 are passed
    /// unchanged.
    /// </summary>
    internal static ushort jwq(TTList* pTList, char* lpsz)
    {
        char* copy = SafeStrDup(lpsz, -1);
        char* mailText = *(char**)((byte*)pTList + 264);
        ushort result = FT2GoByStringMail(*(int*)((byte*)pTList + 76), 0, copy, mailText);
        delete((void*)copy);
        return result;
    }

    /// <summary>
    /// A negative index from jrp means the item has no place in the list, and the view is left as
    /// it is; 0 is returned either way.
    /// </summary>
    internal static ushort jwr(TTList* pTList, CTreeItem* b)
    {
        int index = jrp(pTList, b);
        if (0 <= index)
        {
            lwy((CTLView*)((byte*)pTList + 1072), (CTLTreeItem*)b, index);
        }
        return 0;
    }

    internal static ushort jwr(TTList* pTList, int nTopIndex)
    {
        lwx((CTLView*)((byte*)pTList + 1072), nTopIndex);
        return 0;
    }

    internal static int jws(TTList* pTList)
    {
        return *(int*)((byte*)pTList + 1472);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jwt(TTList* pTList)
    {
        return *((byte*)pTList + 1399) != 0 && *(int*)((byte*)pTList + 36) != 0;
    }

    /// <summary>
    /// jwu and jwv set the two flag bytes at +1450 and +1451 together and pass the same state to
    /// the view, so the bytes and the view stay in step.
    /// </summary>
    internal static void jwu(TTList* pTList)
    {
        *(sbyte*)((byte*)pTList + 1450) = 1;
        *(sbyte*)((byte*)pTList + 1451) = 1;
        lwn((CTLView*)((byte*)pTList + 1072), true);
    }

    internal static void jwv(TTList* pTList)
    {
        *(sbyte*)((byte*)pTList + 1450) = 0;
        *(sbyte*)((byte*)pTList + 1451) = 0;
        lwn((CTLView*)((byte*)pTList + 1072), false);
    }

    /// <summary>
    /// Accepts values below 3. A negative value is stored only while bit 128 of the int at +336 is
    /// clear. Example: -1 with that bit clear is stored and gives 1; -1 with it set, or 3, gives 0
    /// and leaves +1456 unchanged.
    /// </summary>
    internal static int jww(TTList* pTList, short byEnv)
    {
        if (byEnv < 3 && (byEnv >= 0 || (*(int*)((byte*)pTList + 336) & 128) == 0))
        {
            *(short*)((byte*)pTList + 1456) = byEnv;
            return 1;
        }
        return 0;
    }

    internal static TMarkList* jxb(TTList* pTList)
    {
        return *(TMarkList**)((byte*)pTList + 68);
    }

    internal static int jxc(TTList* pTList)
    {
        if (0 == *(int*)((byte*)pTList + 1444))
        {
            return 0;
        }
        return GetScrollPos(hid(pTList), 0);
    }

    /// <summary>
    /// Storing the grid and telling the view whether one exists happen together, so jxj and the
    /// view agree on grid mode.
    /// </summary>
    internal static void jxf(TTList* pTList, CTListGrid* pGrid)
    {
        *(CTListGrid**)((byte*)pTList + 2048) = pGrid;
        lwj((CTLView*)((byte*)pTList + 1072), pGrid != null);
    }

    /// <summary>
    /// With a grid attached, the float at grid+44 wins; otherwise the float stored at TTList+2268
    /// is used.
    /// </summary>
    internal static float jxj(TTList* pTList)
    {
        CTListGrid* grid = *(CTListGrid**)((byte*)pTList + 2048);
        if (grid != null)
        {
            return *(float*)((byte*)grid + 44);
        }
        return *(float*)((byte*)pTList + 2268);
    }

    /// <summary>
    /// Returns null whenever g_bPaletteDevice is zero. Otherwise the palette from the picture
    /// wrapper at +324 is preferred, and the slot at +2268 is read only when that palette is null.
    /// </summary>
    internal static HPALETTE__* jxl(TTList* pTList)
    {
        if (g_bPaletteDevice == 0)
        {
            return null;
        }
        HPALETTE__* palette = ibl((CPictureWrapperX*)((byte*)pTList + 324));
        if (palette != null)
        {
            return palette;
        }
        return *(HPALETTE__**)((byte*)pTList + 2268);
    }

    /// <summary>
    /// lastIndex is one less than jvz's count. Flag 256 selects a backward range that needs start
    /// &gt;= finish, finish &lt;= lastIndex and start &gt;= 0; finish is raised to at least 0,
    /// start lowered to at most lastIndex, and di set to -1. Otherwise a forward range is rejected
    /// when start &gt; finish, start &gt; lastIndex or finish &lt; 0, then clamped the other way
    /// with di = 1. Example: a count of 10 with start -3 and finish 20 forward gives 0..9 and step
    /// 1. The start is read again after finish is written, so aliased pointers see the clamped
    /// value.
    /// </summary>
    internal static int jxm(TTList* pTList, short wFlags, int* nStartIndex, int* nFinishIndex, int* di)
    {
        int lastIndex = jvz(pTList) - 1;
        int start;
        int finish;
        if ((wFlags & 256) != 0)
        {
            start = *nStartIndex;
            finish = *nFinishIndex;
            if (start >= finish && finish <= lastIndex && start >= 0)
            {
                *nFinishIndex = finish > 0 ? finish : 0;
                start = *nStartIndex;
                *nStartIndex = start < lastIndex ? start : lastIndex;
                *di = -1;
                return 1;
            }
            return 0;
        }
        start = *nStartIndex;
        finish = *nFinishIndex;
        if (start > finish || start > lastIndex || finish < 0)
        {
            return 0;
        }
        *nFinishIndex = finish < lastIndex ? finish : lastIndex;
        start = *nStartIndex;
        *nStartIndex = start > 0 ? start : 0;
        *di = 1;
        return 1;
    }

    /// <summary>
    /// When jra finds no item, the mail is still filled: its first int takes kal's value for the
    /// subject at +4 and its second int is -1. jxo does the same through jrc. The caller's buffer
    /// is returned in both cases.
    /// </summary>
    internal static IMAIL* jxn(TTList* pTList, IMAIL* pMail, int lIndex)
    {
        CTreeItem* item = jra(pTList, lIndex);
        if (item != null)
        {
            gst(pMail, item);
            return pMail;
        }
        *(int*)pMail = (int)kal((CTListSubject*)((byte*)pTList + 4));
        *(int*)((byte*)pMail + 4) = -1;
        return pMail;
    }

    internal static IMAIL* jxo(TTList* pTList, IMAIL* pMail, int lIndex)
    {
        CTreeItem* item = jrc(pTList, lIndex);
        if (item != null)
        {
            gst(pMail, item);
            return pMail;
        }
        *(int*)pMail = (int)kal((CTListSubject*)((byte*)pTList + 4));
        *(int*)((byte*)pMail + 4) = -1;
        return pMail;
    }

    internal static void jxr(TTList* pTList, ke* siReport, CPage* pCurrPage)
    {
        hjq(siReport);
    }

    internal static void jxs(TTList* pTList, ke* siReport, CPage* pCurrPage)
    {
        hjq(siReport);
    }

    /// <summary>
    /// The count lives 8 bytes before the pointer; it is raised by one and the new value is
    /// returned. In C#'s default unchecked context it wraps on overflow.
    /// </summary>
    internal static uint jxv(dl* pCounted)
    {
        *(int*)((byte*)pCounted - 8) = *(int*)((byte*)pCounted - 8) + 1;
        return (uint)*(int*)((byte*)pCounted - 8);
    }

    internal static void jxz(dm* pOwner, TTList* pLord)
    {
        *(TTList**)((byte*)pOwner + 544) = pLord;
    }

    internal static void jya(dm* pOwner, TTList* pLord)
    {
        *(TTList**)((byte*)pOwner + 544) = null;
    }

    internal static TTList* jyb(dm* pOwner)
    {
        // This reads offset 544, where jxz and jya write the link.
        return *(TTList**)((byte*)pOwner + 544);
    }

    /// <summary>
    /// Returns a fixed negative HRESULT, a failure code, for any interface id, and leaves *ppv
    /// unwritten.
    /// </summary>
    internal static int jyd(dn* pUnknown, _GUID* riid, void** ppv)
    {
        return -2147467262;
    }

    internal static cf* jye(cf* pStamp, CTopView* pif)
    {
        jyx((ex*)pStamp, pif);
        return pStamp;
    }

    internal static void jyi(mk* pEvents)
    {
        fhn((eg*)pEvents);
    }

    internal static void jyk(ml* pLord)
    {
        hco((js*)pLord);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static fc* jyl(fc* pHandle)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)pHandle = handle;
        return pHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void jym(fc* pHandle)
    {
        GCHandle handle = (GCHandle)(*(IntPtr*)pHandle);
        handle.Free();
        *(IntPtr*)pHandle = IntPtr.Zero;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static fd* jyn(fd* pHandle)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)pHandle = handle;
        return pHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void jyo(fd* pHandle)
    {
        GCHandle handle = (GCHandle)(*(IntPtr*)pHandle);
        handle.Free();
        *(IntPtr*)pHandle = IntPtr.Zero;
    }

    /// <summary>
    /// Raises the int at +12 and returns the new value, the same pattern as jxv with a different
    /// offset.
    /// </summary>
    internal static uint jyp(hm* pUndo)
    {
        *(int*)((byte*)pUndo + 12) = *(int*)((byte*)pUndo + 12) + 1;
        return (uint)*(int*)((byte*)pUndo + 12);
    }

    internal static void jyz(mm* pMessage)
    {
        emn((dk*)pMessage);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jzp(CTListSubject* pSubject, int CancelledBy)
    {
        return true;
    }

    internal static void jzq(CTListSubject* pSubject, int lBitMask)
    {
    }

    internal static void jzq(CTListSubject* pSubject, int lBitMask, int lProp)
    {
    }

    /// <summary>
    /// eio always runs; the memory is freed only when bit 0 of flags is set. The pointer is
    /// returned either way, and a caller that set that bit must not dereference the result.
    /// </summary>
    internal static void* jzu(CViewInfo* pViewInfo, uint flags)
    {
        eio(pViewInfo);
        if ((flags & 1u) != 0u)
        {
            delete((void*)pViewInfo);
        }
        return (void*)pViewInfo;
    }

    /// <summary>
    /// Returns 0 only when the colour at +136 is pure, the picture at +320 is present or the short
    /// at +188 is 11, the ints at +128 and +196 are zero, and the owner at +360 is nonzero with lof
    /// reporting nonzero at owner+48; every other case gives 1.
    /// </summary>
    internal static int kai(CTListSubject* pSubject)
    {
        if (IsPureColor((uint)*(int*)((byte*)pSubject + 136), 0) != 0
            && (eti((CPictureWrapperX*)((byte*)pSubject + 320)) != 0 || *(short*)((byte*)pSubject + 188) == 11)
            && *(int*)((byte*)pSubject + 128) == 0
            && *(short*)((byte*)pSubject + 196) == 0)
        {
            int owner = *(int*)((byte*)pSubject + 360);
            if (owner != 0 && lof(owner + 48) != 0)
            {
                return 0;
            }
        }
        return 1;
    }

    /// <summary>
    /// A zero mark-list value at +64 skips the lookup; a missing mark also gives 0, and a found
    /// mark gives its int at +52.
    /// </summary>
    internal static int kaj(CTListSubject* pSubject, byte byMark)
    {
        TMark* mark;
        uint marks = (uint)*(int*)((byte*)pSubject + 64);
        if (marks != 0u)
        {
            mark = hdx(marks, byMark);
        }
        else
        {
            mark = null;
        }
        if (mark != null)
        {
            return *(int*)((byte*)mark + 52);
        }
        return 0;
    }

    internal static CTLTreeItem* kak(CTListSubject* pSubject)
    {
        return (CTLTreeItem*)hlx((CTListSubject*)((byte*)pSubject - 48));
    }

    internal static int kan(CTListSubject* pSubject)
    {
        return *(int*)((byte*)pSubject + 284);
    }

    /// <summary>
    /// With fFlags bit 4 and option bit 2, the line count is 0 and the result 0. Option bit 1
    /// forces one line. Otherwise the count is copied from +52, and a stored -1 leaves *uLines as
    /// 0xFFFFFFFF while returning 0.
    /// </summary>
    internal static int kao(CTListSubject* pSubject, uint* uLines, uint fFlags)
    {
        if ((fFlags & 4u) > 0u && (*(int*)((byte*)pSubject + 344) & 2) > 0)
        {
            *uLines = 0;
            return 0;
        }
        if ((*(int*)((byte*)pSubject + 344) & 1) > 0)
        {
            *uLines = 1;
            return 1;
        }
        *uLines = (uint)*(int*)((byte*)pSubject + 52);
        if (*(int*)((byte*)pSubject + 52) == -1)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Returns 1 when option bit 1 or 16 is set, when option bit 2 meets fFlags bit 4, or when
    /// option bit 4 meets fFlags bit 8.
    /// </summary>
    internal static int kap(CTListSubject* pSubject, uint fFlags)
    {
        int options = *(int*)((byte*)pSubject + 344);
        if ((options & 1) > 0
            || (options & 16) > 0
            || ((options & 2) > 0 && (fFlags & 4u) > 0u)
            || ((options & 4) != 0 && (fFlags & 8u) > 0u))
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Setting the style already stored returns 0 with no further work. Style 10 first derives the
    /// highlight and shadow colours at +176 and +180 from the base colour at +172, which kau and
    /// kaw then return as they are.
    /// </summary>
    internal static ushort kar(CTListSubject* pSubject, short Value, int bGenExcept)
    {
        short* style = (short*)((byte*)pSubject + 220);
        if (*style == Value)
        {
            return 0;
        }
        if (10 == Value)
        {
            *(int*)((byte*)pSubject + 176) = (int)Get3DHightliteColor((uint)*(int*)((byte*)pSubject + 172));
            *(int*)((byte*)pSubject + 180) = (int)Get3DShadowColor((uint)*(int*)((byte*)pSubject + 172));
        }
        return kaa(pSubject, style, Value, 0, 11, 1, bGenExcept, 0);
    }

    /// <summary>
    /// Styles 5 to 8 replace the base colour at +172 with system colours; styles 9, 10 and any
    /// unlisted style keep the base colour.
    /// </summary>
    internal static uint kas(CTListSubject* pSubject)
    {
        uint baseColor = (uint)*(int*)((byte*)pSubject + 172);
        uint color = baseColor;
        switch (*(short*)((byte*)pSubject + 220))
        {
            case 5:
                color = GetSysColor(16);
                break;
            case 6:
                color = GetSysColor(20);
                break;
            case 7:
                color = GetSysColor(15);
                break;
            case 8:
                color = GetSysColor(15);
                break;
            case 9:
                color = baseColor;
                break;
            case 10:
                color = baseColor;
                break;
        }
        return color;
    }

    /// <summary>
    /// By default the stored colour at +176 is returned with bit 0x02000000 set. Styles 7 and 8 use
    /// system colours, and styles 9 and 10 return the stored value without the added bit.
    /// </summary>
    internal static uint kau(CTListSubject* pSubject)
    {
        uint baseColor = (uint)*(int*)((byte*)pSubject + 176);
        uint color = baseColor | 33554432u;
        switch (*(short*)((byte*)pSubject + 220))
        {
            case 7:
                color = GetSysColor(16);
                break;
            case 8:
                color = GetSysColor(20);
                break;
            case 9:
                color = baseColor;
                break;
            case 10:
                color = baseColor;
                break;
        }
        return color;
    }

    internal static ushort kav(CTListSubject* pSubject, uint b)
    {
        return jzz(pSubject, (uint*)((byte*)pSubject + 176), b, 3);
    }

    /// <summary>
    /// Same scheme as kau for the colour at +180, except that system colours apply to styles 5
    /// through 8.
    /// </summary>
    internal static uint kaw(CTListSubject* pSubject)
    {
        uint baseColor = (uint)*(int*)((byte*)pSubject + 180);
        uint color = baseColor | 33554432u;
        switch (*(short*)((byte*)pSubject + 220))
        {
            case 5:
                color = GetSysColor(20);
                break;
            case 6:
                color = GetSysColor(16);
                break;
            case 7:
                color = GetSysColor(20);
                break;
            case 8:
                color = GetSysColor(16);
                break;
            case 9:
                color = baseColor;
                break;
            case 10:
                color = baseColor;
                break;
        }
        return color;
    }

    internal static ushort kax(CTListSubject* pSubject, uint b)
    {
        return jzz(pSubject, (uint*)((byte*)pSubject + 180), b, 3);
    }

    internal static int kay(CTListSubject* pSubject)
    {
        return *(short*)((byte*)pSubject + 220);
    }

    internal static int kaz(CTListSubject* pSubject)
    {
        return *(short*)((byte*)pSubject + 222);
    }

    internal static int kba(CTListSubject* pSubject)
    {
        return *(int*)((byte*)pSubject + 180);
    }

    /// <summary>
    /// The owner at +368 is treated as a number, and 8 is added to it before gmk runs; a zero owner
    /// does nothing.
    /// </summary>
    internal static void kbe(CTListSubject* pSubject)
    {
        uint owner = (uint)*(int*)((byte*)pSubject + 368);
        if (owner != 0u)
        {
            gmk(owner + 8u, 0);
        }
    }

    internal static int kbf(CTListSubject* pSubject)
    {
        return *(int*)((byte*)pSubject + 372);
    }

    internal static int kbh(CTListSubject* pSubject)
    {
        return *(int*)((byte*)pSubject + 376);
    }

    internal static int kbj(CTListSubject* pSubject)
    {
        return *(int*)((byte*)pSubject + 380);
    }

    internal static int kbl(CTListSubject* pSubject)
    {
        return *(int*)((byte*)pSubject + 384);
    }

    internal static bt* kbo(bt* pStamp, CEdObjSpin* pif)
    {
        gbz((ea*)pStamp, pif);
        return pStamp;
    }

    internal static bs* kbp(bs* pStamp, CEdObjCombobox* pif)
    {
        fwm((eb*)pStamp, pif);
        return pStamp;
    }

    internal static bv* kbq(bv* pStamp, CEdObjDateTime* pif)
    {
        fyj((ec*)pStamp, pif);
        return pStamp;
    }

    internal static IMAIL* kbr(CTreeItem* pTreeItem, IMAIL* pMail)
    {
        gst(pMail, pTreeItem);
        return pMail;
    }

    /// <summary>
    /// Calls gvq and gpz in that order, then passes igj the range 0 to goj() - 1 and the count read
    /// from +12 after both calls.
    /// </summary>
    internal static void kbs(CGridSelection* pSel)
    {
        gvq((CIndxCollection*)pSel);
        gpz(pSel);
        int count = *(int*)((byte*)pSel + 12);
        igj((CRangeArray*)pSel, 0, goj(pSel) - 1, 0, count);
    }

    internal static void kby(CTLTreeItem.XGridConnectorSink* pSink)
    {
        jul((CGridConnectorSink*)pSink);
    }

    internal static void kca(CTLTreeItem.XItemValueConnectorSink* pSink)
    {
        kcg((CItemValueConnectorSink*)pSink);
    }

    internal static void kcc(CTLTreeItem.XDirectItemDataAccess* pAccess)
    {
        lkv((CUnknown*)pAccess);
    }

    internal static void kcg(CItemValueConnectorSink* pSink)
    {
        lkv((CUnknown*)pSink);
    }

    internal static void kcj(IDirectItemDataAccess* pAccess)
    {
        lkv((CUnknown*)pAccess);
    }

    /// <summary>
    /// When the item has no subtree yet, one is created through kcs using the virtualizer at +124
    /// of the owning tree. The call is skipped only if creation still leaves no subtree. kcq and
    /// kcr follow the same pattern.
    /// </summary>
    internal static void kcp(CTLTreeItem* pItem, int b)
    {
        if (ghm((CTreeItem*)pItem) == null)
        {
            kcs(pItem, *(CVirtualizer**)((byte*)ghv((CTreeItem*)pItem) + 124));
        }
        if (ghm((CTreeItem*)pItem) != null)
        {
            kur((CTLTree*)ghm((CTreeItem*)pItem), b);
        }
    }

    /// <summary>
    /// Sets the virtualizer before the int, so the subtree exists and has its virtualizer when kur
    /// runs.
    /// </summary>
    internal static void kcp(CTLTreeItem* pItem, CVirtualizer* b, int c)
    {
        kcq(pItem, b);
        kcp(pItem, c);
    }

    internal static void kcq(CTLTreeItem* pItem, CVirtualizer* b)
    {
        if (ghm((CTreeItem*)pItem) == null)
        {
            kcs(pItem, *(CVirtualizer**)((byte*)ghv((CTreeItem*)pItem) + 124));
        }
        if (ghm((CTreeItem*)pItem) != null)
        {
            kus((CTLTree*)ghm((CTreeItem*)pItem), b);
        }
    }

    internal static void kcr(CTLTreeItem* pItem, int b)
    {
        if (ghm((CTreeItem*)pItem) == null)
        {
            kcs(pItem, *(CVirtualizer**)((byte*)ghv((CTreeItem*)pItem) + 124));
        }
        if (ghm((CTreeItem*)pItem) != null)
        {
            kut((CTLTree*)ghm((CTreeItem*)pItem), b);
        }
    }

    /// <summary>
    /// The subtree is created once, under the owning tree, and attached with leh. Later calls
    /// return the existing one, and if creation produced none the result is null.
    /// </summary>
    internal static CTree* kcs(CTLTreeItem* pItem, CVirtualizer* pVirtualizer)
    {
        if (ghm((CTreeItem*)pItem) == null)
        {
            CTLTree* owner = (CTLTree*)ghv((CTreeItem*)pItem);
            leh((CTreeItem*)pItem, CreateTree((CTree*)owner, (CTreeItem*)pItem, pVirtualizer));
        }
        return ghm((CTreeItem*)pItem);
    }

    /// <summary>
    /// The value is created on first use and the item's sink at +140 is registered in the value's
    /// holder at +48. If CreateValue returns null, the field stays null, null is returned, and the
    /// next call tries again.
    /// </summary>
    internal static TValue* kct(CTLTreeItem* pItem)
    {
        if (*(TValue**)((byte*)pItem + 72) == null)
        {
            TValue* value = CreateValue();
            *(TValue**)((byte*)pItem + 72) = value;
            if (value != null)
            {
                itf((CSinkHolder*)((byte*)value + 48), (CSink*)((byte*)pItem + 140));
            }
        }
        return *(TValue**)((byte*)pItem + 72);
    }

    /// <summary>
    /// Returns 0 only when the item has no subtree, the int at +96 is zero, and picture-type bits
    /// 12 and 13 are clear.
    /// </summary>
    internal static int kcx(CTLTreeItem* pItem)
    {
        if (ghm((CTreeItem*)pItem) == null && *(int*)((byte*)pItem + 96) == 0 && (*(ushort*)((byte*)pItem + 84) & 12288) == 0)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// False when the item has no owning tree; otherwise the item that lcj finds must be non-null
    /// and pass kbt.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kdc(CTLTreeItem* pItem)
    {
        if (ghv((CTreeItem*)pItem) == null)
        {
            return false;
        }
        CTreeItem* parent = lcj(ghv((CTreeItem*)pItem), (CTreeItem*)pItem);
        return parent != null && kbt((CTLTreeItem*)parent);
    }

    internal static CTListGrid* kdd(CTLTreeItem* pItem)
    {
        CTreeItem* owner = ldu((CTreeItem*)pItem);
        if (owner != null)
        {
            return *(CTListGrid**)((byte*)owner + 96);
        }
        return null;
    }

    /// <summary>
    /// The int at +96 is passed on as a number; zero means there is nothing to notify, and kdg
    /// applies the same check.
    /// </summary>
    internal static void kdf(CTLTreeItem* pItem, int lIndex)
    {
        uint grid = (uint)*(int*)((byte*)pItem + 96);
        if (0u != grid)
        {
            jmm(grid, lIndex);
        }
    }

    internal static void kdg(CTLTreeItem* pItem, int lFrom, int lTo)
    {
        uint grid = (uint)*(int*)((byte*)pItem + 96);
        if (0u != grid)
        {
            jmo(grid, lFrom, lTo);
        }
    }

    /// <summary>
    /// The grid sink is embedded 100 bytes into its item, so subtracting 100 gives the item back;
    /// kdt does the same with the value sink at +140, the slot that kct registers.
    /// </summary>
    internal static CTreeItem* kdo(CTLTreeItem.XGridConnectorSink* pSink)
    {
        return (CTreeItem*)((byte*)pSink - 100);
    }

    internal static CTree* kdp(CTLTreeItem.XGridConnectorSink* pSink)
    {
        return ghm((CTreeItem*)((byte*)pSink - 100));
    }

    internal static CTreeItem* kdt(CTLTreeItem.XItemValueConnectorSink* pSink)
    {
        return (CTreeItem*)((byte*)pSink - 140);
    }
}
