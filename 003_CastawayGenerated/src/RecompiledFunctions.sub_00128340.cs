/*
 * Updates a set of byte counters kept in an object reached through the word at offset 672 of the
 * object passed in register 4, then reports the outcome as 1 or 0 in register 2. The outer method
 * builds a 64-byte stack frame, saves registers 16, 17, 18 and 31, runs Body and restores them
 * before handing register 31 to OnReturn. Body reads each limit by calling a target taken from a
 * table that the counter object points to at its offset 32. It bumps one counter and stops if it
 * is still below its limit; otherwise it resets it and moves on to the next counter. Register 18
 * holds the base object for all of Body.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and outputs travel through the register file in ctx and the memory in ram, not
    /// through C# parameters or return values.
    /// </summary>
    public static unsafe void sub_00128340(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the method returns at once, before any frame is built, so
        // nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x0012_8340u, ctx, ram)) return;
        // Lowers register 29 by 64 to reserve the frame; every save slot below is addressed from
        // this new value.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        // Copies the incoming register 4 into register 18, because Body reuses register 4 as the
        // first argument of every call and still needs the original base object afterwards.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Register 31 is saved because each call inside Body loads a new value into it, and
        // OnReturn needs the caller's value at the end.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Body runs between the saves and the restores, so every exit from it, early returns
        // included, passes through the restore code.
        Body(ctx, ram);
        // Restores use the same slots as the saves (16 at +48, 17 at +32, 18 at +16, 31 at +0) and
        // must run before register 29 is raised again.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // Register 2 is left as Body set it, so the caller sees the 1 or 0 result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // Every exit leaves register 2 at 1 or 0. Most steps share one pattern: read a counter
        // byte from the object at base+672, load the table pointer at that object's +32, read a
        // signed 16-bit adjustment and a 32-bit target from the table, add the adjustment to the
        // object pointer to form register 4, and call the target. The callee's result in register
        // 2 is then compared with the counter plus one.
        static void Body(CpuContext* ctx, byte* ram) {
            // A zero word at base+688 selects the main counter path; any other value takes the
            // short path through sub_0012A1E8 instead.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 688)));
            if (((ctx->GetU64(2) == ctx->GetU64(0)))) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            } else {
                // Short path: calls sub_0012A1E8 with the word at base+676 in register 4 and 3 in
                // register 5, and takes its result in register 2 as the limit for the counter byte
                // at base+696.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 676)));
                ctx->SetU64(31, 1213296UL);
                ctx->SetS32(5, 3);
                sub_0012A1E8(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 696)));
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                // Signed test of counter+1 < result. For example, a counter of 2 with a result of
                // 5 gives 3 < 5, so the counter is stored as 3; a counter of 4 gives 5 < 5, which
                // is false, so the method returns 0 and leaves the byte as it is.
                ctx->SetU64(2, (((ctx->GetS64(3) < ctx->GetS64(2))) ? 1UL : 0UL));
                bool limitReached = ((ctx->GetU64(2) == ctx->GetU64(0)));
                // Register 2 is set to 1 on both branches after the comparison has been captured
                // in the flag, so the later code keeps 1 unless it clears it.
                ctx->SetS32(2, 1);
                if (limitReached) {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    return;
                }
                // Only the low byte of the incremented value is stored, so 255 + 1 would be
                // written as 0.
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(18) + 696), unchecked((byte)ctx->GetU32(3)));
                return;
            }

            // Main path, first stage: the counter is the byte at offset 29 of the object from
            // base+672, and the table slot at +256 and +260 supplies the limit.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 29)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 256)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 260)));
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            {
            // The target is captured before register 4 is changed to the adjusted object pointer,
            // so the call uses the address that was read from the table.
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1213352UL);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            // Register 16 held counter+1 across the call, so this relies on it keeping its value
            // through CallIndirect; register 16 now becomes the 0 or 1 result of counter+1 <
            // limit.
            ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
            bool wrapped = ((ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetS32(2, 1);
            // Still below the limit: the object is reloaded from base+672 because the call may
            // have changed registers 3 and 4, then the byte at +29 is re-read, incremented and
            // stored. The method returns with 1.
            if (!wrapped) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 29)));
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 29), unchecked((byte)ctx->GetU32(3)));
                return;
            }

            // Byte 29 has reached its limit. The byte at +24 is tested against the table slot at
            // +208 and +212, without being changed.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 24)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 208)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 212)));
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1213416UL);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
            // Byte 29 is reset to 0 only when byte 24 + 1 is below its limit; otherwise byte 29
            // keeps its value. Both branches reload the object pointer into register 4 for the
            // next stage.
            if (((ctx->GetU64(16) == ctx->GetU64(0)))) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2) + 29), unchecked((byte)ctx->GetU32(0)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            }

            // Second stage, same shape as the first: the byte at +28 is checked against the table
            // slot at +248 and +252.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 28)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 248)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 252)));
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1213468UL);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
            wrapped = ((ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetS32(2, 1);
            // Byte 28 is still below its limit, so it is incremented in memory and the method
            // returns 1.
            if (!wrapped) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 28)));
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 28), unchecked((byte)ctx->GetU32(3)));
                return;
            }

            // The byte-24 check is repeated here, and byte 28 is reset to 0 only if it passes.
            // Register 5 receives the object pointer on both branches.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 24)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 208)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 212)));
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1213532UL);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
            if (((ctx->GetU64(16) == ctx->GetU64(0)))) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2) + 28), unchecked((byte)ctx->GetU32(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            }

            // Calls the table slot at +104 and +108 with no counter involved; its result is
            // compared with 28 and then with 35 to choose the branch.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 104)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 108)));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1213576UL);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetS32(3, 28);
            bool skipToUpdate = false;
            // A result other than 28 goes on to the check against 35. A result of 28 instead tests
            // the byte at +26 against the slot at +224 and +228 and jumps straight to the byte-26
            // update.
            if (((ctx->GetU64(2) != ctx->GetU64(3)))) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            } else {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                // Register 5 is cleared here, while the other steps leave it holding an object
                // pointer, so this call gets 0 as its second argument.
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
                ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 26)));
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 224)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 228)));
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                {
                uint _tgt = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, 1213624UL);
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                }
                // This register 16 result is what the byte-26 update below tests, in place of the
                // result from the slot at +240.
                ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
                skipToUpdate = true;
            }

            bool skipToTail = false;
            if (!skipToUpdate) {
                // Calls the slot at +104 and +108 a second time instead of reusing the first
                // result, since register 2 was already compared and register 3 has been replaced.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 104)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 108)));
                {
                uint _tgt = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, 1213652UL);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                }
                ctx->SetS32(3, 35);
                // A result other than 35 tests byte 26 against the slot at +240 and +244. A result
                // of 35 tests the byte at base+685 against the same slot.
                if (((ctx->GetU64(2) != ctx->GetU64(3)))) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                } else {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                    ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 685)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32)));
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 240)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 244)));
                    {
                    uint _tgt = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 1213696UL);
                    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                    }
                    // If byte 685 + 1 is not below the limit, register 4 gets the object and
                    // control jumps to the final stage, skipping the byte-26 update.
                    ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
                    if (((ctx->GetU64(16) == ctx->GetU64(0)))) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                        skipToTail = true;
                    } else {
                        // Increments byte 685 and passes its new value, masked to 8 bits, in
                        // register 5 to the slot at +424 and +428. That call's low result byte is
                        // stored at base+687.
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 685)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(18) + 685), unchecked((byte)ctx->GetU32(2)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 32)));
                        ctx->SetU64(5, (ctx->GetU64(2) & 255));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 424)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 428)));
                        {
                        uint _tgt = (uint)(ctx->GetU32(2));
                        ctx->SetU64(31, 1213748UL);
                        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                        }
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(18) + 687), unchecked((byte)ctx->GetU32(2)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                        // Byte 685 is read again after the first call and passed to the slot at
                        // +432 and +436, whose result byte goes to base+686.
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 685)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 32)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 432)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 436)));
                        {
                        uint _tgt = (uint)(ctx->GetU32(2));
                        ctx->SetU64(31, 1213780UL);
                        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(18) + 686), unchecked((byte)ctx->GetU32(2)));
                        // Clears bytes 26, 25 and 27 of the object, in that order, reloading the
                        // object pointer from base+672 before each write, then returns 1.
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 26), unchecked((byte)ctx->GetU32(0)));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 25), unchecked((byte)ctx->GetU32(0)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 27), unchecked((byte)ctx->GetU32(0)));
                        return;
                    }
                }

                if (!skipToTail) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
                    ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 26)));
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 240)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 244)));
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    {
                    uint _tgt = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 1213844UL);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                    RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                    }
                    ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
                }
            }

            if (!skipToTail) {
                // A register 16 value of 0 means byte 26 + 1 was not below its limit, so control
                // goes on to the final stage with register 4 set to the object.
                if (((ctx->GetU64(16) == ctx->GetU64(0)))) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                } else {
                    // Increments byte 26 and passes its new value to the slots at +424 and +432.
                    // Their result bytes go to offsets 25 and 27 of the object, and the method
                    // returns 1. Registers 16 and 17 keep the object pointer across each call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 26)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 1));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 26), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 26)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 424)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 428)));
                    {
                    uint _tgt = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 1213900UL);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                    }
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 25), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32)));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 26)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 432)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 436)));
                    {
                    uint _tgt = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 1213932UL);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                    }
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 27), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(2, 1);
                    return;
                }
            }

            // Final stage: byte 24 is tested against the slot at +208 and +212.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 24)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 208)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 212)));
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1213972UL);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
            // If byte 24 + 1 is below its limit, byte 26 is cleared and the slot at +104 is called
            // again. A result of 35 also clears byte 685 of the base. Register 16 ends with the
            // object pointer on both branches.
            if (((ctx->GetU64(16) == ctx->GetU64(0)))) {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2) + 26), unchecked((byte)ctx->GetU32(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 104)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 108)));
                {
                uint _tgt = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, 1214016UL);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                }
                ctx->SetS32(3, 35);
                if (((ctx->GetU64(2) == ctx->GetU64(3)))) {
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(18) + 685), unchecked((byte)ctx->GetU32(0)));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            }

            // Both branches join here: byte 26 is passed to the slots at +424 and +432, and their
            // low result bytes are stored at offsets 25 and 27 of the object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 26)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 424)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 428)));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1214056UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 25), unchecked((byte)ctx->GetU32(2)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32)));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 26)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 432)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 436)));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1214088UL);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 27), unchecked((byte)ctx->GetU32(2)));
            // Byte 24 is tested against its limit once more; if byte 24 + 1 is not below it, the
            // method returns 0 with no further writes.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 24)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 208)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 212)));
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            {
            uint _tgt = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1214124UL);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetU64(16, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
            if (((ctx->GetU64(16) == ctx->GetU64(0)))) {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                return;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 24)));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 96)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 100)));
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
            {
            uint _tgt = (uint)(ctx->GetU32(6));
            ctx->SetU64(31, 1214172UL);
            ctx->SetU64(5, (ctx->GetU64(5) & 255));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            // The last call, to the slot at +440 and +444, gets the object pointer in register 5
            // as well as the adjusted pointer in register 4. Its result is discarded because
            // register 2 is then set to 1.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 440)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 444)));
            {
            uint _tgt = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, 1214196UL);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetS32(2, 1);
        }
    }
}
