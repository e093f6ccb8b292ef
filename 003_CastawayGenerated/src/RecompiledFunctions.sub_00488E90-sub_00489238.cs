/*
 * Six routines run on the emulated MIPS register file (`CpuContext`) and PS2 RAM, and they share a
 * fixed data region based at 5963776. `sub_00488E90`, `sub_00489098` and `sub_00489128` follow one
 * pattern. Each calls `sub_00488AC0` and then `sub_00488BC0` as gates, writes a request block at
 * 5963776+15424, passes it to `sub_00485C18` with a second base of 5963776+15936, and returns a
 * word from the block or a negative status. `sub_004891C8` and `sub_004891E8` are thin wrappers
 * around `sub_00488C88`. `sub_00489238` makes a fixed series of calls, fills a second block at
 * 5963776+16000 and returns 1 or 0. Each routine uses the MIPS convention: register 29 is the
 * stack pointer, 31 the return address, 4 to 7 the arguments and 2 the result. Each saves register
 * 31 and any of registers 16 to 22 it uses in its own frame, and restores them before returning
 * through `RuntimeDispatcher.OnReturn`.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled MIPS from <c>sub_00488E90</c>.</summary>
    public static unsafe void sub_00488E90(CpuContext* ctx, byte* ram)
    {
        // The constant is this routine's entry address in decimal (0x488E90). When the dispatcher
        // reports true, the whole body, including the frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(4755088u, ctx, ram)) return;
        // Opens a 144-byte frame. The saves below land at offsets 16 to 128, and the epilogue
        // restores from the same offsets and gives back exactly 144.
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + -144));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(19));
        // Adding register 0 (zero in MIPS) is a plain move. Argument 3 (register 7) is kept in
        // saved register 22, because it is only used as a store target after `sub_00485C18`
        // returns.
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        // Arguments 0, 1 and 2 are parked in saved registers 19, 17 and 16 so they survive the
        // nested calls.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(20));
        // The return address is the entry plus 56, the instruction after the call. The callee's
        // `OnReturn` is handed this value.
        ctx->SetU64(31, 4755144ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
        Castaway.Generated.RecompiledFunctions.sub_00488AC0(ctx, ram);
        // The sign test is captured before register 2 is overwritten, so the branch sees the
        // callee's result. When that result is negative, the routine returns -65536 untouched.
        var t = ctx->GetS64(2) < 0L;
        ctx->SetS32(2, -65536);
        if (!t)
        {
            ctx->SetU64(31, 4755160ul);
            Castaway.Generated.RecompiledFunctions.sub_00488BC0(ctx, ram);
            // A nonzero result from `sub_00488BC0` aborts with status -131072 | 65532. The low
            // half of -131072 is zero, so this equals -65540.
            var t1 = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(20, 5963776);
            if (!t1)
            {
                ctx->SetS32(2, -131072);
                ctx->SetU64(2, ctx->GetU64(2) | 65532ul);
            }
            else
            {
                // Register 20 and register 21 both hold the region base 5963776. Register 18
                // points at the block at base+15424, whose first word receives argument 0.
                ctx->SetU64(21, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(18, (int)unchecked(ctx->GetS32(20) + 15424));
                // Argument 2 is tested for zero. When it is zero, no bytes are copied and the
                // block's length field at +4 is set to 0.
                var t2 = ctx->GetU64(16) == (ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 15424u, ctx->GetU32(19));
                if (!t2)
                {
                    // The set-less-than result is 1 only when argument 1 is below 253. So `t3` is
                    // true for lengths of 253 or more, which take the clamped 252-byte inline
                    // copy.
                    ctx->SetU64(2, (ctx->GetS64(17) < 253L) ? 1ul : 0ul);
                    var t3 = ctx->GetU64(2) == (ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (t3)
                    {
                        // The destination is block+260. OR-ing the source and destination
                        // addresses and masking with 7 is zero only when both are 8-byte aligned,
                        // which selects the aligned loop.
                        ctx->SetS32(4, (int)unchecked(ctx->GetS32(18) + 260));
                        ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(4));
                        ctx->SetU64(2, ctx->GetU64(2) & 7ul);
                        var t4 = ctx->GetU64(2) == (ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!t4)
                        {
                            // The loop stops when the source reaches argument 2 plus 224. At 32
                            // bytes per pass that is 7 passes, and register 4 advances in step.
                            ctx->SetS32(2, (int)unchecked(ctx->GetS32(16) + 224));
                            ctx->SetS32(5, 5963776);
                            // Each unaligned pass pairs left/right partial loads and stores to
                            // move four doublewords that may straddle 8-byte boundaries.
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 15u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 8u);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(7) + 23u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(7) + 16u);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(7) + 31u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(7) + 24u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 23u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 16u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 31u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 24u);
                                ctx->SetS32(7, (int)unchecked(ctx->GetS32(7) + 32));
                                ctx->SetS32(4, (int)unchecked(ctx->GetS32(4) + 32));
                            } while (!(ctx->GetU64(7) == (ctx->GetU64(2))));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)unchecked(ctx->GetS32(16) + 224));
                            ctx->SetS32(5, 5963776);
                            // Aligned variant: four plain 64-bit reads, then four writes at the
                            // same offsets of the destination.
                            do {
                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8u));
                                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 16u));
                                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 24u));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(10));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(3));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(6));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(8));
                                ctx->SetS32(7, (int)unchecked(ctx->GetS32(7) + 32));
                                ctx->SetS32(4, (int)unchecked(ctx->GetS32(4) + 32));
                            } while (!(ctx->GetU64(7) == (ctx->GetU64(2))));
                        }
                        // Moves the last 28 bytes as three doublewords and one word. With the 224
                        // from the loop, that makes 252 bytes in total.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(7) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(7));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(7) + 15u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(7) + 8u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 16u);
                        Ps2Memory.LoadWordLeft(ctx, ram, 8, ctx->GetU32(7) + 27u);
                        Ps2Memory.LoadWordRight(ctx, ram, 8, ctx->GetU32(7) + 24u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 16u);
                        Ps2Memory.StoreWordLeft(ctx, ram, 8, ctx->GetU32(4) + 27u);
                        ctx->SetS32(3, (int)unchecked(ctx->GetS32(21) + 15424));
                        // The clamped length, 252, is written to block+4. Lengths of 253 or more
                        // are recorded as 252.
                        ctx->SetS32(2, (int)252);
                        Ps2Memory.StoreWordRight(ctx, ram, 8, ctx->GetU32(4) + 24u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                    }
                    else
                    {
                        // Short case: `sub_00463750` receives the destination block+260 in
                        // register 4, the source (argument 2, already in register 5) and argument
                        // 1 as the length in register 6. Argument 1 is then stored unchanged at
                        // block+4.
                        ctx->SetS32(4, (int)unchecked(ctx->GetS32(18) + 260));
                        ctx->SetU64(31, 4755480ul);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        Castaway.Generated.RecompiledFunctions.sub_00463750(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(17));
                    }
                }
                else
                {
                    // Storing register 0 writes a zero length at block+4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
                }
                // Sets up `sub_00485C18`. Register 4 is base+15936, and registers 5 to 11 hold 7,
                // 0, the block address, 512, the block address again, 8 and 0. A zero word is also
                // stored at the bottom of the frame.
                ctx->SetS32(5, 5963776);
                ctx->SetS32(16, (int)unchecked(ctx->GetS32(21) + 15424));
                ctx->SetS32(4, (int)unchecked(ctx->GetS32(5) + 15936));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(8, 512);
                ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(10, 8);
                ctx->SetU64(31, 4755540ul);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_00485C18(ctx, ram);
                // On success, the word at block+4 is stored through the pointer passed as argument
                // 3, and the routine returns the block's first word. Both are read after the call,
                // so any change `sub_00485C18` made to the block is seen.
                var t5 = ctx->GetS64(2) < 0L;
                if (!t5)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 15424u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));
                }
                else
                {
                    // A negative result from `sub_00485C18` yields -131072 | 65535, which is
                    // -65537.
                    ctx->SetS32(2, -131072);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                }
            }
        }
        // All three exits meet here. Registers 31 and 16 to 22 are restored from the same frame
        // offsets they were saved to.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + 144));
        // Control returns through the dispatcher to the address that was restored into register
        // 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from <c>sub_00489098</c>.</summary>
    public static unsafe void sub_00489098(CpuContext* ctx, byte* ram)
    {
        // Same entry check as above, for address 0x489098.
        if (RuntimeDispatcher.CheckEntry(4755608u, ctx, ram)) return;
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Argument 0 is kept in register 17 across both gate calls, and later becomes the first
        // word of the block.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 4755632ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        Castaway.Generated.RecompiledFunctions.sub_00488AC0(ctx, ram);
        var t = ctx->GetS64(2) < 0L;
        // As above, a negative result from `sub_00488AC0` returns -65536, and a nonzero result
        // from `sub_00488BC0` returns -65540.
        ctx->SetS32(2, -65536);
        if (!t)
        {
            ctx->SetU64(31, 4755648ul);
            Castaway.Generated.RecompiledFunctions.sub_00488BC0(ctx, ram);
            var t1 = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(16, 5963776);
            if (!t1)
            {
                ctx->SetS32(2, -131072);
                ctx->SetU64(2, ctx->GetU64(2) | 65532ul);
            }
            else
            {
                // Writes argument 0 to base+15424. `sub_00485C18` then gets base+15936 and the
                // values 8, 0, the block address, 4, the block address and 0 in registers 5 to 11,
                // plus a zero stack word.
                ctx->SetS32(4, 5963776);
                ctx->SetS32(7, (int)unchecked(ctx->GetS32(16) + 15424));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 15424u, ctx->GetU32(17));
                ctx->SetS32(4, (int)unchecked(ctx->GetS32(4) + 15936));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetS32(5, 8);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 4);
                ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(10, 4);
                ctx->SetU64(31, 4755716ul);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_00485C18(ctx, ram);
                var t2 = ctx->GetS64(2) < 0L;
                // On success, the block's first word is reread after the call and returned.
                // Otherwise the result is -65537.
                if (!t2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 15424u));
                }
                else
                {
                    ctx->SetS32(2, -131072);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                }
            }
        }
        // Restores registers 31, 17 and 16 and releases the 64-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from <c>sub_00489128</c>.</summary>
    public static unsafe void sub_00489128(CpuContext* ctx, byte* ram)
    {
        // Entry check for address 0x489128. Argument 0 is moved into register 16 before the first
        // call.
        if (RuntimeDispatcher.CheckEntry(4755752u, ctx, ram)) return;
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 4755772ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Generated.RecompiledFunctions.sub_00488AC0(ctx, ram);
        var t = ctx->GetS64(2) < 0L;
        ctx->SetS32(2, -65536);
        if (!t)
        {
            ctx->SetU64(31, 4755788ul);
            Castaway.Generated.RecompiledFunctions.sub_00488BC0(ctx, ram);
            // Only a zero result from `sub_00488BC0` proceeds. Any other value falls to the else
            // branch and returns -65540.
            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                // `sub_0047CD78` receives the destination base+15432, the source (argument 0) and
                // a count of 252. Register 16 keeps base+15432 across the call, which relies on
                // the MIPS rule that registers 16 to 23 survive calls.
                ctx->SetS32(2, 5963776);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(16, (int)unchecked(ctx->GetS32(2) + 15432));
                ctx->SetS32(6, 252);
                ctx->SetU64(31, 4755828ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_0047CD78(ctx, ram);
                // Register 3 is the block start, base+15424. Its byte at +259, which is the last
                // of the 252 bytes at +8, is forced to zero.
                ctx->SetS32(3, (int)unchecked(ctx->GetS32(16) + -8));
                ctx->SetS32(4, 5963776);
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 259u, (byte)ctx->GetU32(0));
                // `sub_00485C18` gets base+15936 and the values 9, 0, the block address, 512, the
                // block address and 0, plus a zero stack word.
                ctx->SetS32(4, (int)unchecked(ctx->GetS32(4) + 15936));
                ctx->SetS32(5, 9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 512);
                ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(10, 4);
                ctx->SetU64(31, 4755880ul);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_00485C18(ctx, ram);
                var t2 = ctx->GetS64(2) < 0L;
                if (!t2)
                {
                    // 4294967288u wraps to -8 in 32-bit address arithmetic, so this reads the
                    // block's first word, at base+15424.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967288u));
                }
                else
                {
                    ctx->SetS32(2, -131072);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                }
            }
            else
            {
                ctx->SetS32(2, -131072);
                ctx->SetU64(2, ctx->GetU64(2) | 65532ul);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from <c>sub_004891C8</c>.</summary>
    public static unsafe void sub_004891C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4755912u, ctx, ram)) return;
        // Opens a 32-byte frame and passes its base as argument 3. Arguments 0 to 2 reach
        // `sub_00488C88` unchanged, and its register 2 result is returned as is.
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 4755928ul);
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        Castaway.Generated.RecompiledFunctions.sub_00488C88(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from <c>sub_004891E8</c>.</summary>
    public static unsafe void sub_004891E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4755944u, ctx, ram)) return;
        // Forwards all four argument registers to `sub_00488C88` untouched, saving only the return
        // address.
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4755960ul);
        Castaway.Generated.RecompiledFunctions.sub_00488C88(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled MIPS from <c>sub_00489238</c>.</summary>
    public static unsafe void sub_00489238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4756024u, ctx, ram)) return;
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        // Argument 0 (a byte string address) is kept in register 17, and argument 1 in register 16
        // for the store at base+16020.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Calls `sub_0048ABB8` with (0, 0) and then (1, 0), then calls `sub_00482830`. Next,
        // `sub_00482970` is called with 0x80000000, and its result is kept in register 11 for a
        // later stack argument.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4756060ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Generated.RecompiledFunctions.sub_0048ABB8(ctx, ram);
        ctx->SetS32(4, 1);
        ctx->SetU64(31, 4756072ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Generated.RecompiledFunctions.sub_0048ABB8(ctx, ram);
        ctx->SetU64(31, 4756080ul);
        Castaway.Generated.RecompiledFunctions.sub_00482830(ctx, ram);
        ctx->SetU64(31, 4756088ul);
        ctx->SetS32(4, int.MinValue);
        Castaway.Generated.RecompiledFunctions.sub_00482970(ctx, ram);
        ctx->SetS32(10, 5963776);
        ctx->SetU64(11, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)unchecked(ctx->GetS32(10) + 16000));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(16));
        // The first byte is loaded sign-extended only to test it for zero. For an empty string,
        // the copy is skipped and the count in register 9 stays 0.
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        var t = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t)
        {
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            // Copies bytes to base+16024+i until the byte at argument 0 + i is zero. The
            // terminator is not copied, and register 9 ends as the string length. Example: "ab"
            // writes 2 bytes and leaves register 9 = 2.
            while (true)
            {
                ctx->SetS32(3, (int)unchecked(ctx->GetS32(10) + 16000));
                ctx->SetS32(3, (int)unchecked(ctx->GetS32(3) + ctx->GetS32(9)));
                ctx->SetS32(9, (int)unchecked(ctx->GetS32(9) + 1));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 24u, (byte)ctx->GetU32(4));
                ctx->SetS32(2, (int)unchecked(ctx->GetS32(17) + ctx->GetS32(9)));
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) == (ctx->GetU64(0))) break;
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            }
        }
        ctx->SetS32(6, (int)unchecked(ctx->GetS32(10) + 16000));
        ctx->SetS32(3, int.MinValue);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
        // The mask is -1 shifted left 32 and OR-ed with 255, giving 0xFFFFFFFF000000FF. It keeps
        // the upper 32 bits and the lowest byte of the block's first doubleword and clears bytes 1
        // to 3.
        ctx->SetS32(4, -1);
        ctx->SetU64(4, ctx->GetU64(4) << 32);
        ctx->SetU64(4, ctx->GetU64(4) | 255ul);
        // Register 3 becomes 0x80000003, which goes to block+8. The string length goes to
        // block+16, and zero to block+4.
        ctx->SetU64(3, ctx->GetU64(3) | 3ul);
        ctx->SetS32(5, 104);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(10) + 16000u));
        ctx->SetS32(7, 104);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetU32(9));
        ctx->SetS32(8, 68);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(10) + 16000u, ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        // On the little-endian PS2, offset 0 is the lowest byte, so the masked doubleword ends
        // with 104 there and zeros in bytes 1 to 3.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(10) + 16000u, (byte)ctx->GetU32(5));
        ctx->SetS32(5, 104);
        // The four stack argument words for `sub_00485340` are the block address, the
        // `sub_00482970` result, 104 and 68. Registers 4 and 5 carry the block address and 104.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(8));
        ctx->SetU64(31, 4756252ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        Castaway.Generated.RecompiledFunctions.sub_00485340(ctx, ram);
        ctx->SetS32(4, 4);
        ctx->SetU64(31, 4756264ul);
        ctx->SetS32(5, 262144);
        // `sub_00482960` is called with (4, 262144). Then `sub_00482920` is called with the frame
        // address and 1, and its result picks the exit.
        Castaway.Generated.RecompiledFunctions.sub_00482960(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4756276ul);
        ctx->SetS32(5, 1);
        Castaway.Generated.RecompiledFunctions.sub_00482920(ctx, ram);
        var t1 = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetS32(4, 4);
        // A nonzero result leads to four more `sub_00482960` calls and a return of 1. A zero
        // result returns 0 with no further calls.
        if (!t1)
        {
            ctx->SetU64(31, 4756292ul);
            ctx->SetS32(5, 65536);
            Castaway.Generated.RecompiledFunctions.sub_00482960(ctx, ram);
            ctx->SetS32(4, 4);
            ctx->SetU64(31, 4756304ul);
            ctx->SetS32(5, 131072);
            Castaway.Generated.RecompiledFunctions.sub_00482960(ctx, ram);
            // int.MinValue OR 2 gives 0x80000002 (sign-extended in the 64-bit register) as the
            // first argument. The last call uses 0x80000000; both are paired with 0.
            ctx->SetS32(4, int.MinValue);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4756320ul);
            ctx->SetU64(4, ctx->GetU64(4) | 2ul);
            Castaway.Generated.RecompiledFunctions.sub_00482960(ctx, ram);
            ctx->SetS32(4, int.MinValue);
            ctx->SetU64(31, 4756332ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_00482960(ctx, ram);
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
