using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_001C25D8 on the object. Only when that returns 0 does it go on to call
    /// sub_00246318 and report through the object's table, returning 2; otherwise it returns 0.
    /// </summary>
    public static unsafe void sub_001C2BE0(CpuContext* ctx, byte* ram)
    {
        // Input: ra is return address (encoded by CALL)
        if (RuntimeDispatcher.CheckEntry(0x1c2be0u, ctx, ram))
        {
            // When CheckEntry returns true the whole body is skipped, including the frame setup,
            // so no register below has been saved or changed.
            return;
        }

        // Frame of 80 bytes: registers 16, 17 and 18 at +64, +48 and +32, the return address at
        // +16, and the word at +0 is a scratch slot whose address is later passed to sub_00246318.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // -1 is the sentinel compared against the word at +4 of the structure passed in register
        // 6.
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Register 16 keeps the object, 17 the structure from argument 6 and 18 argument 5,
        // because the calls below overwrite registers 4–7.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // Both values went through SetS32, so a stored 0xFFFFFFFF sign-extends to the same 64 bits
        // as -1 and compares equal.
        bool bne0 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 5 starts at 0 and becomes 1 only when both the word at +4 and the word at +8 of
        // the structure are -1.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
        if (!bne0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            // NOR with zero is a bitwise NOT: a word of -1 sign-extends to all ones and NOTs to 0,
            // so the unsigned test below gives 1; any other word gives 0.
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) < 0x1ul ? 1 : 0));
        }

        ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
        // Register 6 becomes the pointer to structure+4, or stays 0 when both sentinel words were
        // -1, and is passed as the third argument.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move
        if (ctx->GetU64(5) == 0x0ul)
        {
            ctx->SetU64(6, ctx->GetU64(4)); // move
        }

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
        ctx->SetU64(31, 0x1c2c3cu); // call encode_ra
        // Only the low 15 bits of the halfword at structure+0 are passed as the fourth argument;
        // the second argument is 0.
        ctx->SetU64(7, ctx->GetU64(7) & 0x7fffu);
        sub_001C25D8(ctx, ram);
        // A nonzero result from sub_001C25D8 skips everything below, and register 2 is cleared so
        // the function returns 0.
        bool bne1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
        if (!bne1)
        {
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
            // The stack word at +0 is cleared before the call and its address is the third
            // argument; it is read back after the table call.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // move
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            ctx->SetS32(7, 1);
            ctx->SetU64(5, ctx->GetU64(5) & 0x7fffu);
            ctx->SetU64(31, 0x1c2c60u); // call encode_ra
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            sub_00246318(ctx, ram);
            // bne2 is true when sub_00246318 returned 0: a nonzero result selects code 1000, a
            // zero result code 1102.
            bool bne2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!bne2)
            {
                ctx->SetS32(4, 0x510000);
                // 0x510000 + 0xffffa900 wraps in 32-bit arithmetic to 0x50A900; the value 1 is
                // written there in both branches.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                ctx->SetS32(3, 1000);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
                ctx->SetS32(5, 1000);
            }
            else
            {
                ctx->SetS32(4, 0x510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                ctx->SetS32(3, 1102);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
                ctx->SetS32(5, 1102);
            }

            // The table pair at +56/+60: the signed halfword is added to the object pointer to
            // form register 4, and the word is the call target; register 5 carries the code just
            // chosen.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            uint icall_target0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1c2cacu); // call encode_ra
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(icall_target0, ctx, ram);
            // A zero stack word means no second call. Otherwise the word is a pointer whose own
            // table pair at +24/+28 is called with it as base; either way the result is 2.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 2);
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint icall_target1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1c2cccu); // call encode_ra
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(icall_target1, ctx, ram);
                ctx->SetS32(2, 2);
            }
        }

        // These restores must match the save offsets in the prologue, or the caller's registers
        // 16–18 and return address come back wrong.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // func

    /// <summary>
    /// Gets a value from the object's table pair at +48/+52, then uses a result in -1..4 to pick
    /// one of six code addresses from a word table at 0x4B6750. Results outside that range return
    /// 2.
    /// </summary>
    public static unsafe void sub_001C2CE8(CpuContext* ctx, byte* ram)
    {
        // Input: ra is return address (encoded by CALL)
        if (RuntimeDispatcher.CheckEntry(0x1c2ce8u, ctx, ram))
        {
            return;
        }

        // Frame of 64 bytes: registers 16, 17 and 18 at +48, +32 and +16, and the return address
        // at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move
        // Arguments to the indirect call: register 4 is the object plus the table offset, register
        // 5 is still the caller's argument 5, register 6 the 15-bit halfword at structure+0, and
        // register 7 the address structure+4.
        ctx->SetS32(7, ctx->GetS32(17) + 4);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
        ctx->SetU64(6, ctx->GetU64(6) & 0x7fffu);
        uint icall_target2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x1c2d28u); // call encode_ra
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(icall_target2, ctx, ram);
        // Adding 1 and then comparing unsigned with 6 accepts -1 through 4 in one test: -1 becomes
        // index 0 and 4 becomes 5, while 5 becomes 6 and -2 becomes a huge unsigned value, so both
        // are rejected.
        ctx->SetS64(3, ctx->GetS64(2) + 0x1);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 0x6ul ? 1 : 0));
        bool beq3 = ctx->GetU64(2) == ctx->GetU64(0);
        // 2 is the result left in register 2 when the index is out of range and the epilogue is
        // reached directly.
        ctx->SetS32(2, 2);
        if (!beq3)
        {
            // Shifting left and then arithmetically right by 32 sign-extends the index. Index × 4
            // plus 0x4B0000 + 26448 = 0x4B6750 gives the slot; for example, a result of 1 gives
            // index 2 and reads the word at 0x4B6758.
            ctx->SetU64(2, ctx->GetU64(3) << 32);
            ctx->SetS64(2, ctx->GetS64(2) >> 32);
            ctx->SetS32(3, 0x4b0000);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + 26448);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

            // The word read is a code address. The five known addresses map to labels here; any
            // other goes to JumpIndirect, and this function then returns without running its
            // epilogue.
            uint switch_target0 = ctx->GetU32(4);
            if (switch_target0 <= 0x1c2dbc)
            {
                switch (switch_target0)
                {
                    case 0x1c2d5c:
                        goto block4;
                    case 0x1c2dbc:
                        goto block7;
                }
            }
            else
            {
                switch (switch_target0)
                {
                    case 0x1c2dec:
                        goto block8;
                    case 0x1c2df4:
                        goto block10;
                    case 0x1c2dfc:
                        goto block11;
                }
            }
            RuntimeDispatcher.JumpIndirect(switch_target0, ctx, ram);
            return;

        // Byte +2 of the structure is tested against 253: 253 takes the code-1100 path that
        // returns 2, and any other value is copied out in block5.
        block4: // 0x001c2d5c
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2u));
            ctx->SetS32(2, 253);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2u));
                goto block5;
            }

        // Writes 1 to 0x50A900, stores 1100 at object+72 and calls the table pair +56/+60 with
        // register 5 = 1100, then returns 2; block7 also arrives here when byte +3 is 253.
        block6:
            ctx->SetS32(4, 0x510000);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
            ctx->SetS32(3, 1100);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            ctx->SetS32(5, 1100);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            uint icall_target9 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1c2d9cu); // call encode_ra
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(icall_target9, ctx, ram);
            ctx->SetS32(2, 2);
            goto block1;

        // Byte +2 path: the byte is stored as a halfword at +2 of the argument-5 structure,
        // object+64 is set to 1, and block2 stores the byte at object+60; the result is 0.
        block5:
            ctx->SetS32(5, 1);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 2u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(5));
            goto block2;

        // Same as block4 but uses byte +3, and sets object+64 to 0 instead of 1.
        block7: // 0x001c2dbc
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3u));
            ctx->SetS32(2, 253);
            bool beq4 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (beq4)
            {
                goto block6;
            }

            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 2u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        // Shared tail of both byte paths: register 4 holds the copied byte, the word at +8 of the
        // argument-5 structure is cleared, and register 2 is already 0.
        block2:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
            goto block1;

        // The other three targets only set the result to 1, 0 or 2 and touch no memory.
        block8: // 0x001c2dec
            ctx->SetS32(2, 1);
            goto block1;

        block10: // 0x001c2df4
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto block1;

        block11: // 0x001c2dfc
            ctx->SetS32(2, 2);
        }

    block1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // func

    /// <summary>
    /// Reads a signed halfword at +2 of argument 5 into register 18. Only 254 or 255 get past the
    /// range checks; every other value returns 2 through block0 with code 1100.
    /// </summary>
    public static unsafe void sub_001C2E18(CpuContext* ctx, byte* ram)
    {
        // Input: ra is return address (encoded by CALL)
        if (RuntimeDispatcher.CheckEntry(0x1c2e18u, ctx, ram))
        {
            return;
        }

        // Frame of 80 bytes: registers 16, 17 and 18 at +64, +48 and +32, the return address at
        // +16, and a scratch buffer at +0 that is passed to sub_00246228.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 253);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        // 253 goes straight to block0, values below 253 (signed) go there too, and so does
        // anything from 256 up; for example, 254 and 255 pass, while 252, -1 and 300 do not.
        bool bne4 = !(ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        if (bne4)
        {
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 0xfdL ? 1 : 0));
            bool bne5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (bne5)
            {
                goto block0;
            }

            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 0x100L ? 1 : 0));
            bool beq6 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 17 is object+32, the argument to sub_001E3A88 and sub_001C36E8; it is set
            // before the range test but used only when the test passes.
            ctx->SetS32(17, ctx->GetS32(16) + 32);
            if (!beq6)
            {
                ctx->SetU64(31, 0x1c2e5cu); // call encode_ra
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
                sub_001E3A88(ctx, ram);
                // A signed result below 2 from sub_001E3A88 takes code 1001; block2 then stores
                // it, makes the table call and returns 2.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 0x2L ? 1 : 0));
                bool bne7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (bne7)
                {
                    ctx->SetS32(4, 0x510000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                    ctx->SetS32(3, 1001);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    ctx->SetS32(5, 1001);
                    goto block2;
                }

                ctx->SetU64(31, 0x1c2e88u); // call encode_ra
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
                sub_001C36E8(ctx, ram);
                // Two table calls follow, pair +64/+68 and then pair +112/+116, each with the
                // object plus its offset in register 4; the second one's result is kept in
                // register 17 as a structure pointer.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                uint icall_target10 = ctx->GetU32(5);
                ctx->SetU64(31, 0x1c2e9cu); // call encode_ra
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(icall_target10, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                uint icall_target11 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1c2eb0u); // call encode_ra
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                // call indirect: $v0
                RuntimeDispatcher.CallIndirect(icall_target11, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // 254 sets object+64 to 1 and 255 sets it to 0, matching the choice of byte +2 or
                // byte +3 made further down.
                ctx->SetS32(2, 254);
                if (ctx->GetU64(18) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
                }

                // A nonzero word at +8 of that structure returns 0 at once, with no further calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                bool bne8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
                if (bne8)
                {
                    goto block3;
                }

                ctx->SetU64(31, 0x1c2edcu); // call encode_ra
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
                sub_001E3AA0(ctx, ram);
                // Arguments to sub_00246228: the word at structure+16, sub_001E3AA0's result, the
                // signed halfword at structure+2, and the stack buffer.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2u));
                ctx->SetU64(31, 0x1c2ef0u); // call encode_ra
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0)); // move
                sub_00246228(ctx, ram);
                // A zero result from sub_00246228 takes code 1102 through block2 and returns 2.
                bool bne9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 0x510000);
                if (!bne9)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                    ctx->SetS32(3, 1102);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    ctx->SetS32(5, 1102);
                    goto block2;
                }

                // Register 4 points at the stack buffer passed to sub_00246228; its bytes at +2
                // and +3 are read next.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move
                if (ctx->GetU64(2) == 0x0ul)
                {
                    ctx->SetU64(4, ctx->GetU64(0)); // move
                }

                ctx->SetS32(2, 254);
                // 254 uses byte +2 and 255 uses byte +3. A byte of 253 goes to block0; otherwise
                // it is stored as a halfword at +2 of the structure and, below, as a word at
                // object+60, and the result is 0.
                if (ctx->GetU64(18) == ctx->GetU64(2))
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2u));
                    ctx->SetS32(2, 253);
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        goto block0;
                    }

                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 2u, (ushort)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2u));
                }
                else
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3u));
                    ctx->SetS32(2, 253);
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        goto block0;
                    }

                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 2u, (ushort)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3u));
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(3));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
                goto block3;
            }
        }

    // Path for rejected halfwords and for a 253 byte: writes 1 to 0x50A900 and prepares code 1100,
    // then falls into block2.
    block0:
        ctx->SetS32(4, 0x510000);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
        ctx->SetS32(3, 1100);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        ctx->SetS32(5, 1100);

    block2:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));

        // call indirect: $v1
        uint icall_target13 = ctx->GetU32(3);
        ctx->SetU64(31, 0x1c2f98u); // call encode_ra
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

        // call indirect: $v1
        RuntimeDispatcher.CallIndirect(icall_target13, ctx, ram);
        // Every path through block2 returns 2.
        ctx->SetS32(2, 2);

    block3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // func
}
