/*
 * Support routines for a tree control: they copy items between trees, walk the parent and owner
 * links between trees and items, compare items for sorting, and attach child trees to items. Sort
 * options are changed through les, leu, lev and ler, and each successful change ends in lew, which
 * re-sorts the item's child tree. The cell-metrics helpers derive row and caption heights from
 * feature bits, and lfo and lfp draw three offset lines and put the rectangle back as it was. The
 * remaining helpers hide tooltips, pair a GDI pen with its restore, and convert pixel rectangles
 * into twips or hundredths of a millimetre.
 */
using System;

internal unsafe partial class Module1
{
    internal static unsafe int CopyBeforeItemFromTree(CVirtualizer* pVirtualizer, CTLTree* pTreeDest, int lIndex, CTLTree* pTreeSrc)
    {
        CTLTreeItem* pTreeItemSrc;
        int i;
        int lItemCount;
        // Stays -1 when the destination has nonzero attributes or the source is empty, so callers
        // get a failure code from either case.
        int nRetVal = -1;
        if (pTreeDest->lTreeAttributes == 0)
        {
            lItemCount = pTreeSrc->fc.lCount;
            for (i = 0;
                i < lItemCount;
                ++i)
            {
                pTreeItemSrc = (CTLTreeItem*)gev(&pTreeSrc->fc, i);
                // Source item i goes to slot lIndex + i, so the copied block keeps source order.
                // For example, lIndex 3 places items 0, 1 and 2 at 3, 4 and 5. The first negative
                // result stops the copy, and items already copied stay in place.
                nRetVal = CopyBeforeItemFromItem(pVirtualizer, pTreeDest, i + lIndex, pTreeItemSrc, 1);
                if (nRetVal < 0) break;
            }
        }
        return nRetVal;
    }

    internal static unsafe int CopyToTreeFromItem(CVirtualizer* pVirtualizer, CTLTree* pTreeDest, CTLTreeItem* pTreeItemSrc, int bCopySub)
    {
        int iIndexDest;
        // Using the current count as the insertion index appends the item after the last one.
        iIndexDest = pTreeDest->fc.lCount;
        return CopyBeforeItemFromItem(pVirtualizer, pTreeDest, iIndexDest, pTreeItemSrc, bCopySub);
    }

    internal static unsafe void kzr(CTreeItem* a, TStream* Stream, int bCopyKids)
    {
    }

    internal static unsafe void kzs(CTreeItem* a, TStream* Stream)
    {
    }

    internal static unsafe TToolTipsRegistration* kzw(TToolTipsRegistration* a)
    {
        kzy(a);
        return a;
    }

    internal static unsafe void kzx(TToolTipsRegistration* a)
    {
        kzz(a);
    }

    internal static unsafe void laf(CBTToolTips* a)
    {
        // Only an active tooltip with a window is hidden, but bIsActive is cleared in every case.
        if (0 != a->bIsActive && null != a->hwndTooltip)
        {
            if (null != a->hwndTimerTooltip)
            {
                // A pending timer tooltip held mouse capture, so capture is released and the
                // handle cleared before hiding.
                ReleaseCapture();
                a->hwndTimerTooltip = null;
            }
            // Flags 151 combine SWP_NOSIZE, SWP_NOMOVE, SWP_NOZORDER, SWP_NOACTIVATE and
            // SWP_HIDEWINDOW. This hides the window without moving it or changing activation.
            SetWindowPos(a->hwndTooltip, null, 0, 0, 0, 0, 151);
            UpdateWindow(a->hwndParent);
        }
        a->bIsActive = 0;
    }

    internal static unsafe uint lan(CBTToolTips* a)
    {
        return (uint)0x80000018;
    }

    internal static unsafe void lao(CVirtSelection* a)
    {
        eft(&a->ra);
    }

    internal static unsafe int laq(CTLSortOpts* a)
    {
        // Returns 1 when no extra options are allocated, otherwise the option count plus one. lcb
        // treats this as an exclusive bound for indices that start at 1.
        if (0 == a->ca.lExtent)
            return 1;
        else
            return iuc(&a->ca)->lCount + 1;
    }

    internal static unsafe bool lar(CTree* a)
    {
        return false;
    }

    internal static unsafe int las(CTree* a)
    {
        return a->fc.lCount;
    }

    internal static unsafe CTreeItem* lat(CTree* a, int nIndex)
    {
        return (CTreeItem*)gev(&a->fc, nIndex);
    }

