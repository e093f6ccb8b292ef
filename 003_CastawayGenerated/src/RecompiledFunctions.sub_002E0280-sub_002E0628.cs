/*
 * These routines work on guest memory through a register context. Arguments arrive in registers 4
 * and 5, the result leaves in register 2, register 29 is the stack pointer and register 31 the
 * return address. Any routine that makes calls saves 31 and whichever of registers 16–18 it uses
 * in a stack frame, then restores them before returning through the dispatcher. One routine walks
 * objects linked through their +92 and +88 fields, recursing into each one, passing it to three
 * more calls and zeroing the fields; two accessors read those fields, and another counts the chain
 * through +92. One pair fills and clears the field at +348, and the last three resolve a call
 * target from a 12-byte record and call it indirectly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;
namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // align 8 function at 0x002e0280
    public static unsafe void sub_002E0280(CpuContext* ctx, byte* ram) {
        // Processes the object in register 4 depth first, handling the +92 side before the +88
        // side. Fields +72 and +80 are each passed to one call, and the linked objects at +92 and
        // +88 are run through this same routine and then three more calls. Every handled field is
        // zeroed, so a second run on the same object makes no calls. When the dispatcher's entry
        // check returns true the body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0280), ctx, ram)) { return; }
        // Opens a 48-byte frame: return address at +0, register 17 at +16, register 16 at +32; the
        // end of the routine reloads all three from these slots.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-48)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetVec(17));  // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetVec(16));  // sq
        // The object pointer is kept in register 17 because register 4 is rewritten as the
        // argument of every call below; 17 was saved above, so using it here is undone at exit.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(0), ctx->GetU64(31));  // sd
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(72)));  // lw
        // A zero +72 field skips the call; +92 is loaded on both paths, so register 16 holds the
        // first linked object either way.
        if (ctx->GetU64(4) == ctx->GetU64(0)) {  // beq
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(92)));  // lw
        } else {
            // delay slot
            ctx->SetU64(31, 0x002E0280 + 40);  // jal
            // Register 4 still holds the +72 value loaded above, so that value is the argument of
            // this call.
            sub_00344060(ctx, ram);
            // Clearing the field after the call means a later run on the same object skips this
            // call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(72), ctx->GetU32(0));  // sw
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(92)));  // lw
        }
        if (ctx->GetU64(16) == ctx->GetU64(0)) {  // beq
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(88)));  // lw
        } else {
            // delay slot
            ctx->SetU64(31, 0x002E0280 + 64);  // jal
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
            // Recursion on the +92 object; each level saves registers 16 and 17 in its own frame,
            // so they still hold this level's linked object and owner when the call returns.
            // Recursion depth grows with the depth of the linked structure.
            sub_002E0280(ctx, ram);
            // delay slot
            ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)(68)));  // addiu
            ctx->SetU64(31, 0x002E0280 + 76);  // jal
            // The linked object is passed at offset 68 to sub_00261698 and at offset 4 to
            // sub_0024D488, both with 2 as second argument; each address is rebuilt from register
            // 16 because argument registers are not kept across calls.
            ctx->SetS32(5, 2);  // addiu
            sub_00261698(ctx, ram);
            // delay slot
            ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)(4)));  // addiu
            ctx->SetU64(31, 0x002E0280 + 88);  // jal
            ctx->SetS32(5, 2);  // addiu
            sub_0024D488(ctx, ram);
            // delay slot
            ctx->SetU64(31, 0x002E0280 + 96);  // jal
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
            // The linked object itself goes to sub_003C0480 last, then the +92 field is cleared
            // and +88 loaded for the next step.
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(92), ctx->GetU32(0));  // sw
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(88)));  // lw
        }
        // Same sequence for the +88 object; on both paths register 4 ends up holding the +80 field
        // for the final step.
        if (ctx->GetU64(16) == ctx->GetU64(0)) {  // beq
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(80)));  // lw
        } else {
            // delay slot
            ctx->SetU64(31, 0x002E0280 + 120);  // jal
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
            sub_002E0280(ctx, ram);
            // delay slot
            ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)(68)));  // addiu
            ctx->SetU64(31, 0x002E0280 + 132);  // jal
            ctx->SetS32(5, 2);  // addiu
            sub_00261698(ctx, ram);
            // delay slot
            ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)(4)));  // addiu
            ctx->SetU64(31, 0x002E0280 + 144);  // jal
            ctx->SetS32(5, 2);  // addiu
            sub_0024D488(ctx, ram);
            // delay slot
            ctx->SetU64(31, 0x002E0280 + 152);  // jal
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(88), ctx->GetU32(0));  // sw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(80)));  // lw
        }
        // The zero test on the +80 value is taken before the frame's saved register 16 is
        // reloaded; on the call path 16 is reloaded from the frame again after the call.
        bool cmp_0x002e0280_400 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));  // lq
        if (!cmp_0x002e0280_400) {  // bnez
            ctx->SetU64(31, 0x002E0280 + 176);  // jal
            // Register 4 still holds the +80 value as this call's argument; the field is cleared
            // right after.
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(80), ctx->GetU32(0));  // sw
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));  // lq
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(16)));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(48)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0348
    public static unsafe void sub_002E0348(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0348), ctx, ram)) { return; }
        // Returns the +92 field of the object in register 4 in register 2, with no frame and no
        // calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(92)));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0350
    public static unsafe void sub_002E0350(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0350), ctx, ram)) { return; }
        // Returns the +88 field of the object in register 4 in register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(88)));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0358
    public static unsafe void sub_002E0358(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0358), ctx, ram)) { return; }
        // Counts objects along the +92 chain, including the starting object in register 4.
        // Example: object→A→0 loads A, enters the loop, loads A's +92 as 0, bumps the count to 2
        // and stops, returning 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(92)));  // lw
        bool cmp_0x002e0358_32 = (ctx->GetU64(3) == ctx->GetU64(0));
        // The count is set before the test, so an object whose +92 is zero yields 1.
        ctx->SetS32(2, (int)(1));  // addiu
        if (!cmp_0x002e0358_32) {  // bnez
            bool cmp_0x002e0358_40;
            do {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(92)));  // lw
                cmp_0x002e0358_40 = (ctx->GetU64(3) == ctx->GetU64(0));
                // delay slot
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(1)));  // addiu
            } while (!cmp_0x002e0358_40);  // bnez
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0388
    public static unsafe void sub_002E0388(CpuContext* ctx, byte* ram) {
        // Fills +348 of the object in register 4 only while that field is zero, so repeated calls
        // keep the first value. A word read from a fixed address goes to sub_00344EC8; a zero
        // result leaves everything unchanged. Otherwise sub_00462CF0 produces the value stored at
        // +348, then sub_00462EE8 is called with it and codes 6, 5, 47, 48, 49, 50 and 14, plus 15
        // when register 5 was non-zero on entry.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0388), ctx, ram)) { return; }
        // Frame of 64 bytes: return address at +0, register 18 at +16, register 17 at +32,
        // register 16 at +48.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetVec(17));  // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetVec(18));  // sq
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetVec(16));  // sq
        // The incoming second argument is kept in register 18 because it is only tested after
        // several calls.
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));  // or
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(0), ctx->GetU64(31));  // sd
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
        if (ctx->GetU64(2) == ctx->GetU64(0)) {  // bnez
            ctx->SetS32(2, (int)((5373952)));  // lui
            ctx->SetU64(31, 0x002E0388 + 48);  // jal
            // Register 2 holds the upper part of a fixed address and 22284 completes it; the word
            // found there is the argument of sub_00344EC8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(22284)));  // lw
            sub_00344EC8(ctx, ram);
            // The result is kept in register 16 because it is the first argument of every later
            // call.
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));  // or
            // delay slot
            bool cmp_0x002e0388_84 = (ctx->GetU64(16) == ctx->GetU64(0));
            // Register 7 is set before the zero test, so sub_00462CF0 gets 100 as its fourth
            // argument; its other arguments are the sub_00344EC8 result, 0, and an address formed
            // from a fixed upper part minus 1408.
            ctx->SetS32(7, (int)(100));  // ori
            if (!cmp_0x002e0388_84) {  // beqz
                ctx->SetS32(6, (int)((5046272)));  // lui
                ctx->SetS32(6, (int)(ctx->GetS32(6) + (int)(-1408)));  // addiu
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 80);  // jal
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // or
                sub_00462CF0(ctx, ram);
                // delay slot
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));  // or
                // Stored before the calls because every later call reloads its second argument
                // from +348 instead of relying on register 5 after a call; only the first call
                // uses register 5 as set from the result.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(348), ctx->GetU32(2));  // sw
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 100);  // jal
                ctx->SetS32(6, 6);  // addiu
                // Only the code in register 6 changes between these calls; the object and the +348
                // value are passed each time.
                sub_00462EE8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 116);  // jal
                ctx->SetS32(6, 5);  // addiu
                sub_00462EE8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 132);  // jal
                ctx->SetS32(6, 47);  // addiu
                sub_00462EE8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 148);  // jal
                ctx->SetS32(6, 48);  // addiu
                sub_00462EE8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 164);  // jal
                ctx->SetS32(6, 49);  // addiu
                sub_00462EE8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 180);  // jal
                ctx->SetS32(6, 50);  // addiu
                sub_00462EE8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                ctx->SetU64(31, 0x002E0388 + 196);  // jal
                ctx->SetS32(6, 14);  // addiu
                sub_00462EE8(ctx, ram);
                // The final call, with code 15, runs only when the second argument saved in
                // register 18 was non-zero.
                bool cmp_0x002e0388_272 = (ctx->GetU64(18) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or
                if (!cmp_0x002e0388_272) {  // bnez
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(348)));  // lw
                    ctx->SetU64(31, 0x002E0388 + 216);  // jal
                    ctx->SetS32(6, 15);  // addiu
                    sub_00462EE8(ctx, ram);
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(48)));  // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));  // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(16)));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(64)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0478
    public static unsafe void sub_002E0478(CpuContext* ctx, byte* ram) {
        // Clears +348 of the object in register 4 when it is non-zero: the same fixed-address word
        // is passed to sub_00344EC8, and if that returns non-zero, the result and the +348 value
        // go to sub_00462E08 and the field is zeroed. When sub_00344EC8 returns zero, +348 keeps
        // its value.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0478), ctx, ram)) { return; }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetVec(16));  // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(0), ctx->GetU64(31));  // sd
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(348)));  // lw
        // The zero test is taken before register 2 is reused for the upper part of the fixed
        // address.
        bool cmp_0x002e0478_20 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((5373952)));  // lui
        if (!cmp_0x002e0478_20) {  // beq
            ctx->SetU64(31, 0x002E0478 + 36);  // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(22284)));  // lw
            sub_00344EC8(ctx, ram);
            // delay slot
            bool cmp_0x002e0478_76 = (ctx->GetU64(2) == ctx->GetU64(0));
            if (!cmp_0x002e0478_76) {  // beqz
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(348)));  // lw
                ctx->SetU64(31, 0x002E0478 + 56);  // jal
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));  // or
                // The +348 value is read into register 5 before the call, and the field is then
                // cleared through register 16, which holds the object across the call.
                sub_00462E08(ctx, ram);
                // delay slot
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(348), ctx->GetU32(0));  // sw
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(16)));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(32)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e04c8
    public static unsafe void sub_002E04C8(CpuContext* ctx, byte* ram) {
        // Calls sub_00306610 with arguments built from constants. Register 4 is the word at the
        // fixed address used above, register 5 is an address at a fixed upper part minus 784,
        // registers 6 and 7 are zero and register 8 is one. Register 9 is one of two addresses
        // chosen by the incoming register 5. The incoming register 4 is ignored, and whatever
        // sub_00306610 leaves in register 2 is returned.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E04C8), ctx, ram)) { return; }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-16)));
        ctx->SetS32(2, (int)((5373952)));  // lui
        ctx->SetS32(3, (int)((5046272)));  // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(0), ctx->GetU64(31));  // sd
        ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)(22284)));  // addiu
        // delay slot
        bool cmp_0x002e04c8_24 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(-784)));  // addiu
        if (!cmp_0x002e04c8_24) {  // bnez
            ctx->SetS32(2, (int)((5046272)));  // lui
            // delay slot
            ctx->SetS32(9, (int)(ctx->GetS32(2) + (int)(-968)));  // addiu
        } else {
            ctx->SetS32(2, (int)((5046272)));  // lui
            // delay slot
            ctx->SetS32(9, (int)(ctx->GetS32(2) + (int)(-984)));  // addiu
        }
        // Register 4 held the fixed address until here; it now becomes the word stored there.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(0)));  // lw
        ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));  // or
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // or
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));  // or
        ctx->SetS32(8, (int)(1));  // addiu
        ctx->SetU64(31, 0x002E04C8 + 72);  // jal
        sub_00306610(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(16)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0520
    public static unsafe void sub_002E0520(CpuContext* ctx, byte* ram) {
        // Stores register 5 at +460 of the object in register 4 only when the value lies in
        // 1..9998, and returns 1 in register 2 when it stored, 0 otherwise. Subtracting 1 and
        // testing unsigned below 9998 covers both ends at once: 0 becomes -1, a huge unsigned
        // value; 9999 gives 9998, not below; 9998 gives 9997 and is stored.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0520), ctx, ram)) { return; }
        ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)(-1)));  // addiu
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)(9998) ? 1 : 0));  // sltiu
        if (ctx->GetU64(2) != ctx->GetU64(0)) {  // beqz
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)(460), ctx->GetU32(5));  // sw
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0538
    public static unsafe void sub_002E0538(CpuContext* ctx, byte* ram) {
        // Calls a target described by the 12-byte record in register 4. The halfword at +0 is an
        // adjustment, the signed halfword at +2 picks the mode, +4 is either a halfword offset or
        // a word address, and the word at +8 is a base pointer. The base plus the final adjustment
        // becomes register 4 for the target. Register 5 passes through untouched, and the target's
        // register 2 comes back as this routine's result.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0538), ctx, ram)) { return; }
        // Frame of 32 bytes: an 8-byte scratch slot at +0 and the return address at +16.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetU64(31));  // sd
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)(2))));  // lh
        bool cmp_0x002e0538_16 = (ctx->GetS64(7) < 0L);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(8)));  // lw
        // For a non-negative +2 index, the signed halfword at +4 is added to the base, and the
        // word stored at that spot is a table address. The 8-byte entry ends at table + 8 × index.
        // Example: index 2 with table T reads bytes T+8..T+15.
        if (!cmp_0x002e0538_16) {  // bltz
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)(4))));  // lh
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));  // addu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(0)));  // lw
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));  // addu
            // The left load at end-1 and the right load at end-8 together assemble the 8 entry
            // bytes whatever their alignment; copying them to the scratch slot lets the parts be
            // read with plain loads.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-1)));  // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-8)));  // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(7));  // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(0));  // sdr
            // Bytes 4..7 of the entry are the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(4)));  // lw
        } else {
            // For a negative +2 value, the word at +4 is itself the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(4)));  // lw
        }
        bool cmp_0x002e0538_80 = (ctx->GetS64(7) < 0L);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)(0))));  // lh
        if (!cmp_0x002e0538_80) {  // bltz
            // In the table case, the entry's leading halfword is added to the record's +0
            // halfword; otherwise +0 alone is used. Example: +0 of 4 and an entry halfword of 8
            // give register 4 = base + 12.
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(0))));  // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));  // addu
        } else {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        }
        // The target is captured before registers 31 and 4 are rewritten for the call.
        uint target_0x002e0538 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E0538 + 104);  // jalr
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));  // addu
        RuntimeDispatcher.CallIndirect(target_0x002e0538, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(32)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e05b0
    public static unsafe void sub_002E05B0(CpuContext* ctx, byte* ram) {
        // Same resolution and call as the routine at 0x002E0538, but registers 7, 8 and 9 serve as
        // scratch instead of 6, 7 and 8, so both register 5 and register 6 reach the target
        // unchanged.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E05B0), ctx, ram)) { return; }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetU64(31));  // sd
        ctx->SetS32(8, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (uint)(2))));  // lh
        bool cmp_0x002e05b0_16 = (ctx->GetS64(8) < 0L);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(8)));  // lw
        if (!cmp_0x002e05b0_16) {  // bltz
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (uint)(4))));  // lh
            ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));  // addu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(0)));  // lw
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));  // addu
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-1)));  // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-8)));  // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(7));  // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(0));  // sdr
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(4)));  // lw
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(4)));  // lw
        }
        bool cmp_0x002e05b0_80 = (ctx->GetS64(8) < 0L);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (uint)(0))));  // lh
        if (!cmp_0x002e05b0_80) {  // bltz
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(0))));  // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));  // addu
        } else {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        }
        uint target_0x002e05b0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E05B0 + 104);  // jalr
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));  // addu
        RuntimeDispatcher.CallIndirect(target_0x002e05b0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(32)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // align 8 function at 0x002e0628
    public static unsafe void sub_002E0628(CpuContext* ctx, byte* ram) {
        // Same as the routine at 0x002E0538, including scratch registers 6–8, so only register 5
        // passes through to the target.
        if (RuntimeDispatcher.CheckEntry((uint)(0x002E0628), ctx, ram)) { return; }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetU64(31));  // sd
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)(2))));  // lh
        bool cmp_0x002e0628_16 = (ctx->GetS64(7) < 0L);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(8)));  // lw
        if (!cmp_0x002e0628_16) {  // bltz
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)(4))));  // lh
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));  // addu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(0)));  // lw
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));  // addu
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-1)));  // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-8)));  // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(7));  // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(0));  // sdr
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(4)));  // lw
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(4)));  // lw
        }
        bool cmp_0x002e0628_80 = (ctx->GetS64(7) < 0L);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)(0))));  // lh
        if (!cmp_0x002e0628_80) {  // bltz
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)(0))));  // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));  // addu
        } else {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));  // or
        }
        uint target_0x002e0628 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E0628 + 104);  // jalr
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));  // addu
        RuntimeDispatcher.CallIndirect(target_0x002e0628, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(16)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(32)));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
