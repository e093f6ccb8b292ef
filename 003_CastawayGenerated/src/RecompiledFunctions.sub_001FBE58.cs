/*
 * Takes an object in a0, a target object in a1, a third object in a2 and a 16-bit value in a3, and
 * passes state from the first object to the target. The halfwords at offsets 14, 16 and 18 go to
 * the target's +132 part with keys 41, 15 and 39 through sub_00215D90, as in sub_001FBD38, and
 * sub_00253C98 is then called on the target with 1. Through the third object's table (slot 72/76)
 * and sub_002515B8 it obtains a pointer. The halfword at that pointer's +4 goes to sub_00253FD8
 * with 31 and the 16-bit value placed on the stack. Finally, each 4-byte entry in the first
 * object's list at offsets 36 and 40 is passed, as two signed halfwords, to slot 72/76 of the
 * object stored at the target's +188.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FBE58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001FBE58u, ctx, ram)) return;
        // The 112-byte frame holds s0–s4 at sp+96 down to sp+32 and ra at sp+16. sp+0 serves as a
        // scratch halfword.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112)); // addiu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96), ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(18)); // sq
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // addu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(19)); // sq
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // addu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(20)); // sq
        // s3 = the low halfword of a3, sign-extended once the sra below runs. It is later written
        // to sp+0.
        ctx->SetS32(19, unchecked((int)ctx->GetU32(7) << 16)); // sll
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd
        ctx->SetU64(20, unchecked(ctx->GetU64(6) + ctx->GetU64(0))); // addu
        // s0 = target+132, the first argument of the three sub_00215D90 calls. The key and source
        // offset pairs are 41/+14, 15/+16 and 39/+18.
        ctx->SetS32(16, unchecked(ctx->GetS32(18) + 132)); // addiu
        ctx->SetS32(19, unchecked(ctx->GetS32(19) >> 16)); // sra
        ctx->SetS32(6, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 14)))); // lh
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080412))); // jal
        ctx->SetS32(5, unchecked(0 + 41)); // daddiu
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 16)))); // lh
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080428))); // jal
        ctx->SetS32(5, unchecked(0 + 15)); // daddiu
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 18)))); // lh
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080444))); // jal
        ctx->SetS32(5, unchecked(0 + 39)); // daddiu
        sub_00215D90(ctx, ram);
        // sub_00253C98 receives a0 = the target and a1 = 1.
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080456))); // jal
        ctx->SetS32(5, unchecked(0 + 1)); // daddiu
        sub_00253C98(ctx, ram);
        // Slot 72/76 of the third object's table is called on that object with a1 = 0. The word at
        // the pointer it returns becomes a1 of sub_002515B8.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20))))); // lw
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // addu
        ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 72)))); // lh
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 76)))); // lw
        uint target = ctx->GetU32(2); // move
        ctx->SetU64(31, unchecked((ulong)(2080480))); // jal
        ctx->SetS32(4, unchecked(ctx->GetS32(20) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(3, unchecked(0 + 0x510000)); // lui
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))); // lw
        ctx->SetU64(31, unchecked((ulong)(2080496))); // jal
        // In the delay slot, a0 is loaded from 0x510000 + 4294944428, which wraps to 0x510000 −
        // 22868.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294944428)))); // lw
        sub_002515B8(ctx, ram);
        // sub_00253FD8 gets a0 = the target, a1 = 31, a2 = the signed halfword at +4 of the
        // pointer returned by sub_002515B8, and a3 = sp with the 16-bit argument at sp+0.
        ctx->SetS32(6, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 4)))); // lh
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(29)), (ushort)ctx->GetU32(19)); // sh
        ctx->SetS32(5, unchecked(0 + 31)); // daddiu
        ctx->SetU64(31, unchecked((ulong)(2080520))); // jal
        ctx->SetU64(7, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // addu
        sub_00253FD8(ctx, ram);
        // v1 = object+36, s0 = list start and v0 = list end. Equal values mean the list is empty,
        // and the loop is skipped.
        ctx->SetS32(3, unchecked(ctx->GetS32(17) + 36)); // addiu
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 36)))); // lw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4)))); // lw
        bool empty = ctx->GetU64(16) == ctx->GetU64(2); // bnel
        // s2 is overwritten in both cases with the object at target+188, which is used by every
        // call in the loop.
        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 188)))); // lw
        if (!empty)
        {
            // s1 = object+36, so the end can be read again after each call.
            ctx->SetU64(17, unchecked(ctx->GetU64(3) + ctx->GetU64(0))); // addu
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))))); // lw
            {
                do
                {
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // addu
                    // Each entry holds two signed halfwords. The first goes to a1 and the second
                    // to a3, with a2 = 0, for slot 72/76 of the +188 object's table, using an
                    // adjusted a0 as elsewhere.
                    ctx->SetS32(5, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16))))); // lh
                    ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 72)))); // lh
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 76)))); // lw
                    ctx->SetS32(7, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 2)))); // lh
                    ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4))); // addu
                    target = ctx->GetU32(3); // move
                    ctx->SetU64(31, unchecked((ulong)(2080584))); // jal
                    // s0 moves to the next entry before the call. Because it is callee-saved, the
                    // advanced value survives the call.
                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + 4)); // addiu
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // The end is read again after every call, and the walk stops when s0 equals
                    // it. For example, start 0x2000 and end 0x2008 make two calls.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))); // lw
                    if (ctx->GetU64(16) != ctx->GetU64(2))
                    {
                        // The table pointer is fetched again for the next entry.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))))); // lw
                        continue;
                    }
                    else
                    {
                        break;
                    }
                } while (true);
            }
        }
        // Both paths leave v0 holding the list end word last read, and that word is the result the
        // caller sees.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16))); // ld
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 112)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
