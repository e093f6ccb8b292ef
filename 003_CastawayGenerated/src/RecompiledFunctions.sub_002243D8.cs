/*
 * Advances a state word at offset 8 of the object in register 5 and does work on the register-4
 * object, leaving the result in register 2. State 0 becomes 1 and returns 2, any state other than
 * 0 or 1 returns 1 unchanged, and state 1 becomes 2 and continues. sub_00255750 then chooses
 * between a failure report through a table call with code 23, which returns -1, and a call of
 * sub_00235968 on data from the descriptor in register 6. Unless that call returns -1, the stack
 * address sp+16 goes to sub_00261588, sub_00261F98 and sub_00261698 in turn, with optional steps
 * between them, and 2 is returned.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// func_002243D8 @ 0x002243D8
    /// </summary>
    public static unsafe void sub_002243D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it took over this entry address, the function returns
        // before the stack pointer or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x002243D8, ctx, ram)) return;
        // Register 29 is the stack pointer; the 160-byte frame holds saved registers at
        // sp+64..159, the return address at sp+48, a word slot at sp+32, the object passed around
        // at sp+16 and the area at sp whose address sub_00235968 receives.
        ctx->SetS32(29, (ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // Register 0 reads as zero, so each "+ GetU64(0)" is a plain copy; registers 18, 19 and 20
        // keep the incoming arguments from registers 4, 5 and 6 across the calls below.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // The state word at offset 8 of the register-19 object picks one of three paths.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        bool stateSet = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0))); // move
        // State 0 stores 1 as the new state and returns 2 without calling anything.
        if (!stateSet)
        {
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(3));
        }
        else
        {
            ctx->SetS32(2, 1);
            // Any state other than 1 keeps result 1 and leaves the state unchanged; only state 1
            // enters the main work.
            bool stateDiffers = ctx->GetU64(16) != ctx->GetU64(2);
            ctx->SetS32(2, 1);
            if (!stateDiffers)
            {
                ctx->SetS32(2, 2);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
                // The state becomes 2 before the lookup, so it stays 2 even when a later step
                // returns -1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(2));
                // Before each call the address after the call site is loaded into register 31; the
                // value restored there at the end is what OnReturn receives.
                ctx->SetU64(31, 0x22443CUL); // jal
                // sub_00255750 gets the word at offset 180 of the register-18 object and the
                // signed halfword at offset 4 of the register-19 object; a zero result takes the
                // failure branch.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));
                sub_00255750(ctx, ram); // jal
                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (!found)
                {
                    ctx->SetS32(3, 23);
                    // Stores the state value (1 on this path) at a fixed address: the 32-bit
                    // addition wraps, so the word lands 22272 bytes below 5308416.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(16));
                    ctx->SetS32(5, 23);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 72, (ushort)ctx->GetU32(3));
                    // The word at offset 80 points to a table whose entry at 56 holds a signed
                    // 16-bit adjustment and at 60 a function address; the function gets the
                    // register-18 object plus that adjustment and 23, and its result is replaced
                    // with -1.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x224468UL); // jal
                    ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr
                    ctx->SetS32(2, -1);
                }
                else
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
                    ctx->SetS32(3, 7);
                    ctx->SetS32(5, 25);
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
                    // Bit 5 of the byte at offset 4 of the descriptor picks the second argument:
                    // set gives 25, clear gives 7; for example 0x24 shifts to 1 and yields 25,
                    // while 0x1F yields 7.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 5));
                    ctx->SetU64(4, ctx->GetU64(18)); // move
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                    if (!(ctx->GetU64(2) != (0)))
                        ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0))); // move
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                    // Register 9 carries the frame base sp, and registers 7, 8 and 10 carry zeros;
                    // the descriptor's signed halfword at offset 0 is the third argument.
                    ctx->SetU64(9, (ctx->GetU64(29) + ctx->GetU64(0))); // move
                    ctx->SetU64(31, 0x2244A4UL); // jal
                    ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                    sub_00235968(ctx, ram); // jal
                    ctx->SetS32(3, -1);
                    // A result of -1 from sub_00235968 ends the function with -1.
                    bool succeeded = ctx->GetU64(2) != ctx->GetU64(3);
                    ctx->SetS32(4, (ctx->GetS32(29) + 16));
                    if (!succeeded)
                    {
                        ctx->SetS32(2, -1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x2244C0UL); // jal
                        // sp+16 is kept in register 21 so the later calls that need the same stack
                        // object can receive it after register 4 has been reused.
                        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0))); // move
                        sub_00261588(ctx, ram); // jal
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
                        // A nonzero byte at offset 5 of the descriptor enables the block that
                        // resolves a value through the register-19 object and may hand it to
                        // sub_00261A70.
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            // The slot at sp+32 is zeroed around the call of sub_00263F48 with 0,
                            // then receives the result of sub_00263F18, the object used by the two
                            // table calls below.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                            ctx->SetU64(31, 0x2244D8UL); // jal
                            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                            sub_00263F48(ctx, ram); // jal
                            ctx->SetU64(31, 0x2244E0UL); // jal
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                            sub_00263F18(ctx, ram); // jal
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                            ctx->SetU64(4, ctx->GetU64(19)); // move
                            // Word 16 of the register-19 object points to an object whose first
                            // word is a table; offset 48 gives a signed adjustment and 52 a
                            // function, called with the adjusted pointer and the result of
                            // sub_001E3AA0.
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 48));
                            ctx->SetS32(16, (ctx->GetS32(16) + 48));
                            ctx->SetU64(31, 0x224500UL); // jal
                            ctx->SetS32(17, (ctx->GetS32(17) + ctx->GetS32(2)));
                            sub_001E3AA0(ctx, ram); // jal
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                            uint handler = ctx->GetU32(3);
                            ctx->SetU64(31, 0x224510UL); // jal
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // move
                            RuntimeDispatcher.CallIndirect(handler, ctx, ram); // jalr
                            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                            // -65536 OR 65535 sets all low 32 bits; when the handler returned that
                            // value, both table calls on the sp+32 object and sub_00261A70 are
                            // skipped.
                            ctx->SetS32(2, -65536);
                            ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
                            bool isNone = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                            if (!isNone)
                            {
                                // Calls the function at offset 244 of the sp+32 object's table,
                                // adjusted by the halfword at 240, with the handler's result and
                                // 305; its own result is not used.
                                ctx->SetS32(6, 305);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244));
                                uint method = ctx->GetU32(2);
                                ctx->SetU64(31, 0x22453CUL); // jal
                                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(method, ctx, ram); // jalr
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                // The function at offset 140, adjusted by the halfword at 136,
                                // gets the descriptor byte at offset 5; a null result or a zero
                                // first word skips sub_00261A70.
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140));
                                uint lookup = ctx->GetU32(2);
                                ctx->SetU64(31, 0x224558UL); // jal
                                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(lookup, ctx, ram); // jalr
                                bool resultNull = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                                if (!resultNull)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                // A nonzero first word of the returned pointer goes with the sp+16
                                // object to sub_00261A70.
                                if (ctx->GetU64(3) != ctx->GetU64(0))
                                {
                                    bool entryNull = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                                    if (!entryNull)
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetU64(31, 0x224580UL); // jal
                                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0))); // move
                                    sub_00261A70(ctx, ram); // jal
                                }
                            }
                            ctx->SetU64(31, 0x224588UL); // jal
                            // The sp+32 word goes to sub_00263F48 and the slot is cleared, whether
                            // or not the table calls ran.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                            sub_00263F48(ctx, ram); // jal
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                        }
                        ctx->SetU64(31, 0x224594UL); // jal
                        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0))); // move
                        // Only a nonzero answer from sub_00261F98 leads to sub_00227200, which
                        // gets the register-18 object, the sp+16 object, the register-19 object
                        // and zeros in registers 7 to 9.
                        sub_00261F98(ctx, ram); // jal
                        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // move
                        if (!noResult)
                        {
                            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0))); // move
                            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0))); // move
                            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                            ctx->SetU64(31, 0x2245B4UL); // jal
                            ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                            sub_00227200(ctx, ram); // jal
                        }
                        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x2245C0UL); // jal
                        ctx->SetS32(5, 2);
                        // sub_00261698 gets the sp+16 object and 2 on every path that passed
                        // sub_00235968, and 2 is returned.
                        sub_00261698(ctx, ram); // jal
                        ctx->SetS32(2, 2);
                    }
                }
            }
        }
        // Restores the saved registers and return address from the entry offsets, releases the
        // frame and hands the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }
}