    internal static unsafe CTreeItem* lau(CTree* a, int lIndex, CTreeVisitor* Visitor)
    {
        return (CTreeItem*)gev(&a->fc, lIndex);
    }

    internal static unsafe CTreeItem* lav(CTree* a, int lIndex)
    {
        return (CTreeItem*)gev(&a->fc, lIndex);
    }

    internal static unsafe int law(CTree* a, void* key1, void* key2)
    {
        return 0;
    }

    internal static unsafe void* lax(CTree* a, void* pItem)
    {
        return pItem;
    }

    internal static unsafe int lay(CTreeItem* a, CTreeItem* pItem, int lFlags, CAttribute* pAttribute)
    {
        // Every attribute except cog and cmv goes to lep. Those two compare the items' own var
        // values directly through loa.
        if (cog != pAttribute && cmv != pAttribute)
        {
            int funcRetVal = lep(a, pItem, lFlags, pAttribute);
            return funcRetVal;
        }
        else
            return loa(&a->var, &pItem->var, lFlags);
    }

    internal static unsafe void lbf(CTreeSortedFlexCollection* a)
    {
        geg(&a->fc);
    }

    internal static unsafe int lbl(CTree* a)
    {
        int funcRetVal = 0;
        int bResult = 0;
        // Walks upward through pTreeItemParent, recursing once per level; 124 bytes of the tree
        // must be readable and writable. The result is 1 when the walk reaches a parentless tree
        // that either has no owner or whose owner passes ldp.
        if (IsBadReadPtr(a, 124) == 0 && IsBadWritePtr(a, 124) == 0)
        {
            CTree* pParent = a->pTreeItemParent;
            if ((pParent == null && a->pOwner == null) || (pParent == null && ldp((CTreeItem*)a->pOwner) != 0) || lbl(pParent) != 0)
                bResult = 1;
        }

        funcRetVal = bResult;

        return funcRetVal;
    }

    internal static unsafe void lbm(CTree* a)
    {
        CVirtSelection* pVirtSel;
        // The virtual selection is emptied and its highest index reset before the collection is
        // processed, so no selection refers to cleared positions.
        pVirtSel = &a->virtSel;
        gvq(&pVirtSel->ic);
        pVirtSel->lHighestVirtIndex = 0;
        gem(&a->fc);
        // TreeChange is bumped so anything that caches tree state can see the contents changed.
        a->TreeChange = a->TreeChange + 1;
    }

    internal static unsafe int lbn(CTree* a)
    {
        int funcRetVal = 0;
        CTree* pTree = null;

        funcRetVal = 0;
        pTree = ghn(a);
        if (pTree != null)
        {
            // Counts the ghn steps until null, which gives this tree's depth. A tree whose ghn is
            // null returns 0.
            do
            {
                funcRetVal = funcRetVal + 1;
                pTree = ghn(pTree);
            } while (!(pTree == null));
        }

        return funcRetVal;
    }

    internal static unsafe ushort lbq(CTree* a, int* nIndex, CTreeItem* p)
    {
        // The item is linked to this tree before insertion. An item that already has a child tree
        // has that tree re-parented to it through lbv.
        p->pTreeItemParent = a;
        if (ghm(p) != null)
        {
            lbv(ghm(p), p);
        }
        return kzl(a, nIndex, p);
    }

    internal static unsafe void lbv(CTree* a, CTreeItem* b)
    {
        CTree* tree = null;
        if (b != null)
        {
            // The child tree takes as its parent the tree that holds b, or null when b is null,
            // and records b as its owner.
            tree = ghv(b);
        }
        else
        {
            tree = null;
        }
        a->pTreeItemParent = tree;
        a->pOwner = b;
    }

    internal static unsafe void lby(CTree* a, int i, int j)
    {
        CTree* pTree = (CTree*)((nint)a - 40);
        CFlexCollection* pThis = &pTree->fc;
        // The nested calls read slot j, write it into slot i, then write what the inner gew
        // returns into slot j, and TreeChange is incremented afterwards.
        gew(pThis, j, gew(pThis, i, gev(pThis, j)));
        pTree->TreeChange = pTree->TreeChange + 1;
    }

