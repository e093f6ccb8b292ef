/*
 * Lifted guest routines that work through fixed offsets on structures passed in a0; each is
 * entered through RuntimeDispatcher.CheckEntry, which skips the whole body when it returns true,
 * and leaves through OnReturn with the restored ra (register 31). Four of them (sub_002FBA70,
 * sub_002FBAE8, sub_002FBD38, sub_002FBDB0) run one indirect-call sequence: they read a 12-byte
 * descriptor, take a call target either straight from it or from an 8-byte table entry, offset a
 * base pointer into a0 and hand control to RuntimeDispatcher.CallIndirect. These four differ only
 * in which registers hold the descriptor, and so in which caller arguments pass through. The
 * others share word fields at offsets 160 to 176 of one object: sub_002FBB68 sets them according
 * to which of four sub_0047C808 calls returns zero, and sub_002FBB60 reads +172. sub_002FBC88 and
 * sub_002FBCE0 use +176 as a guard that sub_002FBB68 clears, while sub_002FBC20 prepares and
 * returns a pointer obtained from sub_00344028.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// C# static methods produced by the recompiler pipeline.
/// One method per MIPS function the recompiler could lift, each with the
/// (CpuContext*, byte*) → void signature.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_002FBA70 — 0x2fba70..0x2fbae8.
    /// </summary>
    public static unsafe void sub_002FBA70(CpuContext* ctx, byte* ram)
    {
        // sub_002FBA70
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBA70u, ctx, ram)) { return; }
        // Opens a 32-byte frame: ra is saved at sp+16 and sp+0..7 is scratch for the table entry
        // copied below; both are released before the return.
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-32));
        // The descriptor pointer moves from a0 into a1 because a0 is reused as scratch and finally
        // becomes the callee's first argument.
        ctx->SetU64((int)5, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetU64((int)31));
        // a2 = signed halfword at descriptor+2; its sign chooses the path, so zero or positive
        // selects a table entry and negative (e.g. 0xFFFF read as -1) selects a direct target.
        ctx->SetS32((int)6, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)5) + 2u))));
        // a3 = word at descriptor+8, the base that the callee's a0 is offset from on both paths.
        ctx->SetS32((int)7, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)5) + 8u))));
        if (!(ctx->GetS64((int)6) < 0))
        {
            // Table path: v0 becomes base + signed halfword at descriptor+4, the address of the
            // word holding the table pointer.
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)5) + 4u))));
            /* sll: value * 8 = value << 3 */
            ctx->SetS32((int)3, ((int)(ctx->GetU32((int)6) << (int)3)));
            ctx->SetS32((int)2, (ctx->GetS32((int)7) + ctx->GetS32((int)2)));
            ctx->SetS32((int)4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)2)))));
            // v1 = index*8 + table pointer; the entry used starts 8 bytes below that, so index 1
            // selects the first entry and index 2 gives table+16 here and table+8 below.
            ctx->SetS32((int)3, (ctx->GetS32((int)3) + ctx->GetS32((int)4)));
            // The left/right pair loads the eight bytes from v1-8 to v1-1 into v0 with no 8-byte
            // alignment required; for index 2 that is table+8..table+15.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967295u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967288u));
            // The entry is stored to sp+0..7 with the matching unaligned pair so its parts can be
            // read back with plain loads: the word at sp+4 is the call target and the signed
            // halfword at sp+0 an extra offset.
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)29) + 7u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32((int)29)));
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)29) + 4u))));
        }
        else
        {
            // Direct path: the target is the full word at descriptor+4, the same bytes whose low
            // halfword the table path reads as an offset.
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)5) + 4u))));
        }
        // a0 = signed halfword at descriptor+0, an offset added on both paths.
        ctx->SetS32((int)4, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)5)))));
        // a2 is not written between the two tests, so this one takes the same side as the first.
        if (!(ctx->GetS64((int)6) < 0))
        {
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)29)))));
            // Adds the entry's halfword to the descriptor offset; e.g. entry -4 and descriptor 12
            // give 8.
            ctx->SetS32((int)2, (ctx->GetS32((int)2) + ctx->GetS32((int)4)));
        }
        else
        {
            // Direct path uses the descriptor offset alone.
            ctx->SetU64((int)2, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        }
        uint target = (uint)ctx->GetU32((int)3);
        // ra is set to 0x2FBAD8, an address inside this routine just past the call, so a
        // guest-level return from the callee comes back here.
        ctx->SetU64((int)31, 3128024ul);
        // Callee's a0 = base + combined offset; e.g. base 0x1000 with offset 8 gives 0x1008.
        ctx->SetS32((int)4, (ctx->GetS32((int)7) + ctx->GetS32((int)2)));
        // v0 and v1 are not touched after the call, so the callee's result reaches this routine's
        // caller unchanged.
        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // ra is reloaded from sp+16 because it was overwritten for the call.
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29) + 16u)));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }

    /// <summary>
    /// sub_002FBAE8 — 0x2fbae8..0x2fbb60.
    /// </summary>
    public static unsafe void sub_002FBAE8(CpuContext* ctx, byte* ram)
    {
        // sub_002FBAE8
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBAE8u, ctx, ram)) { return; }
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-32));
        // Same sequence as sub_002FBA70 shifted one register up: descriptor in a2, index in a3,
        // base in t0, leaving the caller's a1 untouched so it reaches the callee as the second
        // argument.
        ctx->SetU64((int)6, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetU64((int)31));
        ctx->SetS32((int)7, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)6) + 2u))));
        ctx->SetS32((int)8, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)6) + 8u))));
        // A negative index takes the direct target at descriptor+4; otherwise the 8-byte table
        // entry is used.
        if (!(ctx->GetS64((int)7) < 0))
        {
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)6) + 4u))));
            /* sll: value * 8 = value << 3 */
            ctx->SetS32((int)3, ((int)(ctx->GetU32((int)7) << (int)3)));
            ctx->SetS32((int)2, (ctx->GetS32((int)8) + ctx->GetS32((int)2)));
            ctx->SetS32((int)4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)2)))));
            ctx->SetS32((int)3, (ctx->GetS32((int)3) + ctx->GetS32((int)4)));
            // Same unaligned load of the entry at table+index*8-8, the table pointer having been
            // read at base + halfword at descriptor+4.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967295u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967288u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)29) + 7u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32((int)29)));
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)29) + 4u))));
        }
        else
        {
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)6) + 4u))));
        }
        ctx->SetS32((int)4, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)6)))));
        if (!(ctx->GetS64((int)7) < 0))
        {
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)29)))));
            ctx->SetS32((int)2, (ctx->GetS32((int)2) + ctx->GetS32((int)4)));
        }
        else
        {
            ctx->SetU64((int)2, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        }
        uint target = (uint)ctx->GetU32((int)3);
        // Return point 0x2FBB50 lies just past the call inside this routine.
        ctx->SetU64((int)31, 3128144ul);
        // a0 = t0 base + combined offset while a1 still holds the caller's value.
        ctx->SetS32((int)4, (ctx->GetS32((int)8) + ctx->GetS32((int)2)));
        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29) + 16u)));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }

    /// <summary>
    /// sub_002FBB60 — 0x2fbb60..0x2fbb68.
    /// </summary>
    public static unsafe void sub_002FBB60(CpuContext* ctx, byte* ram)
    {
        // sub_002FBB60
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBB60u, ctx, ram)) { return; }
        // Leaf routine with no frame: returns in v0 the word at a0+172, which sub_002FBB68 sets to
        // 1 when its fourth comparison returns zero.
        ctx->SetS32((int)2, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)4) + 172u))));
        uint returnAddress = (uint)ctx->GetU32((int)31);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(returnAddress));
    }

    /// <summary>
    /// sub_002FBB68 — 0x2fbb68..0x2fbc20.
    /// </summary>
    public static unsafe void sub_002FBB68(CpuContext* ctx, byte* ram)
    {
        // sub_002FBB68
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBB68u, ctx, ram)) { return; }
        // 48-byte frame: full 128-bit s0 and s1 at sp+32 and sp+16, ra at sp+0; s0 and s1 are
        // overwritten below and restored from these slots.
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-48));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32((int)29) + 32u), ctx->GetVec((int)16));
        // s0 keeps the object whose words at 160..176 get written; s1 keeps a1 because a1 is not
        // preserved across calls under the MIPS calling convention and each comparison needs it
        // again.
        ctx->SetU64((int)16, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetVec((int)17));
        ctx->SetU64((int)17, (ctx->GetU64((int)5) + ctx->GetU64((int)0)));
        ctx->SetS32((int)4, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29)), ctx->GetU64((int)31));
        ctx->SetU64((int)31, 3128204ul);
        // a0 = 0x4D0000 + 24552 = 0x4D5FE8; the low part is below 0x8000, so sign extension leaves
        // the upper half alone. This first call still has the original a1.
        ctx->SetS32((int)4, (ctx->GetS32((int)4) + (int)(24552)));  /* addiu rt, imm: sign-extended */
        sub_0047C808(ctx, ram);
        // A zero result selects a branch; the four tests run in fixed order, the first zero wins
        // and the rest are skipped.
        if (ctx->GetU64((int)2) == ctx->GetU64((int)0))
        {
            // First match: +160 = 1, with +176 and +168 cleared.
            ctx->SetS32((int)2, (int)(1u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 176u), ctx->GetU32((int)0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 160u), ctx->GetU32((int)2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 168u), ctx->GetU32((int)0));
        }
        else
        {
            ctx->SetS32((int)4, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
            ctx->SetU64((int)5, (ctx->GetU64((int)17) + ctx->GetU64((int)0)));
            ctx->SetU64((int)31, 3128244ul);
            // Second candidate 0x4D5FF8 (0x4D0000 + 24568), compared with the saved argument from
            // s1.
            ctx->SetS32((int)4, (ctx->GetS32((int)4) + (int)(24568)));  /* addiu rt, imm: sign-extended */
            sub_0047C808(ctx, ram);
            if (ctx->GetU64((int)2) == ctx->GetU64((int)0))
            {
                // Second match: +164 = 1, +176 and +168 cleared; these first two branches are the
                // only writes here that clear +176, which lets sub_002FBC88 and sub_002FBCE0 run
                // their bodies again.
                ctx->SetS32((int)2, (int)(1u));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 176u), ctx->GetU32((int)0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 164u), ctx->GetU32((int)2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 168u), ctx->GetU32((int)0));
            }
            else
            {
                ctx->SetS32((int)4, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
                ctx->SetU64((int)5, (ctx->GetU64((int)17) + ctx->GetU64((int)0)));
                ctx->SetU64((int)31, 3128284ul);
                // Third candidate 0x4D6020 (0x4D0000 + 24608); a match only sets +168 = 1 and
                // leaves +160, +164 and +176 as they were.
                ctx->SetS32((int)4, (ctx->GetS32((int)4) + (int)(24608)));  /* addiu rt, imm: sign-extended */
                sub_0047C808(ctx, ram);
                if (ctx->GetU64((int)2) == ctx->GetU64((int)0))
                {
                    ctx->SetS32((int)2, (int)(1u));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 168u), ctx->GetU32((int)2));
                }
                else
                {
                    ctx->SetS32((int)4, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
                    ctx->SetU64((int)5, (ctx->GetU64((int)17) + ctx->GetU64((int)0)));
                    ctx->SetU64((int)31, 3128316ul);
                    // Fourth candidate 0x4D6010 (0x4D0000 + 24592); a match sets +172 = 1. When
                    // none of the four returns zero, no field is written.
                    ctx->SetS32((int)4, (ctx->GetS32((int)4) + (int)(24592)));  /* addiu rt, imm: sign-extended */
                    sub_0047C808(ctx, ram);
                    if (ctx->GetU64((int)2) == ctx->GetU64((int)0))
                    {
                        ctx->SetS32((int)2, (int)(1u));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 172u), ctx->GetU32((int)2));
                    }
                }
            }
        }
        ctx->SetVec((int)16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 32u)));  /* lq store-reload refresh */
        ctx->SetVec((int)17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 16u)));  /* lq store-reload refresh */
        // v0 at return is 1 after any match, or the nonzero result of the fourth call when nothing
        // matched.
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29))));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }

    /// <summary>
    /// sub_002FBC20 — 0x2fbc20..0x2fbc88.
    /// </summary>
    public static unsafe void sub_002FBC20(CpuContext* ctx, byte* ram)
    {
        // sub_002FBC20
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBC20u, ctx, ram)) { return; }
        // Frame layout matches sub_002FBB68: s0 at sp+32, s1 at sp+16, ra at sp+0.
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-48));
        // 32 is the only argument passed to sub_00344028.
        ctx->SetS32((int)4, (int)(32u));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32((int)29) + 32u), ctx->GetVec((int)16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetVec((int)17));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29)), ctx->GetU64((int)31));
        ctx->SetU64((int)31, 3128380ul);
        // s0 keeps the incoming a1 for the comparison after the call.
        ctx->SetU64((int)16, (ctx->GetU64((int)5) + ctx->GetU64((int)0)));
        sub_00344028(ctx, ram);
        // s1 keeps the pointer sub_00344028 returned in v0; it is also what this routine returns.
        ctx->SetU64((int)17, (ctx->GetU64((int)2) + ctx->GetU64((int)0)));
        ctx->SetS32((int)4, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
        // Stores a zero byte at that pointer before it is passed on.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (ctx->GetU32((int)17)), ((byte)ctx->GetU32((int)0)));
        // a0 = 0x4D5FD8 (0x4D0000 + 24536), compared with the saved a1.
        ctx->SetS32((int)4, (ctx->GetS32((int)4) + (int)(24536)));  /* addiu rt, imm: sign-extended */
        ctx->SetU64((int)31, 3128404ul);
        ctx->SetU64((int)5, (ctx->GetU64((int)16) + ctx->GetU64((int)0)));
        sub_0047C808(ctx, ram);
        bool matched = ctx->GetU64((int)2) == ctx->GetU64((int)0);
        // The upper half is loaded on both paths, so on the no-match path a1 still holds 0x4D0000
        // when sub_0047CA6C is called; only the matched path completes it to 0x4D4990.
        ctx->SetS32((int)5, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
        if (matched)
        {
            ctx->SetU64((int)4, (ctx->GetU64((int)17) + ctx->GetU64((int)0)));
            ctx->SetU64((int)31, 3128424ul);
            ctx->SetS32((int)5, (ctx->GetS32((int)5) + (int)(18832)));  /* addiu rt, imm: sign-extended */
            // On a zero result sub_0047C954 gets the new pointer in a0 and 0x4D4990 in a1.
            sub_0047C954(ctx, ram);
        }
        ctx->SetU64((int)31, 3128432ul);
        ctx->SetU64((int)4, (ctx->GetU64((int)17) + ctx->GetU64((int)0)));
        // sub_0047CA6C runs on both paths with the pointer in a0.
        sub_0047CA6C(ctx, ram);
        // v0 is set back to s1, so the caller gets the pointer rather than sub_0047CA6C's result.
        ctx->SetU64((int)2, (ctx->GetU64((int)17) + ctx->GetU64((int)0)));
        ctx->SetVec((int)16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 32u)));  /* lq store-reload refresh */
        ctx->SetVec((int)17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 16u)));  /* lq store-reload refresh */
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29))));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }

    /// <summary>
    /// sub_002FBC88.
    /// </summary>
    public static unsafe void sub_002FBC88(CpuContext* ctx, byte* ram)
    {
        // sub_002FBC88
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBC88u, ctx, ram)) { return; }
        // 32-byte frame: 128-bit s0 at sp+16 and ra at sp+0.
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-32));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetVec((int)16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29)), ctx->GetU64((int)31));
        ctx->SetU64((int)16, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        // Guard word at object+176: nonzero means the body already ran, so only s0 is restored and
        // nothing is written.
        ctx->SetS32((int)2, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)16) + 176u))));
        if (ctx->GetU64((int)2) != ctx->GetU64((int)0))
        {
            ctx->SetVec((int)16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 16u)));  /* lq store-reload refresh */
        }
        else
        {
            ctx->SetS32((int)2, (int)(5308416u));  /* lui(5308416) → 0x510000 */
            ctx->SetS32((int)5, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
            // a0 = word at fixed guest address 0x514E9C (0x510000 + 20124), reloaded on every
            // call.
            ctx->SetS32((int)4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)2) + 20124u))));
            // a1 = 0x4D6038; a2, a3 and t0 are zeroed as the remaining arguments.
            ctx->SetS32((int)5, (ctx->GetS32((int)5) + (int)(24632)));  /* addiu rt, imm: sign-extended */
            ctx->SetU64((int)6, (ctx->GetU64((int)0) + ctx->GetU64((int)0)));
            ctx->SetU64((int)7, (ctx->GetU64((int)0) + ctx->GetU64((int)0)));
            ctx->SetU64((int)31, 3128516ul);
            ctx->SetU64((int)8, (ctx->GetU64((int)0) + ctx->GetU64((int)0)));
            sub_00306610(ctx, ram);
            // After the call +160 is cleared and +176 set to 1, so later calls with the same
            // object skip the body until sub_002FBB68 clears +176 again.
            ctx->SetS32((int)2, (int)(1u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 160u), ctx->GetU32((int)0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 176u), ctx->GetU32((int)2));
            ctx->SetVec((int)16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 16u)));  /* lq store-reload refresh */
        }
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29))));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }

    /// <summary>
    /// sub_002FBCE0 — 0x2fbce0..0x2fbd38.
    /// </summary>
    public static unsafe void sub_002FBCE0(CpuContext* ctx, byte* ram)
    {
        // sub_002FBCE0
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBCE0u, ctx, ram)) { return; }
        // Same shape as sub_002FBC88, but with a1 = 0x4D6048 and field +164 cleared instead of
        // +160.
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-32));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetVec((int)16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29)), ctx->GetU64((int)31));
        ctx->SetU64((int)16, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        // Shares the +176 guard with sub_002FBC88, so whichever of the two runs first sets it and
        // the other then skips its body.
        ctx->SetS32((int)2, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)16) + 176u))));
        if (ctx->GetU64((int)2) != ctx->GetU64((int)0))
        {
            ctx->SetVec((int)16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 16u)));  /* lq store-reload refresh */
        }
        else
        {
            ctx->SetS32((int)2, (int)(5308416u));  /* lui(5308416) → 0x510000 */
            ctx->SetS32((int)5, (int)(5046272u));  /* lui(5046272) → 0x4D0000 */
            ctx->SetS32((int)4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)2) + 20124u))));
            ctx->SetS32((int)5, (ctx->GetS32((int)5) + (int)(24648)));  /* addiu rt, imm: sign-extended */
            ctx->SetU64((int)6, (ctx->GetU64((int)0) + ctx->GetU64((int)0)));
            ctx->SetU64((int)7, (ctx->GetU64((int)0) + ctx->GetU64((int)0)));
            ctx->SetU64((int)31, 3128604ul);
            ctx->SetU64((int)8, (ctx->GetU64((int)0) + ctx->GetU64((int)0)));
            sub_00306610(ctx, ram);
            ctx->SetS32((int)2, (int)(1u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 164u), ctx->GetU32((int)0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32((int)16) + 176u), ctx->GetU32((int)2));
            ctx->SetVec((int)16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32((int)29) + 16u)));  /* lq store-reload refresh */
        }
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29))));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }

    /// <summary>
    /// sub_002FBD38 — 0x2fbd38..0x2fbdb0.
    /// </summary>
    public static unsafe void sub_002FBD38(CpuContext* ctx, byte* ram)
    {
        // sub_002FBD38
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBD38u, ctx, ram)) { return; }
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-32));
        // Identical to sub_002FBAE8 apart from its return point: descriptor in a2, index in a3,
        // base in t0, caller's a1 passed through.
        ctx->SetU64((int)6, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetU64((int)31));
        ctx->SetS32((int)7, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)6) + 2u))));
        ctx->SetS32((int)8, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)6) + 8u))));
        // Negative index takes the direct target at descriptor+4; zero or positive takes the table
        // entry.
        if (!(ctx->GetS64((int)7) < 0))
        {
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)6) + 4u))));
            /* sll: value * 8 = value << 3 */
            ctx->SetS32((int)3, ((int)(ctx->GetU32((int)7) << (int)3)));
            ctx->SetS32((int)2, (ctx->GetS32((int)8) + ctx->GetS32((int)2)));
            ctx->SetS32((int)4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)2)))));
            ctx->SetS32((int)3, (ctx->GetS32((int)3) + ctx->GetS32((int)4)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967295u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967288u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)29) + 7u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32((int)29)));
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)29) + 4u))));
        }
        else
        {
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)6) + 4u))));
        }
        ctx->SetS32((int)4, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)6)))));
        if (!(ctx->GetS64((int)7) < 0))
        {
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)29)))));
            ctx->SetS32((int)2, (ctx->GetS32((int)2) + ctx->GetS32((int)4)));
        }
        else
        {
            ctx->SetU64((int)2, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        }
        uint target = (uint)ctx->GetU32((int)3);
        // Return point 0x2FBDA0 lies just past the call inside this routine.
        ctx->SetU64((int)31, 3128736ul);
        ctx->SetS32((int)4, (ctx->GetS32((int)8) + ctx->GetS32((int)2)));
        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29) + 16u)));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }

    /// <summary>
    /// sub_002FBDB0.
    /// </summary>
    public static unsafe void sub_002FBDB0(CpuContext* ctx, byte* ram)
    {
        // sub_002FBDB0
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2FBDB0u, ctx, ram)) { return; }
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)-32));
        // Variant with descriptor in a3, index in t0 and base in t1, so both a1 and a2 from the
        // caller reach the callee unchanged.
        ctx->SetU64((int)7, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32((int)29) + 16u), ctx->GetU64((int)31));
        ctx->SetS32((int)8, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)7) + 2u))));
        ctx->SetS32((int)9, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)7) + 8u))));
        // As in the other variants, a negative index halfword takes the direct target at
        // descriptor+4.
        if (!(ctx->GetS64((int)8) < 0))
        {
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)7) + 4u))));
            /* sll: value * 8 = value << 3 */
            ctx->SetS32((int)3, ((int)(ctx->GetU32((int)8) << (int)3)));
            ctx->SetS32((int)2, (ctx->GetS32((int)9) + ctx->GetS32((int)2)));
            ctx->SetS32((int)4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)2)))));
            ctx->SetS32((int)3, (ctx->GetS32((int)3) + ctx->GetS32((int)4)));
            // Unaligned load of the entry at table+index*8-8 into v0, copied to sp+0..7 below.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967295u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32((int)3) + 4294967288u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32((int)29) + 7u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32((int)29)));
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)29) + 4u))));
        }
        else
        {
            ctx->SetS32((int)3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32((int)7) + 4u))));
        }
        ctx->SetS32((int)4, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)7)))));
        if (!(ctx->GetS64((int)8) < 0))
        {
            ctx->SetS32((int)2, ((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (ctx->GetU32((int)29)))));
            ctx->SetS32((int)2, (ctx->GetS32((int)2) + ctx->GetS32((int)4)));
        }
        else
        {
            ctx->SetU64((int)2, (ctx->GetU64((int)4) + ctx->GetU64((int)0)));
        }
        uint target = (uint)ctx->GetU32((int)3);
        // Return point 0x2FBE18 lies just past the call inside this routine.
        ctx->SetU64((int)31, 3128856ul);
        // a0 = t1 base + combined offset.
        ctx->SetS32((int)4, (ctx->GetS32((int)9) + ctx->GetS32((int)2)));
        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64((int)31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32((int)29) + 16u)));
        ctx->SetS32((int)29, (ctx->GetS32((int)29) + (int)32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)(uint)ctx->GetU32((int)31));
    }
}
