/*
 * Calls a routine through a function pointer reached from the object in the second argument.
 * Depending on that call's result, it either passes the object to sub_001DF9F8 or works through a
 * header of signed halfwords that the result points to. Registers 21, 22 and 19 keep the first
 * argument, the second argument and the indirect call's result across the nested calls. These and
 * four more registers are saved in a 176-byte frame and restored before returning. A non-zero
 * first header value leads to sub_00206928, an optional sub_00463750 call and sub_001DFA08. A zero
 * one leads to sub_001DEEB0, sub_00206A50 and sub_001DEEE8 on a stack buffer. On those two paths
 * register 2 ends as -1 or 0.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x00251FF8</summary>
    public static unsafe void sub_00251FF8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the body is skipped entirely, so
        // no frame is built and no register is saved.
        if (RuntimeDispatcher.CheckEntry(0x00251FF8u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: 176 bytes are reserved here and given back at
        // the end, and every save slot below is an offset into this frame.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        // Shifting register 7 left by 16 and later arithmetically right by 16 sign-extends its low
        // halfword into register 6; for example 0x0001FFFF becomes -1.
        ctx->SetS32(10, (int)(((uint)ctx->GetU32(7)) << 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(19));
        ctx->SetS32(9, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(21));
        ctx->SetS32(7, 2424832);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(22));
        // Adding register 0, which always reads zero, makes this a plain copy; registers 21 and 22
        // keep the first two arguments for use after the calls.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(17));
        // The third argument moves into register 5 before register 6 is overwritten, so the
        // indirect call sees the old arguments shifted down one place.
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(18));
        ctx->SetS32(6, (int)(ctx->GetS32(10) >> 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(20));
        ctx->SetS32(7, (int)(ctx->GetS32(7) + 8504));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        // The word at offset 12 of the second argument's object points to a record whose signed
        // halfword at 128 adjusts the object pointer and whose word at 132 is the routine to call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 12)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 128)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 132)));
        // Register 8 is stored to a fixed global word whose address is a constant, not derived
        // from any argument.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 2432), ctx->GetU32(8));
        var d = ctx->GetU32(2);
        ctx->SetU64(31, 0x00252054ul);
        // The passed pointer is the second argument plus the signed halfword; a value of -8, for
        // example, passes an address 8 bytes below the object.
        ctx->SetS32(4, (int)(ctx->GetS32(22) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result skips all header work and hands the second argument to sub_001DF9F8
        // instead.
        if (ctx->GetU64(19) != ctx->GetU64(0))
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            // The result's word at offset 4 points to the header: its first signed halfword goes
            // to register 18, and the ones at +2 and +4 go to registers 16 and 20.
            ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17))));
            var lo = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (!lo)
            {
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 2)));
                ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                // The first header value is stored at offset 20 of the first argument's object
                // before sub_00206928 receives the other two.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 20), ctx->GetU32(18));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00252094ul);
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                RecompiledFunctions.sub_00206928(ctx, ram);
                var v = ctx->GetU64(2) != ctx->GetU64(0);
                // The product is formed before the result is tested, so LO, HI and register 3 hold
                // the first two header values multiplied even on the -1 path; only the low 32 bits
                // are kept.
                var t = (long)ctx->GetS32(18) * (long)ctx->GetS32(16);
                ctx->LO = (ulong)(int)t;
                ctx->HI = (ulong)(int)(t >> 32);
                ctx->SetS32(3, (int)t);
                if (!v)
                {
                    // A zero return from sub_00206928 makes this routine return -1 and skips
                    // sub_001DFA08.
                    ctx->SetS32(2, -1);
                }
                else
                {
                    // Register 5 becomes the header address plus 4 times the second value plus 8;
                    // with values 2, 3 and 4 the product is 24 and the data starts 20 bytes past
                    // the header.
                    ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                    var t2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                    ctx->LO = (ulong)(int)t2;
                    ctx->HI = (ulong)(int)(t2 >> 32);
                    ctx->SetS32(6, (int)t2);
                    var u = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + 8));
                    // A zero product skips the call; sub_00463750 receives the word found through
                    // the pointer at offset 12 of the first argument's object, the data address
                    // and the product.
                    if (u)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 12)));
                        ctx->SetU64(31, 0x002520C4ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        RecompiledFunctions.sub_00463750(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002520D0ul);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    RecompiledFunctions.sub_001DFA08(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            else
            {
                // With a zero first value, the frame's base is passed as a buffer to three calls
                // in turn; register 31 is saved at offset 48, so the 48 bytes below it are free
                // for that use.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002520F0ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                RecompiledFunctions.sub_001DEEB0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00252100ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                RecompiledFunctions.sub_00206A50(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0025210Cul);
                ctx->SetS32(5, 2);
                RecompiledFunctions.sub_001DEEE8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        }
        else
        {
            ctx->SetU64(31, 0x00252068ul);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            RecompiledFunctions.sub_001DF9F8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // Register 31 is reloaded from the frame because each call above overwrote it with a
        // resume address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
