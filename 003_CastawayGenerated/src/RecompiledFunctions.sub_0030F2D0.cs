/*
 * Updates an object whose pointer arrives in r4, using a CpuContext register file over the byte
 * array ram. Nothing is updated if the object's word at +684 equals 2 or the low bit of its word
 * at +672 is set. With r5 zero, it calls sub_003DB680 on the 64-byte block at object+128 and
 * stores a constant in the float slot at +648. Otherwise it copies 64 bytes from a structure
 * reached through r5+72 into that block, may rewrite the block through sub_003DB2C8 for the words
 * at +588 and +592, and calls sub_0030F6E8 with the object, the original r6 and the original f12.
 * On that path it then sets +688 to 5, clears +600, and, while +676 is zero and +596 is not, fills
 * +676 through a chain of calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0030F2D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the method returns before the stack
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0030F2D0u, ctx, ram))
            return;
        // r29 acts as the stack pointer and reserves 144 bytes: sp+0..63 is a scratch buffer for
        // sub_003DB2C8 output, sp+64 holds the saved r31, sp+80..127 hold vector registers 18, 17
        // and 16, and sp+128 holds f20.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Adding r0 acts as a move because r0 reads as zero; r16 keeps the object pointer and r18
        // the r6 argument across the calls below, which is why both were saved first.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 684u));
        bool isEqual9255 = ctx->GetU64(3) == ctx->GetU64(2);
        // f12 is parked in f20 so it survives the calls and can be passed back in f12 to
        // sub_0030F6E8.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!isEqual9255)
        {
            // Worked values: 0 gives (0^1)&1 = 1, so the update runs; 1 or 3 give 0, so it is
            // skipped. Only the low bit matters.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 672u));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 660u, ctx->GetU32(0));
                bool isEqual9256 = ctx->GetU64(5) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 712u, ctx->GetU32(0));
                // The r5 == 0 branch ends after its float store, without the copy, the
                // sub_003DB2C8 steps, sub_0030F6E8 or the +676 work.
                if (isEqual9256)
                {
                    // r31 carries the return address, and this method's epilogue hands its own r31
                    // to RuntimeDispatcher.OnReturn, so it is set before every call; r4 then
                    // points to object+128.
                    ctx->SetU64(31, 0x0030F328UL);
                    ctx->SetS32(4, ctx->GetS32(16) + 128);
                    sub_003DB680(ctx, ram);
                    // The two constant halves combine into one 32-bit pattern that is moved raw
                    // into f0 and stored as the float at +648.
                    ctx->SetS32(1, 1063190528);
                    ctx->SetU64(1, ctx->GetU64(1) | 26356UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 648u, ctx->GetFpuBits(0));
                }
                else
                {
                    // The source pointer comes from r5+72; because r4 is advanced by 16 after the
                    // first load, the four loads take bytes +16..+79 of the source and write them
                    // to object+128..+191, with r17 = object+128 as the destination base.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 72u));
                    ctx->SetS32(17, ctx->GetS32(16) + 128);
                    // f1 gets the bits of r0, which is 0.0, for comparison with the float at
                    // offset 80 of the same source.
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));
                    ctx->SetS32(4, ctx->GetS32(4) + 16);
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 72u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
                    // The float is stored at +648 either way; when it equals zero, it is
                    // overwritten by a constant pattern built the same way as in the other branch.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                    bool isEqual9258 = ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 648u, ctx->GetFpuBits(0));
                    if (isEqual9258)
                    {
                        ctx->SetS32(1, 1061748736);
                        ctx->SetU64(1, ctx->GetU64(1) | 4060UL);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 648u, ctx->GetFpuBits(0));
                    }
                    // If the word at +588 is nonzero, it is passed in r6 to sub_003DB2C8 with r4 =
                    // the stack buffer and r5 = object+128, and the 64-byte result is copied back
                    // over object+128.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 588u));
                    bool isEqual9259 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!isEqual9259)
                    {
                        ctx->SetU64(31, 0x0030F3ACUL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003DB2C8(ctx, ram);
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetVec(2));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(3));
                    }
                    // The same step runs for the word at +592 and sees the block already changed
                    // by the +588 step, so the order of these two steps matters.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 592u));
                    bool isEqual9260 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!isEqual9260)
                    {
                        ctx->SetU64(31, 0x0030F3E0UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003DB2C8(ctx, ram);
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetVec(2));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(3));
                    }
                    // Restores the original f12, r6 and object pointer as the arguments for
                    // sub_0030F6E8.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0030F410UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0030F6E8(ctx, ram);
                    ctx->SetS32(2, 5);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 676u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 688u, ctx->GetU32(2));
                    // The flag is true when +676 is nonzero, so the block below runs only while
                    // +676 is zero; once a nonzero result is stored there, later calls skip it.
                    bool isEqual9261 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 600u, ctx->GetU32(0));
                    if (!isEqual9261)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
                        bool isEqual9262 = ctx->GetU64(2) == ctx->GetU64(0);
                        // r17 is reused as a constant base, and the word at its +1664 is reloaded
                        // into r4 before each of the three calls below; r17's saved value comes
                        // back in the epilogue.
                        ctx->SetS32(17, 4849664);
                        if (!isEqual9262)
                        {
                            ctx->SetU64(31, 0x0030F438UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1664u));
                            sub_00411188(ctx, ram);
                            // Each step proceeds only on a nonzero r2: sub_00411188's result gates
                            // sub_004111B8, whose result is passed as r5 into sub_00411190, whose
                            // result in turn gates the final call.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x0030F448UL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1664u));
                                sub_004111B8(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1664u));
                                ctx->SetU64(31, 0x0030F454UL);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00411190(ctx, ram);
                                bool isEqual9263 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(6, 5046272);
                                if (!isEqual9263)
                                {
                                    // sub_00411190's result is passed in r4 with constants in
                                    // r5–r7, and the r2 result of sub_00462CF0 is kept at +676.
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(6, ctx->GetS32(6) + 28952);
                                    ctx->SetS32(5, 983040);
                                    ctx->SetU64(31, 0x0030F470UL);
                                    ctx->SetS32(7, 100);
                                    sub_00462CF0(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 676u, ctx->GetU32(2));
                                }
                            }
                        }
                    }
                }
            }
        }
        // Registers are restored from the slots they were saved to, and r29 returns to its entry
        // value before control passes back through OnReturn with the saved return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
