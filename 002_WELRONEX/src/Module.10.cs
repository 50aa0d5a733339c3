/*
 * Static helpers operate on native objects through raw pointers and fixed byte offsets, so each
 * field is known only by its offset and every caller must pass a pointer of the named layout. Tree
 * items walk their parent chain through hgq, create their subtree lazily and pass sort requests on
 * to their tree. VARIANT helpers build, assign, read and serialize values, and the CValue writer
 * delegates its variant field to the variant writer. A growable 4-byte-element array keeps data,
 * size, capacity and grow-by in four consecutive ints. Other parts are string trimming and search,
 * locale queries, grid-view list lookups and view methods that return fixed values.
 */
using System;
using ATL;

internal partial class Module
{
    public static unsafe uint hfe(CTreeMetrics* self)
    {
        // The field at offset 172 read here is the same one hfi writes; hff, hfg and hfh write the
        // neighbouring ints at 168, 164 and 176.
        return (uint)(*(int*)((nint)self + 172));
    }

    public static unsafe void hff(CTreeMetrics* self, uint clr)
    {
        *(int*)((nint)self + 168) = (int)clr;
    }

    public static unsafe void hfg(CTreeMetrics* self, uint clr)
    {
        *(int*)((nint)self + 164) = (int)clr;
    }

    public static unsafe void hfh(CTreeMetrics* self, uint clr)
    {
        *(int*)((nint)self + 176) = (int)clr;
    }

    public static unsafe void hfi(CTreeMetrics* self, uint clr)
    {
        *(int*)((nint)self + 172) = (int)clr;
    }

    /// <summary>
    /// The value is discarded, so a caller gets no change from this setter.
    /// </summary>
    public static unsafe void hfj(CTreeMetrics* self, uint clr)
    {
    }

    public static unsafe void hfk(CTreeMetrics* self, uint clr)
    {
    }

    public static unsafe int hfl(CTreeMetrics* self)
    {
        return 0;
    }

    public static unsafe int hfm(CTreeMetrics* self)
    {
        return 0;
    }

    public static unsafe bool hfn(CTreeMetrics* self)
    {
        return true;
    }

    public static unsafe iq* hfo(iq* self, CIGridRowMetrics* pif)
    {
        // Forwards to hfq through the ip view of the same pointer and returns self so the call can
        // be chained.
        hfq((ip*)self, pif);
        return self;
    }

