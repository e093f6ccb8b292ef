/*
 * Empties the list of 4-byte entries that the object in a0 keeps at offsets 36 and 40, then walks
 * a second object found at a1+188. That object's function table, the word at its address, is used
 * in three slots. Each slot pairs a signed halfword, added to the object pointer to form a0, with
 * a function address. Slot 88/92 gives a count, slot 96/100 gives an item for index i, and slot
 * 64/68 gives a second value computed from that item. For each index whose second value is
 * positive as a 16-bit number, the two halfwords are written to the stack and passed with the
 * object to sub_0024F470.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FBC40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001FBC40u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80)); // addiu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(18)); // sq
        // s2 holds the object. t2 (GPR 10) is its address +36, so t2 and t2+4 are the list start
        // and end.
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // addu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(17)); // sq
        ctx->SetS32(10, unchecked(ctx->GetS32(18) + 36)); // addiu
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 36)))); // lw
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(10) + 4)))); // lw
        ctx->SetU64(8, unchecked(ctx->GetU64(7) + ctx->GetU64(0))); // addu
        // a2 = start and a3 = end. t0 copies end, and t1 = end − start in bytes.
        ctx->SetU64(2, unchecked((ctx->GetU64(6) < ctx->GetU64(7)) ? 1UL : 0UL)); // sltu
        bool atEnd = ctx->GetU64(2) == ctx->GetU64(0); // bnel
        ctx->SetS32(9, unchecked(ctx->GetS32(8) - ctx->GetS32(6))); // subu
        // When start < end, a2 steps by 4 until it passes end. The stored value does not depend on
        // this walk, because v0 below is computed from t0 and t1 alone.
        if (!atEnd)
        {
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 4)); // addiu
            {
                bool again;
                do
                {
                    ctx->SetU64(2, unchecked((ctx->GetU64(6) < ctx->GetU64(7)) ? 1UL : 0UL)); // sltu
                    again = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 4)); // addiu
                } while (again);
            }
        }
        // v0 = t0 − t1 = start, written back as the new end, so the list length becomes zero. For
        // example, start 0x1000 and end 0x100C give t1 = 12 and v0 = 0x1000.
        ctx->SetS32(2, unchecked(ctx->GetS32(8) - ctx->GetS32(9))); // subu
        // s1 (GPR 17) is the loop index. It is callee-saved, so it survives the indirect calls.
        ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // addu
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(10) + 4), ctx->GetU32(2)); // sw
        // s0 = the word at a1+188. Its first word is the function table read by every slot lookup
        // below.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 188)))); // lw
        uint target;
        while (true)
        {
            // In slot 88/92, the halfword is a signed adjustment to s0 and the word is the
            // function to call. The count returns in v0 and is fetched again on every pass.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw
            ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 88)))); // lh
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 92)))); // lw
            target = ctx->GetU32(2); // move
            ctx->SetU64(31, unchecked((ulong)(2080016))); // jal
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4))); // addu
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // addu
            // a1 receives the index before the increment. The loop stops once index ≥ count as
            // signed values. A count of 3 runs indices 0, 1 and 2 and breaks at 3, and a count of
            // 0 or less breaks at once.
            ctx->SetU64(2, unchecked((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL)); // slt
            bool more = ctx->GetU64(2) != ctx->GetU64(0); // bnel
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 1)); // addiu
            if (!more)
            {
                break;
            }
            // Slot 96/100 is called with a0 = the adjusted s0 and a1 = the index. The low halfword
            // of its result goes to sp+0.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw
            ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 96)))); // lh
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 100)))); // lw
            target = ctx->GetU32(2); // move
            ctx->SetU64(31, unchecked((ulong)(2079932))); // jal
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4))); // addu
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(29)), (ushort)ctx->GetU32(2)); // sh
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // addu
            // The sll/sra pair sign-extends the low 16 bits of that result for a1 of the slot
            // 64/68 call, so 0xFFFF becomes -1. a2 is 0.
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 16)); // sll
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw
            ctx->SetS32(5, unchecked(ctx->GetS32(2) >> 16)); // sra
            ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 64)))); // lh
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 68)))); // lw
            target = ctx->GetU32(2); // move
            ctx->SetU64(31, unchecked((ulong)(2079968))); // jal
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4))); // addu
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // addu
            ctx->SetS32(3, unchecked((int)ctx->GetU32(2) << 16)); // sll
            // Shifting the second result left 16 and testing ≤ 0 checks its low halfword as a
            // signed 16-bit value. The values 0 and 0x8000–0xFFFF skip sub_0024F470, and 1–0x7FFF
            // call it. The halfword is stored at sp+2 in either case.
            bool notPositive = ctx->GetS64(3) <= 0; // blezl
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(29) + 2), (ushort)ctx->GetU32(2)); // sh
            if (!notPositive)
            {
                ctx->SetU64(31, unchecked((ulong)(2079996))); // jal
                // a0 = the object and a1 = sp, which points to the two halfwords just stored.
                sub_0024F470(ctx, ram);
            }
        }
        // The loop only exits after the slt leaves v0 = 0, so 0 is the result seen by the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16))); // ld
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
