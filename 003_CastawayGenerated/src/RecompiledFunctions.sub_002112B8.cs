/*
 * Runs one guest routine on a CPU register context and emulated memory: register 29 is the stack
 * pointer, register 31 the return address, and registers 4 to 7 carry call arguments. Given an
 * object pointer in register 4, it reads fields of that object and walks a chain of objects using
 * selector 14 of sub_00215868. It then branches on a stack word filled by sub_00255968 and on
 * lookup results before all paths meet at a shared tail. The tail updates selectors 2, 3 and 8
 * through sub_00215D90, makes an indirect call, and may call sub_002539B0 and sub_00253FD8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002112B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the whole body is skipped, including
        // the frame setup, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x002112B8u, ctx, ram)) return;
        // Opens a 256-byte frame: saved registers sit at offsets 96 to 255, and offsets 0 to 95
        // are scratch buffers (sp, sp+32, sp+36, sp+64) passed to callees below.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        // Adding register 0 acts as a register move; register 18 keeps the incoming object pointer
        // for the whole routine because it is one of the saved registers.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232u)));
        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u)));
        // If the halfword at offset 20 of the object pointed to by field 232 is zero, sub_00253FD8
        // runs first with the object still in register 4, 10 in register 5 and zeros in registers
        // 6 and 7. Both branches then read field 200.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u)));
        }
        else
        {
            ctx->SetS32(5, 10);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Each call is preceded by loading register 31 with the address after the call, which
            // serves as its return address.
            ctx->SetU64(31, 0x00211308u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00253FD8(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u)));
        }
        ctx->SetS32(16, ctx->GetS32(18) + 132);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Arithmetic shift by 4 divides by 16 rounding toward negative infinity: 40 gives 2, -1
        // gives -1. Registers 30 and 23 keep fields 200 and 196 scaled this way for the
        // sub_002539B0 call near the end.
        ctx->SetS32(30, ctx->GetS32(3) >> 4);
        ctx->SetS32(5, 1);
        ctx->SetS32(23, ctx->GetS32(2) >> 4);
        ctx->SetU64(31, 0x0021132Cu);
        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
        // Selector 1 on this+132 yields a pointer in register 2. Its halfword is kept in register
        // 22 and later scaled by 4 as a table index.
        sub_00215868(ctx, ram);
        ctx->SetS32(22, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0021133Cu);
        ctx->SetS32(5, 1);
        sub_00255968(ctx, ram);
        // Register 19 holds this+132 and is the first argument to every later sub_00215868 and
        // sub_00215D90 call on this object.
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        var enterLoop = true;
        ctx->SetS32(20, ctx->GetS32(29) + 32);
        // The loop starts at its middle with register 17 equal to the object itself, so the first
        // test is made on this+132.
        if (enterLoop) goto L_LoopEntry;
L_LoopBody:
        ctx->SetU64(31, 0x00211350u);
        ctx->SetS32(5, 14);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        // A nonzero selector-14 halfword ends the chain by setting register 17 to zero; otherwise
        // sub_00253640 supplies the next object.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x00211364u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00253640(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }
L_LoopEntry:
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        ctx->SetS32(5, 14);
        ctx->SetU64(31, 0x00211378u);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        // Register 2 is cleared before the test, so a nonzero halfword always leaves the loop, and
        // a zero halfword continues only while sub_00253640 returns nonzero.
        var flagSet = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flagSet)
        {
            ctx->SetU64(31, 0x0021138Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00253640(ctx, ram);
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            goto L_LoopBody;
        }
        // Register 16 still holds offset 132 of the last object visited, and its selector-26
        // halfword becomes the second argument to sub_00255750.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002113A0u);
        ctx->SetS32(5, 26);
        sub_00215868(ctx, ram);
        ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(31, 0x002113ACu);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u)));
        sub_00255750(ctx, ram);
        // Register 21 survives until the end, where a nonzero value triggers sub_00253FD8 with
        // selector 9.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        var hasValue = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        // A zero word at sp takes this path: the halfword at offset 4 of the object in field 240
        // drives a second sub_00255750 lookup. When that returns zero, the routine goes straight
        // to the tail. Otherwise the found object is passed to sub_00210368 and then to
        // sub_00210240 with the sp+32 buffer.
        if (!hasValue)
        {
            ctx->SetU64(31, 0x002113C4u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00223D10(ctx, ram);
            ctx->SetU64(31, 0x002113CCu);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00210368(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 240u)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u)));
            ctx->SetU64(31, 0x002113DCu);
            ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u)));
            sub_00255750(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            var notFound = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (notFound) goto L_Finish;
            ctx->SetU64(31, 0x002113F0u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00210368(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002113FCu);
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            sub_00210240(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            var alwaysTaken = true;
            if (alwaysTaken) goto L_Finish;
        }
        // Register 4 still holds sp+32 from before the branch, so sub_00255A28 receives the two
        // stack buffers sp+32 and sp.
        ctx->SetU64(31, 0x0021140Cu);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00255A28(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00211418u);
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        sub_00210418(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        var isSelf = ctx->GetU64(17) == ctx->GetU64(18);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // If sub_00210418 returns the object itself, the tail is reached directly. Otherwise
        // sub_00210240 runs on the object with sp+32, preceded by sub_00210368 on the returned
        // object when it is nonzero.
        if (!isSelf)
        {
            var isNull = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetU64(31, 0x00211434u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00210368(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x00211440u);
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            sub_00210240(ctx, ram);
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            }
            else
            {
                // For a nonzero result, sub_00255A78 fills the buffer at sp+64 from the object and
                // the word at sp+36, and that buffer is then given to sub_00210240 for the
                // returned object.
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 36);
                ctx->SetU64(31, 0x0021145Cu);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00255A78(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00211468u);
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                sub_00210240(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            }
        }
// Every path arrives here with register 4 equal to this+132. Selector 2 is set to 0 and selector 3
// to -1.
L_Finish:
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x00211478u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, 3);
        ctx->SetU64(31, 0x00211488u);
        ctx->SetS32(6, -1);
        sub_00215D90(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)));
        // The low 32 bits of register 2 become 0xFFFFFFF0, which is -16. ORing and then ANDing
        // with -16 gives -16 whatever was at sp+36, so both stack words end up as -16 before
        // sub_00212400 receives sp+32.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65520u);
        ctx->SetS32(4, -16);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002114B8u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00212400(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002114C4u);
        ctx->SetS32(5, 8);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        // -257 has only bit 8 clear, so selector 8 is written back with its current halfword minus
        // bit 8; for example 0x0105 becomes 0x0005.
        ctx->SetS32(6, -257);
        ctx->SetS32(5, 8);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002114DCu);
        ctx->SetU64(6, ctx->GetU64(3) & ctx->GetU64(6));
        sub_00215D90(ctx, ram);
        ctx->SetU64(31, 0x002114E4u);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236u)));
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetS32(5, 26);
        // The first word of the object returned by sub_0019ECD0 points to a record. Its halfword
        // at +112 is added to the object pointer to form the argument, and its word at +116 is the
        // call target.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)));
        {
            var target = ctx->GetU32(6);
            ctx->SetU64(31, 0x002114FCu);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        var failed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        // On a nonzero result, register 22 times four indexes two word tables whose bases are 40
        // bytes apart. The scaled fields 196 and 200 are added to the two entries before
        // sub_002539B0 is called with fields 180 and 224.
        if (!failed)
        {
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(22)) << 2));
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, ctx->GetS32(2) + 10184);
            ctx->SetS32(4, ctx->GetS32(4) + 10224);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 224u)));
            ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u)));
            ctx->SetU64(31, 0x00211538u);
            ctx->SetS32(6, ctx->GetS32(30) + ctx->GetS32(6));
            sub_002539B0(ctx, ram);
        }
        var noResult = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (!noResult)
        {
            ctx->SetS32(5, 9);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00211550u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00253FD8(ctx, ram);
        }
        // Restores the saved registers from the same offsets used on entry, then releases the
        // 256-byte frame so register 29 matches its value at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