    /// <summary>
    /// Returns 1 when pTreeItem1 should come after pTreeItem2, otherwise 0. Ties fall back to
    /// comparing pointer values, so distinct items never compare equal.
    /// </summary>
    internal static unsafe int lcb(CTree* a, CTreeItem* pTreeItem1, CTreeItem* pTreeItem2)
    {
        CTreeItem* pSortParent;
        int lAttributes;
        bool bResult;
        CTLSortOpts* psoTemp;
        int lNumOpts;
        int i;
        int nCompareVal;
        int lSortOrder;
        pSortParent = gho(a);
        if (0 == (nint)pSortParent)
        {
            // Without a sort parent, items are ordered by address alone.
            return (nint)pTreeItem1 > (nint)pTreeItem2 ? 1 : 0;
        }
        lAttributes = hoe(pSortParent, 0);
        // With bit 16 or 32 set, items whose ipk is not positive are separated from the rest. Bit
        // 16 puts them after the others, and otherwise they go first. This applies only when
        // exactly one of the two items is valid.
        if (0 != (lAttributes & 48))
        {
            bool bValid1 = (0 < ipk(pTreeItem1));
            bool bValid2 = (0 < ipk(pTreeItem2));
            if (bValid1 != bValid2)
            {
                if (0 != (lAttributes & 16))
                    bResult = !bValid1;
                else
                    bResult = bValid1;
                return bResult ? 1 : 0;
            }
        }
        nCompareVal = lay(pTreeItem1, pTreeItem2, lAttributes, jho(pSortParent, 0));
        if (0 == nCompareVal)
        {
            psoTemp = (CTLSortOpts*)pSortParent->cs.pEditCtrl;
            if (0 != (nint)psoTemp)
            {
                // The extra options are indexed from 1. With laq returning n, the loop visits
                // indices 1 through n - 1.
                lNumOpts = laq(psoTemp);
                i = 1;
                if (i < lNumOpts)
                {
                    do
                    {
                        nCompareVal = lay(pTreeItem1, pTreeItem2, itr(psoTemp, i), itu(psoTemp, i));
                        if (0 != nCompareVal)
                        {
                            lSortOrder = itw(psoTemp, i);
                            // Sort order 1 is descending and 0 ascending for this option. Any
                            // other value skips the result and moves on to the next option. An
                            // option that decides the order returns at once, so the ghq reversal
                            // below is not applied.
                            switch (lSortOrder)
                            {
                                case 1:
                                    return nCompareVal < 0 ? 1 : 0;
                                case 0:
                                    return nCompareVal > 0 ? 1 : 0;
                            }
                        }
                        i = i + 1;
                    } while (i < lNumOpts);
                }
            }
        }

        // When ghq is nonzero the primary comparison and the address tie-break are both reversed.
        if (0 == ghq(a))
        {
            if (nCompareVal == 0)
                bResult = (nint)pTreeItem1 > (nint)pTreeItem2;
            else
                bResult = (nCompareVal > 0);
        }
        else
        {
            if (nCompareVal == 0)
                bResult = (nint)pTreeItem1 < (nint)pTreeItem2;
            else
                bResult = (nCompareVal < 0);
        }

        return bResult ? 1 : 0;
    }

    internal static unsafe void lck(CTree* a, CTree* pTree)
    {
    }

    internal static unsafe CTree* lcl(CTree* a, int nShift)
    {
        int nLevel;
        CTree* pRetVal = null;
        // Starts at a's depth and steps up one tree per loop, decrementing the level. For example,
        // depth 3 with nShift 1 returns the tree two levels up. Returns null if no level matches.
        nLevel = lbn(a);

        pRetVal = a;
        if (a != null)
        {
            do
            {
                if (nLevel == nShift)
                {
                    return pRetVal;
                }
                --nLevel;
                pRetVal = ghn(pRetVal);
            } while (!(pRetVal == null));
        }
        return null;
    }

    internal static unsafe void lcy(CTreeBuffer* a)
    {
        a->lCount = 0;
        a->pBuf = null;
    }

    internal static unsafe int ldp(CTreeItem* a)
    {
        // A pointer value of 1 in pTreeItemParent is rejected like an unreadable item. A null
        // parent counts as attached, and any other parent defers to lbl.
        if (IsBadReadPtr(a, 96) == 0
            && IsBadWritePtr(a, 96) == 0)
        {
            CTree* treeItemParent = a->pTreeItemParent;
            if ((nint)treeItemParent != 1)
            {
                var result = null != treeItemParent ? lbl(treeItemParent) : 1;
                return result;
            }
        }
        return 0;
    }

    internal static unsafe void ldq(CTreeItem* a)
    {
        // Any child tree is released through lej before the item's sort options and value are
        // cleared. The low four attribute bits are then reset.
        if (ghm(a) != null)
        {
            lej(a);
        }
        hzq(&a->cs);
        lne(&a->var);
        a->nOpenLevel = 0;
        a->sCloseState = 0;
        a->attributes = a->attributes & ~15;
    }

