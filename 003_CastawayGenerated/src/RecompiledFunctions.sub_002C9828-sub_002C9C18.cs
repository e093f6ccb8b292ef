/*
 * Four routines run guest code against a CpuContext register file and a byte array of guest
 * memory, following MIPS conventions: register 29 is the stack pointer, 31 the return address, 4
 * to 6 carry arguments, 2 the result, and 16 to 18 are callee-saved values spilled to a 64-byte
 * frame. The first two get an address from sub_00344028 (asked with 32 or 8192) and zero its first
 * element. They then test their second argument with repeated sub_0047C808 calls, and whether each
 * result is zero picks which follow-up call runs on that address. The third resets fields around a
 * block at 0x510000 + 19760, which the second also passes to sub_0034A810. The last releases a
 * stack frame and continues into another routine.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
  /// <summary>
  /// Takes register 4 (kept in 18) and register 5 (kept in 16). Returns in register 2 the address
  /// obtained at entry from sub_00344028, after its first byte is zeroed, one of several paths has
  /// run on it, and sub_0047CA6C has been called on it.
  /// </summary>
  public static void sub_002C9828(CpuContext* ctx, byte* ram)
  {
    // When the dispatcher's entry check returns true, the routine leaves at once, before any frame
    // is built, so nothing needs to be restored.
    if (RuntimeDispatcher.CheckEntry(0x2C9828, ctx, ram)) return;
    BLOCK_002C9828:
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(16));
    // Adding register 0, which reads as zero, is a plain copy. The first argument is kept in 18
    // because argument registers are reused for each call.
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(4, 32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Before every call, register 31 gets the guest address just after that call site, as a
    // jump-and-link would. Callees return through it, so each call's value must match its own
    // site.
    ctx->SetU64(31, 2922572ul);
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    sub_00344028(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    // Zeroes the first byte at the returned address before any later call uses it.
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)(ctx->GetU32(0)));
    ctx->SetS32(4, ctx->GetS32(4) + 1168);
    ctx->SetU64(31, 2922596ul);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_0047C808(ctx, ram);
    // Each sub_0047C808 call gets a fixed address in register 4 and the saved second argument in
    // 5, and only whether its result is zero matters. Here a zero result stores 1 at offset 0x88
    // of the first argument and calls sub_0047C954 with the offset -840 address.
    bool branchCond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
    // Register 4 is reloaded with the base before the branch, so the next fixed address can be
    // built from it.
    ctx->SetS32(4, 5046272);
    if (!branchCond1) {
      ctx->SetS32(2, 1);
      ctx->SetS32(5, 5046272);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000088, ctx->GetU32(2));
      ctx->SetS32(5, ctx->GetS32(5) + -840);
      ctx->SetU64(31, 2922628ul);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      sub_0047C954(ctx, ram);
      goto BLOCK_002C9904;
    }
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2922648ul);
    ctx->SetS32(4, ctx->GetS32(4) + 1184);
    sub_0047C808(ctx, ram);
    bool branchCond0 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(4, 5046272);
    if (!branchCond0) {
      ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
      ctx->SetU64(31, 2922668ul);
      ctx->SetS32(4, ctx->GetS32(4) + 1208);
      sub_0047C808(ctx, ram);
      // A zero result from the second test goes to the -984 call. Nonzero results from both the
      // second and third tests move on to BLOCK_002C98b8. A zero result from the third test falls
      // to the two global word checks below.
      if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(4, 5046272);
        goto BLOCK_002C98b8;
      };
      ctx->SetS32(2, 5308416);
      // A nonzero word at 0x510000 + 0x4C70 selects the -984 call.
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00004C70));
      bool branchCond2 = !(ctx->GetU64(3) == ctx->GetU64(0));
      ctx->SetS32(5, 5046272);
      if (branchCond2) {
        goto BLOCK_002C98c0;
      };
      ctx->SetS32(2, 4849664);
      // The 32-bit address wraps: 0x4A0000 + 0xFFFF9AA0 gives 0x499AA0. A zero word there selects
      // the -968 call, and any other value falls through to the -984 call.
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9AA0));
      bool branchCond3 = ctx->GetU64(3) == ctx->GetU64(0);
      ctx->SetS32(5, 5046272);
      if (branchCond3) {
        goto BLOCK_002C98d8;
      };
    };
    // Register 5 needs the base on every path into BLOCK_002C98c0, including this fall-through,
    // since that block adds -984 to it.
    ctx->SetS32(5, 5046272);
    BLOCK_002C98c0:
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2922724ul);
    ctx->SetS32(5, ctx->GetS32(5) + -984);
    sub_0047C954(ctx, ram);
    goto BLOCK_002C9904;
    BLOCK_002C98d8:
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2922744ul);
    ctx->SetS32(5, ctx->GetS32(5) + -968);
    sub_0047C954(ctx, ram);
    goto BLOCK_002C9904;
    BLOCK_002C98b8:
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2922764ul);
    ctx->SetS32(4, ctx->GetS32(4) + 1936);
    sub_0047C808(ctx, ram);
    bool branchCond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    // A zero result from the offset-1936 test calls sub_0047C954 with the offset-2208 address.
    if (!branchCond4) {
      ctx->SetS32(5, 5046272);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      ctx->SetU64(31, 2922788ul);
      ctx->SetS32(5, ctx->GetS32(5) + 2208);
      sub_0047C954(ctx, ram);
      goto BLOCK_002C9904;
    };
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2922808ul);
    ctx->SetS32(4, ctx->GetS32(4) + 1960);
    sub_0047C808(ctx, ram);
    bool branchCond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
    // Register 16 is overwritten after its last use as the second argument; the original value is
    // restored at exit.
    ctx->SetS32(16, 5046272);
    if (!branchCond6) {
      ctx->SetU64(31, 2922824ul);
      ctx->SetS32(16, ctx->GetS32(16) + -1008);
      sub_00405C50(ctx, ram);
      ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
      // Passes 0 minus the result of sub_00405C50 as the third argument, so a result of 5 gives
      // -5. If neither test here gives zero, nothing runs on the buffer before the common exit.
      ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(2));
      ctx->SetU64(31, 2922840ul);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      sub_003D6990(ctx, ram);
    };
    BLOCK_002C9904:
    ctx->SetU64(31, 2922848ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    // Every path ends here: sub_0047CA6C runs on the buffer, and the buffer address becomes the
    // result in register 2.
    sub_0047CA6C(ctx, ram);
    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    // Control returns through the dispatcher with the restored return address.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
  }

  /// <summary>
  /// Same frame and argument handling as sub_002C9828, but it asks sub_00344028 with 8192, zeroes a
  /// 16-bit value at the returned address, and calls sub_003DFCA0 with fixed addresses instead of
  /// sub_0047C954.
  /// </summary>
  public static void sub_002C9980(CpuContext* ctx, byte* ram)
  {
    if (RuntimeDispatcher.CheckEntry(0x2C9980, ctx, ram)) return;
    BLOCK_002C9980:
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(16));
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(4, 8192);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 2922916ul);
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    sub_00344028(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)(ctx->GetU32(0)));
    ctx->SetS32(4, ctx->GetS32(4) + 2216);
    ctx->SetU64(31, 2922940ul);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_0047C808(ctx, ram);
    // A zero result from either the offset-2216 or the offset-1304 test leads to the sub_003DFCA0
    // call with the offset -1896 address. Only two nonzero results go on to BLOCK_002C9a30.
    bool branchCond1 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(4, 5046272);
    if (!branchCond1) {
      ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
      ctx->SetU64(31, 2922960ul);
      ctx->SetS32(4, ctx->GetS32(4) + 1304);
      sub_0047C808(ctx, ram);
      bool branchCond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
      ctx->SetS32(5, 5046272);
      if (branchCond0) {
        goto BLOCK_002C9a30;
      };
    };
    ctx->SetS32(5, 5046272);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2922984ul);
    ctx->SetS32(5, ctx->GetS32(5) + -1896);
    sub_003DFCA0(ctx, ram);
    goto BLOCK_002C9b18;
    BLOCK_002C9a30:
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, ctx->GetS32(5) + 2240);
    ctx->SetU64(31, 2923008ul);
    ctx->SetS32(6, 8);
    sub_0047CBB0(ctx, ram);
    bool branchCond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    if (!branchCond2) {
      // On a zero result, the buffer is passed to sub_00344060 and the result of sub_002E28C8 on
      // the two saved arguments is returned directly. Register 16 is restored here because
      // BLOCK_002C9ad8 skips its reload.
      ctx->SetU64(31, 2923024ul);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      sub_00344060(ctx, ram);
      ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
      ctx->SetU64(31, 2923036ul);
      ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
      sub_002E28C8(ctx, ram);
      int branchCond4 = 1;
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
      if (branchCond4 != 0) goto BLOCK_002C9ad8;
    };
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2923056ul);
    ctx->SetS32(4, ctx->GetS32(4) + 1840);
    sub_0047C808(ctx, ram);
    bool branchCond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    if (!branchCond5) {
      // The offset-1840 and offset-1856 tests share BLOCK_002C9b04, each with its own address in
      // register 5 (offset 2256 or 2272). Nonzero results from both go to BLOCK_002C9ac0.
      ctx->SetS32(4, 5308416);
      ctx->SetS32(5, 5046272);
      int branchCond7 = 1;
      ctx->SetS32(5, ctx->GetS32(5) + 2256);
      if (branchCond7 != 0) goto BLOCK_002C9b04;
    };
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2923092ul);
    ctx->SetS32(4, ctx->GetS32(4) + 1856);
    sub_0047C808(ctx, ram);
    bool branchCond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    if (branchCond8) {
      goto BLOCK_002C9ac0;
    };
    ctx->SetS32(4, 5308416);
    ctx->SetS32(5, 5046272);
    ctx->SetS32(5, ctx->GetS32(5) + 2272);
    BLOCK_002C9b04:
    ctx->SetS32(4, ctx->GetS32(4) + 19760);
    ctx->SetU64(31, 2923124ul);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    sub_0034A810(ctx, ram);
    bool branchCond11 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    if (!branchCond11) {
      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    };
    ctx->SetU64(31, 2923144ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DFCA0(ctx, ram);
    goto BLOCK_002C9b18;
    BLOCK_002C9ac0:
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2923164ul);
    ctx->SetS32(4, ctx->GetS32(4) + 1872);
    sub_0047C808(ctx, ram);
    bool branchCond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5308416);
    // The offset-1872 test repeats the lookup with the offset-2288 address; a nonzero result adds
    // nothing before BLOCK_002C9b18.
    if (!branchCond12) {
      ctx->SetS32(5, 5046272);
      ctx->SetS32(5, ctx->GetS32(5) + 2288);
      ctx->SetS32(4, ctx->GetS32(4) + 19760);
      ctx->SetU64(31, 2923192ul);
      ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
      sub_0034A810(ctx, ram);
      bool branchCond13 = ctx->GetU64(2) == ctx->GetU64(0);
      ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
      if (!branchCond13) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      };
      ctx->SetU64(31, 2923212ul);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      sub_003DFCA0(ctx, ram);
    };
    BLOCK_002C9b18:
    ctx->SetU64(31, 2923220ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, 2923228ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_002753B8(ctx, ram);
    ctx->SetU64(31, 2923236ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, 2923244ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DFC40(ctx, ram);
    // Sizes a second request from the last sub_003DFC40 result as (n + 1) * 2, so a result of 10
    // asks sub_00344028 for 22.
    ctx->SetS32(2, ctx->GetS32(2) + 1);
    ctx->SetU64(31, 2923256ul);
    ctx->SetS32(4, (int)(ctx->GetU32(2)) << 1);
    sub_00344028(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2923272ul);
    // Argument order is swapped here: the new address goes in register 4 and the first buffer in
    // register 5.
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003DFCA0(ctx, ram);
    ctx->SetU64(31, 2923280ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_00344060(ctx, ram);
    // The new address is returned, after the first buffer has been passed to sub_00344060.
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
    // Shared tail; register 16 has already been reloaded on both routes into it.
    BLOCK_002C9ad8:
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
  }

  /// <summary>
  /// Reads no argument registers. It works on two blocks, at 0x510000 + 19760 and 0x510000 + 19376,
  /// and on a word at 0x490000 + 0x2908.
  /// </summary>
  public static void sub_002C9B30(CpuContext* ctx, byte* ram)
  {
    if (RuntimeDispatcher.CheckEntry(0x2C9B30, ctx, ram)) return;
    BLOCK_002C9b30:
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    ctx->SetS32(2, 5308416);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(16));
    ctx->SetS32(3, 5308416);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(17));
    ctx->SetS32(16, ctx->GetS32(2) + 19760);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(18));
    ctx->SetS32(3, ctx->GetS32(3) + 19376);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // The word at offset 0x4B8 of the first block chooses the path, while offset 0xC0 of the
    // second block is cleared on both paths.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000004B8));
    bool branchCond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x000000C0, ctx->GetU32(0));
    if (!branchCond1) {
      // When that word is zero, register 18 holds 1 for the stores at offset 0x74 of the second
      // block and offset 0x470 of the first, with four calls running in between.
      ctx->SetS32(18, 1);
      ctx->SetS32(4, 5046272);
      ctx->SetS32(4, ctx->GetS32(4) + 384);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000074, ctx->GetU32(18));
      ctx->SetU64(31, 2923384ul);
      ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
      sub_0027BD98(ctx, ram);
      ctx->SetS32(4, 5046272);
      ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
      ctx->SetU64(31, 2923400ul);
      ctx->SetS32(4, ctx->GetS32(4) + 336);
      sub_0027BD98(ctx, ram);
      ctx->SetS32(3, 5046272);
      ctx->SetS32(5, 5046272);
      ctx->SetS32(5, ctx->GetS32(5) + 2352);
      ctx->SetS32(17, ctx->GetS32(3) + 2328);
      ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
      ctx->SetU64(31, 2923428ul);
      ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
      // Each sub_0034A810 lookup passes the first block, a fixed address and 0. The word at a
      // nonzero result, or else 0, goes with the address saved in 17 to sub_0027BDE0.
      sub_0034A810(ctx, ram);
      bool branchCond2 = ctx->GetU64(2) == ctx->GetU64(0);
      ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
      if (!branchCond2) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      };
      ctx->SetU64(31, 2923448ul);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      sub_0027BDE0(ctx, ram);
      ctx->SetS32(3, 5046272);
      ctx->SetS32(5, 5046272);
      ctx->SetS32(5, ctx->GetS32(5) + 2400);
      ctx->SetS32(17, ctx->GetS32(3) + 2384);
      ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
      ctx->SetU64(31, 2923476ul);
      ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
      sub_0034A810(ctx, ram);
      bool branchCond3 = ctx->GetU64(2) == ctx->GetU64(0);
      ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
      if (!branchCond3) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      };
      ctx->SetU64(31, 2923496ul);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      sub_0027BDE0(ctx, ram);
      int branchCond4 = 1;
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000470, ctx->GetU32(18));
      if (branchCond4 != 0) goto BLOCK_002C9bf0;
    };
    // Register 3 still holds the second block's address on this path, so the field at 0x74 is
    // cleared instead of set.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000074, ctx->GetU32(0));
    BLOCK_002C9bf0:
    ctx->SetS32(3, 49);
    // Stores 49 at 0x490000 + 0x2908 on every path. This can follow the register reloads because
    // registers 2 and 3 are not among those restored.
    ctx->SetS32(2, 4784128);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00002908, ctx->GetU32(3));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
  }

  /// <summary>
  /// Releases 64 bytes of stack without reading back any saved register, then hands control to
  /// sub_002C9C20. There is no OnReturn call here, so the return is left to that call.
  /// </summary>
  public static void sub_002C9C18(CpuContext* ctx, byte* ram)
  {
    if (RuntimeDispatcher.CheckEntry(0x2C9C18, ctx, ram)) return;
    BLOCK_002C9C18:
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    sub_002C9C20(ctx, ram);
  }

}
