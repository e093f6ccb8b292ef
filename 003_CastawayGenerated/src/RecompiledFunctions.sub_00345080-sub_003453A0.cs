/*
 * Each method runs one routine against a guest register file (CpuContext) and a byte RAM image,
 * all through Ps2Memory and the context accessors. Register 29 acts as the stack pointer: a method
 * moves it down, saves register 31 and any of registers 16–17 it uses, and restores them before it
 * hands register 31 to RuntimeDispatcher.OnReturn. Six methods load an object pointer from a fixed
 * global slot and call a routine whose address and signed this-adjustment come from a table that
 * the object's first word points to. The last four methods share one record layout, with words at
 * +80, +84, +96, +100, +104, +108 and +112. sub_00345250 fills +108 and +104, sub_00345340
 * replaces +104, and sub_003453A0 clears them.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x00345080
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345080(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped entirely, so no register or memory
        // change below happens for that entry.
        if (RuntimeDispatcher.CheckEntry(0x00345080u, ctx, ram)) return;

        // This is an exchange: the old word at a0+928 goes into register 2 as the result before
        // the new value is stored. For example, if the word holds 7 and a1 is 9, the method
        // returns 7 and leaves 9 in memory.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 928)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 928), (ctx->GetU32(5)));
        // No stack frame is used here, because nothing is called and register 31 still holds the
        // caller's continuation.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x00345090
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345090u, ctx, ram)) return;

        // A 16-byte frame is reserved, and only its first 8 bytes are used to keep register 31
        // across the indirect call.
        ctx->SetS32(29, (ctx->GetS32(29) + (-16)));
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        // Register 6 receives the object pointer from a fixed global slot. The same slot is read
        // by the sibling methods below and by sub_00345208.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294947536)));
        ctx->SetS32(5, 3473408);
        // Register 0 is the zero register, so this clears a second global word before the call.
        // The sibling methods and sub_00345208 clear the same word.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294944520), (ctx->GetU32(0)));
        // The second argument is a fixed base plus an offset. The offset (4800 here) is the only
        // input that differs from the sibling methods that follow.
        ctx->SetS32(5, (ctx->GetS32(5) + 4800));
        // The object's first word points to a table. The signed halfword at +64 in that table is
        // an adjustment, and the word at +68 is the routine to call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68)));
        
        // The target is captured from register 3 before the call sequence sets up register 31 and
        // the adjusted first argument.
        uint target_add340c = (ctx->GetU32(3));
        ctx->SetU64(31, 3428548);
        // The first argument is the object pointer plus the sign-extended adjustment. For example,
        // an object at 0x1000 with an adjustment of -8 passes 0x0FF8.
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_add340c, ctx, ram);
        // Register 31 is reloaded from the frame because the indirect call overwrites it. The
        // stack pointer then moves back by the same 16 bytes it was lowered.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x003450d0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003450D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003450D0u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-16)));
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294947536)));
        ctx->SetS32(5, 3473408);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294944520), (ctx->GetU32(0)));
        // This follows the same sequence as sub_00345090 except that the second argument's offset
        // is 4848, and register 31 takes a different continuation value.
        ctx->SetS32(5, (ctx->GetS32(5) + 4848));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68)));
        
        uint target_add344c = (ctx->GetU32(3));
        ctx->SetU64(31, 3428612);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_add344c, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x00345110
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345110(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345110u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-16)));
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294947536)));
        ctx->SetS32(5, 3473408);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294944520), (ctx->GetU32(0)));
        // This uses the same sequence with offset 4920.
        ctx->SetS32(5, (ctx->GetS32(5) + 4920));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68)));
        
        uint target_add348c = (ctx->GetU32(3));
        ctx->SetU64(31, 3428676);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_add348c, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x00345150
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345150u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-16)));
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294947536)));
        ctx->SetS32(5, 3473408);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294944520), (ctx->GetU32(0)));
        // This uses the same sequence with offset 4968.
        ctx->SetS32(5, (ctx->GetS32(5) + 4968));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68)));
        
        uint target_add34c4 = (ctx->GetU32(3));
        ctx->SetU64(31, 3428740);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_add34c4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x00345190
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345190u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-16)));
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294947536)));
        ctx->SetS32(5, 3473408);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294944520), (ctx->GetU32(0)));
        // This uses the same sequence with offset 5032.
        ctx->SetS32(5, (ctx->GetS32(5) + 5032));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68)));
        
        uint target_add34fc = (ctx->GetU32(3));
        ctx->SetU64(31, 3428804);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_add34fc, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x003451d0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003451D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003451D0u, ctx, ram)) return;

        // A 32-byte frame holds register 31 at offset 0 and the full 128-bit register 16 at offset
        // 16. Register 16 is restored before returning, so this method can use it as a base across
        // both calls.
        ctx->SetS32(29, (ctx->GetS32(29) + (-32)));
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 3428844);
        // The first call receives the word at a fixed global location, with 1 as its second
        // argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944404)));
        sub_00249FB8(ctx, ram);
        ctx->SetU64(31, 3428852);
        // The same global word is read again, because register 4 is an argument register and the
        // first call may leave it changed. The base in register 16 survives the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944404)));
        sub_0024A4D0(ctx, ram);
        // Register 16 and register 31 are restored before the frame is released, so the caller
        // sees its own values again.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x00345208
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345208u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-16)));
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, 4849664);
        // Here the object pointer is held in register 7 rather than register 6, and register 3
        // first serves as a base for the store below.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294947536)));
        ctx->SetS32(6, 5308416);
        // The incoming a0 is written to a global word before the call. The routine reached through
        // the table can therefore read it from there, since a0 itself is replaced by the adjusted
        // object pointer.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294944652), (ctx->GetU32(4)));
        ctx->SetS32(5, 3473408);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
        ctx->SetS32(5, (ctx->GetS32(5) + 5104));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4294944520), (ctx->GetU32(0)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68)));
        
        uint target_add3544 = (ctx->GetU32(2));
        ctx->SetU64(31, 3428932);
        // As in the sibling methods, the first argument is the object pointer plus the signed
        // halfword from table offset +64, and the target comes from +68.
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_add3544, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x00345250
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345250u, ctx, ram)) return;

        // The 48-byte frame holds register 31 at offset 0, register 17 at offset 16 and register
        // 16 at offset 32. All three are restored on every path at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + (-48)));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Register 16 keeps the record pointer (a0) across the calls below. It is copied by adding
        // register 0.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100)));
        // The word at +100 is compared with 1. Any other value, 0 included, takes the first branch
        // and returns 0. When it equals 1, register 17 also holds 1, and that value is reused as
        // the success result.
        if ((ctx->GetU64(17) != ctx->GetU64(2)))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // When +108 is already nonzero, register 2 is set to 1 and nothing else runs, so a
            // second call after a successful one returns 1 without repeating the lookup.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108)));
            bool isEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (isEmpty)
            {
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 96)));
                ctx->SetU64(31, 3429008);
                ctx->SetS32(4, (ctx->GetS32(4) + 11704));
                // The lookup receives a fixed global base plus 11704 and the record's +96 word.
                // sub_003453A0 passes the same pair to sub_0040DE70 when it tears the record down.
                sub_0040D9C0(ctx, ram);
                bool found = (ctx->GetU64(2) != ctx->GetU64(0));
                // The lookup result is stored at +108 even when it is zero, so a failed lookup
                // leaves +108 at zero and a later call retries it.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 108), (ctx->GetU32(2)));
                if (found)
                {
                    ctx->SetU64(31, 3429024);
                    // The result of sub_003E6F58 becomes the first argument of sub_003E7060, which
                    // also receives the +108 value and the record itself.
                    sub_003E6F58(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108)));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3429040);
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003E7060(ctx, ram);
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // The routine returns register 17, which is 1 here, unless the value just
                    // stored at +104 is zero. For example, with +100 = 1, +108 = 0, a nonzero
                    // lookup and a zero result from sub_003E7060, +104 becomes 0 and the method
                    // returns 0.
                    ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104), (ctx->GetU32(3)));
                    if ((ctx->GetU64(3) == 0)) { ctx->SetU64(2, ctx->GetU64(0)); }
                }
                else
                {
                    // The lookup found nothing, so the method returns 0. +104 is left as it was.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
        }
        // Both saved registers are reloaded from fixed frame offsets, and these loads are the same
        // whichever branch was taken.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x003452e0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003452E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003452E0u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-32)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // The record pointer is kept in register 16, the one register this method saves.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104)));
        // When +104 is zero, the record is left untouched and only the saved registers are
        // restored.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 80)));
            // Register 6 is set to the record before the test, so it is already the third argument
            // if the indirect call below runs.
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                // The word at +80, when nonzero, points to an object whose +1520 word is itself an
                // object. That object's table supplies an adjustment at +240 and a target at +244,
                // and the call receives the +84 word as its second argument.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1520)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 84)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 240)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 244)));
                
                uint target_add3688 = (ctx->GetU32(3));
                ctx->SetU64(31, 3429156);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target_add3688, ctx, ram);
            }
            ctx->SetU64(31, 3429164);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // This runs whenever +104 is nonzero, whether or not +80 was set. The +104 contents
            // are then replaced as sub_00345340 does.
            sub_00345340(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x00345340
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00345340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345340u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-48)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Register 16 holds the record, and register 17 is saved so that it can keep the old +104
        // value across three calls.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // The old +104 value is captured before anything changes. A zero value makes the method do
        // nothing.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104)));
        if ((ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        }
        else
        {
            ctx->SetU64(31, 3429224);
            // As in sub_00345250, a handle from sub_003E6F58 plus the +108 value and the record go
            // to sub_003E7060, which produces the replacement for +104.
            sub_003E6F58(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108)));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3429240);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003E7060(ctx, ram);
            ctx->SetU64(31, 3429248);
            // The new value is stored before the old one is passed on, so +104 never holds the old
            // value while sub_003E7158 runs.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104), (ctx->GetU32(2)));
            sub_003E6F58(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3429260);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sub_003E7158 receives a fresh handle from sub_003E6F58 and the old +104 value kept
            // in register 17.
            sub_003E7158(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    // Function at 0x003453a0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003453A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003453A0u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-48)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // The +80 word is cleared first and unconditionally, so sub_003452E0 skips its indirect
        // call afterwards even if this routine returns early through the branches below.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 80), (ctx->GetU32(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104)));
        // The second argument is kept in register 17, and only its lowest bit is tested later.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        if ((ctx->GetU64(3) != ctx->GetU64(0)))
        {
            // The +112 word selects how the +104 object is released. Zero takes the path that sets
            // flags and calls through the object's table, and nonzero hands it to sub_003E7158.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 112)));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 320)));
                // This ORs 5120 into the word at +320 of the +104 object. For example, a value of
                // 1 becomes 5121, and bits already set stay set.
                ctx->SetU64(2, (ctx->GetU64(2) | 5120));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 320), (ctx->GetU32(2)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 324)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 32)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 36)));
                
                uint target_add34f0 = (ctx->GetU32(3));
                ctx->SetU64(31, 3429364);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                // The call goes through the table at +324 of the +104 object, using the halfword
                // at +32 as the adjustment and the word at +36 as the target. After it, +104 is
                // cleared.
                RuntimeDispatcher.CallIndirect(target_add34f0, ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104), (ctx->GetU32(0)));
            }
            else
            {
                ctx->SetU64(31, 3429380);
                // This path mirrors the tail of sub_00345340: a handle from sub_003E6F58 and the
                // +104 value go to sub_003E7158.
                sub_003E6F58(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104)));
                ctx->SetU64(31, 3429392);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003E7158(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104), (ctx->GetU32(0)));
            }
            // +108 is cleared on both paths, so a later sub_00345250 call must look it up again.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 108), (ctx->GetU32(0)));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 96)));
        ctx->SetS32(2, 1);
        // The +96 word is only released when it is nonzero and +100 equals 1. In that case
        // sub_0040DE70 receives the same global base plus 11704, the +96 value still in register
        // 5, and 1.
        if ((ctx->GetU64(5) != ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100)));
            bool sameState = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(2, (ctx->GetU64(17) & 1));
            if (sameState)
            {
                ctx->SetS32(4, 5767168);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 3429440);
                ctx->SetS32(4, (ctx->GetS32(4) + 11704));
                // After the release, both +108 and +96 are zeroed. sub_00345250 will then pass 0
                // as its lookup key until +96 is set again.
                sub_0040DE70(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 108), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 96), (ctx->GetU32(0)));
            }
        }
        // Only bit 0 of a1 is tested. For example, a1 = 2 gives 0 and skips the calls, while a1 =
        // 3 gives 1.
        ctx->SetU64(2, (ctx->GetU64(17) & 1));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        }
        else
        {
            ctx->SetU64(31, 3429468);
            // The result of sub_003BD250 becomes the first argument of sub_003BFF60, and the
            // record is the second.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3429480);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        }
        // Register 17 is restored on both paths. Register 16 was already reloaded inside each
        // branch.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

}
