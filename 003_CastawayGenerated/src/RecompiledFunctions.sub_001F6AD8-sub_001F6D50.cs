/*
 * Each routine checks an object through a routine found in a table the object points to, reports
 * the outcome to sub_001DFA00, and then, unless sub_001DF9F8 on the object returns nonzero, scans
 * the structure whose header pointer sits at object offset 312. That structure is a run of 24-byte
 * records between a first word and an end word, and each record holds its own run of 88-byte
 * elements. sub_001F6AD8 and sub_001F6D50 look for an element whose word at offset 12 equals the
 * key passed in register 5. sub_001F6AD8 returns the matching record's word at offset 16, while
 * sub_001F6D50 resets the found element. sub_001F6BD0 instead repeats a search through
 * sub_001F53F8 and sub_00262ED8, calling sub_002630F0 with a running count for each hit until a
 * pass finds none. Register 29 serves as stack pointer, register 31 as return address and register
 * 0 as constant zero, so the idiom "x + register 0" is a plain register copy.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // Function at 0x001F6AD8
    // Basic block 0x001F6AD8
    public static unsafe void sub_001F6AD8(CpuContext* ctx, byte* ram)
    {
            // When CheckEntry reports true for this address the whole body is skipped, including
            // the stack adjustment, so no registers are saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x001F6AD8, ctx, ram)) return;
            // Opens a 64-byte frame: registers 16 and 17 go to sp+48 and sp+32, the return address
            // to sp+16, and sp+0 is the output slot the scan writes.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 keeps the object pointer and register 17 the search key across every
            // call below; both are restored on each exit.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            // The word at object offset 12 points at a table: its signed halfword at +96 is added
            // to the object pointer to form the first argument, and its word at +100 is the call
            // target.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100)));
            uint T97_007 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001F6B04uL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(T97_007, ctx, ram);
            // A zero result from the indirect call makes sub_001DFA00 receive status -49, and any
            // other result makes it receive 0; both branches pass the object as first argument.
            bool T97_008 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!T97_008)
            {
                ctx->SetU64(31, 0x001F6B14uL);
                ctx->SetS32(5, -49);
                sub_001DFA00(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x001F6B24uL);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA00(ctx, ram);
            }
            ctx->SetU64(31, 0x001F6B2CuL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            // A nonzero result from sub_001DF9F8 skips the scan. Register 2 is zeroed right after
            // the test so that early path returns 0.
            bool T97_009 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (T97_009)
            {
                goto L1;
            }
            // T97_010 is always 1, so this jump to the epilogue is unconditional. Register 16 is
            // restored first because L3 restores only register 17 and the return address.
            int T97_010 = checked((int)(1));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (T97_010 != 0) goto L3;
            L0:
            int T97_011 = checked((int)(1));
            // Reached from a match inside the scan: the matched record's word at offset 16 goes
            // into the slot at sp+0 (register 7 holds sp). The function then jumps unconditionally
            // to L2 with register 3 still pointing at the matching element.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
            if (T97_011 != 0) goto L2;
            L1:
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)));
            bool T97_012 = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!T97_012)
            {
                // Register 6 keeps the end of the records. Register 3 starts at the current
                // record's first 88-byte element, and the record's word at +4 ends that run.
                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
                while (true)
                {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                // An empty element run moves straight on to the next record, 24 bytes further.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 24);
                }
                else
                {
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
                    while (true)
                    {
                    // Each element's word at offset 12 is compared with the key. Example: with key
                    // 0x40 and elements holding 0x10 then 0x40, the match is the second element,
                    // 88 bytes past the first, and the record's word at +16 becomes the result.
                    if (ctx->GetU64(2) == ctx->GetU64(17))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)));
                        goto L0;
                    }
                    else
                    {
                        // Steps to the next 88-byte element. Reaching the run's end word leaves
                        // the inner loop, and the outer loop then advances 24 bytes.
                        ctx->SetS32(3, ctx->GetS32(3) + 88);
                        if (ctx->GetU64(3) == ctx->GetU64(5))
                        {
                        break; /* exit while loop */
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
                            /* continue the while loop */
                            continue;
                        }
                    }
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 24);
                }
                // Records are left by equality with the end word, so the span from first to end
                // has to be a multiple of 24 bytes for the loop to stop here.
                if (ctx->GetU64(4) == ctx->GetU64(6))
                {
                break; /* exit while loop */
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
                    /* continue the while loop */
                    continue;
                }
                }
            }
            // On a miss the output slot is cleared and register 3 is set to zero so L2 takes the
            // miss branch.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            L2:
            bool T97_013 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!T97_013)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001F6BB8uL);
                ctx->SetS32(5, -98);
                sub_001DFA00(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Restores register 16 on the fall-through path; the jump into L3 has already restored
            // it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            L3:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // Restores the return address and releases the 64-byte frame before handing control to
            // RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x001F6BD0
    // Basic block 0x001F6BD0
    public static unsafe void sub_001F6BD0(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x001F6BD0, ctx, ram)) return;
            // Opens a 288-byte frame. Registers 16 to 22 are saved between sp+176 and sp+272 and
            // the return address at sp+160, leaving the lower part for the locals at sp and sp+80.
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(19));
            // Register 18 keeps the third argument, register 19 the object and register 22 the
            // second argument, so all three survive the calls below.
            ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(22));
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16));
            ctx->SetU64(22, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31));
            // Same indirect call through the table at object offset 12 (halfword at +96, target at
            // +100) as in sub_001F6AD8. A zero result reports -49 and any other result reports 0.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100)));
            uint T97_014 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001F6C14uL);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(T97_014, ctx, ram);
            bool T97_015 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!T97_015)
            {
                ctx->SetU64(31, 0x001F6C24uL);
                ctx->SetS32(5, -49);
                sub_001DFA00(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x001F6C34uL);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001DFA00(ctx, ram);
            }
            ctx->SetU64(31, 0x001F6C3CuL);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            // A nonzero result from sub_001DF9F8 skips all the work and returns that value in
            // register 2. Register 16 is restored here for that path; the work path uses it again
            // and restores it after the loop.
            bool T97_016 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            if (!T97_016)
            {
                // Before the loop, sub_00262B80 receives sp, sp OR 8 and 64, and then sub_00262D98
                // receives sp and register 18. Register 21 starts a count at 0.
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(29) | 8uL));
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 0x001F6C58uL);
                ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001F6C64uL);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00262D98(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                while (true)
                {
                // Each pass rebuilds the locals at sp+80: sub_00262B80 receives sp+80, sp+88 and
                // 64, then sub_00262DC0 receives register 18 and -1. Register 20 is set to 1,
                // which ends the loop unless a hit clears it.
                ctx->SetS32(5, ctx->GetS32(29) + 88);
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 0x001F6C78uL);
                ctx->SetS32(20, checked((int)(1)));
                sub_00262B80(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001F6C88uL);
                ctx->SetS32(6, -1);
                sub_00262DC0(ctx, ram);
                // sub_001F53F8 receives the header at object offset 312, register 22 and 0. Its
                // result, kept in register 17, is compared with the header's end word at +4, and
                // equality sends register 4 = 0 to L0 as a miss.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312)));
                ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001F6C9CuL);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001F53F8(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                if (!(ctx->GetU64(17) == ctx->GetU64(2)))
                {
                    // Register 16 walks the found record's 88-byte elements, from the record's
                    // first word up to its end word at +4.
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
                }
                else
                {
                    int T97_017 = checked((int)(1));
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (T97_017 != 0) goto L0;
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                bool T97_018 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!T97_018)
                {
                    // For each element, sub_00262ED8 is called with element+16 and sp+80. A hit
                    // needs a zero result and a zero signed high byte in the halfword at
                    // element+8, and a hit leaves the element in register 4 at L0.
                    ctx->SetS32(4, ctx->GetS32(16) + 16);
                    bool T97_029;
                    do
                    {
                    ctx->SetU64(31, 0x001F6CD0uL);
                    ctx->SetS32(5, ctx->GetS32(29) + 80);
                    sub_00262ED8(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8)));
                        // The arithmetic shift keeps the sign. Halfword 0x00FF gives 0 and counts
                        // as a hit, while 0x0100 gives 1 and 0xFF00 gives -1, and both of those
                        // are passed over.
                        ctx->SetS32(2, (ctx->GetS32(2) >> 8));
                        bool T97_019 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        if (T97_019) goto L0;
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 88);
                    T97_029 = !(ctx->GetU64(16) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(16) + 16);
                    }
                    while(T97_029);
                    // Running out of elements leaves register 4 at 0, the no-hit value.
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                L0:
                bool T97_020 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (!T97_020)
                {
                    ctx->SetU64(31, 0x001F6D0CuL);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00262D98(ctx, ram);
                    ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x001F6D1CuL);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_002630F0(ctx, ram);
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                }
                // A pass without a hit leaves register 20 at 1 and ends the loop. The values
                // passed as count are therefore 0, 1, 2 and so on, one per hit.
                if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                {
                break; /* exit while loop */
                }
                else
                {
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    /* continue the while loop */
                    continue;
                }
                }
                // Register 16 served as the element cursor, so it is reloaded from sp+272 before
                // the common epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            }
            // Restores registers 17 to 22 and the return address, then releases the 288-byte
            // frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetS32(29, ctx->GetS32(29) + 288);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x001F6D50
    // Basic block 0x001F6D50
    public static unsafe void sub_001F6D50(CpuContext* ctx, byte* ram)
    {
            if (RuntimeDispatcher.CheckEntry(0x001F6D50, ctx, ram)) return;
            // Opens an 80-byte frame: registers 16, 17 and 18 are saved at sp+64, sp+48 and sp+32,
            // and the return address at sp+16. Register 17 keeps the object and register 18 the
            // key.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Same indirect call through the table at object offset 12 as above. A nonzero result
            // jumps to L1 and reports status 0, while a zero result reports -49 and skips to L2,
            // so exactly one report is made.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100)));
            uint T97_021 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001F6D80uL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(T97_021, ctx, ram);
            bool T97_022 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (T97_022)
            {
                goto L1;
            }
            ctx->SetU64(31, 0x001F6D90uL);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
            goto L2;
            L0:
            ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
            int T97_023 = checked((int)(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
            if (T97_023 != 0) goto L3;
            L1:
            ctx->SetU64(31, 0x001F6DACuL);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001DFA00(ctx, ram);
            L2:
            ctx->SetU64(31, 0x001F6DB4uL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            // A nonzero result from sub_001DF9F8 returns at once with that value in register 2,
            // after restoring register 16.
            bool T97_024 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (T97_024)
            {
                goto L4;
            }
            // The scan over the structure at object offset 312 works as in sub_001F6AD8, with
            // register 18 as the key; only where a match lands differs.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)));
            bool T97_025 = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!T97_025)
            {
                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
                while (true)
                {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 24);
                }
                else
                {
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
                    while (true)
                    {
                    if (ctx->GetU64(2) == ctx->GetU64(18))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)));
                        goto L0;
                    }
                    else
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 88);
                        if (ctx->GetU64(3) == ctx->GetU64(5))
                        {
                        break; /* exit while loop */
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
                            /* continue the while loop */
                            continue;
                        }
                    }
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 24);
                }
                if (ctx->GetU64(4) == ctx->GetU64(6))
                {
                break; /* exit while loop */
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
                    /* continue the while loop */
                    continue;
                }
                }
            }
            // On a miss the slot at sp+0 is cleared and register 16 is set to 0, so L3 takes the
            // -99 path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            L3:
            bool T97_026 = !(ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(2, checked((int)(-1)));
            if (T97_026)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    // When the element's first word is not -1, the halfword at +10 is read
                    // directly, zero-extended.
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 10)));
                }
                else
                {
                    // When the first word is -1, another entry of the same table is used first:
                    // the signed halfword at +264 is added to the object pointer, and the word at
                    // +268 is called with the key in register 5.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 264)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 268)));
                    uint T97_027 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001F6E48uL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(T97_027, ctx, ram);
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 10)));
                }
                // Resets the found element: its word at +12 is cleared and the halfword from +10
                // is copied to +8, so a value of 7 at +10 leaves 7 at +8. Since +12 is the field
                // the scan matches, a later search for the same nonzero key no longer finds this
                // element.
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001F6E60uL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, (ushort)(ctx->GetU32(2)));
                sub_001DFA00(ctx, ram);
                // T97_028 is always 1, so after register 16 is restored this path goes straight to
                // the epilogue.
                int T97_028 = checked((int)(1));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                if (T97_028 != 0) goto L4;
            }
            // When no element matched, sub_001DFA00 receives the object and status -99.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x001F6E74uL);
            ctx->SetS32(5, -99);
            sub_001DFA00(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            L4:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
