/*
 * Takes an object pointer in r4 plus arguments in r5–r8 that are cut down to signed 16- and 8-bit
 * values, and calls one of two routines, picked by the sign of r8's low byte, to fill a float slot
 * at sp+48. When that float is above zero, its integer conversion sets how many times a
 * sub_001E31F8, sub_001E3138, sub_00353B28 sequence repeats. The remainder of a scaled copy
 * divided by 60 drives one more pass. A closing sequence then runs on a value read through a
 * global pointer. On every path sub_001FD1B8 then runs with the object and the saved r7 byte, and
 * a field behind the global pointer is zeroed before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled code for SUB_001FCF58.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled for SUB_001FCF58.
    /// </summary>
    public static void sub_001FCF58(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken over this entry, nothing below runs, not even
        // the stack adjustment, so no frame is left behind.
        if (RuntimeDispatcher.CheckEntry(0x001FCF58, ctx, ram)) return;

        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Each shift-left then arithmetic shift-right pair sign-extends a narrow argument: for
        // example r5 = 0x1FFFF keeps 0xFFFF and becomes -1 in r2.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        ctx->SetS32(7, (int)ctx->GetU32(7) << 24);
        // The 224-byte frame holds r30 at +80, r16–r23 at +96..+208 and r31 at +64. The
        // sign-extended r7 byte goes at +52, a float slot at +48 and halfwords at +0 and +2, and
        // the two 16-byte areas at +16 and +32 are used later.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 24);
        ctx->SetS32(8, (int)ctx->GetU32(8) << 24);
        ctx->SetS32(2, ctx->GetS32(5) >> 16);
        ctx->SetS32(7, ctx->GetS32(7) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(6) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(8) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        // r30 keeps the incoming object pointer across every call, because it is one of the saved
        // registers restored at the end.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(7));
        // The slots at +0, +2 and +48 are zeroed before their addresses are handed to the callee,
        // so if the callee leaves +48 unwritten, F1 later reads as zero bits and the
        // positive-float block is skipped.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        // r5 now holds r8's low byte sign-extended: 0x05 gives 5 and calls sub_0024FEA8, while
        // 0x80 gives -128 and calls sub_001FDD30.
        bool bc1fCond1 = ctx->GetS64(5) <= 0L;

        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
        if (!bc1fCond1)
        {
                // The callee gets the pointer stored at the object's +292 field, the 16-bit value,
                // the byte count in r5, and the addresses of the +0, +48 and +2 slots.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 292));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(29) + 48);
                // r31 is loaded with the address after the call before each call, which is the
                // same register the prologue saved and OnReturn reads.
                ctx->SetU64(31, 0x001FCFD4UL);
                ctx->SetU64(9, ctx->GetU64(29) | 2UL);
            sub_0024FEA8(ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            // Masking with 255 zero-extends the sign-extended r6 byte and the reloaded r7 byte
            // again, so this callee receives them as 0–255 values.
            ctx->SetU64(5, ctx->GetU64(6) & 255L);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 292));
            ctx->SetS32(9, ctx->GetS32(29) + 48);
            ctx->SetU64(6, ctx->GetU64(2) & 255L);
            ctx->SetU64(10, ctx->GetU64(29) | 2UL);
            ctx->SetU64(31, 0x001FD004UL);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001FDD30(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));

        // The condition is true only when F1 is greater than zero, so zero, negative and unordered
        // results all skip straight to sub_001FD1B8.
        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
        ctx->SetS32(7, 60);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1114636288);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 5308416);
            if (ctx->GetU64(7) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // Adding the large constant to a 32-bit unsigned base wraps around, so the address
            // lands below the base. The word read there is a pointer, and +204 on it is passed to
            // sub_001E3138.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
            // F1 converts to the repeat count in r21, and F1 times the constant in F0 converts to
            // r3. Both are then cut to signed 16 bits.
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(6, (int)ctx->GetFpuBits(2));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 204);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(3, (int)ctx->GetFpuBits(1));
            ctx->SetS32(23, 5308416);
            ctx->SetS32(6, (int)(ushort)ctx->GetU32(6) << 16);
            ctx->SetS32(21, ctx->GetS32(6) >> 16);
            ctx->SetS32(3, (int)(ushort)ctx->GetU32(3) << 16);
            ctx->SetS32(3, ctx->GetS32(3) >> 16);
            int vl = ctx->GetS32(3);
            int vr = ctx->GetS32(7);
            // C# division would throw DivideByZeroException for a zero divisor and
            // OverflowException for int.MinValue / -1, so those two cases assign fixed LO/HI
            // results instead.
            if (vr == 0) { ctx->LO = vl < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(long)vl; }
            else if (vl == int.MinValue && vr == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(long)(vl / vr); ctx->HI = (ulong)(long)(vl % vr); }
            // Only the remainder is kept, for example 125 / 60 leaves HI = 5 in r20, while the
            // quotient in LO is discarded.
            ctx->SetU64(2, ctx->HI);
            ctx->SetU64(31, 0x001FD07CUL);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001E3138(ctx, ram);
            bool bgtzCond2 = ctx->GetS64(21) <= 0L;
            // r19 points to the second 16-byte area at sp+32, and r22 holds sp+16. They are used
            // as a pair by each sub_001E3138 call below.
            ctx->SetS32(19, ctx->GetS32(29) + 32);
            if (!bgtzCond2)
            {
                ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // r16 counts down before the calls and the test runs after them, so r21 = 3 gives
                // exactly three passes.
                do
                {
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 1);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001FD0B8UL);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    sub_001E31F8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001FD0C4UL);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001E3138(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944420));
                    ctx->SetU64(31, 0x001FD0D0UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00353B28(ctx, ram);
                    bool bnelCond3 = ctx->GetU64(16) != ctx->GetU64(0);

                    // r6 is cleared before the loop and again after each pass, so every
                    // sub_001E31F8 call here gets r6 = 0.
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!bnelCond3) break;
                } while (true);
            }
            bool bgtzCond4 = ctx->GetS64(20) <= 0L;


            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // The partial pass repeats the same three calls, but with the remainder in r9 and r8 =
            // 0 where the loop used r8 = 1.
            if (!bgtzCond4)
            {
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001FD0FCUL);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001E31F8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001FD108UL);
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                sub_001E3138(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944420));
                ctx->SetU64(31, 0x001FD114UL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00353B28(ctx, ram);
            }
            ctx->SetS32(3, 5308416);
            ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384));
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 204));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001FD144UL);
            // The +204 word behind the global pointer overwrites the first word of the sp+16 area
            // before the last sub_001E31F8 call, which gets both the count r21 and the remainder
            // r20.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
            sub_001E31F8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001FD150UL);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            sub_001E3138(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001FD160UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
            // sub_001E0DF0 receives the global pointer word and the sp+32 area, and sub_003566C8
            // then receives the word read from r23's base and the sp+16 area.
            sub_001E0DF0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944420));
            ctx->SetU64(31, 0x001FD16CUL);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003566C8(ctx, ram);
        }
        // r5 is reloaded from +52 because the argument registers were overwritten by the calls
        // above, and r4 is restored from r30.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        ctx->SetU64(31, 0x001FD178UL);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_001FD1B8(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        // This global pointer is read before the epilogue, and the store through it at +520
        // happens after the saved registers are restored.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944424));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 520, ctx->GetU32(0));
        // Epilogue
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Control goes back to the caller address restored into r31 from +64, after the stack
        // pointer returns to its entry value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
