/*
 * Advances a table of signed byte entries that belongs to the guest object passed in R4. All work
 * runs through the shared CpuContext registers and guest RAM, with R29 as the stack pointer and
 * R31 as the return link. The method saves the registers it reuses in a 0xA0-byte frame, keeps the
 * object in R30 and the table base R30 + 4 in R19, and asks sub_001EFB40 for the index of each
 * entry it inspects. Entries move through the values 0, 1, 2 and 3. When a checked entry holds 2,
 * a sub_001DDD08 then sub_001B47A0 call pair runs and the entry is set to 3; in all but one such
 * check the method then leaves with a distinct nonzero code in R2. After the entry check, every
 * exit runs the same restore and returns through RuntimeDispatcher.OnReturn, with R2 holding 0
 * unless an early exit set a code.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes all inputs through ctx, and R4 holds the guest address of the object whose byte
        /// table is updated. The result is left in R2: either 0, or one of the early-exit codes
        /// 0x21, 0x23, 0x25, 0x27 to 0x2C, 0x2E, 0x36, 0x37 or 0x38. ram is the guest memory base
        /// used by every Ps2Memory access and passed on unchanged to each callee.
        /// </summary>
        public static unsafe void sub_001F0DF0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the body is skipped
            // entirely, so no frame is pushed and no register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x001F0DF0, ctx, ram))
                return;

            // Opens a 160-byte frame, since 0xFFFFFF60 as int is -0xA0. The matching + 0xA0 at the
            // end must stay in step with it, and so must every save offset below; they run from
            // +0x00 to +0x90, and the last 16-byte slot ends exactly at 0xA0.
            ctx->SetS32(Reg.R29, ctx->GetS32(Reg.R29) + unchecked((int)(0xFFFFFF60)));
            // Second argument 0x15 for the first sub_001EFB40 call, set early because none of the
            // saves below touch R5.
            ctx->SetS32(Reg.R5, 0x15);
            // Each register this method overwrites and must hand back is stored as a full 128-bit
            // value, so the upper halves survive. R30 is saved first because the next step
            // replaces it.
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000010), ctx->GetVec(Reg.R30));
            // R30 keeps the object address for the whole method; adding R0, which reads as zero,
            // is a plain copy. R4 cannot hold it because R4 is reused as the first argument of
            // every call.
            ctx->SetU64(Reg.R30, (ctx->GetU64(Reg.R4) + ctx->GetU64(Reg.R0)));
            // R21, R23 and R16 to R20 and R22 are all reassigned below, so each needs a slot here
            // and a matching reload in the epilogue.
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000040), ctx->GetVec(Reg.R21));
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000020), ctx->GetVec(Reg.R23));
            // Arguments (1, 0x15) for sub_001EFB40. Its R2 result is used as a byte index into the
            // table at R30 + 4.
            ctx->SetS32(Reg.R4, 0x1);
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000090), ctx->GetVec(Reg.R16));
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000080), ctx->GetVec(Reg.R17));
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000070), ctx->GetVec(Reg.R18));
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000060), ctx->GetVec(Reg.R19));
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000050), ctx->GetVec(Reg.R20));
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000030), ctx->GetVec(Reg.R22));
            // Only the low 64 bits of R31 are kept, at offset 0. The epilogue reloads it and
            // returns through it, so the save must come before the first call overwrites R31.
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000000), ctx->GetU64(Reg.R31));
            // R31 is set to a guest return address right before each call, as the link value the
            // callee returns through. Every later R31 assignment followed by a call works the same
            // way.
            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0E30));
            // R23 starts at 1 and is cleared to 0 by later steps when an inspected entry is not
            // finished. If it is still 1 at the end, one more entry is set to 3.
            ctx->SetS32(Reg.R23, 0x1);
            sub_001EFB40(ctx, ram);
            // R21 is the current entry index. Every later stage reads table[R21], and a stage that
            // does not act on its entry adds one to R21, so the next stage looks at the following
            // entry.
            ctx->SetU64(Reg.R21, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
            ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R30) + 0x4);
            // Entry address = R30 + 4 + R21. For example, with R21 = 5 it is R30 + 9.
            ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R2) + ctx->GetS32(Reg.R21));
            // Entries are read as sbyte so they compare as signed values. For example 0xFF becomes
            // -1, which a later check depends on.
            ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
            // The do/while(false) acts as one block. Each break jumps straight to the register
            // restore with R2 already holding an exit code, while falling off the end returns 0.
            do
            {
                // A nonzero entry is left as it is and only the table base is rebuilt; a zero
                // entry takes the else path, which sets it to 1.
                if ((ctx->GetU64(Reg.R3) != ctx->GetU64(Reg.R0)))
                {
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R30) + 0x4);
                }
                else
                {
                    // Stores the low byte of R23, which is 1 here, so the entry goes from 0 to 1.
                    // The store comes before the check below, so the entry stays 1 even when that
                    // check ends the method.
                    Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000), (byte)(ctx->GetU32(Reg.R23)));
                    ctx->SetS32(Reg.R2, 0x00510000);
                    // Loads the pointer stored at 0x00514EA8 (0x00510000 + 0x4EA8), then reads the
                    // word at offset 0x3C of the object it points to.
                    ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00004EA8)));
                    ctx->SetS32(Reg.R3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R4) + 0x0000003C)));
                    // Signed compare: R3 becomes 1 when that word is below 6. For example, 5 or -1
                    // take the early-exit path, while 6 or 7 continue.
                    ctx->SetU64(Reg.R3, (ctx->GetS64(Reg.R3) < 6L) ? 1UL : 0UL);
                    bool belowSix = ctx->GetU64(Reg.R3) != ctx->GetU64(Reg.R0);
                    // R16 = 0x00490000, so the shared word at 0x0049292C (0x00490000 + 0x292C) is
                    // reached by adding 0x292C.
                    ctx->SetS32(Reg.R16, 0x00490000);
                    if (belowSix)
                    {
                        // The word at 0x0049292C is read twice: once to test it, and once into R4
                        // as the argument for sub_002737C8 when it is already set.
                        ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                        bool hasHandle = ctx->GetU64(Reg.R2) != ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                        // A zero word is filled in first. sub_003C03B0 is called with R4 = 0x8C,
                        // its R2 result is passed to sub_00273678, and that call's R2 is stored
                        // back at 0x0049292C and reloaded into R4. The same fill-then-use sequence
                        // recurs in each later unset branch, so those branches find the word
                        // already set.
                        if (!hasHandle)
                        {
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0E78));
                            ctx->SetS32(Reg.R4, 0x8C);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0E80));
                            ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                        }
                        // R5 is built in two steps: SetS32 of 0xFC510000, then an OR with 0xAC7,
                        // giving low 32 bits 0xFC510AC7. It is passed along with the word at
                        // 0x0049292C in R4.
                        ctx->SetS32(Reg.R5, unchecked((int)0xFC510000));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0E94));
                        ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xAC7UL));
                        sub_002737C8(ctx, ram);
                        // Exit code 0x21: the entry was just set to 1 and the word at offset 0x3C
                        // was below 6.
                        ctx->SetS32(Reg.R2, 0x21);
                        break;
                    }
                    // When that word is 6 or more, the method continues with the new 1 entry and
                    // rebuilds the table base in R2, exactly as the nonzero path does.
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R30) + 0x4);
                }
                ctx->SetS32(Reg.R4, 0x1);
                // From here on, R19 holds the table base R30 + 4 for the rest of the method, and
                // every later entry address is R19 plus an index.
                ctx->SetU64(Reg.R19, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R2) + ctx->GetS32(Reg.R21));
                // The entry is re-read instead of reusing R3, because the else path above may have
                // changed it from 0 to 1.
                ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                // Stage one acts only when table[R21] is 1; any other value moves R21 on to the
                // next entry.
                if ((ctx->GetU64(Reg.R3) != ctx->GetU64(Reg.R4)))
                {
                    ctx->SetS32(Reg.R21, ctx->GetS32(Reg.R21) + 0x1);
                }
                else
                {
                    ctx->SetS32(Reg.R4, 0x2);
                    ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0EC4));
                    ctx->SetS32(Reg.R5, 0xD3);
                    // Arguments (2, 0xD3). The R2 result becomes R18, the index of the first of
                    // two sub-entries checked here.
                    sub_001EFB40(ctx, ram);
                    // R20 = 1 is the all-done flag; each sub-entry that is not 3 clears it, along
                    // with R23.
                    ctx->SetS32(Reg.R20, 0x1);
                    ctx->SetU64(Reg.R18, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                    // R22 keeps the first sub-entry's address so it can be written back as 2 after
                    // the calls below.
                    ctx->SetS32(Reg.R22, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R22) + 0x00000000))));
                    bool firstIsOne = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R20);
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    // A sub-entry at 1 can be promoted to 2 only when the word at 0x00514EA4 is
                    // nonzero. That word is used as an object pointer, and its field at +0x590
                    // becomes R17.
                    if (firstIsOne)
                    {
                        ctx->SetS32(Reg.R2, 0x00510000);
                        ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00004EA4)));
                        bool hasState = ctx->GetU64(Reg.R2) != ctx->GetU64(Reg.R0);
                        // R5 = 6 for the first sub_00202120 call. It is set again before the
                        // second call, since the first call may change R5.
                        ctx->SetS32(Reg.R5, 0x6);
                        if (hasState)
                        {
                            ctx->SetS32(Reg.R17, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000590)));
                            ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0EFC));
                            ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R17) + ctx->GetU64(Reg.R0)));
                            // sub_00202120 is called twice on the same R17 with R5 = 6: first with
                            // R6 = 0, then with R6 = 1. The first R2 is parked in R16 because the
                            // second call overwrites R2.
                            sub_00202120(ctx, ram);
                            ctx->SetU64(Reg.R16, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                            ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R17) + ctx->GetU64(Reg.R0)));
                            ctx->SetS32(Reg.R5, 0x6);
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0F10));
                            ctx->SetS32(Reg.R6, 0x1);
                            sub_00202120(ctx, ram);
                            // The difference of the two results decides promotion. For example, 5
                            // - 3 = 2 is above zero, so the sub-entry becomes 2; 3 - 3 = 0 or a
                            // negative result leaves it at 1. The test is signed, on the 64-bit
                            // register.
                            ctx->SetS32(Reg.R16, ctx->GetS32(Reg.R16) - ctx->GetS32(Reg.R2));
                            bool noneLeft = ctx->GetS64(Reg.R16) <= 0L;
                            // R2 = 2 is loaded before the test, so the store below writes 2.
                            ctx->SetS32(Reg.R2, 0x2);
                            if (!noneLeft)
                            {
                                Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R22) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                            }
                        }
                        // Rebuilds the sub-entry address in R2, because the calls above overwrote
                        // R2.
                        ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    }
                    ctx->SetS32(Reg.R4, 0x2);
                    // Re-reads the sub-entry, so a promotion to 2 just above is handled in this
                    // same call.
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    bool firstIsTwo = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R4);
                    ctx->SetS32(Reg.R3, 0x3);
                    // A sub-entry at 2 is finished here. sub_001DDD08's R2 result is passed as R4
                    // to sub_001B47A0, with R5 = 0xD3 and R6 = 0. A zero result from sub_001B47A0
                    // adds the sub_002737C8 call on the word at 0x0049292C. Either way the
                    // sub-entry is written as 3 and the method exits with 0x36.
                    if (firstIsTwo)
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0F3C));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0xD3);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0F4C));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        // R2 is set to 3 right after the test, so both result paths reach the
                        // store below with 3 in R2. The unset branch sets it again after its calls
                        // overwrite R2.
                        bool firstUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (firstUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            // Same lazy fill of the word at 0x0049292C as in the first block.
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0F6C));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0F74));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            // Same two-step R5 build with other halves: 0xF72F0000 | 0xA3C gives
                            // low 32 bits 0xF72F0A3C. Every later finishing branch uses this same
                            // value.
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0F88));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        // The sub-entry address goes in R3 because R2 holds the value being
                        // stored.
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x36);
                        break;
                    }
                    // Only a sub-entry at 3 counts as done, and any other value clears both R20
                    // and R23. R18 then steps to the second sub-entry.
                    bool firstIsThree = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R3);
                    ctx->SetS32(Reg.R18, ctx->GetS32(Reg.R18) + 0x1);
                    if (!firstIsThree)
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    // R4 still holds 2, so this tests the second sub-entry for 2. It gets the same
                    // finishing treatment, with R5 = 0xD4 and exit code 0x37.
                    if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R4)))
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0FC4));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0xD4);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0FD4));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool secondUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (secondUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            // Same lazy fill of the word at 0x0049292C before sub_002737C8.
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0FF4));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F0FFC));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1010));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x37);
                        break;
                    }
                    // Same done check for the second sub-entry: anything but 3 clears R20 and R23.
                    if ((ctx->GetU64(Reg.R2) != ctx->GetU64(Reg.R3)))
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    // If either sub-entry was not 3, stage one gives up on this entry and moves
                    // R21 on. If both were 3, the main entry itself is finished in the else
                    // branch.
                    if ((ctx->GetU64(Reg.R20) == ctx->GetU64(Reg.R0)))
                    {
                        ctx->SetS32(Reg.R21, ctx->GetS32(Reg.R21) + 0x1);
                    }
                    else
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1044));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0x15);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1054));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        // The call pair runs with R5 = 0x15 for the main entry. Its address R19 +
                        // R21 is computed into R3 before the possible sub_002737C8 detour, and is
                        // recomputed after it because that detour overwrites R3.
                        sub_001B47A0(ctx, ram);
                        bool pairUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                        if (pairUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1074));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F107C));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1090));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                        }
                        ctx->SetS32(Reg.R2, 0x3);
                        // On every path through this branch, the main entry at table[R21] becomes
                        // 3.
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R4, 0x1);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F10A8));
                        ctx->SetS32(Reg.R5, 0xC);
                        // Arguments (1, 0xC). The entry at the returned index is then read as a
                        // signed byte and compared with -1.
                        sub_001EFB40(ctx, ram);
                        ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R2));
                        ctx->SetS32(Reg.R4, -1);
                        ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                        // Only an entry holding 0xFF, read as -1, triggers the five extra call
                        // pairs below; any other value exits straight away. Both paths return
                        // 0x38.
                        if ((ctx->GetU64(Reg.R3) != ctx->GetU64(Reg.R4)))
                        {
                            ctx->SetS32(Reg.R2, 0x38);
                            break;
                        }
                        // Five sub_001DDD08/sub_001B47A0 pairs run in fixed order, with R5 = 0x79,
                        // 0x7A, 0x7B, 0x7C and 0xC and R6 = 0. Their results are not checked, and
                        // no table entry is written here.
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F10C4));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0x79);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F10D4));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F10DC));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0x7A);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F10EC));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F10F4));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0x7B);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1104));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F110C));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0x7C);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F111C));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1124));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0xC);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1134));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        ctx->SetS32(Reg.R2, 0x38);
                        break;
                    }
                }
                // R17 = 0x16 is the R5 argument used when stage three finishes its main entry;
                // stage five derives 0x17 from it.
                ctx->SetS32(Reg.R17, 0x16);
                ctx->SetS32(Reg.R16, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000))));
                // Stage two handles a zero entry. R20 is set to 1 first, so the store below writes
                // 1.
                bool entryEmpty = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                ctx->SetS32(Reg.R20, 0x1);
                if (entryEmpty)
                {
                    ctx->SetS32(Reg.R4, 0x2);
                    ctx->SetU64(Reg.R31, unchecked((ulong)0x1F115C));
                    ctx->SetS32(Reg.R5, 0x72);
                    // Arguments (2, 0x72). If the entry at the returned index is 3, a call pair
                    // with R5 = 0x336 runs, table[R21] goes from 0 to 1, and the method exits with
                    // 0x25.
                    sub_001EFB40(ctx, ram);
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R2));
                    ctx->SetS32(Reg.R4, 0x3);
                    ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    // Any other value clears R20, and then R23 after this if/else; the method
                    // moves on with table[R21] still 0.
                    if ((ctx->GetU64(Reg.R3) != ctx->GetU64(Reg.R4)))
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    else
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1178));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0x336);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1188));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000), (byte)(ctx->GetU32(Reg.R20)));
                        ctx->SetS32(Reg.R2, 0x25);
                        break;
                    }
                    ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                }
                // Stage three works like stage one, but on a chain of four sub-entries starting at
                // the index from sub_001EFB40(2, 0xDD). Each sub-entry at 2 is finished with its
                // own R5 value (0xDD, 0xDE, 0xDF, 0xE0) and exit code (0x23, 0x27, 0x28, 0x29).
                // Each one that is not 3 clears R20 and R23.
                ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                ctx->SetS32(Reg.R4, 0x1);
                ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                // A stage-three entry that is not 1 moves R21 on to the next entry.
                if ((ctx->GetU64(Reg.R3) != ctx->GetU64(Reg.R4)))
                {
                    ctx->SetS32(Reg.R21, ctx->GetS32(Reg.R21) + 0x1);
                }
                else
                {
                    ctx->SetS32(Reg.R4, 0x2);
                    ctx->SetU64(Reg.R31, unchecked((ulong)0x1F11B8));
                    ctx->SetS32(Reg.R5, unchecked((int)0xDD));
                    sub_001EFB40(ctx, ram);
                    ctx->SetU64(Reg.R18, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                    ctx->SetS32(Reg.R4, 0x2);
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    // R4 = 2 and R3 = 3 stay unchanged through all four checks on the paths that
                    // continue. They serve as the ready value and the done value.
                    bool chainIsTwo = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R4);
                    ctx->SetS32(Reg.R3, 0x3);
                    if (chainIsTwo)
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F11D8));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, unchecked((int)0xDD));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F11E8));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool chainFirstUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (chainFirstUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            // Same lazy fill of the word at 0x0049292C as in the first block.
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1208));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1210));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1224));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x23);
                        break;
                    }
                    bool chainFirstDone = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R3);
                    // R18 advances after every done check, so the four checks read R18, R18 + 1,
                    // R18 + 2 and R18 + 3 as returned by the call.
                    ctx->SetS32(Reg.R18, ctx->GetS32(Reg.R18) + 0x1);
                    if (!chainFirstDone)
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R4)))
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1260));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, unchecked((int)0xDE));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1270));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool chainSecondUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (chainSecondUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1290));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1298));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F12AC));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x27);
                        break;
                    }
                    bool chainSecondDone = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R3);
                    ctx->SetS32(Reg.R18, ctx->GetS32(Reg.R18) + 0x1);
                    if (!chainSecondDone)
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R4)))
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F12E8));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, unchecked((int)0xDF));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F12F8));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool chainThirdUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (chainThirdUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1318));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1320));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1334));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x28);
                        break;
                    }
                    bool chainThirdDone = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R3);
                    ctx->SetS32(Reg.R18, ctx->GetS32(Reg.R18) + 0x1);
                    if (!chainThirdDone)
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R4)))
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1370));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, unchecked((int)0xE0));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1380));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool chainFourthUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (chainFourthUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F13A0));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F13A8));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F13BC));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x29);
                        break;
                    }
                    // Done check for the fourth sub-entry, with the same clearing of R20 and R23.
                    if ((ctx->GetU64(Reg.R2) != ctx->GetU64(Reg.R3)))
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    // R20 is still 1 only when all four sub-entries were 3. The main entry is then
                    // finished with R5 = R17 (0x16), and the method exits with 0x2A.
                    if ((ctx->GetU64(Reg.R20) == ctx->GetU64(Reg.R0)))
                    {
                        ctx->SetS32(Reg.R21, ctx->GetS32(Reg.R21) + 0x1);
                    }
                    else
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F13F0));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R17) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1400));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool chainUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (chainUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1420));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1428));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F143C));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x2A);
                        break;
                    }
                }
                // Computes 0x17 as a sign-extended 16-bit value: (0x16 + 1) << 16 is 0x00170000,
                // and the arithmetic >> 16 brings back 0x17. A sum with bit 15 set would come back
                // negative.
                ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R17) + 0x1);
                ctx->SetS32(Reg.R16, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                ctx->SetS32(Reg.R2, (int)((uint)ctx->GetU32(Reg.R2) << (int)(0x10 & 0x1F)));
                ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000))));
                ctx->SetS32(Reg.R17, ctx->GetS32(Reg.R2) >> (int)(0x10 & 0x1F));
                // Stage four handles a zero entry by calling through a target read from guest
                // memory. R20 = 1 is again the value written on success.
                bool callbackPending = ctx->GetU64(Reg.R3) == ctx->GetU64(Reg.R0);
                ctx->SetS32(Reg.R20, 0x1);
                if (callbackPending)
                {
                    // The word at R30 + 0 points to a record. The record's signed halfword at
                    // +0x30 and its word at +0x34 supply the call setup below. R5 = 4 and R6 =
                    // 0x10 are passed as further arguments.
                    ctx->SetS32(Reg.R3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R30) + 0x00000000)));
                    ctx->SetS32(Reg.R5, 0x4);
                    ctx->SetS32(Reg.R6, 0x10);
                    ctx->SetS32(Reg.R4, (short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000030)));
                    ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000034)));
                    uint target = (ctx->GetU32(Reg.R2));
                    ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1488));
                    // The first argument is R30 plus that signed halfword. For example, an offset
                    // of -8 passes R30 - 8.
                    ctx->SetS32(Reg.R4, ctx->GetS32(Reg.R30) + ctx->GetS32(Reg.R4));
                    // CallIndirect dispatches to the guest address read from +0x34. R31 was set
                    // just before, so the callee returns here.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // A zero R2 from the target clears R20, then R23, and leaves the entry at 0. A
                    // nonzero R2 runs a call pair with R5 = 0x337, sets table[R21] to 1, and exits
                    // with 0x2B.
                    if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    else
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1498));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, 0x337);
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F14A8));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000), (byte)(ctx->GetU32(Reg.R20)));
                        ctx->SetS32(Reg.R2, 0x2B);
                        break;
                    }
                    ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                }
                // Stage five reads table[R21] with R21 unchanged by stage four, so it sees the
                // same entry stage four just examined.
                ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                ctx->SetS32(Reg.R3, 0x1);
                ctx->SetS32(Reg.R16, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                bool slotIsOne = ctx->GetU64(Reg.R16) == ctx->GetU64(Reg.R3);
                ctx->SetS32(Reg.R4, 0x2);
                // Only an entry at 1 is handled; any other value skips to the final step.
                if (slotIsOne)
                {
                    ctx->SetU64(Reg.R31, unchecked((ulong)0x1F14D4));
                    ctx->SetS32(Reg.R5, unchecked((int)0xE7));
                    // Arguments (2, 0xE7). A first sub-entry at 2 is finished with R5 = 0xE7 and
                    // exit code 0x2C, as in the earlier stages.
                    sub_001EFB40(ctx, ram);
                    ctx->SetU64(Reg.R18, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                    // R7 = 2 serves both as the ready value for this test and as the value written
                    // when the second sub-entry is promoted below.
                    ctx->SetS32(Reg.R7, 0x2);
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000))));
                    bool slotIsTwo = ctx->GetU64(Reg.R3) == ctx->GetU64(Reg.R7);
                    ctx->SetS32(Reg.R2, 0x3);
                    if (slotIsTwo)
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F14F4));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, unchecked((int)0xE7));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1504));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool slotUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (slotUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1524));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F152C));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1540));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x2C);
                        break;
                    }
                    // R2 was set to 3 above, so this is the done test for the first sub-entry; R18
                    // then steps to the second.
                    bool slotDone = ctx->GetU64(Reg.R3) == ctx->GetU64(Reg.R2);
                    ctx->SetS32(Reg.R18, ctx->GetS32(Reg.R18) + 0x1);
                    if (!slotDone)
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    ctx->SetS32(Reg.R6, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R6) + 0x00000000))));
                    // R16 still holds 1 from the main entry test, so this checks whether the
                    // second sub-entry is 1.
                    bool nextIsOne = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R16);
                    ctx->SetS32(Reg.R16, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                    // A second sub-entry at 1 is promoted to 2, taken from R7, only when the word
                    // at offset 0x3C of the object pointed to from 0x00514EA8 equals 7. Either
                    // way, R16 ends up addressing the second sub-entry.
                    if (nextIsOne)
                    {
                        ctx->SetS32(Reg.R4, 0x00510000);
                        ctx->SetS32(Reg.R5, 0x7);
                        ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R4) + 0x00004EA8)));
                        ctx->SetS32(Reg.R3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x0000003C)));
                        if ((ctx->GetU64(Reg.R3) == ctx->GetU64(Reg.R5)))
                        {
                            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R6) + 0x00000000), (byte)(ctx->GetU32(Reg.R7)));
                        }
                        else
                        {
                            ctx->SetS32(Reg.R16, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R18));
                        }
                    }
                    ctx->SetS32(Reg.R3, 0x2);
                    ctx->SetS32(Reg.R2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000))));
                    // A second sub-entry at 2 is finished here without leaving: a call pair with
                    // R5 = 0xE8 runs and the entry becomes 3. For example, a 1 promoted above
                    // because the word is 7 goes 1 to 2 to 3 within this one call.
                    if ((ctx->GetU64(Reg.R2) != ctx->GetU64(Reg.R3)))
                    {
                        ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000))));
                    }
                    else
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F15A8));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetS32(Reg.R5, unchecked((int)0xE8));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F15B8));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        ctx->SetS32(Reg.R3, 0x3);
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000), (byte)(ctx->GetU32(Reg.R3)));
                        ctx->SetS32(Reg.R3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x00000000))));
                    }
                    ctx->SetS32(Reg.R2, 0x3);
                    // R3 holds the second sub-entry's current value on both paths, and anything
                    // but 3 clears R20 and R23.
                    if ((ctx->GetU64(Reg.R3) != ctx->GetU64(Reg.R2)))
                    {
                        ctx->SetU64(Reg.R20, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R23, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                    }
                    // If both sub-entries were done, the main entry is finished with R5 = R17,
                    // which is 0x17 here, and the method exits with 0x2E.
                    if ((ctx->GetU64(Reg.R20) != ctx->GetU64(Reg.R0)))
                    {
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F15E8));
                        sub_001DDD08(ctx, ram);
                        ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R17) + ctx->GetU64(Reg.R0)));
                        ctx->SetU64(Reg.R31, unchecked((ulong)0x1F15F8));
                        ctx->SetU64(Reg.R6, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                        sub_001B47A0(ctx, ram);
                        bool groupUnset = ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0);
                        ctx->SetS32(Reg.R2, 0x3);
                        if (groupUnset)
                        {
                            ctx->SetS32(Reg.R16, 0x00490000);
                            ctx->SetS32(Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            // Same lazy fill of the word at 0x0049292C as in the first block.
                            if ((ctx->GetU64(Reg.R2) == ctx->GetU64(Reg.R0)))
                            {
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1618));
                                ctx->SetS32(Reg.R4, 0x8C);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1620));
                                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R2) + ctx->GetU64(Reg.R0)));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C), (uint)(ctx->GetU32(Reg.R2)));
                            }
                            ctx->SetS32(Reg.R5, unchecked((int)0xF72F0000));
                            ctx->SetS32(Reg.R4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(Reg.R16) + 0x0000292C)));
                            ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1634));
                            ctx->SetU64(Reg.R5, (ctx->GetU64(Reg.R5) | 0xA3CUL));
                            sub_002737C8(ctx, ram);
                            ctx->SetS32(Reg.R2, 0x3);
                        }
                        ctx->SetS32(Reg.R3, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R21));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R3) + 0x00000000), (byte)(ctx->GetU32(Reg.R2)));
                        ctx->SetS32(Reg.R2, 0x2E);
                        break;
                    }
                }
                // R23 is still 1 only if no step above cleared it. In that case sub_001EFB40(0, 2)
                // supplies one more index, and the entry at that index is set to 3.
                bool noFinish = ctx->GetU64(Reg.R23) == ctx->GetU64(Reg.R0);
                ctx->SetU64(Reg.R4, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
                if (!noFinish)
                {
                    ctx->SetU64(Reg.R31, unchecked((ulong)0x1F1658));
                    ctx->SetS32(Reg.R5, 0x2);
                    sub_001EFB40(ctx, ram);
                    ctx->SetS32(Reg.R2, ctx->GetS32(Reg.R19) + ctx->GetS32(Reg.R2));
                    ctx->SetS32(Reg.R3, 0x3);
                    Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(Reg.R2) + 0x00000000), (byte)(ctx->GetU32(Reg.R3)));
                }
                // Normal completion returns 0 in R2.
                ctx->SetU64(Reg.R2, (ctx->GetU64(Reg.R0) + ctx->GetU64(Reg.R0)));
            }
            while (false);

            // Reloads each saved register from the offset used on entry. This relies on R29 being
            // unchanged since the saves, and the body never writes R29.
            ctx->SetVec(Reg.R16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000090)));
            ctx->SetVec(Reg.R17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000080)));
            ctx->SetVec(Reg.R18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000070)));
            ctx->SetVec(Reg.R19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000060)));
            ctx->SetVec(Reg.R20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000050)));
            ctx->SetVec(Reg.R21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000040)));
            ctx->SetVec(Reg.R22, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000030)));
            ctx->SetVec(Reg.R23, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000020)));
            ctx->SetVec(Reg.R30, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000010)));
            ctx->SetU64(Reg.R31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(Reg.R29) + 0x00000000)));
            // Releases the 0xA0-byte frame opened on entry.
            ctx->SetS32(Reg.R29, ctx->GetS32(Reg.R29) + 0xA0);
            // Hands the restored R31 to the dispatcher as the return target.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.R31));
        }
    }
}
