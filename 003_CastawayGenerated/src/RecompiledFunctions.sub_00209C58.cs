/*
 * Runs one routine against the CPU context and guest RAM, using register 29 as the stack pointer,
 * registers 4–7 as arguments, register 2 as the result and register 31 as the return address. It
 * returns 0 when argument register 5 is zero, or when the word reached through offset 308 of the
 * register-4 object is zero. Otherwise it calls sub_00209048 and fills the stack scratch area
 * through sub_00262B80. When a word of that result is nonzero, it also builds a three-word record,
 * writes a table slot and makes an indirect call. It then hands the result to sub_003BFF60 and
 * returns 1.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions translated to C# by Castaway.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_00209C58(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this address, so the whole body, frame setup
        // included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00209C58, ctx, ram))
        {
            return;
        }

        // The 224-byte frame holds saved registers at offsets 80–223 and leaves scratch space from
        // offset 0, whose address later calls receive.
        ctx->SetS32(29, (ctx->GetS32(29) + -224));
        // Registers 16–23 are saved at full 128-bit width in 16-byte slots because the body
        // overwrites them and must restore them before returning.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(19));
        // Register 6 and register 4 are copied into saved registers 23 and 19 so they outlive the
        // calls below; adding register 0, always zero, is a plain move.
        ctx->SetU64(23, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(17));
        ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(22));
        // Register 31 is saved because each call below loads its own return address there.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU64(31));
        // A zero register 5 skips straight to the restore code with 0 already in register 2.
        var tmp46 = ((ctx->GetU64(5) == ctx->GetU64(0)) ? 1UL : 0UL);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if ((tmp46 == 0))
        {
            // The word at offset 308 is used as an address and its first word is tested; zero also
            // returns 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 308)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            var tmp54 = ((ctx->GetU64(3) == ctx->GetU64(0)) ? 1UL : 0UL);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if ((tmp54 == 0))
            {
                // Before each call, register 31 gets the address following the call site, as a
                // jump-and-link would.
                ctx->SetU64(31, 0x00209CAC);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00209048(ctx, ram);
                // The sub_00209048 result stays in register 18; it is read at offsets 4, 8, 12 and
                // 24 and passed to sub_003BFF60 at the end.
                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
                // When the stack pointer is a multiple of 16, OR with 8 equals adding 8, so
                // sub_00262B80 gets the frame base, base plus 8, and 64.
                ctx->SetU64(5, (ctx->GetU64(29) | 8));
                ctx->SetU64(31, 0x00209CC4);
                ctx->SetS32(6, 64);
                sub_00262B80(ctx, ram);
                ctx->SetS32(3, (ctx->GetS32(23) + 1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
                // The register-6 argument plus one is truncated to 16 bits, so 0xFFFF becomes 0.
                ctx->SetU64(22, (ctx->GetU64(3) & 65535));
                var tmp118 = ((ctx->GetU64(2) == ctx->GetU64(0)) ? 1UL : 0UL);
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 24)));
                // A zero word at offset 12 skips the record, the table store and the indirect
                // call, but still reaches sub_003BFF60 and returns 1.
                if ((tmp118 == 0))
                {
                    ctx->SetU64(31, 0x00209CE4);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, 12);
                    ctx->SetU64(31, 0x00209CF4);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // The record in register 16 gets the offset-8 word at offset 0, a second
                    // sub_003BFB58 result or 0 at offset 4, and 1 at offset 8.
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    var tmp144 = ((ctx->GetU64(17) == ctx->GetU64(0)) ? 1UL : 0UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(17));
                    if ((tmp144 == 0))
                    {
                        ctx->SetU64(31, 0x00209D08);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00209D18);
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_003BFB58(ctx, ram);
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // A zero offset-8 word skips the second allocation-style call and stores 0
                        // at offset 4.
                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    ctx->SetS32(2, 1);
                    ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(2));
                    ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(21)));
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x00209D40);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
                    // Arguments are the offset-4 value, register 18 plus its offset-4 word, and
                    // the offset-8 word.
                    sub_00463750(ctx, ram);
                    var tmp214 = ((ctx->GetU64(20) == ctx->GetU64(0)) ? 1UL : 0UL);
                    // The index times 4 selects a word slot in the table based at offset 328 of
                    // the object, so index 5 gives byte offset 20.
                    ctx->SetS32(2, (int)(ctx->GetU32(23) << 2));
                    if ((tmp214 == 0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 328)));
                        // Shifting left then arithmetically right by 16 sign-extends: 0x8000
                        // becomes -32768, while 0x7FFF stays 32767.
                        ctx->SetS32(7, (int)(ctx->GetU32(22) << 16));
                        ctx->SetS32(6, 1952972800);
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0), ctx->GetU32(20));
                        ctx->SetS32(7, (ctx->GetS32(7) >> 16));
                        ctx->SetU64(6, (ctx->GetU64(6) | 28002));
                        ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 12)));
                        ctx->SetS32(9, 1);
                        // The signed halfword at offset 248 is added to the object address to form
                        // the first argument, and the word at offset 252 is the call target.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 248)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 252)));
                        var tmp244 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00209D84);
                        ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tmp244, ctx, ram);
                    }
                }
                // This point is reached on every path that passed both zero tests.
                ctx->SetU64(31, 0x00209D8C);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00209D98);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        // Saved registers are reloaded from their slots, the frame is released, and OnReturn
        // receives the caller's address from register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetS32(29, (ctx->GetS32(29) + 224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
