/*
 * Runs one routine against the CPU context and RAM. It saves registers 16, 17 and 31 in a 112-byte
 * frame, keeps its two inputs (registers 4 and 5) in registers 17 and 16, and stops early when
 * sub_001249A0 returns zero. When sub_003E0188 then returns zero, it clears a flag bit at offset
 * 196 of the first input and makes a table call on the object at offset 920 if there is one. It
 * then zeroes that slot and passes a 60-byte stack copy of offsets 980 to 1039 to sub_00293F20.
 * Otherwise it reads a state byte and a halfword from that object's 8-byte entry array and may go
 * on through sub_0012A4B0, sub_0024E080 and a table call to sub_0028CB48. Every path restores the
 * saved registers and pops the frame before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments go in registers 4 to 9 and results come back in register 2 for every call here;
    /// register 0 is used as a zero value, so "x + GetU64(0)" is a plain register copy.
    /// </summary>
    public static unsafe void sub_00286FF0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true the method returns at once, before any frame is
        // pushed, so nothing needs restoring.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2650096U, ctx, ram))
            return;
        // Pushes a 112-byte frame: sp+96 and sp+80 hold the full 128-bit values of registers 16
        // and 17, sp+64 holds register 31, and sp+0 to sp+59 later serve as a scratch buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        // Register 16 takes the second input and register 17 the first; later code reads them
        // after calls, and the caller's values come back from the frame at exit.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU64(31));
        // sub_001249A0 receives the address 196 bytes into the first input and the value 10; a
        // zero result in register 2 skips all remaining work.
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        ctx->SetU64(31, 2650132UL);
        ctx->SetS32(5, 10);
        sub_001249A0(ctx, ram);
        bool vec17Restored = false;
        // On a zero result only register 16 is reloaded here, because registers 17 and 31 are
        // restored at the shared exit.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        }
        else
        {
            ctx->SetU64(31, 2650148UL);
            // The second input is passed alone to sub_003E0188; its result picks between the
            // flag-clearing path and the state-lookup path.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196U));
                // Builds the mask 0xFFFDFFFF: -196608 is 0xFFFD0000 in 32 bits, sign-extended, and
                // OR-ing 0xFFFF fills the low half, so the AND clears only bit 17 (0x20000) of the
                // word at offset 196, e.g. 0x00020005 becomes 0x00000005.
                ctx->SetS32(2, -196608);
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920U));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // The pointer at offset 920 is read before the flag word is written back; a zero
                // pointer skips the table call, but the slot is still zeroed afterwards.
                bool noOwner = ctx->GetU64(6) == ctx->GetU64(0);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196U, ctx->GetU32(3));
                if (!noOwner)
                {
                    // The object's word at +132 points to a table whose signed halfword at +8 is
                    // added to the object pointer to form register 4 and whose word at +12 is the
                    // call target; register 5 is 3.
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132U));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
                    uint handlerAddress = ctx->GetU32(3);
                    ctx->SetU64(31, 2650504UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(handlerAddress, ctx, ram);
                }
                // Zeroes the pointer at offset 920 after the table call, whether or not an object
                // was present.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 920U, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Each LoadDoubleLeft/Right pair fills one register with eight bytes that need not
                // be 8-byte aligned, the Left address being the Right address plus 7; offsets 980
                // to 1011 go into registers 2, 3, 6 and 7.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 987U);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 980U);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 995U);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 988U);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 1003U);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 996U);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 1011U);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 1004U);
                // The matching store pairs write those 32 bytes to sp+0 through sp+31, again
                // without assuming alignment.
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15U);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8U);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23U);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16U);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 31U);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 24U);
                // Offsets 1012 to 1035 go to sp+32 through sp+55 and the word at 1036 to sp+56,
                // completing a 60-byte copy of offsets 980 to 1039.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1019U);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1012U);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 1027U);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 1020U);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 1035U);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 1028U);
                ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1036U));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39U);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32U);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47U);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40U);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55U);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48U);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56U, ctx->GetU32(7));
                ctx->SetU64(31, 2650640UL);
                // sub_00293F20 gets the first input in register 4 and the copy's address in
                // register 5; the copy lives in this frame, so it is valid only until the frame is
                // popped.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00293F20(ctx, ram);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            }
            else
            {
                // Register 4 takes the object at offset 920 of the first input; its word at +144
                // is a signed index into an array of 8-byte entries whose start and end pointers
                // sit at +232 and +236.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920U));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144U));
                bool indexNegative = ctx->GetS64(3) < 0L;
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                bool stateFound = false;
                if (!indexNegative)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236U));
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232U));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                    // The entry count is (end - start) >> 3, e.g. start 0x1000 and end 0x1028 give
                    // 40 bytes and so 5 entries, and indexes 0 to 4 pass the signed compare below.
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetU64(2, ctx->GetS64(3) < (long)ctx->GetS64(2) ? 1UL : 0UL);
                    bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    // index << 3 is the entry's byte offset; it is computed before the branch but
                    // used only when the index is in range.
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 3));
                    if (!indexOutOfRange)
                    {
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        // The state is the entry's byte at +6, zero-extended: index 2 with start
                        // 0x1000 reads address 0x1016.
                        ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 6U));
                        stateFound = true;
                    }
                }
                // A negative or too-large index yields -1, and a found byte, being at most 255,
                // can never equal that value, so only the failed lookup ends the routine here.
                if (!stateFound)
                    ctx->SetS32(3, -1);
                ctx->SetS32(2, -1);
                bool noEntry = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                if (!noEntry)
                {
                    // The index is read and checked again, this time taking the entry's halfword
                    // at +4; register 2 stays 0 when the index is negative or out of range.
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144U));
                    bool secondIndexNegative = ctx->GetS64(3) < 0L;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!secondIndexNegative)
                    {
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232U));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236U));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        ctx->SetU64(2, ctx->GetS64(3) < (long)ctx->GetS64(2) ? 1UL : 0UL);
                        bool secondIndexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetU32(3) << 3));
                        if (!secondIndexOutOfRange)
                        {
                            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4U));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    // The two shifts sign-extend the low 16 bits into register 16, e.g. 0xFFFE
                    // becomes -2 and 0x0005 stays 5, replacing the second input held there.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetU64(31, 2650296UL);
                    ctx->SetS32(16, ctx->GetS32(2) >> 16);
                    // sub_0012A4B0 is called with register 4 still holding the object from offset
                    // 920; a zero result, or a zero halfword in register 16, ends the routine.
                    sub_0012A4B0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                    }
                    else
                    {
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                        }
                        else
                        {
                            // sub_0024E080 gets the sub_0012A4B0 result in register 4 and the
                            // halfword in register 5; its result replaces register 16, and zero
                            // ends the routine.
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2650324UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_0024E080(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                            }
                            else
                            {
                                // The result's word at +4 points to a table whose signed halfword
                                // at +216 is added to the result pointer for register 4 and whose
                                // word at +220 is the call target.
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216U));
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220U));
                                uint targetAddress = ctx->GetU32(2);
                                ctx->SetU64(31, 2650356UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(targetAddress, ctx, ram);
                                // A zero return from the table call discards the object, so
                                // register 2 below holds it only when the call returned non-zero.
                                if (ctx->GetU64(2) == 0UL)
                                    ctx->SetU64(16, ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                bool resultIsNull = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                                if (!resultIsNull)
                                {
                                    // A non-zero signed halfword at +12 of the object ends the
                                    // routine; register 17 is reloaded there and the flag stops
                                    // the shared exit from loading it twice.
                                    ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 12U));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                                        vec17Restored = true;
                                    }
                                    else
                                    {
                                        // For a zero halfword, two constants built from upper and
                                        // lower parts go to sub_0034A810 with register 6 set to 0.
                                        ctx->SetS32(4, 5308416);
                                        ctx->SetS32(5, 4980736);
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                                        ctx->SetU64(31, 2650408UL);
                                        ctx->SetS32(5, ctx->GetS32(5) + 24648);
                                        sub_0034A810(ctx, ram);
                                        // A non-zero result is a pointer whose first word becomes
                                        // register 6; a zero result leaves register 6 at 0.
                                        bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!lookupFailed)
                                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        // sub_0028CB48 gets the first input in register 4, 5 in
                                        // register 5, the looked-up word in register 6, another
                                        // built constant in register 7, 1 in register 8 and 0 in
                                        // register 9.
                                        ctx->SetS32(7, 4980736);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(7, ctx->GetS32(7) + 22904);
                                        ctx->SetS32(5, 5);
                                        ctx->SetS32(8, 1);
                                        ctx->SetU64(31, 2650448UL);
                                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_0028CB48(ctx, ram);
                                        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // The shared exit reloads register 17 unless the +12 branch already did, restores register
        // 31 from sp+64 and pops the 112 bytes pushed at entry.
        if (!vec17Restored)
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // OnReturn receives the restored register 31, so the frame must already be popped and
        // register 31 reloaded.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
