using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // func_0042AA70

    public static unsafe void sub_0042AA70(CpuContext* ctx, byte* ram)
    {
        // Builds nine 16-byte records on the stack, passes them to two routines, then returns
        // through ra. The count word sits at sp+0 and record i at sp+4+16*i. When the dispatcher
        // claims this entry, none of this runs.
        if (RuntimeDispatcher.CheckEntry(0x42aa70u, ctx, ram))
        {
            return;
        }

        // The 288-byte frame holds the count at 0, records up to 147, a 32-byte area at 160, ra at
        // 192, and s0 to s4 as full 128-bit values at 208 to 272.
        ctx->SetS32(29, ctx->GetS32(29) + -288);   // addiu sp,sp,-288
        ctx->SetS32(2, 1);   // addiu v0,zero,1
        // The count starts at 1 because record 0 is filled directly through v1 = sp+4. The other
        // records use the read, index, increment pattern.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));   // sw v0,0(sp)
        ctx->SetS32(3, ctx->GetS32(29) + 4);   // addiu v1,sp,4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16));   // sq s0,272(sp)
        ctx->SetS32(25, 1828716544);   // lui t9,0x6d00
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(17));   // sq s1,256(sp)
        ctx->SetS32(24, 8);   // addiu t8,zero,8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(18));   // sq s2,240(sp)
        ctx->SetS32(14, 4);   // addiu t6,zero,4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(19));   // sq s3,224(sp)
        ctx->SetS32(16, 1845493760);   // lui s0,0x6e00
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(20));   // sq s4,208(sp)
        // Incoming a0, a1 and a3 are kept in s3, s2 and s1 because the a-registers are reused
        // below; s0 to s4 were saved first.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));   // daddu s3,a0,zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(31));   // sd ra,192(sp)
        ctx->SetS32(12, 2);   // addiu t4,zero,2
        // Record 0 gets word0 8, word1 0x6D000000, word2 incoming a2 and word3 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(25));   // sw t9,4(v1)
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));   // daddu s1,a3,zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(24));   // sw t8,4(sp)
        ctx->SetS32(15, 1627389952);   // lui t7,0x6100
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(6));   // sw a2,8(v1)
        ctx->SetS32(13, 1845493760);   // lui t5,0x6e00
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));   // sw zero,12(v1)
        ctx->SetU64(13, ctx->GetU64(13) | 16384); // ori t5,t5,0x4000
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));   // daddu s2,a1,zero
        // The count is reread from memory for every record, so each store to 0(sp) must come
        // before the next load. Index n lands at sp + (n<<4) + 4; n=1 gives sp+20.
        ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw a2,0(sp)
        // After the frame drop, 288(sp) is the word at the caller's stack pointer, an argument
        // passed on the stack.
        ctx->SetS32(20, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288)); // lw s4,288(sp)
        ctx->SetS32(2, (int) ctx->GetU32(6) << 4);   // sll v0,a2,0x4
        ctx->SetS32(2, ctx->GetS32(2) + 4);   // addiu v0,v0,4
        ctx->SetS32(6, ctx->GetS32(6) + 1);   // addiu a2,a2,1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));   // sw a2,0(sp)
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));   // addu v1,sp,v0
        // Incoming t1 must be stored here before t1 is cleared below; incoming t0 is kept the same
        // way in record 3.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(9));   // sw t1,8(v1)
        // t4 becomes 4 when the stack argument is nonzero, else stays 2. Record 2 then gets word1
        // ((t4-1)<<26)|0x61000000 and word0 t4*2. That is 0x65000000 and 4 for 2, or 0x6D000000
        // and 8 for 4.
        if (ctx->GetU64(20) != 0) { ctx->SetU64(12, ctx->GetU64(14)); } // movn t4,t6,s4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(16));   // sw s0,4(v1)
        ctx->SetS32(7, ctx->GetS32(12) + -1);   // addiu a3,t4,-1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));   // sw zero,12(v1)
        ctx->SetS32(7, (int) ctx->GetU32(7) << 26);   // sll a3,a3,0x1a
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(14));   // sw t6,0(v1)
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(15));   // or a3,a3,t7
        ctx->SetS32(12, (int) ctx->GetU32(12) << 1);   // sll t4,t4,0x1
        // Incoming t2 goes to a2 for record 4, and incoming t3 moves to t2 as the optional source
        // pointer.
        ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));   // daddu a2,t2,zero
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw a0,0(sp)
        ctx->SetU64(10, ctx->GetU64(11) + ctx->GetU64(0));   // daddu t2,t3,zero
        // Each source word defaults to zero, so a zero source pointer yields zeros in records 5 to
        // 8.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));   // daddu t1,zero,zero
        ctx->SetS32(3, (int) ctx->GetU32(4) << 4);   // sll v1,a0,0x4
        ctx->SetS32(3, ctx->GetS32(3) + 4);   // addiu v1,v1,4
        ctx->SetS32(4, ctx->GetS32(4) + 1);   // addiu a0,a0,1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));   // sw a0,0(sp)
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(3));   // addu v0,sp,v1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(7));   // sw a3,4(v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(12));   // sw t4,0(v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));   // sw zero,12(v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));   // sw s1,8(v0)
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw v1,0(sp)
        ctx->SetS32(4, (int) ctx->GetU32(3) << 4);   // sll a0,v1,0x4
        ctx->SetS32(4, ctx->GetS32(4) + 4);   // addiu a0,a0,4
        ctx->SetS32(3, ctx->GetS32(3) + 1);   // addiu v1,v1,1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));   // sw v1,0(sp)
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));   // addu v0,sp,a0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(8));   // sw t0,8(v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));   // sw zero,12(v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(13));   // sw t5,4(v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(14));   // sw t6,0(v0)
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw v1,0(sp)
        ctx->SetS32(2, (int) ctx->GetU32(3) << 4);   // sll v0,v1,0x4
        ctx->SetS32(2, ctx->GetS32(2) + 4);   // addiu v0,v0,4
        ctx->SetS32(3, ctx->GetS32(3) + 1);   // addiu v1,v1,1
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));   // addu a0,sp,v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));   // sw v1,0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(13));   // sw t5,4(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(14));   // sw t6,0(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));   // sw zero,12(a0)
        // The test on t2 is taken before each load, so a zero pointer is never read. Words come
        // from offsets 0, 4, 8 and 12.
        bool b = ctx->GetU64(10) == ctx->GetU64(0); // beq t2,zero,0x42aba0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(6));   // sw a2,8(a0)
        if (!b)
        {
            ctx->SetS32(9, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));   // lw t1,0(t2)
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw v0,0(sp)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));   // daddu a1,zero,zero
        ctx->SetS32(3, (int) ctx->GetU32(2) << 4);   // sll v1,v0,0x4
        ctx->SetS32(3, ctx->GetS32(3) + 4);   // addiu v1,v1,4
        ctx->SetS32(2, ctx->GetS32(2) + 1);   // addiu v0,v0,1
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));   // addu a0,sp,v1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));   // sw v0,0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(9));   // sw t1,8(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));   // sw zero,12(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(25));   // sw t9,4(a0)
        bool c = ctx->GetU64(10) == ctx->GetU64(0); // beq t2,zero,0x42ac38
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(24));   // sw t8,0(a0)
        if (!c)
        {
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4)); // lw a1,4(t2)
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw v0,0(sp)
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));   // daddu a3,zero,zero
        ctx->SetS32(3, (int) ctx->GetU32(2) << 4);   // sll v1,v0,0x4
        ctx->SetS32(3, ctx->GetS32(3) + 4);   // addiu v1,v1,4
        ctx->SetS32(2, ctx->GetS32(2) + 1);   // addiu v0,v0,1
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));   // addu a0,sp,v1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));   // sw v0,0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(5));   // sw a1,8(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));   // sw zero,12(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(25));   // sw t9,4(a0)
        bool d = ctx->GetU64(10) == ctx->GetU64(0); // beq t2,zero,0x42ac98
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(24));   // sw t8,0(a0)
        if (!d)
        {
            ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8)); // lw a3,8(t2)
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw v0,0(sp)
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));   // daddu t0,zero,zero
        ctx->SetS32(3, (int) ctx->GetU32(2) << 4);   // sll v1,v0,0x4
        ctx->SetS32(3, ctx->GetS32(3) + 4);   // addiu v1,v1,4
        ctx->SetS32(2, ctx->GetS32(2) + 1);   // addiu v0,v0,1
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));   // addu a0,sp,v1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));   // sw v0,0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));   // sw a3,8(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));   // sw zero,12(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(25));   // sw t9,4(a0)
        bool e = ctx->GetU64(10) == ctx->GetU64(0); // beq t2,zero,0x42acf8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(24));   // sw t8,0(a0)
        if (!e)
        {
            ctx->SetS32(8, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12)); // lw t0,12(t2)
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw v1,0(sp)
        // After record 8 the count is 9 and the last record ends at sp+147. s0 points to the
        // 32-byte area at sp+160, past the list.
        ctx->SetS32(16, ctx->GetS32(29) + 160);   // addiu s0,sp,160
        // a0 ends as 0x00596E88, from lui 0x59 plus 0x6E88.
        ctx->SetS32(4, 5832704);   // lui a0,0x59
        ctx->SetU64(11, ctx->GetU64(16) + ctx->GetU64(0));   // daddu t3,s0,zero
        ctx->SetS32(2, (int) ctx->GetU32(3) << 4);   // sll v0,v1,0x4
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));   // daddu a1,s1,zero
        ctx->SetS32(2, ctx->GetS32(2) + 4);   // addiu v0,v0,4
        ctx->SetS32(3, ctx->GetS32(3) + 1);   // addiu v1,v1,1
        ctx->SetS32(9, ctx->GetS32(29) + ctx->GetS32(2));   // addu t1,sp,v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));   // sw v1,0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(25));   // sw t9,4(t1)
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));   // daddu a3,s4,zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(24));   // sw t8,0(t1)
        ctx->SetS32(4, ctx->GetS32(4) + 28296); // addiu a0,a0,0x6e88
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(8));   // sw t0,8(t1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetU32(0));   // sw zero,12(t1)
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));   // daddu t0,zero,zero
        // ra is set to the guest address after each call site before the call, as the jal would.
        ctx->SetU64(31, 4369544); // ra = 0x42ac88
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));   // daddu t1,zero,zero
        // Arguments here are a1 incoming a3, a2 incoming t2, a3 the stack argument, t3 the sp+160
        // area, and t0 and t1 zero.
        sub_00438A00(ctx, ram);
        // The second call gets incoming a0 and a1, the list at sp with its count first, and the
        // sp+160 area.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));   // daddu a0,s3,zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));   // daddu a1,s2,zero
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));   // daddu a3,s0,zero
        ctx->SetU64(31, 4369564); // ra = 0x42ac9c
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));   // daddu a2,sp,zero
        sub_0042A3D8(ctx, ram);
        // These offsets are relative to sp, so the restores hold only if sp is the same after both
        // calls.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));   // lq s0,272(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));   // lq s1,256(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));   // lq s2,240(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));   // lq s3,224(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));   // lq s4,208(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192));   // ld ra,192(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 288);   // addiu sp,sp,288
        // Control goes back through the dispatcher with the restored ra, not by a native return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));   // jr ra
    }
}
