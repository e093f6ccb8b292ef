/*
 * Two routines that work on guest memory through the register file in ctx and the ram pointer.
 * Each one saves the callee-saved registers in a stack frame, does its work, restores them and
 * leaves through RuntimeDispatcher.OnReturn. The first routine uses a selector returned by
 * sub_001DD428 to pick one of several record tables. It interpolates a value from each record's
 * key list and stores a weighted average at the object's +0x18C. The second routine fills a small
 * block on the stack and runs three helpers. If a flag bit is set and a fixed RAM word is zero, it
 * claims a pair of fixed words around a further helper sequence. It copies eight pending halfwords
 * out and returns 1 or 0 in r2.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_001ADF30
    // Callees: 001DD428
    // Stack: 64 bytes, Frame pointer: no
    public static unsafe void sub_001ADF30(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method exits at once, before the frame is built, so
        // nothing below runs and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x001ADF30u, ctx, ram)) return;
        // The 64-byte frame holds ra at +0, r17 at +16, r16 at +32, f20 at +48 and f21 at +56; the
        // epilogue reads these same offsets, so both sides must stay paired.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // r17 keeps the incoming r4 (the object base) across the call; the reads at +0x180 and the
        // write at +0x18C use it.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // The return address is set before each call, so the callee's OnReturn receives the
        // address that follows the call site.
        ctx->SetU64(31, 0x001ADF54UL);
        // r16 is zeroed here and stays zero on the table case that does not set it.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DD428(ctx, ram);
        // f20 starts at 0.0 (the all-zero bits of r0) and is copied to f21; f20 accumulates input
        // × value and f21 accumulates the values.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // The comparison is unsigned, so a selector of 6 or more, including any negative value,
        // skips all work and leaves +0x18C unchanged.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 0x00000006UL ? 1 : 0)));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetFpuBits(21, ctx->GetFpuBits(20));
        if (!outOfRange)
        {
            ctx->SetS32(2, 0x004B0000);
            // The selector is scaled by 4 and added to 0x004B5E50 to read a 32-bit entry, e.g.
            // selector 2 reads 0x004B5E58.
            ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 0x00005E50);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            // Three known entries set r16 to a table header, the fourth leaves r16 as it was, and
            // any other value goes to JumpIndirect.
            switch (target)
            {
                case 0x001ADF84u:
                    ctx->SetS32(2, 0x00510000);
                    ctx->SetS32(16, ctx->GetS32(2) + 0x000001C8);
                    break;
                case 0x001ADF90u:
                    ctx->SetS32(2, 0x00510000);
                    ctx->SetS32(16, ctx->GetS32(2) + 0x00000298);
                    break;
                case 0x001ADF9Cu:
                    ctx->SetS32(2, 0x00510000);
                    ctx->SetS32(16, ctx->GetS32(2) + 0x00000368);
                    break;
                case 0x001ADFA4u:
                    break;
                default:
                    // This path returns without running the epilogue, so the frame stays allocated
                    // and the saved registers are not restored here.
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
            // The header holds a pointer to the record array at +0 and a record count at +4; each
            // record is 20 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(3, 0x00000014);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            {
                // The full product is also stored in LO and HI so that later reads of them see it;
                // its low 32 bits become the byte length. For example, 3 records give 60, so the
                // end pointer is base + 60.
                long mult = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = unchecked((ulong)(int)mult);
                ctx->HI = unchecked((ulong)(int)(mult >> 32));
                ctx->SetS32(2, (int)mult);
            }
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            // An empty table (base equal to end) skips the loop, so both sums are still zero when
            // the division runs.
            if (ctx->GetU64(4) != ctx->GetU64(2))
            {
                // f5 is the 0.0 used by the first key test. r9 points at the object's float array
                // at +0x180, r10 is the end pointer, and r11 holds -1 to detect that no earlier
                // key was found.
                ctx->SetFpuBits(5, ctx->GetU32(0));
                ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(9, ctx->GetS32(17) + 0x00000180);
                ctx->SetS32(11, -0x00000001);
                bool more;
                do
                {
                    // Record layout: +0 is the key array (8-byte keys: a float compared against
                    // the input, then a value float), +4 is a per-key factor array, +8 is the key
                    // count and +0x10 is an index into the object's array at +0x180.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000010u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
                    ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                    bool hasKeys = ctx->GetU64(7) != ctx->GetU64(0);
                    // f4 is this record's input, the float at object+0x180 + index*4; for example,
                    // index 2 reads +0x188.
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // With zero keys the value is 0, so the record adds nothing to either sum.
                    if (!hasKeys)
                    {
                        ctx->SetFpuBits(1, ctx->GetU32(0));
                        ctx->SetS32(8, ctx->GetS32(4) + 0x00000014);
                    }
                    else
                    {
                        ctx->SetFpuBits(3, ctx->GetU32(0));
                        // r5 starts at the last key index, and the search walks backward from
                        // there.
                        ctx->SetS32(5, ctx->GetS32(7) + -0x00000001);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                        bool noKeyLeft = ctx->GetS64(5) < 0;
                        ctx->SetS32(8, ctx->GetS32(4) + 0x00000014);
                        if (!noKeyLeft)
                        {
                            ctx->SetS32(3, (int)(ctx->GetU32(5)) << 3);
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(6));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                            // The test is 0 < input − key float. If it already passes on the last
                            // key, r5 stays on the last key.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[3]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(1, ctx->GetU32(0));
                                ctx->SetS32(5, ctx->GetS32(5) + -0x00000001);
                                // The loop steps back 8 bytes at a time until a key whose first
                                // float is strictly below the input is found; if none is found, r5
                                // ends at -1. Example: key floats 0, 1, 2 and input 1.5 give r5 =
                                // 1 and f3 = 0.5.
                                while (true)
                                {
                                    bool exhausted = ctx->GetS64(5) < 0;
                                    ctx->SetS32(2, ctx->GetS32(2) + -0x00000008);
                                    if (exhausted) break;
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->F[3] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[3]);
                                    if (ctx->Cop1Condition) break;
                                    ctx->SetS32(5, ctx->GetS32(5) + -0x00000001);
                                }
                            }
                        }
                        ctx->SetS32(2, ctx->GetS32(7) + -0x00000001);
                        // On the last key its value is used unchanged. At -1 (the input is not
                        // above the first key) the first key's value is used. Otherwise the value
                        // is interpolated toward the next key.
                        bool atLastKey = ctx->GetU64(5) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(ctx->GetU32(5)) << 3);
                        if (atLastKey)
                        {
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        }
                        else if (ctx->GetU64(5) == ctx->GetU64(11))
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000004u));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));
                            ctx->SetS32(3, (int)(ctx->GetU32(5)) << 3);
                            ctx->SetS32(2, (int)(ctx->GetU32(5)) << 2);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            // f2 is the value of key r5, f0 is the value of key r5+1 (+0xC is the
                            // next key's +4), and f1 is factor r5 from the record's +4 array.
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000000Cu));
                            // f3 still holds input − key float of key r5 from the search. The
                            // result is v[r5] + f3 × factor[r5] × (v[r5+1] − v[r5]); for example,
                            // key floats 1 and 2, values 10 and 20, factor 1 and input 1.5 give 10
                            // + 0.5×1×10 = 15.
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                        }
                    }
                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                    // r8 was set to the record + 20 on every path, so this advances to the next
                    // record.
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[1]);
                    more = ctx->GetU64(4) != ctx->GetU64(10);
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                } while (more);
            }
            // The result is the inputs' average weighted by the interpolated values. For example,
            // inputs 2 and 4 with values 1 and 3 give (2 + 12) / 4 = 3.5, which is stored as float
            // bits at +0x18C.
            ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[21]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000018Cu, ctx->GetFpuBits(0));
        }
        // The restore reads the prologue's offsets back and frees the 64 bytes before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001AE0E8
    // Callees: 0024D720, 001DA640, 0019F548, 0024D610, 001DD9B8, 001E3648
    // Stack: 144 bytes, Frame pointer: no
    public static unsafe void sub_001AE0E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001AE0E8u, ctx, ram)) return;
        // The 144-byte frame saves ra at +32, r21 at +48, r20 at +64, r19 at +80, r18 at +96, r17
        // at +112 and r16 at +128; sp+0 through sp+31 form a block passed to the callees.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // r17 and r18 keep the first and second arguments across all the calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 0x001AE118UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0024D720(ctx, ram);
        // r19 keeps the result of sub_0024D720(second argument); it is later used as an address
        // base at +0xC0 and +0xEC.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Block at sp: +0 holds the first argument, +4 and +24 start at zero, and +8..+23 are
        // later read as eight halfwords. A nonzero +24 after the calls is used as a copy
        // destination.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(17));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetU64(31, 0x001AE134UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        sub_001DA640(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, 0x00000001);
        ctx->SetS32(8, 0x00000001);
        ctx->SetU64(31, 0x001AE150UL);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0019F548 receives the block, the second argument, and 0, 1, 1, 0 in r6..r9.
        sub_0019F548(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000034u));
        // Bit 3 of the word at second argument + 0x34 picks the path; for example, 0x0000000C has
        // it set.
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(2, ctx->GetU64(2) & 0x00000001UL);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, 0x00490000);
        bool runHandler = false;
        // With the bit clear no handler runs; only the pending copy happens, and the result is 0.
        if (flagClear)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            bool nothingQueued = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            if (!nothingQueued)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // sp | 8 equals sp + 8 while the stack pointer is 16-byte aligned, which
                // subtracting 144 keeps.
                ctx->SetU64(5, ctx->GetU64(29) | 0x00000008UL);
                // Exactly eight halfwords are copied: entry i goes from sp+8+2i to P+0x72+2i,
                // where P is the word at sp+24; for example, i=3 copies sp+14 to P+0x78.
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
                    ctx->SetS32(2, (int)(ctx->GetU32(6)) << 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(6, ctx->GetS32(6) + 0x00000001);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 0x00000002);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 0x00000008L ? 1 : 0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00000072u, unchecked((ushort)(ctx->GetU32(4))));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                // Clearing sp+24 means a later check finds nothing pending.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU32(0));
            }
        }
        else
        {
            // A nonzero word at 0x00492344 makes the method skip the handler, run only the copy,
            // and return 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00002344u));
            bool idle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            if (idle)
            {
                runHandler = true;
            }
            else
            {
                bool nothingQueued = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                if (!nothingQueued)
                {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) | 0x00000008UL);
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
                        ctx->SetS32(2, (int)(ctx->GetU32(6)) << 1);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(6, ctx->GetS32(6) + 0x00000001);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 0x00000002);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 0x00000008L ? 1 : 0)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00000072u, unchecked((ushort)(ctx->GetU32(4))));
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU32(0));
                }
            }
        }
        if (!runHandler)
        {
            // r2 is the return value: 0 when the handler did not run, 1 after it ran.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x00000028u));
            ctx->SetS32(16, 0x00490000);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 0x0000000E);
            // Storing the second and first arguments at 0x00492344 and 0x00492348 marks the pair
            // as taken, so any call of this method made while they are set takes the skip path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x00002344u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00002348u, ctx->GetU32(17));
            ctx->SetU64(31, 0x001AE210UL);
            // r21 saves the halfword at first argument + 0x564 before sub_001DD9B8 runs with r5 =
            // 14 and r6 = the halfword at second argument + 0x28, so that value can be passed back
            // later.
            ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000564u));
            sub_001DD9B8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000000ECu));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0x000000C0u));
            ctx->SetS32(8, ctx->GetS32(18) + 0x00000018);
            // sub_001E3648 receives the first argument, the word at (word at r19+0xEC)+0xC, the
            // halfword at r19+0xC0, the halfword at second argument + 0x38, and second argument +
            // 0x18.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000000Cu));
            ctx->SetU64(31, 0x001AE22CUL);
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x00000038u));
            sub_001E3648(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000564u));
            ctx->SetS32(2, -0x00000064);
            // Both marker words are cleared right after sub_001E3648, before the follow-up calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x00002344u, ctx->GetU32(0));
            bool resetState = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00002348u, ctx->GetU32(0));
            // If the halfword at +0x564 now reads -100, sub_001DD9B8 is called with r6 = 0;
            // otherwise it gets the value saved in r21.
            if (resetState)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 0x0000000E);
                ctx->SetU64(31, 0x001AE250UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000030u));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001AE268UL);
                ctx->SetS32(5, 0x0000000E);
                sub_001DD9B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000030u));
            }
            bool keepObject = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            // A zero word at second argument + 0x30 leads to sub_0024D610(second argument). sp+24
            // is then reread because the call's return replaces r2.
            if (!keepObject)
            {
                ctx->SetU64(31, 0x001AE27CUL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0024D610(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            }
            bool nothingQueued = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            // The same eight-halfword copy runs again here, after the handler sequence.
            if (!nothingQueued)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) | 0x00000008UL);
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
                    ctx->SetS32(2, (int)(ctx->GetU32(6)) << 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(6, ctx->GetS32(6) + 0x00000001);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 0x00000002);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 0x00000008L ? 1 : 0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00000072u, unchecked((ushort)(ctx->GetU32(4))));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU32(0));
            }
            ctx->SetS32(2, 0x00000001);
        }
        // The restore uses the prologue's offsets and frees all 144 bytes before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
