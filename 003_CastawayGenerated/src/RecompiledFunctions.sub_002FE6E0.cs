/*
 * Runs one routine against the register file in CpuContext and the emulated memory in ram,
 * following MIPS register conventions: register 29 is the stack pointer, registers 4 to 10 carry
 * arguments, register 2 carries results and register 31 the return address. It calls table entry
 * 144 of the object whose pointer is stored at 0x004A0000+1832, keeps that result in register 17
 * and at offset 352 of the object passed in register 4, and runs a per-index loop over a count
 * taken from a second global object. It then passes the result to entry 152. When the word at
 * offset 364 of the argument object is nonzero, it also runs a numbered search loop, walks a grid
 * whose sizes come from offsets 368 and 372, and finally clears offset 364. The saved registers
 * live at the top of a 592-byte frame and are restored before control leaves through
 * RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

/// <summary>Auto-generated MIPS→C# recompilations.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>sub_002FE6E0  [Recompiled]</summary>
    public static unsafe void sub_002FE6E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped before the stack pointer or any
        // register changes, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x002FE6E0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -592);
        (*ctx).SetS32(2, 4849664 /*0x004A0000*/);
        // Registers 16 to 23 and 30 are saved as full 128-bit values at offsets 576 down to 448,
        // and register 31 as 64 bits at 432. This leaves offsets 0 to 431 of the 592-byte frame as
        // scratch space, which holds the buffers at sp, sp+256 and sp+416 used below. The restore
        // block at the end reads back the same offsets.
        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 576u, (*ctx).GetVec(16));
        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));

        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 560u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));

        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 544u, (*ctx).GetVec(18));
        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 528u, (*ctx).GetVec(19));
        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 512u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));

        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 496u, (*ctx).GetVec(21));
        (*ctx).SetS32(20, 4849664);
        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 480u, (*ctx).GetVec(22));
        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 464u, (*ctx).GetVec(23));
        Ps2Memory.Write128((ctx), ram, (*ctx).GetU32(29) + 448u, (*ctx).GetVec(30));
        // Adding register 0 to another register is the MIPS move idiom, and adding it to itself
        // sets zero. Earlier moves left register 5 and the loop index in register 16 at zero, and
        // put the incoming register 4 into register 19, which stays the base for offsets 352 to
        // 372 throughout.
        Ps2Memory.Write64((ctx), ram, (*ctx).GetU32(29) + 432u, (*ctx).GetU64(31));
        (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 1832u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(3) + 144u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(3) + 148u));
        // Every indirect call here uses the same lookup: it loads the object pointer from a global
        // and reads the table pointer from the object's first word. At table offset N it reads a
        // signed 16-bit adjustment, and at N+4 it reads the target address. The adjustment is
        // added to the object pointer to form register 4. For example, an object at 0x1000 with an
        // adjustment of -8 passes 0x0FF8.
        uint jalr_target_1 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x002FE738UL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // Register 31 is loaded with a return value just before the call, as before every call
        // below, and this method itself hands register 31 to OnReturn when it finishes. Register 5
        // is still zero from the prologue, so entry 144 receives zero as its second argument.
        RuntimeDispatcher.CallIndirect(jalr_target_1, ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(20) + 16188u));
        (*ctx).SetU64(17, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // The result of entry 144 is kept in register 17, which is preserved across the calls
        // below, and is also published at offset 352 of the argument object until the write of
        // zero after entry 152.
        Ps2Memory.Write32((ctx), ram, (*ctx).GetU32(19) + 352u, (*ctx).GetU32(17));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(3) + 36u));
        uint jalr_target_2 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x002FE758UL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // This calls entry 32 of the object stored at 0x004A0000+16188. Its result becomes the
        // iteration count in register 18.
        RuntimeDispatcher.CallIndirect(jalr_target_2, ctx, ram);
        (*ctx).SetU64(18, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        {
            // A count of zero or less skips the loop, so the do-while below, which tests only at
            // the bottom, never runs its body for an empty count. Register 21 is set on both
            // paths, because the loop uses it as the base for sub_00349B98's first argument.
            bool slt_cond_1 = (*ctx).GetS64(18) <= 0L;
            (*ctx).SetS32(21, 5308416 /*0x00510000*/);
            if (!slt_cond_1)
            {
                (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(20) + 16188u));
                bool loop_cond_1;
                // Each pass reloads the object from 0x004A0000+16188 before each table call, so a
                // change to that global during a callee is seen on the next call. Entry 40
                // receives the current index in register 5.
                do
                {
                    (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6) + 32u));
                    (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(2) + 40u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 44u));
                    uint jalr_target_3 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 0x002FE780UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(jalr_target_3, ctx, ram);
                    (*ctx).SetU64(31, 0x002FE788UL);
                    (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    // sub_002FE5C8, sub_0026F3A8 and then sub_00349B98 all receive the entry-144
                    // result from register 17. The last one gets it as its second argument, after
                    // the address 0x00510000+19376.
                    sub_002FE5C8(ctx, ram);
                    (*ctx).SetU64(31, 0x002FE790UL);
                    (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    sub_0026F3A8(ctx, ram);
                    (*ctx).SetS32(4, (*ctx).GetS32(21) + 19376);
                    (*ctx).SetU64(31, 0x002FE79CUL);
                    (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    sub_00349B98(ctx, ram);
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(20) + 16188u));
                    (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6) + 32u));
                    (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(2) + 48u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 52u));
                    // Register 5 is copied from the index before the index is incremented, so
                    // entry 48 sees the same index as entry 40 on this pass. With a count of 3,
                    // both entries receive 0, 1 and 2.
                    uint jalr_target_4 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 0x002FE7BCUL);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(jalr_target_4, ctx, ram);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(18) ? 1 : 0));
                    // The loop continues while the incremented index is below the count. The
                    // object pointer is reloaded after the test so that it is ready for the next
                    // pass.
                    loop_cond_1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(20) + 16188u));
                } while (loop_cond_1);
            }
        }
        (*ctx).SetS32(2, 4849664 /*0x004A0000*/);
        (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 1832u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(3) + 152u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(3) + 156u));
        uint jalr_target_5 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x002FE7E8UL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // Entry 152 receives the entry-144 result as its second argument, completing the pair
        // started at entry 144.
        RuntimeDispatcher.CallIndirect(jalr_target_5, ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 364u));
        {
            bool bne_cond_1 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            // This store of zero to offset 352 comes before the branch, so it happens whether or
            // not the flag at offset 364 is set.
            Ps2Memory.Write32((ctx), ram, (*ctx).GetU32(19) + 352u, (*ctx).GetU32(0));
            // The rest of the work runs only when the word at offset 364 is nonzero. At the end of
            // this block that word is cleared, so the block runs once per setting of the flag.
            if (bne_cond_1)
            {
                (*ctx).SetS32(2, 4849664 /*0x004A0000*/);
                (*ctx).SetU64(18, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 1832u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(2) + 56u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 60u));
                uint jalr_target_6 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x002FE814UL);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                // Register 18 was zeroed above and serves as the counter of the search loop.
                // Register 16 points at the word at sp+416, and register 30 points at a second
                // stack buffer at sp+256, which is used from here to the end.
                RuntimeDispatcher.CallIndirect(jalr_target_6, ctx, ram);
                (*ctx).SetS32(22, 5046272 /*0x004D0000*/);
                (*ctx).SetS32(21, 5439488 /*0x00530000*/);
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 416);
                (*ctx).SetS32(20, 5046272 /*0x004D0000*/);
                (*ctx).SetS32(23, 5832704 /*0x00590000*/);
                (*ctx).SetS32(30, (*ctx).GetS32(29) + 256);
                // Each pass passes the stack buffer at sp, the address 0x004D0000+27496 and the
                // counter to sub_003D6990. It then calls sub_003C6858 with the fixed address
                // 0x00530000+4528, the word at sp+416, the buffer at sp, 0x004D0000+27520, two
                // 0x80000000 values and zero.
                while (true)
                {
                    (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(5, (*ctx).GetS32(22) + 27496);
                    (*ctx).SetU64(6, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 0x002FE850UL);
                    (*ctx).SetS32(17, (*ctx).GetS32(21) + 4528);
                    sub_003D6990(ctx, ram);
                    (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(6, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(7, (*ctx).GetS32(20) + 27520);
                    (*ctx).SetS32(8, -2147483648 /*0x80000000*/);
                    (*ctx).SetS32(9, -2147483648 /*0x80000000*/);
                    (*ctx).SetU64(31, 0x002FE870UL);
                    (*ctx).SetU64(10, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    sub_003C6858(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(29) + 416u));
                    (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    // The loop ends on the first pass that leaves zero in the word at sp+416.
                    // sub_003DA0A8 and the counter increment run only on passes where that word is
                    // nonzero. Register 4 is set before the test, so it holds the same address on
                    // either path.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                    (*ctx).SetU64(31, 0x002FE838UL);
                    (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    sub_003DA0A8(ctx, ram);
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                }
                (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 368u));
                (*ctx).SetS32(4, (*ctx).GetS32(23) + 20432);
                (*ctx).SetS32(7, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 372u));
                (*ctx).SetU64(31, 0x002FE890UL);
                (*ctx).SetU64(5, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                // sub_0041B378 receives the address 0x00590000+20432 and the buffer at sp, along
                // with the values at offsets 368 and 372. That same address is passed to
                // sub_0041B530, sub_00433FD0 and sub_00434018 below.
                sub_0041B378(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 372u));
                (*ctx).SetS32(20, (*ctx).GetS32(2) + -1);
                {
                    // The row index starts at the value at offset 372 minus one and counts down. A
                    // value of zero or less skips the whole grid.
                    bool bltz_cond_1 = (*ctx).GetS64(20) < 0L;
                    if (!bltz_cond_1)
                    {
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 368u));
                        // Register 22 holds the next row index, computed before the inner loop and
                        // moved into register 20 only after it. The exit test comes after
                        // sub_00433FD0, so row 0 is still processed. With 3 at offset 372, rows 2,
                        // 1 and 0 run, and then -1 ends the loop.
                        while (true)
                        {
                            (*ctx).SetU64(17, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                            {
                                // The column loop runs only when the value at offset 368 is
                                // positive. Register 17 restarts at zero for each row, and
                                // register 18 is re-pointed at the sp+256 buffer.
                                bool slt_cond_2 = (*ctx).GetS64(5) <= 0L;
                                (*ctx).SetS32(22, (*ctx).GetS32(20) + -1);
                                if (!slt_cond_2)
                                {
                                    (*ctx).SetS32(21, 4849664 /*0x004A0000*/);
                                    (*ctx).SetU64(18, ((*ctx).GetU64(30) + (*ctx).GetU64(0)));
                                    (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 372u));
                                    while (true)
                                    {
                                        (*ctx).SetU64(7, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                                        (*ctx).SetU64(8, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
                                        (*ctx).SetU64(31, 0x002FE8D0UL);
                                        (*ctx).SetS32(4, 1);
                                        // sub_0040B730 receives 1, the values at offsets 368 and
                                        // 372 (in registers 5 and 6), and then the column and row
                                        // indices.
                                        sub_0040B730(ctx, ram);
                                        (*ctx).SetS32(4, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(21) + 1832u));
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(4)));
                                        (*ctx).SetS32(3, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(2) + 48u));
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 52u));
                                        uint jalr_target_12 = (*ctx).GetU32(5);
                                        (*ctx).SetU64(31, 0x002FE8E8UL);
                                        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(3));
                                        RuntimeDispatcher.CallIndirect(jalr_target_12, ctx, ram);
                                        (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(21) + 1832u));
                                        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6)));
                                        (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(3) + 144u));
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(3) + 148u));
                                        uint jalr_target_13 = (*ctx).GetU32(2);
                                        (*ctx).SetU64(31, 0x002FE904UL);
                                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                                        RuntimeDispatcher.CallIndirect(jalr_target_13, ctx, ram);
                                        (*ctx).SetU64(16, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                                        (*ctx).SetU64(4, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
                                        (*ctx).SetU64(31, 0x002FE914UL);
                                        // This cell takes its own entry-144 result, keeps it in
                                        // register 16, and publishes it at offset 352. The result
                                        // then goes to sub_003FE168 alongside the sp+256 buffer,
                                        // and to sub_002FE5C8, before entry 152 receives it.
                                        Ps2Memory.Write32((ctx), ram, (*ctx).GetU32(19) + 352u, (*ctx).GetU32(16));
                                        sub_003FE098(ctx, ram);
                                        (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                                        (*ctx).SetU64(31, 0x002FE920UL);
                                        (*ctx).SetU64(4, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
                                        sub_003FE168(ctx, ram);
                                        (*ctx).SetU64(31, 0x002FE928UL);
                                        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                                        sub_002FE5C8(ctx, ram);
                                        (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(21) + 1832u));
                                        (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6)));
                                        (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(3) + 152u));
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(3) + 156u));
                                        uint jalr_target_14 = (*ctx).GetU32(2);
                                        (*ctx).SetU64(31, 0x002FE944UL);
                                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                                        RuntimeDispatcher.CallIndirect(jalr_target_14, ctx, ram);
                                        (*ctx).SetS32(4, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(21) + 1832u));
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(4)));
                                        (*ctx).SetS32(3, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(2) + 56u));
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 60u));
                                        uint jalr_target_15 = (*ctx).GetU32(5);
                                        (*ctx).SetU64(31, 0x002FE95CUL);
                                        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(3));
                                        RuntimeDispatcher.CallIndirect(jalr_target_15, ctx, ram);
                                        (*ctx).SetS32(8, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 368u));
                                        (*ctx).SetU64(6, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                                        (*ctx).SetS32(4, (*ctx).GetS32(23) + 20432);
                                        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                        (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                        (*ctx).SetS32(9, 1);
                                        (*ctx).SetU64(10, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                        (*ctx).SetU64(31, 0x002FE980UL);
                                        (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                                        // Register 6 takes the column index before the increment,
                                        // so sub_0041B530 sees 0, 1 and so on. The incremented
                                        // value in register 17 is what the loop test below
                                        // compares.
                                        sub_0041B530(ctx, ram);
                                        (*ctx).SetS32(5, 2);
                                        (*ctx).SetU64(31, 0x002FE98CUL);
                                        (*ctx).SetU64(4, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
                                        sub_0040B620(ctx, ram);
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 368u));
                                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(5) ? 1 : 0));
                                        // Offset 368 is reread after each cell, so the column
                                        // bound is whatever that field holds at that moment. With
                                        // 4 there, columns 0 to 3 run.
                                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                                        (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 372u));
                                    }
                                }
                            }
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 368u));
                            (*ctx).SetS32(4, (*ctx).GetS32(23) + 20432);
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 372u));
                            (*ctx).SetU64(31, 0x002FE9B0UL);
                            (*ctx).SetU64(20, ((*ctx).GetU64(22) + (*ctx).GetU64(0)));
                            sub_00433FD0(ctx, ram);
                            // The comparison uses the already decremented row index, which was
                            // copied from register 22 before the call.
                            if ((*ctx).GetS64(20) < 0L) break;
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(19) + 368u));
                        }
                    }
                }
                (*ctx).SetU64(31, 0x002FE9C0UL);
                (*ctx).SetS32(4, (*ctx).GetS32(23) + 20432);
                // After the grid, one more obtain-and-use sequence runs with entry-144 result
                // passed to sub_0026F330 instead of sub_002FE5C8, bracketed by two sub_0040B730
                // calls whose first argument is 1 and then 0.
                sub_00434018(ctx, ram);
                (*ctx).SetS32(6, 1);
                (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, 1);
                (*ctx).SetU64(31, 0x002FE9D8UL);
                (*ctx).SetS32(4, 1);
                sub_0040B730(ctx, ram);
                (*ctx).SetS32(2, 4849664 /*0x004A0000*/);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 1832u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(2) + 48u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 52u));
                uint jalr_target_25 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x002FE9F4UL);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(jalr_target_25, ctx, ram);
                (*ctx).SetS32(2, 4849664 /*0x004A0000*/);
                (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 1832u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6)));
                (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(3) + 144u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(3) + 148u));
                uint jalr_target_26 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x002FEA14UL);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(jalr_target_26, ctx, ram);
                (*ctx).SetU64(16, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                (*ctx).SetU64(4, ((*ctx).GetU64(30) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 0x002FEA24UL);
                // Unlike the writes of zero earlier, this publication at offset 352 is left in
                // place when the block ends.
                Ps2Memory.Write32((ctx), ram, (*ctx).GetU32(19) + 352u, (*ctx).GetU32(16));
                sub_003FE098(ctx, ram);
                (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 0x002FEA30UL);
                (*ctx).SetU64(4, ((*ctx).GetU64(30) + (*ctx).GetU64(0)));
                sub_003FE168(ctx, ram);
                (*ctx).SetU64(31, 0x002FEA38UL);
                (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                sub_0026F330(ctx, ram);
                (*ctx).SetS32(2, 4849664 /*0x004A0000*/);
                (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(2) + 1832u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(6)));
                (*ctx).SetS32(4, (short)Ps2Memory.Read16((ctx), ram, (*ctx).GetU32(3) + 152u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32((ctx), ram, (*ctx).GetU32(3) + 156u));
                uint jalr_target_27 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x002FEA58UL);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(jalr_target_27, ctx, ram);
                (*ctx).SetU64(4, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, 1);
                (*ctx).SetS32(6, 1);
                (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 0x002FEA70UL);
                (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                sub_0040B730(ctx, ram);
                // Clearing offset 364 here keeps the flagged block from running again until the
                // flag is set once more.
                Ps2Memory.Write32((ctx), ram, (*ctx).GetU32(19) + 364u, (*ctx).GetU32(0));
                (*ctx).SetU64(4, ((*ctx).GetU64(30) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 0x002FEA80UL);
                (*ctx).SetS32(5, 2);
                sub_0040B620(ctx, ram);
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 576u));
        (*ctx).SetVec(17, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 560u));
        (*ctx).SetVec(18, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 544u));
        (*ctx).SetVec(19, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 528u));
        (*ctx).SetVec(20, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 512u));
        (*ctx).SetVec(21, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 496u));
        (*ctx).SetVec(22, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 480u));
        (*ctx).SetVec(23, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 464u));
        (*ctx).SetVec(30, Ps2Memory.Read128((ctx), ram, (*ctx).GetU32(29) + 448u));
        (*ctx).SetU64(31, Ps2Memory.Read64((ctx), ram, (*ctx).GetU32(29) + 432u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 592);

        // The stack pointer and register 31 are restored first, so OnReturn receives the caller's
        // return value and a frame of the same size as on entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
