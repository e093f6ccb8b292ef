/*
 * Three routines that work on a CpuContext of numbered registers and a byte-addressed ram. They
 * take arguments in r4 to r8, leave their result in r2, and finish through
 * RuntimeDispatcher.OnReturn with the address held in r31. sub_001380B8 and sub_00138180 read a
 * record passed in r4, check byte indices against a length word stored just before an array, and
 * return either a looked-up value or a fallback. sub_00138218 collects three values from calls on
 * the object in r5 and passes them, with stack buffers, through several routines. It then hands a
 * result to r4's target and returns that pointer.
 */
using static Castaway.Core.Ps2Memory;
using Castaway.Core;

namespace Castaway.Generated;
#pragma warning disable CA1508
public static partial class RecompiledFunctions
{
    public static unsafe void sub_001380B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports the entry as handled, the body is skipped entirely; each routine
        // here starts with this test.
        if (RuntimeDispatcher.CheckEntry(0x001380B8u, ctx, ram)) return;
        // The record pointer is kept in r5 because r4 is later reused as the jump-table index.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // Two loads: the word at record+8 points to a holder, and the holder's first word is an
        // array pointer.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2)));
        var not_a = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(5) + 24u));
        // A nonzero array pointer has its length read from the word 4 bytes before it; otherwise
        // r2 gets the r0 + r0 value used as the length.
        if (not_a) { var not_b = 1; ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu)); if (not_b != 0) goto L_00138100; }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L_00138100:
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
        // The index byte at record+24 must be below that length (signed compare); if not, the
        // routine returns the r0 + r0 value at once.
        if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 27u)); } else { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; }
        // The byte at record+27 minus one is the table index: a byte of 3 gives index 2, which
        // reads the entry at table offset 8.
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 5ul ? 1 : 0));
        var eq_a = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        // Table entries are 4 bytes from a base of 4915200 - 22336. A loaded entry matching none
        // of the five known addresses goes to JumpIndirect, which ends this routine.
        if (!eq_a) { ctx->SetS32(3, (int)ctx->GetU32(4) << 2); ctx->SetS32(2, ctx->GetS32(2) + -22336); ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3))); var switchVal = ctx->GetU32(4); switch (switchVal) {
            case 1278228: goto L_001380F4;
            case 1278256: goto L_00138128;
            case 1278272: goto L_00138148;
            case 1278288: goto L_00138158;
            case 1278304: goto L_00138174;
            default: RuntimeDispatcher.JumpIndirect(switchVal, ctx, ram); return;
        }
        // Each case reads the object at record+16, takes its flag word at +12, and masks one bit
        // (2, 4, 8, 16, or 32 in the last case).
        L_001380F4:
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetU64(2, ctx->GetU64(2) & 2ul);
        L_00138104:
            var not_c = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!not_c) goto L_00138178;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        L_00138128:
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12u));
            var not_d = 1;
            ctx->SetU64(2, ctx->GetU64(2) & 4ul);
            if (not_d != 0) goto L_00138104;
        L_00138148:
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12u));
            var not_e = 1;
            ctx->SetU64(2, ctx->GetU64(2) & 8ul);
            if (not_e != 0) goto L_00138104;
        L_00138158:
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12u));
            var not_f = 1;
            ctx->SetU64(2, ctx->GetU64(2) & 16ul);
            if (not_f != 0) goto L_00138104;
        L_00138174:
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12u));
            ctx->SetU64(3, ctx->GetU64(3) & 32ul);
            var not_g = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (not_g) goto L_00138178;
        } // end if (!eq_a)
        // Reached for out-of-range indices and a clear bit 32; it overwrites the table base still
        // held in r2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L_00138178:
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // end sub_001380B8
    public static unsafe void sub_00138180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00138180u, ctx, ram)) return;
        // r5 holds the record pointer while r2 to r4 are reused.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // The outer array pointer is read at word(record+12)+8, and its length sits 4 bytes before
        // it.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 8u));
        var not_a = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(5) + 25u));
        if (not_a) { var not_b = 1; ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu)); if (not_b != 0) goto L_001381B8; }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L_001381B8:
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, 4915200); }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 12u));
            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(5) + 25u));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // r8 and r7 keep the container pointer and outer index for the final lookup, because
            // r2 and r3 are overwritten meanwhile.
            ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetZ32(6, (uint)Read8(ctx, ram, ctx->GetU32(5) + 27u));
            // Outer entries are 8 bytes with an inner array pointer at +4: index 3 selects offset
            // 24 and reads the word at 28.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4u));
            var not_c = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (not_c) { ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)); }
            // The inner index byte at record+27 is checked against the inner length the same way.
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
            // Both lookups are redone from r8, r7 and r5. With indices 2 and 1, the result is the
            // first word at inner array + 8 of outer entry + 16.
            if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, 4915200); } else { ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 8u)); ctx->SetS32(4, (int)ctx->GetU32(7) << 3); ctx->SetS32(5, (int)ctx->GetU32(5) << 3); ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4u)); ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5)); ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3))); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; }
        }
        // Both failure paths end here with r2 = 4915200 - 28976.
        ctx->SetS32(2, ctx->GetS32(2) + -28976);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // end sub_00138180
    public static unsafe void sub_00138218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00138218u, ctx, ram)) return;
        // A 368-byte frame holds r16 to r20 as 128-bit saves at +288 to +352 and r31 at +272, all
        // restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -368);
        Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(17));
        // r16 keeps the object from r5 and r20 the pointer from r4, since both argument registers
        // are reused for calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(20));
        ctx->SetS32(17, 4915200);
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        ctx->SetU64(31, 1278540ul);
        ctx->SetS32(17, ctx->GetS32(17) + -22312);
        // The result of this first call is kept in r19 for the later call to sub_003D6990.
        sub_00137498(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // The word at object+32 points to a table of slots: a signed halfword offset is added to
        // the object to form r4, and the following word is the call target.
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 272u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 276u));
        uint ta = ctx->GetU32(2);
        ctx->SetU64(31, 1278564ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ta, ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 288u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 292u));
        uint tb = ctx->GetU32(2);
        ctx->SetU64(31, 1278588ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tb, ctx, ram);
        // The stack buffer at sp, the address in r17, and the three call results go in as r4 to
        // r8.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1278612ul);
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        ctx->SetU64(31, 1278620ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 32u));
        // r17 becomes sp plus the value returned by sub_0047CA6C and is the buffer address for the
        // optional second call.
        ctx->SetS32(17, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 280u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 284u));
        uint tc = ctx->GetU32(2);
        ctx->SetU64(31, 1278644ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tc, ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // The third slot's result is a pointer; if its first byte is zero, the second sub_003D6990
        // call is skipped.
        ctx->SetS32(2, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(6)));
        var not_a = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, 4915200);
        if (!not_a) goto L_00138330;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1278672ul);
        ctx->SetS32(5, ctx->GetS32(5) + -22296);
        sub_003D6990(ctx, ram);
    L_00138330:
        ctx->SetU64(31, 1278680ul);
        // The 256-byte area at sp+256 is set up first, then passed with sp and another fixed
        // address to sub_003D1FB8.
        ctx->SetS32(4, ctx->GetS32(29) + 256);
        sub_003DE498(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 256);
        ctx->SetS32(5, 4915200);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -27712);
        ctx->SetU64(31, 1278704ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003D1FB8(ctx, ram);
        ctx->SetU64(31, 1278712ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00141AF0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1278724ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // The value from sub_00141AF0 is passed with the saved r20 pointer to sub_003DE540.
        sub_003DE540(ctx, ram);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetU64(31, 1278736ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The word at sp+256 is passed back with its area, after the area is no longer used.
        sub_003DE4A8(ctx, ram);
        // The routine returns the pointer it was given in r4.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 368);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // end sub_00138218
} // end RecompiledFunctions
#pragma warning restore CA1508