    /// <summary>
    /// Zeroes the ints at offsets 8 and 4 and leaves the rest of the buffer untouched.
    /// </summary>
    public static unsafe void hfw(CTreeBuffer* self)
    {
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 4) = 0;
    }

    public static unsafe int hgl(CTreeItem* self)
    {
        // Before reading, the first 59 bytes must be readable and writable; an invalid pointer
        // gives 0, the same result as state 1.
        if (IsBadReadPtr((void*)self, 59u) == 0 && IsBadWritePtr((void*)self, 59u) == 0)
        {
            // The state at offset 16 maps as follows: 1 gives 0, 0 gives 1, and any other value is
            // passed to hbv, whose result is returned.
            uint state = (uint)(int)*(int*)((nint)self + 16);
            if (state == 1)
            {
                return 0;
            }

            int result;
            if (state != 0)
            {
                result = hbv(state);
            }
            else
            {
                result = 1;
            }

            return result;
        }

        return 0;
    }

    public static unsafe void hgm(CTreeItem* self)
    {
        // The subtree is handled through hhd before the fields it may depend on are reset.
        if (dhp(self) != null)
        {
            hhd(self);
        }

        // After the sort holder at 40 and the variant at 20 are cleared, the short at 48 and the
        // byte at 50 are zeroed and only the low four bits of the int at 51 are cleared.
        est((eu*)((nint)self + 40));
        hkg((CVariant*)((nint)self + 20));
        *(short*)((nint)self + 48) = 0;
        *(sbyte*)((nint)self + 50) = 0;
        *(int*)((nint)self + 51) = *(int*)((nint)self + 51) & -16;
    }

    public static unsafe TValue* hgp(CTreeItem* self)
    {
        return (TValue*)*(int*)((nint)self + 36);
    }

    /// <summary>
    /// Returns the ancestor that sits directly below pTopParent. For the chain self→A→B→Top it
    /// gives B; when self's own parent is pTopParent it gives self. With a null pTopParent the walk
    /// stops at the item whose parent is null, which is the root.
    /// </summary>
    public static unsafe CTreeItem* hgr(CTreeItem* self, CTreeItem* pTopParent)
    {
        if (pTopParent == self)
        {
            return pTopParent;
        }

        CTreeItem* parent;
        CTreeItem* item = self;
        // The loop keeps item one step behind parent, so when parent reaches pTopParent, item is
        // the child on that path.
        parent = hgq(self);
        if (parent != pTopParent)
        {
            do
            {
                item = parent;
                parent = hgq(parent);
            } while (parent != pTopParent);
        }

        return item;
    }

    public static unsafe int hgs(CTreeItem* self)
    {
        CTree* tree = dih(self);
        int result;
        if (tree != null)
        {
            // Without a tree, -1 is returned instead of the value hbx gives.
            result = hbx(tree);
        }
        else
        {
            result = -1;
        }

        return result;
    }

    public static unsafe CTreeItem* hgy(CTreeItem* self)
    {
        // With no earlier sibling from hgu, the parent is the preceding item; otherwise the result
        // comes from hgz applied to that sibling.
        CTreeItem* previous = hgu(self);
        if (0 == (nint)previous)
        {
            return hgq(self);
        }

        return hgz(previous);
    }

    public static unsafe void hha(CTreeItem* self)
    {
        // The field at 12 is cleared only while dhp reports a subtree.
        if (dhp(self) != null)
        {
            *(int*)((nint)self + 12) = 0;
        }
    }

    public static unsafe void hhb(CTreeItem* self, CTree* pTree)
    {
        // A null tree is ignored. Otherwise the item is registered with the tree through hcf
        // before the tree pointer is stored at offset 12.
        if (pTree != null)
        {
            hcf(pTree, self);
            *(int*)((nint)self + 12) = (int)pTree;
        }
    }

    public static unsafe CTree* hhc(CTreeItem* self)
    {
        // The subtree is made on first request by CreateTree from the item's owning tree and
        // attached through hhb. Later calls return the existing one.
        if (dhp(self) == null)
        {
            hhb(self, CreateTree(dih(self), self));
        }

        return dhp(self);
    }

    /// <summary>
    /// Strict ancestor test: true only when pParentItem appears on self's parent chain. self itself
    /// and null both give false.
    /// </summary>
    public static unsafe bool hhh(CTreeItem* self, CTreeItem* pParentItem)
    {
        if (self != pParentItem && !(0 == (nint)pParentItem))
        {
            CTreeItem* parent = hgq(self);
            if (!(0 == (nint)parent))
            {
                do
                {
                    if (parent == pParentItem)
                    {
                        return true;
                    }
                    parent = hgq(parent);
                } while (0 != (nint)parent);
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// Inclusive test: gives 1 when self equals pDestItem or is any ancestor of it, because the
    /// first comparison is made before the first step up. Unlike hhh, a match with self counts.
    /// </summary>
    public static unsafe int hhi(CTreeItem* self, CTreeItem* pDestItem)
    {
        if (pDestItem != null)
        {
            do
            {
                if (pDestItem == self)
                {
                    return 1;
                }
                pDestItem = hgq(pDestItem);
            } while (pDestItem != null);
        }

        return 0;
    }

    /// <summary>
    /// The sort holder lives at offset 40. When its first int is zero and no sorting is asked for,
    /// nothing is set up and 0 is returned without touching the tree.
    /// </summary>
    public static unsafe ushort hhl(CTreeItem* self, bool bSorted)
    {
        CTreeItem* sortHolder = (CTreeItem*)((nint)self + 40);
        if (*(int*)sortHolder == 0 && !bSorted)
        {
            return 0;
        }

        *(bool*)djl((eu*)sortHolder) = bSorted;
        // After the flag is stored in the structure returned by djl, the change takes effect
        // through hhp.
        return hhp(self);
    }

    /// <summary>
    /// The sort setters hhm, hhn and hho follow one pattern. A negative order is rejected with
    /// 20146. A request for the default, with order 0, an empty holder and a zero style, is a no-op
    /// returning 0. Otherwise the holder is updated and, if that succeeds, the item is resorted
    /// through hhp.
    /// </summary>
    public static unsafe ushort hhm(CTreeItem* self, int lSortStyle, int lOrder)
    {
        if (0 > lOrder)
        {
            return 20146;
        }

        if (0 == lOrder && *(int*)((nint)self + 40) == 0 && 0 == lSortStyle)
        {
            return 0;
        }

        // A false result from fij leaves the tree unsorted and reports 20146.
        if (fij(djl((eu*)((nint)self + 40)), lSortStyle, lOrder))
        {
            return hhp(self);
        }

        return 20146;
    }

    public static unsafe ushort hhn(CTreeItem* self, CAttribute* pSortAttribute, int lOrder)
    {
        if (0 > lOrder)
        {
            return 20146;
        }

        // The default here is avl, compared by pointer identity instead of a zero style.
        if (0 == lOrder && *(int*)((nint)self + 40) == 0 && avl == pSortAttribute)
        {
            return 0;
        }

        if (fim(djl((eu*)((nint)self + 40)), pSortAttribute, lOrder))
        {
            return hhp(self);
        }

        return 20146;
    }

    public static unsafe ushort hho(CTreeItem* self, int eSortMethod, int lOrder)
    {
        if (0 > lOrder)
        {
            return 20146;
        }

        // Here a zero eSortMethod counts as the default.
        if (0 == lOrder && *(int*)((nint)self + 40) == 0 && 0 == eSortMethod)
        {
            return 0;
        }

        if (fio(djl((eu*)((nint)self + 40)), eSortMethod, lOrder))
        {
            return hhp(self);
        }

        return 20146;
    }

    public static unsafe ushort hhp(CTreeItem* self)
    {
        // A resort happens only when die(self) holds and a subtree exists; otherwise 0 is
        // returned.
        if (die(self))
        {
            CTree* tree = dhp(self);
            if (!(0 == (nint)tree))
            {
                return hch(tree);
            }
        }

        return 0;
    }

    public static unsafe int hhu(CTreeItem* self, CAttribute* paAttrib, CVariant* rvVData)
    {
        // Only the attribute identified by the pointer avi is answered, by copying the variant at
        // offset 12. Every other attribute returns 0 and leaves rvVData untouched.
        if (paAttrib == avi)
        {
            cvx(rvVData, (CVariant*)((nint)self + 12));
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Every query fails: *ppv is zeroed and E_NOINTERFACE (0x80004002) is returned, whatever iid
    /// is.
    /// </summary>
    public static unsafe int hhy(CUnknown* self, _GUID* iid, void** ppv)
    {
        *(int*)ppv = 0;
        return unchecked((int)0x80004002);
    }

    public static unsafe uint hhz(CUnknown* self)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 1;
        return (uint)(int)*(int*)((nint)self + 4);
    }

    public static unsafe uint hid(CUnk* self)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 1;
        return (uint)(int)*(int*)((nint)self + 4);
    }

    public static unsafe int hif(CValue* self)
    {
        return 0;
    }

    public static unsafe void hio(CValue* self)
    {
        // The variant at 24 is released before hir runs.
        hkg((CVariant*)((nint)self + 24));
        hir(self);
    }

    public static unsafe void hiq(CValue* self)
    {
        ieb((CSinkHolder*)((nint)self + 12));
    }

    public static unsafe void hit(CValue* self, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    /// <summary>
    /// Writes the int at 20, then the variant at 24, then a one-byte presence flag, and the int at
    /// 16 only when that flag is 1. A reader must use the same order and read the flag before
    /// deciding whether the last int follows.
    /// </summary>
    public static unsafe void bzw(TStream* Stream, CValue* cvalData)
    {
        bzw(Stream, *(int*)((nint)cvalData + 20));
        bzw(Stream, (CVariant*)((nint)cvalData + 24));
        byte flag;
        // Any non-zero value at offset 16 is reduced to the flag 1.
        if (*(int*)((nint)cvalData + 16) == 0)
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }

        byte hasExtra = flag;
        // The writer stored at offset 4 of the stream is the target of every cck call here.
        cck(*(int*)((nint)Stream + 4), hasExtra);
        if (hasExtra != 0)
        {
            bzw(Stream, *(int*)((nint)cvalData + 16));
        }
    }

    public static unsafe int hix(CEditObjectValue* self)
    {
        return (int)1;
    }

    public static unsafe int hiy(CEditObjectValue.XObjectSink* self)
    {
        return 0;
    }

    public static unsafe void hjc(CEditObjectValue.XObjectSink* self)
    {
        hjf((CEdObjectChangeSink*)self);
    }

    public static unsafe void hjf(CEdObjectChangeSink* self)
    {
        hhx((CUnknown*)self);
    }

    public static unsafe void hji(CValues* self)
    {
        dev((CFlexCollection*)self);
    }

    public static unsafe int hjk(CValues* self, CAttribute* paAttrib, CVariant* rvVData)
    {
        // The pointer is moved back 42 bytes before the lookup, so self must sit at that offset
        // inside the object hjw expects.
        CValue* value = hjw((CValues*)((nint)self - 42), paAttrib);
        if (value != null)
        {
            // A found value has its variant at offset 24 copied out, and the call returns 1.
            cvx(rvVData, (CVariant*)((nint)value + 24));
            return 1;
        }

        return 0;
    }

    public static unsafe int hjo(CValues* self, CAttribute* paAttrib, CVariant* rvVData)
    {
        // The result is 1 exactly when hjq found a value, which hin has then written into rvVData.
        CValue* value = hjq(self, paAttrib);
        if (value != null)
        {
            hin(value, rvVData);
        }

        int result;
        if ((nint)value == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    public static unsafe void hjt(CValues* self, CAttribute* attribute)
    {
        // As in hjk, the pointer is moved back a fixed amount, here 46 bytes, before delegating.
        hjj((CValues*)((nint)self - 46), attribute);
    }

    public static unsafe void hju(CValues* self)
    {
        ieb((CSinkHolder*)((nint)self + 54));
    }

    /// <summary>
    /// Compares keys as unsigned addresses. Keys from hjy are plain ints cast to pointers, so
    /// 0xFFFFFFFF sorts after 1 instead of before it.
    /// </summary>
    public static unsafe int hjx(CValues* self, void* pKey1, void* pKey2)
    {
        if ((nuint)(nint)pKey1 < (nuint)(nint)pKey2)
        {
            return -1;
        }

        return (nuint)(nint)pKey1 > (nuint)(nint)pKey2 ? 1 : 0;
    }

    public static unsafe void* hjy(CValues* self, void* pItem)
    {
        int key;
        if (pItem != null)
        {
            // The key is the int at offset 20 of the item; a null item maps to key 0.
            key = *(int*)((nint)pItem + 20);
        }
        else
        {
            key = 0;
        }

        return (void*)key;
    }

    public static unsafe void hjz(it* self)
    {
        hkb((iu*)self);
    }

    public static unsafe it* hka(it* self, CEdObjBase* pif)
    {
        hkc((iu*)self, pif);
        return self;
    }

    public static unsafe CVariant* brb(CVariant* self, tagVARIANT* pSrc)
    {
        // The destination is zeroed first so hky copies into an empty VARIANT and does not release
        // stale content.
        VariantInitX((tagVARIANT*)self);
        hky(self, (tagVARIANT*)self, pSrc);
        return self;
    }

    public static unsafe CVariant* brb(CVariant* self)
    {
        VariantInitX((tagVARIANT*)self);
        return self;
    }

    public static unsafe CVariant* brb(CVariant* self, int lSrc, ushort vtSrc)
    {
        VariantInitX((tagVARIANT*)self);
        // VT_ERROR (10), VT_INT (22) and VT_UINT (23) keep lSrc as-is. VT_BOOL (11) is normalized,
        // so any non-zero lSrc becomes VARIANT_TRUE (-1) and 0 becomes VARIANT_FALSE.
        if (vtSrc == 10)
        {
            *(short*)self = 10;
            *(int*)((nint)self + 8) = lSrc;
        }
        else if (vtSrc == 11)
        {
            *(short*)self = 11;
            if (lSrc == 0)
            {
                *(short*)((nint)self + 8) = 0;
            }
            else
            {
                *(short*)((nint)self + 8) = -1;
            }
        }
        else if (vtSrc == 22)
        {
            *(short*)self = 22;
            *(int*)((nint)self + 8) = lSrc;
        }
        else if (vtSrc == 23)
        {
            *(short*)self = 23;
            *(int*)((nint)self + 8) = lSrc;
        }
        else
        {
            ushort vt = *(ushort*)self;
            if (vt == 25)
            {
                *(short*)self = 25;
                *(int*)((nint)self + 8) = lSrc;
            }
            else if (vt == 19)
            {
                *(short*)self = 19;
                *(int*)((nint)self + 8) = lSrc;
            }
            else
            {
                *(short*)self = 3;
                *(int*)((nint)self + 8) = lSrc;
            }
        }

        return self;
    }

    public static unsafe CVariant* brb(CVariant* self, ushort* bstrSrc)
    {
        VariantInitX((tagVARIANT*)self);
        cvx(self, bstrSrc);
        return self;
    }

    public static unsafe void hkg(CVariant* self)
    {
        VariantClear((tagVARIANT*)self);
    }

    public static unsafe CVariant* brb(CVariant* self, object pObjMG)
    {
        VariantInitX((tagVARIANT*)self);
        hki(self, pObjMG);
        return self;
    }

    public static unsafe void hkj(CVariant* self)
    {
        VariantClear((tagVARIANT*)self);
    }

    public static unsafe void cvx(CVariant* self, CVariant* varSrc)
    {
        // The guard matters: clearing self when it is also the source would release the value
        // before it is copied.
        if (self != varSrc)
        {
            hkg(self);
            hky(self, (tagVARIANT*)self, (tagVARIANT*)varSrc);
        }
    }

    public static unsafe void cvx(CVariant* self, ushort* lpszSrc)
    {
        hkg(self);
        hkk(self, lpszSrc);
    }

    public static unsafe void cvx(CVariant* self, ATL.d* strSrc)
    {
        // The first field of the string object is its character pointer, which is passed to the
        // string overload.
        cvx(self, (ushort*)*(int*)strSrc);
    }

    public static unsafe CVariant* cvx(CVariant* self, COleDateTime* dateSrc)
    {
        // An existing VT_DATE is overwritten in place without clearing. Any other type is released
        // first and then retagged as VT_DATE.
        if (*(ushort*)self != 7)
        {
            hkg(self);
            *(short*)self = 7;
        }

        *(double*)((nint)self + 8) = *(double*)dateSrc;
        return self;
    }

    public static unsafe int hkl(CVariant* self, int lDefault)
    {
        // Only VT_I2 and VT_I4 are read. A VT_I2 holding -1 gives -1 through sign extension, and
        // every other type, including other integer types, gives lDefault.
        ushort vt = *(ushort*)self;
        if (vt == 2)
        {
            return *(short*)((nint)self + 8);
        }

        if (vt == 3)
        {
            return *(int*)((nint)self + 8);
        }

        return lDefault;
    }

    public static unsafe void hkm(CVariant* self, ATL.d* str, ushort* lpszDefault)
    {
        // Only a VT_BSTR is copied into str; any other type makes str take lpszDefault.
        if (*(ushort*)self == 8)
        {
            ccn(*(int*)((nint)self + 8), str);
        }
        else
        {
            ccu((ATL.ap*)str, lpszDefault);
        }
    }

    public static unsafe void hkz(CVariant* self, tagVARIANT* varDest)
    {
        // The destination is cleared before the copy so its previous content is released and not
        // leaked.
        VariantClear(varDest);
        hky(self, varDest, (tagVARIANT*)self);
    }

    public static unsafe void bzw(TStream* stream, CVariant* varSrc)
    {
        // The VARIANT type is always written first. The switch key is vt minus 2, so case 6 is
        // VT_BSTR (8) and case 12 is VT_DECIMAL (14). Types with no case, such as VT_EMPTY,
        // VT_NULL and VT_DISPATCH, write only the type.
        cck(*(int*)((nint)stream + 4), *(ushort*)varSrc);
        switch (*(ushort*)varSrc - 2)
        {
            case 0:
            case 16:
            {
                // VT_I2 and VT_UI2 are written as 16 bits.
                cck(*(int*)((nint)stream + 4), unchecked((ushort)(int)*(short*)((nint)varSrc + 8)));
                break;
            }

            case 1:
            case 17:
            {
                cck(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 8));
                break;
            }

            case 2:
            {
                coy(stream, *(float*)((nint)varSrc + 8));
                break;
            }

            case 3:
            {
                coy(stream, *(double*)((nint)varSrc + 8));
                break;
            }

            // VT_CY is 64 bits and is written as two ints, the low half at +8 first.
            case 4:
            {
                cck(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 8));
                cck(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 12));
                break;
            }

            case 5:
            {
                coy(stream, *(double*)((nint)varSrc + 8));
                break;
            }

            case 6:
            {
                // The byte length is written before a null marker, so a null BSTR and an empty one
                // both give length 0 but differ in the marker byte. Character bytes follow only
                // when the length is positive.
                uint byteLength = SysStringByteLen(*(int*)((nint)varSrc + 8));
                byte isNull = (byte)(*(int*)((nint)varSrc + 8) == 0 ? 1 : 0);
                cck(*(int*)((nint)stream + 4), (int)byteLength);
                cck(*(int*)((nint)stream + 4), isNull);
                if (byteLength > 0)
                {
                    ehs(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 8), byteLength);
                }

                break;
            }

            case 7:
            {
                break;
            }

            case 8:
            {
                cck(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 8));
                break;
            }

            case 9:
            {
                cck(*(int*)((nint)stream + 4), unchecked((ushort)(int)*(short*)((nint)varSrc + 8)));
                break;
            }

            case 10:
            {
                break;
            }

            case 11:
            {
                // VT_UNKNOWN is handed to SaveIUnknown with the interface pointer stored at offset
                // 8.
                SaveIUnknown(stream, *(int*)((nint)varSrc + 8));
                break;
            }

            case 12:
            {
                // For VT_DECIMAL, the reserved word overlaps the type field, so 0 is written in
                // its place. Then come the scale and sign bytes and the three 32-bit parts at 4, 8
                // and 12.
                cck(*(int*)((nint)stream + 4), unchecked((ushort)0));
                cck(*(int*)((nint)stream + 4), *(byte*)((nint)varSrc + 2));
                cck(*(int*)((nint)stream + 4), *(byte*)((nint)varSrc + 3));
                cck(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 4));
                cck(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 8));
                cck(*(int*)((nint)stream + 4), *(int*)((nint)varSrc + 12));
                break;
            }

            case 13:
            {
                break;
            }

            case 14:
            case 15:
            {
                cck(*(int*)((nint)stream + 4), *(byte*)((nint)varSrc + 8));
                break;
            }

            case 18:
            case 19:
            {
                // VT_I8 and VT_UI8 are written high 32 bits first, then low 32 bits.
                cck(*(int*)((nint)stream + 4), (int)(*(long*)((nint)varSrc + 8) >>> 32));
                cck(*(int*)((nint)stream + 4), (int)*(long*)((nint)varSrc + 8));
                break;
            }
        }
    }

    public static void hlb(int sc)
    {
        // Every failing (negative) status code is turned into an out-of-memory exception, whatever
        // the actual failure was.
        if (sc < 0)
        {
            System_OutOfMemoryException();
        }
    }

    public static unsafe void VariantInitX(tagVARIANT* pVar)
    {
        // Zeroing all 16 bytes sets vt to VT_EMPTY and clears the payload.
        memset((void*)pVar, 0, 16u);
    }

    // CVersionInfo

    public static unsafe void hle(CVersionInfo* self, int bTurnOn)
    {
        // The mask 0xFFF0 clears the low four state bits and bits 16 to 31 before state 4 is set.
        // For example, 0x1234AB becomes 0x00A4.
        if (bTurnOn != 0)
        {
            *(int*)self = *(int*)self & 0xFFF0 | 4;
        }
        else
        {
            uint flags = (uint)*(int*)self;
            // All-ones is treated as a marker and left unchanged when the flag is turned off. Any
            // other value has its state nibble cleared.
            if (flags != 0xFFFFFFFF)
            {
                *(int*)self = (int)(flags & 0xFFF0);
            }
        }
    }

    public static unsafe int hlf(CVersionInfo* self)
    {
        // States 2, 3 and 4 in the low nibble count as on; 0, 1 and 5 to 15 count as off.
        uint state = (uint)(*(int*)self & 0xF);
        int result;
        switch (state)
        {
            case 4:
            case 3:
            case 2:
                result = 1;
                break;
            default:
                result = 0;
                break;
        }

        return result;
    }

    // CVariantFormat

    public static unsafe int hli(CVariantFormat* self, ushort* pstrUserFormat)
    {
        return hmh(self, pstrUserFormat);
    }

    public static unsafe void hlj(CVariantFormat* self, CVariant* pvarData)
    {
        // For VT_BYREF|VT_VARIANT (16396), the referenced variant pointer at offset 8 is stored so
        // later formatting sees the actual value. Any other pointer, null included, is stored as
        // given.
        if (null != pvarData && *(ushort*)pvarData == 16396)
        {
            *(int*)self = *(int*)((nint)pvarData + 8);
        }
        else
        {
            *(int*)self = (int)pvarData;
        }
    }

    public static unsafe int hlk(CVariantFormat* self, ATL.d* strData)
    {
        // str is emptied first, so it stays empty when no variant is attached and 0 is returned.
        ccs((ATL.ap*)strData);
        if (*(int*)self != 0)
        {
            int formatType = *(byte*)((nint)self + 56);
            switch (formatType)
            {
                case 2:
                    hlm(self, strData);
                    break;
                case 4:
                    hln(self, strData);
                    break;
                default:
                    hll(self, strData, 0);
                    break;
            }

            return 1;
        }

        return 0;
    }

    public static unsafe void hln(CVariantFormat* self, ATL.d* strData)
    {
        // The value computed by hlo replaces the 0 that the default path passes to hll.
        int value = hlo(self);
        hll(self, strData, value);
    }

    public static unsafe ushort* hmb(CVariantFormat* self, ushort wFirstId, ushort wSecondId)
    {
        ushort id;
        // hkp applied to the stored variant pointer decides which of the two ids is looked up.
        if (hkp(*(int*)self) != 0)
        {
            id = wFirstId;
        }
        else
        {
            id = wSecondId;
        }

        return hma(self, id);
    }

    public static unsafe void hmj(CVariantFormat* self, ATL.d* strSpecific, ATL.d* strLeft, ATL.d* strBase, ATL.d* strRight)
    {
        // The three parts are handled strictly in left, base, right order, each with the same
        // specific string.
        hmk(self, strSpecific, strLeft);
        hmk(self, strSpecific, strBase);
        hmk(self, strSpecific, strRight);
    }

    public static unsafe void hmp(CVariantFormat* self, uint dwFlags, ATL.d* strData)
    {
        // 1024 is LOCALE_USER_DEFAULT. The first call, with no buffer, returns the required
        // character count, and the second fills a buffer of that size.
        int length = GetLocaleInfoW(1024, dwFlags, null, 0);
        ushort* buffer = cmc((ATL.ap*)strData, length);
        GetLocaleInfoW(1024, dwFlags, buffer, length);
        cmn((ATL.ap*)strData, -1);
    }

    public static unsafe int hms(ATL.d* self, ushort ch)
    {
        // The last occurrence is found, and its byte offset is halved to give a character index.
        // For "a.b.c" and '.', the result is 3; a missing character gives -1.
        ushort* found = wcsrchr(*(int*)self, ch);
        nint index;
        if (found == null)
        {
            index = -1;
        }
        else
        {
            index = (nint)found - *(int*)self >> 1;
        }

        return (int)index;
    }

    /// <summary>
    /// Trims a trailing run of chTarget. trailStart marks where the current run of chTarget began
    /// and is reset by any other character. For "ab;;" and ';', the run starts at index 2, so hmy
    /// gets 2. An empty string or one that ends in another character is left alone.
    /// </summary>
    public static unsafe ATL.d* hmu(ATL.d* self, ushort chTarget)
    {
        ushort* trailStart, cursor;
        ushort ch;
        int start = *(int*)self;
        cursor = (ushort*)start;
        trailStart = null;
        ch = *cursor;
        if (ch != 0)
        {
            do
            {
                if (ch == chTarget)
                {
                    if (trailStart == null)
                    {
                        trailStart = cursor;
                    }
                }
                else
                {
                    trailStart = null;
                }

                cursor = (ushort*)((nint)cursor + 2);
                ch = *cursor;
            } while (ch != 0);
            if (trailStart != null)
            {
                hmy((ATL.ap*)self, (int)((nint)trailStart - (nint)start >> 1));
            }
        }

        return self;
    }

    public static unsafe ushort* hmx(ATL.ap* self)
    {
        // The string header sits 16 bytes before the characters. When its reference count at +12
        // is above 1, cbp is called with the length at +4 before the character pointer is
        // returned.
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
        if (*(int*)((nint)data + 12) > 1)
        {
            cbp(self, *(int*)((nint)data + 4));
        }

        return (ushort*)*(int*)self;
    }

    /// <summary>
    /// The four ints are the data pointer, size, capacity and grow-by used by hna and hnd. All zero
    /// means an empty array with no buffer.
    /// </summary>
    public static unsafe ATL.jb* hmz(ATL.jb* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    public static unsafe bool hna(ATL.jb* self, uint nNewSize, int nGrowBy)
    {
        // -1 keeps the current grow-by; any other value replaces it before growing.
        if (nGrowBy != -1)
        {
            *(int*)((nint)self + 12) = nGrowBy;
        }

        uint oldSize;
        // Size 0 frees the buffer and resets both size and capacity.
        if (nNewSize == 0)
        {
            uint buffer = (uint)(int)*(int*)self;
            if (buffer != 0)
            {
                free(buffer);
                *(int*)self = 0;
            }

            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        else if (nNewSize <= (uint)(int)*(int*)((nint)self + 8))
        {
            oldSize = (uint)(int)*(int*)((nint)self + 4);
            // Within capacity, shrinking only lowers the size. Growing hands hne the address of
            // the first new 4-byte slot and the number of new slots.
            if (nNewSize > oldSize)
            {
                hne((int)(oldSize * 4) + *(int*)self, nNewSize - oldSize);
            }

            *(int*)((nint)self + 4) = (int)nNewSize;
        }
        else
        {
            // If hnd fails, size and contents stay as they were and false is returned.
            if (!hnd(self, nNewSize))
            {
                return false;
            }

            oldSize = (uint)(int)*(int*)((nint)self + 4);
            hne((int)(oldSize * 4) + *(int*)self, nNewSize - oldSize);
            *(int*)((nint)self + 4) = (int)nNewSize;
        }

        return true;
    }

    public static unsafe void hnc(ATL.jb* self)
    {
        uint buffer = (uint)(int)*(int*)self;
        if (buffer != 0)
        {
            free(buffer);
        }
    }

    public static unsafe bool hnd(ATL.jb* self, uint nNewSize)
    {
        uint growBy;
        int* newData;
        uint newCapacity, capacity, grown;
        int data;
        uint initial;
        uint currentCapacity = (uint)(int)*(int*)((nint)self + 8);
        if (nNewSize > currentCapacity)
        {
            if (*(int*)self == 0)
            {
                initial = (uint)(int)*(int*)((nint)self + 12);
                // With no buffer yet, the allocation is the larger of grow-by and the requested
                // size. For grow-by 16 and a request of 3, 16 elements are allocated.
                if (initial > nNewSize)
                {
                    capacity = initial;
                }
                else
                {
                    capacity = nNewSize;
                }

                data = malloc(capacity << 2);
                *(int*)self = data;
                if (data == 0)
                {
                    return false;
                }

                *(int*)((nint)self + 8) = (int)capacity;
            }
            else
            {
                growBy = (uint)(int)*(int*)((nint)self + 12);
                if (growBy == 0)
                {
                    // A zero grow-by becomes one eighth of the current size, limited to 4..1024.
                    // Size 100 gives 12, and size 10000 gives 1250, limited to 1024.
                    growBy = (uint)(int)*(int*)((nint)self + 4) >> 3;
                    if (growBy < 4)
                    {
                        growBy = 4;
                    }
                    else if (growBy > 1024)
                    {
                        growBy = 1024;
                    }
                }

                // The new capacity is the larger of capacity plus grow-by and the request. For
                // capacity 100, grow-by 12 and a request of 101, it is 112.
                grown = growBy + currentCapacity;
                if (nNewSize < grown)
                {
                    newCapacity = grown;
                }
                else
                {
                    newCapacity = nNewSize;
                }

                newData = (int*)malloc(newCapacity << 2);
                if (newData == null)
                {
                    return false;
                }

                // Only the used elements (size × 4 bytes) are copied before the old buffer is
                // freed. If the allocation fails, the old buffer is kept.
                memmove(newData, (void*)*(int*)self, (uint)((int)*(int*)((nint)self + 4) << 2));
                free(*(int*)self);
                *(int*)self = (int)newData;
                *(int*)((nint)self + 8) = (int)newCapacity;
            }
        }

        return true;
    }

    public static unsafe void hnf(ushort ch, int nLength, ushort* psz)
    {
        int index = 0;
        // Writes nLength copies of ch and no terminator. A zero or negative nLength writes
        // nothing.
        if (0 < nLength)
        {
            do
            {
                *(ushort*)(index * 2 + (nint)psz) = ch;
                index = index + 1;
            } while (index < nLength);
        }
    }

    public static unsafe bool hnn(CViewAbs* self, CRect* rc, int eType, bool bVisibleRect)
    {
        // Only type 1 is handled, with bVisibleRect choosing hnh or hnm; every other type returns
        // false and leaves rc untouched.
        if (1 == eType)
        {
            if (bVisibleRect)
            {
                hnh(self, rc);
            }
            else
            {
                hnm(self, rc);
            }

            return true;
        }

        return false;
    }

    public static unsafe void hno(CViewAbs* self)
    {
        *(int*)((nint)self + 4) = 0;
    }

    public static unsafe int hnp(CComboView* self)
    {
        return *(int*)((nint)self + 4);
    }

    public static unsafe int hnq(CComboView* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int hnr(CComboView* self)
    {
        return *(int*)((nint)self + 12);
    }

    public static unsafe bl* hns(CComboView* self)
    {
        return (bl*)*(int*)((nint)self + 16);
    }

    /// <summary>
    /// These CComboView members do nothing or return fixed values; the only state read comes from
    /// the ints at offsets 4 to 20.
    /// </summary>
    public static unsafe void hnt(CComboView* self, CMeasureData* rMData, CCellMetrics* pMetric)
    {
    }

    public static unsafe void hnu(CComboView* self, CMeasureData* rMData, CCellMetrics* pMetric)
    {
    }

    public static unsafe void hnv(CComboView* self, CMeasureData* rMData, CGrdCellGraphicID* pGraph)
    {
    }

    public static unsafe CGrdCellGraphicID* hnw(CComboView* self, h* siGridRow, CMeasureData* rMData, CViewAbs* pParentView)
    {
        return null;
    }

    public static unsafe void hnx(CComboView* self, CTLTreeItem* pTreeItem, CTreeCellData* TreeCellData)
    {
    }

    public static unsafe void hny(CComboView* self, CTLTreeItem* pTreeItem, CItemOffsets* objItemOffsets)
    {
    }

    public static unsafe int hnz(CComboView* self, CTLTreeItem* pTreeItem, CTListGrid* pGrid)
    {
        return -1;
    }

    public static unsafe bool hoa(CComboView* self)
    {
        return false;
    }

    public static unsafe CTLTreeItem* hob(CComboView* self)
    {
        return null;
    }

    public static unsafe CTLTreeItem* hoc(CComboView* self, CTLTreeItem* pTreeItem)
    {
        return null;
    }

    public static unsafe CTLTreeItem* hod(CComboView* self, CTLTreeItem* pTreeItem)
    {
        return null;
    }

    public static unsafe int hoe(CComboView* self, CTLTreeItem* pTreeItem)
    {
        return -1;
    }

    public static unsafe CTLTreeItem* hof(CComboView* self, int lVIndex)
    {
        return null;
    }

    public static unsafe bool hog(CComboView* self, CCellID* objCellID)
    {
        return true;
    }

    public static unsafe int hoh(CComboView* self)
    {
        return 0xC8;
    }

    public static unsafe int hoi(CComboView* self)
    {
        return 20;
    }

    public static unsafe bool hoj(CComboView* self, v* siBTGridCell)
    {
        // The cell is passed to bxh and the call always reports success.
        bxh((ai*)siBTGridCell);
        return true;
    }

    public static unsafe bool hok(CComboView* self)
    {
        return false;
    }

    public static unsafe bool hol(CComboView* self, CTLTreeItem* pTreeItem)
    {
        return false;
    }

    public static unsafe bool hom(CComboView* self)
    {
        return false;
    }

    public static unsafe int hon(CComboView* self)
    {
        return 0;
    }

    public static unsafe int hoo(CComboView* self)
    {
        return *(int*)((nint)self + 20);
    }

    public static unsafe void hox(je* self)
    {
        hqn((ji*)self);
    }

    // CGridView

    public static unsafe void hpn(CGridView* self, CPoint* pt)
    {
    }

    public static unsafe CPoint* hpo(CGridView* self, CPoint* point)
    {
        *(int*)point = 0;
        *(int*)((nint)point + 4) = 0;
        return point;
    }

    public static unsafe l* hps(CGridView* self, l* result, int index)
    {
        // The collection pointer is stored at the unaligned offset 82, and the entry at index is
        // copied into result through bxa.
        CFlexCollection* list = (CFlexCollection*)*(int*)((nint)self + 82);
        bxa(result, (l*)dfc(list, index));
        return result;
    }

    public static unsafe CCellMetrics* hpu(CGridView* self, int index)
    {
        // Each collection entry holds the cell-metrics pointer at offset 4.
        return (CCellMetrics*)*(int*)((nint)dfc((CFlexCollection*)*(int*)((nint)self + 82), index) + 4);
    }

    public static unsafe void hpv(CGridView* self)
    {
        // The collection is emptied through dev before hqv is called on the structure at offset 78
        // with 0.
        dev((CFlexCollection*)*(int*)((nint)self + 82));
        hqv((ji*)((nint)self + 78), 0);
    }

    public static unsafe void hpw(CGridView* self, int n)
    {
        dew((CFlexCollection*)*(int*)((nint)self + 82), n);
    }

    public static unsafe void hpx(CGridView* self, int n)
    {
        dex((CFlexCollection*)*(int*)((nint)self + 82), n);
    }

    public static unsafe void hpy(CGridView* self, int n)
    {
        hqx((jh*)*(int*)((nint)self + 82), n);
    }

    public static unsafe int hpz(CGridView* self, CTLTreeItem* pItem)
    {
        // A null item gives -1 without scanning.
        if (0 == (nint)pItem)
        {
            return -1;
        }

        return hql(self, pItem, (jh*)*(int*)((nint)self + 82));
    }

    public static unsafe int hql(CGridView* self, CTLTreeItem* pItem, jh* pOldArr)
    {
        if (0 == (nint)pOldArr)
        {
            return -1;
        }

        int index;
        // Linear scan that compares the first int of each entry, whose count is at offset 14, with
        // pItem, and returns the first match. No match, or an empty or null array, gives -1.
        int count = *(int*)((nint)pOldArr + 14);
        index = 0;
        if (0 < count)
        {
            do
            {
                if (*(int*)dfc((CFlexCollection*)pOldArr, index) == (nint)pItem)
                {
                    return index;
                }

                index = index + 1;
            } while (index < count);
        }

        return -1;
    }

    public static unsafe hm* ftg(hm* self, hm* si)
    {
        ftn((hp*)self, (hp*)si);
        return self;
    }

    public static unsafe je* hqm(je* self, CTreeGridColCaption* pif)
    {
        hqu((ji*)self, pif);
        return self;
    }

    public static unsafe bool hqx(jh* self, int hiIndex)
    {
        // True when dfb returns 0; hqy makes the same call with 0 as the last argument.
        return 0 == dfb((CFlexCollection*)self, hiIndex, 1);
    }

    public static unsafe bool hqy(jh* self, int hiIndex)
    {
        return 0 == dfb((CFlexCollection*)self, hiIndex, 0);
    }
}
