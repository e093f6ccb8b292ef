/*
 * Helpers that run on an emulated MIPS register file (CpuContext) and guest RAM (Ps2Memory),
 * following the usual MIPS convention: $4–$8 carry arguments, $2 carries the result, $29 is the
 * stack pointer, $31 is the return address and $16–$21 are preserved by saving them in a frame in
 * guest RAM. sub_001E11D0 reads a handle from a global word and returns 0 when that word is empty.
 * sub_001E0F88, sub_001E1000, sub_001E1118 and sub_001E1178 each call it and do nothing further
 * when it returns 0. The word at offset 48 of the object passed in $4 is shared state:
 * sub_001E1118 fills it only when it is zero, sub_001E1178 clears it, and sub_001E0F88 and
 * sub_001E1000 read it. sub_001E1230 and sub_001E12A8 walk a list that starts at offset 40 of a
 * global object and is linked through offset 184.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_001E0F88 @ 0x001E0F88
    public static unsafe void sub_001E0F88(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped: no frame is pushed, nothing is
        // restored and OnReturn is not called. Each function in the group opens this way.
        if (RuntimeDispatcher.CheckEntry(0x001E0F88u, ctx, ram))
            return;
        // 0x001E0F88: addiu $29, $29, -48  (step 1)
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x001E0F8C: sq $16, 32($29)  (step 2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 0x001E0F90: sq $17, 16($29)  (step 3)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 0x001E0F94: sd $31, 0($29)  (step 4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x001E0F98: or $17, $5, $0  (step 5)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x001E0F9C: lw $2, 12($17)  (step 6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ulong temp_2_1 = ctx->GetU64(2);
        // $16 takes the first argument on both paths because the nonzero path reads offsets 48 and
        // 44 from it after calls that overwrite $4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero word at offset 12 of the second argument makes the function return 1 without
        // calling anything.
        if ((temp_2_1 == ctx->GetU64(0))) {
            ctx->SetS32(2, 1);
        } else {
            // $31 is set before each direct call because the callee saves it and hands it to
            // OnReturn, as sub_001E11D0 shows.
            ctx->SetU64(31, 0x001E0FB8u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_001E11D0 leaves 0 in $2 when its global slot is empty, and the else branch below
            // then returns that 0.
            sub_001E11D0(ctx, ram);
            ulong temp_2_2 = ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if ((temp_2_2 != ctx->GetU64(0))) {
                // Arguments for sub_00462F38: $4 is the handle from sub_001E11D0, $5 is the word
                // at offset 48 of the first argument, and $6 is the word at offset 4 of the
                // second.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                ctx->SetU64(31, 0x001E0FCCu);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                sub_00462F38(ctx, ram);
                // Clearing offset 12 of the second argument means a repeat call with the same
                // argument takes the early return-1 path.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
                // $2 is set after the call, so the result is 1 whatever sub_00462F38 returned.
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                // The count at offset 44 of the first argument drops by one. For example, 3 is
                // stored back as 2.
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(3));
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // The epilogue reads back the prologue offsets: $16 from 32, $17 from 16 and $31 from 0.
        // It then pops the 48-byte frame and passes the restored return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E1000 @ 0x001E1000
    public static unsafe void sub_001E1000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1000u, ctx, ram))
            return;
        // 0x001E1000: addiu $29, $29, -128  (step 1)
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 0x001E1004: sq $20, 48($29)  (step 2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // 0x001E1008: sq $21, 32($29)  (step 3)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // 0x001E100C: or $20, $5, $0  (step 4)
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x001E1010: sq $16, 112($29)  (step 5)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // 0x001E1014: sq $17, 96($29)  (step 6)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // 0x001E1018: sq $18, 80($29)  (step 7)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // 0x001E101C: sq $19, 64($29)  (step 8)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // 0x001E1020: sd $31, 16($29)  (step 9)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0x001E1024: lw $2, 12($20)  (step 10)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        // $21 keeps the first argument and $20 the second, because both registers survive the
        // calls below.
        ulong temp_2_1 = ctx->GetU64(2);
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero at offset 12 of the second argument skips all the work, and $2 still holds that
        // loaded zero.
        if ((temp_2_1 == ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        } else {
            ctx->SetU64(31, 0x001E1038u);
            sub_001E11D0(ctx, ram);
            // $19 holds the handle so it is still available after later calls overwrite $2.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ulong temp_4_1 = ctx->GetU64(19);
            // $16 is restored early because the shallower exits never touch it again. The deepest
            // path reuses $16 and restores it a second time before leaving.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if ((temp_4_1 != ctx->GetU64(0))) {
                // This is the word at offset 48 of the first argument, the slot that sub_001E1118
                // fills. If it is zero, nothing more happens.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 48u));
                ulong temp_18_1 = ctx->GetU64(18);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if ((temp_18_1 != ctx->GetU64(0))) {
                    // $17 keeps the word at offset 4 of the second argument across the next two
                    // calls. That word becomes $5 for sub_00462BB8.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    ctx->SetU64(31, 0x001E105Cu);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00463330(ctx, ram);
                    // $16 holds the result of sub_00463330 while sub_004631D0 runs with the same
                    // ($19, $18) pair.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001E106Cu);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_004631D0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00462BB8 receives the handle, the saved word, both previous results, and
                    // 0 in $8.
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001E1084u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00462BB8(ctx, ram);
                    ulong temp_2_8 = ctx->GetU64(2);
                    // $2 is loaded with the global base only after the result has been captured in
                    // the temporary, and that base is used for the pointer read just below.
                    ctx->SetS32(2, 5308416);
                    if ((temp_2_8 != ctx->GetU64(0))) {
                        // $5 is the unsigned halfword at offset 0 of the second argument,
                        // zero-extended.
                        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
                        ctx->SetU64(31, 0x001E1098u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                        sub_00255750(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ulong temp_16_11 = ctx->GetU64(16);
                        ctx->SetS32(2, 1);
                        // If sub_00255750 returns 0, the word at offset 16 of the second argument
                        // is set to 1 and nothing else is done.
                        if ((temp_16_11 == ctx->GetU64(0))) {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16u, ctx->GetU32(2));
                        } else {
                            ctx->SetU64(31, 0x001E10B4u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                            sub_0019ECD0(ctx, ram);
                            // The word at offset 0 of the object returned by sub_0019ECD0 points
                            // to a table. The entry at offset 112 is a signed 16-bit adjustment
                            // added to the object pointer to form $4, and the word at offset 116
                            // is the code address reached through CallIndirect, with $5 set to 33.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, 33);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                            uint target_57 = (uint)ctx->GetU32(6);
                            ctx->SetU64(31, 0x001E10CCu);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target_57, ctx, ram);
                            // The halfword at offset 8 of the second argument is copied into stack
                            // slot 0, and $7 passes that slot's address to sub_00253FD8. Slot 0 is
                            // free because this frame keeps $31 at offset 16.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, 1);
                            // The word at offset 32 of the first argument is 1 only while
                            // sub_00253FD8 runs and is cleared right after it returns.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 32u, ctx->GetU32(2));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
                            ctx->SetS32(5, 33);
                            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001E10F0u);
                            // $6 is the signed halfword at offset 2 of the second argument.
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2u));
                            sub_00253FD8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 32u, ctx->GetU32(0));
                        }
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                }
            }
        }
        // These restores mirror the prologue offsets 96 down to 16, then the 128-byte frame is
        // popped.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E1118 @ 0x001E1118
    public static unsafe void sub_001E1118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1118u, ctx, ram))
            return;
        // 0x001E1118: addiu $29, $29, -32  (step 1)
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x001E111C: sq $16, 16($29)  (step 2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 0x001E1120: sd $31, 0($29)  (step 3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x001E1124: or $16, $4, $0  (step 4)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x001E1128: lw $2, 48($16)  (step 5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        ulong temp_2_1 = ctx->GetU64(2);
        // A nonzero word at offset 48 means the slot is already filled, so the function returns
        // without calling anything.
        if ((temp_2_1 != ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        } else {
            ctx->SetU64(31, 0x001E113Cu);
            sub_001E11D0(ctx, ram);
            ulong temp_2_2 = ctx->GetU64(2);
            // $6 gets its high part before the test, but only the nonzero path goes on to use it.
            ctx->SetS32(6, 4915200);
            if ((temp_2_2 != ctx->GetU64(0))) {
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 26272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001E1158u);
                ctx->SetS32(7, 150);
                // sub_00462CF0 receives the handle in $4, 0 in $5, a global address in $6 and 150
                // in $7.
                sub_00462CF0(ctx, ram);
                ctx->SetS32(3, 1);
                // The result is stored at offset 48 even if it is 0, in which case a later call
                // tries again. Offset 40 is set to 1 either way.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E1178 @ 0x001E1178
    public static unsafe void sub_001E1178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1178u, ctx, ram))
            return;
        // 0x001E1178: addiu $29, $29, -32  (step 1)
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x001E117C: sq $16, 16($29)  (step 2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 0x001E1180: sd $31, 0($29)  (step 3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x001E1184: or $16, $4, $0  (step 4)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x001E1188: lw $2, 48($16)  (step 5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        ulong temp_2_1 = ctx->GetU64(2);
        // An empty offset 48 means nothing was set up, so both fields are left as they are.
        if ((temp_2_1 == ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        } else {
            ctx->SetU64(31, 0x001E119Cu);
            sub_001E11D0(ctx, ram);
            ulong temp_2_3 = ctx->GetU64(2);
            // Without a handle from sub_001E11D0, the function only clears offset 40.
            if ((temp_2_3 == ctx->GetU64(0))) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
            } else {
                // Offset 48 is read again after the call, and sub_00462E08 runs only if it is
                // still nonzero.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                ulong temp_5_2 = ctx->GetU64(5);
                if ((temp_5_2 == ctx->GetU64(0))) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
                } else {
                    ctx->SetU64(31, 0x001E11B8u);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // sub_00462E08 receives the handle in $4 and the stored word in $5.
                    sub_00462E08(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
                }
            }
            // On every path past the guard, offset 48 ends up zero, so sub_001E1118 will fill it
            // again on its next call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E11D0 @ 0x001E11D0
    public static unsafe void sub_001E11D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E11D0u, ctx, ram))
            return;
        // The 16-byte frame saves only $31 because no preserved register is used here.
        ctx->SetS32(2, 5373952);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The global word goes into $4, so it is also the argument that sub_00344EC8 receives.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
        ulong temp_4_1 = ctx->GetU64(4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // An empty global word makes the result 0.
        if ((temp_4_1 == ctx->GetU64(0))) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetU64(31, 0x001E11F4u);
            // Otherwise the result is whatever sub_00344EC8 leaves in $2.
            sub_00344EC8(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E1200 @ 0x001E1200
    public static unsafe void sub_001E1200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1200u, ctx, ram))
            return;
        // 0x001E1200: addiu $29, $29, -16  (step 1)
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // $4 is a global base plus an offset, passed to sub_0034ABB0.
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x001E1214u);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034ABB0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ulong temp_3_1 = ctx->GetU64(3);
        // $2 is set to 1 before the test, so the halfword stored at offset 1422 of the returned
        // object is 1, and the function returns 1 on both paths.
        ctx->SetS32(2, 1);
        if ((temp_3_1 != ctx->GetU64(0))) {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 1422u, (ushort)ctx->GetU32(2));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E1230 @ 0x001E1230
    public static unsafe void sub_001E1230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1230u, ctx, ram))
            return;
        // 0x001E1230: addiu $29, $29, -48  (step 1)
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The prologue is interleaved with the first global read: $17 is saved at 16, $16 at 32
        // and $31 at 0, and $17 keeps the second argument for the loop.
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20812u));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ulong temp_2_1 = ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero global word at this offset skips the walk entirely.
        if ((temp_2_1 != ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        } else {
            ctx->SetS32(2, 5308416);
            // This is the same global pointer read that sub_001E1000 and sub_001E12A8 use, and the
            // walk only runs when it is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            ulong temp_4_1 = ctx->GetU64(4);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if ((temp_4_1 != ctx->GetU64(0))) {
                // The list head is the word at offset 40 of that object. If the head is zero,
                // nothing is called.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
                ulong temp_16_1 = ctx->GetU64(16);
                if ((temp_16_1 == ctx->GetU64(0))) {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                } else {
                    // Each node's word at offset 80 points to a table. Its entry at offset 272 is
                    // a signed adjustment to the node pointer, and offset 276 is the call target.
                    // $5 passes the saved second argument and $6 passes 1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    while (true) {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276u));
                        uint target_23 = (uint)ctx->GetU32(3);
                        ctx->SetU64(31, 0x001E1288u);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        // The loop relies on $16 and $17 being preserved across the indirect call,
                        // as MIPS callee-saved registers.
                        RuntimeDispatcher.CallIndirect(target_23, ctx, ram);
                        // The next node comes from offset 184, and a zero ends the walk. For
                        // example, with A → B → 0, the function makes one call for A, one for B,
                        // then stops.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                        if ((ctx->GetU64(16) == ctx->GetU64(0))) {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E12A8 @ 0x001E12A8
    public static unsafe void sub_001E12A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E12A8u, ctx, ram))
            return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // This is the same global pointer as in sub_001E1230, and the list head comes from its
        // offset 40.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ulong temp_4_1 = ctx->GetU64(4);
        // The low 16 bits of $5 are written to stack slot 0 even when the list is empty. Each
        // sub_00253FD8 call later receives that slot's address in $7.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(5));
        if ((temp_4_1 != ctx->GetU64(0))) {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
            if ((ctx->GetU64(16) != ctx->GetU64(0))) {
                // The loop is do-while because the head was already tested as nonzero, and each
                // step moves through offset 184.
                do {
                    ctx->SetU64(31, 0x001E12D8u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                    // For each node, sub_0019ECD0 receives the word at offset 236. The object it
                    // returns is then dispatched through its table entry at 112/116 with $5 set to
                    // 34, the same pattern sub_001E1000 uses with 33.
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, 34);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                    uint target_16 = (uint)ctx->GetU32(6);
                    ctx->SetU64(31, 0x001E12F0u);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target_16, ctx, ram);
                    // Shifting left by 16 keeps only the low halfword of the result, so the test
                    // checks those 16 bits. For example, 0x00010000 becomes 0 and is skipped,
                    // while 0x0001 becomes 0x00010000 and passes.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    ulong temp_2_12 = ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if ((temp_2_12 != ctx->GetU64(0))) {
                        // sub_00253FD8 receives the node, 34, 0, and the stack slot holding the
                        // saved halfword.
                        ctx->SetS32(5, 34);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001E130Cu);
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00253FD8(ctx, ram);
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                } while ((ctx->GetU64(16) != ctx->GetU64(0)));
            }
        }
        // The epilogue restores $16 from 32 and $31 from 16, then pops the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_001E1328 @ 0x001E1328
    public static unsafe void sub_001E1328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1328u, ctx, ram))
            return;
        // 0x001E1328: addiu $29, $29, -32  (step 1)
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x001E132C: sq $16, 16($29)  (step 2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // $16 holds the global base because it is preserved across sub_001E5DB0, so the same word
        // can be cleared afterwards.
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9232u));
        ulong temp_4_1 = ctx->GetU64(4);
        // The word is cleared on both paths, so it is always zero when the function returns.
        if ((temp_4_1 == ctx->GetU64(0))) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9232u, ctx->GetU32(0));
        } else {
            ctx->SetU64(31, 0x001E134Cu);
            // sub_001E5DB0 receives the stored word in $4 and 3 in $5.
            ctx->SetS32(5, 3);
            sub_001E5DB0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9232u, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