    internal static unsafe TValue* ldt(CTreeItem* a)
    {
        return a->pTreeBuffer;
    }

    internal static unsafe CTreeItem* ldv(CTreeItem* a, CTreeItem* pTopParent)
    {
        CTreeItem* funcRetVal = null;
        CTreeItem* pRetVal = null;
        CTreeItem* pCurrent = null;

        pCurrent = a;
        // Climbs ldu from a and returns the ancestor directly below pTopParent, or a itself when a
        // is pTopParent. pTopParent must lie on a's ldu chain for the loop to stop.
        if ((nint)pTopParent == (nint)a)
        {
            funcRetVal = pTopParent;
            return funcRetVal;
        }
        pCurrent = a;
        pRetVal = ldu(a);
        if ((nint)pRetVal != (nint)pTopParent)
        {
            do
            {
                pCurrent = pRetVal;
                pRetVal = ldu(pRetVal);
            } while (!((nint)pRetVal == (nint)pTopParent));
        }

        funcRetVal = pCurrent;

        return funcRetVal;
    }

    internal static unsafe int ldw(CTreeItem* a)
    {
        int funcRetVal = 0;
        CTree* pTree = null;

        pTree = ghv(a);
        // Returns -1 for an item not held by any tree, otherwise the holding tree's depth.
        if (pTree != null)
            funcRetVal = lbn(pTree);
        else
            funcRetVal = -1;

        return funcRetVal;
    }

    internal static unsafe CTreeItem* lec(CTreeItem* a)
    {
        CTreeItem* funcRetVal = null;
        CTreeItem* pRetVal = null;

        // When ldy yields nothing the result is ldu(a); otherwise lef is applied to what ldy
        // returned.
        pRetVal = ldy(a);
        if (0 == (nint)pRetVal)
        {
            funcRetVal = ldu(a);
        }
        else
        {
            funcRetVal = lef(pRetVal);
        }

        return funcRetVal;
    }

    internal static unsafe void leg(CTreeItem* a)
    {
        if (ghm(a) != null)
        {
            // Only the item's pointer is cleared; the child tree object itself is left untouched.
            a->pTree = null;
        }
    }

    internal static unsafe void leh(CTreeItem* a, CTree* pTree)
    {
        if (pTree != null)
        {
            // lbv links the tree back to this item before the item stores it, so both directions
            // agree. A null tree is ignored.
            lbv(pTree, a);
            a->pTree = pTree;
        }
    }

    internal static unsafe CTree* lei(CTreeItem* a)
    {
        // Creates the child tree on first use, parented to the item's own tree, so repeated calls
        // return the same tree.
        if (ghm(a) == null)
            leh(a, CreateTree(ghv(a), a));
        return ghm(a);
    }

    internal static unsafe bool len(CTreeItem* a, CTreeItem* pParentItem)
    {
        CTreeItem* pRetVal = null;

        // True only when pParentItem is a proper ancestor reached through ldu. The item itself and
        // a null argument both give false.
        if ((nint)a != (nint)pParentItem && (0 != (nint)pParentItem))
        {
            pRetVal = ldu(a);
            if (0 != (nint)pRetVal)
            {
                do
                {
                    if ((nint)pRetVal == (nint)pParentItem)
                    {
                        return true;
                    }
                    pRetVal = ldu(pRetVal);
                } while (!(0 == (nint)pRetVal));
            }
            return false;
        }
        return false;
    }

    internal static unsafe int leo(CTreeItem* a, CTreeItem* pDestItem)
    {
        // Returns 1 when a is pDestItem or one of its ldu ancestors. This can check whether a move
        // would put an item under its own descendant.
        if (pDestItem != null)
        {
            do
            {
                if ((nint)pDestItem == (nint)a)
                {
                    return 1;
                }
                pDestItem = ldu(pDestItem);
            } while (!(pDestItem == null));
        }
        return 0;
    }

    internal static unsafe ushort ler(CTreeItem* a, bool bSorted)
    {
        // Turning sorting off on an item with no options object returns 0 without creating one.
        if (a->cs.pEditCtrl == null && !bSorted) return 0;
        *(bool*)gjl(&a->cs) = bSorted;
        return lew(a);
    }

