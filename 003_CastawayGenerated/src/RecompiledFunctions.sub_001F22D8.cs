/*
 * Runs one guest routine on a CPU register context and a RAM image. The public entry returns early
 * if the dispatcher says so. Otherwise it builds a 160-byte frame, saves the registers the body
 * overwrites, runs Body_001F22D8, restores them and returns through register 31. The body walks a
 * byte array that starts four bytes past the object pointer in register 18, at indices from
 * sub_001EFB40, treating each byte as a state 0 to 3. A slot moves forward when a word read
 * through fixed pointers matches an expected value or when calls through the object's structure
 * return nonzero. A slot at 2 is finished by CompleteStage_001F22D8, which writes 3. Each return
 * path leaves a constant in register 2 (78 to 91, 114, or 0), which the restore sequence leaves
 * untouched.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: 001F22D8
    public static unsafe void sub_001F22D8(CpuContext* ctx, byte* ram)
    {
        // Returns before any frame is built or register saved when the dispatcher reports true for
        // this entry address; 2040536 is 0x1F22D8 in decimal.
        if (RuntimeDispatcher.CheckEntry(2040536U, ctx, ram))
            return;

        // Register 29 acts as the stack pointer: adding 0xFFFFFF60 (-160) reserves a 160-byte
        // frame that is given back after Body. Register 5 gets 51, the second argument of Body's
        // first sub_001EFB40 call.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0XFFFFFF60U));
        ctx->SetS32(5, unchecked((int)0X00000033));
        // The caller's register 18 must be stored before the next line replaces it with the
        // incoming register 4; swapping the two lines would save the wrong value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(21));
        // Registers 4 and 5 (1 and 51) are the arguments of Body's first sub_001EFB40 call.
        ctx->SetS32(4, unchecked((int)0X00000001));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(22));
        // Registers 20 and 22 start at 1 and act as flags that Body clears whenever a checked slot
        // is not yet in state 3.
        ctx->SetS32(20, unchecked((int)0X00000001));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(30));
        // Register 31 is saved as 64 bits at the frame base, then set to the address the first
        // call in Body returns to.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2040604UL);
        ctx->SetS32(22, unchecked((int)0X00000001));

        Body_001F22D8(ctx, ram);

        // Reads back from the same offsets used for saving, so register 18, which Body's last
        // group overwrites, returns to the caller's value; register 2 is not restored and carries
        // Body's code out.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0X000000A0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 19 becomes the array base (object pointer plus 4) and register 21 the current slot
    /// index; registers 16 and 17 are reused as scratch between groups.
    /// </summary>
    private static unsafe void Body_001F22D8(CpuContext* ctx, byte* ram)
    {
        // With 1 and 51 from the prologue, the result in register 2 becomes the starting slot
        // index in register 21.
        sub_001EFB40(ctx, ram);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(18) + unchecked((int)0X00000004));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
        // The slot byte is read sign-extended, so a stored 0xFF compares as -1, not 255.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        // A nonzero slot goes straight to the first group; a zero slot is set to 1 (register 22
        // still holds 1) and may end here with code 78.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, ctx->GetS32(18) + unchecked((int)0X00000004));
        }
        else
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(22));
            // Loads the pointer stored at 0x00510000 + 20136 and the word at offset 60 of what it
            // points to, called the stage word below; the same read recurs later against 22, 21,
            // 26 and 16.
            ctx->SetS32(2, unchecked((int)0X00510000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60U));
            // The flag becomes 1 only when the stage word is below 18 as a signed value.
            ctx->SetU64(3, (ulong)(ctx->GetS64(3) < 18L ? 1 : 0));
            bool early = ctx->GetU64(3) != ctx->GetU64(0);
            // Set before the branch because the early path uses 0x00490000 + 10540 as a lazily
            // created holder word.
            ctx->SetS32(16, unchecked((int)0X00490000));
            if (early)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                bool exists = ctx->GetU64(2) != ctx->GetU64(0);
                // Loaded now so that, when the holder already exists, register 4 is already the
                // argument for sub_002737C8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                if (!exists)
                {
                    // Holder missing: sub_003C03B0 is called with 140, its result goes to
                    // sub_00273678, and register 2 after that is stored as the holder and reloaded
                    // into register 4.
                    ctx->SetU64(31, 2040676UL);
                    ctx->SetS32(4, unchecked((int)0X0000008C));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2040684UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                }
                // Builds 0xFC510000 | 0x0AC7 in register 5 in two steps, upper half by load and
                // lower by OR, before calling sub_002737C8.
                ctx->SetS32(5, unchecked((int)0XFC510000));
                ctx->SetU64(31, 2040704UL);
                ctx->SetU64(5, ctx->GetU64(5) | 0X0AC7UL);
                sub_002737C8(ctx, ram);
                ctx->SetS32(2, 78);
                return;
            }
            // Stage word 18 or above: the slot stays at 1 and control continues into the first
            // group with register 2 back at the array base.
            ctx->SetS32(2, ctx->GetS32(18) + unchecked((int)0X00000004));
        }

        // Register 19 keeps the array base for the rest of Body. Only a slot in state 1 opens the
        // first group of four consecutive slots; any other value moves register 21 on by one.
        ctx->SetS32(3, 1);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
        ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(17) != ctx->GetU64(3))
        {
            ctx->SetS32(21, ctx->GetS32(21) + 1);
        }
        else
        {
            // The group's first index comes from sub_001EFB40 with 2 and 511; register 16 is then
            // stepped by one for each later slot.
            ctx->SetS32(4, 2);
            ctx->SetU64(31, 2040752UL);
            ctx->SetS32(5, 511);
            sub_001EFB40(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(7, 2);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            bool ready = ctx->GetU64(3) == ctx->GetU64(7);
            ctx->SetS32(2, 3);
            // A slot already at 2 is completed with 511 in register 5 (512 to 514 for the next
            // three slots) and Body returns 79.
            if (ready)
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2040784UL);
                ctx->SetS32(5, 511);
                CompleteStage_001F22D8(ctx, ram, 2040784UL, 17, 16);
                ctx->SetS32(2, 79);
                return;
            }

            // A slot at neither 2 nor 3 clears registers 20 and 22, so one unfinished slot blocks
            // the group-wide completion below; register 16 advances either way.
            bool done = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            if (!done)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            bool waiting = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            // A slot at 1 moves to 2 only when the stage word equals 22, and the ready check below
            // then sees the 2 at once. Example: second slot at 1 with stage word 22 becomes 2,
            // then 3, with code 80.
            if (waiting)
            {
                ctx->SetS32(4, unchecked((int)0X00510000));
                ctx->SetS32(5, 22);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20136U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
                if (ctx->GetU64(3) == ctx->GetU64(5))
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(7));
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            }
            ctx->SetS32(7, 2);
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ready = ctx->GetU64(3) == ctx->GetU64(7);
            ctx->SetS32(2, 3);
            if (ready)
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2040964UL);
                ctx->SetS32(5, 512);
                CompleteStage_001F22D8(ctx, ram, 2040964UL, 17, 16);
                ctx->SetS32(2, 80);
                return;
            }

            done = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            if (!done)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            waiting = ctx->GetU64(2) == ctx->GetU64(3);
            // Register 17 holds 513, the register 5 value for completing the third slot; it is
            // raised to 514 for the fourth.
            ctx->SetS32(17, 513);
            if (waiting)
            {
                ctx->SetS32(4, unchecked((int)0X00510000));
                ctx->SetS32(5, 21);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20136U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
                if (ctx->GetU64(3) == ctx->GetU64(5))
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(7));
            }
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(7, 2);
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ready = ctx->GetU64(3) == ctx->GetU64(7);
            ctx->SetS32(2, 3);
            if (ready)
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2041148UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                CompleteStage_001F22D8(ctx, ram, 2041148UL, 17, 16);
                ctx->SetS32(2, 81);
                return;
            }

            done = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            if (!done)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Adds one to 513 and sign-extends the low 16 bits through the shift pair, giving 514.
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(3, 1);
            waiting = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetS32(17, ctx->GetS32(2) >> 16);
            if (waiting)
            {
                ctx->SetS32(4, unchecked((int)0X00510000));
                ctx->SetS32(5, 26);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20136U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
                if (ctx->GetU64(3) == ctx->GetU64(5))
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(7));
            }
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(3, 2);
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ready = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetS32(2, 3);
            if (ready)
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2041340UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                CompleteStage_001F22D8(ctx, ram, 2041340UL, 17, 16);
                ctx->SetS32(2, 82);
                return;
            }

            // Register 4 holds the last slot byte and register 2 holds 3 here, so this is the same
            // not-yet-complete test as for the earlier slots.
            if (ctx->GetU64(4) != ctx->GetU64(2))
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Register 20 is still 1 only if all four slots were seen at 3; then the slot at
            // register 21 itself is completed with 51 and code 83. Otherwise register 21 advances.
            if (ctx->GetU64(20) == ctx->GetU64(0))
            {
                ctx->SetS32(21, ctx->GetS32(21) + 1);
            }
            else
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2041468UL);
                ctx->SetS32(5, 51);
                CompleteStage_001F22D8(ctx, ram, 2041468UL, 16, 21);
                ctx->SetS32(2, 83);
                return;
            }
        }

        // Register 30 holds 52 for the second group and is later raised to 53. This step acts only
        // on a slot still at 0.
        ctx->SetS32(30, 52);
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(21));
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        bool pending = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, 1);
        if (pending)
        {
            // Base 0x00510000 + 19760: a nonzero word at +372 gates the branch, and the word at
            // +376 points to a structure whose offset-60 word is compared with 21 and 24. When the
            // +372 word is zero, the slot is left alone and neither flag changes.
            ctx->SetS32(2, unchecked((int)0X00510000));
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372U));
            bool noTarget = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, 21);
            if (!noTarget)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
                // A stage word of 21 or 24 records the slot without calling handlers; other values
                // try handler arguments 20, 21 and 22, stopping at the first nonzero result.
                bool atStage = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetS32(2, 1);
                bool record = true;
                if (!atStage)
                {
                    ctx->SetS32(2, 24);
                    bool atLaterStage = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(5, 4);
                    if (!atLaterStage)
                    {
                        record = InvokeHandler_001F22D8(ctx, ram, 20, 2041656UL)
                            || InvokeHandler_001F22D8(ctx, ram, 21, 2041692UL)
                            || InvokeHandler_001F22D8(ctx, ram, 22, 2041728UL);
                        // If those three return zero, the call with 23 alone decides, and register
                        // 20 is cleared whatever it returns.
                        if (!record)
                        {
                            record = InvokeHandler_001F22D8(ctx, ram, 23, 2041764UL);
                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    if (record)
                        ctx->SetS32(2, 1);
                }
                // Recording writes 1 into the slot at register 21 and ends with code 84; on the 24
                // path register 2 briefly held 24 and was reset to 1.
                if (record)
                {
                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(21));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                    ctx->SetS32(2, 84);
                    return;
                }
                // No handler accepted: only register 22 is cleared. The next group then reads the
                // same slot, sees 0 rather than 1, and moves register 21 on.
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }

        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
        ctx->SetS32(3, 1);
        ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(17) != ctx->GetU64(3))
        {
            ctx->SetS32(21, ctx->GetS32(21) + 1);
        }
        else
        {
            // Second four-slot group, also opened only by a slot at 1, with its first index from
            // sub_001EFB40 given 2 and 521.
            ctx->SetS32(4, 2);
            ctx->SetU64(31, 2041828UL);
            ctx->SetS32(5, 521);
            sub_001EFB40(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 23 keeps the first slot's address so it can be written after the handler
            // chain.
            ctx->SetS32(23, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
            bool waiting = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            // The first slot at 1 becomes 2 only when all four handler calls (arguments 20 to 23)
            // return nonzero; the chain stops at the first zero.
            if (waiting)
            {
                bool passed = InvokeHandler_001F22D8(ctx, ram, 20, 2041876UL);
                ctx->SetS32(5, 4);
                if (passed)
                {
                    passed = InvokeHandler_001F22D8(ctx, ram, 21, 2041908UL);
                    ctx->SetS32(5, 4);
                    if (passed)
                    {
                        passed = InvokeHandler_001F22D8(ctx, ram, 22, 2041940UL);
                        ctx->SetS32(5, 4);
                        if (passed)
                        {
                            passed = InvokeHandler_001F22D8(ctx, ram, 23, 2041972UL);
                            ctx->SetS32(2, 2);
                            if (passed)
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(23), (byte)ctx->GetU32(2));
                        }
                    }
                }
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            }
            // Registers 4 (2) and 3 (3) serve as the ready and done values for the rest of this
            // group; nothing on the fall-through path changes them.
            ctx->SetS32(4, 2);
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            bool ready = ctx->GetU64(2) == ctx->GetU64(4);
            ctx->SetS32(3, 3);
            if (ready)
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2042012UL);
                ctx->SetS32(5, 521);
                CompleteStage_001F22D8(ctx, ram, 2042012UL, 17, 16);
                ctx->SetS32(2, 85);
                return;
            }

            bool done = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            if (!done)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            // Second slot at 2 is set to 3, with the event played only when the check for 522
            // returns zero. The function at +84 of the structure in the object's first word is
            // then called with 2 and 1015, and its result is dropped for code 86.
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2042148UL);
                ctx->SetS32(5, 522);
                bool alreadySet = IsFlagSet_001F22D8(ctx, ram, 2042164UL);
                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(16));
                if (!alreadySet)
                {
                    PlayEvent_001F22D8(ctx, ram, 17, 2042196UL);
                    // Recomputed after the event calls instead of relying on register 3 surviving
                    // them.
                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(16));
                }
                ctx->SetS32(2, 3);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                ctx->SetS32(5, 2);
                ctx->SetS32(6, 1015);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84U));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 2042264UL);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(2, 86);
                return;
            }

            done = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            if (!done)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2042312UL);
                ctx->SetS32(5, 523);
                CompleteStage_001F22D8(ctx, ram, 2042312UL, 17, 16);
                ctx->SetS32(2, 87);
                return;
            }

            done = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            if (!done)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2042448UL);
                ctx->SetS32(5, 524);
                CompleteStage_001F22D8(ctx, ram, 2042448UL, 17, 16);
                ctx->SetS32(2, 88);
                return;
            }

            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // As in the first group, completing the slot at register 21 needs register 20 still at
            // 1; register 5 takes register 30 (52) and the code is 89.
            if (ctx->GetU64(20) == ctx->GetU64(0))
            {
                ctx->SetS32(21, ctx->GetS32(21) + 1);
            }
            else
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2042576UL);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                CompleteStage_001F22D8(ctx, ram, 2042576UL, 16, 21);
                ctx->SetS32(2, 89);
                return;
            }
        }

        // Register 30 becomes 53 through the same add and 16-bit sign-extension used for 514.
        ctx->SetS32(2, ctx->GetS32(30) + 1);
        ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(21));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(30, ctx->GetS32(2) >> 16);
        bool unset = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(20, 1);
        // A slot at 0 is set to 1 only when the stage word equals 16, then the event for 853 plays
        // if its check returns zero; both outcomes return 90. Any other stage word clears both
        // flags.
        if (unset)
        {
            ctx->SetS32(4, unchecked((int)0X00510000));
            ctx->SetS32(5, 16);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20136U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
            if (ctx->GetU64(3) != ctx->GetU64(5))
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(20));
                LoadFlagOwner_001F22D8(ctx, ram, 2042732UL);
                ctx->SetS32(5, 853);
                bool alreadySet = IsFlagSet_001F22D8(ctx, ram, 2042748UL);
                ctx->SetS32(2, 90);
                if (alreadySet)
                    return;
                PlayEvent_001F22D8(ctx, ram, 16, 2042780UL);
                ctx->SetS32(2, 90);
                return;
            }
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Third group has one slot, opened at state 1, index from sub_001EFB40 with 2 and 531. If
        // the slot is not at 1, control falls through without changing register 21.
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
        ctx->SetS32(3, 1);
        ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        bool active = ctx->GetU64(17) == ctx->GetU64(3);
        ctx->SetS32(4, 2);
        if (active)
        {
            ctx->SetU64(31, 2042848UL);
            ctx->SetS32(5, 531);
            sub_001EFB40(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 18 now holds the slot address instead of the object pointer; the caller's
            // value is restored from the stack after Body.
            ctx->SetS32(18, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
            bool waiting = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
            if (waiting)
            {
                ctx->SetS32(3, unchecked((int)0X00510000));
                ctx->SetS32(4, 16);
                ctx->SetS32(5, ctx->GetS32(3) + 19760);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 376U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
                bool atStage = ctx->GetU64(3) == ctx->GetU64(4);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
                if (atStage)
                {
                    // With the stage word at 16 and a nonzero word at +372, sub_001DCA68 is called
                    // with that word and 15. The slot becomes 2 only if the constant in F1 is less
                    // than or equal to F0 after the call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 372U));
                    bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(3, 2);
                    if (!noTarget)
                    {
                        ctx->SetU64(31, 2042916UL);
                        ctx->SetS32(5, 15);
                        sub_001DCA68(ctx, ram);
                        // The integer bit pattern is moved unchanged into float register 1, not
                        // converted numerically.
                        ctx->SetS32(1, 0X42960000);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                        bool withinRange = ctx->Cop1Condition;
                        ctx->SetS32(2, 2);
                        if (withinRange)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18), (byte)ctx->GetU32(2));
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
                    }
                }
            }
            ctx->SetS32(3, 2);
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            bool ready = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetS32(2, 3);
            if (ready)
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2042976UL);
                ctx->SetS32(5, 531);
                CompleteStage_001F22D8(ctx, ram, 2042976UL, 17, 16);
                ctx->SetS32(2, 114);
                return;
            }

            if (ctx->GetU64(4) != ctx->GetU64(2))
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Unlike the four-slot groups, an incomplete state leaves register 21 unchanged;
            // completion with 53 and code 91 still needs register 20 at 1.
            if (ctx->GetU64(20) != ctx->GetU64(0))
            {
                LoadFlagOwner_001F22D8(ctx, ram, 2043104UL);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                CompleteStage_001F22D8(ctx, ram, 2043104UL, 16, 21);
                ctx->SetS32(2, 91);
                return;
            }
        }

        // Register 22 is still 1 only if no check on the taken path cleared it. Then sub_001EFB40
        // with 0 and 5 picks a slot that is set straight to 3; register 4 is cleared first as that
        // call's first argument.
        bool nothingChanged = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!nothingChanged)
        {
            ctx->SetU64(31, 2043216UL);
            ctx->SetS32(5, 5);
            sub_001EFB40(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetS32(3, 3);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
        }
        // Falling through every group ends with code 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }

    /// <summary>
    /// Moves sub_001DDD08's result into register 4, the argument IsFlagSet_001F22D8 reads next;
    /// callers set register 5 between the two.
    /// </summary>
    private static unsafe void LoadFlagOwner_001F22D8(CpuContext* ctx, byte* ram, ulong returnAddress)
    {
        ctx->SetU64(31, returnAddress);
        sub_001DDD08(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    }

    /// <summary>
    /// Calls sub_001B47A0 with register 6 forced to 0 and registers 4 and 5 as the caller left
    /// them, reporting whether register 2 came back nonzero.
    /// </summary>
    private static unsafe bool IsFlagSet_001F22D8(CpuContext* ctx, byte* ram, ulong returnAddress)
    {
        ctx->SetU64(31, returnAddress);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001B47A0(ctx, ram);
        return ctx->GetU64(2) != ctx->GetU64(0);
    }

    /// <summary>
    /// Uses 0x00490000 + 10540 as a holder word, creating it on first use as the early path in Body
    /// does, then calls sub_002737C8 with it and 0xF72F0000 | 0x0A3C. The chosen register is
    /// overwritten, so callers pass one they no longer need.
    /// </summary>
    private static unsafe void PlayEvent_001F22D8(CpuContext* ctx, byte* ram, int holderRegister, ulong returnAddress)
    {
        ctx->SetS32(holderRegister, unchecked((int)0X00490000));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(holderRegister) + 10540U));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(4, unchecked((int)0X0000008C));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, returnAddress + 8UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(holderRegister) + 10540U, ctx->GetU32(2));
        }
        ctx->SetS32(5, unchecked((int)0XF72F0000));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(holderRegister) + 10540U));
        ctx->SetU64(31, returnAddress + 28UL);
        ctx->SetU64(5, ctx->GetU64(5) | 0X0A3CUL);
        sub_002737C8(ctx, ram);
    }

    /// <summary>
    /// Needs register 4 from LoadFlagOwner_001F22D8 and register 5 from the caller. Plays the event
    /// only when the check returns zero, then writes 3 at register 19 plus indexRegister.
    /// </summary>
    private static unsafe void CompleteStage_001F22D8(CpuContext* ctx, byte* ram, ulong returnAddress, int holderRegister, int indexRegister)
    {
        // Offsets 16 and 48 keep these return addresses in step with the base the caller passed to
        // LoadFlagOwner_001F22D8.
        bool alreadySet = IsFlagSet_001F22D8(ctx, ram, returnAddress + 16UL);
        ctx->SetS32(2, 3);
        if (!alreadySet)
        {
            PlayEvent_001F22D8(ctx, ram, holderRegister, returnAddress + 48UL);
            // PlayEvent_001F22D8 loads the holder into register 2, so the 3 must be set again
            // before the write.
            ctx->SetS32(2, 3);
        }
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(indexRegister));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
    }

    /// <summary>
    /// The object's first word points to a structure: the signed 16-bit value at +48 is added to
    /// register 18 to form the first argument, and the word at +52 is the call target. Register 5
    /// is 4 and register 6 the given argument; the result is true when register 2 is nonzero
    /// afterwards.
    /// </summary>
    private static unsafe bool InvokeHandler_001F22D8(CpuContext* ctx, byte* ram, int argument, ulong returnAddress)
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, 4);
        ctx->SetS32(6, argument);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52U));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        return ctx->GetU64(2) != ctx->GetU64(0);
    }
}
