/*
 * Three routines that work on guest memory through a CpuContext. Each saves the registers it uses
 * in a frame on r29, does its work, then restores them and passes r31 to
 * RuntimeDispatcher.OnReturn. sub_0026BE28 takes an object in r4 and steps a float in the block at
 * object+36 down by F12. When that float reaches zero it updates the block's flag bits, then uses
 * those flags to either write a computed float or call further routines. sub_0026C090 and
 * sub_0026C178 pick a pointer out of a global structure and make an indirect call through it. They
 * then fill small stack blocks with zero or a constant and pass their addresses to a second
 * indirect call found through r5.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Vu0;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the object address in r4 and a float step in F12. It uses a 64-byte frame holding
    /// r31 at sp+0 and r18, r17 and r16 at sp+16, sp+32 and sp+48.
    /// </summary>
    public static void sub_0026BE28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x26BE28, ctx, ram)) return; // sub_0026BE28
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // r18 keeps the object pointer for the whole routine, because r4 is reused for the flag
        // word and for call arguments.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(18) + 36);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r4 gets the flag word at object+48 (block+12). Flag 16 decides whether the float at
        // block+8 is stepped.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->SetU64(2, ctx->GetU64(4) & 16);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetFpuBits(1, ctx->GetU32(0));
        // F1 is zero here. A value already at zero is not stepped and goes to the flag-clearing
        // path instead.
        ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[1]);
        if (!(ctx->Cop1Condition))
        {
        // Subtracts the F12 argument; for example 0.5 minus 0.2 leaves 0.3, which _L0 then
        // compares with zero.
        ctx->F[0] = Sub(ctx->F[0], ctx->F[12]);
        goto _L0;
        }
        }
        // Builds the mask 0xFFFFFFF1 from -65536 and 65521, so the AND clears flags 2, 4 and 8 and
        // keeps the rest; flags 0x1E become 0x10.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65521);
        const int __tmp_483 = 1;
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
        if (__tmp_483 != 0) goto _L1;
    _L0:
        ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[1]);
        // The stepped value is stored before the branch, so it is kept either way. Only values
        // still above zero skip the flag update.
        bool __tmp_479 = !(ctx->Cop1Condition);
        Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
        if (__tmp_479) goto _L2;
        ctx->SetU64(2, ctx->GetU64(4) & 1);
        bool __tmp_480 = ctx->GetU64(2) == ctx->GetU64(0);
        // Overwrites the store with zero, so a step past zero such as 0.1 minus 0.3 is clamped to
        // 0 instead of being left at -0.2.
        Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
        if (!__tmp_480)
        {
        // With flag 1 set, mask 0xFFFFFFFE clears it and flag 4 is set; flags 0x11 become 0x14.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65534);
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
        const int __tmp_486 = 1;
        ctx->SetU64(2, ctx->GetU64(2) | 4);
        if (__tmp_486 != 0) goto _L1;
        }
        // Otherwise flag 2 is moved to flag 8 the same way (0x12 becomes 0x18). With neither flag
        // set, the flag word is not written and r2 is rebuilt for _L3.
        ctx->SetU64(2, ctx->GetU64(4) & 2);
        bool __tmp_481 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(18) + 36);
        if (__tmp_481) goto _L3;
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65533);
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(2) | 8);
    // _L1 is the one store of the updated flag word. _L2 rebuilds the block pointer that the flag
    // paths overwrote in r2.
    _L1:
        Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(2));
    _L2:
        ctx->SetS32(2, ctx->GetS32(18) + 36);
    _L3:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->SetU64(4, ctx->GetU64(3) & 1);
        bool __tmp_482 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // Dispatch on the flags: flag 1 goes to the formula below, flag 2 to the product at _L4,
        // flag 8 to the call at _L7, and anything else to the threshold checks.
        if (!__tmp_482)
        {
        ctx->SetS32(2, ctx->GetS32(3) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        bool __tmp_489 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(3) >> 3);
        if (__tmp_489) goto _L7;
        bool __tmp_490 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) & 2);
        if (__tmp_490) goto _L4;
        }
        // F0 = (float at object+36 minus float at block+8) times float at block+4; for example (3
        // − 1) × 0.5 gives 1.
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(18) + 36));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
        const int __tmp_488 = 1;
        ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
        if (__tmp_488 != 0) goto _L5;
    _L4:
        bool __tmp_492 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) & 4);
        if (!__tmp_492)
        {
        // With flag 2, F0 is the product of the floats at block+4 and block+8.
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 8));
        const int __tmp_484 = 1;
        ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
        if (__tmp_484 != 0) goto _L5;
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 32));
        goto _L6;
        }
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
    // The result is stored at offset 48 of the structure whose address is held at object+32.
    _L5:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 32));
    _L6:
        const int __tmp_493 = 1;
        Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetFpuBits(0));
        if (__tmp_493 != 0) goto _L10;
    _L7:
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        else
        {
        // Calls sub_0026EDC8 with the pointer at object+8 and with zero in F12 and r5. It then
        // restores r16 itself, which is why it jumps past _L10.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetU64(31, 2539368);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0026EDC8(ctx, ram);
        const int __tmp_496 = 1;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (__tmp_496 != 0) goto _L11;
        }
        // F0 is the float at offset 80 of the structure pointed to by object+8, compared with a
        // constant bit pattern loaded through r1.
        ctx->SetS32(1, 1069547520);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 80));
        ctx->Cop1Condition = CompareLe(ctx->F[1], ctx->F[0]);
        bool __tmp_498 = !(ctx->Cop1Condition);
        ctx->SetS32(2, 4849664);
        // If the constant is not above that value, three calls run in order. The result of
        // sub_004111C0 stays in r16 and goes to sub_004631D0, then to sub_00462B48 together with
        // that call's result, 0 and 65535. A nonzero result goes to _L8.
        if (!__tmp_498)
        {
        ctx->SetU64(31, 2539412);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1664));
        sub_004111C0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2539428);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_004631D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2539448);
        ctx->SetU64(7, ctx->GetU64(0) | 65535);
        sub_00462B48(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto _L8;
        }
        // Reloads the pointer because r2 was overwritten. If the second constant is above the
        // value at +80, _L9 runs; otherwise _L8 runs.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetS32(1, 1114636288);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 80));
        ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[1]);
        if (!(ctx->Cop1Condition)) goto _L9;
    // Writes one constant to block+8, object+36 and block+4. Mask 0xFFFFFFF2 then clears flags 1,
    // 4 and 8 and sets flag 2, so flags 0x1D become 0x12.
    _L8:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 65522);
        Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(2) | 2);
        const int __tmp_507 = 1;
        Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        if (__tmp_507 != 0) goto _L10;
    _L9:
        ctx->SetS32(1, 1045168128);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 2539556);
        ctx->F[12] = Mul(ctx->F[1], ctx->F[12]);
        sub_003582F0(ctx, ram);
        // Results 0 and 2 send the word at object+52 to sub_0019CD40. A result of 1, or any other
        // value, falls through and sends the word at object+56 instead.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
        bool __tmp_514 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (__tmp_514 || ctx->GetU64(3) == ctx->GetU64(2))
        {
        ctx->SetU64(31, 2539596);
        // r4 is read again after the first call because argument registers need not survive a
        // call.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 32));
        sub_0019CD78(ctx, ram);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 52));
        ctx->SetU64(31, 2539608);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 32));
        sub_0019CD40(ctx, ram);
        const int __tmp_517 = 1;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (__tmp_517 != 0) goto _L11;
        }
        }
        ctx->SetU64(31, 2539624);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 32));
        sub_0019CD78(ctx, ram);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 56));
        ctx->SetU64(31, 2539636);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 32));
        sub_0019CD40(ctx, ram);
    // _L10 restores r16 on paths that have not done so already. _L11 restores the rest and
    // releases the 64-byte frame.
    _L10:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
    _L11:
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Takes a pointer in r4, kept in r17, and one in r5, kept in r16. Uses a 128-byte frame whose
    /// lowest 80 bytes hold argument blocks.
    /// </summary>
    public static void sub_0026C090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x26C090, ctx, ram)) return; // sub_0026C090
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 5308416);
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Reads a pointer from the global at 5308416+20192. r7 gets that structure's field +20 if
        // it is nonzero; otherwise field +20 of the structure at +24; or zero if +24 is also zero.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 20192));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
        bool __tmp_318 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__tmp_318)
        {
        const int __tmp_320 = 1;
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (__tmp_320 != 0) goto _L0;
        }
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24));
        bool __tmp_319 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__tmp_319)
        {
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
        }
    _L0:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 76));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint __tmp_323 = ctx->GetU32(2);
        ctx->SetU64(31, 2539756);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__tmp_323, ctx, ram);
        // r10 is the structure at r16+96. Its halfword at +408 offsets r16 into r4, and its word
        // at +412 is the next call target.
        ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(29) + 32);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(10) + 408));
        ctx->SetS32(3, ctx->GetS32(29) + 64);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // Stack blocks are filled with zero from F12 or the bit pattern in F0, and passed as
        // r5=sp, r6=sp+16, r7=sp+32, r8=sp+48, r9=sp+64. Their contents are sp+0/4: 0,0; sp+16/20:
        // F0,F0; sp+32/36: 0,F0; sp+48/52: F0,0; sp+64/68/72: 0; sp+76: F0.
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(12));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(12));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(0));
        ctx->SetS32(8, ctx->GetS32(29) + 48);
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(12));
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(12));
        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(12));
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(12));
        Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(12));
        Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(10) + 412));
        uint __tmp_327 = ctx->GetU32(2);
        ctx->SetU64(31, 2539864);
        ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(__tmp_327, ctx, ram);
        // After that call, the word at r17+28 and r16 are passed to sub_0019A6A0.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 28));
        ctx->SetU64(31, 2539876);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0019A6A0(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Does the same lookup and first indirect call as sub_0026C090, with r5 kept in r16, but uses
    /// a 96-byte frame and makes no sub_0019A6A0 call.
    /// </summary>
    public static void sub_0026C178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x26C178, ctx, ram)) return; // sub_0026C178
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 20192));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
        bool __tmp_332 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__tmp_332)
        {
        const int __tmp_334 = 1;
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (__tmp_334 != 0) goto _L0;
        }
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24));
        bool __tmp_333 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__tmp_333)
        {
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
        }
    _L0:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 76));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint __tmp_337 = ctx->GetU32(2);
        ctx->SetU64(31, 2539980);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__tmp_337, ctx, ram);
        // Fills four blocks as sub_0026C090 does (sp+0: 0,0; sp+16: F0,F0; sp+32: 0,F0; sp+48:
        // F0,0), storing zeros from r0. r9 is the fixed address 5308416+21056 instead of a fifth
        // stack block.
        ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(2, ctx->GetS32(29) + 16);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(29) + 32);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(10) + 408));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        ctx->SetS32(9, 5308416);
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        ctx->SetS32(9, ctx->GetS32(9) + 21056);
        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
        ctx->SetS32(8, ctx->GetS32(29) + 48);
        Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(10) + 412));
        uint __tmp_341 = ctx->GetU32(2);
        ctx->SetU64(31, 2540076);
        // F12 is read back from sp+52, which was just written as zero, so the callee gets zero in
        // F12 as in sub_0026C090.
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 52));
        RuntimeDispatcher.CallIndirect(__tmp_341, ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
