/*
 * Small routines that work on a CpuContext register file and a flat ram byte array. Arguments
 * arrive from register 4 upward and results leave in register 2; register 29 serves as the stack
 * pointer and register 31 holds the return address. Every routine first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, and all but sub_00257138 leave by passing
 * register 31 to OnReturn. Three of them (sub_00256D80, sub_00256DF8, sub_00257030) walk linked
 * nodes by recursing into the word at offset 0, following the link at offset 4 and handing each
 * node to sub_003C0540; sub_00256F90 empties an array of chains linked at offset 8 and zeroes each
 * slot. sub_00256E60 fills a record and, for an unsigned second argument of 2 or more, attaches a
 * block from sub_003C0748 that ends in an all-ones word, while the remaining routines read, store
 * or copy a single word or pass their arguments on to one other routine.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_00256D80
        // Address: 0x00256D80
        public static unsafe void sub_00256D80(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00256D80 @ 0x00256D80
            if (RuntimeDispatcher.CheckEntry(0x00256D80, ctx, ram)) return;
            // PROLOGUE
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0));
            // Registers 16, 17 and 18 are saved as full 128-bit values and register 31 at the
            // frame base because this routine reuses them across its own calls; the 64-byte frame
            // taken just above is released by adding 0x40 at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010, ctx->GetVec(18));
            // Register 16 becomes the current node (second argument) and register 18 keeps the
            // first argument, which every recursive call receives unchanged in register 4; adding
            // register 0, the zero register, makes this a plain copy.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020, ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // A zero second argument skips the walk and goes straight to the restore code, so an
            // empty structure costs no calls.
            var branchCond_256D94 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!branchCond_256D94)
            {
                // The word at offset 0 of the node is the second argument of the recursive call,
                // so the nodes reachable through it are handled before this node.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                do
                {
                    // Each call site stores its own continuation address in register 31 first,
                    // because the callee's epilogue hands that register to OnReturn.
                    ctx->SetU64(31, 0x00256DB0UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00256D80(ctx, ram);
                    // The link at offset 4 is read before the node is passed to sub_00261160 and
                    // sub_003C0540, so the next node is already known whatever those calls do to
                    // this one.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(short)0x0004));
                    // sub_00261160 receives the address 0x10 bytes into the node and the constant
                    // 2.
                    ctx->SetS32(4, ctx->GetS32(16) + 0x00000010);
                    ctx->SetU64(31, 0x00256DC0UL);
                    ctx->SetS32(5, 0x00000002);
                    sub_00261160(ctx, ram);
                    // The zero test repeats the guard that admitted the node; both arms end by
                    // moving register 16 to the saved offset-4 link, and only the non-zero arm
                    // passes the node to sub_003C0540.
                    var branchCond_256DC0 = ctx->GetU64(16) == ctx->GetU64(0);
                    if (branchCond_256DC0)
                    {
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x00256DD0UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    // The walk continues while the link is non-zero, reloading offset 0 as the
                    // next recursion target; for a chain A to B to zero through offset 4 this runs
                    // two passes, recursing on each node's offset-0 word first.
                    var branchCond_256DF4 = ctx->GetU64(16) == ctx->GetU64(0);
                    if (!branchCond_256DF4)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        continue;
                    }
                    break;
                } while (true);
            }
            // The saved registers are reloaded from the same offsets they were stored at before
            // the frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000040);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_00256DF8
        // Address: 0x00256DF8
        public static unsafe void sub_00256DF8(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00256DF8 @ 0x00256DF8
            if (RuntimeDispatcher.CheckEntry(0x00256DF8, ctx, ram)) return;
            // PROLOGUE
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0));
            // Same frame layout as sub_00256D80: 64 bytes, registers 16 to 18 saved at 0x30, 0x20
            // and 0x10, the return address at offset 0.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010, ctx->GetVec(18));
            // Register 16 walks the nodes starting from the second argument, while register 18
            // keeps the first argument for every recursive call.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020, ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            var branchCond_256E24 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!branchCond_256E24)
            {
                // Offset 0 of each node supplies the recursion target, so the nodes reached
                // through it are visited before the node itself is passed on.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                do
                {
                    ctx->SetU64(31, 0x00256E28UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00256DF8(ctx, ram);
                    // The link at offset 4 is fetched into register 17 before sub_003C0540
                    // receives the node, so the walk never reads the node after that call.
                    var branchCond_256E38 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(short)0x0004));
                    if (!branchCond_256E38)
                    {
                        ctx->SetU64(31, 0x00256E38UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    // Register 16 moves to the link; a zero link ends the loop, otherwise offset 0
                    // of the new node becomes the next recursion target. Unlike sub_00256D80, no
                    // call is made on node+0x10.
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    var branchCond_256E54 = ctx->GetU64(16) == ctx->GetU64(0);
                    if (!branchCond_256E54)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        continue;
                    }
                    break;
                } while (true);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000040);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_00256E60
        // Address: 0x00256E60
        public static unsafe void sub_00256E60(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00256E60 @ 0x00256E60
            if (RuntimeDispatcher.CheckEntry(0x00256E60, ctx, ram)) return;
            // PROLOGUE
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFB0));
            // Register 11 keeps the second argument, and register 8 is 1 when it is below 2 as an
            // unsigned value, so 0 and 1 choose the short branch and any other value, including
            // ones with the top bit set, chooses the allocating branch.
            ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
            // The 80-byte frame holds registers 18, 17 and 16 at 0x20, 0x30 and 0x40 and the
            // return address at 0x10; offset 0 stays free as a one-byte scratch slot used below.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020, ctx->GetVec(18));
            ctx->SetU64(8, (ulong)(ctx->GetU64(11) < 0x00000002UL ? 1 : 0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0040, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030, ctx->GetVec(17));
            // Register 4 points one byte into the record in register 18 (the first argument) and
            // register 10 points 0x14 bytes in; the byte copies address register 4 plus 1 to 3,
            // that is record offsets 2 to 4.
            ctx->SetS32(4, ctx->GetS32(18) + 0x00000001);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010, ctx->GetU64(31));
            ctx->SetS32(10, ctx->GetS32(18) + 0x00000014);
            // Two constant bit patterns are moved into FPU registers 1 and 0 through register 1;
            // below they are only stored as raw words, never used for arithmetic.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x0001));
            ctx->SetS32(1, 1073741824);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
            // Registers 9, 6 and 7 are further inputs from which one byte each is read; the byte
            // behind register 9 is written to record offset 2.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + (uint)(int)(short)0x0002));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)(int)(short)0x0001, (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + (uint)(int)(short)0x0003));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)(int)(short)0x0002, (byte)ctx->GetU32(5));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)(int)(short)0x0002, (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)(int)(short)0x0003, (byte)ctx->GetU32(2));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)(int)(short)0x0003, (byte)ctx->GetU32(3));
            // Record fields 0x14 and 0x18 (register 10 plus 4) receive the FPU register bits, and
            // 0x0C, 0x10 and 0x1C are cleared, before either branch overwrites 0x0C.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x0014, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x000C, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x0010, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + (uint)(int)(short)0x0004, ctx->GetFpuBits(0));
            var branchCond_256EE4 = ctx->GetU64(8) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + (uint)(int)(short)0x0008, ctx->GetU32(0));
            if (!branchCond_256EE4)
            {
                // Short branch: field 0x0C is set to 1, field 0x08 to a fixed address built from
                // two constants, and 0x10 and 0x1C are cleared again; nothing is allocated.
                ctx->SetS32(2, 4849664);
                ctx->SetS32(3, 0x00000001);
                ctx->SetS32(2, ctx->GetS32(2) + 18872);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x000C, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x0008, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x0010, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x001C, ctx->GetU32(0));
            }
            else
            {
                // Allocating branch: sub_0046B568 gets the address of field 0x14 and the second
                // argument, and its result in register 2 is used as a word count.
                ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00256F1CUL);
                ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));
                sub_0046B568(ctx, ram);
                // Register 17 is that count times 4, shifted as a uint so large counts wrap
                // instead of throwing; for a result of 7, register 17 is 28 and the size passed on
                // in register 4 is 32, leaving room for one extra word.
                ctx->SetS32(17, (int)((uint)ctx->GetS32(2) << 2));
                // The remaining arguments for sub_003C0748 are fixed: two addresses built by
                // adding sign-extended negative offsets to the same base, zero in registers 6 and
                // 7, and 0xD1 in register 9.
                ctx->SetS32(5, 4980736);
                ctx->SetS32(8, 4980736);
                ctx->SetS32(4, ctx->GetS32(17) + 0x00000004);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 0x000000D1);
                ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFF8A78));
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFF8A70));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00256F48UL);
                // Field 0x0C gets the raw result of sub_0046B568 here, because register 2 is about
                // to be replaced by sub_003C0748's result.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x000C, ctx->GetU32(2));
                sub_003C0748(ctx, ram);
                // The block returned in register 2 is kept in register 16 and handed to
                // sub_0047C480 with zero and the byte count in register 17 (28 in the example),
                // which covers every word but the last.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00256F5CUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                // The upper half loaded here, OR'd with 65535, gives a word with all 32 bits set,
                // which is written just past the counted words, at block plus count times 4; with
                // a count of 7 that is block offset 28.
                ctx->SetS32(3, unchecked((int)4294901760));
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
                ctx->SetU64(3, ctx->GetU64(3) | unchecked((uint)65535));
                // Field 0x08 records the block's address.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(int)(short)0x0008, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            }
            // Both branches return the record pointer itself in register 2.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0040));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010));
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000050);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_00256F90
        // Address: 0x00256F90
        public static unsafe void sub_00256F90(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00256F90 @ 0x00256F90
            if (RuntimeDispatcher.CheckEntry(0x00256F90, ctx, ram)) return;
            // PROLOGUE
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0));
            // Register 4 starts at 0 and serves as the slot index, so the first argument is not
            // used; register 19 holds the slot array (second argument) and register 20 the slot
            // count (third argument).
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // The 96-byte frame saves registers 16 to 20 and the return address, since all five
            // registers stay in use across the calls.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0050, ctx->GetVec(16));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0040, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030, ctx->GetVec(18));
            // A zero count skips the loop entirely.
            var branchCond_256FB4 = ctx->GetU64(20) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!branchCond_256FB4)
            {
                bool branchCond_257000;
                do
                {
                    // Register 17 keeps the byte offset index*4 and register 18 the next index,
                    // because register 4 is reused as the call argument inside the chain walk.
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(4) << 2));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    var branchCond_256FC8 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(4) + 0x00000001);
                    if (!branchCond_256FC8)
                    {
                        // Each node's next link lives at offset 8 and is read before sub_003C0540
                        // receives the node; the walk stops at the first zero link. Register 4 is
                        // non-zero at every test, since it always equals the head or a link just
                        // checked.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        bool branchCond_256FE8;
                        do
                        {
                            var branchCond_256FD0 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(short)0x0008));
                            if (!branchCond_256FD0)
                            {
                                ctx->SetU64(31, 0x00256FF0UL);
                                sub_003C0540(ctx, ram);
                            }
                            branchCond_256FE8 = ctx->GetU64(16) != ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        } while (branchCond_256FE8);
                    }
                    // Once its chain is walked the slot itself is zeroed; with a count of 3, the
                    // slots at offsets 0, 4 and 8 are each emptied, and the loop stops when index
                    // 3 is no longer below the count.
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(19));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // The comparison is unsigned, so the count is read as a uint.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(20) ? 1 : 0));
                    branchCond_257000 = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                } while (branchCond_257000);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0050));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0040));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000060);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_00257030
        // Address: 0x00257030
        public static unsafe void sub_00257030(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00257030 @ 0x00257030
            if (RuntimeDispatcher.CheckEntry(0x00257030, ctx, ram)) return;
            // PROLOGUE
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0));
            // Same shape as sub_00256DF8: recurses into itself on each node's offset-0 word,
            // follows the offset-4 link, and hands each node to sub_003C0540 after its link is
            // read.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010, ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020, ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            var branchCond_25705C = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!branchCond_25705C)
            {
                // Offset 0 of the first node is loaded before the loop; for later nodes it is
                // loaded at the bottom of each pass.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                do
                {
                    // Return address 0x00257060 is set so the recursive call's OnReturn resumes
                    // here.
                    ctx->SetU64(31, 0x00257060UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00257030(ctx, ram);
                    var branchCond_257070 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(short)0x0004));
                    if (!branchCond_257070)
                    {
                        ctx->SetU64(31, 0x00257070UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    // A zero link ends the walk; otherwise the new node's offset-0 word feeds the
                    // next recursion.
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    var branchCond_257088 = ctx->GetU64(16) == ctx->GetU64(0);
                    if (!branchCond_257088)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        continue;
                    }
                    break;
                } while (true);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0030));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0020));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000040);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_00257098
        // Address: 0x00257098
        public static unsafe void sub_00257098(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00257098 @ 0x00257098
            if (RuntimeDispatcher.CheckEntry(0x00257098, ctx, ram)) return;
            // Returns its first argument in register 2 after clearing the word it points to.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_002570A8
        // Address: 0x002570A8
        public static unsafe void sub_002570A8(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_002570A8 @ 0x002570A8
            if (RuntimeDispatcher.CheckEntry(0x002570A8, ctx, ram)) return;
            // Stores the second argument into the word at the first and returns the first
            // argument; no frame is needed since no call is made.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_002570B8
        // Address: 0x002570B8
        public static unsafe void sub_002570B8(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_002570B8 @ 0x002570B8
            if (RuntimeDispatcher.CheckEntry(0x002570B8, ctx, ram)) return;
            // Copies the word at the address in the second argument to the word at the first,
            // returning the first argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_002570C8
        // Address: 0x002570C8
        public static unsafe void sub_002570C8(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_002570C8 @ 0x002570C8
            if (RuntimeDispatcher.CheckEntry(0x002570C8, ctx, ram)) return;
            // PROLOGUE
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
            // A 32-byte frame saves register 16, which keeps the first argument across the call,
            // and the return address.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002570E0UL);
            // The word at that address is passed to sub_0046BDF8 and its result in register 2
            // replaces the word; the routine returns the address, not the new value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            sub_0046BDF8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010));
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000020);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_002570F8
        // Address: 0x002570F8
        public static unsafe void sub_002570F8(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_002570F8 @ 0x002570F8
            if (RuntimeDispatcher.CheckEntry(0x002570F8, ctx, ram)) return;
            // Returns the word at the first argument plus 0x10, so a stored 0x1000 yields 0x1010;
            // no memory is written.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + 0x00000010);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_00257108
        // Address: 0x00257108
        public static unsafe void sub_00257108(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00257108 @ 0x00257108
            if (RuntimeDispatcher.CheckEntry(0x00257108, ctx, ram)) return;
            // PROLOGUE
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
            // Register 7 is cleared for sub_00242C38 while registers 4 to 6 pass through
            // unchanged; register 16 holds the first argument so it can be returned after the
            // call, whatever sub_00242C38 leaves in register 2.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00257120UL);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00242C38(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(short)0x0010));
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000020);
            // JR [delayed] with return detection
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); return;
        }

        // sub_00257138
        // Address: 0x00257138
        public static unsafe void sub_00257138(CpuContext* ctx, byte* ram)
        {
            // FUNC: sub_00257138 @ 0x00257138
            if (RuntimeDispatcher.CheckEntry(0x00257138, ctx, ram)) return;
            // Raises the stack pointer by 0x30 and runs sub_00257140 without touching register 31,
            // so the return address set by this routine's caller is still in place when
            // sub_00257140 runs; this routine therefore makes no OnReturn call of its own.
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000030);
            sub_00257140(ctx, ram);
            return;
        }
    }
}
