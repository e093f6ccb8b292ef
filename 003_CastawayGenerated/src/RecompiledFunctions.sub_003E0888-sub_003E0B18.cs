/*
 * Five routines over an emulated register file (CpuContext) and a guest memory array, taking
 * arguments in registers 4 and up and returning in register 2. Register 29 is the stack pointer,
 * and register 31 holds the return address passed to RuntimeDispatcher.OnReturn. The first two
 * read a three-word header (element array, count, a third word), call sub_00198A30 on every
 * 12-byte element, pass the array to sub_003BFF60 and zero the header; the second may then call
 * sub_003C0480. Two wrappers call sub_003D8190, and a leaf routine fills a buffer by scanning
 * memory words. The last prepares stack scratch areas, makes an indirect call through the object
 * in a0, and returns 1 or 0 by its outcome.
 */
#pragma warning disable CS0219 // Variable assigned but never used
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003E0888(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x3E0888, ctx, ram)) return;
        // Opens an 80-byte frame. Registers 16 to 19 are saved as 128-bit values and register 31
        // as 64 bits, so the epilogue can restore them unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // -1 is the sentinel compared against the decremented count, both before the loop and on
        // each pass.
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 18 keeps the header pointer from a0 for the whole routine. Word 0 is the
        // element array, word 4 the element count and word 8 a third field.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        // Count minus one. A count of 0 gives -1, which equals the sentinel, so the loop is
        // skipped entirely.
        ctx->SetS32(16, (int)(ctx->GetS32(16)+-1));
        {
            bool _cond = ctx->GetU64(16) == ctx->GetU64(2);
            // The array pointer is read on both paths; it becomes the first element address for
            // the loop.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            if (!_cond)
            {
                ctx->SetS32(19, -1);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                bool _loop;
                do
                {
                    // Each pass calls sub_00198A30 with a0 at the current element and a1 = 2, then
                    // steps 12 bytes. For example, count 3 gives register 16 = 2, calls on base,
                    // base+12 and base+24, and stops when register 16 reaches -1.
                    ctx->SetS32(5, 2);
                    // Register 31 is set before every call, and the callee hands it to
                    // RuntimeDispatcher.OnReturn.
                    ctx->SetU64(31, 4065484UL);
                    ctx->SetS32(17, (int)(ctx->GetS32(17)+12));
                    sub_00198A30(ctx, ram);
                    ctx->SetS32(16, (int)(ctx->GetS32(16)+-1));
                    _loop = !(ctx->GetU64(16) == ctx->GetU64(19));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                } while (_loop);
            }
        }
        ctx->SetU64(31, 4065504UL);
        // The array pointer is re-read into callee-saved register 16 so it survives sub_003BD250
        // and can be passed as a1 to sub_003BFF60.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 4065516UL);
        // The result of sub_003BD250 becomes a0 of sub_003BFF60.
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        // All three header words are zeroed only after the array has been passed on, so the header
        // reads as empty on return.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, (uint)(ctx->GetU64(0)));
        // Restores the registers from the same frame offsets used in the prologue, pops the frame
        // and returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29)+80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same loop and calls as sub_003E0888, with a 96-byte frame and the extra argument a1 kept in
    /// register 20, whose bit 0 decides a final call.
    /// </summary>
    public static unsafe void sub_003E0918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E0918, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29)+-96));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // a1 moves to callee-saved register 20 because the loop and the calls below overwrite
        // register 5.
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        ctx->SetS32(16, (int)(ctx->GetS32(16)+-1));
        {
            bool _cond = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            if (!_cond)
            {
                ctx->SetS32(19, -1);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                bool _loop;
                do
                {
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 4065636UL);
                    ctx->SetS32(17, (int)(ctx->GetS32(17)+12));
                    sub_00198A30(ctx, ram);
                    ctx->SetS32(16, (int)(ctx->GetS32(16)+-1));
                    _loop = !(ctx->GetU64(16) == ctx->GetU64(19));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                } while (_loop);
            }
        }
        ctx->SetU64(31, 4065656UL);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 4065668UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        // Only bit 0 of the saved a1 is tested. For example, a1 = 3 gives 1 and triggers
        // sub_003C0480, while a1 = 2 gives 0 and skips it.
        ctx->SetU64(2, (ulong)(ctx->GetU64(20) & 1UL));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, (uint)(ctx->GetU64(0)));
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            // The count word is cleared before the branch on both paths, so sub_003C0480 sees all
            // three header words already zeroed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, (uint)(ctx->GetU64(0)));
            if (!_cond)
            {
                ctx->SetU64(31, 4065696UL);
                // sub_003C0480 receives the header pointer itself.
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29)+96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003D8190 with a0 = 1 and a1 = 65535, and leaves its register 2 result as this
    /// routine's return value.
    /// </summary>
    public static unsafe void sub_003E09C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E09C0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29)+-16));
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4065748UL);
        // Register 0 is used as zero throughout, so the OR loads the plain constant 65535.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) | 65535UL));
        sub_003D8190(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29)+16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Identical to sub_003E09C0 except that a0 is 0.
    /// </summary>
    public static unsafe void sub_003E09E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E09E0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29)+-16));
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4065780UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) | 65535UL));
        sub_003D8190(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29)+16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame. It repeatedly scans memory downward for two masked word patterns
    /// and uses the offsets found to load a value and step a stack value. Each accepted value is
    /// stored in the buffer at a0, up to a1 entries, and the count stored is returned.
    /// </summary>
    public static unsafe void sub_003E0A00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E0A00, ctx, ram)) return;
        // Register 7 starts as the caller's return address and register 12 as the current stack
        // pointer; each pass replaces both.
        ctx->SetS32(7, (int)(ctx->GetS32(0) + ctx->GetS32(31)));
        ctx->SetS32(12, (int)(ctx->GetS32(0) + ctx->GetS32(29)));
        {
            // With a1 = 0 nothing is scanned and the count in register 11 stays 0.
            bool _cond = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(11, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_cond)
            {
                ctx->SetS32(2, 6029312);
                ctx->SetU64(13, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                // Register 24 is an exclusive upper bound on stored values. Register 14 (1048576)
                // is the lower bound for scan addresses and stored values.
                ctx->SetS32(24, (int)(ctx->GetS32(2)+-26920));
                ctx->SetS32(14, 1048576);
                ctx->SetS32(15, 2143223808);
                bool _loop;
                do
                {
                    // The scan runs only when register 7 is above 1048576 (unsigned); otherwise
                    // the offset defaults to -1.
                    ctx->SetU64(2, ctx->GetU64(14) < ctx->GetU64(7) ? 1UL : 0UL);
                    bool _found = false;
                    {
                        bool _skip = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(6, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
                        if (!_skip)
                        {
                            ctx->SetS32(8, 2147418112);
                            ctx->SetS32(4, -1);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                            while (true)
                            {
                                // Only bits 16 to 30 of each word are compared, via mask
                                // 2147418112. The first scan's pattern is in register 15.
                                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(8));
                                bool _miss = !(ctx->GetU64(2) == ctx->GetU64(15));
                                // The address drops 4 bytes on every step, so the next read is the
                                // next lower word.
                                ctx->SetS32(6, (int)(ctx->GetS32(6)+-4));
                                if (!_miss)
                                {
                                    // On a match the low 16 bits are sign-extended and divided by
                                    // 4, rounding toward zero; 3 is added only to negatives before
                                    // the arithmetic shift. For example, 16 gives 4, -12 gives -3
                                    // and -10 gives -2.
                                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 16));
                                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 16));
                                    ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                                    ctx->SetS32(3, (int)(ctx->GetS32(2) + 3));
                                    if (ctx->GetU64(4) != 0) ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> 2));
                                    _found = true;
                                    break;
                                }
                                // Scanning ends without a match once the address is no longer
                                // above 1048576.
                                ctx->SetU64(2, ctx->GetU64(14) < ctx->GetU64(6) ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                            }
                        }
                    }
                    // No match leaves -1, which becomes a byte offset of -4 after the shift.
                    if (!_found) ctx->SetS32(2, -1);
                    // Turns the word count back into a byte offset. For example, 4 becomes 16, so
                    // the next value is read at register 12 + 16.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(12)));
                    ctx->SetS32(9, 1048576);
                    // Register 7 is replaced by the loaded word, while register 6 keeps the
                    // previous register 7 value as the second scan's start.
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetU64(2, ctx->GetU64(9) < ctx->GetU64(6) ? 1UL : 0UL);
                    _found = false;
                    {
                        bool _skip = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(10, 666697728);
                        if (!_skip)
                        {
                            ctx->SetS32(8, 2147418112);
                            ctx->SetS32(4, -1);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                            while (true)
                            {
                                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(8));
                                // The second scan works like the first, but matches register 10's
                                // pattern and uses register 9 as its bound.
                                bool _miss = !(ctx->GetU64(2) == ctx->GetU64(10));
                                ctx->SetS32(6, (int)(ctx->GetS32(6)+-4));
                                if (!_miss)
                                {
                                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 16));
                                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 16));
                                    ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                                    ctx->SetS32(3, (int)(ctx->GetS32(2) + 3));
                                    if (ctx->GetU64(4) != 0) ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> 2));
                                    _found = true;
                                    break;
                                }
                                ctx->SetU64(2, ctx->GetU64(9) < ctx->GetU64(6) ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                            }
                        }
                    }
                    if (!_found) ctx->SetS32(2, -1);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                    // A loaded value below 1048576 ends the walk without being stored.
                    ctx->SetU64(3, ctx->GetU64(7) < ctx->GetU64(14) ? 1UL : 0UL);
                    {
                        bool _stop = !(ctx->GetU64(3) == ctx->GetU64(0));
                        // The second offset is subtracted from register 12, so a negative offset
                        // moves it upward. The new value reaches register 12 only if the first
                        // bound test passes.
                        ctx->SetS32(4, (int)(ctx->GetS32(12) - ctx->GetS32(2)));
                        if (_stop) break;
                    }
                    // A value at or above register 24 also ends the walk unstored.
                    ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(24) ? 1UL : 0UL);
                    {
                        bool _stop = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(12, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                        if (_stop) break;
                    }
                    // Stores the accepted value in the next buffer slot. The loop repeats while
                    // the count is below a1, so at most a1 words are written.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(13), (uint)(ctx->GetU64(7)));
                    ctx->SetS32(11, (int)(ctx->GetS32(11)+1));
                    ctx->SetU64(2, ctx->GetU64(11) < ctx->GetU64(5) ? 1UL : 0UL);
                    _loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(13, (int)(ctx->GetS32(13)+4));
                } while (_loop);
            }
        }
        // The return value is the number of words stored, from 0 to a1.
        ctx->SetU64(2, (ulong)(ctx->GetU64(11) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 1008-byte frame holding two scratch areas and prepares them. It derives a value
    /// through a table, then calls indirectly through the object in a0. When that call returns
    /// zero, it fills object fields and makes further calls. It returns 1 on that path and 0
    /// otherwise.
    /// </summary>
    public static unsafe void sub_003E0B18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E0B18, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29)+-1008));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 992, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 976, ctx->GetVec(17));
        // Arguments move to callee-saved registers: a2 to 16, the object a0 to 17, a1 to 18, a3 to
        // 19, register 8 to 21 and register 9 to 20. Register 22 holds the result and starts at 0.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 960, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 944, ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 928, ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 912, ctx->GetVec(21));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 896, ctx->GetVec(22));
        // The first scratch area, at the frame base, is passed to sub_003DA328 with a1 = register
        // 29 ORed with 8, a2 = 512 and a3 = 1. On every path it is later passed to sub_003DA338
        // with a1 = 2.
        ctx->SetU64(5, ctx->GetU64(29) | 8UL);
        ctx->SetS32(7, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 880, ctx->GetU64(31));
        ctx->SetU64(21, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        ctx->SetU64(20, (ulong)(ctx->GetU64(9) + ctx->GetU64(0)));
        ctx->SetS32(6, 512);
        ctx->SetU64(31, 4066156UL);
        ctx->SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003DA328(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 4066172UL);
        ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        // sub_003E1A70 gets the first scratch area together with the original a1 and a3.
        sub_003E1A70(ctx, ram);
        ctx->SetS32(4, 5439488);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)(ctx->GetS32(29)+864));
        ctx->SetU64(31, 4066192UL);
        // sub_003DA298 gets the fixed address 5439488 + 4528, the original a2 and the address of
        // the word at sp+864, which is read right after.
        ctx->SetS32(4, (int)(ctx->GetS32(4)+4528));
        sub_003DA298(ctx, ram);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 864)));
        ctx->SetS32(3, 5242880);
        ctx->SetS32(3, (int)(ctx->GetS32(3)+-4096));
        ctx->SetS32(4, 65536);
        // The low byte of the sp+864 word indexes 32-bit entries starting at 5242880 - 4096. For
        // example, the value 0x10003 reads entry 3 at start + 12.
        ctx->SetU64(2, ctx->GetU64(7) & 255UL);
        ctx->SetS32(6, 438);
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        // Bit 16 of that word decides whether 1024 is ORed into the entry. When the bit is clear,
        // the plain entry overwrites the ORed one.
        ctx->SetU64(7, ctx->GetU64(7) & ctx->GetU64(4));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        // sub_00486C80 is called with a0 = the first word of the first scratch area, a1 = the
        // adjusted entry and a2 = 438.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(5, (ulong)(ctx->GetU64(3) | 1024UL));
        ctx->SetU64(31, 4066248UL);
        if (ctx->GetU64(7) == 0) ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        sub_00486C80(ctx, ram);
        // The result is kept in register 16. A negative result has its negation stored at object
        // offset 48, otherwise 0 is stored; for example, -2 stores 2 and 5 stores 0.
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, -1);
        ctx->SetS32(3, (int)(ctx->GetS32(0) - ctx->GetS32(16)));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != 0) ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(6, 2);
        ctx->SetU64(31, 4066288UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, (uint)(ctx->GetU64(3)));
        // sub_00487088 gets the result with a1 = 0 and a2 = 2. Its return value is stored at
        // object offset 20 on both paths.
        sub_00487088(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, (uint)(ctx->GetU64(2)));
        // The structure at object offset 40 supplies two things for the indirect call. The signed
        // halfword at +64 is added to the object pointer to form a0, and the target address at +68
        // goes to RuntimeDispatcher.CallIndirect.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40)));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68)));
        {
            uint _addr = ctx->GetU32(2);
            ctx->SetU64(31, 4066312UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_addr, ctx, ram);
        }
        {
            // Only a zero return from the indirect call enters the block. a0 is set to the first
            // scratch area beforehand so the final sub_003DA338 call sees it on both paths.
            bool _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!_cond)
            {
                // A second scratch area at sp+528 goes through sub_003DA328 with a1 = sp+536, size
                // 260 and a3 = 1. It is then passed, with the original a1, to sub_003DA360 and
                // then to sub_003DA3F0.
                ctx->SetS32(4, (int)(ctx->GetS32(29)+528));
                ctx->SetS32(5, (int)(ctx->GetS32(29)+536));
                ctx->SetS32(6, 260);
                ctx->SetU64(31, 4066340UL);
                ctx->SetS32(7, 1);
                sub_003DA328(ctx, ram);
                ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 4066352UL);
                ctx->SetS32(4, (int)(ctx->GetS32(29)+528));
                sub_003DA360(ctx, ram);
                ctx->SetS32(18, (int)(ctx->GetS32(29)+528));
                ctx->SetU64(31, 4066364UL);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003DA3F0(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 864)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // Object fields set here: +44 gets the sub_00486C80 result, +16 the original a3,
                // +12 the original register 8 and +8 the sp+864 word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, (uint)(ctx->GetU64(16)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, (uint)(ctx->GetU64(19)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, (uint)(ctx->GetU64(21)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 528)));
                ctx->SetU64(31, 4066396UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, (uint)(ctx->GetU64(3)));
                // sub_003C61E8 gets the object and the first word of the second scratch area.
                sub_003C61E8(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 4066412UL);
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // sub_00487088 is called again on the value just stored at +44, this time with a1
                // = a2 = 0.
                sub_00487088(ctx, ram);
                {
                    // When the original register 9 value is nonzero, it is written at sp+804.
                    // sub_00488110 is then called with the first scratch word, sp+800 and 2.
                    bool _skip = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    if (!_skip)
                    {
                        ctx->SetS32(5, (int)(ctx->GetS32(29)+800));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 804, (uint)(ctx->GetU64(20)));
                        ctx->SetU64(31, 4066436UL);
                        ctx->SetS32(6, 2);
                        sub_00488110(ctx, ram);
                    }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                // Register 22 = 1 marks this path. The second scratch area goes to sub_003DA338
                // before the first one does below.
                ctx->SetS32(22, 1);
                ctx->SetU64(31, 4066452UL);
                ctx->SetS32(5, 2);
                sub_003DA338(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            }
        }
        ctx->SetU64(31, 4066464UL);
        ctx->SetS32(5, 2);
        sub_003DA338(ctx, ram);
        // Returns 1 only when the indirect call returned zero, otherwise 0; then the saved
        // registers are restored and the frame is popped.
        ctx->SetU64(2, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 992));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 976));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 960));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 928));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 912));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 896));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 880));
        ctx->SetS32(29, (int)(ctx->GetS32(29)+1008));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