    internal static unsafe ushort les(CTreeItem* a, int lSortStyle, int lOrder)
    {
        // A negative order is rejected with 20146, as is any value the options setter refuses.
        if (0 > lOrder)
            return 20146;

        // Setting default values on an item with no options returns 0, so no options object is
        // allocated just to hold defaults.
        if (0 == lOrder && null == a->cs.pEditCtrl && 0 == lSortStyle)
            return 0;

        if (its(gjl(&a->cs), lSortStyle, lOrder))
            return lew(a);
        else
            return 20146;
    }

    internal static unsafe ushort leu(CTreeItem* a, CAttribute* pSortAttribute, int lOrder)
    {
        if (0 > lOrder)
            return 20146;

        if (0 == lOrder && null == a->cs.pEditCtrl && cog == pSortAttribute)
            return 0;

        if (itv(gjl(&a->cs), pSortAttribute, lOrder))
            return lew(a);
        else
            return 20146;
    }

    internal static unsafe ushort lev(CTreeItem* a, int eSortMethod, int lOrder)
    {
        if (0 > lOrder)
            return 20146;

        if (0 == lOrder && null == a->cs.pEditCtrl && 0 == eSortMethod)
            return 0;

        if (itx(gjl(&a->cs), eSortMethod, lOrder))
            return lew(a);
        else
            return 20146;
    }

    internal static unsafe ushort lew(CTreeItem* a)
    {
        CTree* pTree = null;

        // The child tree is re-sorted through lbx only when ghs holds and a child tree exists;
        // otherwise the result is 0.
        if (ghs(a))
        {
            pTree = ghm(a);
            if (0 != (nint)pTree)
                return lbx(pTree);
        }
        return 0;
    }

    internal static unsafe int lfc(CTreeItem* a, CAttribute* paAttrib, CVariant* rvVData)
    {
        // Only the cod attribute is served: the item's value is copied into rvVData and 1
        // returned. Every other attribute returns 0 with rvVData untouched.
        if (paAttrib == cod)
        {
            ftp(rvVData, &a->var);
            return 1;
        }

        return 0;
    }

    internal static unsafe CSelectSolidPen* lff(CSelectSolidPen* a, CDCX* dc, uint clr)
    {
        HPEN__* hNewPen;

        a->hdc = dc;

        // Creates a solid pen of width 0, which draws one pixel wide, and selects it while keeping
        // the previous pen. lfg must be called later to undo this.
        hNewPen = CreatePen(0, 0, clr);
        a->hpen = hNewPen;


        var hOldPen = SelectObject(etd(a->hdc), hNewPen);
        a->hOldPen = hOldPen;

        return a;
    }

    internal static unsafe void lfg(CSelectSolidPen* a)
    {
        var hOldPen = a->hOldPen;
        var hNewPen = a->hpen;
        // The old pen is selected back before the new one is deleted, because GDI should not
        // delete a pen that is still selected into a device context.
        SelectObject(etd(a->hdc), hOldPen);
        DeleteObject(hNewPen);
    }

    internal static unsafe bool lfh(CTreeCellData* a)
    {
        bool funcRetVal = false;
        bool bResult = (a->lFeatures & cox) != 0;
        funcRetVal = bResult;

        return funcRetVal;
    }

    internal static unsafe bool lfi(CTreeCellData* a)
    {
        bool funcRetVal = false;
        bool bResult = (a->lFeatures & cor) != 0;
        funcRetVal = bResult;

        return funcRetVal;
    }

    internal static unsafe bool lfj(CTreeCellData* a)
    {
        bool funcRetVal = false;
        bool bResult = (a->lFeatures & coq) != 0;
        funcRetVal = bResult;

        return funcRetVal;
    }

    internal static unsafe bool lfk(CTreeMetrics* a)
    {
        bool funcRetVal = false;
        bool bResult = ((a->lFeatures & cot) != 0 && (0 <= a->lAdvancedWidth));
        funcRetVal = bResult;

        return funcRetVal;
    }

    internal static unsafe bool lfl(CTreeMetrics* a)
    {
        bool funcRetVal = false;
        bool bResult;
        int lFeatures = a->lFeatures;

        bResult = ((0 != (lFeatures & cos)) && (0 != (lFeatures & coq)));
        funcRetVal = bResult;

        return funcRetVal;
    }

