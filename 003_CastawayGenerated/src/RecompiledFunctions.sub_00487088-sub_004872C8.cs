/*
 * Two routines run against a CpuContext register file and a byte RAM, and both use one stack-frame
 * pattern: register 29 is lowered, callee-saved registers are stored, the body runs, and
 * everything is reloaded before RuntimeDispatcher.OnReturn. Each takes a pointer from
 * sub_004864A8, fills a block of words at 5963776+8832 with its two incoming arguments and a
 * handle from sub_00482560, and may record that handle in a 32-slot table. It then hands the block
 * to sub_004863B8. The status comes back in register 2: -9 when the pointer checks fail, -11 when
 * sub_004863B8 fails or its result word is zero, otherwise 0 or a word read from the frame. Both
 * routines write the same block and table addresses.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in registers 5 and 6 and leaves its status in register 2; every branch
    /// falls through to the single restore sequence at the end.
    /// </summary>
    public static unsafe void sub_00487088(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped, so neither the stack pointer nor any
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00487088, ctx, ram))
            return;
        // Register 29 acts as the stack pointer: 192 bytes are reserved, and registers 16–22 and
        // 31 are saved at offsets 64–176 in 16-byte steps, the same slots they are reloaded from
        // at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU64(19));
        // Register 0 reads as zero, so adding it copies: the incoming arguments in registers 6 and
        // 5 move into callee-saved registers 21 and 19 so they survive the calls below.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU64(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(17));
        // Register 20 keeps the base 5963776 and register 17 the block address base+8832; both are
        // used again after later calls.
        ctx->SetS32(20, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU64(16));
        ctx->SetS32(17, ctx->GetS32(20) + 8832);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetU64(22));
        ctx->SetU64(31, 4747456UL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU64(18));
        sub_004864A8(ctx, ram);
        // The pointer returned in register 2 is kept in register 16 and is tested for zero before
        // anything is read through it.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4747468UL);
        // sub_00486928 gets 4 here, and 2 in sub_004872C8; every path after this, including the
        // failure paths, calls sub_00486958 exactly once.
        ctx->SetS32(4, 4);
        sub_00486928(ctx, ram);
        ctx->SetS32(3, 4849664);
        // The word at 4849664+21604 replaces the result of sub_00486928. It, the pointer in
        // register 16, and the word at pointer+4 must all be nonzero to proceed. The short-circuit
        // && keeps a zero pointer from being read.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21604U));
        bool v = false;
        if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            // Register 18 holds the flags word from pointer+4; its bit 32768 later decides whether
            // the slot table is used.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            v = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(2, 5963776);
        }
        if (!v)
        {
            ctx->SetU64(31, 4747512UL);
            sub_00486958(ctx, ram);
            // -9 is the status whenever any of the three values tested above is zero.
            ctx->SetS32(2, -9);
        }
        else
        {
            // The block gets the word at the pointer in +12, the two arguments in +16 and +20, and
            // in +24 the pointer's 16-byte index from base+14208. For example, a pointer at
            // base+14208+48 gives 48>>4 = 3. The shift is arithmetic, so a pointer below that
            // address gives a negative index.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ctx->GetS32(2) + 14208);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16U, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20U, ctx->GetU32(21));
            ctx->SetS32(3, ctx->GetS32(3) + -24896);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24U, ctx->GetU32(2));
            // A record is built at sp+16: +4 holds 1, +8 holds 0, and +20 holds 5308416-24896. Its
            // address goes in register 4 as the argument of sub_00482560.
            ctx->SetS32(5, 1);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(3));
            // Bit 32768 of the flags word is isolated into register 16, which survives the call
            // and is tested after it.
            ctx->SetU64(16, ctx->GetU64(18) & 32768UL);
            ctx->SetU64(31, 4747588UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            // The handle from sub_00482560 is kept in register 19. That register's earlier
            // argument value was already stored at block +16, so overwriting it loses nothing.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 4);
            ctx->SetS32(2, ctx->GetS32(29) + 48);
            // Block +8 gets 4 and +4 gets the address sp+48, the frame word later returned as the
            // success status. The handle goes into block word 0 at base+8832, the same address as
            // register 17.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(2));
            bool v2 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8832U, ctx->GetU32(19));
            // With the flag bit set, the handle is also recorded in a 32-word table at
            // 4849664+21472. This happens between calls to sub_004825A0 and sub_00482580, each
            // made with the word at 4849664+21620.
            if (!v2)
            {
                ctx->SetS32(21, 4849664);
                ctx->SetU64(31, 4747628UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 21620U));
                sub_004825A0(ctx, ram);
                ctx->SetS32(7, 4849664);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 21472U));
                ctx->SetS32(2, -1);
                // A table slot counts as free when it holds -1. Slot 0 is tested first; if it is
                // free, it takes the handle and block word 0 is replaced by the negated handle.
                // For example, handle 5 leaves -5 in the block.
                bool v3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // Register 18 now holds the isolated bit value 32768, not a boolean. It is passed
                // to sub_004863B8 in a stack word and later decides the return value.
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                if (!v3)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8832U));
                    ctx->SetS32(22, 5963776);
                    ctx->SetS32(16, 5963776);
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 21472U, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8832U, ctx->GetU32(2));
                }
                else
                {
                    // Registers 22 and 16 are set to 5963776 on every branch because both are used
                    // after the branches join.
                    ctx->SetS32(22, 5963776);
                    ctx->SetS32(16, 5963776);
                    // Slots 1 to 31 are scanned in order: register 6 is the slot index, and
                    // register 5 ends on the address of the first slot holding -1. If every slot
                    // is taken, the loop stops when the index reaches 32 and neither the table nor
                    // the block changes, so the block keeps the positive handle.
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    bool exhausted = false;
                    bool branchTaken;
                    do
                    {
                        ctx->SetU64(2, ctx->GetS64(6) < 32L ? 1UL : 0UL);
                        bool v5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                        if (v5)
                        {
                            exhausted = true;
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(7) + 21472);
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, -1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        branchTaken = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                    }
                    while (branchTaken);
                    if (!exhausted)
                    {
                        // When a free slot is found, it gets the handle read back from block word
                        // 0, and block word 0 becomes its negation, as in the slot-0 case.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    }
                }
                ctx->SetU64(31, 4747752UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 21620U));
                sub_00482580(ctx, ram);
                // Register 16 becomes base+11968. It is passed to sub_004863B8 in register 9 and
                // later ORed with 536870912 to form the address of the result word.
                ctx->SetS32(16, ctx->GetS32(16) + 11968);
            }
            else
            {
                ctx->SetS32(22, 5963776);
                ctx->SetS32(16, 5963776);
                // Without the flag bit, register 18 is cleared, so the flag stack word and the
                // final test both see zero.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 11968);
            }
            // sub_004863B8 receives base+14720 in register 4, 4 in 5, 0 in 6, the block address in
            // 7, 28 in 8 (the span of block words 0 through 24), base+11968 in 9, 4 in 10 and 0 in
            // 11. It also receives stack words sp+0 = 0 and sp+8 = the flag.
            ctx->SetS32(4, ctx->GetS32(22) + 14720);
            ctx->SetS32(7, ctx->GetS32(20) + 8832);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(18));
            ctx->SetS32(5, 4);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 28);
            ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 4747820UL);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004863B8(ctx, ram);
            // The sign test uses the full 64-bit register. On a negative result the handle goes to
            // sub_00482570, sub_00486958 is called, and the status is -11.
            bool v7 = ctx->GetS64(2) >= 0L;
            ctx->SetS32(2, 536870912);
            if (!v7)
            {
                ctx->SetU64(31, 4747836UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                ctx->SetU64(31, 4747844UL);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -11);
            }
            else
            {
                // The result word at (base+11968) | 536870912 is read into register 16 before
                // sub_00486958 is called.
                ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(2));
                ctx->SetU64(31, 4747864UL);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00486958(ctx, ram);
                // Each of the three outcomes passes the handle in register 19 to sub_00482570. A
                // zero result word gives -11. A set flag bit gives 0. Otherwise sub_004825A0 is
                // called first with the handle, and the status is the word at sp+48, the address
                // stored in block +4.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 4747880UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, -11);
                }
                else if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 4747904UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 4747920UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_004825A0(ctx, ram);
                    ctx->SetU64(31, 4747928UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48U));
                }
            }
        }
        // Saved registers are reloaded from the offsets they were stored at, the 192 bytes are
        // released, and the restored register 31 is passed to OnReturn as the target.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same flow as sub_00487088, with a 224-byte frame that also saves registers 23 and 30. It
    /// passes 2 instead of 4 to sub_00486928 and sub_004863B8, writes the block index at +28
    /// instead of +24, and calls sub_00485340 on the block before handing it on.
    /// </summary>
    public static unsafe void sub_004872C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004872C8, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetU64(23));
        // Incoming registers 6 and 5 are copied into callee-saved registers 30 and 23. Register 21
        // holds the base 5963776, and register 17 holds the block at base+8832.
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetU64(21));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(17));
        ctx->SetS32(21, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU64(16));
        ctx->SetS32(17, ctx->GetS32(21) + 8832);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU64(19));
        ctx->SetU64(31, 4748040UL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU64(18));
        sub_004864A8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4748052UL);
        ctx->SetS32(4, 2);
        sub_00486928(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21604U));
        bool v = false;
        if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            // Here the flags word from pointer+4 stays in register 20, because it is tested again
            // against bit 536870912 after the table update.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            v = !(ctx->GetU64(20) == ctx->GetU64(0));
            ctx->SetS32(2, 5963776);
        }
        if (!v)
        {
            ctx->SetU64(31, 4748096UL);
            sub_00486958(ctx, ram);
            ctx->SetS32(2, -9);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ctx->GetS32(2) + 14208);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            // Block +24 is not written in this routine. The index goes to +28, and the record's
            // +20 field gets 5308416-24872 instead of 5308416-24896.
            ctx->SetS32(3, ctx->GetS32(3) + -24872);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28U, ctx->GetU32(2));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(5));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(3));
            ctx->SetU64(16, ctx->GetU64(20) & 32768UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16U, ctx->GetU32(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20U, ctx->GetU32(30));
            ctx->SetU64(31, 4748172UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 4);
            ctx->SetS32(2, ctx->GetS32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(2));
            bool v2 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8832U, ctx->GetU32(19));
            if (!v2)
            {
                // The table update matches sub_00487088, with register 22 holding 4849664 during
                // it. Afterwards both branches set register 22 to 536870912, which is used as a
                // mask and later as an address bit.
                ctx->SetS32(22, 4849664);
                ctx->SetU64(31, 4748212UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 21620U));
                sub_004825A0(ctx, ram);
                ctx->SetS32(7, 4849664);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 21472U));
                ctx->SetS32(2, -1);
                bool v3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                if (!v3)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8832U));
                    ctx->SetS32(16, 5963776);
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 21472U, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8832U, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(16, 5963776);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    bool exhausted = false;
                    bool branchTaken;
                    do
                    {
                        ctx->SetU64(2, ctx->GetS64(6) < 32L ? 1UL : 0UL);
                        bool v5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                        if (v5)
                        {
                            exhausted = true;
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(7) + 21472);
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, -1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        branchTaken = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                    }
                    while (branchTaken);
                    if (!exhausted)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    }
                }
                ctx->SetU64(31, 4748332UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 21620U));
                sub_00482580(ctx, ram);
                ctx->SetS32(22, 536870912);
            }
            else
            {
                ctx->SetS32(16, 5963776);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(22, 536870912);
            }
            // If bit 536870912 of the flags word is clear, sub_00485340 is first called with the
            // two incoming arguments. Either way it is then called with the block address and 32.
            // Register 4 is reloaded with the block address after the first call because that call
            // may change it.
            ctx->SetU64(2, ctx->GetU64(20) & ctx->GetU64(22));
            bool v7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!v7)
            {
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 4748376UL);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                sub_00485340(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 4748388UL);
            ctx->SetS32(5, 32);
            sub_00485340(ctx, ram);
            // sub_004863B8 gets the same arguments as in sub_00487088, except 2 in register 5 and
            // 32 in register 8, the span of block words 0 through 28.
            ctx->SetS32(16, ctx->GetS32(16) + 11968);
            ctx->SetS32(2, 5963776);
            ctx->SetS32(7, ctx->GetS32(21) + 8832);
            ctx->SetS32(4, ctx->GetS32(2) + 14720);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetS32(5, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(18));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 32);
            ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 4748440UL);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004863B8(ctx, ram);
            bool v8 = ctx->GetS64(2) >= 0L;
            // Register 2 is set to 536870912 | (base+11968) before the branch. Only the success
            // path uses it, as the address of the result word; the failure path overwrites it with
            // -11.
            ctx->SetU64(2, ctx->GetU64(22) | ctx->GetU64(16));
            if (!v8)
            {
                ctx->SetU64(31, 4748456UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                ctx->SetU64(31, 4748464UL);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -11);
            }
            else
            {
                // The outcomes match sub_00487088: -11 for a zero result word, 0 when bit 32768
                // was set, otherwise the word at sp+48.
                ctx->SetU64(31, 4748480UL);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00486958(ctx, ram);
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 4748496UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, -11);
                }
                else if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 4748520UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 4748536UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_004825A0(ctx, ram);
                    ctx->SetU64(31, 4748544UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48U));
                }
            }
        }
        // Saved registers are reloaded from the same slots, including 23 and 30, before the 224
        // bytes are released and control returns through the restored register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208U));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192U));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
