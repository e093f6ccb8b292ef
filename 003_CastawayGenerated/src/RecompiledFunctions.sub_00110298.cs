/*
 * Runs one guest routine on the CPU context and guest RAM. It opens an 80-byte frame on the stack
 * held in register 29, saves registers 16–18 and 31 there, and keeps the incoming register 4 in
 * register 17 as the base for the object fields it reads and writes. It copies a halfword to
 * offset 528 and may make two indirect calls through an offset/target pair. It then calls
 * sub_003ED7E8 and, only if that returns zero, runs two lookups that set or clear bit 2 of the
 * word at offset 1712, plus a longer call chain when the second lookup succeeds. Once past the
 * entry check, both branches restore the saved registers and hand register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00110298(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so the stack pointer and saved
        // registers are left untouched.
        if (RuntimeDispatcher.CheckEntry(0x0011_0298, ctx, ram)) return;
        // Everything saved or spilled below lives within these 80 bytes; the closing add of 80
        // must match this amount.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        // The frame stores use sp+64, sp+48, sp+32 and sp+16, while sp+0 to sp+12 stay free as
        // four word-sized result slots for the sub_001C0238 calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // The offset wraps as unsigned 32-bit: 4294944388 is 2^32 − 22908, so the address is
        // 5308416 − 22908 = 5285508.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388U));
        ctx->SetU64(31, 1114820UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144U));
        sub_002537D0(ctx, ram);
        // The same halfword is read twice: zero-extended into register 4, which is stored at
        // offset 528, and sign-extended into register 3, which is tested and passed on.
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4U));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4U));
        // The test is taken before the store, but the store changes neither register 3 nor the
        // comparison.
        var b = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 528U, (ushort)ctx->GetU32(4));
        if (!b)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1114848UL);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            sub_00255750(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // The word at offset 80 of the result points to a record. The signed halfword at its
            // offset 176 is added to the base in register 4, and the word at offset 180 is the
            // call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180U));
            var c = ctx->GetU32(2);
            ctx->SetU64(31, 1114872UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
            // The same lookup and call are repeated only when the first indirect call returned
            // nonzero. The second result then has its word at offset 16 overwritten with register
            // 0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180U));
                var d = ctx->GetU32(2);
                ctx->SetU64(31, 1114900UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(d, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16U, ctx->GetU32(0));
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 2048);
        ctx->SetU64(31, 1114920UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003ED7E8(ctx, ram);
        // When sub_003ED7E8 returns nonzero, only register 16 needs restoring here, and the shared
        // epilogue restores the rest.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        }
        else
        {
            // Bit 2 of the word at offset 1712 gates the first lookup: when it is already set, the
            // block is skipped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1712U));
            ctx->SetU64(2, ctx->GetU64(2) & 2UL);
            var e = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 18 survives calls, so 5767168 + 21856 = 5789024 is rebuilt from it for each
            // lookup call.
            ctx->SetS32(18, 5767168);
            if (!e)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144U));
                ctx->SetS32(5, 38);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1114964UL);
                // OR-ing into the stack pointer acts as addition (sp+4, later sp+8 and sp+12) only
                // while its low bits are zero.
                ctx->SetU64(7, ctx->GetU64(29) | 4UL);
                sub_001C0238(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(18) + 21856);
                // sub_001C0238 is expected to have written a pointer into the slot at sp+0. Its
                // first word becomes the key in register 5.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1114984UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_0040D9C0(ctx, ram);
                var f = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // A zero result from sub_0040D9C0 leads to sub_004128A0 and then sets bit 2 at
                // offset 1712. A nonzero result calls sub_004127D8 with registers 6 and 7 compared
                // equal to register 0.
                if (!f)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1115004UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_004128A0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1712U));
                    ctx->SetU64(3, ctx->GetU64(3) | 2UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1712U, ctx->GetU32(3));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1115040UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_004127D8(ctx, ram);
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144U));
            ctx->SetS32(5, 38);
            ctx->SetU64(6, ctx->GetU64(29) | 8UL);
            ctx->SetU64(31, 1115060UL);
            ctx->SetU64(7, ctx->GetU64(29) | 12UL);
            sub_001C0238(ctx, ram);
            // The pointer written to sp+8 by this second sub_001C0238 call provides the key, and
            // the same pointer is read again for the chain below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
            ctx->SetS32(4, ctx->GetS32(18) + 21856);
            ctx->SetU64(31, 1115076UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            sub_0040D9C0(ctx, ram);
            var h = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 acts as the flag for the chain. It stays 1 when the lookup returned
            // nonzero and is reset to register 0 otherwise.
            ctx->SetS32(4, 1);
            if (!h)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1712U));
                // −65536 | 65533 gives 0xFFFFFFFD sign-extended to 64 bits, so the AND clears only
                // bit 2, the bit set in the first lookup block.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65533UL);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1712U, ctx->GetU32(3));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            }
            var j = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(7, -1);
            if (!j)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // Bit 2048 of the word at offset 1708 is set before the chain runs; bit 1024 of
                // the same word is tested afterward.
                ctx->SetU64(2, ctx->GetU64(2) | 2048UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708U, ctx->GetU32(2));
                ctx->SetS32(5, 2048);
                // As IEEE 754 single-precision bits, −1082130432 is −1.0, and the later 1065353216
                // is 1.0, placed into FPU register 12 as the float argument.
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                ctx->SetU64(31, 1115168UL);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                sub_003F19B0(ctx, ram);
                // The result of sub_003F19B0 is kept in the saved register 16 so it can be passed
                // as register 5 or 6 to each later call in the chain.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(18) + 21856);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 1115192UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_0040DD78(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
                ctx->SetS32(6, 1);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1115220UL);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403940(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Here FPU register 12 is loaded directly from the word at offset 424 of the base
                // object.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424U));
                ctx->SetU64(31, 1115240UL);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403F40(ctx, ram);
                // A second offset/target dispatch reads its record from the base object's first
                // word. The halfword at offset 408 adjusts the base, the word at offset 412 is the
                // target, and register 5 holds 5963776 + 30624 = 5994400.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, 5963776);
                ctx->SetS32(5, ctx->GetS32(5) + 30624);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 408U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 412U));
                var k = ctx->GetU32(3);
                ctx->SetU64(31, 1115272UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(k, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708U));
                ctx->SetU64(2, ctx->GetU64(2) & 1024UL);
                var l = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_00403448 runs only if bit 1024 at offset 1708 is set once the indirect call
                // returns.
                if (!l)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
                    ctx->SetU64(31, 1115300UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    sub_00403448(ctx, ram);
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // Register 31 is reloaded because every call above overwrote it with its own fixed value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
