/*
 * Three routines that run against a CPU state held in a CpuContext and a flat RAM buffer, reading
 * and writing numbered registers and going through Ps2Memory for memory. Each one starts with a
 * RuntimeDispatcher.CheckEntry test and builds a frame by lowering register 29 and saving
 * registers 16, 17 and 31. On exit it restores them and passes register 31 to
 * RuntimeDispatcher.OnReturn. Arguments arrive in registers 4 to 6, results leave in register 2,
 * and register 31 is loaded with a return value before each direct call. sub_0016D2C8 and
 * sub_0016D3C0 share one protocol: they fill a stack block, call through the word at offset 12 of
 * the object at offset 468 of their first argument, then pass the block's word at its offset 24,
 * if nonzero, to sub_003C0540.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes an object in register 4 and a word in register 5, builds a callback block with type 6,
    /// and switches the block's offset-8 word from one constant to another before returning;
    /// register 2 ends holding the second constant.
    /// </summary>
    public static unsafe void sub_0016D2C8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the method returns before touching register 29, so no frame
        // is built or torn down.
        if (RuntimeDispatcher.CheckEntry(1495752u, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        // 112-byte frame: registers 16 and 17 sit in 16-byte slots at 96 and 80 and the return
        // value at 64, and the callback block starts at the stack pointer itself.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 3896));
        ctx->SetS32(3, ctx->GetS32(29) + 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 16 keeps the first argument across the calls; adding register 0 is a plain
        // copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // Registers 4 and 17 both point to sp+24, a three-word area zeroed by the next stores and
        // then handed to sub_00175478 together with the object's offset 452.
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        // The second argument is stored in the block at offset 20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(5));
        ctx->SetU64(31, 1495820ul);
        ctx->SetS32(5, (int)(ctx->GetS32(16) + 452));
        sub_00175478(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
        // Flag rule: sp+16 becomes 1 when bit 0 or bit 4 of the word at offset 436 is set, and
        // otherwise keeps the zero stored just before the branch. Example: 0x12 has bit 4 set, so
        // the flag is 1; 0x02 has neither bit, so it stays 0.
        ctx->SetS32(4, 1);
        ctx->SetU64(2, ctx->GetU64(3) & 1ul);
        bool cond_33 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        if (!cond_33) {
        // Reached only when bit 0 is clear. The arithmetic shift does no harm because only bit 0
        // of the shifted value is kept.
        ctx->SetS32(2, ctx->GetS32(3) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool cond_38 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 gets 6 on both paths because block_2 needs it either way.
        ctx->SetS32(2, 6);
        if (cond_38) goto block_2;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
        ctx->SetS32(2, 6);
    block_2:;
        ctx->SetS32(5, (int)(ctx->GetS32(16) + 468));
        // The block's first word is the type 6, and its second is copied from offset 8 of the
        // object at offset 468.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        // The word at offset 12 of that object is the call target, and the block's address goes in
        // register 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        UInt32 r_56u = ctx->GetU32(3);
        ctx->SetU64(31, 1495892ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(r_56u, ctx, ram);
        // After the callback, the block's words at offsets 24 and 28 are read back as a start and
        // an end.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetU64(2, (UInt64)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        bool cond_72 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        // Register 3 steps in 8-byte strides from the start while it is still below the end,
        // compared unsigned. For start 0x40 and end 0x58 it passes 0x48 and 0x50 and stops at
        // 0x58. Memory is not changed.
        if (!cond_72) {
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
        while (true) {
        ctx->SetU64(2, (UInt64)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
        }
        }
        // A zero word at sp+24 skips the call to sub_003C0540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool cond_85 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (!cond_85) {
        ctx->SetU64(31, 1495964ul);
        sub_003C0540(ctx, ram);
        ctx->SetS32(2, 4915200);
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // The block's offset-8 word is switched from base plus 3896 to base plus 5872 before the
        // frame goes away.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 5872));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2 when the word at offset 512 is zero, or when that record's first
    /// word is neither 400 nor 401. Otherwise it flips the word between 400 and 401, runs a fixed
    /// chain of calls, fires the offset-468 callback with type 10, and returns 1.
    /// </summary>
    public static unsafe void sub_0016D3C0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1496000u, ctx, ram)) return;
        // 144-byte frame: registers 16 and 17 at 128 and 112 and the return value at 96. Stack
        // bytes 0 to 23 hold a record copy, and bytes 32 to 67 hold the callback block.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
        bool cond_112 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 512));
        if (!cond_112) {
        // delaySlot_114 is always 1, so this path always jumps to the exit with register 2 zeroed.
        int delaySlot_114 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (delaySlot_114 != 0) goto block_1;
        }
        // Each Left/Right pair assembles one 8-byte value at a possibly unaligned address, so
        // these six calls copy object bytes 512 to 535 into sp+0 to sp+23.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 519u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 512u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 527u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 520u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 535u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 528u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
        // sub_0047C480 gets the field address, 0 and 24, which covers the same 24 bytes. Every
        // later read of the record comes from the stack copy, so the copy has to come first.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1496100ul);
        ctx->SetS32(6, 24);
        sub_0047C480(ctx, ram);
        // Register 17 holds 400 so the 401 branch can write it back.
        ctx->SetS32(17, 400);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        bool cond_148 = ctx->GetU64(3) == ctx->GetU64(17);
        ctx->SetS32(2, 401);
        // The copied word picks the branch: 401 enters this block, 400 skips past it, and any
        // other value returns 0.
        if (!cond_148) {
        bool cond_150 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond_150) goto block_1;
        // The constant is built in two parts, the low bits ORed into the upper value, and becomes
        // sub_002E90C0's argument.
        ctx->SetS32(4, 1978793984);
        ctx->SetU64(31, 1496136ul);
        ctx->SetU64(4, ctx->GetU64(4) | 56718ul);
        sub_002E90C0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        // The 401 case writes 400 back and puts the saved record word at offset 20 into object
        // offset 532, which is 512 plus 20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(17));
        ctx->SetU64(31, 1496160ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 532u, ctx->GetU32(3));
        sub_001E49D8(ctx, ram);
        ctx->SetU64(31, 1496168ul);
        sub_0034B3F8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        int delaySlot_190 = 1;
        // Register 4 becomes sub_0034B3F8's result plus the saved word; in the 400 case it is the
        // result minus that word. Example: result 100 and word 30 give 130 here and 70 in the
        // other branch. delaySlot_190 is always 1.
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        if (delaySlot_190 != 0) goto block_7;
        }
        // Case 400 runs the same sequence with a different constant and writes 401 back.
        ctx->SetS32(4, -2013659136);
        ctx->SetU64(31, 1496192ul);
        ctx->SetU64(4, ctx->GetU64(4) | 3858ul);
        sub_002E90C0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        ctx->SetS32(3, 401);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(3));
        ctx->SetU64(31, 1496220ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 532u, ctx->GetU32(5));
        sub_001E49D8(ctx, ram);
        ctx->SetU64(31, 1496228ul);
        sub_0034B3F8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(4));
    block_7:;
        ctx->SetU64(31, 1496244ul);
        // Both branches meet here with register 4 as sub_0034B430's argument.
        sub_0034B430(ctx, ram);
        ctx->SetS32(4, 716111872);
        ctx->SetU64(31, 1496256ul);
        ctx->SetU64(4, ctx->GetU64(4) | 62296ul);
        sub_002E90C0(ctx, ram);
        ctx->SetS32(3, 4915200);
        // Callback block at sp+32: type 10 at +0, the offset-8 word of the object at offset 468 at
        // +4, base plus 3896 at +8, and zero words at +24, +28 and +32.
        ctx->SetS32(2, 10);
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 3896));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
        ctx->SetS32(5, (int)(ctx->GetS32(16) + 468));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        UInt32 r_264u = ctx->GetU32(3);
        ctx->SetU64(31, 1496312ul);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        RuntimeDispatcher.CallIndirect(r_264u, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetU64(2, (UInt64)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool cond_303 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 56);
        // Unlike the loop in sub_0016D2C8, register 3 advances once more after the failing test.
        // With start 0x40 and end 0x50 it ends at 0x58, not 0x50. Memory is not changed.
        if (!cond_303) {
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
        while (true) {
        ctx->SetU64(2, (UInt64)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool loopCond_314 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
        if (!loopCond_314) break;
        }
        }
        // Register 4 was pointed at sp+56 before the loop, so this reads the block's offset-24
        // word.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool cond_320 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, 4915200);
        if (!cond_320) {
        ctx->SetU64(31, 1496380ul);
        sub_003C0540(ctx, ram);
        ctx->SetS32(3, 4915200);
        }
        // On the success path register 2 is 1 and the block's +8 word is switched to base plus
        // 5872, as in sub_0016D2C8.
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 5872));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
    block_1:;
        // Both the early zero returns and the success path restore through here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0016D560(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1496416u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // If the object pointer at offset 4 is zero, it is obtained by passing sub_00346710's
        // result to sub_00346758 and storing what comes back. If that is still zero, the method
        // returns with register 2 zero and does nothing else.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        bool cond_420 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 17 holds the second argument, and each test below checks whether it is zero.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond_420) {
        ctx->SetU64(31, 1496456ul);
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 1496464ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        bool cond_435 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        if (cond_435) goto block_2;
        }
        // Each zero-argument block copies an object field into the global area at 4784128; a
        // nonzero argument skips every copy. Here offset 1780 goes to global offset 8352.
        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(4, 4784128);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1780u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8352u, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        ctx->SetU64(31, 1496508ul);
        // sub_003457E8 receives the object and 3 whichever branch ran.
        ctx->SetS32(5, 3);
        sub_003457E8(ctx, ram);
        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        // Saves the float bits at offset 36 of the object's first pointer to global offset 8348
        // before a constant is stored into that same slot.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8348u, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        // Register 1 carries each constant into FPU register 0 as raw bits, which are stored
        // unchanged.
        ctx->SetS32(1, 1109393408);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        bool cond_599 = !(ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, ctx->GetFpuBits(0));
        if (!cond_599) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(3, 4784128);
        // Offset 1808 is saved to global offset 8344 before a constant overwrites it.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1808u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8344u, ctx->GetFpuBits(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(1, 1119092736);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        bool cond_622 = !(ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1808u, ctx->GetFpuBits(0));
        if (!cond_622) {
        // Saves offsets 1800 and 1804 to global offsets 8356 and 8360 around sub_00308B58, which
        // gets the object and a constant in FPU register 12. It then copies 12 bytes from offset
        // 1644, an unaligned doubleword plus the word at 1652, to 21432 bytes below 5308416.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(1, 1103626240);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1800u));
        ctx->SetU64(31, 1496624ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8356u, ctx->GetFpuBits(0));
        sub_00308B58(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, 5308416);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1804u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8360u, ctx->GetFpuBits(0));
        ctx->SetS32(7, (int)(ctx->GetS32(3) + -21432));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 1651u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 1644u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1652u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7) + 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(5));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(31, 1496684ul);
        // From here register 17 holds the global base instead of the flag, which is not read
        // again. The reads after later calls rely on the callees leaving it unchanged.
        ctx->SetS32(17, 4784128);
        sub_00345838(ctx, ram);
        // sub_00152390 receives the address of offset 8 as both of its first two arguments, plus
        // 1.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 8));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 1496700ul);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00152390(ctx, ram);
        ctx->SetS32(4, 1);
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 4784128);
        // Global words 8336 and 8332 are both set to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8336u, ctx->GetU32(4));
        ctx->SetU64(31, 1496724ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8332u, ctx->GetU32(4));
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 4915200);
        // sub_002800F0's result becomes the first argument of sub_00280418, along with the
        // object's offset 108 and base plus 2464.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(ctx->GetS32(16) + 108));
        ctx->SetU64(31, 1496744ul);
        ctx->SetS32(6, (int)(ctx->GetS32(6) + 2464));
        sub_00280418(ctx, ram);
        ctx->SetS32(4, 5963776);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 1496760ul);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -30304));
        sub_004641E0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8152u));
        // A nonzero word at global offset 8152 goes to sub_0017B980 with 3.
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(4, 24);
        } else {
        ctx->SetU64(31, 1496780ul);
        ctx->SetS32(5, 3);
        sub_0017B980(ctx, ram);
        ctx->SetS32(4, 24);
        }
        ctx->SetU64(31, 1496792ul);
        // The slot is cleared and then refilled with sub_0016D810's result, computed from what
        // sub_003C03B0 returns for 24. That value is also left in register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8152u, ctx->GetU32(0));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1496800ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0016D810(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8152u, ctx->GetU32(2));
    block_2:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
