/*
 * Runs one guest routine against a CpuContext and byte-addressed RAM, with register 29 as stack
 * pointer (sp) and register 31 as return address (ra). It saves registers 16–21 and ra in a
 * 192-byte frame, may call sub_00440560 depending on fields reached from the object pointer in a0,
 * and then builds zeroed and 0.5-filled locals on the stack. A chain of calls through
 * sub_003BD250, sub_003BFB58, sub_003DFCD0 and sub_00453510 leaves a value at sp+8 and an 8-byte
 * result at sp+64. The first float of that result is added into the object's field at +36.
 * Conditional calls and up to two indirect calls follow, and then the frame is restored and
 * control goes back through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS R5900 → managed C# recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{    // Function: func_003043B8
    public static unsafe void sub_003043B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the routine exits before allocating its
        // frame, so nothing here changes registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x3043B8, ctx, ram)) return;
        // Allocates 192 bytes of stack. Every sp offset below, from 0 to 191, lies inside this
        // frame, and the matching +192 at the end must stay equal to it.
        ctx->SetS32(29, ctx->GetS32(29) + (-192));
        // The six saved registers are stored as full 128-bit values at offsets 96 to 176 so that
        // their upper halves survive. ra is saved as 64 bits at sp+80.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        // s2 keeps the incoming a0 object pointer across every call. Its fields at +12, +16, +36
        // and +48 are used below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // If the word at object+12 is zero, the whole first block is skipped. s5 is set to
        // 0x4A0000 either way and serves as the base for the later reads 22744 bytes below it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        bool branchTaken_3043E4 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(21, 0x4A0000);
        unsafe
        {
            if (!branchTaken_3043E4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool branchTaken_304404 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 0x4A0000);
                // The call runs when the word at v1 is nonzero or, failing that, when the word at
                // v1+12 is nonzero. It is skipped only when both are zero.
                bool skipCall_30441C = false;
                if (!branchTaken_304404)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    bool branchTaken_30440C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 0x4A0000);
                    skipCall_30441C = branchTaken_30440C;
                }
                if (!skipCall_30441C)
                {
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                    // 4294944552u wraps in 32-bit addition, so this reads the word 22744 bytes
                    // below 0x4A0000.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944552u));
                    ctx->SetS32(5, 1);
                    // 0x3F800000 is the IEEE-754 bit pattern of 1.0f, moved through register 1
                    // into f13.
                    ctx->SetS32(1, 0x3F800000);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    // Before each call, ra is loaded with the guest address that follows that call
                    // site.
                    ctx->SetU64(31, 0x30441Cu);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00440560(ctx, ram);
                }
            }
        }
        // 0x3F000000 is 0.5f, which f0 keeps for the locals built below.
        ctx->SetS32(1, 0x3F000000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, 0x4E0000);
        ctx->SetS32(20, ctx->GetS32(2) + (-20200));
        // Zeroes the locals at sp+0, 8, 12, 16, 20 and 24. Slots sp+8, 12 and 16 are tested later
        // to decide which calls run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        // v0 points at the scratch pair sp+48/sp+52, which is filled and then copied out 8 bytes
        // at a time.
        ctx->SetS32(2, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(20));
        ctx->SetS32(17, 0x4D0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(17) + 28288);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
        // The left/right load pair reads the doubleword at sp+48..55 into v1, and the store pair
        // writes it to sp+28..35, so (0.5, 0.5) lands at sp+28.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 35u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 28u);
        // The cleared scratch is copied to sp+36..43, giving a (0, 0) pair there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 43u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 36u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
        // The scratch is refilled and copied to sp+28 again through v0, so v0 no longer points at
        // sp+48 after this.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28u);
        ctx->SetU64(31, 0x3044A4u);
        // s3 takes the value at sp+8 before that slot is overwritten with s0, and it decides
        // whether the first sub_003BFF60 call runs.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        sub_003BD250(ctx, ram);
        // The result of sub_003BD250 becomes a0 for sub_003BFB58, with a1 = 4 and a2 = 0.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 4);
        ctx->SetU64(31, 0x3044B4u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // s0 keeps the sub_003BFB58 result. sub_003DFCD0 receives it in a0, along with s1
        // (0x4D0000 + 28288) in a1 and a2 = 1.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3044C8u);
        ctx->SetS32(6, 1);
        sub_003DFCD0(ctx, ram);
        // Clears the halfword at s0+2 and records s0 at sp+8, which later controls the second
        // sub_003BFF60 call.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 2u, (ushort)ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // sub_00453510 gets an output buffer at sp+64 in a0, the word 22744 below s5 in a1, s0 in
        // a2, a3 = 1, and registers 8 and 9 cleared.
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetS32(7, 1);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944552u));
        ctx->SetU64(31, 0x3044ECu);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00453510(ctx, ram);
        // Copies the 8 bytes at sp+64 over the (0, 0) pair at sp+36.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 71u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 64u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 43u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 36u);
        bool branchTaken_304190 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        unsafe
        {
            if (!branchTaken_304190)
            {
                ctx->SetU64(31, 0x30450Cu);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304518u);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // f1 is read again after the calls, so the add below uses sp+36 as it stands after
                // them.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            }
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        // The float at sp+36 is added into object+36, and the increment itself goes to object+48.
        // For example, 2.0 plus 0.25 leaves 2.25 at +36 and 0.25 at +48.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetFpuBits(1));
        bool branchTaken_3041E0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetFpuBits(0));
        unsafe
        {
            // A nonzero word at object+16 is used as a pointer, and its float at +36 becomes f12
            // for sub_00440560, with a1 = 1 and f13 = 1.0f.
            if (!branchTaken_3041E0)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944552u));
                ctx->SetS32(5, 1);
                ctx->SetS32(1, 0x3F800000);
                ctx->SetFpuBits(13, ctx->GetU32(1));
                ctx->SetU64(31, 0x30454Cu);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
                sub_00440560(ctx, ram);
            }
        }
        // sp+8 now holds s0, so this block runs when sub_003BFB58 returned nonzero. That value
        // becomes a1 of sub_003BFF60.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        bool branchTaken_30420C = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(20));
        unsafe
        {
            if (!branchTaken_30420C)
            {
                ctx->SetU64(31, 0x304560u);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetU64(31, 0x30456Cu);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        bool branchTaken_30422C = ctx->GetU64(6) == ctx->GetU64(0);
        // a1 is set to 3 before the test so that it is ready for the indirect call.
        ctx->SetS32(5, 3);
        unsafe
        {
            if (!branchTaken_30422C)
            {
                // Dispatches through a table at object+108. The signed halfword at table+8 adjusts
                // the pointer passed in a0, and the word at table+12 is the target. For example,
                // object 0x1000 with halfword -16 passes 0x0FF0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 108u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint branchTarget_304254 = ctx->GetU32(3);
                ctx->SetU64(31, 0x30458Cu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(branchTarget_304254, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                bool branchTaken_30426C = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                // The slot at sp+16 is checked only when sp+12 was nonzero, and it is cleared
                // after its own call.
                if (!branchTaken_30426C)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 108u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint branchTarget_30428C = ctx->GetU32(3);
                    ctx->SetU64(31, 0x3045ACu);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(branchTarget_30428C, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                }
            }
        }
        // Restores the saved registers from the same offsets used on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Hands the restored ra to the dispatcher as the guest return target.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
