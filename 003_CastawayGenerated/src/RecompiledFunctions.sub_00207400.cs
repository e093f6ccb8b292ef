/*
 * Runs a MIPS routine on the emulated CPU context and PS2 RAM. It takes an object pointer in
 * register 4 and a second argument in register 5, and drives a series of indirect calls through a
 * function table reached from the global pointer at 0x4A0000+0x3F20; each table entry holds a
 * signed 16-bit adjustment and a target address. If the object's word at +0x14 or +0x18 is zero,
 * it stores 1 at object+0x10 and returns 0. Otherwise two setup calls must both return 1 before it
 * gets a pointer from sub_003BFC60. It then walks 24-byte records reached from the word at
 * 0x490000+0x24B8, preparing data for table entry 0x50 at each step, and stops when a call returns
 * something other than 1 or the records run out. Finally it passes that pointer to sub_003BFF60,
 * makes the closing table calls, stores 4 at object+0x10 if the last status is not 1, and returns
 * that status in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Recompiled PS2 functions.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the CPU context and a pointer to the start of PS2 RAM. Every guest address goes
    /// through Ps2Memory together with ctx, and the result is left in register 2, not returned as a
    /// C# value.
    /// </summary>
    public static unsafe void sub_00207400(CpuContext* ctx, byte* ram)
    {
        // jal sub_003BF780
        // jal sub_003BFC60
        // jal sub_003BFF60
        // jal sub_00209168
        // jal sub_0020E868
        // jal sub_00252640
        if (RuntimeDispatcher.CheckEntry(0x00207400, ctx, ram)) return;
        // Opens a 0xE0-byte frame. The 16-byte slots from 0x50 to 0xD0 hold registers 30 and
        // 16-23, 0x40 holds the return address and 0x28 the incoming second argument. The low area
        // from 0x00 to 0x30 holds the record cursor and the per-step scratch words used below.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-0xE0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x50)), ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xD0)), ctx->GetVec(16));
        // Register 30 keeps the object pointer from register 4 for the whole routine. Adding
        // register 0, which always reads zero, is how a plain register move is written throughout.
        ctx->SetU64(30, (ulong)(((ctx->GetU64(4)) + (ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xC0)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xB0)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xA0)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x90)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x80)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x70)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x60)), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + (0x40)), ctx->GetU64(31));
        // The second argument is spilled because registers 5-7 are rebuilt for every call. It is
        // reloaded from sp+0x28 as the third argument of each table call and of sub_00209168.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)), ctx->GetU32(5));
        // First early-exit test: a zero word at object+0x14 goes straight to block_73.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x14)))));
        bool bc_0 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
        // Set before the branch so that block_73 sees 1 in register 3 on this path too; the second
        // path sets it again on its own.
        ctx->SetS32(3, (int)(0x1));
        if (bc_0) goto block_73;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x18)))));
        // Both words nonzero continues at block_71; a zero word at +0x18 falls through to the same
        // early exit as a zero +0x14.
        if ((ctx->GetU64(2)) != (ctx->GetU64(0))) goto block_71;
        ctx->SetS32(3, (int)(0x1));
        goto block_73;
    // The flag at sp+0x2C starts at 0. It becomes 1 only once both setup calls in block_76 return
    // 1, and block_180 reads it to decide whether table entry 0x28 is called.
    block_71:
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x2C)), ctx->GetU32(0));
        goto block_75;
    // Stores status 1 at object+0x10 and returns 0 in register 2 without touching anything else.
    // The jump goes straight to the register restore.
    block_73:
        ctx->SetU64(2, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        // Flags built from 1 != 0 are always true, so each goto that follows one is an
        // unconditional jump.
        bool bc_3 = (1 != 0);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x10)), ctx->GetU32(3));
        if (bc_3) goto block_265;
    // Registers 20 and 18 hold 0x4A0000 and 0x490000, the high parts of the globals used with
    // offsets 0x3F20 and 0x2654. Register 19 holds 1, the success value the first table call's
    // result is compared with.
    block_75:
        ctx->SetS32(20, (int)(0x4A0000));
        ctx->SetS32(18, (int)(0x490000));
        bool bc_8 = (1 != 0);
        ctx->SetS32(19, (int)(0x1));
        if (bc_8) goto block_176;
    // Reached only when the first table call returned 1. Register 17 is 0x490000 here, so the
    // first argument is the word at 0x490000+0x24B8, and sub_00209168 gets 0 as its fourth
    // argument (block_183 passes 1 instead).
    block_76:
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)) + (0x2654)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0x24B8)))));
        ctx->SetU64(7, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        // Register 31 is loaded with the guest return address before each direct call, matching
        // what a MIPS jal leaves there.
        ctx->SetU64(31, (ulong)(0x207488));
        ctx->SetS32(16, (int)(0x1));
        sub_00209168(ctx, ram);
        ctx->SetU64(21, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        // Any result other than 1 skips the pointer setup and the record walk, going to block_179
        // with the sp+0x2C flag still 0.
        bool bc_59 = ((ctx->GetU64(21)) != (ctx->GetU64(19)));
        // The global pointer p is read at the same time, because it is needed for the table call
        // if the branch is not taken.
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + (0x3F20)))));
        if (bc_59) goto block_179;
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)) + (0x2654)))));
        // The adjustment at table+0x20 is sign-extended before it is added to p. For example,
        // p=0x100000 with -8 stored there passes 0x0FFFF8 as the first argument, and the word at
        // table+0x24 is the call target.
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + (0x20))))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x24)))));
        uint t0 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(0x2074B0));
        ctx->SetS32(4, (int)(((ctx->GetS32(7)) + (ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetU64(21, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        // Register 16 was set to 1 alongside sub_00209168, so this checks the table call for 1 as
        // well. Register 3 is loaded from 0x490000+0x24B8 either way, for use after the branch.
        bool bc_102 = ((ctx->GetU64(21)) != (ctx->GetU64(16)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0x24B8)))));
        if (bc_102) goto block_179;
        ctx->SetU64(23, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        // Marks both setup calls as successful. Register 23, cleared just above, becomes the
        // running position passed to the per-step callees.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x2C)), ctx->GetU32(16));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x14C)))));
        ctx->SetU64(31, (ulong)(0x2074D0));
        // The word at +0x14 of the structure at +0x14C becomes the second argument of
        // sub_003BFC60. The first argument is sub_003BF780's result, and the remaining arguments
        // are 0x40, 0 and 0.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x14)))));
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        ctx->SetU64(5, (ulong)(((ctx->GetU64(16)) + (ctx->GetU64(0)))));
        ctx->SetS32(6, (int)(0x40));
        ctx->SetU64(7, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        ctx->SetU64(31, (ulong)(0x2074E8));
        ctx->SetU64(8, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        sub_003BFC60(ctx, ram);
        // From here register 20 holds the sub_003BFC60 result instead of 0x4A0000. Later code
        // rebuilds 0x4A0000 in other registers when it needs the global, and block_174 passes
        // register 20 to sub_003BFF60.
        ctx->SetU64(20, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0x24B8)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x14C)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x4)), ctx->GetU32(0));
        // sp+0x00 to sp+0x0C form a record cursor: the base structure, the outer index, the inner
        // index, and a running sum of the records' +4 words.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x0)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0xC)), ctx->GetU32(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x4)))));
        // The record array pointer sits at base+4, and register 18 takes the +4 word of record 0.
        // A zero there skips the loop and goes straight to block_174.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x4)))));
        bool bc_201 = ((ctx->GetU64(18)) != (ctx->GetU64(0)));
        ctx->SetS32(3, (int)(0x490000));
        if (!(bc_201)) goto block_174;
    // Loop body, run once per step while register 18 is nonzero. It clears the outputs at sp+0x10
    // and sp+0x14 and the flag at sp+0x30, and resets register 19 to the sub_003BFC60 result. It
    // then calls sub_0020E868 with the +0x14C structure, the position and out-pointers sp+0x20 and
    // sp+0x24.
    block_158:
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x10)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x14)), ctx->GetU32(0));
        ctx->SetU64(19, (ulong)(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x30)), ctx->GetU32(0));
        ctx->SetU64(5, (ulong)(((ctx->GetU64(23)) + (ctx->GetU64(0)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x24B8)))));
        ctx->SetS32(6, (int)(((ctx->GetS32(29)) + (0x20))));
        ctx->SetS32(7, (int)(((ctx->GetS32(29)) + (0x24))));
        ctx->SetU64(31, (ulong)(0x207540));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x14C)))));
        sub_0020E868(ctx, ram);
        bool bc_221 = ((ctx->GetU64(2)) != (ctx->GetU64(0)));
        ctx->SetS32(2, (int)(0x490000));
        // Zero from sub_0020E868 goes to block_244; nonzero continues with sub_00252F38.
        if (!(bc_221)) goto block_244;
        ctx->SetS32(3, (int)(0x1));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x24B8)))));
        ctx->SetS32(7, (int)(((ctx->GetS32(29)) + (0x10))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x20)))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x24)))));
        ctx->SetU64(31, (ulong)(0x207564));
        // Setting sp+0x30 makes block_202 call sub_00253008 after the table call, with the same
        // three values sub_00252F38 gets here plus out-pointer sp+0x10.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x30)), ctx->GetU32(3));
        sub_00252F38(ctx, ram);
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x14)))));
        // When the word read back from sp+0x14 is not a multiple of 64 (for example 0x1234 & 0x3F
        // = 0x34), sub_00463750 gets the sub_003BFC60 result, that word and the sp+0x10 word.
        // Register 19 is then switched to the sub_003BFC60 result; an aligned value is passed on
        // unchanged.
        ctx->SetU64(2, (ulong)(((ctx->GetU64(19)) & (0x3F))));
        bool bc_260 = ((ctx->GetU64(2)) != (ctx->GetU64(0)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x10)))));
        if (!(bc_260)) goto block_338;
        ctx->SetU64(5, (ulong)(((ctx->GetU64(19)) + (ctx->GetU64(0)))));
        ctx->SetU64(4, (ulong)(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
        ctx->SetU64(6, (ulong)(((ctx->GetU64(16)) + (ctx->GetU64(0)))));
        ctx->SetU64(31, (ulong)(0x207588));
        ctx->SetU64(19, (ulong)(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
        sub_00463750(ctx, ram);
        goto block_338;
    // sub_0020E868 returned zero. A zero object+0x14 now stores status 1 and goes to the 0x200
    // path. Otherwise sub_00253200 is called with the +0x14C structure and the position.
    block_244:
        ctx->SetS32(3, (int)(0x490000));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x24B8)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x14)))));
        bool bc_253 = ((ctx->GetU64(3)) != (ctx->GetU64(0)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x14C)))));
        if (bc_253) goto block_252;
        bool bc_256 = (1 != 0);
        ctx->SetS32(2, (int)(0x1));
        if (bc_256) goto block_255;
    block_252:
        ctx->SetU64(4, (ulong)(((ctx->GetU64(16)) + (ctx->GetU64(0)))));
        ctx->SetU64(31, (ulong)(0x2075B8));
        ctx->SetU64(5, (ulong)(((ctx->GetU64(23)) + (ctx->GetU64(0)))));
        sub_00253200(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x4)))));
        bool bc_263 = ((ctx->GetU64(3)) != (ctx->GetU64(0)));
        // The result of sub_00253200 is scaled by 4 to index the word array at object+4; for
        // example, a result of 5 reads offset 0x14. A zero array pointer or a zero entry stores
        // status 3 and goes to the 0x200 path.
        ctx->SetS32(2, (int)(((ctx->GetU32(2)) << (0x2))));
        if (!(bc_263)) goto block_254;
        ctx->SetU64(22, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        ctx->SetS32(2, (int)(((ctx->GetS32(2)) + (ctx->GetS32(3)))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
        bool bc_269 = ((ctx->GetU64(5)) != (ctx->GetU64(0)));
        ctx->SetS32(2, (int)(0x3));
        if (!(bc_269)) goto block_255;
        bool bc_271 = ((ctx->GetU64(23)) != (ctx->GetU64(0)));
        // Register 17 starts as register 18 and becomes the third argument of sub_00463750 at
        // block_311.
        ctx->SetU64(17, (ulong)(((ctx->GetU64(18)) + (ctx->GetU64(0)))));
        if (!(bc_271)) goto block_297;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (0x4)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x20)))));
        // At position 0, or when the position equals the +0x20 word of the structure at +0x14C's
        // +4, the entry is used with register 17 unchanged.
        if ((ctx->GetU64(23)) != (ctx->GetU64(3))) goto block_285;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x4)))));
        goto block_311;
    // For other positions the entry's +4 and +0xC words are summed. If the sum is below register
    // 18 (unsigned), sub_0047C480 gets the sub_003BFC60 result, 0 and register 18, and register 17
    // shrinks to the sum. For example, 0x100+0x80=0x180 is below 0x200, so register 17 becomes
    // 0x180.
    block_285:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (0x4)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (0xC)))));
        ctx->SetS32(2, (int)(((ctx->GetS32(3)) + (ctx->GetS32(2)))));
        ctx->SetU64(4, (ulong)((((ctx->GetU64(2)) < (ctx->GetU64(18))) ? 1 : 0)));
        bool bc_295 = ((ctx->GetU64(4)) != (ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
        if (!(bc_295)) goto block_297;
        ctx->SetU64(17, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        ctx->SetU64(5, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        ctx->SetU64(31, (ulong)(0x207618));
        ctx->SetU64(6, (ulong)(((ctx->GetU64(18)) + (ctx->GetU64(0)))));
        sub_0047C480(ctx, ram);
    block_297:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x4)))));
    // sub_00463750 gets the sub_003BFC60 result, the array entry (reloaded through object+4 with
    // the scaled index kept in register 22) and register 17. Setting register 3 to 1 then routes
    // to block_327.
    block_311:
        ctx->SetU64(6, (ulong)(((ctx->GetU64(17)) + (ctx->GetU64(0)))));
        ctx->SetU64(4, (ulong)(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
        ctx->SetS32(2, (int)(((ctx->GetS32(22)) + (ctx->GetS32(2)))));
        ctx->SetU64(31, (ulong)(0x207630));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
        sub_00463750(ctx, ram);
        ctx->SetS32(3, (int)(0x1));
        bool bc_319 = (1 != 0);
        if (bc_319) goto block_322;
    block_254:
        ctx->SetS32(2, (int)(0x3));
    // Stores the status in register 2 (1 or 3) at object+0x10 and clears register 3, so block_322
    // takes the 0x200 path.
    block_255:
        ctx->SetU64(3, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x10)), ctx->GetU32(2));
    // A zero register 3 means nothing was placed. sub_0047C480 runs on the sub_003BFC60 result
    // with 0 and 0x200, and register 16 stays 0x200 for the table call.
    block_322:
        bool bc_322 = ((ctx->GetU64(3)) != (ctx->GetU64(0)));
        ctx->SetS32(16, (int)(0x200));
        if (bc_322) goto block_327;
        ctx->SetU64(4, (ulong)(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
        ctx->SetU64(5, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        ctx->SetU64(31, (ulong)(0x20765C));
        ctx->SetS32(6, (int)(0x200));
        sub_0047C480(ctx, ram);
        goto block_338;
    // Position 0, or a position equal to the +0x20 word, uses register 18 as register 16.
    // Otherwise register 16 becomes the sum of the words at +4 and +0xC of the sub_003BFC60
    // result.
    block_327:
        bool bc_327 = ((ctx->GetU64(23)) != (ctx->GetU64(0)));
        ctx->SetS32(3, (int)(0x490000));
        if (!(bc_327)) goto block_354;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x24B8)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x14C)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x4)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + (0x20)))));
        bool bc_337 = ((ctx->GetU64(23)) != (ctx->GetU64(2)));
        ctx->SetU64(16, (ulong)(((ctx->GetU64(18)) + (ctx->GetU64(0)))));
        if (bc_337) goto block_340;
        bool bc_340 = (1 != 0);
        if (bc_340) goto block_338;
    block_340:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + (0x0C)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + (0x4)))));
        bool bc_342 = (1 != 0);
        ctx->SetS32(16, (int)(((ctx->GetS32(3)) + (ctx->GetS32(2)))));
        if (bc_342) goto block_338;
    block_354:
        ctx->SetU64(16, (ulong)(((ctx->GetU64(18)) + (ctx->GetU64(0)))));
    // A zero register 16 skips the table call and the status check and goes to block_202. Register
    // 21 is still 1 here, since every earlier result that reached the loop was 1.
    block_338:
        bool bc_354 = ((ctx->GetU64(16)) != (ctx->GetU64(0)));
        ctx->SetS32(3, (int)(0x490000));
        if (!(bc_354)) goto block_202;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x24B8)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x14C)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x4)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + (0x20)))));
        bool bc_365 = ((ctx->GetU64(2)) != (ctx->GetU64(23)));
        ctx->SetS32(2, (int)(0x4A0000));
        // When the position equals the +0x20 word, the table call is skipped and register 21 keeps
        // its 1, so the walk continues.
        if (!(bc_365)) goto block_368;
        ctx->SetS32(3, (int)(0x490000));
        ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x3F20)))));
        // Table entry 0x50/0x54 receives the 0x490000+0x2654 word, the saved argument, register
        // 16, the position in register 8 and the data pointer in register 9, which is either the
        // sub_003BFC60 result or the word from sp+0x14.
        ctx->SetU64(7, (ulong)(((ctx->GetU64(16)) + (ctx->GetU64(0)))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x2654)))));
        ctx->SetU64(9, (ulong)(((ctx->GetU64(19)) + (ctx->GetU64(0)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10)))));
        ctx->SetU64(8, (ulong)(((ctx->GetU64(23)) + (ctx->GetU64(0)))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + (0x50))))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x54)))));
        uint t1 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(0x2076E8));
        ctx->SetS32(4, (int)(((ctx->GetS32(10)) + (ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetU64(21, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
    // Any result other than 1 ends the walk early at block_174, skipping sub_00253008 for this
    // step.
    block_368:
        ctx->SetS32(2, (int)(0x1));
        bool bc_372 = ((ctx->GetU64(21)) != (ctx->GetU64(2)));
        if (bc_372) goto block_174;
    // sub_00253008 runs only when sp+0x30 was set in this step, pairing with that step's
    // sub_00252F38 call.
    block_202:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x30)))));
        bool bc_375 = ((ctx->GetU64(3)) != (ctx->GetU64(0)));
        ctx->SetS32(2, (int)(0x490000));
        if (!(bc_375)) goto block_379;
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x20)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x24B8)))));
        ctx->SetS32(7, (int)(((ctx->GetS32(29)) + (0x10))));
        ctx->SetU64(31, (ulong)(0x207718));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x24)))));
        sub_00253008(ctx, ram);
    // Advances the cursor. The current record is at the array plus outer index times 24; its +4
    // word is added to the sum at sp+0x0C and to register 23, and its first word is a count for
    // the inner index.
    block_379:
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x4)))));
        ctx->SetS32(3, (int)(0x18));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x0)))));
        // The multiply fills LO and HI as a MIPS mult does; only the low 32 bits are used, as the
        // byte offset.
        long t2 = ((long)(ctx->GetS32(8))) * ((long)(ctx->GetS32(3)));
        ctx->LO = (ulong)((int)(t2));
        ctx->HI = (ulong)((int)(t2 >> 32));
        ctx->SetS32(6, (int)(t2));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0xC)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (0x4)))));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x8)))));
        ctx->SetS32(2, (int)(((ctx->GetS32(6)) + (ctx->GetS32(2)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x4)))));
        ctx->SetS32(4, (int)(((ctx->GetS32(4)) + (ctx->GetS32(3)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0xC)), ctx->GetU32(4));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (0x4)))));
        ctx->SetS32(2, (int)(((ctx->GetS32(2)) + (ctx->GetS32(6)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
        ctx->SetS32(3, (int)(((ctx->GetS32(2)) + (-0x1))));
        // If inner < count-1 (unsigned), the inner index goes up by 1; otherwise it resets and the
        // outer index goes up. With a count of 3, inner runs 0, 1, 2 before outer moves on, so
        // each record is visited count times.
        ctx->SetU64(3, (ulong)((((ctx->GetU64(7)) < (ctx->GetU64(3))) ? 1 : 0)));
        bool bc_423 = ((ctx->GetU64(3)) != (ctx->GetU64(0)));
        ctx->SetS32(23, (int)(((ctx->GetS32(23)) + (ctx->GetS32(18)))));
        if (!(bc_423)) goto block_428;
        ctx->SetS32(2, (int)(((ctx->GetS32(7)) + (0x1))));
        bool bc_426 = (1 != 0);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x8)), ctx->GetU32(2));
        if (bc_426) goto block_432;
    block_428:
        bool bc_428 = ((ctx->GetU64(2)) != (ctx->GetU64(0)));
        ctx->SetS32(2, (int)(((ctx->GetS32(8)) + (0x1))));
        if (!(bc_428)) goto block_432;
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x4)), ctx->GetU32(2));
    // Reads the +4 word of the record at the new outer index into register 18. Nonzero loops back
    // to block_158 with register 3 set to 0x490000, as that block expects; zero ends the walk.
    block_432:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x4)))));
        ctx->SetS32(3, (int)(0x18));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x0)))));
        long t3 = ((long)(ctx->GetS32(2))) * ((long)(ctx->GetS32(3)));
        ctx->LO = (ulong)((int)(t3));
        ctx->HI = (ulong)((int)(t3 >> 32));
        ctx->SetS32(2, (int)(t3));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + (0x4)))));
        ctx->SetS32(2, (int)(((ctx->GetS32(2)) + (ctx->GetS32(3)))));
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x4)))));
        bool bc_456 = ((ctx->GetU64(18)) != (ctx->GetU64(0)));
        ctx->SetS32(3, (int)(0x490000));
        if (bc_456) goto block_158;
    // Calls sub_003BF780 again and passes its result and register 20 to sub_003BFF60. It then
    // loads the sp+0x2C flag, which is 1 on this path.
    block_174:
        ctx->SetU64(31, (ulong)(0x2077A8));
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        ctx->SetU64(31, (ulong)(0x2077B4));
        ctx->SetU64(5, (ulong)(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
        sub_003BFF60(ctx, ram);
        bool bc_459 = (1 != 0);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x2C)))));
        if (bc_459) goto block_180;
    // First table call after the early checks. Register 17 becomes p plus the signed adjustment at
    // table+0x60. Register 16 keeps table+0x60 across sub_00252640 so that the target at +0x64 can
    // be read afterwards. sub_00252640's result is passed in register 7.
    block_176:
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + (0x3F20)))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16)) + (0x60))))));
        ctx->SetS32(16, (int)(((ctx->GetS32(16)) + (0x60))));
        ctx->SetU64(31, (ulong)(0x2077D4));
        ctx->SetS32(17, (int)(((ctx->GetS32(17)) + (ctx->GetS32(2)))));
        sub_00252640(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (0x4)))));
        ctx->SetU64(4, (ulong)(((ctx->GetU64(17)) + (ctx->GetU64(0)))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)) + (0x2654)))));
        ctx->SetU64(7, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        uint t4 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, (ulong)(0x2077EC));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(21, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        // A result of 1 continues at block_76 with register 17 set to 0x490000; anything else goes
        // to block_179.
        bool bc_493 = ((ctx->GetU64(21)) != (ctx->GetU64(19)));
        ctx->SetS32(17, (int)(0x490000));
        if (!(bc_493)) goto block_76;
    block_179:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x2C)))));
    // When the flag is set, table entry 0x28/0x2C is called with the 0x490000+0x2654 word and the
    // saved argument, and its result is not kept.
    block_180:
        bool bc_496 = ((ctx->GetU64(2)) != (ctx->GetU64(0)));
        ctx->SetS32(3, (int)(0x4A0000));
        if (!(bc_496)) goto block_500;
        ctx->SetS32(2, (int)(0x490000));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x3F20)))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x2654)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + (0x28))))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x2C)))));
        uint t5 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(0x207828));
        ctx->SetS32(4, (int)(((ctx->GetS32(7)) + (ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
    // Register 21 holds the latest status. Only 1 goes on to block_181; any other value jumps to
    // the last table call at block_513.
    block_500:
        ctx->SetS32(2, (int)(0x1));
        bool bc_500 = ((ctx->GetU64(21)) != (ctx->GetU64(2)));
        ctx->SetS32(2, (int)(0x4A0000));
        if (bc_500) goto block_513;
        ctx->SetS32(2, (int)(0x490000));
        ctx->SetS32(16, (int)(0x1));
        bool bc_503 = (1 != 0);
        ctx->SetS32(17, (int)(0x490000));
        if (bc_503) goto block_181;
    block_183:
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + (0x24B8)))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        ctx->SetS32(7, (int)(0x1));
        ctx->SetU64(31, (ulong)(0x20785C));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x2654)))));
        sub_00209168(ctx, ram);
        bool bc_511 = (1 != 0);
        ctx->SetU64(21, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        if (bc_511) goto block_299;
    // Table entry 0x48/0x4C gets 0x2000 in register 7 and the word at object+0 in register 8. A
    // result of 1 leads to block_183, which calls sub_00209168 with 1 as its fourth argument and
    // takes its result as the new status.
    block_181:
        ctx->SetS32(3, (int)(0x4A0000));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x2654)))));
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x3F20)))));
        ctx->SetS32(7, (int)((ushort)(0x2000)));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9)))));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30)))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + (0x48))))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (0x4C)))));
        uint t6 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(0x207890));
        ctx->SetS32(4, (int)(((ctx->GetS32(9)) + (ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        ctx->SetU64(21, (ulong)(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
        bool bc_539 = ((ctx->GetU64(21)) != (ctx->GetU64(16)));
        ctx->SetS32(3, (int)(0x490000));
        if (!(bc_539)) goto block_183;
    block_299:
        ctx->SetS32(2, (int)(0x4A0000));
    // Table entry 0x78/0x7C is called on every path that gets past the early exit, with the saved
    // argument as its second argument.
    block_513:
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + (0x28)))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x3F20)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + (0x78))))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (0x7C)))));
        uint t7 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, (ulong)(0x2078BC));
        ctx->SetS32(4, (int)(((ctx->GetS32(6)) + (ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        ctx->SetS32(2, (int)(0x1));
        // A final status other than 1 stores 4 at object+0x10. Either way, the status in register
        // 21 is returned in register 2.
        bool bc_544 = ((ctx->GetU64(21)) != (ctx->GetU64(2)));
        ctx->SetS32(2, (int)(0x4));
        if (bc_544) Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(30)) + (0x10)), ctx->GetU32(2));
        ctx->SetU64(2, (ulong)(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
    // Restores registers 16-23 and 30 from the frame. Every path except the early exit reaches
    // here with the status already in register 2.
    block_265:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xD0))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xC0))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xB0))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0xA0))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x90))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x80))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x70))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x60))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (0x50))));
        // The return address is reloaded as 64 bits to match its Write64 at sp+0x40. The frame is
        // then released and the address is handed to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + (0x40)))));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (0xE0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
