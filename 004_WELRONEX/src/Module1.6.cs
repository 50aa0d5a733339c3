/*
 * Routes mouse actions on a list grid into changes of the grid's selection block, and reads
 * selection, cell value and column data through raw byte offsets into native objects. The
 * selection options come from jmt, an int at grid offset 140 that is refilled from the owning
 * TTList while offset 136 holds -1; jkp, jkq, jkr, jks and jkt each test one bit of it. The
 * handlers jkx and jky filter an action, let jld claim the bit-controlled cases, then pick jli or
 * jlj. Those fill four int slots of the selection block at offset 296 and call jll or jlm. Several
 * queries first pass job, which needs non-zero ints at offsets 56 and 400. The remaining helpers
 * forward stream writes, sink callbacks and cache resets.
 */
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Returns bit 16 of the options from jmt; with options 0x30000 both this and jkq (bit 17) are
    /// true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jkp(CTListGrid* grid)
    {
        int result = (jmt(grid) >> 16) & 1;
        return (byte)result != 0;
    }

    /// <summary>
    /// Bit 17 of jmt. jld pairs it with jkw to handle a cell by its row, and jlb pairs it with bit
    /// 2 to pass only the row to gpb or gpa.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jkq(CTListGrid* grid)
    {
        int result = (jmt(grid) >> 17) & 1;
        return (byte)result != 0;
    }

    /// <summary>
    /// True when bit 18 (262144) of jmt is set or the int at grid offset 120 is zero. Options 0
    /// with offset 120 holding 3 give false; the same with bit 18 set give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jkr(CTListGrid* grid)
    {
        int result;
        if ((jmt(grid) & 262144) == 0 && 0 != *(int*)((byte*)grid + 120))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Bit 19 of jmt; jld needs it for the first of its three cases.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jks(CTListGrid* grid)
    {
        int result = (jmt(grid) >> 19) & 1;
        return (byte)result != 0;
    }

    /// <summary>
    /// Bit 20 of jmt. When set, it forces false the flag that jll, jlm, jln and jlb derive from the
    /// byte at grid offset 124.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jkt(CTListGrid* grid)
    {
        int result = (jmt(grid) >> 20) & 1;
        return (byte)result != 0;
    }

    /// <summary>
    /// True only when the int 12 bytes into the cell is 4 or 6; jln treats 6 apart from the other
    /// values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jku(CCellID* cellId)
    {
        int result;
        int value = *(int*)((byte*)cellId + 12);
        if (4 != value && 6 != value)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }


    /// <summary>
    /// Handles one mouse action, using jke for the jld attempt and for the unselected-cell branch.
    /// </summary>
    internal unsafe static void jkx(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* objCellID = (CCellID*)*(int*)objMInfo;
        int result = fbi(objCellID);
        // Precedence groups this as fbi >= 0 || ((jkt || byte at 124 is zero) && jkr). With fbi
        // -1, jkt false and the byte at 1, the action is dropped whatever jkr says.
        bool matchAll = 0 <= result
            || (jkt(grid) || *(byte*)((byte*)grid + 124) == 0)
            && jkr(grid);
        if (!matchAll)
        {
            return;
        }
        // The first int of the mouse info is read as a pointer to the clicked cell, and bit 2
        // (value 4) of the ushort at offset 4 is tested. Only when that bit is clear can jld claim
        // the action and end handling.
        if (jke(grid) && (*(ushort*)((byte*)objMInfo + 4) >> 2 & 1) == 0 && jld(grid, objMInfo))
        {
            return;
        }
        // jlv picks the branch: false leads to jli under jke, true leads to jlj under jkk or to
        // jli under jkf.
        if (!jlv(grid, objCellID))
        {
            if (jke(grid))
            {
                jli(grid, objMInfo);
            }
        }
        else if (jkk(grid))
        {
            jlj(grid, objMInfo);
        }
        else if (jkf(grid))
        {
            // Offset 136 holds -1 while the options are still taken from the list (see jmt), so
            // jli runs in that state or when bit 2 is set.
            if (-1 == *(int*)((byte*)grid + 136) ||
                (*(ushort*)((byte*)objMInfo + 4) >> 2 & 1) != 0)
            {
                jli(grid, objMInfo);
            }
        }
    }

    /// <summary>
    /// Same gate as jkx, but jkg controls the jld attempt, and a cell that jlv rejects goes to jli
    /// only when hdj is false.
    /// </summary>
    internal unsafe static void jky(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* objCellID = (CCellID*)*(int*)objMInfo;
        int result = fbi(objCellID);
        bool matchAll = 0 <= result
            || (jkt(grid) || *(byte*)((byte*)grid + 124) == 0)
            && jkr(grid);
        if (!matchAll)
        {
            return;
        }
        if (jkg(grid) && (*(ushort*)((byte*)objMInfo + 4) >> 2 & 1) == 0 && jld(grid, objMInfo))
        {
            return;
        }
        if (!jlv(grid, objCellID))
        {
            if (jkg(grid) && !hdj(objMInfo))
            {
                jli(grid, objMInfo);
            }
            return;
        }
        // When jkl is false, bit 3 (value 8) of the flags together with jkc lets the action fall
        // through to jlj. Otherwise jkh decides whether jli runs, and the method stops.
        if (!jkl(grid))
        {
            uint value2 = *(ushort*)((byte*)objMInfo + 4);
            if (((value2 >> 3) & 1) == 0 || !jkc(grid))
            {
                if (jkh(grid))
                {
                    jli(grid, objMInfo);
                }
                return;
            }
        }
        // Reached when jkl is true, or when bit 3 and jkc both hold; hdk can still keep jlj from
        // running.
        if (!hdk(objMInfo))
        {
            jlj(grid, objMInfo);
        }
    }


    internal unsafe static void jla(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        uint value = *(ushort*)((byte*)objMInfo + 4);
        bool result = ((value >> 2) & 1) != 0;
        // Bit 2 with jkd hands the action to jln, and hbr with ipr ends it in hdh; both happen
        // before any slot is written.
        if (result && jkd(grid))
        {
            jln(grid, objMInfo);
            return;
        }
        if (hbr(grid) && ipr(grid))
        {
            hdh(objMInfo);
            return;
        }
        CCellID* ptr = (CCellID*)*(int*)objMInfo;
        // The row from fbf goes to slots 24 and 32, and the column from fbk to slots 28 and 36, of
        // the selection block at grid offset 296. jle, jlg, jli and jlj fill the same slots the
        // same way, while jlc, and jln in one case, reset them to -1.
        int result5 = fbf(ptr);
        int result6 = fbk(ptr);
        *(int*)((byte*)grid + 296 + 32) = result5;
        *(int*)((byte*)grid + 296 + 24) = result5;
        *(int*)((byte*)grid + 296 + 36) = result6;
        *(int*)((byte*)grid + 296 + 28) = result6;
        // Under ipr the cell goes through jll, after ipm unless ipq holds, and hdi gets 1.
        // Otherwise hdi gets 3 and jll is not called. The bit 2 state is passed on in both cases.
        if (ipr(grid))
        {
            if (!ipq(grid))
            {
                ipm(grid);
            }
            jll(grid, ptr);
            hdi(objMInfo, ptr, 1, result);
            return;
        }
        hdi(objMInfo, ptr, 3, result);
    }


    internal unsafe static void jlb(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* objCellID = (CCellID*)*(int*)objMInfo;
        CGridSelection* ptr = (CGridSelection*)((byte*)grid + 296);
        uint value = *(ushort*)((byte*)objMInfo + 4);
        // With bit 3 set, a non-zero byte at offset 124 and jkp set, only the cell's column
        // matters: goz on it chooses jlf (under jkn) or jle (under jkm).
        if (((value >> 3) & 1) != 0 && *(byte*)((byte*)grid + 124) != 0 && jkp(grid))
        {
            int result2 = fbk(objCellID);
            if (goz(ptr, result2))
            {
                if (jkn(grid))
                {
                    jlf(grid, objMInfo);
                }
            }
            else if (jkm(grid))
            {
                jle(grid, objMInfo);
            }
            return;
        }
        // Bit 2 together with the int at offset 120 equal to 3 flips the byte at offset 124 before
        // it is tested below: a byte of 5 becomes 0, and a byte of 0 becomes 1.
        bool isOldBehavior = ((value >> 2) & 1) != 0;
        if (isOldBehavior && 3 == *(int*)((byte*)grid + 120))
        {
            int result5 = *(byte*)((byte*)grid + 124);
            int ifFalse = 0 == result5 ? 1 : 0;
            *(byte*)((byte*)grid + 124) = (byte)ifFalse;
        }
        // With the byte set and jkt clear, the row-and-column calls are used; jkq with bit 2
        // narrows them to the row-only gpb and gpa.
        if (!jkt(grid) && *(byte*)((byte*)grid + 124) != 0)
        {
            if (jlv(grid, objCellID))
            {
                if (jkn(grid))
                {
                    if (jkq(grid) && isOldBehavior)
                    {
                        gpb(ptr, fbf(objCellID));
                    }
                    else
                    {
                        gpj(ptr, fbf(objCellID), fbk(objCellID));
                    }
                    // hdi gets 2 after gpb or gpj and 1 after gpa or gpi, matching the other
                    // handlers, where gpa, gpc, gpi or got come with 1 and gpb, gpd or gpj with 2.
                    // The last argument is the negation of ipp.
                    hdi(objMInfo, objCellID, 2, !ipp(grid));
                }
            }
            else if (jkm(grid))
            {
                // ipm runs when ipp holds, or when neither ipq nor jkc holds; for example, ipp
                // false, ipq false and jkc true skip it.
                if (ipp(grid) || !ipq(grid) && !jkc(grid))
                {
                    ipm(grid);
                }
                if (jkq(grid) && isOldBehavior)
                {
                    gpa(ptr, fbf(objCellID));
                }
                else
                {
                    gpi(ptr, fbf(objCellID), fbk(objCellID));
                }
                hdi(objMInfo, objCellID, 1, !ipp(grid));
            }
        }
        else if (goy(ptr, fbf(objCellID)))
        {
            if (jkn(grid))
            {
                gpb(ptr, fbf(objCellID));
                hdi(objMInfo, objCellID, 2, !ipp(grid));
            }
        }
        else if (jkm(grid))
        {
            if (ipp(grid) || !ipq(grid) && !jkc(grid))
            {
                ipm(grid);
            }
            gpa(ptr, fbf(objCellID));
            hdi(objMInfo, objCellID, 1, !ipp(grid));
        }
    }

    /// <summary>
    /// ipm runs under jko, or under hbr when neither bLastSelWasMulti nor bMultiAct is set and ipq
    /// is false. All four selection slots end at -1 whichever branch ran.
    /// </summary>
    internal unsafe static void jlc(CTListGrid* grid, [MarshalAs(UnmanagedType.U1)] bool bLastSelWasMulti, [MarshalAs(UnmanagedType.U1)] bool bMultiAct)
    {
        if (jko(grid))
        {
            ipm(grid);
        }
        else
        {
            bool matchAll = hbr(grid) && !bLastSelWasMulti && !bMultiAct;
            if (matchAll)
            {
                if (!ipq(grid))
                {
                    ipm(grid);
                }
            }
        }
        *(int*)((byte*)grid + 296 + 36) = -1;
        *(int*)((byte*)grid + 296 + 32) = -1;
        *(int*)((byte*)grid + 296 + 28) = -1;
        *(int*)((byte*)grid + 296 + 24) = -1;
    }

    /// <summary>
    /// Returns true when it has consumed the action, which makes jkx and jky stop. Three cases are
    /// tried in order: jks with bit 3 clear and jkv on the cell, then jkp with jku, then jkq with
    /// jkw.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jld(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* ptr = (CCellID*)*(int*)objMInfo;
        CGridSelection* ptr2 = (CGridSelection*)((byte*)grid + 296);
        uint value = *(ushort*)((byte*)objMInfo + 4);
        if (jks(grid) && ((value >> 3) & 1) == 0 && jkv(ptr))
        {
            // In the first case the cell's pair is checked with gow. A miss, or a hit where gpv is
            // false, leads to ipn; a hit with gpv true leads to ipm. No selection slot is written
            // here.
            if (!gow(ptr2, fbf(ptr), fbk(ptr)))
            {
                ipn(grid);
            }
            else if (!gpv(ptr2))
            {
                ipn(grid);
            }
            else
            {
                ipm(grid);
            }
            return true;
        }
        // A cell passing jku is handled by its column: goz picks jlf when true and jle when false.
        if (jkp(grid) && jku(ptr))
        {
            int result4 = fbk(ptr);
            if (goz(ptr2, result4))
            {
                jlf(grid, objMInfo);
            }
            else
            {
                jle(grid, objMInfo);
            }
            return true;
        }
        // A cell passing jkw is handled by its row: goy picks jlh when true and jlg when false.
        if (jkq(grid) && jkw(ptr))
        {
            int result13 = fbf(ptr);
            if (goy(ptr2, result13))
            {
                jlh(grid, objMInfo);
            }
            else
            {
                jlg(grid, objMInfo);
            }
            return true;
        }
        return false;
    }

    internal unsafe static void jle(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* ptr = (CCellID*)*(int*)objMInfo;
        int result2 = fbk(ptr);
        // ipm runs unless ipq holds, or bit 2 is set with jkd, or bit 3 is set with jkc; for
        // example, bit 3 with jkc true skips it. Then gpc takes the column, the four slots get the
        // cell, and hdi receives 1 and false.
        if (!ipq(grid))
        {
            uint value = *(ushort*)((byte*)objMInfo + 4);
            if (((value >> 2) & 1) == 0 || !jkd(grid))
            {
                if (((value >> 3) & 1) == 0 || !jkc(grid))
                {
                    ipm(grid);
                }
            }
        }
        CGridSelection* ptr2 = (CGridSelection*)((byte*)grid + 296);
        gpc(ptr2, result2);
        int result7 = fbf(ptr);
        *(int*)((byte*)ptr2 + 32) = result7;
        *(int*)((byte*)ptr2 + 24) = result7;
        *(int*)((byte*)ptr2 + 36) = result2;
        *(int*)((byte*)ptr2 + 28) = result2;
        hdi(objMInfo, ptr, 1, false);
    }


    /// <summary>
    /// Column counterpart of jle that calls gpd, writes no slots and passes 2 to hdi.
    /// </summary>
    internal unsafe static void jlf(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* ptr = (CCellID*)*(int*)objMInfo;
        int result = fbk(ptr);
        CGridSelection* ptr2 = (CGridSelection*)((byte*)grid + 296);
        gpd(ptr2, result);
        hdi(objMInfo, ptr, 2, false);
    }

    /// <summary>
    /// Row version of jle: hbr sends the action to hdf. Otherwise the same ipm test runs, gpa takes
    /// the row, the slots get the cell, and hdi receives 1.
    /// </summary>
    internal unsafe static void jlg(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        if (hbr(grid))
        {
            hdf(objMInfo);
            return;
        }
        if (!ipq(grid))
        {
            uint value = *(ushort*)((byte*)objMInfo + 4);
            if (((value >> 2) & 1) == 0 || !jkd(grid))
            {
                if (((value >> 3) & 1) == 0 || !jkc(grid))
                {
                    ipm(grid);
                }
            }
        }
        CGridSelection* ptr = (CGridSelection*)((byte*)grid + 296);
        CCellID* ptr2 = (CCellID*)*(int*)objMInfo;
        int result7 = fbf(ptr2);
        gpa(ptr, result7);
        int result8 = fbf(ptr2);
        int result9 = fbk(ptr2);
        *(int*)((byte*)ptr + 32) = result8;
        *(int*)((byte*)ptr + 24) = result8;
        *(int*)((byte*)ptr + 36) = result9;
        *(int*)((byte*)ptr + 28) = result9;
        hdi(objMInfo, ptr2, 1, false);
    }


    /// <summary>
    /// Row counterpart of jlf using gpb, with no slot writes and 2 passed to hdi.
    /// </summary>
    internal unsafe static void jlh(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* ptr = (CCellID*)*(int*)objMInfo;
        int result = fbf(ptr);
        CGridSelection* ptr2 = (CGridSelection*)((byte*)grid + 296);
        gpb(ptr2, result);
        hdi(objMInfo, ptr, 2, false);
    }

    internal unsafe static void jli(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        uint value = *(ushort*)((byte*)objMInfo + 4);
        if (((value >> 2) & 1) != 0 && jkd(grid))
        {
            jln(grid, objMInfo);
            return;
        }
        // hbr ends the action in hdf only after the bit 2 check, so jln keeps priority.
        if (hbr(grid))
        {
            hdf(objMInfo);
            return;
        }
        CCellID* cellId = (CCellID*)*(int*)objMInfo;
        int result4 = fbf(cellId);
        int result5 = fbk(cellId);
        *(int*)((byte*)grid + 296 + 32) = result4;
        *(int*)((byte*)grid + 296 + 24) = result4;
        *(int*)((byte*)grid + 296 + 36) = result5;
        *(int*)((byte*)grid + 296 + 28) = result5;
        uint value2 = *(ushort*)((byte*)objMInfo + 4);
        bool result8 = true;
        // Bit 3 with jkc passes the cell to jll without calling ipm and reports true to hdi. The
        // other path calls ipm unless ipq holds, passes the cell to jll and reports false.
        if (((value2 >> 3) & 1) != 0 && jkc(grid))
        {
            jll(grid, cellId);
        }
        else
        {
            if (!ipq(grid))
            {
                ipm(grid);
            }
            jll(grid, cellId);
            // A non-zero byte at offset 16 of the mouse info, with a list returned by fao, also
            // hands the cell to hcm; fao is called twice here.
            if (*(byte*)((byte*)objMInfo + 16) != 0 && fao(grid) != null)
            {
                hcm(fao(grid), cellId);
            }
            result8 = false;
        }
        hdi(objMInfo, cellId, 1, result8);
    }

    /// <summary>
    /// Mirror of jli that uses hdg instead of hdf and jlm instead of jll, has no hcm step, and
    /// passes 2 to hdi.
    /// </summary>
    internal unsafe static void jlj(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        uint value = *(ushort*)((byte*)objMInfo + 4);
        if (((value >> 2) & 1) != 0 && jkd(grid))
        {
            jln(grid, objMInfo);
            return;
        }
        if (hbr(grid))
        {
            hdg(objMInfo);
            return;
        }
        CCellID* cellId = (CCellID*)*(int*)objMInfo;
        int result3 = fbf(cellId);
        int result4 = fbk(cellId);
        *(int*)((byte*)grid + 296 + 32) = result3;
        *(int*)((byte*)grid + 296 + 24) = result3;
        *(int*)((byte*)grid + 296 + 36) = result4;
        *(int*)((byte*)grid + 296 + 28) = result4;
        uint value2 = *(ushort*)((byte*)objMInfo + 4);
        bool result8 = true;
        if (((value2 >> 3) & 1) != 0 && jkc(grid))
        {
            jlm(grid, cellId);
        }
        else
        {
            if (!ipq(grid))
            {
                ipm(grid);
            }
            jlm(grid, cellId);
            result8 = false;
        }
        hdi(objMInfo, cellId, 2, result8);
    }

    /// <summary>
    /// With hbr set, the cell goes to iqz on the list from fao, and nothing happens when fao
    /// returns null. Otherwise ipm runs unless ipq holds, and the cell goes through jll.
    /// </summary>
    internal unsafe static void jlk(CTListGrid* grid, CCellID* objCellID)
    {
        if (hbr(grid))
        {
            TTList* ptr = fao(grid);
            if (ptr != null)
            {
                iqz(ptr, objCellID);
            }
        }
        else
        {
            if (!ipq(grid))
            {
                ipm(grid);
            }
            jll(grid, objCellID);
        }
    }

    /// <summary>
    /// Passes row and column to gpi only when jkt is clear, the byte at offset 124 is set and fbi
    /// of the cell is non-negative. Any other case passes only the row to gpa; for example, fbi -1
    /// selects gpa even with the byte set.
    /// </summary>
    internal unsafe static void jll(CTListGrid* grid, CCellID* objCellID)
    {
        bool predicateSuccess = !jkt(grid) && *(byte*)((byte*)grid + 124) != 0 && 0 <= fbi(objCellID);
        if (predicateSuccess)
        {
            int result4 = fbf(objCellID);
            int result5 = fbk(objCellID);
            gpi((CGridSelection*)((byte*)grid + 296), result4, result5);
        }
        else
        {
            int result4 = fbf(objCellID);
            gpa((CGridSelection*)((byte*)grid + 296), result4);
        }
    }

    /// <summary>
    /// Same test as jll, choosing gpj with row and column or gpb with only the row.
    /// </summary>
    internal unsafe static void jlm(CTListGrid* grid, CCellID* objCellID)
    {
        bool predicateSuccess = !jkt(grid) && *(byte*)((byte*)grid + 124) != 0 && 0 <= fbi(objCellID);
        if (predicateSuccess)
        {
            int result4 = fbf(objCellID);
            int result5 = fbk(objCellID);
            gpj((CGridSelection*)((byte*)grid + 296), result4, result5);
        }
        else
        {
            int result4 = fbf(objCellID);
            gpb((CGridSelection*)((byte*)grid + 296), result4);
        }
    }

    internal unsafe static void jln(CTListGrid* grid, CMouseActInfo* objMInfo)
    {
        CCellID* ptr = (CCellID*)*(int*)objMInfo;
        // hbr sends the action to hde unless the int 12 bytes into the cell is 6, so a cell
        // holding 6 there is handled here even under hbr.
        if (hbr(grid) && 6 != *(int*)((byte*)ptr + 12))
        {
            hde(objMInfo);
        }
        else
        {
            if (!ipq(grid))
            {
                ipm(grid);
                // When ipm runs and ipp then holds, the four slots are reset to -1 before got is
                // called.
                if (ipp(grid))
                {
                    *(int*)((byte*)grid + 296 + 36) = -1;
                    *(int*)((byte*)grid + 296 + 32) = -1;
                    *(int*)((byte*)grid + 296 + 28) = -1;
                    *(int*)((byte*)grid + 296 + 24) = -1;
                }
            }
            // got receives row and column, a flag that is true when jkt is clear and the byte at
            // offset 124 is set, and a final true; hdi then gets 1 and true.
            bool value = !jkt(grid) && *(byte*)((byte*)grid + 124) != 0;
            CGridSelection* ptr2 = (CGridSelection*)((byte*)grid + 296);
            int result5 = fbf(ptr);
            int result6 = fbk(ptr);
            got(ptr2, result5, result6, value, true);
            hdi(objMInfo, ptr, 1, true);
        }
    }

    /// <summary>
    /// Returns 0 unless job passes, otherwise the gpl result for the selection block. jlz and jmh
    /// follow the same pattern with gpo and gps.
    /// </summary>
    internal unsafe static int jlr(CTListGrid* grid)
    {
        int result = !job(grid) ? 0 : gpl((CGridSelection*)((byte*)grid + 296));
        return result;
    }

    /// <summary>
    /// True only when fao gives a list and bit 15 (value 32768) of the int 336 bytes into that list
    /// is set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jls(CTListGrid* grid)
    {
        int result;
        TTList* ptr = fao(grid);
        if (ptr != null && ((*(int*)((byte*)ptr + 336) >> 15) & 1) != 0)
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
    /// A cell passing jku gives true without calling fan. Otherwise the result is whether fan for
    /// the cell's column equals cof.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jlt(CTListGrid* grid, CCellID* objCellID)
    {
        bool result2;
        if (!jku(objCellID))
        {
            int result3 = fbk(objCellID);
            result2 = cof == fan((CGrid*)grid, result3);
        }
        else
        {
            result2 = true;
        }
        return result2;
    }

    /// <summary>
    /// A negative column from fbk means goy is asked about the row alone; otherwise the pair must
    /// pass gox and then jlu. When fbk gives -1 and fbf gives 7, the answer is goy on row 7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jlv(CTListGrid* grid, CCellID* objCellID)
    {
        if (0 > fbk(objCellID))
        {
            return goy((CGridSelection*)((byte*)grid + 296), fbf(objCellID));
        }
        int row = fbf(objCellID);
        int col = fbk(objCellID);
        if (gox((CGridSelection*)((byte*)grid + 296), row, col))
        {
            return jlu(grid, objCellID);
        }
        return false;
    }


    /// <summary>
    /// Unlike the cell overload, this one asks job first and does not call jlu.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jlv(CTListGrid* grid, int lRow, int lCol)
    {
        bool result;
        if (!job(grid))
        {
            result = false;
        }
        else
        {
            result = gox((CGridSelection*)((byte*)grid + 296), lRow, lCol);
        }
        return result;
    }

    internal unsafe static int jlz(CTListGrid* grid)
    {
        int result2 = !job(grid) ? 0 : gpo((CGridSelection*)((byte*)grid + 296));
        return result2;
    }

    /// <summary>
    /// False unless both job and jkb for the column pass; then goz decides.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jmb(CTListGrid* grid, int lCol)
    {
        bool result;
        bool result4 = job(grid) && jkb((CGrid*)grid, lCol);
        if (result4)
        {
            result = goz((CGridSelection*)((byte*)grid + 296), lCol);
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// The item becomes an index through jon, and an index that jnv rejects gives false before goy
    /// is asked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jme(CTListGrid* grid, CTLTreeItem* pItem)
    {
        bool result;
        if (!job(grid))
        {
            result = false;
        }
        else
        {
            int result3 = jon(grid, pItem);
            if (!jnv(grid, result3))
            {
                result = false;
            }
            else
            {
                result = goy((CGridSelection*)((byte*)grid + 296), result3);
            }
        }
        return result;
    }

    /// <summary>
    /// Forwards to the index overload through jon and keeps only the low 16 bits of its result, so
    /// 70000 would become 4464.
    /// </summary>
    internal unsafe static ushort jmf(CTListGrid* grid, CTLTreeItem* pItem)
    {
        return (ushort)(jmf(grid, jon(grid, pItem)));
    }

    internal unsafe static int jmh(CTListGrid* grid)
    {
        int result2 = !job(grid) ? 0 : gps((CGridSelection*)((byte*)grid + 296));
        return result2;
    }

    /// <summary>
    /// The item becomes an index only when the ints at offsets 304 and 56 are both non-zero, and
    /// the index overload then sets the byte at offset 364. In the other case the byte is set
    /// directly, so it ends at 1 on both paths.
    /// </summary>
    internal unsafe static void jml(CTListGrid* grid, CTLTreeItem* pItem)
    {
        int result = *(int*)((byte*)grid + 304);
        bool matchAll = 0 != result && 0 != *(int*)((byte*)grid + 56);
        if (matchAll)
        {
            int result2 = jon(grid, pItem);
            jml(grid, result2);
        }
        else
        {
            *(sbyte*)((byte*)grid + 364) = 1;
        }
    }

    /// <summary>
    /// gop is called only when the int at offset 56 is non-zero; the byte at 364 is set to 1 either
    /// way, as in jmm, jmn, jmo and jmq.
    /// </summary>
    internal unsafe static void jml(CTListGrid* grid, int lRow)
    {
        int result = *(int*)((byte*)grid + 56);
        if (0 != result)
        {
            gop((CGridSelection*)((byte*)grid + 296), lRow);
        }
        *(sbyte*)((byte*)grid + 364) = 1;
    }

    /// <summary>
    /// Stricter than the index overload of jml: goq needs both offset 56 and offset 304 to be
    /// non-zero.
    /// </summary>
    internal unsafe static void jmm(CTListGrid* grid, int lRow)
    {
        int result = *(int*)((byte*)grid + 56);
        if (0 != result)
        {
            int result2 = *(int*)((byte*)grid + 304);
            if (0 != result2)
            {
                goq((CGridSelection*)((byte*)grid + 296), lRow);
            }
        }
        *(sbyte*)((byte*)grid + 364) = 1;
    }

    /// <summary>
    /// Row and count go to gor unchanged.
    /// </summary>
    internal unsafe static void jmn(CTListGrid* grid, int lRow, int lCount)
    {
        int result = *(int*)((byte*)grid + 56);
        if (0 != result)
        {
            gor((CGridSelection*)((byte*)grid + 296), lRow, lCount);
        }
        *(sbyte*)((byte*)grid + 364) = 1;
    }

    /// <summary>
    /// lFrom and lTo go to gos unchanged.
    /// </summary>
    internal unsafe static void jmo(CTListGrid* grid, int lFrom, int lTo)
    {
        int result = *(int*)((byte*)grid + 56);
        if (0 != result)
        {
            gos((CGridSelection*)((byte*)grid + 296), lFrom, lTo);
        }
        *(sbyte*)((byte*)grid + 364) = 1;
    }


    internal unsafe static void jmq(CTListGrid* grid)
    {
        *(sbyte*)((byte*)grid + 364) = 1;
    }


    /// <summary>
    /// Only a hidden column is passed to gpd; the collections at offsets 368 and 384 go through gvq
    /// whether the column is shown or hidden.
    /// </summary>
    internal unsafe static void jmr(CTListGrid* grid, [MarshalAs(UnmanagedType.U1)] bool bVisible, int lCol)
    {
        int value = bVisible ? 1 : 0;
        if (0 == value)
        {
            gpd((CGridSelection*)((byte*)grid + 296), lCol);
        }
        gvq((CIndxCollection*)((byte*)grid + 368));
        gvq((CIndxCollection*)((byte*)grid + 384));
    }

    /// <summary>
    /// While offset 136 holds -1, each call that finds a list copies the int 360 bytes into it to
    /// offset 140. With no list, the value last stored at 140 is returned. jmu writes 140 directly
    /// and sets 136 to 0 or 1, which stops the copying.
    /// </summary>
    internal unsafe static int jmt(CTListGrid* grid)
    {
        CTListGrid* ptr = grid;
        if (-1 == *(int*)((byte*)ptr + 136))
        {
            TTList* ptr2 = fao(grid);
            if (ptr2 != null)
            {
                *(int*)((byte*)ptr + 140) = *(int*)((byte*)ptr2 + 360);
            }
        }
        return *(int*)((byte*)ptr + 140);
    }

    /// <summary>
    /// Bit 0 of lSelOpts selects offset 136: options 5 set it to 0 and options 4 set it to 1.
    /// Neither value is -1, so jmt stops reading from the list afterwards.
    /// </summary>
    internal unsafe static void jmu(CTListGrid* grid, int lSelOpts)
    {
        *(int*)((byte*)grid + 140) = lSelOpts;
        int result = lSelOpts & 1;
        if (0 == result)
        {
            *(int*)((byte*)grid + 136) = 1;
        }
        else
        {
            *(int*)((byte*)grid + 136) = 0;
        }
    }

    /// <summary>
    /// The int 4 bytes into the stream is passed as the first argument, and the unsigned value is
    /// reinterpreted bit for bit, so 0xFFFFFFFF arrives as -1.
    /// </summary>
    internal unsafe static void etw(TStream* stream, uint data)
    {
        etv(*(int*)((byte*)stream + 4), (int)(data));
    }

    /// <summary>
    /// Passes the int at offset 4 of the stream and the pointer to etu.
    /// </summary>
    internal unsafe static void ety(TStream* stream, short* rsData)
    {
        etu(*(int*)((byte*)stream + 4), rsData);
    }

    /// <summary>
    /// The short is widened with its sign, so -2 arrives as -2.
    /// </summary>
    internal unsafe static void etw(TStream* stream, short sData)
    {
        etv(*(int*)((byte*)stream + 4), sData);
    }

    /// <summary>
    /// Two lookups run: jmv for the item's values, then lmu for the attribute. The int 48 bytes
    /// into the found value is returned as a CValues pointer, and a null from either lookup gives
    /// null.
    /// </summary>
    internal unsafe static CValues* GetIValuesXXX(CTreeItem* pTreeItem, CAttribute* pAttr)
    {
        CValues* ptr = jmv(pTreeItem);
        CValues* result;
        if (ptr == null)
        {
            result = (CValues*)0;
        }
        else
        {
            CValue* ptr2 = lmu(ptr, pAttr);
            if (ptr2 != null)
            {
                result = (CValues*)(*(int*)((byte*)ptr2 + 48));
            }
            else
            {
                result = (CValues*)0;
            }
        }
        return result;
    }

    /// <summary>
    /// Uses the fixed attribute cog for the lookup.
    /// </summary>
    internal unsafe static CValues* GetTreeItemValues(CTreeItem* pTreeItem)
    {
        return GetIValuesXXX(pTreeItem, cog);
    }

    /// <summary>
    /// True only when the int 20 bytes into the view info is 3 or 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jmz(CViewInfo* viewInfo)
    {
        int result;
        int value = *(int*)((byte*)viewInfo + 20);
        if (4 != value && 3 != value)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// The sink pointer is reinterpreted at the same address, with no offset, and passed to jnk,
    /// which calls lkv on it; jnf and jnh do the same with flq.
    /// </summary>
    internal unsafe static void jnd(CTListGrid.XColDefsSink* sink)
    {
        CColDefsSink* ptr = (CColDefsSink*)((byte*)sink);
        jnk(ptr);
    }

    internal unsafe static void jnf(CTListGrid.XDefaultCellSink* sink)
    {
        CValuesSink* ptr = (CValuesSink*)((byte*)sink);
        flq(ptr);
    }

    internal unsafe static void jnh(CTListGrid.XDefaultColTitleCellSink* sink)
    {
        CValuesSink* ptr = (CValuesSink*)((byte*)sink);
        flq(ptr);
    }

    internal unsafe static void jnk(CColDefsSink* sink)
    {
        lkv((CUnknown*)(sink));
    }

    /// <summary>
    /// Calls itg on the holder at offset 160, itf with null on the holder at 284, and jnu. It then
    /// zeroes the ints at 400, 288 and 292, the fields that job, jog and joh read.
    /// </summary>
    internal unsafe static void jnr(CTListGrid* grid)
    {
        itg((CSinkHolder*)((byte*)grid + 160));
        CTListGrid* ptr = grid;
        CSinkHolder* ptr2 = (CSinkHolder*)((byte*)ptr + 284);
        itf(ptr2, null);
        jnu(grid);
        *(int*)((byte*)ptr + 400) = 0;
        *(int*)((byte*)ptr + 288) = 0;
        *(int*)((byte*)ptr + 292) = 0;
    }

    /// <summary>
    /// Reads the int 16 bytes into the column definitions object held at offset 60, or returns -1
    /// when that pointer is null.
    /// </summary>
    internal unsafe static int jnz(CTListGrid* grid)
    {
        CColDefs* ptr = (CColDefs*)*(int*)((byte*)grid + 60);
        int result;
        if (ptr != null)
        {
            result = *(int*)((byte*)ptr + 16);
        }
        else
        {
            result = -1;
        }
        return result;
    }

    /// <summary>
    /// Negative values and a null column definitions pointer are ignored; otherwise fnd receives
    /// the value and jmp runs after it.
    /// </summary>
    internal unsafe static void joa(CTListGrid* grid, int value)
    {
        CColDefs* ptr = (CColDefs*)*(int*)((byte*)grid + 60);
        bool result = ptr != null && value >= 0;
        if (result)
        {
            fnd(ptr, value);
            jmp(grid);
        }
    }

    /// <summary>
    /// Requires a non-zero int at offset 56 and, after jnu, a non-zero int at offset 400. A null
    /// item at offset 288 is accepted. A non-null item passes when it equals hlx at the address 4
    /// past the value from offset 400, or when egj is non-zero and meq for that value and item
    /// returns the item itself.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool job(CTListGrid* grid)
    {
        bool result;
        if (*(int*)((byte*)grid + 56) == 0)
        {
            result = false;
        }
        else
        {
            jnu(grid);
            CTreeItem* ptr = (CTreeItem*)*(int*)((byte*)grid + 288);
            uint ptr2 = (uint)*(int*)((byte*)grid + 400);
            if (0u == ptr2)
            {
                result = false;
            }
            else if (ptr == null)
            {
                result = true;
            }
            else
            {
                bool value = ptr == hlx(ptr2 + 4u);
                if (value)
                {
                    result = true;
                }
                else
                {
                    int result2 = egj(ptr);
                    if (0 == result2)
                    {
                        result = false;
                    }
                    else
                    {
                        uint ptr4 = ptr2;
                        CTLTreeItem* ptr5 = (CTLTreeItem*)ptr;
                        bool value2 = ptr == meq(ptr4, ptr5);
                        if (value2)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
        }
        return result;
    }


    /// <summary>
    /// Calls jnu before reading offset 400; zero there gives -1, otherwise the result is jqz with
    /// that value and the item at offset 288.
    /// </summary>
    internal unsafe static int jog(CTListGrid* grid)
    {
        jnu(grid);
        uint ptr = (uint)*(int*)((byte*)grid + 400);
        int result;
        if (0u != ptr)
        {
            CTreeItem* ptr2 = (CTreeItem*)*(int*)((byte*)grid + 288);
            result = jqz(ptr, ptr2);
        }
        else
        {
            result = -1;
        }
        return result;
    }


    /// <summary>
    /// Returns 1 when the item at offset 288 is null after jnu, and 0 otherwise.
    /// </summary>
    internal unsafe static int joh(CTListGrid* grid)
    {
        jnu(grid);
        int ifFalse = 0 == *(int*)((byte*)grid + 288) ? 1 : 0;
        return ifFalse;
    }

    /// <summary>
    /// Gets the column's attribute from joy and the row's values from joq, then asks lmo for the
    /// pair; a miss at either step gives null.
    /// </summary>
    internal unsafe static CValue* jos(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CAttribute* ptr = joy(grid, lColIndex);
        CValue* result;
        if (ptr != null)
        {
            CValues* ptr2 = joq(grid, lRowIndex);
            if (ptr2 != null)
            {
                result = lmo(ptr2, ptr);
            }
            else
            {
                result = (CValue*)0;
            }
        }
        else
        {
            result = (CValue*)0;
        }
        return result;
    }

    /// <summary>
    /// For attributes other than cog and cmv, the value comes from lmu on the row's values from
    /// jor.
    /// </summary>
    internal unsafe static CValue* jot(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CAttribute* ptr = joy(grid, lColIndex);
        CValue* result;
        if (ptr != null)
        {
            bool result2 = ptr != cog && ptr != cmv;
            if (result2)
            {
                CValues* ptr3 = jor(grid, lRowIndex);
                if (ptr3 != null)
                {
                    result = lmu(ptr3, ptr);
                }
                else
                {
                    result = (CValue*)0;
                }
            }
            else
            {
                // For cog or cmv, a new 72-byte value is built with lle from the variant 56 bytes
                // into the row's tree item; this object is allocated here and is not freed when
                // lle succeeds.
                CTreeItem* ptr2 = jol(grid, lRowIndex);
                if (ptr2 != null)
                {
                    CValue* ptr4 = (CValue*)@new(72u);
                    bool constructed = false;
                    try
                    {
                        if (ptr4 != null)
                        {
                            result = lle(ptr4, (CVariant*)((byte*)ptr2 + 56), ptr, 0, 0);
                        }
                        else
                        {
                            result = (CValue*)0;
                        }
                        // constructed is set only after lle returns, so the finally block frees
                        // the allocation when lle throws; a null allocation gives a null result.
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            delete((void*)ptr4);
                        }
                    }
                }
                else
                {
                    result = (CValue*)0;
                }
            }
        }
        else
        {
            result = (CValue*)0;
        }
        return result;
    }

    /// <summary>
    /// Calls lll on the cell's value, found as in jot's first branch; nothing happens when the
    /// attribute, the row values or the value is missing.
    /// </summary>
    internal unsafe static void jou(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CAttribute* ptr = joy(grid, lColIndex);
        if (ptr != null)
        {
            CValues* ptr2 = jor(grid, lRowIndex);
            if (ptr2 != null)
            {
                CValue* ptr3 = lmu(ptr2, ptr);
                if (ptr3 != null)
                {
                    lll(ptr3);
                }
            }
        }
    }


    /// <summary>
    /// Same lookup chain as jou, returning the int 48 bytes into the value as a cell definition
    /// pointer, or null at any miss.
    /// </summary>
    internal unsafe static CCellDef* jow(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CAttribute* ptr = joy(grid, lColIndex);
        CCellDef* result2;
        if (ptr != null)
        {
            CValues* ptr3 = jor(grid, lRowIndex);
            if (ptr3 != null)
            {
                CValue* ptr2 = lmu(ptr3, ptr);
                if (ptr2 != null)
                {
                    result2 = (CCellDef*)*(int*)((byte*)ptr2 + 48);
                }
                else
                {
                    result2 = (CCellDef*)0;
                }
            }
            else
            {
                result2 = (CCellDef*)0;
            }
        }
        else
        {
            result2 = (CCellDef*)0;
        }
        return result2;
    }

    /// <summary>
    /// The column definition comes from gev on the object at offset 60, and the attribute pointer
    /// is the int 52 bytes into that definition; no definition gives null.
    /// </summary>
    internal unsafe static CAttribute* joy(CTListGrid* grid, int lColIndex)
    {
        CColDefs* ptr = (CColDefs*)*(int*)((byte*)grid + 60);
        CColDef* ptr2 = (CColDef*)gev(ptr, lColIndex);
        CAttribute* result;
        if (ptr2 != null)
        {
            result = (CAttribute*)*(int*)((byte*)ptr2 + 52);
        }
        else
        {
            result = (CAttribute*)0;
        }
        return result;
    }

    /// <summary>
    /// Uses the values from jpa with the column's attribute in lmo; if either is missing, the
    /// result is null.
    /// </summary>
    internal unsafe static CValue* joz(CTListGrid* grid, int lColIndex)
    {
        CValues* ptr = jpa(grid);
        CAttribute* ptr2 = joy(grid, lColIndex);
        CValue* result;
        if (ptr != null && ptr2 != null)
        {
            result = lmo(ptr, ptr2);
        }
        else
        {
            result = (CValue*)0;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 when there is no list or no column definition. Otherwise it returns the kgb
    /// result, which is passed to fmf only when it is non-negative.
    /// </summary>
    internal unsafe static int jph(CTListGrid* grid, int lCol, int lFlags)
    {
        TTList* ptr = fao(grid);
        CColDef* ptr2 = (CColDef*)glf((CGrid*)(grid), lCol);
        int result2 = -1;
        if (ptr != null && ptr2 != null)
        {
            int result = kgb(ptr, grid, lCol, lFlags);
            result2 = result;
            if (0 <= result)
            {
                fmf(ptr2, result);
            }
        }
        return result2;
    }

    /// <summary>
    /// Casts the item and forwards it to hml.
    /// </summary>
    internal unsafe static void jpk(mg* item)
    {
        hml((kh*)item);
    }

    internal unsafe static int jpo(CTListGrid.XColDefsSink* sink)
    {
        return 0;
    }


    /// <summary>
    /// The sink lies 164 bytes into the grid, so subtracting 164 gives the grid for jog; jpu
    /// returns the same address as a CGrid pointer.
    /// </summary>
    internal unsafe static int jpt(CTListGrid.XColDefsSink* sink)
    {
        return jog((CTListGrid*)((byte*)sink - 164));
    }

    internal unsafe static CGrid* jpu(CTListGrid.XColDefsSink* sink)
    {
        return (CGrid*)((byte*)sink - 164);
    }

    internal unsafe static int jpy(CTListGrid.XDefaultCellSink* sink)
    {
        return 0;
    }

    internal unsafe static void jqa(CTListGrid.XDefaultCellSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    internal unsafe static int jqe(CTListGrid.XDefaultColTitleCellSink* sink)
    {
        return 0;
    }

    internal unsafe static void jqg(CTListGrid.XDefaultColTitleCellSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    /// <summary>
    /// Returns 0 when jqm for the column equals cof, and 1 otherwise.
    /// </summary>
    internal unsafe static int jqn(CBTGridCol* column)
    {
        int result;
        bool value = jqm(column) == cof;
        if (value)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Passes the string and character to jqu and returns the same pointer.
    /// </summary>
    internal unsafe static ATL.ba* jae(ATL.ba* str, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        jqu((ATL.bb*)str, ch);
        return str;
    }

    /// <summary>
    /// Calls ens with both pointers and returns target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static bp* emg(bp* target, bp* si)
    {
        ens((de*)target, (de*)si);
        return target;
    }

    /// <summary>
    /// True when the int 60 bytes into the list is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jqy(TTList* list)
    {
        bool result;
        bool value = 0 == *(int*)((byte*)list + 60);
        if (value)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// A null from jre is passed through, and a non-null item becomes null when ghv on it returns
    /// null.
    /// </summary>
    internal unsafe static CTreeItem* jrc(TTList* list, int nIndex)
    {
        CTreeItem* ptr = jre(list, nIndex);
        CTreeItem* result;
        if (ptr != null && ghv(ptr) == null)
        {
            result = (CTreeItem*)0;
        }
        else
        {
            result = ptr;
        }
        return result;
    }

    /// <summary>
    /// Each cache, at offsets 432 and 548, is updated only when the int 20 bytes into it (offsets
    /// 452 and 568) is non-zero. gqm gets one more than jrj or jrp returns, so an index of 4 sends
    /// 5.
    /// </summary>
    internal unsafe static void jrm(TTList* list, CTreeItem* item)
    {
        int result = *(int*)((byte*)list + 452);
        int result2 = *(int*)((byte*)list + 568);
        if (0 != result)
        {
            int result3 = jrj(list, item) + 1;
            gqm((CIndexToIfAssocCache*)((byte*)list + 432), result3);
        }
        bool matchAll = 0 != result2;
        if (matchAll)
        {
            int result4 = jrp(list, item) + 1;
            gqm((CIndexToIfAssocCache*)((byte*)list + 548), result4);
        }
    }

    /// <summary>
    /// Same two gates as jrm, but gqm receives 0 for each cache.
    /// </summary>
    internal unsafe static void jrn(TTList* list)
    {
        int result = *(int*)((byte*)list + 452);
        int result2 = *(int*)((byte*)list + 568);
        if (0 != result)
        {
            gqm((CIndexToIfAssocCache*)((byte*)list + 432), 0);
        }
        bool matchAll = 0 != result2;
        if (matchAll)
        {
            gqm((CIndexToIfAssocCache*)((byte*)list + 548), 0);
        }
    }
}
