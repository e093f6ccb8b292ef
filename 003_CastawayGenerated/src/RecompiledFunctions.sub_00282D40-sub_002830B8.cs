/*
 * Three routines that run guest MIPS code against a CpuContext and a byte array of guest RAM, all
 * using one convention. Arguments arrive in registers 4 and 5 and results return in register 2.
 * Register 29 is the stack pointer, and register 31 holds the return address that is handed to
 * RuntimeDispatcher.OnReturn. sub_00282D40 and sub_00282F58 keep a pointer returned by
 * sub_00344028, pass their second argument with fixed addresses to sub_0047C808 and branch on a
 * zero result; both then index a nine-entry jump table by the word at offset 1220 of their first
 * argument. sub_002830B8 instead indexes a five-entry table by the word at offset 260 and makes
 * indirect calls through a pointer held at offset 944. Table entries are guest code addresses:
 * switches map the known ones to inline code and send any other to RuntimeDispatcher.JumpIndirect.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
/// <summary>
/// Returns in register 2 the pointer obtained from sub_00344028(32), after sub_0047CA6C has been
/// run on it. Chained sub_0047C808 tests on the second argument pick at most one branch: the first
/// test that returns zero runs, and later tests are skipped.
/// </summary>
public static unsafe void sub_00282D40(CpuContext* ctx, byte* ram) {
    // When CheckEntry reports true for this entry address, the whole body, including frame setup,
    // is skipped.
    if (RuntimeDispatcher.CheckEntry(0x282D40u, ctx, ram)) return;

    // Opens a 64-byte frame: registers 16, 17 and 18 are saved at offsets 48, 32 and 16, and the
    // return address at 0, matching the restores at the end.
    ctx->SetS32(29, ctx->GetS32(29) + (-64));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(17));
    // Register 4 is copied into callee-saved register 16 before the next line overwrites it with
    // 32; adding register 0, the MIPS zero register, is the copy idiom used throughout.
    ctx->SetU64(16, (ulong)(((long)ctx->GetS64(4) + (long)ctx->GetS64(0))));
    ctx->SetS32(4, 32);
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(18));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
    // Register 31 is reloaded only after its old value has been saved. Before each call it holds
    // the guest address that follows the call, which the callee's OnReturn resumes at.
    ctx->SetU64(31, 2633060ul);
    ctx->SetU64(17, (ulong)(((long)ctx->GetS64(5) + (long)ctx->GetS64(0))));
    sub_00344028(ctx, ram);
    // The returned pointer stays in register 18 for the rest of the routine, and its first byte is
    // cleared so it reads zero if no branch below writes to it.
    ctx->SetU64(18, (ulong)(((long)ctx->GetS64(2) + (long)ctx->GetS64(0))));
    ctx->SetS32(4, 4980736);
    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(18), (byte)ctx->GetU32(0));
    ctx->SetS32(4, ctx->GetS32(4) + 22992);
    ctx->SetU64(31, 2633084ul);
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    sub_0047C808(ctx, ram);
    // A zero from sub_0047C808 selects this branch; the 4980736 loaded next into register 4 is the
    // base for the following comparison address, such as 4980736 + 23040.
    bool cond_2634112 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(4, 4980736);
    if (!cond_2634112) {
    ctx->SetS32(5, 4980736);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633108ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23528);
    sub_0047C954(ctx, ram);
    // Reads the word at offset 256 of the object, ORs in 20480 (bits 12 and 14) and stores it
    // back, keeping every other bit.
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 256u)));
    ctx->SetU64(3, (ulong)((long)(ctx->GetU64(3) | 20480ul)));
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 256u, ctx->GetU32(3));
    } else {
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633136ul);
    ctx->SetS32(4, ctx->GetS32(4) + 23040);
    sub_0047C808(ctx, ram);
    bool cond_2634152 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(4, 4980736);
    if (!cond_2634152) {
    // Register 16 is advanced by 256 so both sub_001249A0 calls receive the address at offset 256
    // inside the object; the restore from the stack undoes this.
    ctx->SetS32(16, ctx->GetS32(16) + 256);
    ctx->SetS32(5, 12);
    ctx->SetU64(31, 2633160ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    sub_001249A0(ctx, ram);
    bool cond_2634180 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    // Base + 23536 is chosen only when both sub_001249A0 calls, first with 12 and then with 13,
    // return nonzero; a zero from either falls through to base + 23544.
    bool secondMatched = false;
    if (!cond_2634180) {
    ctx->SetU64(31, 2633176ul);
    ctx->SetS32(5, 13);
    sub_001249A0(ctx, ram);
    bool cond_2634220 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(2, 4980736);
    if (!cond_2634220) {
    ctx->SetS32(5, (ctx->GetS32(2) + 23536));
    secondMatched = true;
    }
    }
    if (!secondMatched) {
    ctx->SetS32(2, 4980736);
    ctx->SetS32(5, (ctx->GetS32(2) + 23544));
    }
    ctx->SetU64(31, 2633208ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    sub_0047C954(ctx, ram);
    } else {
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633228ul);
    ctx->SetS32(4, ctx->GetS32(4) + 23008);
    sub_0047C808(ctx, ram);
    bool cond_2634296 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(4, 4980736);
    if (!cond_2634296) {
    ctx->SetU64(31, 2633244ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    sub_002931E8(ctx, ram);
    // If sub_002931E8 returns nonzero, sub_002930C8 is called, and a zero from it writes base +
    // 23552 and sets handled. Otherwise sub_002930C8 is called again, or called for the first
    // time, and a nonzero result writes base + 23560.
    bool handled = false;
    if (!(ctx->GetU64(2) == (ctx->GetU64(0)))) {
    ctx->SetU64(31, 2633260ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    sub_002930C8(ctx, ram);
    bool cond_2634324 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(5, 4980736);
    if (!cond_2634324) {
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633280ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23552);
    sub_0047C954(ctx, ram);
    handled = true;
    }
    }
    if (!handled) {
    ctx->SetU64(31, 2633296ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    sub_002930C8(ctx, ram);
    bool cond_2634372 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(5, 4980736);
    if (!cond_2634372) {
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633316ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23560);
    sub_0047C954(ctx, ram);
    }
    }
    } else {
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633336ul);
    ctx->SetS32(4, ctx->GetS32(4) + 23024);
    sub_0047C808(ctx, ram);
    bool cond_2634436 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    if (cond_2634436) {
    // The unsigned compare against 9 also rejects negative indexes, because the sign-extended
    // register reads as a huge unsigned number; any out-of-range index goes straight to the common
    // tail.
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 1220u)));
    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9ul ? 1UL : 0UL));
    bool cond_2634476 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(2, 4980736);
    if (!cond_2634476) {
    // Entry address = base + 23568 + index * 4; for index 2 that is 4980736 + 23568 + 8 = 5004312,
    // whose word is the guest address to continue at.
    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
    ctx->SetS32(2, (ctx->GetS32(2) + 23568));
    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3))));
    // Each known target calls sub_0047C954 on the buffer with its own fixed address; target
    // 2633520 writes nothing.
    switch (ctx->GetU32(4)) {
    case 2633384:
    ctx->SetS32(5, 4980736);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633400ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23480);
    sub_0047C954(ctx, ram);
    break;
    case 2633408:
    ctx->SetS32(5, 4980736);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633424ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23488);
    sub_0047C954(ctx, ram);
    break;
    case 2633432:
    ctx->SetS32(5, 4980736);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633448ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23496);
    sub_0047C954(ctx, ram);
    break;
    case 2633456:
    ctx->SetS32(5, 4980736);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633472ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23504);
    sub_0047C954(ctx, ram);
    break;
    case 2633480:
    ctx->SetS32(5, 4980736);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633496ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23520);
    sub_0047C954(ctx, ram);
    break;
    case 2633504:
    ctx->SetS32(5, 4980736);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633520ul);
    ctx->SetS32(5, ctx->GetS32(5) + 23512);
    sub_0047C954(ctx, ram);
    break;
    case 2633520:
    break;
    default:
    // An unrecognised entry hands control to the dispatcher and returns at once, skipping the
    // register restores and the stack pop below.
    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
    return;
    }
    }
    }
    }
    }
    }
    // Every branch that did not jump away meets here: sub_0047CA6C runs on the buffer, and the
    // buffer pointer becomes the return value.
    ctx->SetU64(31, 2633528ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    sub_0047CA6C(ctx, ram);
    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(18) + (long)ctx->GetS64(0))));
    // Restores the same slots the prologue used, releases the 64 bytes and resumes at the saved
    // return address.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
}

/// <summary>
/// Keeps the pointer from sub_00344028(8192) in register 17 and, depending on the second argument
/// and the index at offset 1220 of the first, may pass it to sub_003DFCA0. After sub_003DFC40 and
/// sub_002753B8 run on it, a second pointer is obtained from sub_00344028 and given to sub_003DFCA0
/// with the first. The first then goes to sub_00344060, and the second is returned.
/// </summary>
public static unsafe void sub_00282F58(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x282F58u, ctx, ram)) return;

    // 320-byte frame: registers 18, 16 and 17 are saved at offsets 272, 304 and 288, and the
    // return address at 256.
    ctx->SetS32(29, ctx->GetS32(29) + (-320));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 272u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 304u, ctx->GetVec(16));
    ctx->SetU64(18, (ulong)(((long)ctx->GetS64(4) + (long)ctx->GetS64(0))));
    ctx->SetS32(4, 8192);
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 288u, ctx->GetVec(17));
    ctx->SetU64(16, (ulong)(((long)ctx->GetS64(5) + (long)ctx->GetS64(0))));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 256u, ctx->GetU64(31));
    ctx->SetU64(31, 2633600ul);
    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 8u, (byte)ctx->GetU32(0));
    sub_00344028(ctx, ram);
    ctx->SetU64(17, (ulong)(((long)ctx->GetS64(2) + (long)ctx->GetS64(0))));
    ctx->SetS32(4, 4980736);
    // Clears the first halfword at the returned pointer; that pointer stays in register 17 for
    // every later call.
    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(17), (ushort)ctx->GetU32(0));
    ctx->SetS32(4, ctx->GetS32(4) + 23224);
    ctx->SetU64(31, 2633624ul);
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    sub_0047C808(ctx, ram);
    bool cond_2634616 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    if (cond_2634616) {
    // Same bounded jump-table dispatch as sub_00282D40, reading the same offset 1220 of the first
    // argument but using the table at base + 23696.
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 1220u)));
    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9ul ? 1UL : 0UL));
    bool cond_2634656 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(2, 4980736);
    if (!cond_2634656) {
    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
    ctx->SetS32(2, (ctx->GetS32(2) + 23696));
    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3))));
    uint target = ctx->GetU32(4);
    // The four targets 2633672 to 2633720 share one body and differ only in the offset added to
    // 4980736: 23608, 23632, 23648 or 23672. For example, target 2633704 passes 4980736 + 23648 =
    // 5004384 to sub_0034A810, with 5308416 + 19760 and zero as the other arguments.
    switch (target) {
    case 2633672:
    case 2633688:
    case 2633704:
    case 2633720:
    ctx->SetS32(4, 5308416);
    ctx->SetS32(5, 4980736);
    ctx->SetS32(5, (ctx->GetS32(5) + (target == 2633672u ? 23608 : target == 2633688u ? 23632 : target == 2633704u ? 23648 : 23672)));
    ctx->SetS32(4, ctx->GetS32(4) + 19760);
    ctx->SetU64(31, 2633744ul);
    ctx->SetU64(6, (ulong)(((long)ctx->GetS64(0) + (long)ctx->GetS64(0))));
    sub_0034A810(ctx, ram);
    // Register 5 defaults to zero and is replaced by the word at the returned address only when
    // sub_0034A810 returns nonzero, so a zero result passes zero on instead of reading address 0.
    bool cond_2634748 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(0) + (long)ctx->GetS64(0))));
    if (!cond_2634748) {
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2))));
    }
    ctx->SetU64(31, 2633764ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    sub_003DFCA0(ctx, ram);
    break;
    case 2633772:
    ctx->SetS32(4, 5308416);
    ctx->SetS32(5, 4980736);
    ctx->SetS32(5, (ctx->GetS32(5) + 23680));
    ctx->SetS32(4, ctx->GetS32(4) + 19760);
    ctx->SetU64(31, 2633796ul);
    ctx->SetU64(6, (ulong)(((long)ctx->GetS64(0) + (long)ctx->GetS64(0))));
    sub_0034A810(ctx, ram);
    bool cond_2634808 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(0) + (long)ctx->GetS64(0))));
    if (!cond_2634808) {
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2))));
    }
    ctx->SetU64(31, 2633816ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    sub_003DFCA0(ctx, ram);
    break;
    case 2633816:
    break;
    default:
    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
    return;
    }
    }
    }
    ctx->SetU64(31, 2633824ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, 2633832ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    sub_002753B8(ctx, ram);
    ctx->SetU64(31, 2633840ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, 2633848ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    sub_003DFC40(ctx, ram);
    // Register 2 still holds the result of the last sub_003DFC40 call; it is incremented and
    // doubled to form the argument, so a result of 10 gives (10 + 1) << 1 = 22.
    ctx->SetS32(2, (ctx->GetS32(2) + 1));
    ctx->SetU64(31, 2633860ul);
    ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
    sub_00344028(ctx, ram);
    ctx->SetU64(16, (ulong)(((long)ctx->GetS64(2) + (long)ctx->GetS64(0))));
    ctx->SetU64(5, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    ctx->SetU64(31, 2633876ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    sub_003DFCA0(ctx, ram);
    ctx->SetU64(31, 2633884ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(17) + (long)ctx->GetS64(0))));
    // sub_00344060 receives the first pointer only after sub_003DFCA0 has used it with the second;
    // register 16, the second pointer, becomes the return value.
    sub_00344060(ctx, ram);
    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 288u));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 304u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 272u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 256u));
    ctx->SetS32(29, ctx->GetS32(29) + 320);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
}

/// <summary>
/// Uses the word at offset 260 of the object in register 4 as an index. Values 0 to 4 select an
/// entry in the table at 4980736 + 23744; larger or negative values skip to the epilogue.
/// </summary>
public static unsafe void sub_002830B8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x2830B8u, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + (-32));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(16, (ulong)(((long)ctx->GetS64(4) + (long)ctx->GetS64(0))));
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 260u)));
    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 5ul ? 1UL : 0UL));
    bool cond_2635400 = (ctx->GetU64(2) == (ctx->GetU64(0)));
    ctx->SetS32(2, 4980736);
    if (!cond_2635400) {
    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
    ctx->SetS32(2, (ctx->GetS32(2) + 23744));
    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3))));
    switch (ctx->GetU32(4)) {
    case 2633968:
    // Loads the pointer at offset 944. When it is nonzero, its first word points to a table whose
    // signed halfword at +32 is added to the pointer to form register 4 and whose word at +36 is
    // the function passed to CallIndirect. A zero pointer skips the call.
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 944u)));
    bool cond_2635440 = (ctx->GetU64(5) == (ctx->GetU64(0)));
    ctx->SetS32(2, 4849664);
    if (!cond_2635440) {
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
    // The address wraps in 32-bit arithmetic: 4849664 + 4294966724 equals 4849664 - 572 = 4849092,
    // and the word there is placed in FPU register 12 before the call.
    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294966724u));
    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 32u))));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 36u)));
    ctx->SetU64(31, 2634004ul);
    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    }
    ctx->SetU64(31, 2634012ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    // Runs whether or not the indirect call was made.
    sub_00292F08(ctx, ram);
    break;
    case 2634020:
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 944u)));
    bool cond_2635496 = (ctx->GetU64(5) == (ctx->GetU64(0)));
    ctx->SetS32(2, 4849664);
    if (!cond_2635496) {
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294966724u));
    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 32u))));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 36u)));
    ctx->SetU64(31, 2634056ul);
    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    }
    ctx->SetU64(31, 2634064ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    // Runs sub_002831B0 and then sub_00292F08 on the object, then passes the word at offset 952 to
    // sub_0033B060.
    sub_002831B0(ctx, ram);
    ctx->SetU64(31, 2634072ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    sub_00292F08(ctx, ram);
    ctx->SetU64(31, 2634096ul);
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 952u)));
    sub_0033B060(ctx, ram);
    break;
    case 2634080:
    ctx->SetU64(31, 2634088ul);
    ctx->SetU64(4, (ulong)(((long)ctx->GetS64(16) + (long)ctx->GetS64(0))));
    // This target makes no indirect call; it runs only sub_00283B38 before the same sub_0033B060
    // call on the word at offset 952.
    sub_00283B38(ctx, ram);
    ctx->SetU64(31, 2634096ul);
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 952u)));
    sub_0033B060(ctx, ram);
    break;
    case 2634104:
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 944u)));
    bool cond_2635524 = (ctx->GetU64(5) == (ctx->GetU64(0)));
    ctx->SetS32(2, 4849664);
    if (!cond_2635524) {
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294966724u));
    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 32u))));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 36u)));
    ctx->SetU64(31, 2634140ul);
    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    }
    // This target makes only the indirect call, with no follow-up routine.
    break;
    default:
    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
    return;
    }
    }
    // Out-of-range indexes and all handled cases end here: register 16 and the return address are
    // restored and the 32-byte frame is released.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
}
}
