/*
 * Implements the native-style members of several small types by reading and writing fields at
 * fixed byte offsets from a raw pointer, with pointers and handles kept in 32-bit fields. It
 * covers a minimal COM-style reference count, a wrapper around the OLE VARIANT and its binary
 * serialization to a stream, and a growable array of 32-bit elements built on calloc and free. It
 * also has format-string helpers for time, number and locale text, and accessors for grid, combo
 * and list views. Restoring wrappers for device contexts and GDI objects round it out. Several
 * view members are fixed-result defaults that only return a constant or fill zeros.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Runs kpr on the tooltip object first and then kfi on the same object viewed as its base
    /// tooltip type.
    /// </summary>
    internal static unsafe void kpn(CBTTimesToolTips* toolTips)
    {
        kpr(toolTips);
        kfi((CBTToolTips*)toolTips);
    }

    /// <summary>
    /// Sets the flag at offset 92 to 1 before anything else, then calls iib for each of the two
    /// timers embedded at offsets 68 and 80, passing the window handle stored at offset 4, and
    /// finishes with kfk.
    /// </summary>
    internal static unsafe void kpr(CBTTimesToolTips* toolTips)
    {
        *(int*)((nint)toolTips + 92) = 1;
        iib((CTimer*)((nint)toolTips + 68), (HWND__*)*(int*)((nint)toolTips + 4));
        iib((CTimer*)((nint)toolTips + 80), (HWND__*)*(int*)((nint)toolTips + 4));
        kfk((CBTToolTips*)toolTips);
    }

    /// <summary>
    /// Query for an interface always fails: the out pointer is set to null and the standard COM
    /// code E_NOINTERFACE is returned, whatever the requested GUID.
    /// </summary>
    internal static unsafe int kpt(CUnknown* unknown, _GUID* riid, void** ppvObject)
    {
        *(int*)ppvObject = 0;
        return -2147467262;
    }

    /// <summary>
    /// Adds a reference by incrementing the count at offset 4 and returns the new count, so a count
    /// of 2 becomes 3 and 3 is returned; there is no interlocking.
    /// </summary>
    internal static unsafe uint kpu(CUnknown* unknown)
    {
        *(int*)((nint)unknown + 4) = *(int*)((nint)unknown + 4) + 1;
        return (uint)(*(int*)((nint)unknown + 4));
    }

    /// <summary>
    /// Uses the same reference-count layout as kpu, with the count at offset 4, for a different
    /// type.
    /// </summary>
    internal static unsafe uint kpy(CUnk* unknown)
    {
        *(int*)((nint)unknown + 4) = *(int*)((nint)unknown + 4) + 1;
        return (uint)(*(int*)((nint)unknown + 4));
    }

    internal static unsafe int kqa(CValue* value)
    {
        return 0;
    }

    /// <summary>
    /// Clears the VARIANT embedded at offset 24 before calling kql, so any string or interface it
    /// holds is released before the rest of the value is torn down.
    /// </summary>
    internal static unsafe void kqi(CValue* value)
    {
        ksb((CVariant*)((nint)value + 24));
        kql(value);
    }

    internal static unsafe void kqk(CValue* value)
    {
        ico((CSinkHolder*)((nint)value + 12));
    }

    internal static unsafe void kqn(CValue* value, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    /// <summary>
    /// Writes a value record as the integer at offset 20, then the VARIANT at offset 24, then a
    /// flag byte. The flag is 1 only when the field at offset 16 is nonzero, and in that case that
    /// field is written after it. A reader can use the flag to know whether another item follows; a
    /// zero field is written as the flag alone.
    /// </summary>
    internal static unsafe void egn(TStream* Stream, CValue* cvalData)
    {
        egn(Stream, *(int*)((nint)cvalData + 20));
        egn(Stream, (CVariant*)((nint)cvalData + 24));
        byte hasNext;
        if (*(int*)((nint)cvalData + 16) == 0)
        {
            hasNext = 0;
        }
        else
        {
            hasNext = 1;
        }
        eje(*(int*)((nint)Stream + 4), hasNext);
        if (hasNext != 0)
        {
            egn(Stream, *(int*)((nint)cvalData + 16));
        }
    }

    /// <summary>
    /// The sink interface is embedded at offset 48 inside the values object, so this returns an
    /// interior pointer rather than a separate object. A null owner maps to null instead of to
    /// address 48. kro makes the reverse step.
    /// </summary>
    internal static unsafe CValueSink* kqq(CValues* values)
    {
        nint sink;
        if (values != null)
        {
            sink = (nint)values + 48;
        }
        else
        {
            sink = 0;
        }
        return (CValueSink*)sink;
    }

    internal static unsafe int kqs(CEditObjectValue* value)
    {
        return 1;
    }

    internal static unsafe int kqt(CEditObjectValue.XObjectSink* sink)
    {
        return 0;
    }

    internal static unsafe void kqx(CEditObjectValue.XObjectSink* sink)
    {
        kra((CEdObjectChangeSink*)sink);
    }

    internal static unsafe void kra(CEdObjectChangeSink* sink)
    {
        kps((CUnknown*)sink);
    }

    /// <summary>
    /// Calls frm on the collection and then bumps the change counter at offset 60; kro also raises
    /// this counter after it changes an attribute.
    /// </summary>
    internal static unsafe void krd(CValues* values)
    {
        frm((CFlexCollection*)values);
        *(int*)((nint)values + 60) = *(int*)((nint)values + 60) + 1;
    }

    /// <summary>
    /// The incoming pointer refers to an interface embedded 44 bytes into the owning values object,
    /// so it is moved back to the owner before the lookup. A found value's VARIANT at offset 24 is
    /// copied into rvVData and 1 is returned; otherwise rvVData is left unchanged and 0 is
    /// returned.
    /// </summary>
    internal static unsafe int krf(CValues* values, CAttribute* paAttrib, CVariant* rvVData)
    {
        CValue* value = krr((CValues*)((nint)values - 44), paAttrib);
        if (value != null)
        {
            fha(rvVData, (CVariant*)((nint)value + 24));
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Looks the attribute up with krl and, when a value exists, lets kqh write it into rvVData. It
    /// returns 1 on a hit and 0 on a miss.
    /// </summary>
    internal static unsafe int krj(CValues* values, CAttribute* paAttrib, CVariant* rvVData)
    {
        CValue* value = krl(values, paAttrib);
        int result;
        if (value != null)
        {
            kqh(value, rvVData);
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe void kro(CValues* values, CAttribute* attribute)
    {
        // Steps back 48 bytes from the embedded sink, the inverse of kqq, to reach the owning
        // values object.
        CValues* owner = (CValues*)((nint)values - 48);
        kre(owner, attribute);
        *(int*)((nint)owner + 60) = *(int*)((nint)owner + 60) + 1;
    }

    internal static unsafe void krp(CValues* values)
    {
        ico((CSinkHolder*)((nint)values + 56));
    }

    /// <summary>
    /// Orders keys by their raw address as unsigned integers, giving -1, 0 or 1. Two keys count as
    /// equal only when they are the same pointer value.
    /// </summary>
    internal static unsafe int krs(CValues* values, void* pKey1, void* pKey2)
    {
        if ((nuint)pKey1 < (nuint)pKey2)
        {
            return -1;
        }
        return (nuint)pKey1 > (nuint)pKey2 ? 1 : 0;
    }

    /// <summary>
    /// The key of an item is its 32-bit field at offset 20, returned as a pointer-sized value for
    /// krs to compare. A null item yields key 0.
    /// </summary>
    internal static unsafe void* krt(CValues* values, void* pItem)
    {
        int key;
        if (pItem != null)
        {
            key = *(int*)((nint)pItem + 20);
        }
        else
        {
            key = 0;
        }
        return (void*)key;
    }

    internal static unsafe void kru(lz* pointer)
    {
        krw((ma*)pointer);
    }

    internal static unsafe lz* krv(lz* pointer, CEdObjBase* pif)
    {
        krx((ma*)pointer, pif);
        return pointer;
    }

    /// <summary>
    /// Zeroes the VARIANT first so that kst copies into an empty value rather than one that still
    /// holds old data.
    /// </summary>
    internal static unsafe CVariant* lto(CVariant* variant, tagVARIANT* pSrc)
    {
        VariantInitX((tagVARIANT*)variant);
        kst(variant, (tagVARIANT*)variant, pSrc);
        return variant;
    }

    internal static unsafe CVariant* duf(CVariant* variant)
    {
        VariantInitX((tagVARIANT*)variant);
        return variant;
    }

    /// <summary>
    /// Builds a VARIANT from a 32-bit integer and a requested VARTYPE. VT_ERROR, VT_INT and VT_UINT
    /// keep the raw integer, and every other requested type ends up holding an integer type.
    /// </summary>
    internal static unsafe CVariant* duf(CVariant* variant, int lSrc, ushort vtSrc)
    {
        VariantInitX((tagVARIANT*)variant);
        if (vtSrc == 10)
        {
            *(short*)variant = 10;
            *(int*)((nint)variant + 8) = lSrc;
        }
        else if (vtSrc == 11)
        {
            *(short*)variant = 11;
            // VT_BOOL is stored the COM way as a 16-bit value, 0 for false and -1 (VARIANT_TRUE)
            // for any nonzero input, so an input of 5 becomes -1.
            if (lSrc == 0)
            {
                *(short*)((nint)variant + 8) = 0;
            }
            else
            {
                *(short*)((nint)variant + 8) = -1;
            }
        }
        else if (vtSrc == 22)
        {
            *(short*)variant = 22;
            *(int*)((nint)variant + 8) = lSrc;
        }
        else if (vtSrc == 23)
        {
            *(short*)variant = 23;
            *(int*)((nint)variant + 8) = lSrc;
        }
        else
        {
            ushort current = *(ushort*)variant;
            if (current == 25)
            {
                *(short*)variant = 25;
                *(int*)((nint)variant + 8) = lSrc;
            }
            else if (current == 19)
            {
                *(short*)variant = 19;
                *(int*)((nint)variant + 8) = lSrc;
            }
            else
            {
                *(short*)variant = 3;
                *(int*)((nint)variant + 8) = lSrc;
            }
        }
        return variant;
    }

    internal static unsafe CVariant* duf(CVariant* variant, char* bstrSrc)
    {
        VariantInitX((tagVARIANT*)variant);
        ltp(variant, bstrSrc);
        return variant;
    }

    internal static unsafe void ksb(CVariant* variant)
    {
        VariantClear((tagVARIANT*)variant);
    }

    internal static unsafe CVariant* duf(CVariant* variant, object pObjMG)
    {
        VariantInitX((tagVARIANT*)variant);
        ksd(variant, pObjMG);
        return variant;
    }

    internal static unsafe void kse(CVariant* variant)
    {
        VariantClear((tagVARIANT*)variant);
    }

    /// <summary>
    /// Assigning a VARIANT to itself is skipped. Without this check ksb would clear the source
    /// before kst could copy from it, leaving the target empty.
    /// </summary>
    internal static unsafe void fha(CVariant* variant, CVariant* varSrc)
    {
        if ((nint)variant != (nint)varSrc)
        {
            ksb(variant);
            kst(variant, (tagVARIANT*)variant, (tagVARIANT*)varSrc);
        }
    }

    internal static unsafe void fha(CVariant* variant, char* lpszSrc)
    {
        ksb(variant);
        ksf(variant, lpszSrc);
    }

    internal static unsafe void fha(CVariant* variant, ATL.ar* strSrc)
    {
        fha(variant, (char*)*(int*)strSrc);
    }

    /// <summary>
    /// Releases the old contents only when the VARIANT is not already VT_DATE, then stores the
    /// date's double in the data field. Assigning one date over another therefore just overwrites
    /// eight bytes.
    /// </summary>
    internal static unsafe CVariant* fha(CVariant* variant, COleDateTime* dateSrc)
    {
        if (*(ushort*)variant != 7)
        {
            ksb(variant);
            *(short*)variant = 7;
        }
        *(double*)((nint)variant + 8) = *(double*)dateSrc;
        return variant;
    }

    /// <summary>
    /// Reads an integer only for VT_I2, which is sign-extended, and VT_I4. Any other type, VT_EMPTY
    /// included, returns lDefault.
    /// </summary>
    internal static unsafe int ksg(CVariant* variant, int lDefault)
    {
        ushort vt = *(ushort*)variant;
        if (vt == 2)
        {
            return *(short*)((nint)variant + 8);
        }
        if (vt == 3)
        {
            return *(int*)((nint)variant + 8);
        }
        return lDefault;
    }

    /// <summary>
    /// Copies the BSTR into str only when the VARIANT holds VT_BSTR; for any other type str
    /// receives lpszDefault.
    /// </summary>
    internal static unsafe void ksh(CVariant* variant, ATL.ar* str, char* lpszDefault)
    {
        if (*(ushort*)variant == 8)
        {
            ejk(*(int*)((nint)variant + 8), str);
        }
        else
        {
            dtn((ATL.at*)str, lpszDefault);
        }
    }

    /// <summary>
    /// The destination is cleared first so its old string or interface is released before kst
    /// overwrites it with a copy of this VARIANT.
    /// </summary>
    internal static unsafe void ksu(CVariant* variant, tagVARIANT* varDest)
    {
        VariantClear(varDest);
        kst(variant, varDest, (tagVARIANT*)variant);
    }

    /// <summary>
    /// Serializes a VARIANT as its 16-bit type followed by a type-specific payload. VARTYPEs not
    /// listed in the switch write only the type word, so a reader must treat them as carrying no
    /// data.
    /// </summary>
    internal static unsafe void egn(TStream* stream, CVariant* varSrc)
    {
        int writer = *(int*)((nint)stream + 4);
        ushort vt = *(ushort*)varSrc;
        eje(writer, vt);
        switch (vt)
        {
            case 2:
            case 18:
                eje(writer, (ushort)(*(short*)((nint)varSrc + 8)));
                break;
            case 3:
            case 19:
                eje(writer, *(int*)((nint)varSrc + 8));
                break;
            case 4:
                ejf(stream, *(float*)((nint)varSrc + 8));
                break;
            case 5:
                ejf(stream, *(double*)((nint)varSrc + 8));
                break;
            case 6:
                eje(writer, *(int*)((nint)varSrc + 8));
                eje(writer, *(int*)((nint)varSrc + 12));
                break;
            case 7:
                ejf(stream, *(double*)((nint)varSrc + 8));
                break;
            case 8:
                // A BSTR is written as its byte length, a flag that is 1 only for a null BSTR, and
                // then the raw bytes. This keeps a null string distinct from an empty one, since
                // both have length 0.
                uint byteLength = SysStringByteLen((char*)*(int*)((nint)varSrc + 8));
                byte isNull = (byte)(*(int*)((nint)varSrc + 8) == 0 ? 1 : 0);
                eje(writer, (int)byteLength);
                eje(writer, isNull);
                if (byteLength > 0u)
                {
                    gqz((void*)writer, (void*)*(int*)((nint)varSrc + 8), byteLength);
                }
                break;
            case 10:
                eje(writer, *(int*)((nint)varSrc + 8));
                break;
            case 11:
                eje(writer, (ushort)(*(short*)((nint)varSrc + 8)));
                break;
            case 13:
                SaveIUnknown(stream, *(int*)((nint)varSrc + 8));
                break;
            case 14:
                // VT_DECIMAL is written as a zero word in place of its reserved field, then the
                // scale and sign bytes, then the three 32-bit parts taken from offsets 4, 8 and
                // 12.
                eje(writer, (ushort)0);
                ejf(stream, *(byte*)((nint)varSrc + 2));
                ejf(stream, *(byte*)((nint)varSrc + 3));
                ejf(stream, (uint)(*(int*)((nint)varSrc + 4)));
                ejf(stream, (uint)(*(int*)((nint)varSrc + 8)));
                ejf(stream, (uint)(*(int*)((nint)varSrc + 12)));
                break;
            case 16:
            case 17:
                eje(writer, *(byte*)((nint)varSrc + 8));
                break;
            case 20:
            case 21:
                // 64-bit integers are written high 32 bits first and then low 32 bits; for
                // 0x0000000100000002 that is 1 followed by 2.
                eje(writer, (int)((ulong)(*(long*)((nint)varSrc + 8)) >> 32));
                eje(writer, (int)(*(long*)((nint)varSrc + 8)));
                break;
        }
    }

    /// <summary>
    /// Treats any negative status code, meaning a failed HRESULT, as out of memory and calls
    /// System_OutOfMemoryException; zero and positive codes pass through.
    /// </summary>
    internal static void ksw(int sc)
    {
        if (sc < 0)
        {
            System_OutOfMemoryException();
        }
    }

    /// <summary>
    /// Zeroing all 16 bytes sets the type to VT_EMPTY (0) and clears the payload, without releasing
    /// anything it held before.
    /// </summary>
    internal static unsafe void VariantInitX(tagVARIANT* pVar)
    {
        memset((void*)pVar, 0, 16u);
    }

    /// <summary>
    /// The low four bits of the flags word hold a kind. Turning on forces kind 4 and keeps bits 4
    /// to 15, but drops bits above 15: 0x00012343 becomes 0x2344.
    /// </summary>
    internal static unsafe void ksz(CVersionInfo* info, int bTurnOn)
    {
        if (bTurnOn != 0)
        {
            *(int*)info = *(int*)info & 65520 | 4;
        }
        else
        {
            // Turning off clears the kind bits and the bits above 15, except when the word is all
            // ones (-1), which is left as it is.
            uint flags = (uint)(*(int*)info);
            if (flags != uint.MaxValue)
            {
                *(int*)info = (int)flags & 65520;
            }
        }
    }

    /// <summary>
    /// Reports 1 when the kind in the low four bits is 2, 3 or 4; kind 4 is the one ksz sets.
    /// </summary>
    internal static unsafe int kta(CVersionInfo* info)
    {
        uint kind = (uint)(*(int*)info & 15);
        if (kind == 4 || kind == 3 || kind == 2)
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe int ktd(CVariantFormat* format, char* pstrUserFormat)
    {
        return kuf(format, pstrUserFormat);
    }

    /// <summary>
    /// A VT_BYREF|VT_VARIANT (16396) argument stores the pointer it refers to. For any other
    /// argument, null included, the argument's own address is stored in the first field.
    /// </summary>
    internal static unsafe void kte(CVariantFormat* format, CVariant* pvarData)
    {
        if (pvarData != null && *(ushort*)pvarData == 16396)
        {
            *(int*)format = *(int*)((nint)pvarData + 8);
        }
        else
        {
            *(int*)format = (int)pvarData;
        }
    }

    /// <summary>
    /// Calls dtp on the output string first. Formatting happens only when the first field is
    /// nonzero, and the byte at offset 68 selects the routine: 2 goes to kth, 4 goes to kti with a
    /// precision from ktj, and any other value goes to ktg with precision 0.
    /// </summary>
    internal static unsafe int ktf(CVariantFormat* format, ATL.ar* str)
    {
        dtp((ATL.at*)str);
        if (*(int*)format != 0)
        {
            switch (*(byte*)((nint)format + 68))
            {
                case 2:
                    kth(format, str);
                    break;
                case 4:
                    kti(format, str);
                    break;
                default:
                    ktg(format, str, 0);
                    break;
            }
            return 1;
        }
        return 0;
    }

    internal static unsafe void kti(CVariantFormat* format, ATL.ar* strData)
    {
        int precision = ktj(format);
        ktg(format, strData, precision);
    }

    /// <summary>
    /// Chooses wFirstId when ksk reports true for the first field and wSecondId otherwise, then
    /// resolves that id through ktv. ktx, kty and ktz use the id pairs 1/2, 3/4 and 5/6.
    /// </summary>
    internal static unsafe char* ktw(CVariantFormat* format, ushort wFirstId, ushort wSecondId)
    {
        ushort id;
        if (ksk(*(int*)format) != 0)
        {
            id = wFirstId;
        }
        else
        {
            id = wSecondId;
        }
        return ktv(format, id);
    }

    internal static unsafe char* ktx(CVariantFormat* format)
    {
        return ktw(format, 1, 2);
    }

    internal static unsafe char* kty(CVariantFormat* format)
    {
        return ktw(format, 3, 4);
    }

    internal static unsafe char* ktz(CVariantFormat* format)
    {
        return ktw(format, 5, 6);
    }

    /// <summary>
    /// Scans strTime from iPrevPos up to the character before iPos for a strftime hour specifier,
    /// either %H or %#H. The last one found is turned into the 12-hour form %I. For "%H:%M" with
    /// iPrevPos 0 and iPos 5, the H at index 1 is found and the text becomes "%I:%M".
    /// </summary>
    internal static unsafe void kud(CVariantFormat* format, int iPrevPos, int iPos, ATL.ar* strTime)
    {
        int next;
        int hourPos = -1;
        iPos = iPos - 1;
        if (iPrevPos < iPos)
        {
            next = iPrevPos + 1;
            do
            {
                if ('%' == eyq((ATL.at*)strTime, iPrevPos))
                {
                    if ('H' == eyq((ATL.at*)strTime, next))
                    {
                        hourPos = next;
                    }
                    else if ('#' == eyq((ATL.at*)strTime, next) && next < iPos && 'H' == eyq((ATL.at*)strTime, next + 1))
                    {
                        hourPos = next + 1;
                    }
                }
                iPrevPos = iPrevPos + 1;
                next = next + 1;
            } while (iPrevPos < iPos);
            if (0 < hourPos)
            {
                kut((ATL.at*)strTime, hourPos, 'I');
            }
        }
    }

    /// <summary>
    /// Applies the same kui step, using strSpecific, to the left, base and right strings in that
    /// order.
    /// </summary>
    internal static unsafe void kuh(CVariantFormat* format, ATL.ar* strSpecific, ATL.ar* strLeft, ATL.ar* strBase, ATL.ar* strRight)
    {
        kui(format, strSpecific, strLeft);
        kui(format, strSpecific, strBase);
        kui(format, strSpecific, strRight);
    }

    /// <summary>
    /// Uses the two-call GetLocaleInfoW pattern for the user default locale (1024). With a null
    /// buffer the call returns the needed size in characters, including the terminator; the buffer
    /// is then sized and filled. The string length is reset from its actual content, so the
    /// terminator is not counted.
    /// </summary>
    internal static unsafe void kun(CVariantFormat* format, uint dwFlags, ATL.ar* strData)
    {
        int size = GetLocaleInfoW(1024u, dwFlags, null, 0);
        int length;
        char* buffer = eyr((ATL.at*)strData, size);
        GetLocaleInfoW(1024u, dwFlags, buffer, size);
        length = dty((char*)*(int*)strData);
        dtq((ATL.at*)strData, length);
    }

    /// <summary>
    /// Returns the zero-based index of the last occurrence of ch, or -1 if it is absent. The byte
    /// distance is halved because each UTF-16 character takes 2 bytes: a match 6 bytes in gives
    /// index 3.
    /// </summary>
    internal static unsafe int kup(ATL.ar* str, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        char* found = wcsrchr((char*)*(int*)str, ch);
        nint position;
        if (found == null)
        {
            position = -1;
        }
        else
        {
            position = (nint)found - *(int*)str >> 1;
        }
        return (int)position;
    }

    /// <summary>
    /// Removes the trailing run of chTarget. trailStart marks where the current run of target
    /// characters began and is reset by any other character, so at the end it points at the start
    /// of the final run, if there is one. For "ab00" with '0' the string is cut to length 2; a '0'
    /// in the middle stays.
    /// </summary>
    internal static unsafe ATL.ar* jsa(ATL.ar* str, [MarshalAs(UnmanagedType.U2)] char chTarget)
    {
        char* trailStart;
        char* current;
        ushort ch;
        int length;
        int data = *(int*)str;
        current = (char*)data;
        trailStart = null;
        ch = *(ushort*)current;
        if (ch != 0)
        {
            do
            {
                if (ch == chTarget)
                {
                    if (trailStart == null)
                    {
                        trailStart = current;
                    }
                }
                else
                {
                    trailStart = null;
                }
                current = (char*)((nint)current + 2);
                ch = *(ushort*)current;
            } while (ch != 0);
            if (trailStart != null)
            {
                length = (int)((nint)trailStart - data >> 1);
                dts((ATL.at*)str, length);
                dtq((ATL.at*)str, length);
            }
        }
        return str;
    }

    /// <summary>
    /// Initializes the array as empty: no buffer (offset 0), size 0 (offset 4), capacity 0 (offset
    /// 8) and growth step 0 (offset 12). A growth step of 0 makes kuz choose the step itself.
    /// </summary>
    internal static unsafe ATL.mg* kuu(ATL.mg* array)
    {
        *(int*)array = 0;
        *(int*)((nint)array + 4) = 0;
        *(int*)((nint)array + 8) = 0;
        *(int*)((nint)array + 12) = 0;
        return array;
    }

    /// <summary>
    /// Resizes the array. A size of 0 frees the buffer and resets the counts. A size within
    /// capacity only moves the count and runs kva over any newly exposed slots, and a larger size
    /// first grows through kuz. The result is false only when an allocation fails, and then the
    /// size is left unchanged. A nGrowBy of -1 keeps the current growth step.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kuv(ATL.mg* array, uint nNewSize, int nGrowBy)
    {
        if (nGrowBy != -1)
        {
            *(int*)((nint)array + 12) = nGrowBy;
        }
        uint oldSize;
        if (nNewSize == 0u)
        {
            uint data = (uint)(*(int*)array);
            if (data != 0u)
            {
                free((void*)data);
                *(int*)array = 0;
            }
            *(int*)((nint)array + 4) = 0;
            *(int*)((nint)array + 8) = 0;
        }
        else if (nNewSize <= (uint)(*(int*)((nint)array + 8)))
        {
            oldSize = (uint)(*(int*)((nint)array + 4));
            if (nNewSize > oldSize)
            {
                // The new range starts at element oldSize, which is byte offset oldSize * 4 from
                // the buffer: growing from 3 to 5 passes the address 12 bytes in and a count of 2.
                kva((int)(oldSize * 4u) + *(int*)array, nNewSize - oldSize);
            }
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        else
        {
            if (!kuz(array, nNewSize))
            {
                return false;
            }
            oldSize = (uint)(*(int*)((nint)array + 4));
            kva((int)(oldSize * 4u) + *(int*)array, nNewSize - oldSize);
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        return true;
    }

    /// <summary>
    /// Appends one element and returns its index. When size has reached capacity the array grows by
    /// one element through kuz, and a failure is reported through dua with E_OUTOFMEMORY.
    /// </summary>
    internal static unsafe uint kuw(ATL.mg* array, int element)
    {
        uint index = (uint)(*(int*)((nint)array + 4));
        if (index >= (uint)(*(int*)((nint)array + 8)) && !kuz(array, index + 1u))
        {
            dua(-2147024882);
        }
        int* slot = (int*)((int)(index * 4u) + *(int*)array);
        if (slot != null)
        {
            *slot = element;
        }
        *(int*)((nint)array + 4) = *(int*)((nint)array + 4) + 1;
        return index;
    }

    /// <summary>
    /// Returns the address of an element after a bounds check against the current size, not the
    /// capacity. An out-of-range index is reported through dua with E_INVALIDARG.
    /// </summary>
    internal static unsafe int* kux(ATL.mg* array, uint iElement)
    {
        if (iElement >= (uint)(*(int*)((nint)array + 4)))
        {
            dua(-2147024809);
        }
        return (int*)((int)(iElement * 4u) + *(int*)array);
    }

    internal static unsafe void kuy(ATL.mg* array)
    {
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            free((void*)data);
        }
    }

    /// <summary>
    /// Makes room for at least nNewSize elements without changing the size. An empty array gets a
    /// zero-filled block of whichever is larger, the growth step or nNewSize. An existing buffer is
    /// replaced by a larger block with the old elements copied in, and false is returned only when
    /// calloc fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kuz(ATL.mg* array, uint nNewSize)
    {
        uint allocated = (uint)(*(int*)((nint)array + 8));
        if (nNewSize > allocated)
        {
            if (*(int*)array == 0)
            {
                uint growBy = (uint)(*(int*)((nint)array + 12));
                uint initialSize;
                if (growBy > nNewSize)
                {
                    initialSize = growBy;
                }
                else
                {
                    initialSize = nNewSize;
                }
                void* data = calloc(initialSize, 4u);
                *(int*)array = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)array + 8) = (int)initialSize;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)array + 12));
                if (growBy == 0u)
                {
                    // With no growth step set, the step is one eighth of the current size, clamped
                    // to between 4 and 1024. For a size of 100 the step is 12; for a size of
                    // 20,000 the eighth, 2500, is capped at 1024.
                    uint eighth = (uint)(*(int*)((nint)array + 4)) >> 3;
                    if (eighth < 4u)
                    {
                        growBy = 4u;
                    }
                    else if (eighth > 1024u)
                    {
                        growBy = 1024u;
                    }
                    else
                    {
                        growBy = eighth;
                    }
                }
                // The new capacity is the old capacity plus the step, or nNewSize if that is
                // larger. With capacity 100 and step 12, a request for 101 gives 112 and a request
                // for 200 gives 200.
                uint grownSize = growBy + allocated;
                uint newAllocated;
                if (nNewSize < grownSize)
                {
                    newAllocated = grownSize;
                }
                else
                {
                    newAllocated = nNewSize;
                }
                int* newData = (int*)calloc(newAllocated, 4u);
                if (newData == null)
                {
                    return false;
                }
                // Only the used elements are copied; the old block is freed after the copy, and
                // the new pointer and capacity are stored only after both steps succeed.
                kvb(newData, (int*)(*(int*)array), (uint)(*(int*)((nint)array + 4)));
                free((void*)*(int*)array);
                *(int*)array = (int)newData;
                *(int*)((nint)array + 8) = (int)newAllocated;
            }
        }
        return true;
    }

    /// <summary>
    /// Copies nElements 32-bit values with memmove_s, using the same byte count as both the
    /// destination size and the copy length, and passes the status to ejw.
    /// </summary>
    internal static unsafe void kvb(int* pDest, int* pSrc, uint nElements)
    {
        uint byteCount = nElements * 4u;
        ejw(memmove_s((void*)pDest, byteCount, (void*)pSrc, byteCount));
    }

    /// <summary>
    /// Handles only rectangle type 1, filling rc from kve for the visible rectangle or from kvj
    /// otherwise and returning true. Any other type leaves rc alone and returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kvk(CViewAbs* view, CRect* rc, int eType, [MarshalAs(UnmanagedType.U1)] bool bVisibleRect)
    {
        if (1 == eType)
        {
            if (bVisibleRect)
            {
                kve(view, rc);
            }
            else
            {
                kvj(view, rc);
            }
            return true;
        }
        return false;
    }

    internal static unsafe void kvl(CViewAbs* view)
    {
        *(int*)((nint)view + 4) = 0;
    }

    internal static unsafe int kvm(CComboView* comboView)
    {
        return *(int*)((nint)comboView + 4);
    }

    internal static unsafe int kvn(CComboView* comboView)
    {
        return *(int*)((nint)comboView + 8);
    }

    internal static unsafe int kvo(CComboView* comboView)
    {
        return *(int*)((nint)comboView + 12);
    }

    internal static unsafe hb* kvp(CComboView* comboView)
    {
        return (hb*)(*(int*)((nint)comboView + 16));
    }

    internal static unsafe void kvq(CComboView* comboView, CMeasureData* rMData, CCellMetrics* pMetric)
    {
    }

    internal static unsafe void kvr(CComboView* comboView, CMeasureData* rMData, CCellMetrics* pMetric)
    {
    }

    internal static unsafe void kvs(CComboView* comboView, CMeasureData* rMData, CGrdCellGraphicID* pGraph)
    {
    }

    internal static unsafe CGrdCellGraphicID* kvt(CComboView* comboView, bg* siGridRow, CMeasureData* rMData, CViewAbs* pParentView)
    {
        return null;
    }

    internal static unsafe void kvu(CComboView* comboView, CTLTreeItem* pTreeItem, CTreeCellData* TreeCellData)
    {
    }

    internal static unsafe void kvv(CComboView* comboView, CTLTreeItem* pTreeItem, CItemOffsets* objItemOffsets)
    {
    }

    internal static unsafe int kvw(CComboView* comboView, CTLTreeItem* pTreeItem, CTListGrid* pGrid)
    {
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kvx(CComboView* comboView)
    {
        return false;
    }

    internal static unsafe CTLTreeItem* kvy(CComboView* comboView)
    {
        return null;
    }

    internal static unsafe CTLTreeItem* kvz(CComboView* comboView, CTLTreeItem* pTreeItem)
    {
        return null;
    }

    internal static unsafe CTLTreeItem* kwa(CComboView* comboView, CTLTreeItem* pTreeItem)
    {
        return null;
    }

    internal static unsafe int kwb(CComboView* comboView, CTLTreeItem* pTreeItem)
    {
        return -1;
    }

    internal static unsafe CTLTreeItem* kwc(CComboView* comboView, int lVIndex)
    {
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kwd(CComboView* comboView, CCellID* objCellID)
    {
        return true;
    }

    internal static unsafe int kwe(CComboView* comboView)
    {
        return 200;
    }

    internal static unsafe int kwf(CComboView* comboView)
    {
        return 20;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kwg(CComboView* comboView, br* siBTGridCell)
    {
        // Calls ecq on the cell before reporting success.
        ecq((eg*)siBTGridCell);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kwh(CComboView* comboView)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kwi(CComboView* comboView, CTLTreeItem* pTreeItem)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kwj(CComboView* comboView)
    {
        return false;
    }

    internal static unsafe int kwk(CComboView* comboView)
    {
        return 0;
    }

    internal static unsafe int kwl(CComboView* comboView)
    {
        return *(int*)((nint)comboView + 20);
    }

    internal static unsafe void kxi(CGridView* gridView, CPoint* pt)
    {
    }

    internal static unsafe CPoint* kxj(CGridView* gridView, CPoint* point)
    {
        *(int*)point = 0;
        *(int*)((nint)point + 4) = 0;
        return point;
    }

    /// <summary>
    /// Fetches item i from the collection whose pointer sits at offset 92 and returns the metrics
    /// pointer stored in that item's second field, at offset 4.
    /// </summary>
    internal static unsafe CCellMetrics* kxp(CGridView* gridView, int i)
    {
        return (CCellMetrics*)(*(int*)((nint)frt((CFlexCollection*)(*(int*)((nint)gridView + 92)), i) + 4));
    }

    /// <summary>
    /// Calls frm on the collection at offset 92 and then calls jsf on the object at offset 88 with
    /// 0.
    /// </summary>
    internal static unsafe void kxq(CGridView* gridView)
    {
        frm((CFlexCollection*)(*(int*)((nint)gridView + 92)));
        jsf((lk*)((nint)gridView + 88), 0);
    }

    internal static unsafe void kxr(CGridView* gridView, int n)
    {
        frn((CFlexCollection*)(*(int*)((nint)gridView + 92)), n);
    }

    internal static unsafe void kxs(CGridView* gridView, int n)
    {
        fro((CFlexCollection*)(*(int*)((nint)gridView + 92)), n);
    }

    internal static unsafe void kxt(CGridView* gridView, int n)
    {
        kyq((ml*)(*(int*)((nint)gridView + 92)), n);
    }

    /// <summary>
    /// A null item is rejected with -1 before the linear search over the collection at offset 92.
    /// </summary>
    internal static unsafe int kxu(CGridView* gridView, CTLTreeItem* pItem)
    {
        if (0 == (nint)pItem)
        {
            return -1;
        }
        return kyg(gridView, pItem, (ml*)(*(int*)((nint)gridView + 92)));
    }

    /// <summary>
    /// Finds the index of pItem by comparing it with the first field of each entry, which holds the
    /// item pointer, in order from index 0. The count is read from offset 16. It returns the first
    /// matching index, or -1 for a null array, an empty array or no match.
    /// </summary>
    internal static unsafe int kyg(CGridView* gridView, CTLTreeItem* pItem, ml* pOldArr)
    {
        if (0 == (nint)pOldArr)
        {
            return -1;
        }
        int index;
        int count = *(int*)((nint)pOldArr + 16);
        index = 0;
        if (0 < count)
        {
            do
            {
                if (*(int*)frt((CFlexCollection*)pOldArr, index) == (nint)pItem)
                {
                    return index;
                }
                index = index + 1;
            } while (index < count);
        }
        return -1;
    }

    internal static unsafe bv* jlx(bv* target, bv* si)
    {
        jme((em*)target, (em*)si);
        return target;
    }

    internal static unsafe bv* kyh(bv* target, CTreeGridRowMetrics* pif)
    {
        kyn((em*)target, pif);
        return target;
    }

    /// <summary>
    /// frr reports success as 0, so a zero result becomes true here; kyq and kyr read frs the same
    /// way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kyo(ml* rows, int* rIndex, CTGRowMetric* tData)
    {
        return 0 == frr((CFlexCollection*)rows, rIndex, (void*)tData);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kyq(ml* rows, int hiIndex)
    {
        // kyq passes 1 as the third argument to frs and kyr passes 0; both remove or act on the
        // entry at hiIndex in the same collection.
        return 0 == frs((CFlexCollection*)rows, hiIndex, 1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kyr(ml* rows, int hiIndex)
    {
        return 0 == frs((CFlexCollection*)rows, hiIndex, 0);
    }

    internal static unsafe CTGRowMetric* kys(ml* rows, int hiIndex)
    {
        return (CTGRowMetric*)frt((CFlexCollection*)rows, hiIndex);
    }

    /// <summary>
    /// The entry count of the collection is its 32-bit field at offset 16, the same field kyg
    /// reads.
    /// </summary>
    internal static unsafe int kyt(ml* rows)
    {
        return *(int*)((nint)rows + 16);
    }

    /// <summary>
    /// Default state: the field at offset 4 is zeroed, the base part is initialized by eoe with
    /// null, and the cell id at offset 8 is initialized by epl.
    /// </summary>
    internal static unsafe void kyx(CViewInfo* info)
    {
        *(int*)((nint)info + 4) = 0;
        eoe((de*)info, null);
        epl((CCellID*)((nint)info + 8));
    }

    /// <summary>
    /// Copy construction takes the field at offset 4, then copies the embedded cell id, then the
    /// base part, so all three parts of obj are carried over.
    /// </summary>
    internal static unsafe CViewInfo* kyy(CViewInfo* info, CViewInfo* obj)
    {
        *(int*)((nint)info + 4) = *(int*)((nint)obj + 4);
        epn((CCellID*)((nint)info + 8), (CCellID*)((nint)obj + 8));
        eoe((de*)info, (de*)obj);
        return info;
    }

    /// <summary>
    /// Selects hbmp into hdc and keeps the previous object at offset 0 and the DC at offset 4 so
    /// kza can put it back. If either handle is null nothing is selected and the DC field is
    /// zeroed, which makes kza do nothing.
    /// </summary>
    internal static unsafe CSelectBitmap* kyz(CSelectBitmap* selector, HDC__* hdc, HBITMAP__* hbmp)
    {
        *(int*)((nint)selector + 4) = (int)hdc;
        if (0 != (nint)hdc && 0 != (nint)hbmp)
        {
            *(int*)selector = (int)SelectObject(hdc, (void*)hbmp);
        }
        else
        {
            *(int*)((nint)selector + 4) = 0;
        }
        return selector;
    }

    /// <summary>
    /// Reselects the saved object into the recorded DC; when kyz recorded no DC the restore is
    /// skipped.
    /// </summary>
    internal static unsafe void kza(CSelectBitmap* selector)
    {
        uint hdc = (uint)(*(int*)((nint)selector + 4));
        if (0u != hdc)
        {
            SelectObject((HDC__*)hdc, (void*)*(int*)selector);
        }
    }

    internal static unsafe void kzb(CResizableBitmap* bitmap)
    {
        hwn(bitmap);
    }

    internal static unsafe int kzd(CBackground* background)
    {
        return 1;
    }

    internal static unsafe int kzi(CSimpleBackground* background)
    {
        return *(int*)((nint)background + 4);
    }

    /// <summary>
    /// Reports enabled only when both the set flag at offset 8 and the value at offset 4 are
    /// nonzero; kzl writes both.
    /// </summary>
    internal static unsafe int kzj(CSimpleBackground* background)
    {
        int enabled;
        if (*(int*)((nint)background + 8) != 0 && *(int*)((nint)background + 4) != 0)
        {
            enabled = 1;
        }
        else
        {
            enabled = 0;
        }
        return enabled;
    }

    /// <summary>
    /// Marks the setting as explicitly given, through offset 8, and stores the enable value; kzj
    /// reports true only after both are nonzero.
    /// </summary>
    internal static unsafe void kzl(CSimpleBackground* background, int bEnable)
    {
        *(int*)((nint)background + 8) = 1;
        *(int*)((nint)background + 4) = bEnable;
    }

    /// <summary>
    /// Stores the new alignment and raises the change flag at offset 8 only when the alignment
    /// really differs, so setting the same value twice does not mark a change.
    /// </summary>
    internal static unsafe void lab(CPictureBackground* background, int alignPic)
    {
        if (*(int*)((nint)background + 12) != alignPic)
        {
            *(int*)((nint)background + 12) = alignPic;
            *(int*)((nint)background + 8) = 1;
        }
    }

    internal static unsafe int lad(CBackgroundChain* chain)
    {
        return 1;
    }

    /// <summary>
    /// Deletes the device context held in the first field, if there is one, with DeleteDC.
    /// </summary>
    internal static unsafe void lap(CCreateDeleteDC* dc)
    {
        uint hdc = (uint)(*(int*)dc);
        if (0u != hdc)
        {
            DeleteDC((HDC__*)hdc);
        }
    }

    internal static unsafe void lay(CTLView* view, CTLScrolls* pScrolls)
    {
        *(int*)((nint)view + 20) = (int)pScrolls;
    }

    internal static unsafe CTLScrolls* laz(CTLView* view)
    {
        return (CTLScrolls*)(*(int*)((nint)view + 20));
    }

    internal static unsafe void lba(CTLView* view, [MarshalAs(UnmanagedType.U1)] bool bIsGrid)
    {
        lbk(view);
    }

    internal static unsafe void lbe(CTLView* view, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        lbd(view);
    }

    /// <summary>
    /// Deletes the GDI object at offset 164 and zeroes the field, so a later call cannot delete the
    /// same handle twice. It then calls iyq and, when the list control pointer at offset 16 is set,
    /// asks it through jpj with a null argument and 1.
    /// </summary>
    internal static unsafe void lbh(CTLView* view)
    {
        uint handle = (uint)(*(int*)((nint)view + 164));
        if (0u != handle)
        {
            DeleteObject((void*)handle);
            *(int*)((nint)view + 164) = 0;
        }
        iyq(view);
        uint window = (uint)(*(int*)((nint)view + 16));
        if (0u != window)
        {
            jpj((CTListCtrl*)window, null, 1);
        }
    }

    /// <summary>
    /// Calls ldn before iyq, the same iyq step that lbh runs after freeing its GDI object.
    /// </summary>
    internal static unsafe void lbi(CTLView* view)
    {
        ldn(view);
        iyq(view);
    }

    internal static unsafe void lcv(CTLView* view, CPoint* pt)
    {
    }

    internal static unsafe CPoint* lcw(CTLView* view, CPoint* point)
    {
        *(int*)point = 0;
        *(int*)((nint)point + 4) = 0;
        return point;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool lcz(CTLView* view)
    {
        // The flags at offsets 336 and 344 are single bytes read as booleans, while the
        // neighboring values at 328, 332, 340 and 348 are 32-bit integers returned as stored.
        return *(byte*)((nint)view + 336) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool lda(CTLView* view)
    {
        return *(byte*)((nint)view + 344) != 0;
    }

    internal static unsafe int ldb(CTLView* view)
    {
        return *(int*)((nint)view + 328);
    }

    internal static unsafe int ldc(CTLView* view)
    {
        return *(int*)((nint)view + 332);
    }

    internal static unsafe int ldd(CTLView* view)
    {
        return *(int*)((nint)view + 340);
    }

    internal static unsafe int lde(CTLView* view)
    {
        return *(int*)((nint)view + 348);
    }
}
