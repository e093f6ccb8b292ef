/*
 * Tears down a structure reached through the pointer passed in register 4, working on guest
 * registers in ctx and guest memory in ram. When the first word at that pointer is non-zero, it
 * calls sub_001507B8 and deals with a value kept at offset 8164 from a fixed base, calling
 * sub_00178750 and, if the value is still set, sub_001786B0. It then walks, from last to first, an
 * array of 32-byte elements reached through a record stored at offset 8160 from the same base,
 * calling sub_00177678 and sub_003C0540. Afterwards it clears both base slots and the caller's
 * first word. Registers 16 to 19 and 31 live in an 80-byte stack frame around all this.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments travel in ctx registers, not C# parameters: register 4 holds the structure pointer
    /// on entry, and register 29 is the stack pointer into ram.
    /// </summary>
    public static unsafe void sub_001501F0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, frame setup
        // included.
        if (RuntimeDispatcher.CheckEntry(0x1501F0, ctx, ram)) return;
        // Opens an 80-byte frame. Registers 16 to 19 are saved at offsets 64, 48, 32 and 16 as
        // 128-bit values, and register 31 is saved at offset 0 as 64 bits. The epilogue reads them
        // back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // Adding register 0 makes this a plain copy. The argument pointer stays in register 18 so
        // it outlives the calls below and can be cleared at the end.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only the first word at the argument is tested. Zero means the function goes straight to
        // the epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        {
            var cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is reloaded from its save slot before the branch, so both paths get it.
            // The non-zero path overwrites it at once and restores it again near its end.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (!cond)
            {
                // Before each call, register 31 is set to the address following it, as jal would.
                ctx->SetU64(31, 0x150220);
                // Register 16 receives the fixed base for the slots at offsets 8164 and 8160. The
                // code relies on it still holding that base after sub_001507B8 returns.
                ctx->SetS32(16, unchecked(4784128));
                sub_001507B8(ctx, ram);
                ctx->SetU64(31, 0x150228);
                // lw $4, 0x1FE4($16)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8164));
                sub_00178750(ctx, ram);
                // The slot is read again after sub_00178750 rather than reusing the value passed
                // in, so any change made by that call is seen.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8164));
                {
                    var condA0 = ctx->GetU64(4) == ctx->GetU64(0);
                    // Register 2 gets the base on both sides of this branch. The call below may
                    // overwrite it, so it is loaded again after that call.
                    ctx->SetS32(2, unchecked(4784128));
                    if (!condA0)
                    {
                        ctx->SetU64(31, 0x15023C);
                        // li $5, 3
                        ctx->SetS32(5, 3);
                        // Called only when the slot at offset 8164 is non-zero, with that value in
                        // register 4 and 3 in register 5. The slot is zeroed either way.
                        sub_001786B0(ctx, ram);
                        ctx->SetS32(2, unchecked(4784128));
                    }
                    // sw $0, 0x1FE4($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8164, ctx->GetU32(0));
                    // lw $17, 0x1FE0($2)
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8160));
                    {
                        // Register 19 keeps the base across the array walk, where register 2
                        // serves as scratch. The slot at offset 8160 is cleared through register
                        // 19 at the end.
                        var condS1 = ctx->GetU64(17) == ctx->GetU64(0);
                        // daddu $19, $2, $0
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!condS1)
                        {
                            // The record's first word points to the array. If it is null, it is
                            // only stored back as zero and no element is visited.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            {
                                var condV1 = ctx->GetU64(3) == ctx->GetU64(0);
                                if (condV1)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                                }
                                else
                                {
                                    // lw $2, -0x10($3)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-16)));
                                    // sll $2, $2, 5
                                    ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 5));
                                    // addu $16, $3, $2
                                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                                    {
                                        // The word 16 bytes before the array is an element count,
                                        // scaled by 32 (shift by 5) to find the end address. For 3
                                        // elements at A the end is A + 96. A count of zero makes
                                        // the end equal the start, so the walk is skipped.
                                        var condEnd = ctx->GetU64(3) == ctx->GetU64(16);
                                        if (condEnd)
                                        {
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        }
                                        else
                                        {
                                            // addiu $16, $16, -32
                                            ctx->SetS32(16, ctx->GetS32(16) + -32);
                                            // The walk starts at the last element (end minus 32)
                                            // and moves back 32 bytes per pass. For 3 elements at
                                            // A it visits A + 64, A + 32 and A.
                                            bool loopAgain;
                                            do
                                            {
                                                // jal func_00177678
                                                ctx->SetU64(31, 0x150280);
                                                // daddu $4, $16, $0
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                // The element address is passed in register 4. Its
                                                // two leading words are read only after this call
                                                // returns.
                                                sub_00177678(ctx, ram);
                                                // lw $4, 0x4($16)
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                                // lw $3, 0x0($16)
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                                // sltu $2, $3, $4
                                                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                                                {
                                                    var condLess = ctx->GetU64(2) == ctx->GetU64(0);
                                                    if (condLess)
                                                    {
                                                        // lw $4, 0x0($16)
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                                    }
                                                    else
                                                    {
                                                        // addiu $3, $3, 12
                                                        ctx->SetS32(3, ctx->GetS32(3) + 12);
                                                        // While the first word is below the second (unsigned
                                                        // compare), register 3 steps by 12 from the first
                                                        // word until it is no longer below the second.
                                                        while (true)
                                                        {
                                                            // sltu $2, $3, $4
                                                            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                                                            {
                                                                var condStep = ctx->GetU64(2) == ctx->GetU64(0);
                                                                if (condStep) break;
                                                                // addiu $3, $3, 12
                                                                ctx->SetS32(3, ctx->GetS32(3) + 12);
                                                            }
                                                        }
                                                        // lw $4, 0x0($16)
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                                    }
                                                }
                                                {
                                                    // sub_003C0540 receives the element's first word
                                                    // only when that word is non-zero.
                                                    var condBuf = ctx->GetU64(4) == ctx->GetU64(0);
                                                    if (condBuf)
                                                    {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                                    }
                                                    else
                                                    {
                                                        // jal func_003C0540
                                                        ctx->SetU64(31, 0x1502C4);
                                                        sub_003C0540(ctx, ram);
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                                    }
                                                }
                                                // The exit test compares the element just handled
                                                // with the array start, re-read from the record,
                                                // before the pointer is decremented. So the first
                                                // element is still processed, and then the loop
                                                // stops.
                                                loopAgain = ctx->GetU64(2) != ctx->GetU64(16);
                                                ctx->SetS32(16, ctx->GetS32(16) + -32);
                                            } while (loopAgain);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        }
                                    }
                                    // jal func_003C0540
                                    ctx->SetU64(31, 0x1502DC);
                                    // addiu $4, $4, -16
                                    ctx->SetS32(4, ctx->GetS32(4) + -16);
                                    // The subtraction of 16 precedes the call, so sub_003C0540
                                    // receives the header address where the count was read, not
                                    // the array start.
                                    sub_003C0540(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                                }
                                // jal func_003C0480
                                ctx->SetU64(31, 0x1502E8);
                                // daddu $4, $17, $0
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // Runs for every non-null record, whether its array pointer was
                                // null or not.
                                sub_003C0480(ctx, ram);
                            }
                        }
                        // sw $0, 0x1FE0($19)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8160, ctx->GetU32(0));
                        // The slot at offset 8160 and the caller's first word are zeroed even when
                        // no record was found. A later call with the same argument then finds a
                        // zero first word and skips the body.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                        // lq $16, 0x40($29)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                    }
                }
            }
        }
        // Register 16 was already restored on both paths, so only 17, 18, 19 and 31 are read back
        // here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // After the frame is popped, the restored return address in register 31 is handed to the
        // dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