    internal static unsafe void lfo(CTreeMetrics* a, CDCX* dc, CRect* rc)
    {
        // Draws one line at left and right shifted by -1, one at +1, then one at the original
        // position in the foreground colour. The three adjustments net to zero, so rc is unchanged
        // on return.
        rc->left--;
        rc->right--;
        lfn(a, dc, rc, (uint)a->clrTopBotLeft);
        rc->left += 2; rc->right += 2;
        lfn(a, dc, rc, (uint)a->clrTopBotRight);
        rc->left--; rc->right--;
        lfn(a, dc, rc, (uint)a->clrFg);
    }

    internal static unsafe void lfp(CTreeMetrics* a, CDCX* dc, CRect* rc)
    {
        // The lines are spread vertically by top and bottom offsets -1, +1 and 0. The left edge
        // moves +1 and then by either -2 and +1 or 0 and -1, depending on cox, so every edge ends
        // where it started.
        rc->left++;
        rc->top--; rc->bottom--;
        lfn(a, dc, rc, (uint)a->clrTopBotLeft);
        rc->top += 2; rc->bottom += 2;
        if (0 != (cox & a->lFeatures))
            rc->left -= 2;

        lfn(a, dc, rc, (uint)a->clrTopBotRight);
        rc->top--; rc->bottom--;
        if (0 != (cox & a->lFeatures))
            rc->left++;
        else
            rc->left--;
        lfn(a, dc, rc, (uint)a->clrFg);
    }

    internal static unsafe CIGridRowMetrics* lfs(LIG_PREPAINTCELL_INFO* a)
    {
        return a->ForRow;
    }

    internal static unsafe void lfu(CTreeMetrics* a, CDrawData* rDData)
    {
        ewt((CCellMetrics*)a, rDData);
    }

    internal static unsafe void lfw(CTreeMetrics* a, CDrawData* rDData, bool bSelected, CRect* rcBounds)
    {
    }

    internal static unsafe bool lgd(CTreeCellData* a)
    {
        // Tests bit 1 of lSelected; for example, a value of 2 or 3 gives true.
        return (byte)(a->lSelected >> 1 & 1) != 0;
    }

    internal static unsafe bool lge(CTxtAndPicCell* a)
    {
        return (byte)(0 < a->lWidth ? 1 : 0) != 0;
    }

    internal static unsafe void lgf(CTreeMetrics* a, CMeasureData* rMData)
    {
        // Re-measures only when the cached width or height differs from the values in rMData.
        if (a->lWidth != rMData->lMeasureKnownWidth || a->lHeight != rMData->lMeasureKnownEdge)
        {
            lgu(a, rMData);
        }
    }

    internal static unsafe void lgo(CTreeMetrics* a)
    {
    }

    internal static unsafe bool lgt(CTreeMetrics* a, int* lHeight, CMeasureData* rMData)
    {
        int lKnown;
        int lRoundToRows;
        lKnown = rMData->lMeasureKnownEdge;
        *lHeight = lKnown;
        if (-1 != lKnown)
        {
            // When a known edge is given, measuring from position 1 with lfl set adds the caption
            // height plus one separator pixel.
            if (1 == rMData->lMeasureFromPosition.Position && lfl(a))
            {
                *lHeight = lKnown + a->lCaptionHeight + 1;
            }
        }
        else if (2 == rMData->lMeasureFromPosition.Position)
        {
            lRoundToRows = a->lDisplayedHeight;
            if (-1 != lRoundToRows)
            {
                *lHeight = lRoundToRows;
                if (lfl(a))
                {
                    *lHeight = lRoundToRows + a->lCaptionHeight + 1;
                }
                else if (lRoundToRows == a->lHeight)
                {
                    // False is returned only when measuring from position 2 without a known edge
                    // or lfl, and the displayed height already equals lHeight, meaning nothing
                    // changes.
                    return false;
                }
            }
        }
        return true;
    }

