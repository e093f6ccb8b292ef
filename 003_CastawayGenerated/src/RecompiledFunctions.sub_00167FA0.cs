/*
 * Runs one routine against a PS2-style register context and RAM. It opens a 288-byte stack frame,
 * saves registers 16–23, 30 and 31, and passes values between calls through numbered registers,
 * with register 2 carrying each callee's result. Its second and third arguments (registers 5 and
 * 6) are kept in registers 22 and 19, and the third acts as a mode that selects which checks run.
 * After two setup calls it may hold a nonzero value in register 20, then walks a list whose cursor
 * lives at sp+64 and clears register 20 when an entry fails a flag test. Each exit after setup
 * calls sub_001E2B20 on the frame base, restores the saved registers and returns register 20 or
 * zero in register 2 through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // --- Game Code Functions ---
        public static unsafe void sub_00167FA0(CpuContext* ctx, byte* ram)
        {
            // Returns at once when RuntimeDispatcher.CheckEntry reports true for the entry value
            // 1474464 (0x167FA0, the address in the method name); on that path no frame is built
            // and no register is changed here.
            if (RuntimeDispatcher.CheckEntry(1474464u, ctx, ram)) return;
            // Register 29 is the stack pointer. Lowering it by 288 opens a frame whose slots
            // sp+64..sp+127 hold locals and sp+128..sp+287 hold saved registers; the +288 at the
            // end undoes it.
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            ctx->SetS32(2, 5308416);
            // Registers that are reused later are written out first. Each 128-bit slot at
            // sp+144..sp+272, and the 64-bit slot at sp+128, is read back from the same place at
            // L8.
            Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(23));
            // Adding register 0, which reads as zero, makes these additions plain register copies;
            // here register 4 receives the frame base sp as the first argument.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            // The constant 4294944416u wraps as a 32-bit unsigned sum, so the address is 5308416 −
            // 22880. The word loaded there stays in register 23 for both sub_001E47C0 calls.
            ctx->SetS32(23, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
            Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
            Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(22));
            // Registers 19 and 22 keep the incoming third and second arguments across the many
            // calls, because registers 5 and 6 are reloaded for each callee.
            ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetU64(22, (ctx->GetU64(5) + ctx->GetU64(0)));
            Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
            ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
            Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
            Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(20));
            Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(21));
            Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(30));
            Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
            // Register 31 is loaded with a distinct constant before every call; the value saved at
            // entry is restored at L8 and handed to OnReturn.
            ctx->SetU64(31, 1474540ul);
            ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
            sub_001C5470(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 1474552ul);
            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
            sub_001E47C0(ctx, ram);
            // A zero result from sub_001E47C0 skips the whole body and reaches the tail that calls
            // sub_001E2B20 and returns zero.
            bool notFound = (ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!notFound)
            {
                ctx->SetU64(31, 1474568ul);
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                // sub_001C1E78 receives sp and the mode. Its result, kept in register 20, is what
                // the routine returns unless a later check clears it.
                sub_001C1E78(ctx, ram);
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool noHandle = (ctx->GetU64(20) == (ctx->GetU64(0)));
                ctx->SetS32(4, (ctx->GetS32(29) + 64));
                // A zero result goes to L6 and is returned unchanged.
                if (noHandle)
                {
                    goto L6;
                }
                ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(31, 1474592ul);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                // Called with sp+64, the second argument and 0. Afterwards the word at sp+68 is
                // read as the current list entry, and zero there means the list is empty.
                sub_00254C50(ctx, ram);
                ctx->SetS32(2, 16);
                // Dispatch on the mode in register 19. 16 and 32 go to the kind-9 scan, and 1 and
                // 2 go straight to the flag loop at L2. Zero or negative modes go to L6. 3–15,
                // 17–31 and values above 32 go to L7. Both L6 and L7 return register 20 unchanged.
                bool isSixteen = (ctx->GetU64(19) == (ctx->GetU64(2)));
                ctx->SetU64(2, (ulong)((long)((ctx->GetS64(19) < 17L) ? 1 : 0)));
                if (!isSixteen)
                {
                    // Register 2 holds 1 when the mode is below 17 as a signed 64-bit value, so
                    // negative modes also take this branch.
                    bool atLeastSeventeen = (ctx->GetU64(2) == (ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)((long)((ctx->GetS64(19) < 3L) ? 1 : 0)));
                    if (!atLeastSeventeen)
                    {
                        bool atLeastThree = (ctx->GetU64(2) == (ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        if (atLeastThree)
                        {
                            goto L7;
                        }
                        bool notPositive = ctx->GetS64(19) <= 0L;
                        // For modes 1 and 2, register 4 receives the current entry pointer, which
                        // L2 tests to detect an empty list.
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        if (notPositive)
                        {
                            goto L6;
                        }
                        goto L2;
                    }
                    // Mode 17 or above: only 32 continues to the scan, and every other value
                    // leaves through L7.
                    ctx->SetS32(2, 32);
                    bool notThirtyTwo = !(ctx->GetU64(19) == (ctx->GetU64(2)));
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    if (notThirtyTwo)
                    {
                        goto L7;
                    }
                }
                // Modes 16 and 32: register 16 holds 9 as the kind to pass over. An empty list
                // goes to L3 with register 20 still set.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetS32(16, 9);
                bool noEntry = (ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (noEntry)
                {
                    goto L3;
                }
                // Each entry points, at offset 232, to a record whose signed halfword at offset 18
                // is compared as its kind.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 232u));
                goto L1;
            // L0 advances the cursor through sub_00220208 and stops at L3 once sp+68 reads zero.
            L0:
                ctx->SetU64(31, 1474680ul);
                ctx->SetS32(4, (ctx->GetS32(29) + 64));
                sub_00220208(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                bool endOfList = (ctx->GetU64(3) == (ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (endOfList)
                {
                    goto L3;
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 232u));
            L1:
                ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 18u));
                // Entries of kind 9 are passed over. The first entry of any other kind clears
                // register 20 and falls into L2 with that entry in register 4. For these modes,
                // then, only a list made wholly of kind-9 entries keeps the value.
                if (ctx->GetU64(3) == (ctx->GetU64(16)))
                {
                    goto L0;
                }
                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            L2:
                ctx->SetS32(21, (ctx->GetU64(4) == (ctx->GetU64(0))) ? 2 : 2);
                if (!(ctx->GetU64(4) == (ctx->GetU64(0))))
                {
                    // Register 16 walks the list from the entry at sp+68. It is raised by 132
                    // before the calls, so sub_00215868 receives the address 132 bytes into the
                    // entry.
                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    bool hasNextEntry;
                    do
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 232u));
                        ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 18u));
                        // Entries of kind 2 skip the checks and only advance.
                        bool sameKind = (ctx->GetU64(3) == (ctx->GetU64(21)));
                        ctx->SetS32(16, (ctx->GetS32(16) + 132));
                        if (!sameKind)
                        {
                            ctx->SetS32(5, 13);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1474760ul);
                            // Register 18 holds 8 as a constant for the tests below. Register 17
                            // keeps the record's first signed halfword as flag bits and is read
                            // before the calls.
                            ctx->SetS32(18, 8);
                            sub_00215868(ctx, ram);
                            ctx->SetS32(5, 1);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1474776ul);
                            ctx->SetS32(17, (int)(short)Read16(ctx, ram, ctx->GetU32(2)));
                            sub_00215868(ctx, ram);
                            // The halfword is read through register 2 as it stands after the
                            // second sub_00215868 call returns.
                            ctx->SetS32(5, (int)(short)Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                            // The value becomes ((8 − h) & 7) >> 1, which always falls in 0–3. For
                            // h = 3 this is 5 & 7 = 5, then 2; for h = 8 it is 0; for h = −1 it is
                            // 9 & 7 = 1, then 0.
                            ctx->SetS32(5, (ctx->GetS32(18) - ctx->GetS32(5)));
                            ctx->SetU64(5, (ctx->GetU64(5) & 7ul));
                            ctx->SetU64(31, 1474800ul);
                            ctx->SetS32(5, (int)(ctx->GetU32(5) >> 1));
                            // sub_001E30E0 receives the mode and that value. Its result, copied to
                            // register 3, is matched against 1, 8, 2 and 4.
                            sub_001E30E0(ctx, ram);
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, 1);
                            bool notOne = !(ctx->GetU64(3) == (ctx->GetU64(2)));
                            ctx->SetU64(2, (ctx->GetU64(17) & 2048ul));
                            // Result 1 with flag 2048, 8 with 1024, 2 with 256, or 4 with 512
                            // clears register 20 and ends the scan at once. Any other pairing
                            // leaves register 20 unchanged and the walk continues.
                            if (!notOne && !(ctx->GetU64(2) == (ctx->GetU64(0))))
                            {
                                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                                break;
                            }
                            bool notEight = !(ctx->GetU64(3) == (ctx->GetU64(18)));
                            ctx->SetU64(2, (ctx->GetU64(17) & 1024ul));
                            if (!notEight && !(ctx->GetU64(2) == (ctx->GetU64(0))))
                            {
                                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                                break;
                            }
                            bool notTwo = !(ctx->GetU64(3) == (ctx->GetU64(21)));
                            // Register 2 is set to 4 on both paths, so the following test always
                            // compares against 4.
                            ctx->SetS32(2, 4);
                            if (!notTwo)
                            {
                                ctx->SetU64(2, (ctx->GetU64(17) & 256ul));
                                if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                                {
                                    ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    break;
                                }
                                ctx->SetS32(2, 4);
                            }
                            bool notFour = !(ctx->GetU64(3) == (ctx->GetU64(2)));
                            ctx->SetU64(2, (ctx->GetU64(17) & 512ul));
                            if (!notFour && !(ctx->GetU64(2) == (ctx->GetU64(0))))
                            {
                                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                                break;
                            }
                        }
                        // Advances the cursor at sp+64. The loop ends when the new current entry
                        // at sp+68 is zero, and register 16 is reloaded with that entry for the
                        // next pass.
                        ctx->SetU64(31, 1474896ul);
                        ctx->SetS32(4, (ctx->GetS32(29) + 64));
                        sub_00220208(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        hasNextEntry = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    } while (hasNextEntry);
                }
            L3:
                bool noMatch = (ctx->GetU64(20) == (ctx->GetU64(0)));
                ctx->SetS32(4, (ctx->GetS32(29) + 80));
                if (noMatch)
                {
                    goto L6;
                }
                ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(31, 1474928ul);
                ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
                // sub_00248AD0 is called with sp+80 and the second argument; register 21 keeps
                // sp+80 from here on.
                sub_00248AD0(ctx, ram);
                ctx->SetS32(3, 1);
                bool modeNotOne = !(ctx->GetU64(19) == (ctx->GetU64(3)));
                ctx->SetS32(16, (ctx->GetS32(29) + 96));
                // The two branches differ only in the second argument to sub_00248B90 (2 for mode
                // 1, 0 otherwise) and in where register 30 is set. Both leave register 30 at sp+96
                // and call sub_00248CC0 with sp+80 and sp+96. Both then call sub_00248BE0 with
                // sp+96 and 2.
                if (!modeNotOne)
                {
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1474956ul);
                    ctx->SetS32(5, 2);
                    sub_00248B90(ctx, ram);
                    ctx->SetU64(30, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1474972ul);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00248CC0(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1474984ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1475008ul);
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_00248B90(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1475020ul);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00248CC0(ctx, ram);
                    ctx->SetU64(30, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1475036ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                }
                ctx->SetU64(31, 1475048ul);
                ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                // sub_001E47C0 is called again, with the word kept in register 23 and sp+80. A
                // nonzero result continues at L5 with register 4 set to sp+96.
                sub_001E47C0(ctx, ram);
                bool foundAgain = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                if (foundAgain)
                {
                    goto L5;
                }
                // On a zero result, sp+80 is passed to sub_00248BE0 with 2, and the tail below
                // returns zero.
                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(31, 1475068ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
            }
            // Tail for the not-found paths: sub_001E2B20 receives sp and 2, and register 2 is set
            // to zero as the return value.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1475080ul);
            ctx->SetS32(5, 2);
            sub_001E2B20(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            goto L8;
        L5:
            ctx->SetU64(31, 1475096ul);
            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
            // sub_00248AD0 is called with sp+96 and sp+80, then sub_001E30E0 with the mode and 2.
            // That result replaces the second argument in register 22 and becomes the mode for the
            // second scan.
            sub_00248AD0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 1475108ul);
            ctx->SetS32(5, 2);
            sub_001E30E0(ctx, ram);
            ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (ctx->GetS32(29) + 112));
            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(31, 1475128ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_00254C50 is called with sp+112, sp+96 and 0.
            sub_00254C50(ctx, ram);
            // The left/right load pair reads the eight bytes at sp+112..119 into register 2 with
            // no alignment requirement, and the word at sp+120 goes to register 3. Both are stored
            // over sp+64..75, replacing the cursor so the second scan walks the new list.
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 120u));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
            Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
            bool listEmpty = (ctx->GetU64(2) == (ctx->GetU64(0)));
            // Register 19 is reused to hold 2 as the kind to skip. Register 20 still holds the
            // value from sub_001C1E78 unless a check below clears it.
            ctx->SetS32(19, 2);
            if (!listEmpty)
            {
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                bool hasMoreEntries;
                do
                {
                    // Same walk as the first scan, except that register 22 is the mode passed to
                    // sub_001E30E0 and register 19 is the kind 2.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 232u));
                    ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 18u));
                    bool entrySameKind = (ctx->GetU64(3) == (ctx->GetU64(19)));
                    ctx->SetS32(16, (ctx->GetS32(16) + 132));
                    if (!entrySameKind)
                    {
                        ctx->SetS32(5, 13);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1475200ul);
                        ctx->SetS32(18, 8);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(5, 1);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1475216ul);
                        ctx->SetS32(17, (int)(short)Read16(ctx, ram, ctx->GetU32(2)));
                        sub_00215868(ctx, ram);
                        ctx->SetS32(5, (int)(short)Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetS32(5, (ctx->GetS32(18) - ctx->GetS32(5)));
                        ctx->SetU64(5, (ctx->GetU64(5) & 7ul));
                        ctx->SetU64(31, 1475240ul);
                        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 1));
                        sub_001E30E0(ctx, ram);
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, 1);
                        bool resultNotOne = !(ctx->GetU64(3) == (ctx->GetU64(2)));
                        ctx->SetU64(2, (ctx->GetU64(17) & 2048ul));
                        if (!resultNotOne && !(ctx->GetU64(2) == (ctx->GetU64(0))))
                        {
                            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                            break;
                        }
                        bool resultNotEight = !(ctx->GetU64(3) == (ctx->GetU64(18)));
                        ctx->SetU64(2, (ctx->GetU64(17) & 1024ul));
                        if (!resultNotEight && !(ctx->GetU64(2) == (ctx->GetU64(0))))
                        {
                            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                            break;
                        }
                        bool resultNotTwo = !(ctx->GetU64(3) == (ctx->GetU64(19)));
                        ctx->SetS32(2, 4);
                        if (!resultNotTwo)
                        {
                            ctx->SetU64(2, (ctx->GetU64(17) & 256ul));
                            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                            {
                                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                                break;
                            }
                            ctx->SetS32(2, 4);
                        }
                        bool resultNotFour = !(ctx->GetU64(3) == (ctx->GetU64(2)));
                        ctx->SetU64(2, (ctx->GetU64(17) & 512ul));
                        if (!resultNotFour && !(ctx->GetU64(2) == (ctx->GetU64(0))))
                        {
                            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                            break;
                        }
                    }
                    ctx->SetU64(31, 1475336ul);
                    ctx->SetS32(4, (ctx->GetS32(29) + 64));
                    sub_00220208(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    hasMoreEntries = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 68u));
                } while (hasMoreEntries);
            }
            // Both local blocks are passed to sub_00248BE0 with 2, sp+96 first and then sp+80,
            // before the common exit.
            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(31, 1475360ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(31, 1475372ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
        // L6 resets register 4 to sp for paths that arrive holding another value; paths that jump
        // to L7 already have register 4 equal to sp.
        L6:
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        L7:
            ctx->SetU64(31, 1475384ul);
            ctx->SetS32(5, 2);
            sub_001E2B20(ctx, ram);
            // Returns register 20: the value from sub_001C1E78, or zero if that call returned zero
            // or a flag check cleared it.
            ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0)));
        L8:
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(31, (ulong)Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(29, (ctx->GetS32(29) + 288));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
