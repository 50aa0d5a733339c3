/*
 * Static helpers that read and write fields of native editor objects at fixed byte offsets: combo
 * items and their sortable list, combobox, date-time, spin and textbox settings, a managed object
 * held through a GCHandle, OLE date values, pages and a palette. Most setters store a field and
 * then call eaf on the owner, so every change goes through the same notification path. Copy
 * helpers skip a null source or a copy onto itself. Save and load pairs (bzw/bzx, cck/ccj) walk
 * fields in the same order, which keeps the stream layouts matched. Release helpers run any
 * cleanup routine, then delete, and zero the slot where they clear it.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;

internal partial class Module {

    /// <summary>
    /// delete frees a native block; eqe, eqt, erj and est pass their owned settings pointers to it.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute(), MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]

    extern public static unsafe void delete(void* p0);

    [System.Security.SuppressUnmanagedCodeSecurityAttribute(), MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]

    extern public static unsafe int DeleteObject(void* p0);

    /// <summary>
    /// localtime is used by the esj overload that converts a time value into an OLE date.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute(), MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]

    extern public static unsafe tm* localtime(int* p0);

    /// <summary>
    /// ceil is used by _AfxDoubleFromDate to split negative dates into day and time parts.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute(), MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]

    extern public static double ceil(double p0);

    /// <summary>
    /// Copies the value variant at offset 8 and the attribute handle at offset 24 from pObj into a.
    /// </summary>
    public unsafe static void ekl(CEdObjComboItem* a, CEdObjComboItem* pObj) {
        // A null source or copying an item onto itself leaves the target as it was.
        if (pObj != null && (IntPtr)a != (IntPtr)pObj) {
            // The source value is read through ekz, which returns the address of the variant at
            // offset 8.
            Module.cvx((CVariant*)((IntPtr)a + 8), Module.ekz((CEdObjComboItem*)pObj));
            Module.hjp(*(int*)((IntPtr)a + 24), *(int*)((IntPtr)pObj + 24));
        }
    }

    /// <summary>
    /// Writes the item's value variant and then its attribute handle; ekn reads them back in the
    /// same order.
    /// </summary>
    public unsafe static bool ekm(CEdObjComboItem* a, TStream* rStream) {
        Module.bzw(rStream, (CVariant*)((IntPtr)a + 8));
        Module.bzw(rStream, *(int*)((IntPtr)a + 24));
        return true;
    }

    /// <summary>
    /// Mirror of ekm: loads the value variant first and the attribute int second, so a stream
    /// written by ekm round-trips.
    /// </summary>
    public unsafe static bool ekn(CEdObjComboItem* a, TStream* rStream) {
        Module.bzx(rStream, (CVariant*)((IntPtr)a + 8));
        Module.bzx(rStream, *(int*)((IntPtr)a + 24));
        return true;
    }

    /// <summary>
    /// Removes the two given attributes from the item, then calls eko with 0; an item whose handle
    /// at offset 24 is zero is left untouched.
    /// </summary>
    public unsafe static void ekr(CEdObjComboItem* a, CAttribute* pAttribute1, CAttribute* pAttribute2) {
        uint attributes = (uint)(int)(*(int*)((IntPtr)a + 24));
        if (attributes != 0) {
            Module.hjj(attributes, pAttribute1);
            // The second attribute is optional; only the first is always passed to hjj once a
            // handle exists.
            if (pAttribute2 != null) {
                Module.hjj((int)(*(int*)((IntPtr)a + 24)), pAttribute2);
            }
            // eky calls eko with 1 after a value change, while this path passes 0 after attributes
            // are dropped.
            Module.eko(a, 0);
        }
    }

    /// <summary>
    /// Replaces the item's value and then calls eko with 1.
    /// </summary>
    public unsafe static void eky(CEdObjComboItem* a, CVariant* vCellValue) {
        Module.cvx((CVariant*)((IntPtr)a + 8), vCellValue);
        Module.eko(a, 1);
    }

    /// <summary>
    /// The item's value lives at offset 8; emv, ene and ekl all read it through this accessor.
    /// </summary>
    public unsafe static CVariant* ekz(CEdObjComboItem* a) {
        return (CVariant*)((IntPtr)a + 8);
    }

    public unsafe static void elc(CEdObjComboItem* a, CVariant* vDisplay) {
        Module.ekp(a, avo, vDisplay);
    }

    /// <summary>
    /// The first ushort of a VARIANT is its type code: 0 (VT_EMPTY) and 10 (VT_ERROR) clear the
    /// display attributes, any other type stores the value.
    /// </summary>
    public unsafe static void eld(CEdObjComboItem* a, CVariant* vDisplayValue) {
        switch (*(ushort*)vDisplayValue) {
            case 10:
            case 0:
            {
                // Clearing passes both avo and avi to ekr, so the second attribute is removed too.
                Module.ekr(a, avo, avi);
                break;
            }
            default:
            {
                Module.ekq(a, avo, vDisplayValue, avi, 1);
                break;
            }
        }
    }

    /// <summary>
    /// Picture getters and setters pair eks and ekt with the same key: aur here and in elf, auq in
    /// elg and elh.
    /// </summary>
    public unsafe static CPictureX* ele(CEdObjComboItem* a) {
        return Module.eks(a, aur);
    }

    public unsafe static void elf(CEdObjComboItem* a, CPictureX* pPictX) {
        Module.ekt(a, aur, pPictX);
    }

    public unsafe static CPictureX* elg(CEdObjComboItem* a) {
        return Module.eks(a, auq);
    }

    public unsafe static void elh(CEdObjComboItem* a, CPictureX* pPictX) {
        Module.ekt(a, auq, pPictX);
    }

    /// <summary>
    /// Unsigned getters read through eku, and their setters call ekv with the same key; some
    /// setters also pass a second key (atz, aty, atp, ato), the others pass 0.
    /// </summary>
    public unsafe static uint eli(CEdObjComboItem* a) {
        return Module.eku(a, avs);
    }

    public unsafe static void elj(CEdObjComboItem* a, uint nNewValue) {
        Module.ekv(a, nNewValue, avs, atz);
    }

    public unsafe static uint elk(CEdObjComboItem* a) {
        return Module.eku(a, avt);
    }

    public unsafe static void ell(CEdObjComboItem* a, uint nNewValue) {
        Module.ekv(a, nNewValue, avt, 0);
    }

    public unsafe static uint elm(CEdObjComboItem* a) {
        return Module.eku(a, avq);
    }

    public unsafe static void eln(CEdObjComboItem* a, uint nNewValue) {
        Module.ekv(a, nNewValue, avq, 0);
    }

    public unsafe static uint elo(CEdObjComboItem* a) {
        return Module.eku(a, avr);
    }

    public unsafe static void elp(CEdObjComboItem* a, uint nNewValue) {
        Module.ekv(a, nNewValue, avr, 0);
    }

    /// <summary>
    /// Short getters call ekw with -1 and cast the int result to short; the matching setter widens
    /// the short and calls ekx with the same key.
    /// </summary>
    public unsafe static short elq(CEdObjComboItem* a) {
        return (short)Module.ekw(a, aup, -1);
    }

    public unsafe static void elr(CEdObjComboItem* a, short newValue) {
        Module.ekx(a, (int)newValue, -1, aup, 0);
    }

    public unsafe static short els(CEdObjComboItem* a) {
        return (short)Module.ekw(a, avm, -1);
    }

    public unsafe static void elt(CEdObjComboItem* a, short newValue) {
        Module.ekx(a, (int)newValue, -1, avm, 0);
    }

    public unsafe static short elu(CEdObjComboItem* a) {
        return (short)Module.ekw(a, avj, -1);
    }

    public unsafe static void elv(CEdObjComboItem* a, short newValue) {
        Module.ekx(a, (int)newValue, -1, avj, 0);
    }

    public unsafe static short elw(CEdObjComboItem* a) {
        return (short)Module.ekw(a, auy, -1);
    }

    /// <summary>
    /// Unlike the setters for aup, avm and avj, this one passes atx as the last argument to ekx.
    /// </summary>
    public unsafe static void elx(CEdObjComboItem* a, short newValue) {
        Module.ekx(a, (int)newValue, -1, auy, atx);
    }

    public unsafe static uint ely(CEdObjComboItem* a) {
        return Module.eku(a, auv);
    }

    public unsafe static void elz(CEdObjComboItem* a, uint nNewValue) {
        Module.ekv(a, nNewValue, auv, aty);
    }

    public unsafe static short ema(CEdObjComboItem* a) {
        return (short)Module.ekw(a, att, -1);
    }

    /// <summary>
    /// Uses att with atq, in the same pattern as elx.
    /// </summary>
    public unsafe static void emb(CEdObjComboItem* a, short newValue) {
        Module.ekx(a, (int)newValue, -1, att, atq);
    }

    public unsafe static uint emc(CEdObjComboItem* a) {
        return Module.eku(a, ats);
    }

    public unsafe static void emd(CEdObjComboItem* a, uint nNewValue) {
        Module.ekv(a, nNewValue, ats, atp);
    }

    public unsafe static uint eme(CEdObjComboItem* a) {
        return Module.eku(a, atr);
    }

    public unsafe static void emf(CEdObjComboItem* a, uint nNewValue) {
        Module.ekv(a, nNewValue, atr, ato);
    }

    /// <summary>
    /// Increments the counter at offset 8 and returns the new value, e.g. 4 becomes 5 and 5 is
    /// returned.
    /// </summary>
    public unsafe static uint emn(CEdObjComboItems* a) {
        *(int*)((IntPtr)a + 8) = (int)(*(int*)((IntPtr)a + 8) + 1);
        return (uint)(int)(*(int*)((IntPtr)a + 8));
    }

    /// <summary>
    /// emp, emq and emr return a constant 0 and read nothing from the sink.
    /// </summary>
    public unsafe static uint emp(CEdObjComboItems.XComboItemSink* a) {
        return 0;
    }

    public unsafe static uint emq(CEdObjComboItems.XComboItemSink* a) {
        return 0;
    }

    public unsafe static int emr(CEdObjComboItems.XComboItemSink* a) {
        return 0;
    }

    /// <summary>
    /// The sink sits 12 bytes into its owning items object, so subtracting 12 recovers the owner
    /// passed to ens.
    /// </summary>
    public unsafe static void emt(CEdObjComboItems.XComboItemSink* a) {
        Module.ens((CEdObjComboItems*)((IntPtr)a - 12));
    }

    /// <summary>
    /// Sort keys for the plain item list are the item values themselves.
    /// </summary>
    public unsafe static CVariant* emv(CComboItems* a, CEdObjComboItem* pEntry) {
        return Module.ekz((CEdObjComboItem*)pEntry);
    }

    /// <summary>
    /// Compares two keys through hla with a fixed flags value, unlike enf, which passes the
    /// mirror's stored sort style.
    /// </summary>
    public unsafe static int emw(CComboItems* a, CVariant* pKey1, CVariant* pKey2) {
        return Module.hla((CVariant*)pKey1, (CVariant*)pKey2, 16777216);
    }

    /// <summary>
    /// Saves the sort method (offset 47), sort key (51) and sort style (55), then the item count,
    /// then each item through ekm.
    /// </summary>
    public unsafe static bool emy(CComboMirror* a, TStream* rStream) {
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 47)));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 51)));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 55)));
        // The count is read once before the loop, so the loop visits indexes 0 through count-1;
        // with count 0 only the header is written.
        int count = *(int*)((IntPtr)a + 14);
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), count);
        {
            int index = 0;
            if (0 < count) {
                do {
                    CEdObjComboItem* item = (CEdObjComboItem*)Module.dfc((CFlexCollection*)a, index);
                    // An entry that dfc returns as null gets no item record in the stream.
                    if (item != null) {
                        Module.ekm(item, rStream);
                    }
                    index = (int)(index + 1);
                } while (index < count);
            }
        }
        return true;
    }

    /// <summary>
    /// ena, enb and enc each store their setting and call end only when the value differs; setting
    /// the current value again does nothing.
    /// </summary>
    public unsafe static void ena(CComboMirror* a, int eSortMethod) {
        if ((int)(*(int*)((IntPtr)a + 47)) != eSortMethod) {
            *(int*)((IntPtr)a + 47) = eSortMethod;
            Module.end((CComboMirror*)a);
        }
    }

    public unsafe static void enb(CComboMirror* a, int eSortKey) {
        if ((int)(*(int*)((IntPtr)a + 51)) != eSortKey) {
            *(int*)((IntPtr)a + 51) = eSortKey;
            Module.end((CComboMirror*)a);
        }
    }

    public unsafe static void enc(CComboMirror* a, int lSortStyle) {
        if ((int)(*(int*)((IntPtr)a + 55)) != lSortStyle) {
            *(int*)((IntPtr)a + 55) = lSortStyle;
            Module.end((CComboMirror*)a);
        }
    }

    /// <summary>
    /// Chooses the sort key for an entry: key mode 0 uses the display value attribute when one
    /// exists, and every other case uses the item value.
    /// </summary>
    public unsafe static CVariant* ene(CComboMirror* a, CEdObjComboItem* pEntry) {
        switch (*(int*)((IntPtr)a + 51)) {
            case 1:
            {
                break;
            }
            case 0:
            {
                // hjw looks up the avo attribute on the item's handle; the variant inside the
                // returned CValue is at offset 24.
                CValue* displayValue = Module.hjw((int)(*(int*)((IntPtr)pEntry + 24)), avo);
                if (displayValue != null) {
                    return (CVariant*)((IntPtr)displayValue + 24);
                }
                // If the item has no display attribute, control falls through to the item value
                // below.
                break;
            }
        }
        return Module.ekz((CEdObjComboItem*)pEntry);
    }

    /// <summary>
    /// Method 1 compares key1 to key2; any other method swaps the arguments, which reverses the
    /// order hla reports.
    /// </summary>
    public unsafe static int enf(CComboMirror* a, CVariant* pKey1, CVariant* pKey2) {
        int eachcmp;
        if ((int)(*(int*)((IntPtr)a + 47)) == 1) {
            eachcmp = Module.hla((CVariant*)pKey1, (CVariant*)pKey2, (int)(*(int*)((IntPtr)a + 55)));
        }
        else {
            eachcmp = Module.hla((CVariant*)pKey2, (CVariant*)pKey1, (int)(*(int*)((IntPtr)a + 55)));
        }
        return eachcmp;
    }

    public unsafe static void enj(CEdObjComboItems.XComboItemSink* a) {
        Module.enm((CEdObjComboItemSink*)a);
    }

    public unsafe static void enm(CEdObjComboItemSink* a) {
        Module.hhx((CUnknown*)a);
    }

    /// <summary>
    /// Orders keys by their addresses, not their contents: 0x100 against 0x200 gives -1, equal
    /// pointers give 0, and a higher address gives 1.
    /// </summary>
    public unsafe static int eoa(dl* a, CVariant* tKey1, CVariant* tKey2) {
        int eachcmp;
        if (((IntPtr)tKey1).ToInt64() > ((IntPtr)tKey2).ToInt64()) {
            eachcmp = 1;
        }
        else {
            eachcmp = (IntPtr)tKey1 == (IntPtr)tKey2 ? 0 : -1;
        }
        return eachcmp;
    }

    /// <summary>
    /// The key is the item pointer itself, which is what eoa compares.
    /// </summary>
    public unsafe static CVariant* eob(dl* a, CEdObjComboItem* tData) {
        return (CVariant*)tData;
    }

    /// <summary>
    /// True when dfb returns 0 for the given index and flag 1.
    /// </summary>
    public unsafe static bool eol(dl* a, int hiIndex) {
        return Module.dfb((CFlexCollection*)a, hiIndex, 1) == 0;
    }

    /// <summary>
    /// Clears the one-byte flag at offset 46.
    /// </summary>
    public unsafe static void eon(dl* a) {
        *(byte*)((IntPtr)a + 46) = 0;
    }

    /// <summary>
    /// The collection starts 42 bytes before a, so a is adjusted back before indexing.
    /// </summary>
    public unsafe static void eoo(dl* a, int i, int j) {
        var collection = (CFlexCollection*)((IntPtr)a - 42);
        // dfc reads entry j before either dfd runs, and the result of the inner dfd at i becomes
        // the value stored at j.
        Module.dfd(collection, (int)j, Module.dfd(collection, (int)i, Module.dfc(collection, (int)j)));
    }

    /// <summary>
    /// Reads entry i from the same collection that eoo works on, at a minus 42.
    /// </summary>
    public unsafe static void* eop(dl* a, int i) {
        return Module.dfc((CFlexCollection*)((IntPtr)a - 42), (int)i);
    }

    /// <summary>
    /// eoq, eor and eos return a constant 0 without touching the sink.
    /// </summary>
    public unsafe static uint eoq(CEdObjCombobox.XComboItemsSink* a) {
        return 0;
    }

    public unsafe static uint eor(CEdObjCombobox.XComboItemsSink* a) {
        return 0;
    }

    public unsafe static int eos(CEdObjCombobox.XComboItemsSink* a) {
        return 0;
    }

    /// <summary>
    /// The sink lies 60 bytes into its combobox, so the owner's change holder is at a minus 60.
    /// </summary>
    public unsafe static void eot(CEdObjCombobox.XComboItemsSink* a) {
        Module.eaf((CEdObjectChangeSinkHolder*)((IntPtr)a - 60));
    }

    public unsafe static void eox(CEdObjCombobox.XComboItemsSink* a) {
        Module.epa((CEdObjComboItemsSink*)a);
    }

    public unsafe static void epa(CEdObjComboItemsSink* a) {
        Module.hhx((CUnknown*)a);
    }

    /// <summary>
    /// Writes the field at 12, a fixed zero in the second slot, the fields at 16 through 28, then
    /// hands off to env and fmd.
    /// </summary>
    public unsafe static bool epf(CEdObjCombobox* a, TStream* rStream) {
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 12)));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), 0);
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 16)));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 20)));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 24)));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)(*(int*)((IntPtr)a + 28)));
        // Both nested saves must succeed; a false from env skips fmd, and false is returned.
        return Module.env((int)(*(int*)((IntPtr)a + 48)), rStream) && Module.fmd((CSizeLimits*)((IntPtr)a + 32), rStream);
    }

    /// <summary>
    /// eph and each setter below store one int field and then notify through eaf.
    /// </summary>
    public unsafe static void eph(CEdObjCombobox* a, int newStyle) {
        *(int*)((IntPtr)a + 20) = newStyle;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epi(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 32) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epj(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 24) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epk(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 28) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epl(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 40) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epm(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 44) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epn(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 48) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epo(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 52) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void epp(CEdObjCombobox* a, int lNewVal) {
        *(int*)((IntPtr)a + 36) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    /// <summary>
    /// Copies options (offset 0), style (4), maximum (8), minimum (24) and format (40) from pObj's
    /// settings block into this object's block.
    /// </summary>
    public unsafe static void epw(CEdObjDateTime* a, CEdObjDateTime* pObj) {
        if (pObj != null && (IntPtr)a != (IntPtr)pObj) {
            // Both settings blocks are reached through cyz on the holder 20 bytes into each
            // object.
            var source = (ea*)((IntPtr)pObj + 20);
            int options = *(int*)Module.cyz(source);
            var target = (ea*)((IntPtr)a + 20);
            *(int*)Module.cyz(target) = options;
            int style = *(int*)((IntPtr)Module.cyz(source) + 4);
            *(int*)((IntPtr)Module.cyz(target) + 4) = style;
            Module.cvx((CVariant*)((IntPtr)Module.cyz(target) + 8), (CVariant*)((IntPtr)Module.cyz(source) + 8));
            Module.cvx((CVariant*)((IntPtr)Module.cyz(target) + 24), (CVariant*)((IntPtr)Module.cyz(source) + 24));
            // The format is passed to ccu as the address of the source field, not as its contents.
            int format = (int)((IntPtr)Module.cyz(source) + 40);
            Module.ccu((ATL.ap*)((IntPtr)Module.cyz(target) + 40), format);
        }
    }

    public unsafe static void epz(CEdObjDateTime* a, int lNewVal) {
        *(int*)((IntPtr)Module.cyz((ea*)((IntPtr)a + 20)) + 4) = lNewVal;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    /// <summary>
    /// Options sit at the start of the settings block returned by cyz.
    /// </summary>
    public unsafe static void eqa(CEdObjDateTime* a, int lNewOpt) {
        *(int*)Module.cyz((ea*)((IntPtr)a + 20)) = lNewOpt;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    /// <summary>
    /// Sets the maximum at offset 8: VT_EMPTY, VT_NULL or VT_ERROR clears it, VT_DATE (7) stores a
    /// copy, and any other type returns without a change or notification.
    /// </summary>
    public unsafe static void eqb(CEdObjDateTime* a, CVariant* varMax) {
        switch (*(ushort*)varMax) {
            case 0:
            case 1:
            case 10:
            {
                var settings = Module.cyz((ea*)((IntPtr)a + 20));
                Module.hkg((CVariant*)((IntPtr)settings + 8));
                break;
            }
            case 7:
            {
                var settings = Module.cyz((ea*)((IntPtr)a + 20));
                Module.cvx((CVariant*)((IntPtr)settings + 8), varMax);
                break;
            }
            default:
            {
                return;
            }
        }
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    /// <summary>
    /// Same rule as eqb, applied to the minimum at offset 24.
    /// </summary>
    public unsafe static void eqc(CEdObjDateTime* a, CVariant* vMin) {
        switch (*(ushort*)vMin) {
            case 0:
            case 1:
            case 10:
            {
                var settings = Module.cyz((ea*)((IntPtr)a + 20));
                Module.hkg((CVariant*)((IntPtr)settings + 24));
                break;
            }
            case 7:
            {
                var settings = Module.cyz((ea*)((IntPtr)a + 20));
                Module.cvx((CVariant*)((IntPtr)settings + 24), vMin);
                break;
            }
            default:
            {
                return;
            }
        }
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    /// <summary>
    /// Stores the format string at offset 40; no eaf call follows, unlike the other date-time
    /// setters.
    /// </summary>
    public unsafe static void eqd(CEdObjDateTime* a, ushort* strFormat) {
        Module.ccu((ATL.ap*)((IntPtr)Module.cyz((ea*)((IntPtr)a + 20)) + 40), strFormat);
    }

    /// <summary>
    /// The first slot holds the settings pointer; when it is non-zero, epr runs on it before delete
    /// frees it.
    /// </summary>
    public unsafe static void eqe(ea* a) {
        uint address = (uint)(int)(*(int*)((IntPtr)a));
        if (address != 0) {
            int settings = (int)address;
            Module.epr(settings);
            Module.delete((void*)settings);
        }
    }

    /// <summary>
    /// Copies the spin settings reached through dck: maximum (0), minimum (16), step (32) and the
    /// options int (48).
    /// </summary>
    public unsafe static void eqm(CEdObjSpin* a, CEdObjSpin* pObj) {
        if (pObj != null && (IntPtr)a != (IntPtr)pObj) {
            var source = (en*)((IntPtr)pObj + 20);
            var target = (en*)((IntPtr)a + 20);
            Module.cvx((CVariant*)Module.dck(target), (CVariant*)Module.dck(source));
            Module.cvx((CVariant*)((IntPtr)Module.dck(target) + 16), (CVariant*)((IntPtr)Module.dck(source) + 16));
            Module.cvx((CVariant*)((IntPtr)Module.dck(target) + 32), (CVariant*)((IntPtr)Module.dck(source) + 32));
            var options = *(int*)((IntPtr)Module.dck(source) + 48);
            *(int*)((IntPtr)Module.dck(target) + 48) = (int)options;
        }
    }

    /// <summary>
    /// Saves maximum, minimum and step with bzw, then the options int with cck; eqo reads them in
    /// the same order.
    /// </summary>
    public unsafe static bool eqn(CEdObjSpin* a, TStream* rStream) {
        // The save and load pair reaches the settings holder at offset 12, while the setters and
        // eqm use offset 20.
        var settings = (en*)((IntPtr)a + 12);
        Module.bzw(rStream, (CVariant*)Module.dck(settings));
        Module.bzw(rStream, (CVariant*)((IntPtr)Module.dck(settings) + 16));
        Module.bzw(rStream, (CVariant*)((IntPtr)Module.dck(settings) + 32));
        var options = *(int*)((IntPtr)Module.dck(settings) + 48);
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)options);
        return true;
    }

    public unsafe static bool eqo(CEdObjSpin* a, TStream* rStream) {
        var settings = (en*)((IntPtr)a + 12);
        Module.bzx(rStream, (CVariant*)Module.dck(settings));
        Module.bzx(rStream, (CVariant*)((IntPtr)Module.dck(settings) + 16));
        Module.bzx(rStream, (CVariant*)((IntPtr)Module.dck(settings) + 32));
        // ccj receives the address of the options field, so the value read from the stream lands
        // there.
        var optionsAddress = (int)((IntPtr)Module.dck(settings) + 48);
        Module.ccj((int)(*(int*)((IntPtr)rStream + 4)), optionsAddress);
        return true;
    }

    /// <summary>
    /// eqp, eqq and eqr replace one settings variant each and notify through eaf.
    /// </summary>
    public unsafe static void eqp(CEdObjSpin* a, CVariant* vMax) {
        Module.cvx((CVariant*)Module.dck((en*)((IntPtr)a + 20)), vMax);
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void eqq(CEdObjSpin* a, CVariant* vMin) {
        Module.cvx((CVariant*)((IntPtr)Module.dck((en*)((IntPtr)a + 20)) + 16), vMin);
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void eqr(CEdObjSpin* a, CVariant* vStep) {
        Module.cvx((CVariant*)((IntPtr)Module.dck((en*)((IntPtr)a + 20)) + 32), vStep);
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void eqs(CEdObjSpin* a, int lNewOpt) {
        *(int*)((IntPtr)Module.dck((en*)((IntPtr)a + 20)) + 48) = lNewOpt;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    /// <summary>
    /// Runs eqh on the settings pointer before delete; a zero pointer skips both.
    /// </summary>
    public unsafe static void eqt(en* a) {
        uint address = (uint)(int)(*(int*)((IntPtr)a));
        if (address != 0) {
            int settings = (int)address;
            Module.eqh(settings);
            Module.delete((void*)settings);
        }
    }

    /// <summary>
    /// Copies options (0), maximum length (4) and style (8), then the size limits at 12 through
    /// fmc.
    /// </summary>
    public unsafe static void eqz(CEdObjTextbox* a, CEdObjTextbox* pObj) {
        if (pObj != null && (IntPtr)a != (IntPtr)pObj) {
            var source = (el*)((IntPtr)pObj + 20);
            var options = (int)(*(int*)Module.dbu(source));
            var target = (el*)((IntPtr)a + 20);
            *(int*)Module.dbu(target) = (int)options;
            var maxLength = *(int*)((IntPtr)Module.dbu(source) + 4);
            *(int*)((IntPtr)Module.dbu(target) + 4) = (int)maxLength;
            var style = *(int*)((IntPtr)Module.dbu(source) + 8);
            *(int*)((IntPtr)Module.dbu(target) + 8) = (int)style;
            Module.fmc((CSizeLimits*)((IntPtr)Module.dbu(target) + 12), (CSizeLimits*)((IntPtr)Module.dbu(source) + 12));
        }
    }

    /// <summary>
    /// Writes options, maximum length and style with cck, then returns whatever fmd reports for the
    /// size limits at offset 12.
    /// </summary>
    public unsafe static bool era(CEdObjTextbox* a, TStream* rStream) {
        var settings = (el*)((IntPtr)a + 12);
        var options = (int)(*(int*)Module.dbu(settings));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)options);
        var maxLength = (int)(*(int*)((IntPtr)Module.dbu(settings) + 4));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)maxLength);
        var style = (int)(*(int*)((IntPtr)Module.dbu(settings) + 8));
        Module.cck((int)(*(int*)((IntPtr)rStream + 4)), (int)style);
        return Module.fmd((CSizeLimits*)((IntPtr)Module.dbu(settings) + 12), rStream);
    }

    /// <summary>
    /// erc and erd notify through eaf after storing; the setters from ere onward store without
    /// notifying.
    /// </summary>
    public unsafe static void erc(CEdObjTextbox* a, int lMax) {
        *(int*)((IntPtr)Module.dbu((el*)((IntPtr)a + 20)) + 4) = lMax;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void erd(CEdObjTextbox* a, int lNewOpt) {
        *(int*)Module.dbu((el*)((IntPtr)a + 20)) = lNewOpt;
        Module.eaf((CEdObjectChangeSinkHolder*)a);
    }

    public unsafe static void ere(CEdObjTextbox* a, int lNewVal) {
        *(int*)((IntPtr)Module.dbu((el*)((IntPtr)a + 20)) + 8) = lNewVal;
    }

    /// <summary>
    /// Offsets 12 through 24 fall inside the size-limit block that eqz copies with fmc and era
    /// saves with fmd.
    /// </summary>
    public unsafe static void erf(CEdObjTextbox* a, int lNewVal) {
        *(int*)((IntPtr)Module.dbu((el*)((IntPtr)a + 20)) + 12) = lNewVal;
    }

    public unsafe static void erg(CEdObjTextbox* a, int lNewVal) {
        *(int*)((IntPtr)Module.dbu((el*)((IntPtr)a + 20)) + 16) = lNewVal;
    }

    public unsafe static void erh(CEdObjTextbox* a, int lNewVal) {
        *(int*)((IntPtr)Module.dbu((el*)((IntPtr)a + 20)) + 20) = lNewVal;
    }

    public unsafe static void eri(CEdObjTextbox* a, int lNewVal) {
        *(int*)((IntPtr)Module.dbu((el*)((IntPtr)a + 20)) + 24) = lNewVal;
    }

    /// <summary>
    /// Frees the settings block without calling a cleanup routine first, and leaves the slot
    /// unchanged.
    /// </summary>
    public unsafe static void erj(el* a) {
        uint address = (uint)(int)(*(int*)((IntPtr)a));
        if (address != 0) {
            Module.delete((void*)address);
        }
    }

    /// <summary>
    /// Returns 1 when no managed object is attached and 0 otherwise.
    /// </summary>
    public unsafe static int erl(CObjectX* a) {
        return Module.erz((gj*)((IntPtr)a + 8)) == null ? 1 : 0;
    }

    /// <summary>
    /// The managed object is held by the GCHandle stored in the slot at offset 8.
    /// </summary>
    public unsafe static object erm(CObjectX* a) {
        return Module.erz((gj*)((IntPtr)a + 8));
    }

    public unsafe static void ers(CObjectX* a, object pObjectMG) {
        Module.ery((gj*)((IntPtr)a + 8), pObjectMG);
    }

    /// <summary>
    /// Serializes the attached managed object into the native stream through a BinaryFormatter and
    /// a managed wrapper stream.
    /// </summary>
    public unsafe static bool eru(CObjectX* a, TStream* rStream) {
        try {
            var stream = new GCStreamOnXStream(rStream);
            if (stream != null && stream.Initialize()) {
                var formatter = new BinaryFormatter();
                if (formatter != null) {
                    formatter.Serialize(stream, Module.erm((CObjectX*)a));
                }
                // Complete runs only when Initialize succeeds; if it fails, nothing is written and
                // the result reflects the stream's existing state.
                stream.Complete();
            }
        }
        catch (System.Exception) {
            // Any exception records error 20203 on the stream instead of propagating, so callers
            // see only the boolean result.
            Module.bzu(rStream, (ushort)20203);
        }
        // Success means the stream reports no error code after the attempt.
        return Module.bzu(rStream) == 0;
    }

    /// <summary>
    /// Reads a managed object from the stream and attaches it; a null result leaves the current
    /// object in place.
    /// </summary>
    public unsafe static bool erv(CObjectX* a, TStream* rStream) {
        try {
            var stream = new GCStreamOnXStream(rStream);
            if (stream != null && stream.Initialize()) {
                var formatter = new BinaryFormatter();
                if (formatter != null) {
                    var value = formatter.Deserialize(stream);
                    if (value != null) {
                        Module.ers((CObjectX*)a, value);
                    }
                }
                stream.Complete();
            }
        }
        catch (System.Exception) {
            // Failures during loading are recorded as 20202, separate from the save error code.
            Module.bzu(rStream, (ushort)20202);
        }
        return Module.bzu(rStream) == 0;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its value in the slot; ery, erz and
    /// erx convert that slot back, so this must run first.
    /// </summary>
    [SpecialNameAttribute()]
    public unsafe static gj* erw(gj* a) {
        var handle = GCHandle.Alloc(null, GCHandleType.Normal);
        *(int*)((IntPtr)a) = ((IntPtr)handle).ToInt32();
        return a;
    }

    /// <summary>
    /// Frees the handle and zeros the slot; after this, a conversion by ery or erz would start from
    /// a zero handle value.
    /// </summary>
    public unsafe static void erx(gj* a) {
        var handle = (GCHandle)new IntPtr(*(int*)((IntPtr)a));
        handle.Free();
        *(int*)((IntPtr)a) = 0;
    }

    /// <summary>
    /// Retargets the existing handle to t and does not allocate a new one.
    /// </summary>
    public unsafe static gj* ery(gj* a, object t) {
        var handle = (GCHandle)new IntPtr(*(int*)((IntPtr)a));
        handle.Target = t;
        return a;
    }

    public unsafe static object erz(gj* a) {
        var handle = (GCHandle)new IntPtr(*(int*)((IntPtr)a));
        return handle.Target;
    }

    /// <summary>
    /// Initialises the destination before hky copies from varSrc, so the copy starts from an empty
    /// variant.
    /// </summary>
    [SpecialNameAttribute()]
    public unsafe static CVariant* brb(CVariant* a, tagVARIANT* varSrc) {
        Module.VariantInitX((tagVARIANT*)a);
        Module.hky((CVariant*)a, (tagVARIANT*)a, (tagVARIANT*)varSrc);
        return a;
    }

    /// <summary>
    /// Converts a time value to an OLE date through localtime; a null result from localtime sets
    /// the status at offset 8 to 1.
    /// </summary>
    [SpecialNameAttribute()]
    public unsafe static COleDateTime* esj(COleDateTime* a, int* timeSrc) {
        tm* localTime = Module.localtime(timeSrc);
        if (localTime != null) {
            var statusAddress = (IntPtr)a + 8;
            int status;
            // Per the C tm layout, offset 20 holds years since 1900 and offset 16 a zero-based
            // month, hence the +1900 and +1; offsets 12, 8, 4 and 0 are day, hour, minute and
            // second.
            if (_AfxOleDateFromTm((ushort)((*(int*)((IntPtr)localTime + 20)) + 1900), (ushort)((*(int*)((IntPtr)localTime + 16)) + 1), (ushort)(*(int*)((IntPtr)localTime + 12)), (ushort)(*(int*)((IntPtr)localTime + 8)), (ushort)(*(int*)((IntPtr)localTime + 4)), (ushort)(*(int*)((IntPtr)localTime)), (double*)a) == 0) {
                // Status 1 marks a conversion that _AfxOleDateFromTm rejected by returning 0;
                // otherwise status 0 is stored.
                status = 1;
            }
            else {
                status = 0;
            }
            *(int*)((IntPtr)statusAddress) = (int)status;
        }
        else {
            *(int*)((IntPtr)a + 8) = 1;
        }
        return a;
    }

    /// <summary>
    /// Converts from a SYSTEMTIME: year at 0, month at 2, day at 6, hour at 8, minute at 10 and
    /// second at 12; the weekday at 4 and milliseconds at 14 are not read.
    /// </summary>
    [SpecialNameAttribute()]
    public unsafe static COleDateTime* esj(COleDateTime* a, _SYSTEMTIME* systimeSrc) {
        var statusAddress = (IntPtr)a + 8;
        int status;
        if (_AfxOleDateFromTm(*(ushort*)((IntPtr)systimeSrc), *(ushort*)((IntPtr)systimeSrc + 2), *(ushort*)((IntPtr)systimeSrc + 6), *(ushort*)((IntPtr)systimeSrc + 8), *(ushort*)((IntPtr)systimeSrc + 10), *(ushort*)((IntPtr)systimeSrc + 12), (double*)a) == 0) {
            status = 1;
        }
        else {
            status = 0;
        }
        *(int*)((IntPtr)statusAddress) = (int)status;
        return a;
    }

    /// <summary>
    /// Returns 1 when a is earlier than date, else 0; both sides go through _AfxDoubleFromDate so
    /// negative dates compare in linear order.
    /// </summary>
    [SpecialNameAttribute()]
    public unsafe static int esk(COleDateTime* a, COleDateTime* date) {
        return Convert.ToByte(_AfxDoubleFromDate(*(double*)a) < _AfxDoubleFromDate(*(double*)date));
    }

    /// <summary>
    /// Greater-than counterpart of esk, with the same normalisation.
    /// </summary>
    [SpecialNameAttribute()]
    public unsafe static int esl(COleDateTime* a, COleDateTime* date) {
        return Convert.ToByte(_AfxDoubleFromDate(*(double*)a) > _AfxDoubleFromDate(*(double*)date));
    }

    /// <summary>
    /// Builds the date from its parts, writes the status at offset 8 (1 when conversion returns 0,
    /// else 0) and returns that same status.
    /// </summary>
    public unsafe static int esm(COleDateTime* a, int nYear, int nMonth, int nDay, int nHour, int nMin, int nSec) {
        int invalid;
        if (_AfxOleDateFromTm((ushort)nYear, (ushort)nMonth, (ushort)nDay, (ushort)nHour, (ushort)nMin, (ushort)nSec, (double*)a) == 0) {
            invalid = 1;
        }
        else {
            invalid = 0;
        }
        var status = invalid;
        *(int*)((IntPtr)a + 8) = (int)status;
        return status;
    }

    /// <summary>
    /// Reverses the C tm offsets in place: the year field drops by 1900, and the month (16),
    /// weekday (24) and day of year (28) each drop by 1.
    /// </summary>
    public unsafe static void _AfxTmConvertToStandardFormat(tm* tmSrc) {
        *(int*)((IntPtr)tmSrc + 20) = (int)(*(int*)((IntPtr)tmSrc + 20) + -1900);
        *(int*)((IntPtr)tmSrc + 16) = (int)(*(int*)((IntPtr)tmSrc + 16) + -1);
        *(int*)((IntPtr)tmSrc + 24) = (int)(*(int*)((IntPtr)tmSrc + 24) + -1);
        *(int*)((IntPtr)tmSrc + 28) = (int)(*(int*)((IntPtr)tmSrc + 28) + -1);
    }

    /// <summary>
    /// Negative OLE dates keep the time as a positive fraction, so they are mapped to a linear
    /// value: -1.25 gives ceil -1, then -1 - (-0.25) = -0.75.
    /// </summary>
    public static double _AfxDoubleFromDate(double dt) {
        if (dt >= 0.0) {
            return dt;
        }
        var ceiling = Module.ceil(dt);
        return (ceiling - (dt - ceiling));
    }

    /// <summary>
    /// Runs dwu on the owned pointer, frees it and zeros the slot, so a second call does nothing.
    /// </summary>
    public unsafe static void est(eu* a) {
        uint address = (uint)(int)(*(int*)((IntPtr)a));
        if (address != 0) {
            var data = (int)address;
            Module.dwu(data);
            Module.delete((void*)data);
            *(int*)((IntPtr)a) = 0;
        }
    }

    /// <summary>
    /// Stores shadow colour, back colour, border width and style in the first four int slots.
    /// </summary>
    [SpecialNameAttribute()]
    public unsafe static CPanel3DDrawer* esu(CPanel3DDrawer* a, uint clrShadowColor, uint clrBackColor, int lBorderWidth, int style) {
        *(int*)((IntPtr)a) = (int)clrShadowColor;
        *(int*)((IntPtr)a + 4) = (int)clrBackColor;
        *(int*)((IntPtr)a + 8) = lBorderWidth;
        *(int*)((IntPtr)a + 12) = style;
        return a;
    }

    public unsafe static void esz(CPage* a) {
        Module.ieb((CSinkHolder*)((IntPtr)a + 8));
    }

    public unsafe static void ete(CPages.XPageSink* a) {
        Module.eth((CPageSink*)a);
    }

    public unsafe static void eth(CPageSink* a) {
        Module.hhx((CUnknown*)a);
    }

    /// <summary>
    /// Returns the page at lIndex through crs on the underlying collection.
    /// </summary>
    public unsafe static CPage* etl(CPages* a, int lIndex) {
        return (CPage*)Module.crs((TCollection*)a, (int)lIndex);
    }

    /// <summary>
    /// Removes a page only when 0 &lt;= lIndex &lt; count (the count is at offset 8); with three
    /// pages, index 3 or -1 is ignored.
    /// </summary>
    public unsafe static void etn(CPages* a, int lIndex) {
        if (lIndex >= 0) {
            if (lIndex < (int)(*(int*)((IntPtr)a + 8))) {
                Module.crw((TCollection*)a, (int)lIndex);
            }
        }
    }

    /// <summary>
    /// Returns a constant 0.
    /// </summary>
    public unsafe static int etq(CPages.XPageSink* a) {
        return 0;
    }

    /// <summary>
    /// Deletes the palette handle through DeleteObject and zeros the slot, so repeated calls delete
    /// it only once.
    /// </summary>
    public unsafe static void ett(CBTPalette* a) {
        uint palette = (uint)(int)(*(int*)((IntPtr)a));
        if (palette != 0) {
            Module.DeleteObject((void*)palette);
            *(int*)((IntPtr)a) = 0;
        }
    }
}
