/*
 * Gives raw-memory helpers for a list object, its tree items, grids and event sinks, each reading
 * or writing fields at fixed byte offsets. Item flag bits in the 16-bit word at item offset 48 are
 * written by glx and decoded by glu, glw, gqc and gsz. Calls on the view embedded at list offset
 * 972 go out from setters, key handlers and sink callbacks. Item-level view calls in glx and in
 * the grid and value handlers are skipped while the int at list offset 58 is nonzero. Sink
 * callbacks get their list back by subtracting the sink's fixed position inside it, and an item's
 * tree and value are created only on first use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
	/// <summary>
	/// Keeps only bits 8 and up of the word at offset 48. Bit 0x100 wins and yields 1; otherwise
	/// bit 0x200 yields 2, and neither yields 0. Example: 0x0300 gives 1, 0x0200 gives 2, 0x00FF
	/// gives 0.
	/// </summary>
	public static short glu(TTList* list, CTreeItem* item)
	{
		int flags = *(ushort*)((byte*)item + 48) & ~0xFF;
		if ((flags & 256) != 0)
		{
			return 1;
		}
		return unchecked((short)((flags >> 8) & 0x2));
	}

	/// <summary>
	/// Maps the two bits under mask 0x3000 to the codes 0–3, the same codes glx writes; after
	/// glx(list, item, 2) the word holds 0x2000 and this returns 2.
	/// </summary>
	public static short glw(TTList* list, CTreeItem* item)
	{
		int picType = *(ushort*)((byte*)item + 48) & 0x3000;
		switch (picType)
		{
			case 0: return (short)(0);
			case 4096: return (short)(1);
			case 8192: return (short)(2);
			case 12288: return (short)(3);
		}
		return (short)(0);
	}

	public static ushort glx(TTList* list, CTreeItem* item, short nItemPMPicType)
	{
		// -12544 is ~0x30FF, so this clears the low byte, bit 0x100 and both picture bits before
		// the new code is ORed in; a code of 0 or one outside 1–3 leaves the picture bits cleared.
		short wFlags = unchecked((short)(*(ushort*)((byte*)item + 48) & -12544));
		switch (nItemPMPicType)
		{
			case 1:
				wFlags |= 4096;
				break;
			case 2:
				wFlags |= 8192;
				break;
			case 3:
				wFlags |= 12288;
				break;
		}
		// gih is called first with 0xFF00 and 0, then with the rebuilt word and 1; keep this
		// order.
		gih(item, 65280, 0);
		gih(item, unchecked((ushort)wFlags), 1);
		// htw runs only while the int at list offset 58 is zero, the same gate the item handlers
		// below use.
		if (*(int*)((byte*)list + 58) == 0)
		{
			htw((CTLView*)((byte*)list + 972), (CTLTreeItem*)item);
		}
		return (ushort)(0);
	}

	public static int gma(TTList* list, CTreeItem* item)
	{
		int result;
		// The null check comes first, so ffr is never called with a null item here.
		if (item != null && ffr(item) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static int gmb(TTList* list, CTreeItem* item)
	{
		return hzx(list, (CTLTreeItem*)item) ? 1 : 0;
	}

	public static ushort gmf(TTList* list, ushort* lpsz)
	{
		// The caller's string is duplicated, and only the duplicate is passed to
		// FT2GoByStringMail, together with the int at list offset 74 and the mask at offset 262.
		ushort* psz = SafeStrDup(lpsz, -1);
		ushort iReturnValue;
		int lMask = *(int*)((byte*)list + 262);
		iReturnValue = FT2GoByStringMail(*(int*)((byte*)list + 74), 0, psz, lMask);
		// The result is already stored, so freeing the duplicate here does not change what is
		// returned.
		delete((void*)psz);
		return iReturnValue;
	}

	public static ushort gmg(TTList* list, CTreeItem* item)
	{
		// A negative index from ghs means the item has no position, and then hts is not called.
		int index = ghs(list, item);
		if (0 <= index)
		{
			hts((CTLView*)((byte*)list + 972), (CTLTreeItem*)item, index);
		}
		return (ushort)(0);
	}

	public static ushort gmg(TTList* list, int nTopIndex)
	{
		htr((CTLView*)((byte*)list + 972), nTopIndex);
		return (ushort)(0);
	}

	public static int gmh(TTList* list)
	{
		return *(int*)((byte*)list + 1331);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gmi(TTList* list)
	{
		int result;
		// True only when both the byte at offset 1262 and the int at offset 36 are nonzero.
		if (*(byte*)((byte*)list + 1262) != 0 && *(int*)((byte*)list + 36) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Sets both byte flags at 1311 and 1312 to 1 and passes true to hth; gmk is the mirror that
	/// clears both and passes false.
	/// </summary>
	public static void gmj(TTList* list)
	{
		*(sbyte*)((byte*)list + 1311) = (sbyte)(1);
		*(sbyte*)((byte*)list + 1312) = (sbyte)(1);
		hth((CTLView*)((byte*)list + 972), true);
	}

	public static void gmk(TTList* list)
	{
		*(sbyte*)((byte*)list + 1311) = (sbyte)(0);
		*(sbyte*)((byte*)list + 1312) = (sbyte)(0);
		hth((CTLView*)((byte*)list + 972), false);
	}

	public static int gml(TTList* list, short byEnv)
	{
		// Values 0–2 are always stored and 3 and above are rejected. Negative values are stored
		// only while bit 128 of the int at offset 332 is clear. Example: -1 with that bit set
		// returns 0 and leaves the short at 1317 unchanged.
		if (byEnv < 3)
		{
			if ((byEnv >= 0) || ((*(int*)((byte*)list + 332) & 128) == 0))
			{
				*(short*)((byte*)list + 1317) = byEnv;
				return 1;
			}
		}
		return 0;
	}

	public static TMarkList* gmq(TTList* list)
	{
		return *(TMarkList**)((byte*)list + 66);
	}

	/// <summary>
	/// The grid pointer is kept as a 32-bit int at offset 1816, which gmw and gtn read back, and
	/// htd is told whether a grid is present.
	/// </summary>
	public static void gmt(TTList* list, CTListGrid* pGrid)
	{
		*(int*)((byte*)list + 1816) = (int)pGrid;
		htd((CTLView*)((byte*)list + 972), pGrid != null);
	}

	public static float gmw(TTList* list)
	{
		// With a grid set by gmt, the float at grid offset 12 is returned; otherwise the float at
		// list offset 1876 is returned.
		CTListGrid* pGrid = (CTListGrid*)(*(int*)((byte*)list + 1816));
		if (pGrid != null)
		{
			return *(float*)((byte*)pGrid + 12);
		}
		return *(float*)((byte*)list + 1876);
	}

	public static HPALETTE__* gmy(TTList* list)
	{
		// When g_bPaletteDevice is zero, no palette is looked up. Otherwise the picture wrapper at
		// offset 320 is asked first, and offset 1876 is the fallback.
		if (g_bPaletteDevice == 0)
		{
			return null;
		}
		HPALETTE__* palette = eud((CPictureWrapperX*)((byte*)list + 320));
		if (palette != null)
		{
			return palette;
		}
		return *(HPALETTE__**)((byte*)list + 1876);
	}

	public static int gmz(TTList* list, short wFlags, int* nStartIndex, int* nFinishIndex, int* di)
	{
		// The last valid index is the count from glo minus one; a list of 10 items gives 9.
		int rLastItem = (int)glo(list) - 1;
		int start, finish;
		// Flag 256 selects a descending range, in which start must be at or after finish.
		if ((short)(wFlags & 256) != 0)
		{
			start = *nStartIndex;
			finish = *nFinishIndex;
			// The range is accepted only if it is ordered as required and overlaps the list. The
			// finish is then raised to at least 0, the start is lowered to at most the last index,
			// and di is set to -1. Example with last index 9: start 12 and finish 3 become start
			// 9, finish 3.
			if (start >= finish && finish <= rLastItem && start >= 0)
			{
				if (finish > 0)
				{
					*nFinishIndex = finish;
				}
				else
				{
					*nFinishIndex = 0;
				}
				start = *nStartIndex;
				if (start < rLastItem)
				{
					*nStartIndex = start;
				}
				else
				{
					*nStartIndex = rLastItem;
				}
				*di = -1;
				return 1;
			}
		}
		else
		{
			start = *nStartIndex;
			finish = *nFinishIndex;
			// In the ascending case, start must not exceed finish. Example with last index 9:
			// start -2 and finish 20 become 0 to 9, with di set to 1. On rejection the method
			// returns 0 and writes none of the outputs.
			if (start <= finish && start <= rLastItem && finish >= 0)
			{
				if (finish < rLastItem)
				{
					*nFinishIndex = finish;
				}
				else
				{
					*nFinishIndex = rLastItem;
				}
				start = *nStartIndex;
				if (start > 0)
				{
					*nStartIndex = start;
				}
				else
				{
					*nStartIndex = 0;
				}
				*di = 1;
				return 1;
			}
		}
		return 0;
	}

	public static IMAIL* gna(TTList* list, IMAIL* RetVal, int lIndex)
	{
		CTreeItem* pGridItem = ghg(list, lIndex);
		// A hit fills RetVal through dqi. A miss writes fwq's result for the subject at list
		// offset 4 as the first int and -1 as the second. gnb is identical except that it looks
		// the index up with ghi.
		if (pGridItem != null)
		{
			dqi(RetVal, pGridItem);
			return RetVal;
		}
		*(int*)RetVal = (int)fwq((CTListSubject*)((byte*)list + 4));
		*(int*)((byte*)RetVal + 4) = -1;
		return RetVal;
	}

	public static IMAIL* gnb(TTList* list, IMAIL* RetVal, int lIndex)
	{
		CTreeItem* pGridItem = ghi(list, lIndex);
		if (pGridItem != null)
		{
			dqi(RetVal, pGridItem);
			return RetVal;
		}
		*(int*)RetVal = (int)fwq((CTListSubject*)((byte*)list + 4));
		*(int*)((byte*)RetVal + 4) = -1;
		return RetVal;
	}

	/// <summary>
	/// Both gne and gnf ignore the list and the page and pass only siReport to edb.
	/// </summary>
	public static void gne(TTList* list, fz* siReport, CPage* pCurrPage)
	{
		edb(siReport);
	}

	public static void gnf(TTList* list, fz* siReport, CPage* pCurrPage)
	{
		edb(siReport);
	}

	/// <summary>
	/// Increments the int stored 8 bytes before the given pointer and returns the new count; goc
	/// does the same with the int 12 bytes after its pointer.
	/// </summary>
	public static uint gni(ag* counter)
	{
		*(int*)((byte*)counter - 8) = *(int*)((byte*)counter - 8) + 1;
		return (uint)(*(int*)((byte*)counter - 8));
	}

	public static void gnm(hz* owner, TTList* pLord)
	{
		*(TTList**)((byte*)owner + 544) = pLord;
	}

	/// <summary>
	/// Clears the field at offset 544 whatever pLord is; gnm sets that field and gno reads it.
	/// </summary>
	public static void gnn(hz* owner, TTList* pLord)
	{
		*(int*)((byte*)owner + 544) = 0;
	}

	public static TTList* gno(hz* owner)
	{
		return *(TTList**)((byte*)owner + 544);
	}

	/// <summary>
	/// Returns the same negative code for every interface id and never writes *ppv.
	/// </summary>
	public static int gnq(bt* unknown, _GUID* riid, void** ppv)
	{
		return -2147467262;
	}

	[SpecialName]
	public static fe* gnr(fe* instance, CTopView* pif)
	{
		gok((ff*)instance, pif);
		return instance;
	}

	public static void gnv(ib* target)
	{
		ckg((bm*)target);
	}

	public static void gnx(ic* target)
	{
		dzl((fi*)target);
	}

	[SpecialName]
	public static be* gny(be* instance)
	{
		// Allocates a handle to null and keeps its value as a 32-bit int in the first field; each
		// call needs exactly one gnz to release the handle.
		GCHandle handle = GCHandle.Alloc(null);
		IntPtr ptr = (IntPtr)handle;
		*(int*)instance = ptr.ToInt32();
		return instance;
	}

	public static void gnz(be* oldThis)
	{
		// Rebuilds the handle from the stored int, frees it and zeroes the field. A second call
		// would convert a zero IntPtr, which GCHandle rejects with an exception.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)oldThis);
		handle.Free();
		*(int*)oldThis = 0;
	}

	[SpecialName]
	public static fw* goa(fw* instance)
	{
		// Same handle lifetime as gny and gnz, paired here with gob.
		GCHandle handle = GCHandle.Alloc(null);
		IntPtr ptr = (IntPtr)handle;
		*(int*)instance = ptr.ToInt32();
		return instance;
	}

	public static void gob(fw* oldThis)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)oldThis);
		handle.Free();
		*(int*)oldThis = 0;
	}

	public static uint goc(bl* counter)
	{
		*(int*)((byte*)counter + 12) = *(int*)((byte*)counter + 12) + 1;
		return (uint)(*(int*)((byte*)counter + 12));
	}

	public static void gom(ie* target)
	{
		bxf((ah*)target);
	}

	public static IMAIL* gox(CTreeItem* item, IMAIL* RetVal)
	{
		dqi(RetVal, item);
		return RetVal;
	}

	public static void goy(CGridSelection* cl)
	{
		// dtc and dnm run first. The int at offset 12 is read only after them, and then ezb is
		// applied from index 0 to dlx minus one.
		dtc((CIndxCollection*)cl);
		dnm(cl);
		int lData = *(int*)((byte*)cl + 12);
		ezb((CRangeArray*)cl, 0, dlx(cl) - 1, 0, lData);
	}

	/// <summary>
	/// These wrappers cast the sink or access pointer and forward it; gph, gpl and gpo all end in
	/// hhx.
	/// </summary>
	public static void gpd(CTLTreeItem.XGridConnectorSink* sink)
	{
		gkb((CGridConnectorSink*)sink);
	}

	public static void gpf(CTLTreeItem.XItemValueConnectorSink* sink)
	{
		gpl((CItemValueConnectorSink*)sink);
	}

	public static void gph(CTLTreeItem.XDirectItemDataAccess* access)
	{
		hhx((CUnknown*)access);
	}

	public static void gpl(CItemValueConnectorSink* sink)
	{
		hhx((CUnknown*)sink);
	}

	public static void gpo(IDirectItemDataAccess* access)
	{
		hhx((CUnknown*)access);
	}

	public static void gpu(CTLTreeItem* treeItem, int rDefaultFont)
	{
		// If the item has no tree yet, gpx creates one using the converter pointer read at offset
		// 83 of the item's owning tree. The font is applied only if a tree exists afterwards.
		if (dhp((CTreeItem*)treeItem) == null)
		{
			gpx(treeItem, (CVirtualizer*)(*(int*)((byte*)dih((CTreeItem*)treeItem) + 83)));
		}
		if (dhp((CTreeItem*)treeItem) != null)
		{
			gwf((CTLTree*)dhp((CTreeItem*)treeItem), rDefaultFont);
		}
	}

	public static void gpu(CTLTreeItem* treeItem, CVirtualizer* rConverter, int rDefaultFont)
	{
		// The converter is applied before the font, so a tree created during gpv already has
		// rConverter when gpu reaches it.
		gpv(treeItem, rConverter);
		gpu(treeItem, rDefaultFont);
	}

	public static void gpv(CTLTreeItem* treeItem, CVirtualizer* rConverter)
	{
		if (dhp((CTreeItem*)treeItem) == null)
		{
			gpx(treeItem, (CVirtualizer*)(*(int*)((byte*)dih((CTreeItem*)treeItem) + 83)));
		}
		if (dhp((CTreeItem*)treeItem) != null)
		{
			gwg((CTLTree*)dhp((CTreeItem*)treeItem), rConverter);
		}
	}

	public static void gpw(CTLTreeItem* treeItem, int rPictures)
	{
		// Same lazy-tree step as gpu, then the picture value is forwarded to gwh.
		if (dhp((CTreeItem*)treeItem) == null)
		{
			gpx(treeItem, (CVirtualizer*)(*(int*)((byte*)dih((CTreeItem*)treeItem) + 83)));
		}
		if (dhp((CTreeItem*)treeItem) != null)
		{
			gwh((CTLTree*)dhp((CTreeItem*)treeItem), rPictures);
		}
	}

	public static CTree* gpx(CTLTreeItem* treeItem, CVirtualizer* rConverter)
	{
		// A tree is created only once; later calls return the stored tree unchanged.
		if (dhp((CTreeItem*)treeItem) == null)
		{
			hhb((CTreeItem*)treeItem, CreateTree(dih((CTreeItem*)treeItem), (CTreeItem*)treeItem, rConverter));
		}
		return dhp((CTreeItem*)treeItem);
	}

	public static TValue* gpy(CTLTreeItem* treeItem)
	{
		// The value is kept at offset 36. If CreateValue returns null, the field stays zero and
		// the next call tries again.
		if (*(int*)((byte*)treeItem + 36) == 0)
		{
			int val = (int)CreateValue();
			*(int*)((byte*)treeItem + 36) = val;
			if (val != 0)
			{
				// The sink embedded at item offset 71 is registered at offset 16 of the new value;
				// gqy recovers the item from that sink by subtracting 71.
				iea(val + 16, (CSink*)((byte*)treeItem + 71));
			}
		}
		return (TValue*)(*(int*)((byte*)treeItem + 36));
	}

	public static int gqc(CTLTreeItem* treeItem)
	{
		int result;
		// Returns 0 only when the item has no tree, no pointer at offset 59 and no picture bits
		// under 0x3000.
		if (dhp((CTreeItem*)treeItem) == null && *(int*)((byte*)treeItem + 59) == 0 && (ushort)(*(ushort*)((byte*)treeItem + 48) & 0x3000) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gqh(CTLTreeItem* treeItem)
	{
		if (dih((CTreeItem*)treeItem) == null)
		{
			return false;
		}
		int result;
		// hct on the item's owning tree gives the item to test with fsg; without an owning tree
		// the result is false.
		CTreeItem* sibling = hct(dih((CTreeItem*)treeItem), (CTreeItem*)treeItem);
		if (sibling != null && fsg((CTLTreeItem*)sibling))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	public static CTListGrid* gqi(CTLTreeItem* treeItem)
	{
		// The grid is the pointer at offset 59 of the parent item, or null when there is no
		// parent.
		CTreeItem* parent = hgq((CTreeItem*)treeItem);
		int grid;
		if (parent != null)
		{
			grid = *(int*)((byte*)parent + 59);
		}
		else
		{
			grid = 0;
		}
		return (CTListGrid*)grid;
	}

	public static void gqk(CTLTreeItem* treeItem, int lIndex)
	{
		// The int at offset 59 is used as a collection pointer, and nothing happens when it is
		// zero; gql follows the same rule.
		uint rows = (uint)(*(int*)((byte*)treeItem + 59));
		if (0u != rows)
		{
			frt((CObjectCollection*)rows, lIndex);
		}
	}

	public static void gql(CTLTreeItem* treeItem, int lFrom, int lTo)
	{
		uint rows = (uint)(*(int*)((byte*)treeItem + 59));
		if (0u != rows)
		{
			frv((CObjectCollection*)rows, lFrom, lTo);
		}
	}

	public static CTreeItem* gqt(CTLTreeItem.XGridConnectorSink* sink)
	{
		// The grid sink lives 63 bytes into the item, so subtracting 63 gives the item back; gqu
		// uses the same offset to reach the item's tree.
		return (CTreeItem*)((byte*)sink - 63);
	}

	public static CTree* gqu(CTLTreeItem.XGridConnectorSink* sink)
	{
		return dhp((CTreeItem*)((byte*)sink - 63));
	}

	public static CTreeItem* gqy(CTLTreeItem.XItemValueConnectorSink* sink)
	{
		return (CTreeItem*)((byte*)sink - 71);
	}

	public static int grc(CTLTreeItem.XDirectItemDataAccess* access, ushort* strValueName, tagVARIANT* pValueData)
	{
		if (strValueName != null && pValueData != null)
		{
			// The direct-access sink lives 79 bytes into the item.
			TTListItemValue* pValueObject = (TTListItemValue*)hgp((CTreeItem*)((byte*)access - 79));
			if (pValueObject != null)
			{
				// The name is turned into an attribute and looked up in the item's values. 1 is
				// returned only when a value is found and copied into pValueData; a null at any
				// step gives 0.
				CAttribute* pAttr = GetAttributeFromSTRING(strValueName);
				CValue* pValue = gxa(pValueObject, pAttr);
				if (pValue != null)
				{
					hkz((CVariant*)((byte*)pValue + 24), pValueData);
					return 1;
				}
			}
		}
		return 0;
	}

	public static int gri(TTList* list)
	{
		int result;
		int mode = *(int*)((byte*)list + 1650);
		// True for mode 1 or 3 at offset 1650; grq and grr act only in these modes.
		if (1 != mode && 3 != mode)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	public static void grj(TTList* list, uint up)
	{
		// The shift state is read before the ghx check, and nothing is dispatched when ghx returns
		// false.
		uint lnKeyShift = (uint)GetKeyState();
		if (!ghx(list, 0))
		{
			return;
		}
		// Key 32 goes to grv, and 33 to 40 go in turn to grp, gro, grl, grk, grt, grn, gru and
		// grm. Key 106 goes to grs, 107 to grq and 109 to grr; every other key, including 41 to
		// 105 and 108, is ignored. Example: up 35 gives case 3 and calls grl.
		if (up <= 106u)
		{
			if (up != 106u)
			{
				switch (up - 32u)
				{
					case 0u:
						grv(list);
						break;
					case 1u:
						grp(list, lnKeyShift);
						break;
					case 2u:
						gro(list, lnKeyShift);
						break;
					case 3u:
						grl(list, lnKeyShift);
						break;
					case 4u:
						grk(list, lnKeyShift);
						break;
					case 5u:
						grt(list, lnKeyShift);
						break;
					case 6u:
						grn(list, lnKeyShift);
						break;
					case 7u:
						gru(list, lnKeyShift);
						break;
					case 8u:
						grm(list, lnKeyShift);
						break;
				}
			}
			else
			{
				grs(list, lnKeyShift);
			}
		}
		else if (up != 107u)
		{
			if (up == 109u)
			{
				grr(list, lnKeyShift);
			}
		}
		else
		{
			grq(list, lnKeyShift);
		}
	}

	public static void grq(TTList* list, uint uShift)
	{
		if (gri(list) != 0)
		{
			// grq and grr differ only in the last argument to gxw, 1 here and 0 in grr. Both need
			// an item from dyu.
			CTLTreeItem* retrievalItem = dyu(list);
			if (retrievalItem != null)
			{
				gxw(list, (CTreeItem*)retrievalItem, 1);
			}
		}
	}

	public static void grr(TTList* list, uint uShift)
	{
		if (gri(list) != 0)
		{
			CTLTreeItem* retrievalItem = dyu(list);
			if (retrievalItem != null)
			{
				gxw(list, (CTreeItem*)retrievalItem, 0);
			}
		}
	}

	public static void grv(TTList* list)
	{
		ushort keyState;
		keyState = (ushort)GetKeyWinState();
		fgo(list, keyState);
	}

	public static ushort grz(TTList* list, int nIndex)
	{
		CTLTreeItem* retrievalItem = (CTLTreeItem*)ghg(list, nIndex);
		ushort ok;
		// A nonzero result from gvd is returned at once and gxu is skipped; gxu runs only when gvd
		// gives 0.
		ok = gvd(list, (CTreeItem*)retrievalItem);
		if (ok != 0)
		{
			return ok;
		}
		gxu(list, (CTreeItem*)retrievalItem);
		return (ushort)(0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gsc(CGrid* grid)
	{
		int result;
		// True for mode 1 or 3 at grid offset 70; gsd also requires bit 0 of the int at offset
		// 100.
		int mode = *(int*)((byte*)grid + 70);
		if (3 != mode && 1 != mode)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gsd(CGrid* grid)
	{
		int result;
		if (gsc(grid) && (*(int*)((byte*)grid + 100) & 0x1) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gse(CViewInfo* viewInfo)
	{
		int result;
		// gse tests the int at offset 20 for 4 or 6. gsf tests the int at offset 4 for 2 or 3, and
		// gsg tests it for 7 or 8.
		int viewType = *(int*)((byte*)viewInfo + 20);
		if (4 != viewType && 6 != viewType)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gsf(CViewInfo* viewInfo)
	{
		int result;
		int viewType = *(int*)((byte*)viewInfo + 4);
		if (2 != viewType && 3 != viewType)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gsg(CViewInfo* viewInfo)
	{
		int result;
		int viewType = *(int*)((byte*)viewInfo + 4);
		if (7 != viewType && 8 != viewType)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool gsi(CViewInfo* viewInfo, CTListGrid* pGrid)
	{
		int result;
		CCellID* cellId = (CCellID*)((byte*)viewInfo + 8);
		// False only when dug and cft are both false and cgp returns a negative value for the
		// grid.
		if (!dug(cellId) && !cft(cellId) && cgp(cellId, pGrid) < 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	public static int gsj(CTListSubject* subject)
	{
		int result;
		// All three tests read the state at subject offset 340. gsj needs bits 1 and 16, gsk needs
		// bit 1 without 16, and gsl needs any bit without 16. Example: 0x11 gives 1 from gsj only,
		// and 0x02 gives 1 from gsl only.
		int tlState = *(int*)((byte*)subject + 340);
		if ((tlState & 1) != 0 && (tlState & 16) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static int gsk(CTListSubject* subject)
	{
		int result;
		int tlState = *(int*)((byte*)subject + 340);
		if ((tlState & 1) != 0 && (tlState & 16) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static int gsl(CTListSubject* subject)
	{
		int result;
		int tlState = *(int*)((byte*)subject + 340);
		if (tlState != 0 && (tlState & 16) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static int gsm(TTList* list)
	{
		// True for cell type 1 or 2 in the short at list offset 186.
		short cellType = *(short*)((byte*)list + 186);
		switch (cellType)
		{
			case 1:
			case 2:
				return 1;
		}
		return 0;
	}

	public static int gsn(TTList* list, int eCellType)
	{
		// Cell types 1 and 3 accept every eCellType except 4, type 4 accepts all, and other types
		// accept none. Example: type 3 with eCellType 4 gives 0.
		short cellType = *(short*)((byte*)list + 186);
		switch (cellType)
		{
			case 1:
			case 3:
				return (4 == eCellType) ? 0 : 1;
			case 4:
				return 1;
			default:
				return 0;
		}
	}

	/// <summary>
	/// The point and the keys are ignored; only the int at offset 387 is set to 1, as gsv does at
	/// offset 391.
	/// </summary>
	public static void gst(TTList* list, CPoint point, ushort fwKeys)
	{
		*(int*)((byte*)list + 387) = 1;
	}

	public static void gsv(TTList* list, CPoint point, ushort fwKeys)
	{
		*(int*)((byte*)list + 391) = 1;
	}

	public static int gsz(TTList* list, CTreeItem* pItem)
	{
		// True when ffr is nonzero, when the item has a pointer at offset 59, or when its picture
		// code from glw is 1 or 2.
		if (ffr(pItem) != 0 || *(int*)((byte*)pItem + 59) != 0)
		{
			return 1;
		}
		int picType = (int)glw(list, pItem);
		switch (picType)
		{
			case 1:
			case 2:
				return 1;
		}
		return 0;
	}

	public static int gtc(CExpLevelFilter* filter, CTreeItem* rItem)
	{
		int result;
		// True when bsp is nonzero and the level from hgs is below the limit at filter offset 4.
		// With a limit of 2, level 1 passes and level 2 does not.
		if (bsp(rItem) != 0 && hgs(rItem) < *(int*)((byte*)filter + 4))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static void gte(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, int lNewCols)
	{
		// The grid sink sits 1820 bytes into the list, the same place gtr and gtu return, so
		// subtracting 1820 gives the list.
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (pGridItem != null)
		{
			if (*(int*)((byte*)list + 58) == 0)
			{
				int index = ghs(list, pGridItem);
				// An item without an index still goes to htx when it is the item eep returns for
				// the subject, and htx then gets -1. A null item calls hty instead.
				if (index != -1 || pGridItem == eep((CTListSubject*)((byte*)list + 4)))
				{
					htx((CTLView*)((byte*)list + 972), index, -1);
				}
			}
		}
		else
		{
			hty((CTLView*)((byte*)list + 972));
		}
	}

	public static void gtf(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (pGridItem != null)
		{
			if (*(int*)((byte*)list + 58) == 0)
			{
				int index = ghs(list, pGridItem);
				if (index != -1 || pGridItem == eep((CTListSubject*)((byte*)list + 4)))
				{
					htx((CTLView*)((byte*)list + 972), index, -1);
				}
			}
		}
		else
		{
			hty((CTLView*)((byte*)list + 972));
		}
	}

	public static void gtg(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef, CAttribute* pAttr)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (*(int*)((byte*)list + 58) == 0)
		{
			// Unlike gte, a null item here means index 0, and it never reaches hty.
			int index = 0;
			if (pGridItem != null)
			{
				index = ghs(list, pGridItem);
			}
			if (index != -1)
			{
				htx((CTLView*)((byte*)list + 972), index, -1);
			}
		}
		// Whether or not view calls were made, a change to the asu attribute also goes to fhy,
		// even while the flag at offset 58 is set.
		if ((int)asu == (int)pAttr)
		{
			fhy(list, pGrid, pGridItem);
		}
	}

	public static void gth(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef, CAttribute* pAttr)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (pGridItem != null)
		{
			if (*(int*)((byte*)list + 58) == 0)
			{
				// This handler passes the item to htw instead of looking up its index.
				htw((CTLView*)((byte*)list + 972), (CTLTreeItem*)pGridItem);
			}
		}
		else
		{
			hty((CTLView*)((byte*)list + 972));
		}
		if ((int)asu == (int)pAttr)
		{
			fhy(list, pGrid, pGridItem);
		}
	}

	public static void gti(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (pGridItem != null)
		{
			if (*(int*)((byte*)list + 58) == 0)
			{
				int index = ghs(list, pGridItem);
				if (index != -1 || pGridItem == eep((CTListSubject*)((byte*)list + 4)))
				{
					htx((CTLView*)((byte*)list + 972), index, -1);
				}
			}
		}
		else
		{
			hty((CTLView*)((byte*)list + 972));
		}
	}

	public static void gtj(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (*(int*)((byte*)list + 58) == 0)
		{
			int index = 0;
			if (pGridItem != null)
			{
				index = ghs(list, pGridItem);
			}
			if (index != -1)
			{
				htx((CTLView*)((byte*)list + 972), index, -1);
			}
		}
		if ((int)asu == (int)pAttr)
		{
			fhy(list, pGrid, pGridItem);
		}
	}

	public static void gtk(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (pGridItem != null)
		{
			if (*(int*)((byte*)list + 58) == 0)
			{
				htw((CTLView*)((byte*)list + 972), (CTLTreeItem*)pGridItem);
			}
		}
		else
		{
			hty((CTLView*)((byte*)list + 972));
		}
		if ((int)asu == (int)pAttr)
		{
			fhy(list, pGrid, pGridItem);
		}
	}

	public static void gtl(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		// Same steps as gte with the null test first, followed by the asu check as in gtg; gtm is
		// identical.
		if (pGridItem == null)
		{
			hty((CTLView*)((byte*)list + 972));
		}
		else if (*(int*)((byte*)list + 58) == 0)
		{
			int index = ghs(list, pGridItem);
			if (index != -1 || pGridItem == eep((CTListSubject*)((byte*)list + 4)))
			{
				htx((CTLView*)((byte*)list + 972), index, -1);
			}
		}
		if ((int)asu == (int)pAttr)
		{
			fhy(list, pGrid, pGridItem);
		}
	}

	public static void gtm(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
	{
		TTList* list = (TTList*)((byte*)sink - 1820);
		if (pGridItem == null)
		{
			hty((CTLView*)((byte*)list + 972));
		}
		else if (*(int*)((byte*)list + 58) == 0)
		{
			int index = ghs(list, pGridItem);
			if (index != -1 || pGridItem == eep((CTListSubject*)((byte*)list + 4)))
			{
				htx((CTLView*)((byte*)list + 972), index, -1);
			}
		}
		if ((int)asu == (int)pAttr)
		{
			fhy(list, pGrid, pGridItem);
		}
	}

	public static void gtn(TTList.XItemValueSink* sink, CTreeItem* pTreeItem, CValues* pValues, CValue* pValue)
	{
		// The item value sink sits 1828 bytes into the list, matching the offset gts adds.
		TTList* list = (TTList*)((byte*)sink - 1828);
		int lnChanged = 0;
		if (pValue != null)
		{
			int attr = *(int*)((byte*)pValue + 20);
			// A change to avl or aua copies the value's variant into item offset 20 and counts as
			// a change.
			if (attr == (int)avl || attr == (int)aua)
			{
				cvx((CVariant*)((byte*)pTreeItem + 20), (CVariant*)((byte*)pValue + 24));
				lnChanged = 1;
			}
		}
		CTree* tree;
		if (pTreeItem != null)
		{
			tree = dih(pTreeItem);
		}
		else
		{
			tree = null;
		}
		CTreeItem* parent = hgq(pTreeItem);
		// Otherwise, while the flag at offset 58 is zero, the change counts only when the list has
		// a grid or the parent has a pointer at offset 59.
		if (lnChanged == 0 && *(int*)((byte*)list + 58) == 0)
		{
			if (*(int*)((byte*)list + 1816) == 0 && (parent == null || *(int*)((byte*)parent + 59) == 0))
			{
				lnChanged = 0;
			}
			else
			{
				lnChanged = 1;
			}
		}
		// When the item's tree passes dib, gcd handles the tree and the htw call is skipped.
		if (tree != null && dib(tree))
		{
			gcd(list, tree);
		}
		else if (*(int*)((byte*)list + 58) == 0 && lnChanged != 0)
		{
			htw((CTLView*)((byte*)list + 972), (CTLTreeItem*)pTreeItem);
		}
		// The asu attribute also goes to fhy with the item, as in the grid handlers.
		if (pValue != null && *(int*)((byte*)pValue + 20) == (int)asu)
		{
			fhy(list, (CTLTreeItem*)pTreeItem);
		}
	}

	public static void gto(TTList.XItemValueSink* sink, CTreeItem* pTreeItem, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
	{
		TTList* list = (TTList*)((byte*)sink - 1828);
		if (*(int*)((byte*)list + 58) == 0)
		{
			htw((CTLView*)((byte*)list + 972), (CTLTreeItem*)pTreeItem);
		}
		// fhy runs only when the cell definition value carries asu and an item is present.
		if (pCellDefValue != null && (int)asu == *(int*)((byte*)pCellDefValue + 20) && pTreeItem != null)
		{
			fhy(list, (CTLTreeItem*)pTreeItem);
		}
	}

	public static void gtp(TTList.XLevelDefsSink* sink, CLevelDefs* pLevelDefs, CLevelDef* pLevelDef)
	{
		// The view sits 864 bytes before this sink, and every level definition change calls htx on
		// it with 0 and -1.
		htx((CTLView*)((byte*)sink - 864), 0, -1);
	}

	public static CTListGridSink* gtr(TTList.XTreeToTListConnectorSink* sink)
	{
		// The grid sink is 20 bytes past this sink, and the list is 1800 bytes before it. This
		// gives the list offsets 1820 and 1828 that the handlers above subtract.
		return (CTListGridSink*)((byte*)sink + 20);
	}

	public static CItemValueSink* gts(TTList.XTreeToTListConnectorSink* sink)
	{
		return (CItemValueSink*)((byte*)sink + 28);
	}

	public static TTList* gtt(TTList.XTreeToTListConnectorSink* sink)
	{
		return (TTList*)((byte*)sink - 1800);
	}

	public static CTListGridSink* gtu(TTList.XTreeGridToTListConnectorSink* sink)
	{
		// This sink sits 1808 bytes into the list, so 12 bytes further on is the same grid sink at
		// 1820.
		return (CTListGridSink*)((byte*)sink + 12);
	}

	public static TTList* gtv(TTList.XTreeGridToTListConnectorSink* sink)
	{
		return (TTList*)((byte*)sink - 1808);
	}

	public static CTreeItem* gtw(TTList.XTreeGridToTListConnectorSink* sink)
	{
		// Always null, whatever sink is passed.
		return null;
	}

	public static void gty(TTList.XDefItemCellDefSink* sink, CValues* pValues, CValue* pValue)
	{
		htx((CTLView*)((byte*)sink - 876), 0, -1);
	}

	public static void gtz(TTList.XDefItemCellDefSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
	{
		htx((CTLView*)((byte*)sink - 876), 0, -1);
	}

	public static void gua(TTList.XDefItemCellDefSink* sink)
	{
		htx((CTLView*)((byte*)sink - 876), 0, -1);
	}

	/// <summary>
	/// Empty, so report notifications are accepted and dropped.
	/// </summary>
	public static void gub(TTList.XReportSink* sink)
	{
	}

	public static void guo(CTListCtrl* ctrl, HWND__* hWnd)
	{
		// gkw gets the list at control offset 8 and the window, then fuc runs, then guc gets the
		// subject at offset 12 and the short at offset 368.
		gkw((TTList*)((byte*)ctrl + 8), hWnd);
		fuc(ctrl);
		guc((CTListSubject*)((byte*)ctrl + 12), *(short*)((byte*)ctrl + 368));
	}
}
