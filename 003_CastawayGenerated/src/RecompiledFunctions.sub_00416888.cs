/*
 * Builds an object and returns a pointer to it in register 2, taking its inputs from argument
 * registers 4–7 as the MIPS convention does. It first loops: sub_00416D70 is called with the first
 * argument and a 4096-multiple bound, and while that returns zero, sub_00412C30 and then an
 * indirect call through a record reached from the global word at 5832704 + 28656 decide whether to
 * try again or give up. A non-zero result leads to the main path. There the object from
 * sub_00435CC0 is filled through sub_004166C8 or sub_00435DA8, the zero fields of the 64-byte
 * block at its offset 20 get defaults, and sub_00432358 is called. Giving up leads to a shorter
 * path that builds the same kind of object with fixed values only. Every path past the entry check
 * ends at the shared epilogue, which restores registers 16–23 and 31 and pops the 224-byte frame.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00416888(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns before touching the
        // stack or any register, so nothing below runs for that call.
        if (RuntimeDispatcher.CheckEntry(0x00416888u, ctx, ram)) return;
        // Reserves a 224-byte frame below register 29, the stack pointer. Offsets 0 and 64 are
        // handed to callees as 64-byte buffers, 80 holds register 31 and 96–223 hold the eight
        // saved 128-bit registers.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        ctx->SetS32(3, -4096);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        // Arguments move into registers 16–23 because those are saved here and restored at the
        // end, so they survive every call below: 21 takes argument register 6, 17 takes 4, 18
        // takes 7 and 22 takes 5.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(21) + 4031);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        // Register 20 points at the frame buffer at offset 64, which every loop pass passes to
        // sub_00416D70.
        ctx->SetS32(20, ctx->GetS32(29) + 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        // With the -4096 mask this rounds register 21 plus 4031 down to a multiple of 4096: 100
        // gives 4131, masked to 4096, while 64 gives 4095, masked to 0.
        ctx->SetU64(23, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(16, 5832704);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The loop is left by a jump when sub_00416D70 returns non-zero, by a jump when
        // sub_00412C30 returns zero, and by break when the indirect call returns zero.
        while (true)
        {
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            // Register 31 is set to a return address before each call, as a MIPS jump-and-link
            // would do.
            ctx->SetU64(31, 0x004168e4ul);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00416D70(ctx, ram);
            // The result is kept in register 19 because later paths store it at block offset 8 and
            // pass it to sub_00432358 and sub_00416F08.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            bool bc01 = !(ctx->GetU64(19) == ctx->GetU64(0));
            // This load comes before the branch so that register 4 already holds the global word
            // when control jumps to L_0041ef08, which passes it to sub_00412C50.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28656u));
            if (bc01) goto L_0041ef08;
            ctx->SetU64(31, 0x004168f8ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28656u));
            sub_00412C30(ctx, ram);
            bool bc04 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28656u));
            if (bc04) goto L_0041efc4;
            // The word at global + 3380 points to a record. Its signed halfword at 104 is added to
            // the global pointer to form the first argument, and its word at 108 is the function
            // called. Example: global 0x100000 with halfword 8 gives 0x100008.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 3380u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
            uint t07 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00416914ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t07, ctx, ram);
            // A zero return ends the retry loop. A non-zero return reloads the first argument and
            // asks sub_00416D70 again.
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // The flag is the constant 1, so this jump is always taken: leaving the loop joins the
        // same fallback as a zero result from sub_00412C30, with register 4 holding the global
        // word.
        int bc05 = 1;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28656u));
        if (bc05 != 0) goto L_0041efb0;
        L_0041ef08:;
        // sub_00412C50 gets the global word, 28 and 8. Its result goes to sub_00435CC0, whose
        // result becomes the object in register 16, and the fourth argument is stored at the
        // object's offset 8.
        ctx->SetS32(5, 28);
        ctx->SetU64(31, 0x00416930ul);
        ctx->SetS32(6, 8);
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, 0x00416938ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00435CC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
        // The word at first argument + 72 decides whether sub_004166C8 runs. It runs only if that
        // pointer is non-null, its first word is zero and its halfword at 14 is non-zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 14u));
                // The unsigned compare with zero sets register 2 to 1 exactly when the halfword is
                // non-zero.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            }
            bool bc01_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!bc01_2)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00416974ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_004166C8 gets the first argument, the fourth argument and the frame buffer
                // at offset 0. A non-zero result takes the copy path at L_0041f040, and a zero
                // result falls back to sub_00435DA8.
                sub_004166C8(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_0041f040;
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0041698cul);
        ctx->SetS32(6, -1);
        // sub_00435DA8 gets the new object, the second argument and -1. Its result goes to
        // register 3, which picks the branch at L_0041f104.
        sub_00435DA8(ctx, ram);
        int bc12 = 1;
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Always taken, so the copy below is skipped on this route.
        if (bc12 != 0) goto L_0041f104;
        L_0041f040:;
        ctx->SetU64(31, 0x0041699cul);
        ctx->SetS32(4, 64);
        // sub_00435C80(64) yields the block stored at object offset 20. Register 3 is set to 1 so
        // that the test at L_0041f104 takes the branch to L_0041f118.
        sub_00435C80(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        ctx->SetS32(3, 1);
        // Each left/right load pair at +7 and +0 reads one 8-byte word whatever its alignment.
        // Four load pairs fill registers 4–7 and four store pairs write them out, done twice,
        // which copies frame bytes 0–63, filled by sub_004166C8, into the block.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 40u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 63u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 32u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 56u);
        L_0041f104:;
        bool bc48 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(21, ctx->GetS32(21) + -64);
        // A non-zero register 3 (the copy path, or a non-zero result from sub_00435DA8) goes on to
        // fill defaults; zero continues below.
        if (bc48) goto L_0041f118;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00416a38ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_00416F08 gets the first argument and the sub_00416D70 result. The block is then
        // given fixed values: word 20480 at 8, and halfwords 15 at 26, 8128 at 28, 16383 at 20 and
        // 22, and 4096 at 24.
        sub_00416F08(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(2, 20480);
        ctx->SetS32(6, 15);
        ctx->SetS32(7, 8128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
        ctx->SetS32(4, 16383);
        ctx->SetS32(8, 4096);
        ctx->SetS32(5, 5242880);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(5, ctx->GetS32(5) + 8680);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 26u, (ushort)ctx->GetU32(6));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 28u, (ushort)ctx->GetU32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 20u, (ushort)ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 22u, (ushort)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 24u, (ushort)ctx->GetU32(8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetU64(31, 0x00416a90ul);
        ctx->SetS32(4, ctx->GetS32(4) + 32);
        // sub_0047C954 gets the address 32 bytes into the block.
        sub_0047C954(ctx, ram);
        // Same dispatch pattern as in the loop: the record at second argument + 40 supplies a
        // signed halfword at 40, added to the second argument, and a function at 44, which is
        // called with the lowered register 21 and 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40u));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        uint t16 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00416aacul);
        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t16, ctx, ram);
        int bc25 = 1;
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Always taken, so this route returns the object in register 16.
        if (bc25 != 0) goto L_0041f4d0;
        L_0041f118:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        // The sub_00416D70 result is stored at block offset 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(19));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26u));
        // Halfwords 26 and 28 become 15 and 8128 only when both are zero; if either is non-zero,
        // both are left as they are.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        else
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 28u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }
            else
            {
                ctx->SetS32(2, 15);
                ctx->SetS32(4, 8128);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 26u, (ushort)ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 28u, (ushort)ctx->GetU32(4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }
        }
        // Reading the word at offset 20 tests halfwords 20 and 22 together; only when both are
        // zero do both become 16383.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        else
        {
            ctx->SetS32(3, 16383);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 20u, (ushort)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 22u, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        // A zero halfword at 24 is derived from the word at offset 16: that word shifted left by
        // 12 and divided by 48000, or 4096 when the word is zero. Example: 24000 << 12 = 98304000,
        // and dividing by 48000 gives 2048.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 24u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            bool bc76 = ctx->GetU64(2) == ctx->GetU64(0);
            // The shift is done in 32 bits, so words from 524288 up wrap (524288 << 12 is
            // int.MinValue) and give a negative quotient.
            ctx->SetS32(2, ctx->GetS32(2) << 12);
            if (!bc76)
            {
                ctx->SetU64(3, ctx->GetU64(0) | 48000ul);
                {
                    int num = ctx->GetS32(2);
                    int denom = ctx->GetS32(3);
                    // The divisor is the constant 48000, so the zero-divisor and overflow arms and
                    // the Break call never run here. The quotient lands in LO and the remainder in
                    // HI.
                    if (denom == 0)
                    {
                        ctx->LO = (ulong)(num < 0 ? 1L : -1L);
                        ctx->HI = (ulong)num;
                    }
                    else if (num == int.MinValue && denom == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000UL;
                        ctx->HI = 0;
                    }
                    else
                    {
                        ctx->LO = (ulong)(num / denom);
                        ctx->HI = (ulong)(num % denom);
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7);
                    }
                }
                ctx->SetU64(2, ctx->LO);
                int bc78 = 1;
                // Only the low 16 bits of the quotient are stored.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 24u, (ushort)ctx->GetU32(2));
                if (bc78 != 0) goto L_0041f45c;
            }
            ctx->SetS32(2, 4096);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 24u, (ushort)ctx->GetU32(2));
            L_0041f45c:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        // Register 6 becomes the unsigned minimum of register 23 and the lowered register 21. If
        // register 21 entered as 10000, register 23 is 12288 and register 21 is now 9936, so 9936
        // is passed.
        ctx->SetU64(3, (ulong)(ctx->GetU64(23) < ctx->GetU64(21) ? 1 : 0));
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 48u));
        if (ctx->GetU64(3) == 0) ctx->SetU64(6, ctx->GetU64(21));
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00416b74ul);
        // The byte at block offset 48 is read sign-extended, but the unsigned compare turns any
        // non-zero byte into 1 and zero into 0.
        ctx->SetU64(8, (ulong)(0 < ctx->GetU64(8) ? 1 : 0));
        // sub_00432358 gets the first and second arguments, the bound, the sub_00416D70 result and
        // that flag. A result greater than zero returns the object at once.
        sub_00432358(ctx, ram);
        bool bc97 = ctx->GetS64(2) > 0;
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (bc97) goto L_0041f4d0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00416b8cul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // Otherwise sub_00416F08 gets the first argument and the value at block offset 8, and that
        // offset is then set to 20480 before the object is returned.
        sub_00416F08(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(2, 20480);
        int bc108 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
        if (bc108 != 0) goto L_0041f2b8;
        L_0041efc4:;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28656u));
        L_0041efb0:;
        ctx->SetS32(6, 8);
        ctx->SetU64(31, 0x00416bacul);
        ctx->SetS32(5, 28);
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, 0x00416bb4ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00435CC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 64);
        ctx->SetU64(31, 0x00416bc4ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
        sub_00435C80(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        ctx->SetS32(3, 20480);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(3));
        ctx->SetS32(6, 15);
        ctx->SetS32(7, 8128);
        ctx->SetS32(4, 16383);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(8, 4096);
        ctx->SetS32(5, 5242880);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 26u, (ushort)ctx->GetU32(6));
        ctx->SetS32(5, ctx->GetS32(5) + 8696);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 28u, (ushort)ctx->GetU32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 20u, (ushort)ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 22u, (ushort)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 24u, (ushort)ctx->GetU32(8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetU64(31, 0x00416c1cul);
        ctx->SetS32(4, ctx->GetS32(4) + 32);
        sub_0047C954(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40u));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        uint t16_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00416c38ul);
        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t16_1, ctx, ram);
        L_0041f2b8:;
        // Register 2 carries the object back to the caller.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        L_0041f4d0:;
        // Restores the eight 128-bit registers and register 31 from the frame, which must be read
        // before register 29 is moved back up by 224.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Control returns through the dispatcher to the address in the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
