/*
 * A set of routines that each act on a CpuContext register file and a byte* RAM image through
 * Ps2Memory, one routine per entry address. Arguments arrive in registers 4–7 and results leave in
 * register 2; register 29 is the stack pointer and register 31 the return address. Register 0
 * serves as zero: adding it copies a value, comparing with it tests for zero, and storing it
 * writes zero. Most routines take an object in register 4 whose word at +64 points to a state
 * block. That block holds a 12-byte handler table (filled by sub_0046CC30, invoked by sub_0046CC78
 * and sub_0046CCF0) and pointers whose word at +40 is cleared by sub_0046CDB0 and set by
 * sub_0046CE30, while sub_0046CF00–sub_0046CF38 keep a separate bump-allocation descriptor.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes 1 to offset 2168 of the state block reached through the argument's +64 word, and also
    /// returns 1 in register 2.
    /// </summary>
    public static unsafe void sub_0046CB88(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(0x46CB88u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 2168u, ctx->GetU32(2));
        // Control goes back to the address in register 31, so the caller's return address must not
        // be changed without being restored first.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the state block: it zeroes several of its fields, marks +152 with -1, calls
    /// sub_0046C208 on it, then zeroes more fields, forces one bit on in a fixed word of memory and
    /// returns 1.
    /// </summary>
    public static unsafe void sub_0046CB98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CB98u, ctx, ram)) return;
        // A 32-byte frame holds the saved register 31 at +16 and register 16 at +0; both are
        // reloaded before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(3, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // Register 16 keeps the state block for the rest of the routine, and the code relies on it
        // still holding that block after sub_0046C208 returns.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2168u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        // Register 2 still holds a copy of the original argument, so this clears offset 8 of the
        // argument object, not of the state block.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192u, ctx->GetU32(0));
        ctx->SetU64(31, 0x46CBD4u);
        // The -1 is in place before sub_0046C208 runs, and register 4 already holds the state
        // block as that call's argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(3));
        sub_0046C208(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2136u, ctx->GetU32(0));
        // Read-modify-write of the word at 268435456 | 8208: it is masked with 0xFF7FFFFF
        // (clearing bit 23) and then ORed with 0x800000, so bit 23 ends up set and all other bits
        // are kept.
        ctx->SetS32(5, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(5) | 8208ul);
        ctx->SetS32(4, -8454144);
        ctx->SetS32(6, 8388608);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The routine always returns 1, overwriting whatever sub_0046C208 left in register 2.
        ctx->SetS32(2, 1);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the first word of the state block reached through the argument's +64 word.
    /// </summary>
    public static unsafe void sub_0046CC18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CC18u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores handler slot number register 5 in the state block's table: function in register 6,
    /// argument in register 7, and the current register 28, returning the function word previously
    /// in that slot.
    /// </summary>
    public static unsafe void sub_0046CC30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CC30u, ctx, ram)) return;
        ctx->SetS32(2, 12);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        {
            // A signed 32×32 multiply stores the low and high halves, sign-extended, in LO and HI,
            // and also puts the low half in the destination register.
            var lo64 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)lo64;
            ctx->HI = (ulong)(int)(lo64 >> 32);
            ctx->SetS32(5, (int)lo64);
        }
        // Slot i starts at base + 12i, and its three words sit at +12, +16 and +20 from there; for
        // i = 2 they are base+36, base+40 and base+44.
        ctx->SetS32(3, ctx->GetS32(8) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(7));
        // The value of register 28 is saved with the slot so that sub_0046CC78 can load it before
        // calling the slot's function.
        ctx->SetU64(3, ctx->GetU64(28) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 20u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls the handler in the slot whose number is the word that register 5 points to, and
    /// returns the handler's result; it returns 0 if the object, its state block or the slot's
    /// function word is zero.
    /// </summary>
    public static unsafe void sub_0046CC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CC78u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 9 carries the result; it stays 0 unless the handler runs.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        bool trueBranch40 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (!trueBranch40)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            bool trueBranch56 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(8, 12);
            if (!trueBranch56)
            {
                // Register 5 points to the slot number rather than holding it, and the same
                // pointer is passed on to the handler unchanged.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                {
                    var lo64 = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
                    ctx->LO = (ulong)(int)lo64;
                    ctx->HI = (ulong)(int)(lo64 >> 32);
                    ctx->SetS32(3, (int)lo64);
                }
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(3));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                bool trueBranch96 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
                // An empty slot (function word 0) returns 0 without making any call.
                if (trueBranch96)
                {
                    goto label_376;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                // Register 28 is parked in register 16 and replaced with the slot's saved value
                // for the length of the call; register 16 was pushed on entry for this reason.
                ctx->SetU64(16, ctx->GetU64(28) + ctx->GetU64(0));
                ctx->SetU64(28, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                {
                    var lo64 = (long)ctx->GetS32(2) * (long)ctx->GetS32(8);
                    ctx->LO = (ulong)(int)lo64;
                    ctx->HI = (ulong)(int)(lo64 >> 32);
                    ctx->SetS32(3, (int)lo64);
                }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(6));
                var funcPtr200 = ctx->GetU32(7);
                ctx->SetU64(31, 0x46CCD0u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                // The handler receives the original object in register 4, the slot-number pointer
                // in register 5, the slot's argument word in register 6, and its own address in
                // register 7.
                RuntimeDispatcher.CallIndirect(funcPtr200, ctx, ram);
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(28) + ctx->GetU64(0));
                // The caller's register 28 is restored from register 16; the write to register 2
                // just before this is replaced by register 9 at the exit.
                ctx->SetU64(28, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
label_376:
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Invokes handler slot 1 in the same way as sub_0046CC78, with the slot number 1 kept in a
    /// stack word, and always returns 1.
    /// </summary>
    public static unsafe void sub_0046CCF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CCF0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(16));
        bool trueBranch20 = ctx->GetU64(4) == ctx->GetU64(0);
        // The stack word at +0 holds 1, and register 5 is pointed at it, so the handler reads slot
        // number 1 just as it would through sub_0046CC78.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        if (!trueBranch20)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            bool trueBranch36 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            if (trueBranch36)
            {
                goto label_256;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            bool trueBranch64 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            if (trueBranch64)
            {
                goto label_228;
            }
            // For slot 1 the function, argument and register 28 words are at +24, +28 and +32 of
            // the state block (base + 12 + 12).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetU64(16, ctx->GetU64(28) + ctx->GetU64(0));
            ctx->SetU64(28, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 12);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            {
                var lo64 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)lo64;
                ctx->HI = (ulong)(int)(lo64 >> 32);
                ctx->SetS32(8, (int)lo64);
            }
            ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(6));
            var funcPtr144 = ctx->GetU32(7);
            ctx->SetU64(31, 0x46CD48u);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            // The handler's return value is not kept; register 28 is restored from register 16
            // after the call.
            RuntimeDispatcher.CallIndirect(funcPtr144, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(28) + ctx->GetU64(0));
            ctx->SetU64(28, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Every path, including a null object, null state block or empty slot, leaves 1 in
        // register 2.
        ctx->SetS32(2, 1);
label_256:
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
label_228:
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the object on to sub_0046C740 when the state block's word at +388 equals 3, and to
    /// sub_0046C8B0 otherwise; the callee's register 2 is returned unchanged.
    /// </summary>
    public static unsafe void sub_0046CD68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CD68u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, 3);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 388u));
        // Register 3 holds the constant 3 being compared against; register 4 already holds the
        // state block, so the original object is copied back into register 4 from register 7
        // before either call.
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetU64(31, 0x46CD90u);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            sub_0046C8B0(ctx, ram);
            bool useGpr31PhiIL0 = true;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (useGpr31PhiIL0)
            {
                goto label_120;
            }
        }
        ctx->SetU64(31, 0x46CDA0u);
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        sub_0046C740(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
label_120:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For each of six pointers in the state block, if it is nonzero, zeroes the word at +40 of the
    /// object it points to; the routine returns 1.
    /// </summary>
    public static unsafe void sub_0046CDB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CDB0u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        // The offsets come in two runs 16 apart, 456/472/488 and 460/476/492; sub_0046CE30 sets
        // the same +40 word through the pointers at 464/480/496.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 456u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 472u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 488u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Picks a pointer from the object according to its word at +388, calls sub_00472248 on the
    /// object, and when that call returns nonzero sets the chosen pointer's +40 word to 1; the
    /// sub_00472248 result is returned.
    /// </summary>
    public static unsafe void sub_0046CE30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CE30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 3);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        // Unlike the routines above, this one reads +388 and +304 on the object in register 4
        // directly, not through its +64 word.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388u));
        bool condPending12 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 2);
        if (!condPending12)
        {
            // In state 3, a nonzero word at +304 causes sub_00471020 to be called with the object
            // and a fixed address in register 5, and +304 is then cleared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 304u));
            bool trueBranch36 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!trueBranch36)
            {
                ctx->SetS32(5, 5308416);
                ctx->SetU64(31, 0x46CE6Cu);
                ctx->SetS32(5, ctx->GetS32(5) + -30232);
                sub_00471020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 304u, ctx->GetU32(0));
                // +388 is read again after the call so that the choice below uses the value as it
                // stands after sub_00471020.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388u));
                ctx->SetS32(2, 2);
            }
        }
        // The pointer is chosen into register 17: state 1 takes +480, state 2 takes +496, and
        // state 3 takes +464; any other value also takes +464 but first calls sub_00471020 with a
        // second fixed address.
        bool trueBranch356 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1u : 0u);
        if (!trueBranch356)
        {
            bool trueBranch364 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!trueBranch364)
            {
                bool trueBranch380 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(5, 5308416);
                if (trueBranch380)
                {
                    goto label_172;
                }
                if (true)
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
                    goto label_216;
                }
            }
            ctx->SetS32(2, 3);
            bool condPending384 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(5, 5308416);
            if (condPending384)
            {
                goto label_224;
            }
            if (true)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
                goto label_244;
            }
label_172:;
            if (true)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 480u));
                goto label_244;
            }
        }
        if (true)
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
            goto label_244;
        }
// Reached only for a state of 3 or more that is not exactly 3.
label_224:
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
label_216:
        ctx->SetS32(5, ctx->GetS32(5) + -30200);
        ctx->SetU64(31, 0x46CECCu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00471020(ctx, ram);
label_244:
        ctx->SetU64(31, 0x46CED4u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Register 17 lives in a callee-saved slot of the frame, so the pointer chosen before this
        // call is still there when the result is tested.
        sub_00472248(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool trueBranch588 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        // The +40 word is written only on a nonzero result; a zero result leaves it as it was.
        if (!trueBranch588)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(2));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises a bump-allocation descriptor at register 4: +0 is the base (register 5), +4 is
    /// the size (register 6), and both the cursor +8 and the mark +12 start at the base.
    /// </summary>
    public static unsafe void sub_0046CF00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CF00u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves the current cursor (+8) into the mark (+12).
    /// </summary>
    public static unsafe void sub_0046CF18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CF18u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the cursor (+8) back to the mark (+12), which gives up every allocation made since the
    /// mark was saved, or since initialisation.
    /// </summary>
    public static unsafe void sub_0046CF28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CF28u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Allocates register 6 bytes aligned to register 7 from the descriptor at register 5; it
    /// returns the aligned start and advances the cursor, or returns 0 and calls sub_00471020 when
    /// the request does not fit.
    /// </summary>
    public static unsafe void sub_0046CF38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CF38u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero alignment raises Break with code 7 before the division.
        if (ctx->GetU64(7) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        // Rounds the cursor up to a multiple of the alignment as (cursor + align − 1) / align ×
        // align. Example: cursor 0x1005 with align 16 gives 0x1014 / 16 = 0x101, which becomes
        // 0x1010.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        {
            // The division is unsigned. For a zero divisor, LO is set to all ones and HI to the
            // dividend, so the code still runs on.
            var lhs = ctx->GetU32(2);
            var rhs = ctx->GetU32(7);
            if (rhs == 0)
            {
                ctx->LO = 0xFFFFFFFFFFFFFFFFul;
                ctx->HI = (ulong)(int)lhs;
            }
            else
            {
                ctx->LO = (ulong)(int)(lhs / rhs);
                ctx->HI = (ulong)(int)(lhs % rhs);
            }
        }
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(2, ctx->LO);
        {
            var lo64 = (long)ctx->GetS32(2) * (long)ctx->GetS32(7);
            ctx->LO = (ulong)(int)lo64;
            ctx->HI = (ulong)(int)(lo64 >> 32);
            ctx->SetS32(2, (int)lo64);
        }
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(6));
        // The request fails only when base + size is strictly below the new end, so a request that
        // exactly fills the region succeeds. Example: base 0x1000, size 0x100, aligned 0x1010 and
        // request 0x20 give end 0x1030, which is within 0x1100.
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, 5308416);
        }
        else
        {
            bool useGpr31PhiIL0 = true;
            // On success the new end becomes the cursor, and register 2 still holds the aligned
            // start, which is returned.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(4));
            if (useGpr31PhiIL0)
            {
                goto label_308;
            }
        }
        // On failure the first argument (kept in register 8) and a fixed address go to
        // sub_00471020, the cursor is left as it was, and 0 is returned.
        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(31, 0x46CF94u);
        ctx->SetS32(5, ctx->GetS32(5) + -30168);
        sub_00471020(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
label_308:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00475F78 with the address 104 bytes into the state block reached through the
    /// argument's +64 word, and returns 1 regardless of that call's result.
    /// </summary>
    public static unsafe void sub_0046CFA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x46CFA8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        ctx->SetU64(31, 0x46CFBCu);
        ctx->SetS32(4, ctx->GetS32(4) + 104);
        sub_00475F78(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
