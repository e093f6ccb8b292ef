/*
 * Routines that work on a CPU register context and a flat memory image. Arguments come in through
 * registers 4 and 5, and results go out in register 2. Most routines first check
 * RuntimeDispatcher.CheckEntry and open a stack frame through register 29. They save the registers
 * they reuse plus the return address in register 31, then restore them and hand register 31 to
 * RuntimeDispatcher.OnReturn. sub_003BADC0 either fills a fixed 178-word table while raising a
 * 16-bit counter, or walks that table backwards lowering counters and calling sub_003AD7F8 at
 * zero; sub_003BAE80 and sub_003BAEA0 pick those two modes. sub_003BAF80 looks up a byte string in
 * a slot table, and sub_003BAD38 drains a linked list through indirect calls.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable IDE1006 // Naming rule violations

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003BAD38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry, given this routine's address, returns true, the whole body is skipped
        // and no register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(3910968, ctx, ram)) return;
        // Opens a 64-byte frame: registers 18, 17 and 16 go to offsets 16, 32 and 48 as 128-bit
        // values and register 31 to offset 0, and the epilogue reads them back from the same
        // offsets before adding 64 again.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(18, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // 4849664 plus 4294964800 wraps modulo 2^32 to 4849664 minus 2496; the word there is the
        // list head, and a zero head skips the loop entirely.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294964800)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b) {
            // Register 17 holds the same base as 18; the loop rereads the head through 17 and
            // stores the new head through 18.
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            bool loop_cond;
            do {
                // Each pass reads the current head node; the word at +8 points to a table whose
                // signed halfword at +96 is added to the node address, and whose word at +100 is
                // the function called with that adjusted address in register 4.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964800)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
                // The word at +16 is captured before any call and becomes the new head at the end
                // of the pass.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)));
                ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100)));
                uint addr = ctx->GetU32(5);
                // Register 31 gets the address just after this call site, which the callee
                // restores and passes to OnReturn.
                ctx->SetU64(31, 3911036);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                // The head is reread instead of reusing register 4, so if the first call left the
                // head word at zero the second call is skipped.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964800)));
                bool b_1 = ctx->GetU64(6) == ctx->GetU64(0);
                // The second call gets 3 in register 5; its target and signed offset come from
                // +124 and +120 of the same table.
                ctx->SetS32(5, 3);
                if (!b_1) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 120)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 124)));
                    uint addr_1 = ctx->GetU32(3);
                    ctx->SetU64(31, 3911068);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_1, ctx, ram);
                }
                // The test uses the next pointer captured earlier, and that pointer is stored as
                // the head either way, so when the last node's next is zero the head ends at zero
                // and the loop stops.
                loop_cond = !(ctx->GetU64(16) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294964800, ctx->GetU32(16));
            } while (loop_cond);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a mode in register 4 and a marker in register 5; nothing past the frame setup runs
    /// unless register 5 equals 65535.
    /// </summary>
    public static unsafe void sub_003BADC0(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911104, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(2, ctx->GetU64(0) | 65535);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // b is true when register 5 differs from 65535, and then the method only restores
        // registers and returns.
        bool b = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b) {
            bool b_1 = ctx->GetU64(4) == ctx->GetU64(0);
            // Both paths then derive the table start, 5439488 minus 21480, from register 2.
            ctx->SetS32(2, 5439488);
            if (!b_1) {
                ctx->SetS32(5, 4849664);
                // Register 7 is 4849664 minus 2520, the same address the loop reads and writes as
                // a 16-bit counter (4294964776 wraps to minus 2520).
                ctx->SetS32(7, ctx->GetS32(5) + -2520);
                ctx->SetS32(4, ctx->GetS32(2) + -21480);
                // The count starts at 177 and the loop stops once it reaches -1 after
                // decrementing, so it runs 178 times and fills 178 words, 712 bytes, matching the
                // end offset used by the other branch.
                ctx->SetS32(3, 177);
                ctx->SetS32(6, -1);
                bool loop_cond;
                do {
                    // Each pass stores the counter's address into the next table word and adds one
                    // to the counter; only the low 16 bits are written back, so 65535 wraps to 0,
                    // and 178 passes raise it by 178.
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4294964776)));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    loop_cond = !(ctx->GetU64(3) == ctx->GetU64(6));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 4294964776, (ushort)ctx->GetU32(2));
                } while (loop_cond);
            } else {
                // Register 4 is zero here: the same 178-word table is walked from its last word
                // back to its first.
                ctx->SetS32(2, ctx->GetS32(2) + -21480);
                bool b_2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(2) + 712);
                if (!b_2) {
                    bool b_3 = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!b_3) {
                        ctx->SetS32(17, 5439488);
                        // Starting at the end minus 4 visits the last slot first; the loop
                        // condition compares against the start before stepping down, so the slot
                        // at the start is processed last.
                        ctx->SetS32(16, ctx->GetS32(16) + -4);
                        bool loop_cond;
                        do {
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            // Each slot holds an address whose halfword is decremented and written
                            // back; sub_003AD7F8 runs only when the low 16 bits become zero, and a
                            // counter already at 0 becomes 65535 and triggers nothing.
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(3, ctx->GetU64(2) & 65535);
                            bool b_4 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                            if (!b_4) {
                                // The call gets the word at 5439488 minus 26344 (4294940952 wraps
                                // to that offset) in register 4, the slot's address still in
                                // register 5, and the halfword at +4 plus 9 in register 6; a
                                // halfword of 7 gives 16.
                                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940952)));
                                ctx->SetU64(31, 3911264);
                                ctx->SetS32(6, ctx->GetS32(6) + 9);
                                sub_003AD7F8(ctx, ram);
                            }
                            loop_cond = !(ctx->GetU64(16) == ctx->GetU64(18));
                            ctx->SetS32(16, ctx->GetS32(16) + -4);
                        } while (loop_cond);
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003BAE80(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911296, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 4 = 1 with register 5 = 65535 selects the filling branch of sub_003BADC0.
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3911316);
        ctx->SetU64(5, ctx->GetU64(0) | 65535);
        sub_003BADC0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003BAEA0(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911328, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 4 = 0 with register 5 = 65535 selects the decrementing branch of sub_003BADC0.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3911348);
        ctx->SetU64(5, ctx->GetU64(0) | 65535);
        sub_003BADC0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003BAEC0(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911360, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3911376);
        // Only register 4 changes, advanced by 28, before control passes to sub_00394E78.
        ctx->SetS32(4, ctx->GetS32(4) + 28);
        sub_00394E78(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003BAEE0(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911392, ctx, ram)) return;
        // Adds 32 to register 29 and continues straight into sub_003BAEE8 without setting register
        // 31, so that method returns to this one's caller; its own 48-byte frame cancels out,
        // leaving a net +32.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_003BAEE8(ctx, ram);
    }

    public static unsafe void sub_003BAEE8(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911400, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // The object from register 4 and the second argument from register 5 are kept in registers
        // 16 and 17, which this method saves at offsets 32 and 16, so both are still at hand after
        // the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + 28);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3911436);
        ctx->SetS32(5, 2);
        // First call: sub_003945D0 with the object plus 28 and 2.
        sub_003945D0(ctx, ram);
        ctx->SetS32(2, 5111808);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
        ctx->SetS32(2, ctx->GetS32(2) + 10064);
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        // The word at +20 is set to 5111808 plus 10064 whether or not the word at +12 is zero,
        // since the store sits before the branch.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
        // sub_003A2478 runs, with 3 in register 5, only when the word at +12 is nonzero.
        if (!b) {
            ctx->SetU64(31, 3911464);
            ctx->SetS32(5, 3);
            sub_003A2478(ctx, ram);
        }
        // Only bit 0 of the second argument decides the last call: 2 skips it, 3 makes it.
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        bool b_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!b_1) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 4 gets the word at 5439488 minus 26344, the same word sub_003BADC0 passes
            // to sub_003AD7F8; the object goes in register 5 and 32 in register 6.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
            ctx->SetU64(31, 3911492);
            ctx->SetS32(6, 32);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003BAF80(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911552, ctx, ram)) return;
        // Opens a 288-byte frame: bytes 0 to 255 receive a copied 256-byte table, register 31 is
        // saved at 256 and register 16 at 272.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        ctx->SetS32(2, ctx->GetS32(5) + -4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16));
        // Register 7 keeps the string address from register 4, because the copy loop reuses
        // register 4 as its destination pointer.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // The unsigned test on register 5 minus 4 passes only for 4 through 15; smaller values
        // wrap to large numbers and, like larger ones, end with zero in register 2.
        ctx->SetU64(2, ctx->GetU64(2) < 12 ? (ulong)1 : (ulong)0);
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31));
        bool found = false;
        if (!b) {
            ctx->SetS32(3, 5242880);
            ctx->SetS32(3, ctx->GetS32(3) + -12880);
            // The source at 5242880 minus 12880 is copied 32 bytes per pass for 8 passes; an
            // address not aligned to 8 uses left/right partial loads and stores per doubleword, an
            // aligned one uses plain 64-bit reads and writes.
            ctx->SetU64(2, ctx->GetU64(3) & 7);
            bool b_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!b_1) {
                ctx->SetS32(2, ctx->GetS32(3) + 256);
                bool loop_cond;
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 31);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 24);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 24);
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    loop_cond = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                } while (loop_cond);
            } else {
                ctx->SetS32(2, ctx->GetS32(3) + 256);
                bool loop_cond;
                do {
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU64(8));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU64(10));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    loop_cond = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                } while (loop_cond);
            }
            // Register 6 starts equal to register 5; the byte steps below add table values to it.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(6) + -2);
            // For register 5 from 4 to 8, that value minus 2 indexes a word table at 5242880 minus
            // 12192 holding addresses. The three known addresses choose where the byte steps
            // start; any other is jumped to and this method returns at once. From 9 to 15 there is
            // no lookup, and all three steps run.
            ctx->SetU64(2, ctx->GetU64(3) < 7 ? (ulong)1 : (ulong)0);
            bool b_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5242880);
            int entry = 1;
            if (!b_2) {
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -12192);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                uint switch_var = ctx->GetU32(4);
                switch (switch_var) {
                    case 3911780: entry = 1; break;
                    case 3911796: entry = 2; break;
                    case 3911812: entry = 3; break;
                    default:
                        RuntimeDispatcher.JumpIndirect(switch_var, ctx, ram);
                        return;
                }
            }
            // Each step reads one string byte (offset 7, then 5, then 1), uses it as an index 0 to
            // 255 into the stack copy, and adds the byte found there; step one builds on register
            // 5, so entry 1 adds three looked-up values, entry 2 two, entry 3 one.
            if (entry <= 1) {
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 7)));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(6, ctx->GetS32(5) + ctx->GetS32(4));
            }
            if (entry <= 2) {
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 5)));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
            }
            // Example: register 5 = 10 gives entry 1, and stack values 3, 20 and 5 at the three
            // indices make register 6 equal 38.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1)));
            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
            ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
            // Only sums below 77 are used; register 16 becomes 4849664 minus 2488 plus 8 times the
            // sum, an 8-byte slot whose first word points to a candidate string, so 38 lands 304
            // bytes in.
            ctx->SetU64(2, ctx->GetU64(6) < 77 ? (ulong)1 : (ulong)0);
            bool b_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!b_3) {
                ctx->SetS32(3, (int)(ctx->GetU32(6) << 3));
                ctx->SetS32(2, ctx->GetS32(2) + -2488);
                // The sign-extended first bytes of both strings are compared first; sub_0047C808
                // is called with both addresses advanced by one only when they are equal.
                ctx->SetS32(4, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7))));
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                if (ctx->GetU64(4) == ctx->GetU64(2)) {
                    ctx->SetS32(4, ctx->GetS32(7) + 1);
                    ctx->SetU64(31, 3911884);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    sub_0047C808(ctx, ram);
                    // A zero result from sub_0047C808 counts as a match, and the slot address in
                    // register 16 is returned in register 2; any other outcome, including a failed
                    // range or first-byte check, returns zero.
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    bool b_4 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    found = b_4;
                }
            }
        }
        if (!found) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_003BB0F0(CpuContext* ctx,  byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3911920, ctx, ram)) return;
        // Opens a 48-byte frame; register 17 keeps the object from register 4 and register 16 the
        // second argument from register 5 for use after the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 17464);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Clears the word at +36 and sets the word at +8 to 5177344 plus 17464 before any call is
        // made.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        ctx->SetU64(31, 3911972);
        ctx->SetS32(5, 2);
        // Then sub_003A2478 runs on the object plus 12 with 2, followed by sub_003ACCC8 on the
        // object with 0.
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3911984);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // As in sub_003BAEE8, bit 0 of the second argument decides the final call, here
        // sub_003AD028 with the word at 5439488 minus 26340 (4294940956 wraps to that offset), the
        // object and 40.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!b) {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
            ctx->SetU64(31, 3912012);
            ctx->SetS32(6, 40);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

#pragma warning restore IDE1006 // Naming rule violations
