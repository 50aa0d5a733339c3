/*
 * Reads, writes, copies and serializes the fields of several editor objects (combo, date-time,
 * spin and textbox), managed objects and pictures, all reached by fixed byte offsets from raw
 * pointers. Most setters write one field and then call grw on the object viewed as a
 * CEdObjectChangeSinkHolder. The copy routines and stream writers of each object type touch the
 * same fields, and each stream writer fixes a field order that its reader must follow. Managed
 * objects, such as images, icons, metafiles and serialized payloads, are kept in GCHandle slots
 * that are read and written only through hjb, hjc, hjd and hje. The date helpers convert C tm,
 * SYSTEMTIME and time_t values into OLE date doubles and compare them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

internal partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hft(CComboMirror* combo, TStream* rStream)
    {
        // Writes the sort method (+52), sort key (+56) and sort style (+60) first, then the item
        // count (+16), then each item, each through the int found at offset 4 of the stream.
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combo + 52));
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combo + 56));
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combo + 60));
        int count = *(int*)((byte*)combo + 16);
        eje(*(int*)((byte*)rStream + 4), count);
        int index = 0;
        if (0 < count)
        {
            do
            {
                // frt fetches item index; items that come back null are skipped, and the loop
                // still runs over the full count.
                CEdObjComboItem* item = (CEdObjComboItem*)frt((CFlexCollection*)combo, index);
                if (item != null)
                {
                    hdm(item, rStream);
                }
                index = index + 1;
            }
            while (index < count);
        }
        return true;
    }

    /// <summary>
    /// Sets the sort method at offset 52 and calls hfy only when the value really changes, so
    /// repeating the current value does nothing.
    /// </summary>
    internal static unsafe void hfv(CComboMirror* combo, int eSortMethod)
    {
        if (*(int*)((byte*)combo + 52) != eSortMethod)
        {
            *(int*)((byte*)combo + 52) = eSortMethod;
            hfy(combo);
        }
    }

    internal static unsafe void hfw(CComboMirror* combo, int eSortKey)
    {
        if (*(int*)((byte*)combo + 56) != eSortKey)
        {
            *(int*)((byte*)combo + 56) = eSortKey;
            hfy(combo);
        }
    }

    internal static unsafe void hfx(CComboMirror* combo, int lSortStyle)
    {
        if (*(int*)((byte*)combo + 60) != lSortStyle)
        {
            *(int*)((byte*)combo + 60) = lSortStyle;
            hfy(combo);
        }
    }

    /// <summary>
    /// Picks the variant used as the sort key for one entry. For sort key 0 it looks up the entry's
    /// value collection (pointer at entry offset 24) with cgn and returns the variant at offset 24
    /// inside the found value. If nothing is found, and for every other key, it falls back to hdz.
    /// </summary>
    internal static unsafe CVariant* hfz(CComboMirror* combo, CEdObjComboItem* pEntry)
    {
        switch (*(int*)((byte*)combo + 56))
        {
            case 0:
                {
                    CValue* value = krr((CValues*)*(int*)((byte*)pEntry + 24), cgn);
                    if (value != null)
                    {
                        return (CVariant*)((byte*)value + 24);
                    }
                    return hdz(pEntry);
                }
            case 1:
                return hdz(pEntry);
            default:
                return hdz(pEntry);
        }
    }

    /// <summary>
    /// Sort method 1 passes the keys as given; any other method swaps them, which reverses the sign
    /// of the ksv result. For example, if ksv(a, b) gives -1, then ksv(b, a) gives 1. The sort
    /// style at offset 60 is passed through.
    /// </summary>
    internal static unsafe int hga(CComboMirror* combo, CVariant* pKey1, CVariant* pKey2)
    {
        int result;
        if (*(int*)((byte*)combo + 52) == 1)
        {
            result = ksv(pKey1, pKey2, *(int*)((byte*)combo + 60));
        }
        else
        {
            result = ksv(pKey2, pKey1, *(int*)((byte*)combo + 60));
        }
        return result;
    }

    internal static unsafe void hge(CEdObjComboItems.XComboItemSink* sink)
    {
        hgh((CEdObjComboItemSink*)sink);
    }

    internal static unsafe void hgh(CEdObjComboItemSink* sink)
    {
        kps((CUnknown*)sink);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hgv(dh* items, int hiIndex)
    {
        // Returns true only when frs, called with the index and 1, returns 0.
        return 0 == frs((CFlexCollection*)items, hiIndex, 1);
    }

    /// <summary>
    /// Copies the source's date-time data into this object field by field: the two ints at +0 and
    /// +4, the variants at +8 and +24, and the string at +40. The self-check skips the work when
    /// both pointers are the same object.
    /// </summary>
    internal static unsafe void hhc(CEdObjDateTime* dateTime, CEdObjDateTime* pObj)
    {
        if (pObj != null && dateTime != pObj)
        {
            dj* source = (dj*)((byte*)pObj + 20);
            dj* target = (dj*)((byte*)dateTime + 20);
            *(int*)flg(target) = *(int*)flg(source);
            *(int*)((byte*)flg(target) + 4) = *(int*)((byte*)flg(source) + 4);
            fha((CVariant*)((byte*)flg(target) + 8), (CVariant*)((byte*)flg(source) + 8));
            fha((CVariant*)((byte*)flg(target) + 24), (CVariant*)((byte*)flg(source) + 24));
            dtn((ATL.at*)((byte*)flg(target) + 40), (ATL.at*)((byte*)flg(source) + 40));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hhd(CEdObjDateTime* dateTime, TStream* rStream)
    {
        dj* data = (dj*)((byte*)dateTime + 12);
        // Writes the int at +4 (the field hhf sets) before the int at +0 (the field hhg sets),
        // then the max variant (+8), the min variant (+24) and the format string, so a reader must
        // use the same order.
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)flg(data) + 4));
        eje(*(int*)((byte*)rStream + 4), *(int*)flg(data));
        egn(rStream, (CVariant*)((byte*)flg(data) + 8));
        egn(rStream, (CVariant*)((byte*)flg(data) + 24));
        ATL.at* format = (ATL.at*)((byte*)flg(data) + 40);
        ejf(rStream, *(int*)format);
        return true;
    }

    internal static unsafe void hhf(CEdObjDateTime* dateTime, int lNewVal)
    {
        *(int*)((byte*)flg((dj*)((byte*)dateTime + 20)) + 4) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)dateTime);
    }

    internal static unsafe void hhg(CEdObjDateTime* dateTime, int lNewOpt)
    {
        *(int*)flg((dj*)((byte*)dateTime + 20)) = lNewOpt;
        grw((CEdObjectChangeSinkHolder*)dateTime);
    }

    /// <summary>
    /// Handles the max bound by VARIANT type: VT_EMPTY (0), VT_NULL (1) and VT_ERROR (10) clear the
    /// stored max with ksb, and VT_DATE (7) copies it. Any other type is ignored with no change and
    /// no grw notification.
    /// </summary>
    internal static unsafe void hhh(CEdObjDateTime* dateTime, CVariant* varMax)
    {
        ushort type = *(ushort*)varMax;
        switch (type)
        {
            case 0:
            case 1:
            case 10:
                ksb((CVariant*)((byte*)flg((dj*)((byte*)dateTime + 20)) + 8));
                grw((CEdObjectChangeSinkHolder*)dateTime);
                break;
            case 7:
                fha((CVariant*)((byte*)flg((dj*)((byte*)dateTime + 20)) + 8), varMax);
                grw((CEdObjectChangeSinkHolder*)dateTime);
                break;
        }
    }

    /// <summary>
    /// Handles the min bound stored at +24 with the same type rules as hhh: empty, null or error
    /// clears it, a date copies it, and other types are ignored.
    /// </summary>
    internal static unsafe void hhi(CEdObjDateTime* dateTime, CVariant* vMin)
    {
        ushort type = *(ushort*)vMin;
        switch (type)
        {
            case 0:
            case 1:
            case 10:
                ksb((CVariant*)((byte*)flg((dj*)((byte*)dateTime + 20)) + 24));
                grw((CEdObjectChangeSinkHolder*)dateTime);
                break;
            case 7:
                fha((CVariant*)((byte*)flg((dj*)((byte*)dateTime + 20)) + 24), vMin);
                grw((CEdObjectChangeSinkHolder*)dateTime);
                break;
        }
    }

    internal static unsafe void hhj(CEdObjDateTime* dateTime, char* strFormat)
    {
        dtn((ATL.at*)((byte*)flg((dj*)((byte*)dateTime + 20)) + 40), strFormat);
    }

    /// <summary>
    /// Frees the CDatetimeData the holder points to, after calling hgx on it; a zero pointer is
    /// skipped, and the slot itself is left as it is.
    /// </summary>
    internal static unsafe void hhk(dj* holder)
    {
        uint data = (uint)(*(int*)holder);
        if (data != 0u)
        {
            CDatetimeData* ptr = (CDatetimeData*)data;
            hgx(ptr);
            delete((void*)ptr);
        }
    }

    /// <summary>
    /// Copies the spin variants at +0, +16 and +32 (the max, min and step fields set by hhv, hhw
    /// and hhx) and the options int at +48, skipping the work when the source is null or is this
    /// same object.
    /// </summary>
    internal static unsafe void hhs(CEdObjSpin* spin, CEdObjSpin* pObj)
    {
        if (pObj != null && spin != pObj)
        {
            dg* source = (dg*)((byte*)pObj + 20);
            dg* target = (dg*)((byte*)spin + 20);
            fha((CVariant*)fpa(target), (CVariant*)fpa(source));
            fha((CVariant*)((byte*)fpa(target) + 16), (CVariant*)((byte*)fpa(source) + 16));
            fha((CVariant*)((byte*)fpa(target) + 32), (CVariant*)((byte*)fpa(source) + 32));
            *(int*)((byte*)fpa(target) + 48) = *(int*)((byte*)fpa(source) + 48);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hht(CEdObjSpin* spin, TStream* rStream)
    {
        // Writes max, min and step, then options; hhu reads the fields back in this same order.
        dg* data = (dg*)((byte*)spin + 12);
        egn(rStream, (CVariant*)fpa(data));
        egn(rStream, (CVariant*)((byte*)fpa(data) + 16));
        egn(rStream, (CVariant*)((byte*)fpa(data) + 32));
        int options = *(int*)((byte*)fpa(data) + 48);
        eje(*(int*)((byte*)rStream + 4), options);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hhu(CEdObjSpin* spin, TStream* rStream)
    {
        // Reads the fields in the exact order hht wrote them, ending with the options int read
        // straight into its field.
        dg* data = (dg*)((byte*)spin + 12);
        ego(rStream, (CVariant*)fpa(data));
        ego(rStream, (CVariant*)((byte*)fpa(data) + 16));
        ego(rStream, (CVariant*)((byte*)fpa(data) + 32));
        int* options = (int*)((byte*)fpa(data) + 48);
        ejd(*(int*)((byte*)rStream + 4), options);
        return true;
    }

    internal static unsafe void hhv(CEdObjSpin* spin, CVariant* vMax)
    {
        fha((CVariant*)fpa((dg*)((byte*)spin + 20)), vMax);
        grw((CEdObjectChangeSinkHolder*)spin);
    }

    internal static unsafe void hhw(CEdObjSpin* spin, CVariant* vMin)
    {
        fha((CVariant*)((byte*)fpa((dg*)((byte*)spin + 20)) + 16), vMin);
        grw((CEdObjectChangeSinkHolder*)spin);
    }

    internal static unsafe void hhx(CEdObjSpin* spin, CVariant* vStep)
    {
        fha((CVariant*)((byte*)fpa((dg*)((byte*)spin + 20)) + 32), vStep);
        grw((CEdObjectChangeSinkHolder*)spin);
    }

    internal static unsafe void hhy(CEdObjSpin* spin, int lNewOpt)
    {
        *(int*)((byte*)fpa((dg*)((byte*)spin + 20)) + 48) = lNewOpt;
        grw((CEdObjectChangeSinkHolder*)spin);
    }

    /// <summary>
    /// Deletes the CSpinData after calling hhn on it, if the holder's pointer is non-zero; the
    /// holder is not cleared afterwards.
    /// </summary>
    internal static unsafe void hhz(dg* holder)
    {
        uint data = (uint)(*(int*)holder);
        if (data != 0u)
        {
            CSpinData* ptr = (CSpinData*)data;
            hhn(ptr);
            delete((void*)ptr);
        }
    }

    /// <summary>
    /// Copies the three ints at +0 (options), +4 (max) and +8 (the value set by hik), then the
    /// CSizeLimits block at +12 through igt.
    /// </summary>
    internal static unsafe void hif(CEdObjTextbox* textbox, CEdObjTextbox* pObj)
    {
        if (pObj != null && textbox != pObj)
        {
            df* source = (df*)((byte*)pObj + 20);
            df* target = (df*)((byte*)textbox + 20);
            *(int*)fog(target) = *(int*)fog(source);
            *(int*)((byte*)fog(target) + 4) = *(int*)((byte*)fog(source) + 4);
            *(int*)((byte*)fog(target) + 8) = *(int*)((byte*)fog(source) + 8);
            igt((CSizeLimits*)((byte*)fog(target) + 12), (CSizeLimits*)((byte*)fog(source) + 12));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hig(CEdObjTextbox* textbox, TStream* rStream)
    {
        df* data = (df*)((byte*)textbox + 12);
        eje(*(int*)((byte*)rStream + 4), *(int*)fog(data));
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)fog(data) + 4));
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)fog(data) + 8));
        // The result depends only on igu; the three int writes before it have no effect on the
        // return value.
        return igu((CSizeLimits*)((byte*)fog(data) + 12), rStream);
    }

    internal static unsafe void hii(CEdObjTextbox* textbox, int lMax)
    {
        *(int*)((byte*)fog((df*)((byte*)textbox + 20)) + 4) = lMax;
        grw((CEdObjectChangeSinkHolder*)textbox);
    }

    internal static unsafe void hij(CEdObjTextbox* textbox, int lNewOpt)
    {
        *(int*)fog((df*)((byte*)textbox + 20)) = lNewOpt;
        grw((CEdObjectChangeSinkHolder*)textbox);
    }

    /// <summary>
    /// hik through hio each write one int at offsets +8 to +24 and, unlike the options and max
    /// setters, do not call grw.
    /// </summary>
    internal static unsafe void hik(CEdObjTextbox* textbox, int lNewVal)
    {
        *(int*)((byte*)fog((df*)((byte*)textbox + 20)) + 8) = lNewVal;
    }

    internal static unsafe void hil(CEdObjTextbox* textbox, int lNewVal)
    {
        *(int*)((byte*)fog((df*)((byte*)textbox + 20)) + 12) = lNewVal;
    }

    internal static unsafe void him(CEdObjTextbox* textbox, int lNewVal)
    {
        *(int*)((byte*)fog((df*)((byte*)textbox + 20)) + 16) = lNewVal;
    }

    internal static unsafe void hin(CEdObjTextbox* textbox, int lNewVal)
    {
        *(int*)((byte*)fog((df*)((byte*)textbox + 20)) + 20) = lNewVal;
    }

    internal static unsafe void hio(CEdObjTextbox* textbox, int lNewVal)
    {
        *(int*)((byte*)fog((df*)((byte*)textbox + 20)) + 24) = lNewVal;
    }

    /// <summary>
    /// Deletes the block the holder points to without any cleanup call; a zero pointer is skipped.
    /// </summary>
    internal static unsafe void hip(df* holder)
    {
        uint data = (uint)(*(int*)holder);
        if (data != 0u)
        {
            delete((void*)data);
        }
    }

    internal static unsafe int hir(CObjectX* obj)
    {
        // Returns 1 when the GCHandle slot at offset 8 has no target, else 0.
        return hje((cf*)((byte*)obj + 8)) == null ? 1 : 0;
    }

    internal static unsafe object his(CObjectX* obj)
    {
        return hje((cf*)((byte*)obj + 8));
    }

    internal static unsafe void hix(CObjectX* obj, object pObjectMG)
    {
        hjd((cf*)((byte*)obj + 8), pObjectMG);
    }

    /// <summary>
    /// Serializes the managed object held at offset 8 with BinaryFormatter through a Stream adapter
    /// over the native stream. Any exception is turned into error code 20203 on the stream. The
    /// result is true only when egl(rStream) then returns 0, so an error recorded earlier also
    /// gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hiz(CObjectX* obj, TStream* rStream)
    {
        try
        {
            GCStreamOnXStream gCStreamOnXStream = new GCStreamOnXStream(rStream);
            if (gCStreamOnXStream != null && gCStreamOnXStream.Initialize())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                if (binaryFormatter != null)
                {
                    binaryFormatter.Serialize((Stream)gCStreamOnXStream, his(obj));
                }
                gCStreamOnXStream.Complete();
            }
        }
        catch (Exception)
        {
            egl(rStream, (ushort)20203);
        }
        return egl(rStream) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hja(CObjectX* obj, TStream* rStream)
    {
        object pObj = null;
        try
        {
            GCStreamOnXStream gCStreamOnXStream = new GCStreamOnXStream(rStream);
            if (gCStreamOnXStream != null && gCStreamOnXStream.Initialize())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                if (binaryFormatter != null)
                {
                    // A null result leaves the stored object unchanged; only a non-null object
                    // replaces it through hix.
                    pObj = binaryFormatter.Deserialize((Stream)gCStreamOnXStream);
                }
                if (pObj != null)
                {
                    hix(obj, pObj);
                }
                gCStreamOnXStream.Complete();
            }
        }
        catch (Exception)
        {
            // Any deserialization failure records 20202 on the stream instead of throwing into
            // native callers.
            egl(rStream, (ushort)20202);
        }
        return egl(rStream) == 0;
    }

    [DebuggerStepThrough]
    internal static unsafe cf* hjb(cf* handleSlot)
    {
        // Allocates a normal GCHandle with a null target and stores its value as a 32-bit int in
        // the slot; hjd and hje later rebuild the handle from that int.
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(int*)handleSlot = handle.ToInt32();
        return handleSlot;
    }

    [DebuggerStepThrough]
    internal static unsafe void hjc(cf* handleSlot)
    {
        // Frees the handle and zeroes the slot; calling this again on the zeroed slot would build
        // a GCHandle from 0.
        IntPtr i = new IntPtr(*(int*)handleSlot);
        GCHandle gCHandle = (GCHandle)i;
        gCHandle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe cf* hjd(cf* handleSlot, object t)
    {
        IntPtr i = new IntPtr(*(int*)handleSlot);
        GCHandle gCHandle = (GCHandle)i;
        // Replaces the target of the existing handle, so the slot value stays the same and only
        // the referenced object changes.
        gCHandle.Target = t;
        return handleSlot;
    }

    internal static unsafe object hje(cf* handleSlot)
    {
        IntPtr i = new IntPtr(*(int*)handleSlot);
        GCHandle gCHandle = (GCHandle)i;
        return gCHandle.Target;
    }

    internal static unsafe int hjg(CGrid* grid, int lColNum, int lNewColNum)
    {
        return fbs(*(int*)((byte*)grid + 28), lColNum, lNewColNum);
    }

    internal static unsafe CAttribute* hjh()
    {
        return cfb;
    }

    /// <summary>
    /// Initialises target as an empty VARIANT before kst copies varSrc into it.
    /// </summary>
    internal static unsafe CVariant* duf(CVariant* target, tagVARIANT* varSrc)
    {
        VariantInitX((tagVARIANT*)target);
        kst(target, (tagVARIANT*)target, varSrc);
        return target;
    }

    /// <summary>
    /// Converts a time_t to local time and then to an OLE date. tm stores years since 1900 and
    /// months 0 to 11, so both are adjusted; for example tm_year 124 and tm_mon 0 become year 2024,
    /// month 1. The status field at +8 is set to 1 when localtime fails or the conversion returns
    /// zero, and to 0 on success.
    /// </summary>
    internal static unsafe COleDateTime* hjr(COleDateTime* date, long* timeSrc)
    {
        tm* ptr = _localtime64(timeSrc);
        if (ptr != null)
        {
            int status = _AfxOleDateFromTm((ushort)(*(int*)((byte*)ptr + 20) + 1900), (ushort)(*(int*)((byte*)ptr + 16) + 1), (ushort)(*(int*)((byte*)ptr + 12)), (ushort)(*(int*)((byte*)ptr + 8)), (ushort)(*(int*)((byte*)ptr + 4)), (ushort)(*(int*)ptr), (double*)date) == 0 ? 1 : 0;
            *(int*)((byte*)date + 8) = status;
        }
        else
        {
            *(int*)((byte*)date + 8) = 1;
        }
        return date;
    }

    internal static unsafe COleDateTime* hjr(COleDateTime* date, _SYSTEMTIME* systimeSrc)
    {
        // Reads the SYSTEMTIME fields wYear (+0), wMonth (+2), wDay (+6), wHour (+8), wMinute
        // (+10) and wSecond (+12), skipping wDayOfWeek at +4; the status is set as in the time_t
        // overload.
        int status = _AfxOleDateFromTm(*(ushort*)systimeSrc, *(ushort*)((byte*)systimeSrc + 2), *(ushort*)((byte*)systimeSrc + 6), *(ushort*)((byte*)systimeSrc + 8), *(ushort*)((byte*)systimeSrc + 10), *(ushort*)((byte*)systimeSrc + 12), (double*)date) == 0 ? 1 : 0;
        *(int*)((byte*)date + 8) = status;
        return date;
    }

    internal static unsafe int hjs(COleDateTime* value, COleDateTime* date)
    {
        int result;
        // Both dates pass through _AfxDoubleFromDate first, so dates before the OLE epoch compare
        // in time order; returns 1 when value is earlier than date.
        if (_AfxDoubleFromDate(*(double*)value) < _AfxDoubleFromDate(*(double*)date))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int hjt(COleDateTime* value, COleDateTime* date)
    {
        int result;
        if (_AfxDoubleFromDate(*(double*)value) > _AfxDoubleFromDate(*(double*)date))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The casts to ushort wrap out-of-range input, for example -1 becomes 65535, before the
    /// conversion checks it. The status stored at +8 is also the return value, 0 on success and 1
    /// on failure.
    /// </summary>
    internal static unsafe int hju(COleDateTime* date, int nYear, int nMonth, int nDay, int nHour, int nMin, int nSec)
    {
        int status = _AfxOleDateFromTm((ushort)nYear, (ushort)nMonth, (ushort)nDay, (ushort)nHour, (ushort)nMin, (ushort)nSec, (double*)date) == 0 ? 1 : 0;
        *(int*)((byte*)date + 8) = status;
        return status;
    }

    /// <summary>
    /// Turns a tm from calendar form back to C form: year minus 1900, month, weekday and day of
    /// year each minus 1.
    /// </summary>
    internal static unsafe void _AfxTmConvertToStandardFormat(tm* tmSrc)
    {
        *(int*)((byte*)tmSrc + 20) = *(int*)((byte*)tmSrc + 20) - 1900;
        *(int*)((byte*)tmSrc + 16) = *(int*)((byte*)tmSrc + 16) - 1;
        *(int*)((byte*)tmSrc + 24) = *(int*)((byte*)tmSrc + 24) - 1;
        *(int*)((byte*)tmSrc + 28) = *(int*)((byte*)tmSrc + 28) - 1;
    }

    /// <summary>
    /// OLE dates below zero keep a negative day part but a positive time fraction, so raw doubles
    /// don't sort in time order. The fraction is mirrored to make the scale linear: -1.25 gives
    /// ceiling -1, and -1 - (-1.25 + 1) = -0.75.
    /// </summary>
    internal static double _AfxDoubleFromDate(double dt)
    {
        if (dt < 0.0)
        {
            var num = Math.Ceiling(dt);
            return num - (dt - num);
        }
        return dt;
    }

    internal static unsafe void hjy(ki* holder)
    {
        gym((ka*)holder);
    }

    internal static unsafe int hkk(CGrid* grid)
    {
        return *(int*)((byte*)grid + 60);
    }

    internal static unsafe uint hkl(CGrid* grid)
    {
        return (uint)(*(int*)((byte*)grid + 64));
    }

    internal static unsafe uint hkm(CGrid* grid)
    {
        return (uint)(*(int*)((byte*)grid + 68));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hkq(CGrid* grid)
    {
        return *(byte*)((byte*)grid + 112) != 0;
    }

    internal static unsafe void hkr(CGrid* grid, [MarshalAs(UnmanagedType.U1)] bool bNewValue)
    {
        *(bool*)((byte*)grid + 112) = bNewValue;
    }

    internal static unsafe int hks(CGrid* grid)
    {
        return *(int*)((byte*)grid + 120);
    }

    internal static unsafe CTreeItem* hku(CTListGrid* grid)
    {
        return (CTreeItem*)(*(int*)((byte*)grid + 160));
    }

    /// <summary>
    /// Frees the CTLSortOpts after gmg and zeroes the holder, so a second call sees 0 and does
    /// nothing.
    /// </summary>
    internal static unsafe void hkv(ck* holder)
    {
        uint data = (uint)(*(int*)holder);
        if (data != 0u)
        {
            CTLSortOpts* ptr = (CTLSortOpts*)data;
            gmg(ptr);
            delete((void*)ptr);
            *(int*)holder = 0;
        }
    }

    internal static unsafe CCellDef* hkx(TTListItemValue* value)
    {
        return kbw(value, cgk);
    }

    internal static unsafe CCellDef* hky(TTListItemValue* value)
    {
        return kbw(value, cel);
    }

    internal static unsafe CCellDef* hkz(TTListItemValue* value)
    {
        return kbw(value, cek);
    }

    /// <summary>
    /// Fills the drawer in place: shadow color, back color, border width and style as four
    /// consecutive ints, then returns the same pointer.
    /// </summary>
    internal static unsafe CPanel3DDrawer* hlc(CPanel3DDrawer* drawer, uint clrShadowColor, uint clrBackColor, int lBorderWidth, int style)
    {
        *(int*)drawer = (int)clrShadowColor;
        *(int*)((byte*)drawer + 4) = (int)clrBackColor;
        *(int*)((byte*)drawer + 8) = lBorderWidth;
        *(int*)((byte*)drawer + 12) = style;
        return drawer;
    }

    internal static unsafe void hlh(CPage* page)
    {
        ico((CSinkHolder*)((byte*)page + 8));
    }

    internal static unsafe void hln(CPages.XPageSink* sink)
    {
        hlq((CPageSink*)sink);
    }

    internal static unsafe void hlq(CPageSink* sink)
    {
        kps((CUnknown*)sink);
    }

    internal static unsafe CPage* hlu(CPages* pages, int lIndex)
    {
        return (CPage*)fci((TCollection*)pages, lIndex);
    }

    internal static unsafe void hlw(CPages* pages, int lIndex)
    {
        // Removes the page only when the index is between 0 and the count at offset 8; any other
        // index is ignored silently.
        if (lIndex >= 0 && lIndex < *(int*)((byte*)pages + 8))
        {
            fcm((TCollection*)pages, lIndex);
        }
    }

    internal static unsafe int hlz(CPages.XPageSink* sink)
    {
        return 0;
    }

    /// <summary>
    /// Deletes the GDI object stored in the palette's first int and zeroes it, so repeated calls
    /// are harmless.
    /// </summary>
    internal static unsafe void hmc(CBTPalette* palette)
    {
        uint handle = (uint)(*(int*)palette);
        if (handle != 0u)
        {
            DeleteObject((void*)handle);
            *(int*)palette = 0;
        }
    }

    /// <summary>
    /// Builds a wrapper in a 4-byte allocation. If construction throws, flag is still false and the
    /// finally block frees the allocation. A wrapper that was built is passed to fcn with index -1.
    /// </summary>
    internal static unsafe void hmf(CPictureList* list, CPictureX* pPicture)
    {
        CPictureWrapperX* ptr = null;
        CPictureWrapperX* ptr2 = (CPictureWrapperX*)@new(4u);
        bool flag = false;
        try
        {
            if (ptr2 != null)
            {
                ptr = hmh(ptr2, pPicture);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr2);
            }
        }
        if (ptr != null)
        {
            fcn((TCollection*)list, -1, (void*)ptr);
        }
    }

    /// <summary>
    /// Calls hmi on the wrapper before freeing it; null items are ignored.
    /// </summary>
    internal static unsafe void hmg(CPictureList* list, void* item)
    {
        if (item != null)
        {
            hmi((CPictureWrapperX*)item);
            delete(item);
        }
    }

    internal static unsafe CPictureWrapperX* hmh(CPictureWrapperX* wrapper)
    {
        *(int*)wrapper = 0;
        return wrapper;
    }

    internal static unsafe void hmk(CPictureWrapperX* wrapper, CPictureX* picture)
    {
        hmn(wrapper, picture);
    }

    internal static unsafe void hmk(CPictureWrapperX* wrapper, CPictureWrapperX* other)
    {
        hmn(wrapper, *(CPictureX**)other);
    }

    /// <summary>
    /// Stores the picture pointer directly, unlike hmk, which goes through hmn.
    /// </summary>
    internal static unsafe void hml(CPictureWrapperX* wrapper, CPictureX* picture)
    {
        *(CPictureX**)wrapper = picture;
    }

    /// <summary>
    /// Draws the picture stretched to fill rcLimit through an off-screen bitmap. A zero width or
    /// height draws nothing. When bDrawBackground is set, the destination area is first copied into
    /// the bitmap. The result is blitted back with lROP, the temporary bitmap is deleted, and the
    /// memory DC is deleted only if this method created it. The return value is 1 in every case.
    /// </summary>
    internal static unsafe int hmq(CPictureWrapperX* wrapper, HDC__* hdc, CRect* rcLimit, int lROP, HDC__* hdcTmp, int bDrawBackground)
    {
        HDC__* ptr;
        int num = *(int*)((byte*)rcLimit + 8) - *(int*)rcLimit;
        int num2 = *(int*)((byte*)rcLimit + 12) - *(int*)((byte*)rcLimit + 4);
        if (num != 0 && num2 != 0)
        {
            if (hdcTmp != null)
            {
                ptr = hdcTmp;
            }
            else
            {
                ptr = CreateCompatibleDC(hdc);
            }
            HBITMAP__* hBITMAP = CreateCompatibleBitmap(hdc, num, num2);
            HBITMAP__* oldBitmap = (HBITMAP__*)SelectObject(ptr, (void*)hBITMAP);
            if (bDrawBackground != 0)
            {
                BitBlt(ptr, 0, 0, num, num2, hdc, *(int*)rcLimit, *(int*)((byte*)rcLimit + 4), (uint)lROP);
            }
            IntPtr intPtr = new IntPtr((void*)ptr);
            Graphics graphics = Graphics.FromHdc(intPtr);
            if (graphics != null)
            {
                graphics.DrawImage(hmz(*(CPictureX**)wrapper), 0, 0, num, num2);
                graphics.Dispose();
            }
            BitBlt(hdc, *(int*)rcLimit, *(int*)((byte*)rcLimit + 4), num, num2, ptr, 0, 0, (uint)lROP);
            DeleteObject(SelectObject(ptr, (void*)oldBitmap));
            if (hdcTmp == null)
            {
                DeleteDC(ptr);
            }
        }
        return 1;
    }

    internal static unsafe int hmr(CTransformCoords* coords, int cxInHiMetric)
    {
        // Scales the first coordinate field by a HiMetric length over 2540 (HiMetric units per
        // inch); with a field of 96, 2540 gives 96 and 1270 gives 48.
        return MulDiv(*(int*)coords, cxInHiMetric, 2540);
    }

    internal static unsafe int hms(CTransformCoords* coords, int cyInHiMetric)
    {
        return MulDiv(*(int*)((byte*)coords + 4), cyInHiMetric, 2540);
    }

    internal static unsafe object hmt(CPictureX* picture)
    {
        return hje((cf*)((byte*)picture + 12));
    }

    /// <summary>
    /// Returns the stored object as an Image only for picture type 1 (bitmap) or 2 (metafile), the
    /// codes set by hnf and hng; for type 0 or 3 it returns null.
    /// </summary>
    internal static unsafe Image hmz(CPictureX* picture)
    {
        Image result = null;
        if (*(int*)((byte*)picture + 8) == 1)
        {
            result = (Image)hje((cf*)((byte*)picture + 12));
        }
        if (*(int*)((byte*)picture + 8) == 2)
        {
            result = (Image)hje((cf*)((byte*)picture + 12));
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hna(CPictureX* picture)
    {
        bool result = false;
        Image image = hmz(picture);
        if (image != null)
        {
            result = Image.IsAlphaPixelFormat(image.PixelFormat);
        }
        return result;
    }

    /// <summary>
    /// For a bitmap, GetHbitmap creates a new GDI bitmap on each call; for an icon, the returned
    /// handle belongs to the Icon object. Metafiles and empty pictures give null.
    /// </summary>
    internal static unsafe void* hnb(CPictureX* picture)
    {
        void* result = null;
        int pictureType = *(int*)((byte*)picture + 8);
        if (pictureType != 1)
        {
            if (pictureType == 3)
            {
                Icon icon = (Icon)hje((cf*)((byte*)picture + 12));
                if (icon != null)
                {
                    IntPtr intPtr = icon.Handle;
                    result = (void*)intPtr.ToInt32();
                }
            }
        }
        else
        {
            Bitmap bitmap = (Bitmap)hje((cf*)((byte*)picture + 12));
            if (bitmap != null)
            {
                IntPtr intPtr2 = bitmap.GetHbitmap();
                result = (void*)intPtr2.ToInt32();
            }
        }
        return result;
    }

    /// <summary>
    /// Fills size with the picture's pixel size: bitmaps and icons use Width and Height directly,
    /// and metafiles convert their physical dimension from HiMetric. For type 0, size is returned
    /// untouched.
    /// </summary>
    internal static unsafe CSize* hnc(CPictureX* picture, CSize* size)
    {
        int pictureType = *(int*)((byte*)picture + 8);
        if (pictureType != 1)
        {
            if (pictureType != 2)
            {
                if (pictureType == 3)
                {
                    Icon icon = (Icon)hje((cf*)((byte*)picture + 12));
                    if (icon != null)
                    {
                        int height = icon.Height;
                        *(int*)size = icon.Width;
                        *(int*)((byte*)size + 4) = height;
                    }
                }
            }
            else
            {
                Metafile metafile = (Metafile)hje((cf*)((byte*)picture + 12));
                if (metafile != null)
                {
                    var sizeF = metafile.PhysicalDimension;
                    int num = WidthInHimetricToPixels((int)sizeF.Width);
                    sizeF = metafile.PhysicalDimension;
                    int num2 = HeightInHimetricToPixels((int)sizeF.Height);
                    *(int*)size = num;
                    *(int*)((byte*)size + 4) = num2;
                }
            }
        }
        else
        {
            Bitmap bitmap = (Bitmap)hje((cf*)((byte*)picture + 12));
            if (bitmap != null)
            {
                int height2 = bitmap.Height;
                *(int*)size = bitmap.Width;
                *(int*)((byte*)size + 4) = height2;
            }
        }
        return size;
    }

    internal static unsafe HPALETTE__* hnd(CPictureX* picture)
    {
        return null;
    }

    /// <summary>
    /// hne, hnf and hng set the type code (0 when given null, otherwise 3, 1 or 2) and then store
    /// the object in the handle slot at +12.
    /// </summary>
    internal static unsafe void hne(CPictureX* picture, Icon pNewIcon)
    {
        int num;
        if (pNewIcon == null)
        {
            num = 0;
        }
        else
        {
            num = 3;
        }
        *(int*)((byte*)picture + 8) = num;
        hjd((cf*)((byte*)picture + 12), pNewIcon);
    }

    internal static unsafe void hnf(CPictureX* picture, Bitmap pNewBitmap)
    {
        int num;
        if (pNewBitmap == null)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        *(int*)((byte*)picture + 8) = num;
        hjd((cf*)((byte*)picture + 12), pNewBitmap);
    }

    internal static unsafe void hng(CPictureX* picture, Metafile pNewMetafile)
    {
        int num;
        if (pNewMetafile == null)
        {
            num = 0;
        }
        else
        {
            num = 2;
        }
        *(int*)((byte*)picture + 8) = num;
        hjd((cf*)((byte*)picture + 12), pNewMetafile);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hni(CPictureX* picture, TStream* rStream)
    {
        try
        {
            GCStreamOnXStream gCStreamOnXStream = new GCStreamOnXStream(rStream);
            if (gCStreamOnXStream != null && gCStreamOnXStream.Initialize())
            {
                int pictureType = *(int*)((byte*)picture + 8);
                // The type is written as one byte before the serialized object, so a reader must
                // take that byte first.
                eje(*(int*)((byte*)rStream + 4), (byte)pictureType);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                if (binaryFormatter != null)
                {
                    binaryFormatter.Serialize((Stream)gCStreamOnXStream, hmt(picture));
                }
                gCStreamOnXStream.Complete();
            }
        }
        catch (Exception)
        {
            egl(rStream, (ushort)20203);
        }
        return egl(rStream) == 0;
    }

    internal static unsafe int hnk(CTransformCoords* coords, int cxInTwips)
    {
        // Like hmr but with twips (1440 per inch): a field of 96 and 720 twips gives 48.
        return MulDiv(*(int*)coords, cxInTwips, 1440);
    }

    internal static unsafe int hnl(CTransformCoords* coords, int cyInTwips)
    {
        return MulDiv(*(int*)((byte*)coords + 4), cyInTwips, 1440);
    }

    internal static unsafe int hnm(CTransformCoords* coords, int cxInPixels)
    {
        // The reverse of hnk, from pixels to twips: with a field of 96, 96 pixels gives 1440.
        return MulDiv(1440, cxInPixels, *(int*)coords);
    }
}