    internal static unsafe int lgw(CTreeMetrics* a, int* lHGridCells, int* lHGCaption)
    {
        int lHeight;
        int lGHeight;
        int lTextImageHeight;
        int lHeightOfDropDown;
        lHeight = a->lFontHeight;
        if (lfl(a))
        {
            // With lfl set, the font height gets the caption height plus 1, plus one more without
            // cor. For example, font 13 and caption 15 give 29, or 30 without cor.
            lHeight = a->lCaptionHeight + lHeight + 1;
            if (0 == (a->lFeatures & cor))
                lHeight = lHeight + 1;
        }
        else if ((cox & a->lFeatures) != 0 && ((cor & a->lFeatures) == 0 || (coq & a->lFeatures) == 0))
            lHeight = lHeight + 1;
        lGHeight = lHeight;
        if (lhh(a))
        {
            lHeightOfDropDown = a->lHeightOfDropDown;
            if (lHeight < lHeightOfDropDown)
                lHeight = lHeightOfDropDown;
        }
        if (0 != (coz & a->lFeatures))
        {
            lTextImageHeight = a->lTextImageHeight;
            if (lHeight < lTextImageHeight)
                lHeight = lTextImageHeight;
        }
        // Drop-down and text-image heights can only raise the value. lgx then rounds it, and any
        // growth past lGHeight is split between grid cells and caption.
        lHeight = lgx(a, lHeight);
        if (lGHeight < lHeight)
        {
            if (lfl(a))
            {
                *lHGridCells += (lHeight - lGHeight) / 2;
                *lHGCaption = lHeight - *lHGridCells - 1;
                if (0 == (a->lFeatures & cor))
                    *lHGCaption = *lHGCaption - 1;
            }
            else
            {
                *lHGridCells = lHeight;
                if (0 != (a->lFeatures & cox))
                    *lHGridCells = lHeight - 1;
            }
        }
        return lHeight;
    }

    internal static unsafe int lgx(CTreeMetrics* a, int lHeight)
    {
        // Odd heights are rounded up to even unless jaw reports true for the picture information.
        // For example, 29 becomes 30.
        if (!jaw(&a->wPictureInformation) && lHeight % 2 > 0)
            return lHeight + 1;
        else return lHeight;
    }

    internal static unsafe void lhe(LIG_PREPAINTCELL_INFO_EX* a)
    {
        lia((LIG_PREPAINTCELL_INFO*)a);
    }

    internal static unsafe bool lhh(CTreeMetrics* a)
    {
        int lFeatures = a->lFeatures;
        // True when cow is set and the drop-down type is 4 or 5.
        bool bResult = (lFeatures & cow) != 0
            && !(0 == (lFeatures & cor) && 0 == (lFeatures & cos) && a->eDropDownType == -1)
            && (a->eDropDownType == 5 || a->eDropDownType == 4);
        bool funcRetVal = bResult;
        return funcRetVal;
    }

    internal static unsafe uint lhi(CTreeMetrics* a, bool bSelected)
    {
        // The selected foreground colour applies only when lTreeraction is 3; otherwise the plain
        // foreground colour is returned.
        if (bSelected && 3 == a->lTreeraction)
        {
            return (uint)a->clrSelectedFg;
        }
        return (uint)a->clrFg;
    }

    internal static unsafe uint lhm(CTreeMetrics* a)
    {
        return (uint)a->clrCaptionTxt;
    }

    internal static unsafe uint lhn(CTreeMetrics* a)
    {
        return (uint)a->clrCaption;
    }

    internal static unsafe uint lho(CTreeMetrics* a)
    {
        return (uint)a->clrSelectedFg;
    }

    internal static unsafe uint lhp(CTreeMetrics* a)
    {
        return (uint)a->clrSelectedBk;
    }

    internal static unsafe void lhq(CTreeMetrics* a, uint clr)
    {
        a->clrCaptionTxt = (int)clr;
    }

    internal static unsafe void lhr(CTreeMetrics* a, uint clr)
    {
        a->clrCaption = (int)clr;
    }

    internal static unsafe void lhs(CTreeMetrics* a, uint clr)
    {
        a->clrSelectedFg = (int)clr;
    }

    internal static unsafe void lht(CTreeMetrics* a, uint clr)
    {
        a->clrSelectedBk = (int)clr;
    }

    internal static unsafe void lhu(CTreeMetrics* a, uint clr)
    {
    }

    internal static unsafe void lhv(CTreeMetrics* a, uint clr)
    {
    }

    internal static unsafe int lhw(CTreeMetrics* a)
    {
        return 0;
    }

    internal static unsafe int lhx(CTreeMetrics* a)
    {
        return 0;
    }

    internal static unsafe bool lhy(CTreeMetrics* a)
    {
        return true;
    }

    internal static unsafe LIG_PREPAINTCELL_INFO_EX* lhz(LIG_PREPAINTCELL_INFO_EX* a, CIGridRowMetrics* pif)
    {
        lib((LIG_PREPAINTCELL_INFO*)a, pif);
        return a;
    }

