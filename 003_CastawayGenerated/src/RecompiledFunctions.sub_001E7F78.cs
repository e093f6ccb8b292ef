/*
 * Works out a signed value in a 16-byte stack slot (frame offset 16) and writes it into the record
 * that register 4 points to, which is kept in register 16 throughout. It reads this record and the
 * sub-records at its offsets 0 and 4. The value comes from sub_002469E8 or defaults to zero. Flag
 * bits at byte 25 of the record at offset 4, and two global words, then scale it, halve it, zero
 * it or rescale it through sub_003582F0. Offsets 16 and 12 of the main record cache earlier
 * results, so the indirect call and sub_00245A40 run only when a cached value changes. Registers
 * follow the MIPS layout: 29 is the stack pointer, 31 the return address and 0 reads as zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_001E7F78 at 0x001E7F78
    // Calls: 0x001E97A0, 0x002469E8, 0x003582F0, 0x00245A40
    public static void sub_001E7F78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, nothing else runs, not even the frame
        // setup or the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x001E7F78, ctx, ram))
            return;
        // Opens a 64-byte frame. Vector register 16 is saved at offset 48 and register 31 at
        // offset 32, and both are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) +-64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // The unsigned add wraps at 32 bits, so adding 4294944424 subtracts 22872 from 5308416. A
        // zero word there selects the default path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Zeroes the four words at offsets 0–12, which are the outputs of sub_001E97A0 when it
        // runs and the inputs of sub_002469E8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        // The test is taken before the last zeroing store, so that store happens on both paths.
        bool loc_1E7FD8 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
        if (!loc_1E7FD8)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(5, ctx->GetS32(16) + 20);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Registers 6–9 point at the four zeroed words. OR-ing 4, 8 and 12 equals adding them
            // only while the stack pointer's low four bits are zero.
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 28));
            ctx->SetU64(7, (ctx->GetU64(29) | 4));
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(8, (ctx->GetU64(29) | 8));
            ctx->SetFpuBits(13, ctx->GetU32(3));
            // The unsigned byte at offset 28 of the record at offset 4 goes in as a float in f13,
            // while f12 gets zero bits.
            ctx->F[13] = Ps2Float.CvtSW((int)ctx->GetFpuBits(13));
            ctx->SetU64(31, 1998808ul);
            ctx->SetU64(9, (ctx->GetU64(29) | 12));
            sub_001E97A0(ctx, ram);
            // A zero result from sub_001E97A0 falls through to the defaults below.
            bool loc_1E8018b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (!loc_1E8018b)
            {
                // Pointers to offsets 16 and 20 receive sub_002469E8's outputs, and offset 20 is
                // then read back as the candidate for the cache comparison.
                ctx->SetS32(8, ctx->GetS32(29) + 16);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                ctx->SetS32(9, ctx->GetS32(29) + 20);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                ctx->SetU64(31, 1998840ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                sub_002469E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                goto sizeReady;
            }
        }
        // Defaults are 0 for the working value at offset 16 and 512 for the candidate at offset
        // 20.
        ctx->SetS32(2, 512);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
    sizeReady:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        // If offset 16 of the record already holds the candidate, the update is skipped. It is
        // also skipped when offset 8 is zero, which leaves the cache unchanged.
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        }
        else
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(5));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                // The object at offset 8 is passed to the indirect call after it is shifted by the
                // signed 16-bit value at offset 120 of its table. For example, a stored 0xFFF8
                // moves it back 8 bytes. The call target is the word at offset 124.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1998916ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
        }
        // Byte 25 of the record at offset 4 holds flags. Bit 0 clear skips all scaling, and bit 3
        // set skips ahead to the global-word check.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 25));
        ctx->SetU64(2, (ctx->GetU64(3) & 1));
        bool loc_1E80E0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(3) & 8));
        if (!loc_1E80E0)
        {
            bool loc_1E80E8 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 4784128);
            if (loc_1E80E8)
            {
                goto loc_1E8098;
            }
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 29));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 30));
            // Equal bytes at offsets 29 and 30 also skip the scaling.
            bool loc_1E80F0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!loc_1E80F0)
            {
                ctx->SetS32(1, 1048576000);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
                // f2 is the float at offset 48 minus byte 29. The value is scaled when f2 is zero
                // or more and below the f1 constant. Otherwise the code tries f2 as byte 30 minus
                // that float.
                ctx->F[2] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                }
                else
                {
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                    if (ctx->Cop1Condition)
                    {
                        // Reached when the first difference is within range, so the second test is
                        // skipped.
                        goto loc_1E8170a216;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                }
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 30));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                bool loc_1E8188n = !ctx->Cop1Condition;
                ctx->SetS32(2, 4784128);
                if (loc_1E8188n)
                {
                    goto loc_1E8098;
                }
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                bool loc_1E80A0 = !ctx->Cop1Condition;
                // Register 3 is loaded before the branch because the jump target needs it already
                // set.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9304));
                if (loc_1E80A0)
                {
                    goto loc_1E80A8;
                }
            // Multiplies the working value by f2 and then by a second constant, and truncates back
            // to an integer through CvtWS.
            loc_1E8170a216:
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetS32(1, 1082130432);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
            }
        }
        ctx->SetS32(2, 4784128);
    loc_1E8098:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9304));
    loc_1E80A8:
        bool loc_1E80D0 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        if (!loc_1E80D0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8948));
            bool loc_1E80C0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!loc_1E80C0)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                goto loc_1E8080a;
            }
            // Adding the sign bit before the arithmetic shift rounds toward zero. For example, -5
            // becomes -4 and then -2, where a plain shift would give -3.
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        }
    loc_1E8080a:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 25));
        // Bit 1 of the flags byte starts a search. Register 5 stays 0 unless a match is found.
        ctx->SetU64(2, (ctx->GetU64(2) & 2));
        bool loc_1E80D8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!loc_1E80D8)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
            bool loc_1E8110 = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!loc_1E8110)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                // Scans 28-byte entries from offset 32 up to offset 36 of the record at offset 0
                // for one whose word at +24 equals offset 44 of the main record. The end is
                // reloaded on every step. An empty range or no match leaves register 5 at 0.
                while (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36));
                    ctx->SetS32(4, ctx->GetS32(4) + 28);
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        goto loc_1E8158;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
                }
                ctx->SetS32(5, 1);
            }
        loc_1E8158:
            bool loc_1E8160 = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (loc_1E8160)
            {
                goto loc_1E8168;
            }
            // When no entry matched, the working value is turned into a float, multiplied by a
            // constant built from two halves and passed in f12 to sub_003582F0. Its register 2
            // result becomes the new working value.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(1, 1055260672);
            ctx->SetU64(1, (ctx->GetU64(1) | 26214));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 1999296ul);
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            sub_003582F0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
    loc_1E8168:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        // The final value is written to offset 12 and sub_00245A40 is called with the record only
        // when it differs from the value stored there.
        bool loc_1E8188 = ctx->GetU64(3) == ctx->GetU64(2);
        if (loc_1E8188)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(3));
            ctx->SetU64(31, 1999328ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00245A40(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        // Restores register 31 and releases the frame before handing control back to the
        // dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
