/*
 * Reacts when a signed 16-bit value reached through the object in register 4 differs from the copy
 * cached at object offset 1292, and does nothing further when they match. The value is fetched
 * through sub_00215868. On a change the routine caches the new value and gets a record from
 * sub_00334530. Through a series of helper calls it brings the block at offset 1344 in line with
 * that record, copying fields 12, 16 and 20 where they differ. It ends with a call through a
 * target and offset taken from the table the object's first word points to. Registers 16 to 18 and
 * 31 live in a 64-byte stack frame and are restored on both paths.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00334A48(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns before touching the stack or any
        // register.
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(3361352u, ctx, ram)) return;

        // --- sub_00334A48 ---
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 0 serves as a zero operand throughout, so this sets argument register 5 to
        // zero, and each later "x + register 0" line is a plain copy.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // The old register 16 was already stored to the frame, so reusing it to hold the object
        // pointer for the whole routine is undone in the epilogue.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The argument is the word at object offset 912 plus 132; the call returns in register 2 a
        // pointer to the halfword read next.
        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912u));
        // Register 31 is set before each call; its entry value was saved in the frame and is
        // reloaded before OnReturn.
        ctx->SetU64(31, (ulong)3361392u);
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_00215868(ctx, ram);
        ctx->SetS32(17, (short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1292u));
        // The comparison is taken before register 2 is reused, because the next line overwrites it
        // with a base constant that the changed-value path needs.
        bool same = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetS32(2, 4849664);
        if (!same)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 4294946272 wraps to -21024 in 32-bit addition, so this word is read 21024 bytes
            // below the constant held in register 2.
            ctx->SetS32(6, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946272u));
            ctx->SetU64(31, (ulong)3361424u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00334530(ctx, ram);
            // The new halfword is cached only after sub_00334530 has run, so at the time of that
            // call offset 1292 still holds the previous value.
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1292u, ctx->GetU32(17));
            // Register 18 keeps the record pointer returned by sub_00334530; it may be zero, which
            // the later checks test.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1472u, ctx->GetU32(0));
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1344u));
            ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // If the record's first word equals the word at offset 1344, nothing is stored.
            // Otherwise the word is written to 1344 even when it is zero, and sub_00331CD8 runs
            // only when it is nonzero.
            if (ctx->GetU64(2) == ctx->GetU64(5))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                {
                    var cond = ctx->GetU64(5) == ctx->GetU64(0);
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1344u, ctx->GetU32(5));
                    if (!cond)
                    {
                        ctx->SetU64(31, (ulong)3361468u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00331CD8(ctx, ram);
                    }
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetU64(31, (ulong)3361480u);
            // Register 17 now points at the block at offset 1344 instead of holding the halfword,
            // so its offsets 12, 16 and 20 below address object fields 1356, 1360 and 1364.
            ctx->SetS32(17, ctx->GetS32(16) + 1344);
            sub_00331628(ctx, ram);
            ctx->SetU64(31, (ulong)3361488u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00331848(ctx, ram);
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1408u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Both the pointer at offset 1408 and the record must be nonzero before field 20 is
            // compared.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                bool equal = ctx->GetU64(2) == ctx->GetU64(3);
                // This is computed before the branch. The unsigned less-than-1 test that follows
                // gives 1 only when the record's field 20 is 1 (1 xor 1 = 0, which is below 1).
                // Any other value gives 0; for example 0 xor 1 = 1, which is not below 1.
                ctx->SetU64(2, ctx->GetU64(3) ^ 1u);
                if (!equal)
                {
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)1 ? 1 : 0));
                    ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1408u));
                    // The flag goes to offset 140 of the object at offset 1408, which is re-read
                    // here because register 2 now holds the flag.
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 140u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            ctx->SetU64(31, (ulong)3361552u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00331488(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)3361568u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00331F90(ctx, ram);
            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            // Field 16 is copied only when it differs and the record's value is nonzero. In that
            // case field 12 is copied too, and sub_0034C598 receives the object, field 12 and
            // field 16.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
                    ctx->SetS32(6, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    ctx->SetU64(31, (ulong)3361620u);
                    ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    sub_0034C598(ctx, ram);
                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // Every path reloads the object's first word. In the table it points to, offset 96
            // holds a signed halfword added to the object pointer and offset 100 holds the call
            // target.
            ctx->SetS32(4, (short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
            uint tgt = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)3361640u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            global::Castaway.Core.RuntimeDispatcher.CallIndirect(tgt, ctx, ram);
        }
        // Restores in reverse order of the saves and releases the 64-byte frame; the
        // unchanged-value path jumps straight here.
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
