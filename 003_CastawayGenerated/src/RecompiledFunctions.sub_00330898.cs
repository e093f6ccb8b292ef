/*
 * Reconciles a state word in the structure addressed by register 4 with the word that register 5
 * points to, using the fields at offsets 1344, 1496 and 1504. It runs as guest code over the
 * CpuContext registers and ram. A 64-byte stack frame saves registers 16 to 18 and the return
 * address. The body then sets the flag at 1504 to 1, or clears or rewrites the word at 1496, and
 * may call sub_0040DE70, sub_0040D9C0, sub_004127D8 or sub_004128A0 with register 4 set to
 * 5816128.
 */
namespace Castaway.Generated;
using Castaway.Core;
using System.Runtime.Intrinsics;

public static partial class RecompiledFunctions {
    public static unsafe void sub_00330898(CpuContext* ctx, byte* ram) {
        // The number passed is 0x330898, the address in this method's name; when the dispatcher
        // returns true, the whole body is skipped, frame setup included.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3344536u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);  // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));  // sq
        // Register 16 keeps the structure pointer and register 18 the word pointer, because
        // registers 4 and 5 are overwritten later as call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // sq
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));  // addu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));  // lw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1344u)));  // lw
        // Register 3 holds the word at the pointer and register 2 the field at 1344; equal values
        // store 1 at offset 1504.
        bool condition = (ctx->GetU64(2) == ctx->GetU64(3));  // beq
        ctx->SetS32(2, 1);  // li (delay slot)
        bool storeFlag = condition;
        if (!condition) {
            // A zero word also stores 1 at 1504; otherwise register 5 takes the field at 1496 for
            // the checks below.
            bool condition_1 = (ctx->GetU64(3) == ctx->GetU64(0));  // beql
            if (!condition_1) {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1496u)));  // lw
            } else {
                ctx->SetS32(2, 1);  // likely-delay slot
                storeFlag = true;
            }
        }
        if (storeFlag) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1504u, ctx->GetU32(2));  // sw
        } else {
            bool condition_2 = (ctx->GetU64(5) != ctx->GetU64(0));  // bne
            // When the field at 1496 is zero, only the flag at 1504 is reloaded for the test
            // below.
            if (!condition_2) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1504u)));  // lw
            } else {
                bool condition_3 = (ctx->GetU64(5) == ctx->GetU64(3));
                ctx->SetS32(6, 1);  // li (delay slot)
                if (!condition_3) {
                    // The 1496 field differs from the word, so sub_0040DE70 is called with
                    // register 4 = 5832704 - 16576 = 5816128 and register 5 still holding the 1496
                    // value; then 1496 is cleared.
                    ctx->SetS32(4, 5832704);  // lui
                    ctx->SetU64(31, 3344628ul);  // bal + 20 (return address)
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);  // addiu
                    sub_0040DE70(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1496u, ctx->GetU32(0));  // sw
                } else {
                    ctx->SetS32(4, 5832704);  // lui
                    ctx->SetU64(31, 3344648ul);  // bal + 20 (return address)
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);  // addiu
                    // The 1496 field matches the word; a nonzero result from sub_0040D9C0 clears
                    // 1496 and sets 1504 to 1.
                    sub_0040D9C0(ctx, ram);
                    bool condition_4 = (ctx->GetU64(2) == ctx->GetU64(0));  // beql
                    ctx->SetS32(2, 1);  // li
                    if (!condition_4) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1496u, ctx->GetU32(0));  // sw
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1504u, ctx->GetU32(2));  // sw
                    }
                }
                // The flag is reread from memory because either call path above may have rewritten
                // it.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1504u)));  // lw
            }
            // Only a zero flag goes on, and only if 1496 is also zero; otherwise control falls to
            // the epilogue.
            bool condition_5 = (ctx->GetU64(2) != ctx->GetU64(0));  // bnel
            if (!condition_5) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1496u)));  // lw
                bool condition_6 = (ctx->GetU64(2) != ctx->GetU64(0));  // bnel
                if (!condition_6) {
                    ctx->SetS32(2, 5832704);  // lui
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));  // lw
                    // Register 17 holds 5816128 across the calls so register 4 can be reset from
                    // it; this is why register 17 is saved in the frame.
                    ctx->SetS32(17, ctx->GetS32(2) + -16576);  // addiu
                    ctx->SetU64(31, 3344708ul);  // bal + 20 (return address)
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // addu
                    sub_0040D9C0(ctx, ram);
                    bool condition_7 = (ctx->GetU64(2) == ctx->GetU64(0));  // beq
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // addu (delay slot)
                    // A nonzero result calls sub_004127D8 with the word, 0 and 0 in registers 5 to
                    // 7, then clears 1496 and sets 1504 to 1.
                    if (!condition_7) {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));  // lw
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // move
                        ctx->SetU64(31, 3344732ul);  // bal + 20 (return address)
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move
                        sub_004127D8(ctx, ram);
                        ctx->SetS32(3, 1);  // li
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1496u, ctx->GetU32(0));  // sw
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1504u, ctx->GetU32(3));  // sw
                    } else {
                        // A zero result calls sub_004128A0 instead, then rereads the word after
                        // the call and records it at 1496.
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));  // lw
                        ctx->SetU64(31, 3344760ul);  // bal + 20 (return address)
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // addu
                        sub_004128A0(ctx, ram);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));  // lw
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1496u, ctx->GetU32(3));  // sw
                    }
                }
            }
        }
        // Reloads registers 16 to 18 and 31 from the offsets they were saved to before the 64
        // bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 64);  // addiu
        // Control goes to the restored register 31 address through the dispatcher, not through a
        // C# return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr
    }
}
