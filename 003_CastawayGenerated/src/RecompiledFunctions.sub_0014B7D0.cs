/*
 * Runs one guest routine against a register context and byte RAM. It opens a 48-byte stack frame,
 * saves registers 16, 17 and 31, then calls sub_00337308 and sub_002537D0. If the second call
 * returns a nonzero pointer whose signed halfword at offset 4 is also nonzero, it makes three
 * indirect calls through per-object tables, searches a linked list for the first call's result,
 * and may call two more routines. Register 17 keeps the incoming register 5 value across every
 * call and is passed as register 4 to the later routines. Saved registers are restored and control
 * leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0014B7D0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the dispatcher has handled this entry, so the whole body,
        // including the frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x14B7D0, ctx, ram))
            return;
        // The frame layout is: offset 32 holds vector register 16, offset 16 holds register 17,
        // and offset 0 holds register 31. The epilogue reads back these same offsets, so the two
        // must change together.
        ctx->SetS32(29,ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16,5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Register 16 becomes 5308416 + 19760 = 5328176, a base whose words at +376 and +372 feed
        // the first two calls.
        ctx->SetS32(16,ctx->GetS32(16) + 19760);
        ctx->SetU64(17,ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376));
        ctx->SetS32(5,8);
        ctx->SetU64(6,ctx->GetU64(17) + ctx->GetU64(0));
        // Register 31 is set to the address after each call before that call is made, so the
        // callee's return has a target.
        ctx->SetU64(31,0x0014B800);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        sub_00337308(ctx, ram);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372));
        ctx->SetU64(31,0x0014B80C);
        ctx->SetU64(5,ctx->GetU64(0) + ctx->GetU64(0));
        sub_002537D0(ctx, ram);
        // Register 16 is restored here for the path that skips the block. The block reuses
        // register 16 and restores it again before leaving.
        ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // Register 2 holds sub_002537D0's result, and zero skips all remaining work.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5,(int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4)));
            ctx->SetS32(2,5308416);
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetU64(31,0x0014B828);
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22908));
                sub_00255750(ctx, ram);
                ctx->SetU64(16,ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
                // The target comes from offset 180 of the table whose address is the word at
                // offset 80 of the object. Register 4 is the object plus the signed halfword at
                // offset 176.
                var cpu_temp_2=ctx->GetU32(2);ctx->SetU64(31,0x0014B840);
                ctx->SetS32(4,ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cpu_temp_2, ctx, ram);
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(3,ctx->GetU64(2) + ctx->GetU64(0));
                var cpu_found=false;
                // Each node's word 0 is compared with the call result, and the next pointer is at
                // +8. A null pointer ends the walk with cpu_found still false.
                while (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        cpu_found=true;
                        break;
                    }
                    ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                }
                if (cpu_found)
                {
                    ctx->SetU64(31,0x0014B868);
                    ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DCE68(ctx, ram);
                }
                // The same table call is repeated, and its result replaces register 16 as the
                // current object.
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
                var cpu_temp_3=ctx->GetU32(2);ctx->SetU64(31,0x0014B87C);
                ctx->SetS32(4,ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cpu_temp_3, ctx, ram);
                ctx->SetU64(16,ctx->GetU64(2) + ctx->GetU64(0));
                // This call reads its table from word 0 of the new object, using offsets 312 and
                // 316 instead.
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312)));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
                var cpu_temp_4=ctx->GetU32(2);ctx->SetU64(31,0x0014B894);
                ctx->SetS32(4,ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cpu_temp_4, ctx, ram);
                ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
                // sub_003DCED0 runs only when the third call returns nonzero, receiving register
                // 17 and the current object.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31,0x0014B8A4);
                    ctx->SetU64(5,ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DCED0(ctx, ram);
                }
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }
        // The epilogue restores registers 17 and 31 and then releases the 48-byte frame.
        ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29,ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
