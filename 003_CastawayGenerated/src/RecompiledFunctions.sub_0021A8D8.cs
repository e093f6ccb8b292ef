/*
 * Produces a value for the object passed in register 4, stores it at object+312 and returns that
 * word in register 2. It calls sub_00215868 on object+132 with 68 in register 5 and reads a signed
 * halfword from the address that call returns. It also calls sub_001D9E48 on the word at
 * object+236. Halfwords from 2000 to 2063 take a branch that fills a 16-byte block from
 * sub_003C03B0 and passes it to an indirect call; other values store sub_0019EDB0's result
 * instead. A 112-byte frame keeps registers 16–21 and 31 across the calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0021A8D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0021A8D8, ctx, ram)) return;
                // Opens a 112-byte frame: registers 16–21 are saved at offsets 16 to 96 and
                // register 31 at offset 0.
                ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(5, 68);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        // Register 20 keeps the object pointer for every later field access.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // Icount: 3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Icount: 7
        ctx->SetU64(31, 2205960UL);
        ctx->SetS32(4, ctx->GetS32(20) + 132);
        sub_00215868(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 236U))));
        ctx->SetU64(31, 2205972UL);
        // The halfword is read from the address that sub_00215868 returned in register 2, and it
        // stays sign-extended in register 21.
        ctx->SetS32(21, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        sub_001D9E48(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // Icount: 8
        ctx->SetS32(2, ctx->GetS32(21) + -2000);
        // Subtracting 2000 and then testing unsigned-below-64 checks the range 2000 to 2063 in one
        // compare. 2010 gives 10 and passes; 1990 gives -10, which is huge as an unsigned 64-bit
        // value and fails.
        ctx->SetU64(2, (uint)((ctx->GetU64(2) < 64UL) ? 1 : 0));
        bool branchTaken0 = (ctx->GetU64(2) != ctx->GetU64(0));
        if (branchTaken0)
        {
            ctx->SetU64(31, 2206000UL);
            ctx->SetS32(4, 16);
            // sub_003C03B0 receives 16, and the block it returns has its four words at offsets 0,
            // 4, 8 and 12 written below.
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, 4784128);
            // Register 3 becomes 4980736 - 16600 and register 5 becomes 4784128 + 9380. Word 0 of
            // the block gets register 3, and words 4, 8 and 12 get register 5.
            ctx->SetS32(3, ctx->GetS32(3) + -16600);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(17, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16U))));
            ctx->SetS32(5, ctx->GetS32(5) + 9380);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, (uint)(ctx->GetU32(5)));
            // Entry 16/20 of the table at register 3 forms the call: register 17 is the block plus
            // the halfword at +16, and register 18 keeps the entry so that its word at +20 becomes
            // the target.
            ctx->SetS32(18, ctx->GetS32(3) + 16);
            ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(17));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Icount: 7
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, (uint)(ctx->GetU32(5)));
            ctx->SetU64(31, 2206056UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, (uint)(ctx->GetU32(5)));
            // sub_001DA268 receives the sub_001D9E48 result, copied into register 4 above.
            sub_001DA268(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4U))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            // Icount: 2
            uint callTempAddress16 = ctx->GetU32(3);
            ctx->SetU64(31, 2206080UL);
            // The indirect call receives, in registers 4 to 7, the adjusted block pointer, the
            // sub_001D9E48 result, the halfword and sub_001DA268's result.
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(callTempAddress16, ctx, ram);
            // The block pointer, not the indirect call's result, is what gets stored at
            // object+312.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 312U, (uint)(ctx->GetU32(16)));
        }
        else
        {
            ctx->SetU64(31, 2206096UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // On this branch the word stored at object+312 is sub_0019EDB0's result for the
            // sub_001D9E48 value.
            sub_0019EDB0(ctx, ram);
            // Icount: 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 312U, (uint)(ctx->GetU32(2)));
        }
        // Icount: 2
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 312U))));
        // Icount: 8
        Vector128<byte> vecTemp4 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U).As<uint, byte>();
        // Register 2 now holds the word at object+312, so both branches return the stored value.
        ctx->SetVec(16, vecTemp4);
        Vector128<byte> vecTemp5 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U).As<uint, byte>();
        ctx->SetVec(17, vecTemp5);
        Vector128<byte> vecTemp6 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U).As<uint, byte>();
        ctx->SetVec(18, vecTemp6);
        Vector128<byte> vecTemp7 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U).As<uint, byte>();
        ctx->SetVec(19, vecTemp7);
        Vector128<byte> vecTemp8 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U).As<uint, byte>();
        ctx->SetVec(20, vecTemp8);
        Vector128<byte> vecTemp9 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U).As<uint, byte>();
        ctx->SetVec(21, vecTemp9);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Pops the 112-byte frame before handing the restored register 31 to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
