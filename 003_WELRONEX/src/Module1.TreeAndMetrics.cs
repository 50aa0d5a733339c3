/*
 * Supports a tree of items kept in indexed collections, the ordering rule used to sort sibling
 * items, and the row-height and border arithmetic used to draw tree cells. Items and trees link in
 * both directions. An item stores its owning tree at offset 16, and a tree stores the owning tree
 * and item it hangs under at offsets 64 and 68. The validity checks (kgq, kiq) and the depth walks
 * (kgs, khq, kiw) follow these links upward. Comparison (khg) combines a primary attribute,
 * optional secondary levels and an address tie-break. The metric routines read one flag word at
 * offset 152 and adjust heights and rectangles pixel by pixel.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe int keh(TTList* self, CTreeItem* treeItem)
	{
		int value;
		// A null item means the query concerns the tree behind the subject at offset 4. The value
		// at offset 100 is reported only while the flag at offset 96 is nonzero, and a missing
		// tree also yields 0.
		if (treeItem == null)
		{
			CTLTree* tree = (CTLTree*)jgc((CTListSubject*)((int)self + 4));
			int result;
			if (tree == null || *(int*)((int)tree + 96) == 0)
			{
				result = 0;
			}
			else
			{
				result = *(int*)((int)tree + 100);
			}
			return result;
		}
		// For a real item, the result of ked is used only when fus reports nonzero; otherwise the
		// result is 0.
		if (fus((CTLTreeItem*)treeItem) != 0)
		{
			value = ked((CTLTreeItem*)treeItem);
		}
		else
		{
			value = 0;
		}
		return value;
	}

	internal unsafe static int kek(CRefreshFixedItemsVisitor* self, CTreeItem* TreeItem)
	{
		int result;
		CTLTree* tree = (CTLTree*)fuo(TreeItem);
		// jzr runs only when the owning tree's flag at offset 96 is set, but the return value does
		// not depend on it.
		if (*(int*)((int)tree + 96) != 0)
		{
			jzr(tree, (CTLTreeItem*)TreeItem);
		}
		// Returns 0 exactly when the visited item is the one stored at offset 8 of the visitor,
		// and 1 for every other item.
		if (TreeItem != (CTreeItem*)(*(int*)((int)self + 8)))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe int kel(CRefreshFixedItemsVisitor* self, CTree* Tree, int lFrom, int lTo)
	{
		return 1;
	}

	internal static unsafe int CopyBeforeItemFromTree(CVirtualizer* pVirtualizer, CTLTree* pTreeDest, int lIndex, CTLTree* pTreeSrc)
	{
		int result = -1;
		// The result stays -1 when the destination's flag at offset 96 is set or the source holds
		// no items (count at offset 28 is 0).
		if (*(int*)((int)pTreeDest + 96) == 0)
		{
			int count = *(int*)((int)pTreeSrc + 28);
			int index = 0;
			if (index < count)
			{
				do
				{
					CTLTreeItem* pTreeItemSrc = (CTLTreeItem*)frt((CFlexCollection*)((int)pTreeSrc + 12), index);
					// Source item k goes to destination index lIndex + k, always with sub-items
					// copied. For example, lIndex 5 and three source items land at 5, 6 and 7.
					result = CopyBeforeItemFromItem(pVirtualizer, pTreeDest, index + lIndex, pTreeItemSrc, 1);
					// The first negative result stops the loop and is returned, so earlier items
					// stay copied. On success, the last copy's result is returned.
					if (result < 0)
					{
						break;
					}
					index++;
				}
				while (index < count);
			}
		}
		return result;
	}

	internal unsafe static int CopyToTreeFromItem(CVirtualizer* pVirtualizer, CTLTree* pTreeDest, CTLTreeItem* pTreeItemSrc, int bCopySub)
	{
		// Using the destination's current item count as the insert index places the copy after
		// every existing item.
		int lIndex = *(int*)((int)pTreeDest + 28);
		return CopyBeforeItemFromItem(pVirtualizer, pTreeDest, lIndex, pTreeItemSrc, bCopySub);
	}

	internal static unsafe void kew(CTreeItem* self, TStream* Stream, int bCopyKids)
	{
	}

	internal static unsafe void kex(CTreeItem* self, TStream* Stream)
	{
	}

	internal unsafe static TToolTipsRegistration* kfb(TToolTipsRegistration* self)
	{
		kfd(self);
		return self;
	}

	internal static unsafe void kfc(TToolTipsRegistration* self)
	{
		kfe(self);
	}

	internal static unsafe void kfk(CBTToolTips* self)
	{
		// The flag at offset 44 gates all window work. It is cleared at the end whether or not a
		// window handle was present.
		if (*(sbyte*)((int)self + 44) != 0)
		{
			if (*(int*)((int)self + 8) != 0)
			{
				// Capture is released only while the flag at offset 64 records it as held, and
				// that flag is reset immediately afterwards.
				if (0 != *(int*)((int)self + 64))
				{
					ReleaseCapture();
					*(int*)((int)self + 64) = 0;
				}
				SetWindowPos((HWND__*)(*(int*)((int)self + 8)), null, 0, 0, 0, 0, 151u);
				UpdateWindow((HWND__*)(*(int*)((int)self + 4)));
			}
		}
		*(sbyte*)((int)self + 44) = 0;
	}

	internal static unsafe uint kfs(CBTToolTips* self)
	{
		return 2147483672u;
	}

	internal static unsafe void kft(CVirtSelection* self)
	{
		dvo((CRangeArray2*)self);
	}

	internal static unsafe int kfv(CTLSortOpts* self)
	{
		CTLSortOpts* list = (CTLSortOpts*)((int)self + 16);
		int result;
		// A null pointer at offset 16 still counts as one level. Otherwise the count is one more
		// than the value at offset 8 of idk's result. khg treats level 0 as the primary key and
		// loops over levels 1 to count-1.
		if (*(int*)list == 0)
		{
			result = 1;
		}
		else
		{
			result = *(int*)((int)idk((ci*)list) + 8) + 1;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kfw(CTree* self)
	{
		return false;
	}

	internal static unsafe int kfx(CTree* self)
	{
		return *(int*)((int)self + 28);
	}

	internal static unsafe CTreeItem* kfy(CTree* self, int nIndex)
	{
		return (CTreeItem*)frt((CFlexCollection*)((int)self + 12), nIndex);
	}

	internal static unsafe CTreeItem* kfz(CTree* self, int lIndex, CTreeVisitor* Visitor)
	{
		return (CTreeItem*)frt((CFlexCollection*)((int)self + 12), lIndex);
	}

	internal static unsafe CTreeItem* kga(CTree* self, int lIndex)
	{
		return (CTreeItem*)frt((CFlexCollection*)((int)self + 12), lIndex);
	}

	internal static unsafe int kgb(CTree* self, void* key1, void* key2)
	{
		return 0;
	}

	internal static unsafe void* kgc(CTree* self, void* pItem)
	{
		return pItem;
	}

	internal static unsafe int kgd(CTreeItem* self, CTreeItem* pItem, int lFlags, CAttribute* pAttribute)
	{
		int result;
		// The two attributes cgk and cez compare the items' own variants at offset 24 through ksv.
		// Every other attribute is delegated to kjq.
		if (cgk != pAttribute && cez != pAttribute)
		{
			result = kjq(self, pItem, lFlags, pAttribute);
		}
		else
		{
			result = ksv((CVariant*)((int)self + 24), (CVariant*)((int)pItem + 24), lFlags);
		}
		return result;
	}

	internal static unsafe void kgk(CTreeSortedFlexCollection* self)
	{
		fri((CFlexCollection*)self);
	}

	internal static unsafe int kgq(CTree* self)
	{
		int result;
		// Both 92 bytes must be readable and writable. The tree is valid when it has no owner
		// (offsets 64 and 68 both zero), when only an owning item exists and kiq accepts it, or
		// when the owning tree at 64 is recursively valid. kiq calls back into kgq, so the check
		// walks up to the root.
		if (IsBadReadPtr((void*)self, 92u) == 0 && IsBadWritePtr((void*)self, 92u) == 0 && ((uint)(*(int*)((int)self + 64)) == 0 && 0 == *(int*)((int)self + 68) || (((*(int*)((int)self + 64)) == 0 && kiq((CTreeItem*)(*(int*)((int)self + 68))) != 0) || (kgq((CTree*)(*(int*)((int)self + 64))) != 0))))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe void kgr(CTree* self)
	{
		CVirtSelection* selection = (CVirtSelection*)((int)self + 72);
		// Clears the selection at offset 72 and zeroes its field at 12 before the item collection
		// is emptied, so no selection outlives the items it referred to.
		gid((CIndxCollection*)selection);
		*(int*)((int)selection + 12) = 0;
		frm((CFlexCollection*)((int)self + 12));
		*(int*)((int)self + 88) = *(int*)((int)self + 88) + 1;
	}

	internal static unsafe int kgs(CTree* self)
	{
		int level = 0;
		CTree* parent = fug(self);
		// Counts ancestors through fug, so a root tree has depth 0 and a tree whose parent has no
		// parent has depth 1.
		while (parent != null)
		{
			level++;
			parent = fug(parent);
		}
		return level;
	}

	internal unsafe static ushort kgv(CTree* self, int* nIndex, CTreeItem* p)
	{
		*(int*)((int)p + 16) = (int)self;
		if (fuf(p) != null)
		{
			kha(fuf(p), p);
		}
		return ket(self, nIndex, p);
	}

	internal static unsafe void kha(CTree* self, CTreeItem* item)
	{
		int tree = 0;
		// A null item writes 0 into both owner fields, which makes the tree a root for kgq.
		if (item != null)
		{
			tree = (int)fuo(item);
		}
		*(int*)((int)self + 64) = tree;
		*(int*)((int)self + 68) = (int)item;
	}

	internal static unsafe void khd(CTree* self, int i, int j)
	{
		CTree* items = (CTree*)((int)self + 4);
		// The inner fru stores element j at index i, and its result is stored at index j. The
		// offsets here are 8 below those in kgr: the collection is at 4 rather than 12, and the
		// counter at 80 rather than 88.
		fru((CFlexCollection*)items, j, fru((CFlexCollection*)items, i, frt((CFlexCollection*)items, j)));
		*(int*)((int)self - 8 + 88) = *(int*)((int)self - 8 + 88) + 1;
	}

	internal static unsafe int khg(CTree* self, CTreeItem* pTreeItem1, CTreeItem* pTreeItem2)
	{
		CTreeItem* sortItem = fuh(self);
		int result;
		// Returns 1 when item 1 must follow item 2. With no sort item, raw addresses give a
		// stable, arbitrary order.
		if (0 == (int)sortItem)
		{
			if (pTreeItem1 > pTreeItem2)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
		}
		else
		{
			int flags = hab(sortItem, 0);
			// Bits 16 and 32 split items by whether hzm is positive before any attribute is
			// compared. For example, with bit 16 set, a positive item 1 and a non-positive item 2
			// give greater = false, so 0. Bit 16 moves positive items first, and bit 32 alone
			// moves them last.
			if ((flags & 48) != 0)
			{
				bool firstPositive = hzm(pTreeItem1) > 0;
				if (firstPositive != (hzm(pTreeItem2) > 0))
				{
					bool greater;
					if ((flags & 16) != 0)
					{
						greater = !firstPositive;
					}
					else
					{
						greater = firstPositive;
					}
					if (greater)
					{
						result = 1;
					}
					else
					{
						result = 0;
					}
					return result;
				}
			}
			int comparison = kgd(pTreeItem1, pTreeItem2, flags, ino(sortItem, 0));
			// Only a tie on the primary key consults the secondary levels stored at offset 44 of
			// the sort item, starting at level 1.
			if (0 == comparison)
			{
				int sortOpts = *(int*)((int)sortItem + 44);
				if (sortOpts != 0)
				{
					int count = kfv((CTLSortOpts*)sortOpts);
					int level = 1;
					if (level < count)
					{
						int order;
						do
						{
							comparison = kgd(pTreeItem1, pTreeItem2, icz((CTLSortOpts*)sortOpts, level), idc((CTLSortOpts*)sortOpts, level));
							if (0 != comparison)
							{
								order = ide((CTLSortOpts*)sortOpts, level);
								// Order 0 treats a positive comparison as "after", and order 1
								// treats a negative one as "after". Any other order value skips
								// the level and tries the next one.
								switch (order)
								{
								case 0:
									if (comparison > 0)
									{
										result = 1;
									}
									else
									{
										result = 0;
									}
									return result;
								case 1:
									if (comparison < 0)
									{
										result = 1;
									}
									else
									{
										result = 0;
									}
									return result;
								}
							}
							level++;
						}
						while (level < count);
					}
				}
			}
			// fuj selects the direction when no secondary level decided. A remaining tie falls
			// back to comparing addresses, so two distinct items never compare equal.
			if (0 == fuj(self))
			{
				bool greater;
				if (0 == comparison)
				{
					greater = (pTreeItem1 > pTreeItem2);
				}
				else
				{
					greater = (comparison > 0);
				}
				if (greater)
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
			else
			{
				bool less;
				if (0 == comparison)
				{
					less = (pTreeItem1 < pTreeItem2);
				}
				else
				{
					less = (comparison < 0);
				}
				if (less)
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
		}
		return result;
	}

	internal unsafe static void khp(CTree* self, CTree* pTree)
	{
	}

	internal unsafe static CTree* khq(CTree* self, int nShift)
	{
		int level = kgs(self);
		CTree* tree = self;
		// Walks upward, decreasing the depth per step, and returns the ancestor whose depth equals
		// nShift. For example, depth 3 with nShift 1 climbs two steps. A negative nShift or one
		// above the depth yields null.
		if (tree != null)
		{
			do
			{
				if (level == nShift)
				{
					return tree;
				}
				level--;
				tree = fug(tree);
			}
			while (tree != null);
		}
		return null;
	}

	internal static unsafe void kib(CTreeBuffer* self)
	{
		*(int*)((int)self + 8) = 0;
		*(int*)((int)self + 4) = 0;
	}

	internal static unsafe int kiq(CTreeItem* self)
	{
		// A pointer that cannot be read and written for 64 bytes counts as invalid.
		if (IsBadReadPtr((void*)self, 64u) != 0 || IsBadWritePtr((void*)self, 64u) != 0)
		{
			return 0;
		}
		uint tree = (uint)(*(int*)((int)self + 16));
		int result;
		// An owner value of 1 marks the item invalid, and 0 marks a free item as valid. Any other
		// value is checked as a tree by kgq.
		if (tree == 1u)
		{
			result = 0;
		}
		else
		{
			if (tree != 0u)
			{
				result = kgq((CTree*)tree);
			}
			else
			{
				result = 1;
			}
		}
		return result;
	}

	internal static unsafe void kir(CTreeItem* self)
	{
		if (fuf(self) != null)
		{
			// kjk runs first, and only while fuf reports a tree. Then the fields at 44 and 24 are
			// released and the low four bits at 56 are cleared.
			kjk(self);
		}
		hkv((ck*)((int)self + 44));
		ksb((CVariant*)((int)self + 24));
		*(short*)((int)self + 52) = 0;
		*(sbyte*)((int)self + 54) = 0;
		*(int*)((int)self + 56) &= -16;
	}

	internal static unsafe TValue* kiu(CTreeItem* self)
	{
		return (TValue*)(*(int*)((int)self + 40));
	}

	internal static unsafe CTreeItem* kiw(CTreeItem* self, CTreeItem* pTopParent)
	{
		// Returns the ancestor that sits directly below pTopParent, or self when self is a direct
		// child. For example, self→A→top returns A. With a null top, the climb ends at the root
		// item.
		if (pTopParent == self)
		{
			return pTopParent;
		}
		CTreeItem* child = self;
		CTreeItem* parent = kiv(self);
		if (parent != pTopParent)
		{
			do
			{
				child = parent;
				parent = kiv(parent);
			}
			while (parent != pTopParent);
		}
		return child;
	}

	internal static unsafe int kix(CTreeItem* self)
	{
		CTree* tree = fuo(self);
		int result;
		// Depth of the owning tree, or -1 for an item that belongs to no tree.
		if (tree != null)
		{
			result = kgs(tree);
		}
		else
		{
			result = -1;
		}
		return result;
	}

	internal unsafe static CTreeItem* kjd(CTreeItem* self)
	{
		CTreeItem* item = kiz(self);
		if (0 == (int)item)
		{
			return kiv(self);
		}
		return kjg(item);
	}

	internal unsafe static void kjh(CTreeItem* self)
	{
		// Offset 12 is cleared only when fuf reports a tree, so an already empty item is left
		// untouched.
		if (fuf(self) != null)
		{
			*(int*)((int)self + 12) = 0;
		}
	}

	internal unsafe static void kji(CTreeItem* self, CTree* pTree)
	{
		// A null tree is ignored. Otherwise the tree's owner links are set through kha before the
		// item records it at offset 12.
		if (pTree != null)
		{
			kha(pTree, self);
			*(int*)((int)self + 12) = (int)pTree;
		}
	}

	internal unsafe static CTree* kjj(CTreeItem* self)
	{
		// Creates the tree on first request with this item as owner, so repeated calls return the
		// same tree.
		if (fuf(self) == null)
		{
			kji(self, CreateTree(fuo(self), self));
		}
		return fuf(self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kjo(CTreeItem* self, CTreeItem* pParentItem)
	{
		// True only for a strict ancestor: self, a null pParentItem and a root item all give
		// false.
		if (self != pParentItem && 0 != (int)pParentItem)
		{
			CTreeItem* parent = kiv(self);
			if (0 != (int)parent)
			{
				while (parent != pParentItem)
				{
					parent = kiv(parent);
					if (0 == (int)parent)
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
		else
		{
			return false;
		}
	}

	internal unsafe static int kjp(CTreeItem* self, CTreeItem* pDestItem)
	{
		// Returns 1 when self is pDestItem or any of its ancestors, so unlike kjo, equality
		// counts.
		if (pDestItem != null)
		{
			while (pDestItem != self)
			{
				pDestItem = kiv(pDestItem);
				if (pDestItem == null)
				{
					return 0;
				}
			}
			return 1;
		}
		return 0;
	}

	internal static unsafe ushort kjs(CTreeItem* self, [MarshalAs(UnmanagedType.U1)] bool bSorted)
	{
		CTreeItem* sortOpts = (CTreeItem*)((int)self + 44);
		// Turning sorting off when no sort options exist at offset 44 returns 0 without creating
		// them.
		if (*(int*)sortOpts == 0 && !bSorted)
		{
			return 0;
		}
		*(bool*)fwd((ck*)sortOpts) = bSorted;
		return kjw(self);
	}

	internal static unsafe ushort kjt(CTreeItem* self, int lSortStyle, int lOrder)
	{
		// A negative order is rejected with 20146. A default request (order 0, style 0) on an item
		// without options returns 0 without creating any.
		if (0 > lOrder)
		{
			return 20146;
		}
		if (0 == lOrder && 0 == *(int*)((int)self + 44) && 0 == lSortStyle)
		{
			return 0;
		}
		// A false return from ida leaves the children unsorted and yields the same 20146 code.
		if (ida(fwd((ck*)((int)self + 44)), lSortStyle, lOrder))
		{
			return kjw(self);
		}
		return 20146;
	}

	internal static unsafe ushort kju(CTreeItem* self, CAttribute* pSortAttribute, int lOrder)
	{
		if (0 > lOrder)
		{
			return 20146;
		}
		// Same rule as kjt, with the default being the cgk attribute.
		if (0 == lOrder && 0 == *(int*)((int)self + 44) && cgk == pSortAttribute)
		{
			return 0;
		}
		if (idd(fwd((ck*)((int)self + 44)), pSortAttribute, lOrder))
		{
			return kjw(self);
		}
		return 20146;
	}

	internal static unsafe ushort kjv(CTreeItem* self, int eSortMethod, int lOrder)
	{
		if (0 > lOrder)
		{
			return 20146;
		}
		// Same rule as kjt, with the default being sort method 0.
		if (0 == lOrder && 0 == *(int*)((int)self + 44) && 0 == eSortMethod)
		{
			return 0;
		}
		if (idf(fwd((ck*)((int)self + 44)), eSortMethod, lOrder))
		{
			return kjw(self);
		}
		return 20146;
	}

	internal static unsafe ushort kjw(CTreeItem* self)
	{
		// Re-sorting happens only when ful reports true and the item has a child tree. Otherwise
		// the result is 0.
		if (ful(self))
		{
			CTree* kids = fuf(self);
			if (0 != (int)kids)
			{
				return khc(kids);
			}
		}
		return 0;
	}

	internal unsafe static int kkb(CTreeItem* self, CAttribute* paAttrib, CVariant* rvVData)
	{
		// Only the cgh attribute is answered: the variant at offset 16 is copied into rvVData with
		// result 1. Any other attribute returns 0 and leaves rvVData unchanged.
		if (paAttrib == cgh)
		{
			fha(rvVData, (CVariant*)((int)self + 16));
			return 1;
		}
		return 0;
	}

	internal static unsafe CSelectSolidPen* kke(CSelectSolidPen* self, CDCX* dc, uint clr)
	{
		*(int*)((int)self + 8) = (int)dc;
		// Stores the pen at 0, the device context at 8 and the previously selected object at 4.
		// kkf needs these three fields on the same object.
		HPEN__* pen = CreatePen(0, 0, clr);
		*(int*)self = (int)pen;
		*(int*)((int)self + 4) = (int)SelectObject(eim((CDCX*)(*(int*)((int)self + 8))), (void*)pen);
		return self;
	}

	internal static unsafe void kkf(CSelectSolidPen* self)
	{
		// The previous object is selected back before the pen is deleted, so the pen is no longer
		// selected into the device context when it is freed.
		SelectObject(eim((CDCX*)(*(int*)((int)self + 8))), (void*)(*(int*)((int)self + 4)));
		DeleteObject((void*)(*(int*)self));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kkg(CTreeCellData* self)
	{
		int flag;
		// Tests the chn bit of the flag word at offset 112. kkh and kki test chh and chg in that
		// word the same way.
		if ((*(int*)((int)self + 112) & chn) == 0)
		{
			flag = 0;
		}
		else
		{
			flag = 1;
		}
		return (byte)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kkh(CTreeCellData* self)
	{
		int flag;
		if ((*(int*)((int)self + 112) & chh) == 0)
		{
			flag = 0;
		}
		else
		{
			flag = 1;
		}
		return (byte)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kki(CTreeCellData* self)
	{
		int flag;
		if ((*(int*)((int)self + 112) & chg) == 0)
		{
			flag = 0;
		}
		else
		{
			flag = 1;
		}
		return (byte)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kkj(CTreeMetrics* self)
	{
		int flagSet;
		if ((*(int*)((int)self + 152) & chj) == 0)
		{
			flagSet = 0;
		}
		else
		{
			flagSet = 1;
		}
		int result;
		// Requires the chj flag and a non-negative value at offset 40.
		if (flagSet != 0 && *(int*)((int)self + 40) >= 0)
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
	internal static unsafe bool kkk(CTreeMetrics* self)
	{
		int result;
		int flags = *(int*)((int)self + 152);
		// True only when both chi and chg are set. kls and klv use this to add the band at offset
		// 212.
		if ((flags & chi) != 0 && (flags & chg) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal static unsafe void kkn(CTreeMetrics* self, CDCX* dc, CRect* rc)
	{
		*(int*)rc += -1;
		*(int*)((int)rc + 8) += -1;
		kkm(self, dc, rc, (uint)(*(int*)((int)self + 60)));
		*(int*)rc += 2;
		*(int*)((int)rc + 8) += 2;
		kkm(self, dc, rc, (uint)(*(int*)((int)self + 64)));
		*(int*)rc += -1;
		*(int*)((int)rc + 8) += -1;
		kkm(self, dc, rc, (uint)(*(int*)((int)self + 56)));
	}

	internal unsafe static void kko(CTreeMetrics* self, CDCX* dc, CRect* rc)
	{
		*(int*)rc += 1;
		*(int*)((int)rc + 4) += -1;
		*(int*)((int)rc + 12) += -1;
		kkm(self, dc, rc, (uint)(*(int*)((int)self + 60)));
		*(int*)((int)rc + 4) += 2;
		*(int*)((int)rc + 12) += 2;
		int flagSet;
		if ((chn & *(int*)((int)self + 152)) == 0)
		{
			flagSet = 0;
		}
		else
		{
			flagSet = 1;
		}
		if (flagSet != 0)
		{
			*(int*)rc = *(int*)rc + -2;
		}
		kkm(self, dc, rc, (uint)(*(int*)((int)self + 64)));
		*(int*)((int)rc + 4) += -1;
		*(int*)((int)rc + 12) += -1;
		if ((chn & *(int*)((int)self + 152)) == 0)
		{
			flagSet = 0;
		}
		else
		{
			flagSet = 1;
		}
		if (flagSet != 0)
		{
			*(int*)rc = *(int*)rc + 1;
		}
		else
		{
			*(int*)rc = *(int*)rc + -1;
		}
		kkm(self, dc, rc, (uint)(*(int*)((int)self + 56)));
	}

	internal unsafe static CIGridRowMetrics* kkr(lx* self)
	{
		return (CIGridRowMetrics*)(*(int*)self);
	}

	internal static unsafe void kkt(CTreeMetrics* self, CDrawData* rDData)
	{
		elk((CCellMetrics*)self, rDData);
	}

	internal static unsafe void kkv(CTreeMetrics* self, CDrawData* rDData, [MarshalAs(UnmanagedType.U1)] bool bSelected, CRect* rcBounds)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool klc(CTreeCellData* self)
	{
		return ((*(int*)((int)self + 108) >> 1) & 1) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kld(CTxtAndPicCell* self)
	{
		return 0 < *(int*)((int)self + 72);
	}

	internal static unsafe void kle(CTreeMetrics* self, CMeasureData* rMData)
	{
		// klt runs only when the cached pair at offsets 24 and 28 differs from the measure data's
		// values at 36 and 40.
		if (*(int*)((int)self + 24) != *(int*)((int)rMData + 36) || *(int*)((int)self + 28) != *(int*)((int)rMData + 40))
		{
			klt(self, rMData);
		}
	}

	internal unsafe static void kln(CTreeMetrics* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kls(CTreeMetrics* self, int* lHeight, CMeasureData* rMData)
	{
		int rowHeight;
		int height = *(int*)((int)rMData + 40);
		*(int*)lHeight = height;
		// With a given height and mode 1 under kkk, the band at offset 212 plus one pixel is
		// added. For example, 20 with a band of 15 becomes 36.
		if (-1 != height)
		{
			if (1 == *(int*)((int)rMData + 32) && kkk(self))
			{
				*(int*)lHeight = height + *(int*)((int)self + 212) + 1;
			}
		}
		else if (2 == *(int*)((int)rMData + 32))
		{
			rowHeight = *(int*)((int)self + 52);
			if (-1 != rowHeight)
			{
				*(int*)lHeight = rowHeight;
				if (kkk(self))
				{
					*(int*)lHeight = rowHeight + *(int*)((int)self + 212) + 1;
				}
				else if (rowHeight == *(int*)((int)self + 28))
				{
					return false;
				}
			}
		}
		return true;
	}

	internal static unsafe int klv(CTreeMetrics* self, int* lHGridCells, int* lHGCaption)
	{
		int height = *(int*)((int)self + 216);
		int* flags = (int*)((int)self + 152);
		// The band adds its height at offset 212 plus one separator pixel, plus one more when chh
		// is clear. Without the band, chn adds one pixel unless both chh and chg are set.
		if (kkk(self))
		{
			height = *(int*)((int)self + 212) + height + 1;
			if ((*flags & chh) == 0)
			{
				height++;
			}
		}
		else
		{
			int flagValue = *flags;
			if ((flagValue & chn) != 0)
			{
				if ((flagValue & chh) == 0 || (flagValue & chg) == 0)
				{
					height++;
				}
			}
		}
		int baseHeight = height;
		// The minimums at offsets 200 (when kmg) and 192 (when chp) only raise the height, and klw
		// then evens it.
		if (kmg(self))
		{
			int minHeight = *(int*)((int)self + 200);
			if (height < minHeight)
			{
				height = minHeight;
			}
		}
		if ((*flags & chp) != 0)
		{
			int minHeight = *(int*)((int)self + 192);
			if (height < minHeight)
			{
				height = minHeight;
			}
		}
		height = klw(self, height);
		// Outputs are written only when the height grew. For example, base 35 raised to 40 with
		// *lHGridCells at 18 and chh set gives cells 20 and caption 40-20-1 = 19.
		if (baseHeight < height)
		{
			if (kkk(self))
			{
				*lHGridCells += (height - baseHeight) / 2;
				int caption = height - *lHGridCells - 1;
				if ((*flags & chh) == 0)
				{
					caption--;
				}
				*lHGCaption = caption;
			}
			else
			{
				int cells = height;
				if ((*flags & chn) != 0)
				{
					cells--;
				}
				*lHGridCells = cells;
			}
		}
		return height;
	}

	internal unsafe static int klw(CTreeMetrics* self, int lHeight)
	{
		// An odd positive height is raised to the next even value unless igy accepts the cell data
		// at offset 40, so 35 becomes 36. Negative odd values give a remainder of -1 and are
		// unchanged.
		if (!igy((CTreeCellData*)((int)self + 40)) && lHeight % 2 > 0)
		{
			return lHeight + 1;
		}
		return lHeight;
	}

	internal static unsafe void kmd(ly* self)
	{
		kmz((lx*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kmg(CTreeMetrics* self)
	{
		int flags = *(int*)((int)self + 152);
		int result = 0;
		if ((flags & chm) != 0)
		{
			// The inner test always passes when the style at offset 136 is 4 or 5, so the result
			// is true exactly when chm is set and the style is 4 or 5.
			if ((flags & chh) != 0 || (flags & chi) != 0 || -1 != *(int*)((int)self + 136))
			{
				int style = *(int*)((int)self + 136);
				if (style == 5 || style == 4)
				{
					result = 1;
				}
			}
		}
		return (byte)result != 0;
	}

	internal static unsafe uint kmh(CTreeMetrics* self, [MarshalAs(UnmanagedType.U1)] bool bSelected)
	{
		uint result;
		// Style 3 at offset 68 uses the selected color at offset 176 (also returned by kmn) for
		// selected cells. Every other case uses offset 56.
		if (bSelected && 3 == *(int*)((int)self + 68))
		{
			result = (uint)(*(int*)((int)self + 176));
		}
		else
		{
			result = (uint)(*(int*)((int)self + 56));
		}
		return result;
	}

	internal static unsafe uint kml(CTreeMetrics* self)
	{
		// Getters kml, kmm, kmn and kmo read the colors at 168, 164, 176 and 172, and setters kmp,
		// kmq, kmr and kms write the same four fields.
		return (uint)(*(int*)((int)self + 168));
	}

	internal static unsafe uint kmm(CTreeMetrics* self)
	{
		return (uint)(*(int*)((int)self + 164));
	}

	internal static unsafe uint kmn(CTreeMetrics* self)
	{
		return (uint)(*(int*)((int)self + 176));
	}

	internal static unsafe uint kmo(CTreeMetrics* self)
	{
		return (uint)(*(int*)((int)self + 172));
	}

	internal static unsafe void kmp(CTreeMetrics* self, uint clr)
	{
		*(int*)((int)self + 168) = (int)clr;
	}

	internal static unsafe void kmq(CTreeMetrics* self, uint clr)
	{
		*(int*)((int)self + 164) = (int)clr;
	}

	internal static unsafe void kmr(CTreeMetrics* self, uint clr)
	{
		*(int*)((int)self + 176) = (int)clr;
	}

	internal static unsafe void kms(CTreeMetrics* self, uint clr)
	{
		*(int*)((int)self + 172) = (int)clr;
	}

	internal unsafe static void kmt(CTreeMetrics* self, uint clr)
	{
	}

	internal unsafe static void kmu(CTreeMetrics* self, uint clr)
	{
	}

	internal static unsafe int kmv(CTreeMetrics* self)
	{
		return 0;
	}

	internal static unsafe int kmw(CTreeMetrics* self)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kmx(CTreeMetrics* self)
	{
		return true;
	}

	internal unsafe static ly* kmy(ly* self, CIGridRowMetrics* pif)
	{
		// Returns self so construction can be chained.
		kna((lx*)self, pif);
		return self;
	}

	/// <summary>
	/// Each x coordinate is scaled by 1440 over the divisor at offset 0, and each y by 1440 over
	/// the divisor at offset 4. For example, x 48 with divisor 96 gives 720. MulDiv rounds, and
	/// returns -1 on overflow or a zero divisor.
	/// </summary>
	internal unsafe static CRect* kne(CTransformCoords* self, CRect* result, CRect* rcPixels)
	{
		*(int*)result = MulDiv(1440, *(int*)rcPixels, *(int*)self);
		*(int*)((int)result + 4) = MulDiv(1440, *(int*)((int)rcPixels + 4), *(int*)((int)self + 4));
		*(int*)((int)result + 8) = MulDiv(1440, *(int*)((int)rcPixels + 8), *(int*)self);
		*(int*)((int)result + 12) = MulDiv(1440, *(int*)((int)rcPixels + 12), *(int*)((int)self + 4));
		return result;
	}

	/// <summary>
	/// Fills the four device values that knh divides by and multiplies with.
	/// </summary>
	internal static unsafe void kng(CTransformCoordsEx* self, HDC__* hdc)
	{
		*(int*)((int)self + 16) = GetDeviceCaps(hdc, 4);
		*(int*)((int)self + 20) = GetDeviceCaps(hdc, 8);
		*(int*)((int)self + 8) = GetDeviceCaps(hdc, 6);
		*(int*)((int)self + 12) = GetDeviceCaps(hdc, 10);
	}

	/// <summary>
	/// x uses (offset 16 × 100) / offset 20, and y uses (offset 8 × 100) / offset 12. For example,
	/// x 120 with 300 and 1200 gives 120·30000/1200 = 3000.
	/// </summary>
	internal static unsafe CRect* knh(CTransformCoordsEx* self, CRect* result, CRect* rcPixels)
	{
		*(int*)result = MulDiv(*(int*)rcPixels, *(int*)((int)self + 16) * 100, *(int*)((int)self + 20));
		*(int*)((int)result + 8) = MulDiv(*(int*)((int)rcPixels + 8), *(int*)((int)self + 16) * 100, *(int*)((int)self + 20));
		*(int*)((int)result + 4) = MulDiv(*(int*)((int)rcPixels + 4), *(int*)((int)self + 8) * 100, *(int*)((int)self + 12));
		*(int*)((int)result + 12) = MulDiv(*(int*)((int)rcPixels + 12), *(int*)((int)self + 8) * 100, *(int*)((int)self + 12));
		return result;
	}

	internal static unsafe uint kni(CTLShowTooltip* self)
	{
		return kpy((CUnk*)self);
	}

	internal static unsafe uint knj(CTLShowTooltip* self)
	{
		return kpz((CUnk*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool knt(CTLShowTooltip* self)
	{
		// True when the byte at offset 4 is zero.
		return (byte)((*(sbyte*)((int)self + 4) == 0) ? 1 : 0) != 0;
	}

	internal static unsafe int koy(CTLShowTooltip* self, int iID)
	{
		int value;
		// iID 0 reads the first pair (offsets 32 and 36 in kpa), and any other iID reads the
		// second pair (40 and 44).
		if (0 == iID)
		{
			value = *(int*)((int)self + 32);
		}
		else
		{
			value = *(int*)((int)self + 40);
		}
		return value;
	}

	internal unsafe static void koz(CTLShowTooltip* self, int iID, int lX)
	{
	}

	internal static unsafe int kpa(CTLShowTooltip* self, int iID)
	{
		int value;
		if (0 == iID)
		{
			value = *(int*)((int)self + 36);
		}
		else
		{
			value = *(int*)((int)self + 44);
		}
		return value;
	}

	internal unsafe static void kpb(CTLShowTooltip* self, int iID, int lY)
	{
	}
}
