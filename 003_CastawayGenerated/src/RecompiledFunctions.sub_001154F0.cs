/*
 * Walks an array of 8-byte entries whose begin and end addresses are the first two words at the
 * address in register 5, starting at the index in register 7, and returns 1 in register 2 when the
 * last index minus the start is at least 2, otherwise 0. For each consecutive pair of entries it
 * calls sub_001235E8 to fill 8-byte records on the stack, subtracts their float words, and passes
 * the differences with the previous float result to sub_00115728. When that call leaves the flag
 * word at sp+68 zero, the index of the pair's first entry is appended to the word buffer described
 * by register 6, and sub_0035DAE0 computes a fresh float from the current differences. State lives
 * in CpuContext registers and a 240-byte stack frame addressed by register 29.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Entry:  0x001154F0
    /// </summary>
    public static unsafe void sub_001154F0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports the entry as handled, the function exits before touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x001154F0u, ctx, ram))
            return;

        // Opens a 240-byte frame; registers 16–23 and 30 are spilled as 128-bit values and
        // register 31 as 64 bits because the code below overwrites them, and the epilogue reads
        // back the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        // Adding register 0 copies a value: start index 7→16, buffer descriptor 6→18, array
        // descriptor 5→20, and register 4→19, which every sub_001235E8 call receives in register
        // 5.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // Entry count is (end - begin) >> 3; for example begin 0x1000 and end 0x1028 give 5, so
        // register 23 holds last index 4.
        ctx->SetS32(21, ctx->GetS32(2) >> 3);
        ctx->SetS32(23, ctx->GetS32(21) + -1);
        ctx->SetS32(2, ctx->GetS32(23) - ctx->GetS32(16));
        // Signed test of (last index - start) < 2; with last index 4 and start 3 the difference is
        // 1, so the else branch returns 0 without any calls.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
        bool bArg1117 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        if (!bArg1117)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Entry address begin + start*8 goes in register 6, output record sp+0 in register 4;
            // register 31 receives the address the call returns to.
            ctx->SetS32(6, (int)ctx->GetU32(16) << 3);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(6));
            ctx->SetU64(31, 0x00115568u);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001235E8(ctx, ram);
            // The second record, for entry start+1, lands at sp+16; register 17 keeps start+1 as
            // the running index and register 30 keeps the sp+16 pointer.
            ctx->SetS32(3, ctx->GetS32(16) + 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(6, (int)ctx->GetU32(3) << 3);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011558Cu);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001235E8(ctx, ram);
            // F2 is the first-word difference (sp+16 minus sp+0) and F1 the second-word
            // difference; both are saved at sp+32/36, and sub_0035DAE0 gets the negated second
            // difference in F12 and the first in F13, its F0 kept at sp+64.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            ctx->F[12] = Ps2Float.Neg(ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(13, ctx->GetFpuBits(2));
            ctx->SetU64(31, 0x001155B8u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
            sub_0035DAE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x001155C4u);
            ctx->SetS32(4, ctx->GetS32(29) + 64);
            sub_00123618(ctx, ram);
            // The loop runs only if start+1 < count-2; register 21 is compared before being reused
            // as the sp+48 pointer.
            ctx->SetS32(2, ctx->GetS32(21) + -2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
            bool bArg1118 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(21, ctx->GetS32(29) + 48);
            if (!bArg1118)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));

                do
                {
                    ctx->SetS32(6, (int)ctx->GetU32(17) << 3);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
                    ctx->SetU64(31, 0x001155F0u);
                    // Register 16 becomes index+1; after the call it is copied to register 22 and
                    // then scaled by 8 to address the second entry.
                    ctx->SetS32(16, ctx->GetS32(17) + 1);
                    sub_001235E8(ctx, ram);
                    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(16, (int)ctx->GetU32(16) << 3);
                    // The left/right doubleword load and store pair copies the 8-byte record at
                    // sp+48 to sp+0 so sp+48 can take the next call's output; the same pattern
                    // later fills sp+16 and sp+32.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0011561Cu);
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(16));
                    sub_001235E8(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 16u);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    // Register 1 is built from an upper constant OR'd with low bits 52429, and its
                    // bit pattern moves into F13 as a float argument.
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetS32(7, ctx->GetS32(29) + 68);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    // The current pair's differences are written to sp+48/52 and then copied to
                    // sp+32, replacing the earlier pair's values.
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                    // The flag at sp+68 is set to 1 and its address passed in register 7;
                    // sub_00115728 also gets register 19, sp+0, sp+16 and the previous sp+64 float
                    // in F12.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                    ctx->SetU64(31, 0x00115688u);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    sub_00115728(ctx, ram);
                    // The flag is read after the call, and the F0 result always replaces sp+64
                    // before the branch.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    bool bArg1119 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                    if (!bArg1119)
                    {
                        // With the flag zero, index-1 is appended: if the end pointer at [r18+4]
                        // is unsigned-below the limit at [r18+8], the word is stored there and the
                        // pointer advances by 4; otherwise sub_0011CBC0 receives the descriptor,
                        // the end pointer and sp+72, which holds the value.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        ctx->SetS32(3, ctx->GetS32(17) + -1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        ctx->SetS32(6, ctx->GetS32(29) + 72);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                        bool bArg1120 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                        if (!bArg1120)
                        {
                            ctx->SetS32(2, ctx->GetS32(5) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x001156C8u);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_0011CBC0(ctx, ram);
                        }
                        // sp+64 is recomputed from the current differences just as before the
                        // loop: negated second difference in F12, first in F13.
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetU64(31, 0x001156D8u);
                        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                        sub_0035DAE0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                    }
                    // Advances to the saved next index and continues while it is below last index
                    // - 1; with start 1 and count 5, pair (1,2) runs before the loop, (2,3)
                    // inside, then 3 < 3 ends it.
                    ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(23) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));

                } while (true);
            }
            // The path that processed entries returns 1 in register 2.
            ctx->SetS32(2, 1);
        }

        // Restores saved registers from their frame offsets, releases the 240 bytes and hands
        // register 31's return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
