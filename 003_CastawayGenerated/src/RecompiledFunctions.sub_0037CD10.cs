/*
 * Empties three collections reachable from the structure whose address arrives in register 4,
 * invoking each stored object's handler and then zeroing its slot. Registers follow the MIPS
 * convention: 29 is the stack pointer, 31 the return address, 0 always reads as zero, 4–8 carry
 * call arguments, and 16–23 and 30 are preserved across calls. The passes run in a fixed order:
 * word slots at +12, then 32-byte records at +44, then word slots at +28. Two direct calls then
 * finish the job. Every handler call takes its target and a signed pointer adjustment from a table
 * reached through the object's word at +8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated MIPS recompilation module.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 176-byte frame: nine 128-bit register saves, the 64-bit return address at +16, and
    /// two scratch words at +0 and +4.
    /// </summary>
    public static unsafe void sub_0037CD10(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the function returns
        // before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0037CD10, ctx, ram)) return;
        ctx->SetS32(29, ((ctx->GetS32(29)) + ((int)(-176))));
        // Registers 16–23 and 30 are saved at full 128-bit width so their upper halves are
        // restored too; register 31 needs only 64 bits.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(18));
        // Register 17 is the slot index for the first pass, starting at zero.
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(16));
        // The structure address moves into register 18, which survives every call below; all later
        // structure fields are read relative to it.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // The 16-bit value at +10 bounds the first pass; zero skips it entirely.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 10)));
        var var_temp_v0 = ctx->GetU64(0);
        // The 16-bit value at +8 seeds a countdown in register 4 of nonzero slots still to handle.
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
        if (ctx->GetU64(2) != var_temp_v0) {
            // Registers 23 and 22 hold upper halves; adding 656 and 528 at the call site yields
            // the second and third arguments.
            ctx->SetS32(23, 5111808);
            ctx->SetS32(22, 5111808);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
            while (true) {
                // Index to byte offset: index 3 gives 12, added to the array pointer in register
                // 3.
                ctx->SetS32(2, ((int)(ctx->GetU32(17) << 2)));
                ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(3))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                var var_temp_v0_2 = ctx->GetU64(0);
                // Register 20 is base+8, so reads at its +2 and +4 reach the fields at +10 and
                // +12.
                ctx->SetS32(20, ((ctx->GetS32(18)) + ((int)(8))));
                // Zero slots are skipped without touching the countdown.
                if (ctx->GetU64(5) != var_temp_v0_2) {
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                    // The decremented countdown is held in register 21 and only installed at the
                    // end of this branch, after the handler call has reused register 4.
                    ctx->SetS32(21, ((ctx->GetS32(4)) + ((int)(-1))));
                    var temp_v0 = ctx->GetU64(0);
                    ctx->SetU64(19, (ctx->GetU64(20) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) != temp_v0) {
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20) + 2)));
                        var var_temp_v0_3 = ctx->GetU64(0);
                        // Register 16 becomes a search index from zero, and register 6 the bound
                        // taken from +10.
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != var_temp_v0_3) {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                            // The match test is captured before the next line overwrites register
                            // 2, so it compares the first slot's word, not the range flag.
                            var var_temp_v0_4 = ctx->GetU64(2) == ctx->GetU64(5);
                            // Range flag for the case where slot 0 already matches: it is 1
                            // whenever the bound is positive.
                            ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(6)) ? 1UL : 0UL));
                            var var_exhausted = false;
                            if (!var_temp_v0_4) {
                                ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                                // Slot 0 is already checked, so the scan resumes at index 1 with
                                // the bound copied into register 4.
                                ctx->SetS32(16, ((ctx->GetS32(16)) + ((int)(1))));
                                while (true) {
                                    // Reaching the bound without a match sets the exhausted flag,
                                    // which skips the whole release step.
                                    ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(4)) ? 1UL : 0UL));
                                    var var_temp_v0_5 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, ((ctx->GetS32(3)) + ((int)(4))));
                                    if (var_temp_v0_5) {
                                        var_exhausted = true;
                                        break;
                                    }
                                    // Example: slots [A, B, C] searching for C: index 1 reads B
                                    // and continues, index 2 reads C and breaks with register 16
                                    // equal to 2.
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                                    var var_temp_v0_6 = ctx->GetU64(5);
                                    if (ctx->GetU64(2) == var_temp_v0_6) {
                                        break;
                                    }
                                    ctx->SetS32(16, ((ctx->GetS32(16)) + ((int)(1))));
                                }
                                if (!var_exhausted) {
                                    ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(6)) ? 1UL : 0UL));
                                }
                            }
                            if (!var_exhausted) {
                                var var_temp_v0_7 = ctx->GetU64(0);
                                // The found index becomes a byte offset, e.g. 2 becomes 8.
                                ctx->SetS32(16, ((ctx->GetS32(16)) << 2));
                                if (ctx->GetU64(2) != var_temp_v0_7) {
                                    // The 16-bit field at +8 is decremented in memory before the
                                    // handler runs.
                                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19))));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                                    ctx->SetS32(5, ((ctx->GetS32(23)) + ((int)(656))));
                                    ctx->SetS32(2, ((ctx->GetS32(2)) + ((int)(-1))));
                                    ctx->SetS32(6, ((ctx->GetS32(22)) + ((int)(528))));
                                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19)), (ushort)ctx->GetU32(2));
                                    // Register 3 now points at the matched slot, whose word is the
                                    // object passed on.
                                    ctx->SetS32(3, ((ctx->GetS32(16)) + (ctx->GetS32(3))));
                                    ctx->SetS32(7, 77);
                                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                                    // The object's word at +8 leads to a table: its signed 16-bit
                                    // value at +16 is added to the object address to form argument
                                    // 0, and its word at +20 is the call target.
                                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                    var var_jal_target = ctx->GetU32(3);
                                    // Register 31 is loaded with the address after this call so
                                    // the callee's own OnReturn receives it.
                                    ctx->SetU64(31, 0x0037CE0CUL);
                                    ctx->SetS32(4, ((ctx->GetS32(8)) + (ctx->GetS32(4))));
                                    RuntimeDispatcher.CallIndirect(var_jal_target, ctx, ram);
                                    // The array pointer at +12 is re-read after the call rather
                                    // than kept in a register, and the matched slot is cleared.
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                                    ctx->SetS32(16, ((ctx->GetS32(16)) + (ctx->GetS32(2))));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
                                }
                            }
                        }
                    }
                    // Once the countdown hits zero the pass ends even if slots remain; with 2 at
                    // +8, the second nonzero slot ends it.
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    var temp_v0_2 = ctx->GetU64(0);
                    ctx->SetS32(2, 5439488);
                    if (ctx->GetU64(4) == temp_v0_2) {
                        break;
                    }
                }
                // The bound at +10 is re-read on every iteration, and the comparison at the next
                // lines is signed.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20) + 2)));
                ctx->SetS32(17, ((ctx->GetS32(17)) + ((int)(1))));
                ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL));
                var var_temp_v0_8 = ctx->GetU64(0);
                if (ctx->GetU64(2) == var_temp_v0_8) {
                    break;
                }
                // The array pointer is reloaded before the next slot is read.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
            }
        }
        ctx->SetS32(2, 5439488);
        // The unsigned offset wraps in 32-bit arithmetic, so this reads the word at 5439488 −
        // 26312 = 5413176; the word at +160 of the pointer found there counts the records for the
        // second pass.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940984))));
        ctx->SetS32(2, ((ctx->GetS32(18)) + ((int)(24))));
        // Base+24 and base+40 are parked at frame offsets 0 and 4; the third pass and the final
        // call read them back.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
        ctx->SetS32(2, ((ctx->GetS32(18)) + ((int)(40))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 160))));
        var var_temp_v0_9 = ctx->GetS64(0);
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Signed test: a zero or negative record count skips the second pass.
        if (ctx->GetS64(2) > var_temp_v0_9) {
            // Records are 32 bytes apart, so index 2 starts at byte 64.
            ctx->SetS32(3, ((int)(ctx->GetU32(17) << 5)));
            while (true) {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44))));
                // Register 20 keeps the record's byte offset because register 3 is reused for
                // addresses.
                ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(3, ((ctx->GetS32(3)) + (ctx->GetS32(4))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                var var_temp_v0_10 = ctx->GetU64(0);
                // The next index is held in register 30 because register 17 becomes the pop
                // counter inside this record.
                ctx->SetS32(30, ((ctx->GetS32(17)) + ((int)(1))));
                // A nonzero word at record+0 marks the record active; its word at +4 is the object
                // whose handler runs first.
                if (ctx->GetU64(2) != var_temp_v0_10) {
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4))));
                    ctx->SetS32(2, 5111808);
                    ctx->SetS32(6, ((ctx->GetS32(2)) + ((int)(744))));
                    ctx->SetS32(3, 5111808);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                    ctx->SetS32(5, ((int)(ctx->GetU32(3) + 704)));
                    ctx->SetS32(7, 744);
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    var var_jal_target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0037CEA4UL);
                    ctx->SetS32(4, ((ctx->GetS32(8)) + (ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(var_jal_target, ctx, ram);
                    // The record address is rebuilt from the base at +44 after the call, and the
                    // count at record+20 decides whether any element pops follow.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44))));
                    ctx->SetS32(2, ((ctx->GetS32(20)) + (ctx->GetS32(2))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    var var_temp_v0_11 = ctx->GetS64(0);
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (ctx->GetS64(3) > var_temp_v0_11) {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44))));
                        while (true) {
                            // Register 16 is the record's address, rebuilt from the base at +44 on
                            // each drain pass.
                            ctx->SetS32(16, ((ctx->GetS32(20)) + (ctx->GetS32(2))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20))));
                            var var_temp_v0_12 = ctx->GetS64(0);
                            ctx->SetS32(21, ((ctx->GetS32(4)) + ((int)(1))));
                            if (ctx->GetS64(2) > var_temp_v0_12) {
                                // Register 17 snapshots the count, fixing how many pops this pass
                                // makes while record+20 itself drops by one per pop.
                                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(19, ((ctx->GetS32(16)) + ((int)(20))));
                                ctx->SetS32(23, 5111808);
                                ctx->SetS32(22, 5111808);
                                while (true) {
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20))));
                                    ctx->SetS32(5, ((ctx->GetS32(23)) + ((int)(-496))));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                                    ctx->SetS32(6, ((ctx->GetS32(22)) + ((int)(-456))));
                                    ctx->SetS32(3, ((int)(ctx->GetU32(3) << 2)));
                                    ctx->SetS32(7, 126);
                                    // Address of the last element: the array at record+28 plus
                                    // count×4, read at −4 through the wrapping offset; count 3
                                    // reads array+8.
                                    ctx->SetS32(3, ((ctx->GetS32(3)) + (ctx->GetS32(2))));
                                    ctx->SetS32(17, ((ctx->GetS32(17)) + ((int)(-1))));
                                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292))));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                    var var_jal_target_2 = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x0037CF18UL);
                                    ctx->SetS32(4, ((ctx->GetS32(8)) + (ctx->GetS32(4))));
                                    RuntimeDispatcher.CallIndirect(var_jal_target_2, ctx, ram);
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20))));
                                    ctx->SetS32(2, ((ctx->GetS32(2)) + ((int)(-1))));
                                    // The exit test is captured first, so the decremented count is
                                    // written back even on the final pop.
                                    var temp_v0_3 = ctx->GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(2));
                                    if (ctx->GetU64(17) == temp_v0_3) {
                                        break;
                                    }
                                }
                            }
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44))));
                            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetS32(3, ((ctx->GetS32(20)) + (ctx->GetS32(3))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                            var var_temp_v0_13 = ctx->GetU64(0);
                            // Another drain pass runs only while the pass number plus one is still
                            // below the value now at record+20; a fully drained record stops after
                            // one pass.
                            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL));
                            if (ctx->GetU64(2) == var_temp_v0_13) {
                                break;
                            }
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44))));
                        }
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44))));
                    ctx->SetS32(2, ((ctx->GetS32(20)) + (ctx->GetS32(2))));
                    // The record's active word is cleared and the counter at base+48 drops by one
                    // for each processed record.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 48))));
                    ctx->SetS32(3, ((ctx->GetS32(3)) + ((int)(-1))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 48), ctx->GetU32(3));
                }
                ctx->SetS32(2, 5439488);
                ctx->SetU64(17, (ctx->GetU64(30) + ctx->GetU64(0)));
                // The global pointer and the count at its +160 are re-read each iteration, so the
                // bound follows any change made by the handlers.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940984))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 160))));
                ctx->SetS32(3, ((int)(ctx->GetU32(17) << 5)));
                ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL));
                var var_temp_v0_14 = ctx->GetU64(0);
                if (ctx->GetU64(2) == var_temp_v0_14) {
                    break;
                }
            }
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        // Frame word 0 is base+24, so its +2 is the 16-bit bound at base+26 for the third pass.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 2)));
        var var_temp_v0_15 = ctx->GetU64(0);
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != var_temp_v0_15) {
            ctx->SetS32(20, 5111808);
            ctx->SetS32(19, 5111808);
            // The third pass walks word slots from the array at base+28, indexed by register 17.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28))));
            while (true) {
                ctx->SetS32(16, ((int)(ctx->GetU32(17) << 2)));
                ctx->SetS32(2, ((ctx->GetS32(16)) + (ctx->GetS32(2))));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                var temp_v0_4 = ctx->GetU64(0);
                // Register 5 is set before the zero test but matters only when a handler is
                // called.
                ctx->SetS32(5, ((ctx->GetS32(20)) + ((int)(704))));
                if (ctx->GetU64(8) != temp_v0_4) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                    ctx->SetS32(6, ((ctx->GetS32(19)) + ((int)(744))));
                    ctx->SetS32(7, 761);
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    var var_jal_target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0037CFC8UL);
                    ctx->SetS32(4, ((ctx->GetS32(8)) + (ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(var_jal_target, ctx, ram);
                    // The array is re-read after the call and the slot at the same offset is
                    // zeroed.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28))));
                    ctx->SetS32(2, ((ctx->GetS32(16)) + (ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(0));
                }
                // The bound is reloaded through frame word 0 each iteration before the signed
                // comparison.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                ctx->SetS32(17, ((ctx->GetS32(17)) + ((int)(1))));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 2)));
                ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL));
                var var_temp_v0_16 = ctx->GetU64(0);
                if (ctx->GetU64(2) == var_temp_v0_16) {
                    break;
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28))));
            }
        }
        ctx->SetU64(31, 0x0037CFF4UL);
        // Only after all three passes is sub_0037DB98 called with the structure address.
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0037DB98(ctx, ram);
        ctx->SetU64(31, 0x0037CFFCUL);
        // sub_00394E78 receives base+40, read back from frame word 4.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4))));
        sub_00394E78(ctx, ram);
        // Saved registers are restored from the same offsets they were written to, then the frame
        // is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ((ctx->GetS32(29)) + ((int)(176))));
        // Control returns through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
