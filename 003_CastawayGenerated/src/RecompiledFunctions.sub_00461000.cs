/*
 * Runs one PS2 routine against a register context and an emulated RAM buffer. Register 29 serves
 * as the stack pointer, register 31 as the return address, registers 4 to 7 as call arguments and
 * register 2 as the result. The routine sets up three scratch areas in a 128-byte stack frame and
 * fills the one at sp+16 through a long run of sub_003DE970 calls, each given 0x500000 plus a
 * fixed offset. Which of two nearly identical call lists it runs depends on whether its second
 * argument was zero. It then passes the first argument and values from that work to sub_00464590,
 * hands each scratch area to sub_003DE4A8, and returns sub_00464590's result in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in register 4, a pointer whose first 32-bit word is read and which is later
    /// passed to sub_003DEBD8 and sub_00464590, and in register 5, which is only compared with
    /// zero. All effects travel through ctx and ram, which every callee shares, rather than through
    /// C# return values.
    /// </summary>
    public static unsafe void sub_00461000(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for entry address 0x461000, the body is skipped before the
        // stack pointer moves, so no frame is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x461000, ctx, ram)) return;
        // Address: 0x461000
        // Function: sub_00461000
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // The frame holds 16-byte spills of registers 19, 18, 17 and 16 at sp+64, sp+80, sp+96 and
        // sp+112, and the 8-byte return address at sp+48. It also holds three scratch areas at
        // sp+0, sp+16 and sp+32 for the callees. The reloads at the end use the same offsets, so
        // any change here must be made there too.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // Adding register 0, which always reads as zero, makes this a plain copy. The first
        // argument is kept in register 18 because registers 4 and 5 are rewritten for nearly every
        // call below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The second argument stays in register 16 only until the zero test; right after the test,
        // register 16 is overwritten with sp+16.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Before each call, register 31 is set to the address that follows that call site, so the
        // callee and the dispatcher see the return point the program expects. Every call below
        // repeats this with its own address.
        ctx->SetU64(31, 0x461028);
        // The scratch area at sp+0 is given to sub_003DE498 first. After that it receives the
        // sub_003D1FB8 call, its first word becomes the second argument of sub_00464590, and it
        // gets the final sub_003DE4A8 call.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE498(ctx, ram);
        // The constant is built in two steps, the upper part here and an offset added afterwards:
        // 0x00500000 + 25032 gives 0x5061C8. Every similar pair below follows the same pattern.
        ctx->SetS32(5, unchecked((int)0x00500000));
        // The third argument is the first 32-bit word at the address held in the caller's first
        // argument, read now, before any callee can change it.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x46103c);
        // This add comes after registers 4 and 31 are set, which is harmless because it touches
        // only register 5.
        ctx->SetS32(5, ctx->GetS32(5) + 25032);
        sub_003D1FB8(ctx, ram);
        ctx->SetU64(31, 0x461044);
        // The scratch area at sp+16 is set up with the same routine as sp+0. It is the target of
        // every sub_003DE970 call that follows.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003DE498(ctx, ram);
        // The test must run before register 16 is overwritten on the next line. A true result,
        // meaning the second argument was zero, selects the else list.
        bool branchTaken_00461068 = (ctx->GetU64(16) == ctx->GetU64(0));
        // On both paths register 16 now holds sp+16, so each later copy of register 16 into
        // register 4 points a call at that area.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        if (!branchTaken_00461068)
        {
            // On the non-zero path, 28 calls to sub_003DE970 come before the sp+32 step and 10
            // come after it. The zero path has the same shape and almost the same offsets.
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetS32(5, ctx->GetS32(5) + 25040);
            ctx->SetU64(31, 0x46105c);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // This first call uses sub_003DE970, whereas the zero path uses sub_003DE5E0. Both
            // pass 0x500000 + 25040 = 0x5061D0 and the sp+16 area.
            sub_003DE970(ctx, ram);
            // Register 19 keeps sp+16 past the join, where it is the first argument to
            // sub_003DE6A8 and to one of the sub_003DE4A8 calls. Register 16 is replaced before
            // then.
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461070);
            // As an example, 24512 is the only offset here below 25032. It produces 0x500000 +
            // 0x5FC0 = 0x505FC0.
            ctx->SetS32(5, ctx->GetS32(5) + 24512);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461080);
            ctx->SetS32(5, ctx->GetS32(5) + 25056);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461090);
            ctx->SetS32(5, ctx->GetS32(5) + 25096);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4610a0);
            ctx->SetS32(5, ctx->GetS32(5) + 25112);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4610b0);
            ctx->SetS32(5, ctx->GetS32(5) + 25136);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4610c0);
            ctx->SetS32(5, ctx->GetS32(5) + 25176);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4610d0);
            ctx->SetS32(5, ctx->GetS32(5) + 25192);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4610e0);
            ctx->SetS32(5, ctx->GetS32(5) + 25216);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4610f0);
            ctx->SetS32(5, ctx->GetS32(5) + 25240);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461100);
            ctx->SetS32(5, ctx->GetS32(5) + 25264);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461110);
            ctx->SetS32(5, ctx->GetS32(5) + 25280);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461120);
            ctx->SetS32(5, ctx->GetS32(5) + 25304);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461130);
            ctx->SetS32(5, ctx->GetS32(5) + 25320);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461140);
            ctx->SetS32(5, ctx->GetS32(5) + 25336);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461150);
            ctx->SetS32(5, ctx->GetS32(5) + 25352);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461160);
            // This is the first point where the two paths differ in data. Here the offsets are
            // 25384, 25440, 25504 and 25528, where the zero path uses 25864, 25888, 25928 and
            // 25952 at the same positions.
            ctx->SetS32(5, ctx->GetS32(5) + 25384);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461170);
            ctx->SetS32(5, ctx->GetS32(5) + 25408);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461180);
            ctx->SetS32(5, ctx->GetS32(5) + 25440);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461190);
            ctx->SetS32(5, ctx->GetS32(5) + 25480);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4611a0);
            ctx->SetS32(5, ctx->GetS32(5) + 25504);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4611b0);
            ctx->SetS32(5, ctx->GetS32(5) + 25528);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4611c0);
            ctx->SetS32(5, ctx->GetS32(5) + 25552);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4611d0);
            ctx->SetS32(5, ctx->GetS32(5) + 25576);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4611e0);
            ctx->SetS32(5, ctx->GetS32(5) + 25600);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4611f0);
            ctx->SetS32(5, ctx->GetS32(5) + 25624);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461200);
            ctx->SetS32(5, ctx->GetS32(5) + 25664);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461210);
            ctx->SetS32(5, ctx->GetS32(5) + 25688);
            sub_003DE970(ctx, ram);
            // Register 17 holds the third scratch area, sp+32. sub_003DEBD8 receives that area and
            // the caller's first argument.
            ctx->SetS32(17, ctx->GetS32(29) + 32);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461220);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DEBD8(ctx, ram);
            // The word at sp+32 is read only after sub_003DEBD8 has run. It becomes the one
            // non-constant second argument in the sub_003DE970 sequence.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, 0x46122c);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE970(ctx, ram);
            // The word is read again rather than reused because register 5 is an argument register
            // that the previous call may change. After this sub_003DE4A8 call, the sp+32 area is
            // not used again.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, 0x461238);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461248);
            ctx->SetS32(5, ctx->GetS32(5) + 25704);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461258);
            ctx->SetS32(5, ctx->GetS32(5) + 25712);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461268);
            ctx->SetS32(5, ctx->GetS32(5) + 25736);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461278);
            ctx->SetS32(5, ctx->GetS32(5) + 25752);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461288);
            ctx->SetS32(5, ctx->GetS32(5) + 25768);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461298);
            ctx->SetS32(5, ctx->GetS32(5) + 25784);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4612a8);
            ctx->SetS32(5, ctx->GetS32(5) + 25800);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4612b8);
            ctx->SetS32(5, ctx->GetS32(5) + 25816);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4612c8);
            // The final two offsets on this path are 25832 and 25848; the zero path uses 25976 and
            // 25992 instead.
            ctx->SetS32(5, ctx->GetS32(5) + 25832);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4612d8);
            ctx->SetS32(5, ctx->GetS32(5) + 25848);
            sub_003DE970(ctx, ram);
            // Register 16 now takes the first word of the sp+0 area, which becomes the second
            // argument of sub_00464590. Losing sp+16 here is safe because register 19 still holds
            // it.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            // On the zero path the list starts with sub_003DE5E0 rather than sub_003DE970. Apart
            // from the offsets noted on the other path, the sequence matches call for call.
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetS32(5, ctx->GetS32(5) + 25040);
            ctx->SetU64(31, 0x4612f0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE5E0(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 24512);
            ctx->SetU64(31, 0x461304);
            // Register 19 receives sp+16 here, between setting the arguments and making the call.
            // This order is harmless because sub_003DE970 reads only registers 4 and 5 from this
            // setup.
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461314);
            ctx->SetS32(5, ctx->GetS32(5) + 25056);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461324);
            ctx->SetS32(5, ctx->GetS32(5) + 25096);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461334);
            ctx->SetS32(5, ctx->GetS32(5) + 25112);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461344);
            ctx->SetS32(5, ctx->GetS32(5) + 25136);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461354);
            ctx->SetS32(5, ctx->GetS32(5) + 25176);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461364);
            ctx->SetS32(5, ctx->GetS32(5) + 25192);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461374);
            ctx->SetS32(5, ctx->GetS32(5) + 25216);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461384);
            ctx->SetS32(5, ctx->GetS32(5) + 25240);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461394);
            ctx->SetS32(5, ctx->GetS32(5) + 25264);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4613a4);
            ctx->SetS32(5, ctx->GetS32(5) + 25280);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4613b4);
            ctx->SetS32(5, ctx->GetS32(5) + 25304);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4613c4);
            ctx->SetS32(5, ctx->GetS32(5) + 25320);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4613d4);
            ctx->SetS32(5, ctx->GetS32(5) + 25336);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4613e4);
            ctx->SetS32(5, ctx->GetS32(5) + 25352);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4613f4);
            // This offset, 25864, is the first of the four zero-path values that replace 25384,
            // 25440, 25504 and 25528.
            ctx->SetS32(5, ctx->GetS32(5) + 25864);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461404);
            ctx->SetS32(5, ctx->GetS32(5) + 25408);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461414);
            ctx->SetS32(5, ctx->GetS32(5) + 25888);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461424);
            ctx->SetS32(5, ctx->GetS32(5) + 25480);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461434);
            ctx->SetS32(5, ctx->GetS32(5) + 25928);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461444);
            ctx->SetS32(5, ctx->GetS32(5) + 25952);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461454);
            ctx->SetS32(5, ctx->GetS32(5) + 25552);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461464);
            ctx->SetS32(5, ctx->GetS32(5) + 25576);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461474);
            ctx->SetS32(5, ctx->GetS32(5) + 25600);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461484);
            ctx->SetS32(5, ctx->GetS32(5) + 25624);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x461494);
            ctx->SetS32(5, ctx->GetS32(5) + 25664);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4614a4);
            ctx->SetS32(5, ctx->GetS32(5) + 25688);
            sub_003DE970(ctx, ram);
            // This is the same sp+32 step as on the other path, with the same order of
            // sub_003DEBD8, sub_003DE970 and sub_003DE4A8.
            ctx->SetS32(17, ctx->GetS32(29) + 32);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4614b4);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DEBD8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, 0x4614c0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, 0x4614cc);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4614dc);
            ctx->SetS32(5, ctx->GetS32(5) + 25704);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4614ec);
            ctx->SetS32(5, ctx->GetS32(5) + 25712);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4614fc);
            ctx->SetS32(5, ctx->GetS32(5) + 25736);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46150c);
            ctx->SetS32(5, ctx->GetS32(5) + 25752);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46151c);
            ctx->SetS32(5, ctx->GetS32(5) + 25768);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46152c);
            ctx->SetS32(5, ctx->GetS32(5) + 25784);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46153c);
            ctx->SetS32(5, ctx->GetS32(5) + 25800);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46154c);
            ctx->SetS32(5, ctx->GetS32(5) + 25816);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46155c);
            // 25976 and 25992 take the place of the non-zero path's 25832 and 25848.
            ctx->SetS32(5, ctx->GetS32(5) + 25976);
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x00500000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46156c);
            ctx->SetS32(5, ctx->GetS32(5) + 25992);
            sub_003DE970(ctx, ram);
            // As on the other path, the first word at sp+0 goes into register 16 for sub_00464590.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // The first word at sp+16 is loaded into register 17 before sub_003DE6A8 runs. The third
        // argument of sub_00464590 is therefore that earlier value, even if the callee changes the
        // word.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x46157c);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        sub_003DE6A8(ctx, ram);
        // sub_00464590 receives the caller's first argument, the first word of sp+0, the pre-call
        // word of sp+16 and, as its fourth argument, the register 2 result of sub_003DE6A8.
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x461590);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00464590(ctx, ram);
        // The result of sub_00464590 is moved into register 16 before the remaining calls, because
        // those calls may overwrite register 2.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4615a0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        // Each scratch area thus gets exactly one sub_003DE4A8 call with its own current first
        // word: sp+32 inside the branch, then sp+16, and finally sp+0 here.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, 0x4615ac);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        // The routine returns the value sub_00464590 left in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // These reloads read the same offsets used by the spills on entry, restoring registers 16
        // to 19 and the return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        // Releasing 128 bytes undoes the entry adjustment, so the caller gets back its own stack
        // pointer.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // The dispatcher is given the restored return address, which is the caller's return point,
        // not any of the call-site addresses set above.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
