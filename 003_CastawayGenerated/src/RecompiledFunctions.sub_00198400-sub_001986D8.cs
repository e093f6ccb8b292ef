/*
 * Each method reproduces one guest routine against the shared CpuContext register file and the
 * byte* ram image. A method first lets RuntimeDispatcher.CheckEntry take over the entry. Otherwise
 * it builds a frame on the guest stack (register 29) and saves the registers it reuses along with
 * the return address in register 31. It then works on an object whose address arrives in register
 * 4. Finally it restores those registers and hands register 31 to RuntimeDispatcher.OnReturn.
 * Calls follow the MIPS convention: arguments go in registers 4 and 5 and results come back in
 * register 2, and register 31 is set to the resume address before every direct or indirect call.
 * Several methods follow a pointer at object offset 620, or a seven-entry pointer table at offset
 * 1136, to a sub-object whose record at +20 supplies a signed 16-bit adjustment and a function
 * address for CallIndirect.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.CpuContext;

namespace Castaway.Generated;

/// <summary>
/// Static methods for recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{

    // Function: sub_00198400 @ 0x00198400
    public static void sub_00198400(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address the whole body is skipped, so no frame is
        // pushed and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x00198400, ctx, ram)) return;
            // Reserves a 32-byte frame with register 16's 128-bit value at +16 and the return
            // address at +0; both are reloaded before the frame is released.
            ctx->SetS32(29, (int)ctx->GetU32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Adding register 0, which always reads zero, copies the object address into register 16
        // so it survives the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Fields 556, 548 and 552 are handled the same way in turn: a nonzero value is passed to
        // sub_004525B8 in register 4 and the field is then zeroed. Both branches load the next
        // field, so the following test always sees it. Example: if field 556 is 0, no call is made
        // and the field is left as it is.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 556));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 548));
        }
        else
        {
            // The resume address must be set before each call because the callee's OnReturn
            // continues from register 31.
            ctx->SetU64(31, 0x00198424);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 556, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 548));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 552));
        }
        else
        {
            ctx->SetU64(31, 0x00198440);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 548, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 552));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 620));
        }
        else
        {
            ctx->SetU64(31, 0x00198458);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 552, ctx->GetU32(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 620));
        }
        // A null pointer at 620 only clears field 628. Otherwise the sub-object's handler runs
        // first, and both 620 and 628 are cleared afterwards.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 628, ctx->GetU32(0));
        }
        else
        {
            // The record at +20 gives a signed 16-bit adjustment at +80 and a function address at
            // +84. The adjustment is added to the sub-object address to form the argument.
            // Example: sub-object 0x1000 with adjustment -8 passes 0xFF8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84));
            ctx->SetU64(31, 0x0019847C);
            ctx->SetS32(4, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 620, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 628, ctx->GetU32(0));
        }
        // These three fields are zeroed on every path, after the optional calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 604, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 596, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 600, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001984A0 @ 0x001984A0
    public static void sub_001984A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001984A0, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loads the pointer at offset 620 of the object in register 4; when it is zero, nothing is
        // called.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 620));
        var t = (ctx->GetU64(5) != ctx->GetU64(0));
        // The return address is reloaded before the branch so the null path can return at once.
        // The non-null path reloads it again because the indirect call leaves register 31 at
        // 0x001984C8.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (t)
        {
            // Same dispatch pattern as in sub_00198400, but it takes the adjustment and function
            // address from +56 and +60 of the record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            ctx->SetU64(31, 0x001984C8);
            ctx->SetS32(4, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        // The 16-byte frame is released on both paths.
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001984D8 @ 0x001984D8
    public static void sub_001984D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001984D8, ctx, ram)) return;
            // The 64-byte frame holds registers 17, 16 and 18 at +32, +48 and +16, and the return
            // address at +0.
            ctx->SetS32(29, (int)ctx->GetU32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x001984F4);
        // The object stays in register 17 across calls, while register 4 still carries it into
        // sub_0018F810.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0018F810(ctx, ram);
        // A zero result from sub_0018F810 skips all work. Register 16 is reloaded here and again
        // after the nonzero path, because that path overwrites it.
        var t = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (!t)
        {
            // Register 16 becomes the address of the block at offset 576 inside the sub-object
            // referenced by field 620, and that block is passed to sub_003DB680.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 620));
            ctx->SetS32(16, (int)((int)ctx->GetU32(2) + 576));
            ctx->SetU64(31, 0x0019850C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB680(ctx, ram);
            var t2 = (ctx->GetU64(16) == ctx->GetU64(0));
            // Register 18 holds the constant 2, compared with the object's fields at +8 and +0.
            ctx->SetS32(18, 2);
            if (!t2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                // When field +8 equals 2, FPU register 12 receives a 32-bit pattern built from an
                // upper and a lower half, and sub_003DBCF0 is called on the block. Both paths then
                // load field +0 into register 3.
                if (ctx->GetU64(2) != ctx->GetU64(18))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    ctx->SetS32(1, 1078525952);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetU64(31, 0x00198534);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DBCF0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                // Chooses the register 5 argument for sub_003DBDE0. It is 0x00510000 - 17600 only
                // when field +0 is 2 and field +8 equals it, and 0x00510000 - 17616 otherwise, so
                // the two candidates lie 16 bytes apart. Example: fields 2 and 2 pick the first;
                // fields 2 and 1 pick the second.
                var t3 = (ctx->GetU64(3) != ctx->GetU64(18));
                ctx->SetS32(2, 0x00510000);
                var matched = false;
                if (!t3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    var t4 = (ctx->GetU64(2) != ctx->GetU64(3));
                    ctx->SetS32(2, 0x00510000);
                    if (!t4)
                    {
                        ctx->SetS32(2, 0x00510000);
                        ctx->SetS32(5, (int)((int)ctx->GetU32(2) + -17600));
                        matched = true;
                    }
                }
                if (!matched)
                {
                    ctx->SetS32(5, (int)((int)ctx->GetU32(2) + -17616));
                }
                ctx->SetU64(31, 0x00198564);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DBDE0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(2, 1);
                // When field +8 equals 1, sub_003DBDE0 is called a second time on the same block,
                // with 0x00510000 - 16904 as its second argument.
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 620));
                }
                else
                {
                    ctx->SetS32(5, 0x00510000);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00198584);
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + -16904));
                    sub_003DBDE0(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 620));
                }
                // Field 620 is read again after the calls. Four 128-bit loads and stores then copy
                // 64 bytes from the block in register 16 to offset 576 of the sub-object it now
                // references.
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)((int)ctx->GetU32(5) + 576));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 576, ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(2));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 32));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 48));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001985C8 @ 0x001985C8
    public static void sub_001985C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001985C8, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetU32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // The object address is kept in register 17 so that each loop call can receive it again.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero field 1164 skips the loop, and the method returns 0 in register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1164));
        var t = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t)
        {
            // Register 18 starts at 1 and acts as an all-true flag, while register 16 counts slot
            // indices from 0.
            ctx->SetS32(18, 1);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool t2;
            do
            {
                // Each pass calls sub_0018FA50 with the object and the current slot index in
                // register 5.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00198604);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0018FA50(ctx, ram);
                ctx->SetS32(16, (int)((int)ctx->GetU32(16) + 1));
                // The unsigned test 0 < result turns any nonzero return into 1. ANDing it into
                // register 18 leaves 1 only if every call returned nonzero. Example: if slot 3
                // returns 0, the flag drops to 0 and stays there.
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                // The loop repeats while the incremented index is below 7, giving exactly seven
                // calls for slots 0 through 6.
                ctx->SetU64(3, ctx->GetU64(16) < 7UL ? 1UL : 0UL);
                t2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(18) & ctx->GetU64(2));
            } while (t2);
            // The accumulated flag becomes the return value.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00198638 @ 0x00198638
    public static void sub_00198638(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198638, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetU32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The loop runs only when field 1164 is nonzero, so a zero field means sub_0018FBB0 is
        // never called.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1164));
        var t = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t)
        {
            // Register 5 carries the slot index, starting at 0 and refreshed at the end of each
            // pass from the incremented counter in register 16.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            bool t2;
            do
            {
                ctx->SetU64(31, 0x00198668);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_0018FBB0 is called once for each of slots 0 through 6, with the object in
                // register 4.
                sub_0018FBB0(ctx, ram);
                ctx->SetS32(16, (int)((int)ctx->GetU32(16) + 1));
                ctx->SetU64(2, ctx->GetU64(16) < 7UL ? 1UL : 0UL);
                t2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            } while (t2);
            // The field is zeroed only after all seven calls, so a later call finds it clear and
            // does nothing.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1164, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00198690 @ 0x00198690
    public static void sub_00198690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198690, ctx, ram)) return;
            // Adds 48 to the stack pointer without saving anything of its own, then runs
            // sub_00198698. That method's OnReturn uses whatever register 31 holds at the time.
            ctx->SetS32(29, (int)ctx->GetU32(29) + 48);
        sub_00198698(ctx, ram);
    }

    // Function: sub_00198698 @ 0x00198698
    public static void sub_00198698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198698, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        // The slot index is multiplied by 4 and added to the object address, so the pointer is
        // read from the table at offset 1136. Example: index 3 reads object + 1148.
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) << 2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)((int)ctx->GetU32(4) + (int)ctx->GetU32(5)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1136));
        // A null entry returns at once; otherwise the same +56/+60 dispatch as in sub_001984A0 is
        // made on that entry.
        var t = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (t)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            ctx->SetU64(31, 0x001986C8);
            ctx->SetS32(4, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001986D8 @ 0x001986D8
    public static void sub_001986D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001986D8, ctx, ram)) return;
            // The 160-byte frame saves registers 16 through 23 and 30 as 128-bit values, plus the
            // return address at +0.
            ctx->SetS32(29, (int)ctx->GetU32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // Register 20 counts slots from 0, register 21 walks the table at 1136 in 4-byte steps,
        // and register 22 holds the matching byte offset. Registers 23 and 30 both hold the base
        // 0x00510000 used for the sub_003DBDE0 argument.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetS32(21, (int)((int)ctx->GetU32(17) + 1136));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        ctx->SetS32(23, 0x00510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetS32(30, 0x00510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool t5;
        do
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0019872C);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // A zero result from sub_0018FA50 for a slot skips that slot entirely.
            sub_0018FA50(ctx, ram);
            var t = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(18, 2);
            if (!t)
            {
                // Slot 2 is never processed, since register 18 holds 2 at this comparison.
                var t2 = (ctx->GetU64(20) == ctx->GetU64(18));
                ctx->SetS32(19, (int)((int)ctx->GetU32(17) + 1136));
                if (!t2)
                {
                    // The block at offset 576 of the slot's sub-object goes to sub_003DB680. The
                    // rest runs only if that block address is nonzero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    ctx->SetS32(16, (int)((int)ctx->GetU32(2) + 576));
                    ctx->SetU64(31, 0x0019874C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DB680(ctx, ram);
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        // Uses the same rule as sub_001984D8: 0x00510000 - 17600 when fields +0
                        // and +8 are both 2, otherwise 0x00510000 - 17616. Unlike sub_001984D8,
                        // this path makes no second sub_003DBDE0 call and no FPU setup.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        var t3 = (ctx->GetU64(3) != ctx->GetU64(18));
                        ctx->SetS32(5, (int)((int)ctx->GetU32(23) + -17616));
                        if (!t3)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                            var t4 = (ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, (int)((int)ctx->GetU32(30) + -17600));
                            if (!t4)
                            {
                                ctx->SetS32(5, (int)((int)ctx->GetU32(23) + -17616));
                            }
                        }
                        ctx->SetU64(31, 0x00198778);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DBDE0(ctx, ram);
                        // The table entry is read again through register 19 plus the byte offset
                        // in register 22, which is the same address as register 21. Then 64 bytes
                        // are copied from the block into offset 576 of that entry's sub-object.
                        ctx->SetS32(3, (int)((int)ctx->GetU32(19) + (int)ctx->GetU32(22)));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 576, ctx->GetVec(2));
                        ctx->SetS32(4, (int)((int)ctx->GetU32(4) + 576));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 32));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 48));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(2));
                    }
                }
            }
            // The counter, the byte offset and the table cursor all advance together. The loop
            // ends after slot 6, having visited slots 0 through 6 once each.
            ctx->SetS32(20, (int)((int)ctx->GetU32(20) + 1));
            ctx->SetS32(22, (int)((int)ctx->GetU32(22) + 4));
            ctx->SetU64(2, ctx->GetU64(20) < 7UL ? 1UL : 0UL);
            t5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(21, (int)((int)ctx->GetU32(21) + 4));
        } while (t5);
        // Every saved register is reloaded from the offset it was stored at before the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
