/*
 * Runs one routine on an emulated register file (ctx) and memory (ram), with register 4 holding an
 * object address on entry that is copied to register 18 and used as the base for every field
 * access. When the word at object+308 is nonzero, it calls sub_004398B8; a nonzero result ends the
 * routine, and a zero result applies a pending step to the block at object+244. That step advances
 * the offset modulo the size, reduces the count, and clears +308 and +312. The second stage makes
 * indirect calls through the table referenced at object+264 and splits the counted span of the
 * block where it wraps. It then passes a 64-byte-aligned length to sub_004359D8 when that length
 * is nonzero. Registers 16–19 and 31 are saved in a 112-byte stack frame and restored before
 * OnReturn.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00425F70(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine exits before register 29 is moved or any
        // register is saved, so nothing has to be restored.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x425F70u, ctx, ram)) return;
        // Opens a 112-byte frame; registers 16–19 go into 16-byte slots at offsets 48 to 96 and
        // the 64-bit return address from register 31 at offset 32, matching the restores at the
        // end.
        ctx->SetS32(29, ctx->GetS32(29) - 112);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Register 18 keeps the first argument for the whole routine; adding register 0 is a plain
        // copy, as register 0 is used as zero throughout.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 308u));
        // The test is taken before register 2 is reused, so the branch depends on the word loaded
        // from object+308 and not on the constant.
        bool cond_00425F9C = (ctx->GetU64(2) != ctx->GetU64(0));
        // 89 << 16 is the upper half of 0x596E90, which adding 28304 completes in register 19
        // below.
        ctx->SetS32(2, 89 << 16);
        // Stays false unless sub_004398B8 runs and returns nonzero; only that case skips the
        // second stage.
        bool cond_004360F4 = false;
        if (cond_00425F9C)
        {
            ctx->SetS32(19, ctx->GetS32(2) + (short)(28304u));
            // Register 31 receives a return address inside this routine before each direct or
            // indirect call, as a jump-and-link would.
            ctx->SetU64(31, 4349860ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_004398B8(ctx, ram);
            cond_004360F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is restored here because the path that skips the second stage never
            // reaches its later restore.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            if (!cond_004360F4)
            {
                // Register 6 and the stack word at offset 0 hold object+264, whose first word
                // points to a table of call entries. Register 5 becomes all ones (0xFFFF0000 |
                // 0xFFFF = -1) as the second argument.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264u));
                ctx->SetS32(6, ctx->GetS32(18) + (short)(264u));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(6));
                ctx->SetS32(5, 65535 << 16);
                ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                ctx->SetS32(16, ctx->GetS32(18) + (short)(244u));
                // Each table entry pairs a signed halfword, added to the object address to form
                // the first argument, with a word holding the call target; the entry at +16/+20 is
                // used here and the one at +24/+28 later.
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                uint target_0042600C = ctx->GetU32(2);
                ctx->SetU64(31, 4349912ul);
                // The amount at object+312 is loaded before the call and kept in register 17 as
                // the step applied to the block at object+244 afterwards.
                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 312u));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target_0042600C, ctx, ram);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                // Unsigned division of offset plus step by the size at +8 puts the quotient in LO
                // and the remainder in HI; size 100, offset 90 and step 20 give HI = 110 % 100 =
                // 10.
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                uint num_00426058 = ctx->GetU32(3);
                uint den_00426058 = ctx->GetU32(4);
                // A zero divisor does not throw: LO becomes all ones, HI the numerator, and Break
                // is then invoked with code 7.
                if (den_00426058 != 0)
                {
                    ctx->LO = (ulong)(long)(int)(num_00426058 / den_00426058);
                    ctx->HI = (ulong)(long)(int)(num_00426058 % den_00426058);
                }
                else
                {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = (ulong)(long)(int)num_00426058;
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Castaway.Core.RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                // The count at +12 drops by the step while the offset at +16 becomes the wrapped
                // remainder, so both move by the same amount.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                ctx->SetU64(6, ctx->HI);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(6));
                // object+264 is taken back from the stack slot written before the first indirect
                // call rather than from a register.
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint target_00426148 = ctx->GetU32(2);
                ctx->SetU64(31, 4349980ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target_00426148, ctx, ram);
                // Fields +308 and +312 are cleared once the step is applied, so a later run skips
                // this stage unless +308 is set again.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 304u));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 308u, ctx->GetU32(0));
                bool cond_004261A0 = (ctx->GetU64(3) != ctx->GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 312u, ctx->GetU32(0));
                if (cond_004261A0)
                {
                    // With object+304 set, sub_00439908 and then sub_004399A8 are called with the
                    // address in register 19, the second also with 32767 in registers 5 and 6, and
                    // the flag is cleared afterwards.
                    ctx->SetU64(31, 4350004ul);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00439908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)(short)(32767u));
                    ctx->SetU64(31, 4350020ul);
                    ctx->SetS32(6, (int)(short)(32767u));
                    sub_004399A8(ctx, ram);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 304u, ctx->GetU32(0));
                }
            }
        }
        // Reached when +308 was zero, or after the first stage when sub_004398B8 returned zero.
        if (!cond_004360F4)
        {
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264u));
            ctx->SetS32(17, ctx->GetS32(18) + (short)(264u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(17));
            ctx->SetS32(5, 65535 << 16);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            ctx->SetS32(19, ctx->GetS32(18) + (short)(244u));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint target_00426270 = ctx->GetU32(2);
            ctx->SetU64(31, 4350064ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(target_00426270, ctx, ram);
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            // The count at object+244+12 is read between the two indirect calls; when it is zero,
            // this stage makes only those two calls.
            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint target_00426358 = ctx->GetU32(2);
            ctx->SetU64(31, 4350092ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(target_00426358, ctx, ram);
            bool cond_00426368 = (ctx->GetU64(16) != ctx->GetU64(0));
            ctx->SetS32(4, 89 << 16);
            if (cond_00426368)
            {
                // sub_00439788 gets the address 0x596E90 and the stack area at offset 16 as its
                // second argument; words at offsets 16, 20 and 24 of the stack are read
                // afterwards.
                ctx->SetS32(5, ctx->GetS32(29) + (short)(16u));
                ctx->SetU64(31, 4350112ul);
                ctx->SetS32(4, ctx->GetS32(4) + (short)(28304u));
                sub_00439788(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(17));
                ctx->SetS32(5, 65535 << 16);
                ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264u));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint target_0042643C = ctx->GetU32(2);
                ctx->SetU64(31, 4350144ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target_0042643C, ctx, ram);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                // Register 5 is offset plus count. When the size at +8 is below it, the span is
                // split: register 16 takes the part past the end and register 17 the part before
                // it. Size 100, offset 90 and count 20 give 10 and 10; otherwise register 16 is
                // zero.
                ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(17));
                ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(5)) ? 1ul : 0ul);
                bool cond_00426558 = (ctx->GetU64(2) != ctx->GetU64(0));
                // Register 19 becomes the base at +4 plus the offset, the start of the span passed
                // to sub_004359D8.
                ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(4));
                if (cond_00426558)
                {
                    ctx->SetS32(16, ctx->GetS32(5) - ctx->GetS32(6));
                    ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(16));
                }
                else
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint target_00426668 = ctx->GetU32(2);
                ctx->SetU64(31, 4350216ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target_00426668, ctx, ram);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 304u));
                // With object+304 set, the stack word at 16 is stored to object+300 and the length
                // is the first part rounded down to 64, capped by the stack word at 20.
                bool cond_00426678 = (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                bool reached_004266C4 = true;
                if (cond_00426678)
                {
                    ctx->SetS32(2, 65535 << 16);
                    // 0xFFFFFFC0 clears the low six bits, rounding down to a multiple of 64; 200
                    // becomes 192.
                    ctx->SetU64(2, ctx->GetU64(2) | 65472ul);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetU64(6, ctx->GetU64(17) & ctx->GetU64(2));
                    ctx->SetU64(3, (ctx->GetU64(8) < ctx->GetU64(6)) ? 1ul : 0ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 300u, ctx->GetU32(7));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                    }
                }
                else
                {
                    ctx->SetS32(2, 65535 << 16);
                    ctx->SetU64(2, ctx->GetU64(2) | 65472ul);
                    // Without the flag, both parts are rounded down to 64 and summed; parts 200
                    // and 10 give 192 + 0 = 192. A sum not above zero skips sub_004359D8.
                    ctx->SetU64(4, ctx->GetU64(17) & ctx->GetU64(2));
                    ctx->SetU64(2, ctx->GetU64(16) & ctx->GetU64(2));
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    bool cond_004266AC = (ctx->GetS64(2) > 0L);
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    if (cond_004266AC)
                    {
                        // If the stack word at 24 is not below object+300, the candidate is their
                        // difference; otherwise it is stack words 16 plus 20 minus object+300.
                        // Either way it is capped at the rounded first part; 500 - 400 = 100 stays
                        // below 192.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 300u));
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(3)) ? 1ul : 0ul);
                        bool cond_004266C0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        if (!cond_004266C0)
                        {
                            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
                            ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(4)) ? 1ul : 0ul);
                            ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            bool ds_sign_004266EC = ctx->GetU64(2) != ctx->GetU64(0);
                            if (!ds_sign_004266EC)
                            {
                                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                            }
                        }
                        else
                        {
                            ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(8));
                            ctx->SetS32(6, ctx->GetS32(2) - ctx->GetS32(3));
                            ctx->SetU64(3, (ctx->GetU64(6) < ctx->GetU64(4)) ? 1ul : 0ul);
                            bool ds_not_taken_004266BC = ctx->GetU64(3) == ctx->GetU64(0);
                            if (ds_not_taken_004266BC)
                            {
                                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                            }
                        }
                    }
                    // Only a positive rounded sum lets this path reach the call below.
                    reached_004266C4 = cond_004266AC;
                }
                if (reached_004266C4)
                {
                    // A zero length skips the call. Otherwise sub_004359D8 gets the object, span
                    // start, length, the stack words at 16 and 20 in registers 7 and 8, and zero
                    // in register 9.
                    bool cond_004266C4 = (ctx->GetU64(6) != ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (cond_004266C4)
                    {
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 4350364ul);
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_004359D8(ctx, ram);
                    }
                }
            }
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // Restores the saved registers, the return address and the frame in reverse of the entry
        // sequence, then reports the return through OnReturn.
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + (short)(112u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
