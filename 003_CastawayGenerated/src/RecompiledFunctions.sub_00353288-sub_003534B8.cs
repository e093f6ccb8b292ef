/*
 * Three routines work on one object whose address arrives in register 4. They read and write its
 * fields at fixed byte offsets in emulated memory through Ps2Memory, and pass arguments and
 * results through CpuContext registers (4 to 8 in, 2 out). sub_00353288 resets several fields and
 * fills the words at offsets 260 and 264. sub_00353380 passes offsets 76 and 264 to sub_001249A0,
 * and sub_003534B8 reads offset 260 to offset its vector. Both of these store register 5 as an
 * index and use it to pick a word from a table of 32-bit entries before calling sub_00455140.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object address in register 4 and a second value in register 5. Register 5 is
    /// parked in register 17 because the calls in between overwrite the argument registers, and it
    /// is handed to sub_003566C8 near the end.
    /// </summary>
    public static unsafe void sub_00353288(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped and no register or
        // memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x00353288, ctx, ram))
            return;
        // Register 29 acts as the stack pointer. A 64-byte frame holds register 16 at +48,
        // register 17 at +32 and the return address register 31 at +16, and the same offsets are
        // read back before returning; the word at +0 is passed to sub_00455258.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // -5 has every bit set except bit 2 (value 4), so the AND below clears only that bit of
        // the word at offset 76, e.g. 0x0F becomes 0x0B.
        ctx->SetS32(3, -5);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, copies a register; here the object address moves
        // into register 16 so it survives the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 2 points at offset 1188, so the three stores clear the words at offsets 1192,
        // 1196 and 1188.
        ctx->SetS32(2, ctx->GetS32(16) + 1188);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1188u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // The test on the word at offset 0 is taken before the store to offset 76, so the cleared
        // bit is written back whether or not the lookup branch runs.
        bool bcnd = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(2));
        if (!bcnd)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
            // The lookup runs only when both the word at offset 0 and the word at offset 104 are
            // nonzero; they become the first two arguments of sub_00455258.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3486428ul);
                // Register 6 passes the address of the stack word at +0; that word is read back
                // after the call and used as an index.
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00455258(ctx, ram);
                bool bcnd_1 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 stays zero unless the result is nonzero and its word at +8 is
                // nonzero.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bcnd_1)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    bool bcnd_2 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!bcnd_2)
                    {
                        // Scales the stack-slot index to a byte offset: index 3 on a table at
                        // address T reads the 32-bit word at T+12.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                }
                // sub_00352ED8 receives the object, the selected word (or zero), the word at
                // offset 116 and a zero fourth argument.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3486476ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00352ED8(ctx, ram);
            }
        }
        // The two steps build 5308416 + 19760 = 5328176 as the sole argument of sub_0034A748.
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 3486488ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034A748(ctx, ram);
        bool bcnd_3 = ctx->GetU64(2) == ctx->GetU64(0);
        // Offset 260 receives the result on both paths, and offset 264 gets the word at result+4,
        // or zero when the result is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 260u, ctx->GetU32(2));
        if (!bcnd_3)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 264u, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 264u, ctx->GetU32(0));
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3486524ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_003566C8 gets the object and the register 5 value saved on entry.
        sub_003566C8(ctx, ram);
        ctx->SetU64(31, 3486532ul);
        sub_001241A8(ctx, ram);
        // sub_00124770 runs only for a nonzero result of sub_001241A8 and takes that result as its
        // argument; the sub_001247B8 and sub_00124830 pair follows the same pattern.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3486548ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00124770(ctx, ram);
        }
        ctx->SetU64(31, 3486556ul);
        sub_001247B8(ctx, ram);
        bool bcnd_6 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is restored before the branch and read again after sub_00124830, so it holds
        // the saved value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!bcnd_6)
        {
            ctx->SetU64(31, 3486572ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00124830(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // Releasing the frame and passing the restored register 31 to OnReturn sends control back
        // to the caller's address.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes the object in register 4 and an index in register 5; when the word at offset 24 is
    /// zero, no call or store happens beyond the frame save.
    /// </summary>
    public static unsafe void sub_00353380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00353380, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        bool bcnd = ctx->GetU64(2) == ctx->GetU64(0);
        // Loaded before the branch but used only on the nonzero path, where 4849664 - 20592 =
        // 4829072 is the base of a table of 32-bit words; index 2 selects the word at 4829080.
        ctx->SetS32(2, 4849664);
        if (!bcnd)
        {
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            // The index is kept at offset 156 and read back later, so an index of zero ends the
            // work right after sub_00455140.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(5));
            ctx->SetS32(2, ctx->GetS32(2) + -20592);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(16, ctx->GetS32(17) + 152);
            ctx->SetU64(31, 3486660ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // sub_00455140 receives the words at offsets 0 and 12 and the selected table word; its
            // result is stored at offset 152 whenever register 16, the object address plus 152, is
            // nonzero.
            sub_00455140(ctx, ram);
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
            bool bcnd_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!bcnd_2)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u));
                bool bcnd_3 = ctx->GetU64(6) == ctx->GetU64(0);
                // With a nonzero word at offset 164, the word at +4 of the offset-152 value is
                // compared with the word at +124 of the offset-164 value. Only when they differ
                // and the new value is nonzero are fields 144 and 152 there written and
                // sub_004128A0 called.
                if (!bcnd_3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    bool bcnd_4 = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(4, ctx->GetS32(17) + 76);
                    if (!bcnd_4)
                    {
                        bool bcnd_5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, 5767168);
                        if (!bcnd_5)
                        {
                            // The bit pattern 1073741824 is moved into float register 0 and stored
                            // raw at offset 152, so no integer-to-float conversion happens.
                            ctx->SetS32(1, 1073741824);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            // The argument is 5767168 + 21856 = 5789024; register 5 carries the
                            // new value.
                            ctx->SetS32(4, ctx->GetS32(4) + 21856);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 152u, ctx->GetFpuBits(0));
                            ctx->SetU64(31, 3486748ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 144u, ctx->GetU32(2));
                            sub_004128A0(ctx, ram);
                        }
                        // Register 4 is reset to the object plus 76 because the call above used it
                        // as an argument.
                        ctx->SetS32(4, ctx->GetS32(17) + 76);
                    }
                }
                else
                {
                    // When offset 164 is zero it is filled from a chain of calls. The result of
                    // sub_003BD250 goes to sub_003BFC60 with 176, 16 and two zero arguments. That
                    // result is passed to sub_003517A8 with the words at +20 and +24 of the
                    // offset-24 value and the word at +4 of the offset-152 value.
                    ctx->SetU64(31, 3486764ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 176);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(31, 3486788ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetU64(31, 3486816ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    sub_003517A8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(2));
                    ctx->SetS32(4, ctx->GetS32(17) + 76);
                }
                // sub_0011D480 runs exactly once below. Its argument is 1 only when sub_001249A0
                // returns zero both for offset 76 with 2 and for offset 264 with 4, and 0
                // otherwise.
                ctx->SetU64(31, 3486832ul);
                ctx->SetS32(5, 2);
                sub_001249A0(ctx, ram);
                bool bcnd_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is changed after the first check, so the second check, if reached,
                // gets the object plus 264.
                ctx->SetS32(4, ctx->GetS32(17) + 264);
                bool bcnd_8 = false;
                if (!bcnd_7)
                {
                    ctx->SetU64(31, 3486848ul);
                    ctx->SetS32(5, 4);
                    sub_001249A0(ctx, ram);
                    bcnd_8 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (bcnd_8)
                    {
                        ctx->SetU64(31, 3486864ul);
                        ctx->SetS32(4, 1);
                        sub_0011D480(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                    }
                }
                if (!bcnd_8)
                {
                    ctx->SetU64(31, 3486880ul);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0011D480(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same table selection as sub_00353380, but with base 4849664 - 20560 = 4829104. The
    /// index is stored at offset 208, and the words at offsets 0 and 16 are the first two arguments
    /// of sub_00455140, whose result goes to offset 204.
    /// </summary>
    public static unsafe void sub_003534B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003534B8, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -20560);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 208u, ctx->GetU32(5));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(16, ctx->GetS32(17) + 204);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(31, 3486964ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        sub_00455140(ctx, ram);
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204u, ctx->GetU32(2));
        }
        // The stored result is used as a pointer p. The word at p goes to offset 216, and p+4
        // points at three words copied to offsets 224, 228 and 232, with offset 236 set from float
        // register 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
        ctx->SetS32(4, ctx->GetS32(17) + 224);
        // The bit pattern 1065353216 goes into float register 4 unchanged; it fills the fourth
        // element and is the upper bound of the loop below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 224u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(4));
        // Offset 260 holds what sub_00353288 stored from sub_0034A748. When it is nonzero, the
        // three floats at the address in its word at +28 are added with Ps2Float.Add to offsets
        // 224, 228 and 232, element by element.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 224u, ctx->GetFpuBits(0));
            // The pointer at +28 is read again before each element instead of being kept from the
            // first read.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228u, ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232u, ctx->GetFpuBits(3));
        }
        // Float register 2 is loaded with all-zero bits and serves as the lower bound in the
        // compare.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 3 counts down from 3, and the loop repeats while it is still at least zero
        // after the decrement. It therefore runs four times, over offsets 224, 228, 232 and 236.
        ctx->SetS32(3, 3);
        bool bcnd_4;
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(1, ctx->GetU32(0));
            // Each element is written back as zero unless the compare finds the lower bound no
            // greater than it. In that case it becomes the smaller of itself and float register 4,
            // so a negative element, for example, becomes zero.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
            bool bcnd_3 = !ctx->Cop1Condition;
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            if (!bcnd_3)
            {
                ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[4]);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
            bcnd_4 = ctx->GetS64(3) >= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + 4);
        } while (bcnd_4);
        // Restores registers 16, 17 and 31 from the 48-byte frame before releasing it and
        // returning through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