    internal static unsafe CRect* lif(CTransformCoords* a, CRect* b, CRect* rcPixels)
    {
        int bottom;
        int right;
        int top;
        int left;
        b->left = b->top = b->right = b->bottom = 0;

        left = rcPixels->left;
        // MulDiv(1440, px, dpi) converts pixels to twips at 1440 per inch with rounding. For
        // example, 96 pixels at 96 dpi give 1440.
        b->left = MulDiv(1440, left, a->xInch);
        top = rcPixels->top;
        b->top = MulDiv(1440, top, a->yInch);
        right = rcPixels->right;
        b->right = MulDiv(1440, right, a->xInch);
        bottom = rcPixels->bottom;
        b->bottom = MulDiv(1440, bottom, a->yInch);

        return b;
    }

    internal static unsafe void lii(CTransformCoordsEx* a, HDC__* hdc)
    {
        // GetDeviceCaps indices 4, 8, 6 and 10 are HORZSIZE, HORZRES, VERTSIZE and VERTRES. The
        // fields therefore hold millimetre sizes and pixel resolutions despite their names, and
        // lij relies on exactly this.
        a->lPixelsPerLogicalInchX = GetDeviceCaps(hdc, 4);
        a->lPixelsPerLogicalInchY = GetDeviceCaps(hdc, 8);
        a->lPhysicalOffsetX = GetDeviceCaps(hdc, 6);
        a->lPhysicalOffsetY = GetDeviceCaps(hdc, 10);
    }

    internal static unsafe CRect* lij(CTransformCoordsEx* a, CRect* b, CRect* rcPixels)
    {
        b->left = b->top = b->right = b->bottom = 0;
        // Each value is scaled by millimetres times 100 over pixels, which gives hundredths of a
        // millimetre. For example, 100 px on a 340 mm, 1280 px screen gives MulDiv(100, 34000,
        // 1280) = 2656.
        b->left = MulDiv(rcPixels->left, a->lPixelsPerLogicalInchX * 100, a->lPixelsPerLogicalInchY);
        b->right = MulDiv(rcPixels->right, a->lPixelsPerLogicalInchX * 100, a->lPixelsPerLogicalInchY);
        b->top = MulDiv(rcPixels->top, a->lPhysicalOffsetX * 100, a->lPhysicalOffsetY);
        b->bottom = MulDiv(rcPixels->bottom, a->lPhysicalOffsetX * 100, a->lPhysicalOffsetY);
        return b;
    }

    internal static unsafe uint lik(CTLShowTooltip* a)
    {
        return llb((CUnk*)a);
    }

    internal static unsafe uint lil(CTLShowTooltip* a)
    {
        return llc((CUnk*)a);
    }

    internal static unsafe bool liv(CTLShowTooltip* a)
    {
        bool funcRetVal = false;
        bool bResult = (0 == a->bVisible);
        funcRetVal = bResult;
        return funcRetVal;
    }

    internal static unsafe int lka(CTLShowTooltip* a, int iID)
    {
        int funcRetVal = 0;
        // iID 0 selects the first popup coordinate, and any other value selects the second.
        if (0 == iID)
        {
            funcRetVal = a->leftPop1;
        }
        else
        {
            funcRetVal = a->leftPop2;
        }
        return funcRetVal;
    }

    internal static unsafe void lkb(CTLShowTooltip* a, int iID, int lX)
    {
    }

    internal static unsafe int lkc(CTLShowTooltip* a, int iID)
    {
        int funcRetVal = 0;
        if (0 == iID)
        {
            funcRetVal = a->topPop1;
        }
        else
        {
            funcRetVal = a->topPop2;
        }
        return funcRetVal;
    }

    internal static unsafe void lkd(CTLShowTooltip* a, int iID, int lY)
    {
    }

    internal static unsafe void lkp(CBTTimesToolTips* a)
    {
        lku(a);
        lad((CBTToolTips*)a);
    }

    internal static unsafe void lkt(CBTTimesToolTips* a)
    {
        a->bVisible = 1;
        // The timer at offset 80 is passed to jcb with the parent window before the tooltip is
        // hidden; lku also does this for the timer at offset 68.
        jcb((CTimer*)((nint)a + 80), a->hwndParent);
        laf((CBTToolTips*)a);
    }

    internal static unsafe void lku(CBTTimesToolTips* a)
    {
        a->bVisible = 1;
        jcb((CTimer*)((nint)a + 68), a->hwndParent);
        jcb((CTimer*)((nint)a + 80), a->hwndParent);
        laf((CBTToolTips*)a);
    }

    internal static unsafe int lkw(CUnknown* a, _GUID* b, void** c)
    {
        *c = null;
        return -2147467262;
    }
}
