/*
 * Emulates one guest routine over a CpuContext and guest RAM, taking a main object in register 4,
 * a pointer in register 6, two floats in F12/F13 and two flags in registers 5 and 7. It first
 * passes any non-zero word at the main object's +0 to a slot call on the global object referenced
 * at 0x4A0000+0x728, clears that word, and obtains a working object from the same global. It then
 * walks the main object's array of 80-byte elements (base at +20, count at +24). For each element
 * it forwards a per-element byte list, optionally rebuilds the element's +16 buffer from 16-bit
 * samples scaled into the F12..F13 range, and dispatches one of several calls chosen by element
 * and object flags. Finally it stores a new value from the global object into the main object's +0
 * word and, when the register-5 flag was zero, calls sub_003F95B8 once per element. Saved
 * registers and F20/F21 live in a 208-byte frame and are restored before OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled MIPS R5900 functions.
/// Each function is a C# translation of a PS2 MIPS subroutine.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in registers: 4 is the main object, 5 and 7 are flags kept on the
    /// stack, 6 is a pointer forwarded to sub_003DE5E0, and F12/F13 are the range floats. All other
    /// effects go through guest memory reached with Ps2Memory.
    /// </summary>
    public static void sub_003FCDD8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the runtime dispatcher has handled this entry address, so
        // the method returns without touching the stack frame or any register.
        if (RuntimeDispatcher.CheckEntry(0x3FCDD8, ctx, ram)) return;
        // Reserves 208 bytes below register 29. Frame layout: +0 and +8 carry extra stack
        // arguments for callees, +16/+20 hold incoming registers 5 and 7, +32 holds the return
        // address, +48..+176 hold full 128-bit copies of registers 30 and 23..16, and +192/+200
        // hold the raw F20/F21 bits. Each slot is read back before the matching +208 at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        // Adding register 0, which is always zero in MIPS, is a plain copy. Register 16 keeps the
        // incoming register-6 pointer for sub_003DE5E0, because register 6 is reused as scratch
        // right away.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200, ctx->GetFpuBits(21));
        // Register 19 keeps the main object pointer (incoming register 4) for the whole routine.
        // Its +0, +8, +16, +20 and +24 fields are all read through it.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(20));
        // F20/F21 had their old bits stored first and now take the incoming F12/F13 values. These
        // act as the lower and upper ends of the range used when scaling samples in the buffer
        // rebuild.
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Argument registers are overwritten by every call, so incoming registers 5 and 7 are
        // parked here. The word at +16 decides whether the closing sub_003F95B8 pass runs (only
        // when zero). The word at +20 is tested per element to enable the buffer rebuild and to
        // pick a call variant.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(5));
        // Reads the main object's +0 word. When it is non-zero it is passed as register 5 to the
        // global object's 184/188 slot and then cleared.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        {
            bool tmp_3153 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(7));
            if (!tmp_3153)
            {
                // The word at 0x4A0000+0x728 points to a global object whose first word points to
                // a table read in pairs. Each pair is a signed 16-bit adjustment at an even offset
                // and, 4 bytes later, the call target. The adjustment is added to the object
                // pointer to form register 4 for the indirect call.
                ctx->SetS32(2, unchecked((int)0x004A0000));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x728));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
                uint callTarget_3224 = ctx->GetU32(3);
                // Register 31 is set to the guest address the call returns to, so callees and
                // OnReturn see the link value the guest code expects. Every call below sets it the
                // same way first.
                ctx->SetU64(31, 0x003FCE48UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget_3224, ctx, ram);
                // The field is cleared only after the call has consumed the old value, which the
                // callee still received in register 5.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            }
        }
        ctx->SetS32(3, unchecked((int)0x004A0000));
        // Calls the global object's 144/148 slot with register 5 = 1.
        ctx->SetS32(5, 1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x728));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148));
        {
            uint callTarget_3238 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003FCE6CUL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_3238, ctx, ram);
        }
        // The pointer returned by the 144/148 slot becomes the working object in register 20 for
        // the rest of the routine. Its own pair table is reached through its +96 word.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003FCE7CUL);
        // sub_003DE5E0 receives the working object's address plus 92 and the saved incoming
        // register-6 pointer.
        ctx->SetS32(4, ctx->GetS32(20) + 92);
        sub_003DE5E0(ctx, ram);
        {
            // Computes the register-5 flag for the working object's 544/548 slot. The pointer at
            // main object +8 is resolved in two steps: use its +20 word if non-zero, otherwise use
            // the +20 word of the object referenced by its +24 word. The result is zero when that
            // reference is also null.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            bool tmp_3251 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!tmp_3251)
            {
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                    bool tmp_3270 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!tmp_3270)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    }
                }
            }
            // A zero resolution leaves the flag at 0. Otherwise the same two-step resolution is
            // recomputed before each of the tests below, each time following the result's +48 word
            // to a record whose byte at +26 is classified.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                bool tmp_3289 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!tmp_3289)
                {
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24));
                        bool tmp_3308 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!tmp_3308)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                        }
                    }
                }
                // A zero byte at +26 of the record keeps the flag at 0 and ends the
                // classification.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 26));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
                    }
                    else
                    {
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24));
                            bool tmp_3394 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!tmp_3394)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
                    }
                    // Second test: a byte value of 2 also keeps the flag at 0, since register 5
                    // was cleared before this chain.
                    ctx->SetS32(4, 2);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 26));
                    if (ctx->GetU64(3) == ctx->GetU64(4))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));
                        bool tmp_3436 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!tmp_3436)
                        {
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24));
                                bool tmp_3455 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!tmp_3455)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                                }
                            }
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 26));
                        // xor with 3 is zero only for a byte of 3, and the unsigned 0 < x test
                        // turns the result into 0 or 1. Example: byte 5 gives 5^3 = 6, so the flag
                        // is 1; byte 3 gives 0, so the flag is 0. Thus only bytes other than 0, 2
                        // and 3 yield 1.
                        ctx->SetU64(2, ctx->GetU64(2) ^ 3);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
                    }
                }
            }
            // Register 18 is the element index for the main loop and starts at 0. The call that
            // follows still uses the flag just computed in register 5.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // Calls the working object's 544/548 slot with the computed flag. The same slot is
            // called again after the loop with flag 0.
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 544)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 548));
            {
                uint callTarget_3493 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003FCF4CUL);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget_3493, ctx, ram);
            }
        }
        // Register 23 keeps main object + 20, so its +4 is the element count at main object + 24.
        // The count is re-read from memory at every check. A count of zero or below skips the
        // whole loop.
        ctx->SetS32(3, ctx->GetS32(19) + 20);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        {
            bool tmp_3509 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
            if (!tmp_3509)
            {
                {
                    // Register 22 holds the 80-byte element stride. Index × 80 is recomputed
                    // before each element access through an emulated mult that also fills LO and
                    // HI. Example: index 3 gives 240, so the element starts 240 bytes past the
                    // array base held in main object +20.
                    ctx->SetS32(22, 80);
                    {
                        long tmp_3514 = (long)ctx->GetS32(18) * (long)ctx->GetS32(22);
                        ctx->LO = (ulong)(int)tmp_3514;
                        ctx->HI = (ulong)(int)(tmp_3514 >> 32);
                        ctx->SetS32(4, (int)tmp_3514);
                    }
                    while (true)
                    {
                        // The array base is reloaded from the main object for every element rather
                        // than kept in a register, so changes made by callees are seen.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                        // The inner loop runs only when both the word at element +72 and the byte
                        // count at element +71 are non-zero. Register 30 keeps index + 1 as the
                        // next index across the calls.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72));
                        bool tmp_3517 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(30, ctx->GetS32(18) + 1);
                        if (!tmp_3517)
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 71));
                            bool tmp_3530 = ctx->GetU64(2) == ctx->GetU64(0);
                            // Inner loop: register 16 counts positions from 0. For each position
                            // it calls the working object's 232/236 slot with register 5 = the
                            // position and register 6 = the byte at element + 64 + position. After
                            // each call the +71 count is re-read and compared unsigned. The body
                            // runs at least once, which matches the non-zero check on +71 before
                            // it.
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!tmp_3530)
                            {
                                {
                                    ctx->SetS32(2, 80);
                                    {
                                        long tmp_3535 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                                        ctx->LO = (ulong)(int)tmp_3535;
                                        ctx->HI = (ulong)(int)(tmp_3535 >> 32);
                                        ctx->SetS32(17, (int)tmp_3535);
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                                    while (true)
                                    {
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                                        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232)));
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
                                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                                        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 64));
                                        uint callTarget_3552 = ctx->GetU32(7);
                                        ctx->SetU64(31, 0x003FCFC0UL);
                                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(callTarget_3552, ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 71));
                                        ctx->SetU64(3, (ulong)(ctx->GetU64(16) < ctx->GetU64(3) ? 1 : 0));
                                        if (ctx->GetU64(3) == ctx->GetU64(0))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                                    }
                                }
                            }
                        }
                        // Reloads the saved incoming register-7 flag. When it is non-zero, the
                        // element's +16 buffer is rebuilt below.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        bool tmp_3583 = ctx->GetU64(3) == ctx->GetU64(0);
                        {
                            // Register 17 gets the current element's byte offset for the buffer
                            // and flag blocks. The multiplication is repeated before each block
                            // instead of being reused.
                            long tmp_3586 = (long)ctx->GetS32(18) * (long)ctx->GetS32(22);
                            ctx->LO = (ulong)(int)tmp_3586;
                            ctx->HI = (ulong)(int)(tmp_3586 >> 32);
                            ctx->SetS32(17, (int)tmp_3586);
                        }
                        if (!tmp_3583)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                            // Register 16 holds 5832704 for the whole block, so the same first
                            // argument (5832704 - 0x40C0) goes to both sub_00412C50 and
                            // sub_00412CE0. sub_00412C50 receives register 5 = element +44 count
                            // shifted left by 2 (count 10 gives 40) and register 6 = 16. Its
                            // register-2 result is kept in register 21 as the new buffer.
                            ctx->SetS32(16, 5832704);
                            ctx->SetS32(6, 16);
                            ctx->SetS32(4, ctx->GetS32(16) + -0x40C0);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                            ctx->SetU64(31, 0x003FD008UL);
                            ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                            sub_00412C50(ctx, ram);
                            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                            // A zero count at element +44 skips the fill loop, but the result of
                            // sub_00412C50 is still stored into element +16 below.
                            bool tmp_3611 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!tmp_3611)
                            {
                                {
                                    // Precomputes the scale F1 = F2 / (F21 - F20), the constant
                                    // loaded into F2 divided by the width of the incoming range.
                                    // F4 takes the zero bits of register 0 as the lower clamp, F3
                                    // receives a second constant multiplier, and register 8 holds
                                    // 255 for the complement byte.
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(2, ctx->GetU32(1));
                                    ctx->SetS32(2, 80);
                                    ctx->SetFpuBits(4, ctx->GetU32(0));
                                    {
                                        long tmp_3649 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                                        ctx->LO = (ulong)(int)tmp_3649;
                                        ctx->HI = (ulong)(int)(tmp_3649 >> 32);
                                        ctx->SetS32(7, (int)tmp_3649);
                                    }
                                    ctx->SetS32(1, 1132396544);
                                    ctx->SetFpuBits(3, ctx->GetU32(1));
                                    ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                                    ctx->SetS32(8, 255);
                                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                    // Fill loop: register 6 is the entry index. The source records
                                    // are 8 bytes wide (index << 3) in the array pointed to by
                                    // element +0, and only each record's first signed 16-bit value
                                    // is used. That value is converted to float, reduced by F20
                                    // and multiplied by F1.
                                    bool tmp_3830;
                                    do
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                                        ctx->SetS32(4, (int)ctx->GetU32(6) << 3);
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                                        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))));
                                        ctx->SetFpuBits(0, ctx->GetU32(2));
                                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                        // Clamp: results at or below F4 become the zero bits,
                                        // results at or above F2 become the same bit pattern
                                        // loaded into F2, and values in between are kept. In every
                                        // case the result is then multiplied by F3.
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[4]);
                                        if (ctx->Cop1Condition)
                                        {
                                            ctx->SetFpuBits(0, ctx->GetU32(0));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                        }
                                        else
                                        {
                                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                                            if (!ctx->Cop1Condition)
                                            {
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                            }
                                            else
                                            {
                                                ctx->SetS32(1, 1065353216);
                                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                            }
                                        }
                                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                                        // CvtWS turns the scaled float into an integer, and only
                                        // its low 8 bits are kept. Each 4-byte output entry gets
                                        // that byte at +0 and +1 and 255 minus it at +2 and +3.
                                        // Example: value 100 writes 100, 100, 155, 155.
                                        ctx->SetFpuBits(5, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                        ctx->SetS32(2, (int)ctx->GetFpuBits(5));
                                        ctx->SetU64(2, ctx->GetU64(2) & 255);
                                        ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(2));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1, (byte)ctx->GetU32(2));
                                        ctx->SetU64(3, ctx->GetU64(3) & 255);
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 3, (byte)ctx->GetU32(3));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 2, (byte)ctx->GetU32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        // The count at element +44 is reloaded for the loop test
                                        // and compared unsigned. Register 5 advances 4 bytes per
                                        // entry, matching the count × 4 size requested from
                                        // sub_00412C50.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                                        ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
                                        tmp_3830 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                                    } while (tmp_3830);
                                }
                            }
                            long tmp_3841 = (long)ctx->GetS32(18) * (long)ctx->GetS32(22);
                            ctx->LO = (ulong)(int)tmp_3841;
                            ctx->HI = (ulong)(int)(tmp_3841 >> 32);
                            ctx->SetS32(17, (int)tmp_3841);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            // If element +16 already holds a pointer, it is passed to sub_00412CE0
                            // with the same first argument as the earlier sub_00412C50 call. A
                            // null pointer skips that call.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x003FD118UL);
                                ctx->SetS32(4, ctx->GetS32(16) + -0x40C0);
                                sub_00412CE0(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                            }
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            // Stores the new buffer from register 21 into element +16 whether or
                            // not a previous pointer existed.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(21));
                        }
                        {
                            long tmp_3883 = (long)ctx->GetS32(18) * (long)ctx->GetS32(22);
                            ctx->LO = (ulong)(int)tmp_3883;
                            ctx->HI = (ulong)(int)(tmp_3883 >> 32);
                            ctx->SetS32(3, (int)tmp_3883);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                            // Register 5 becomes bit 6 of the main object's +16 word (arithmetic
                            // shift, then mask), which some call variants below take as an extra
                            // argument. Element +68, read as an unsigned 16-bit value, must be 3
                            // or more for any call in this block to run.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                            ctx->SetS32(5, ctx->GetS32(4) >> 6);
                            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 68));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3 ? 1 : 0));
                            bool tmp_3927 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(5) & 1);
                            if (!tmp_3927)
                            {
                                // Bit 4 (value 16) of the main object's +16 word chooses the path.
                                // When clear, the 32/36 slot is used; when set, the choice depends
                                // on the saved register-7 flag.
                                ctx->SetU64(2, ctx->GetU64(4) & 16);
                                bool tmp_3942 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                                if (!tmp_3942)
                                {
                                    // Register 2 now holds the saved incoming register-7 flag, not
                                    // the masked bits tested just before.
                                    bool tmp_3958 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, 1);
                                    if (!tmp_3958)
                                    {
                                        // With the flag set, sub_0042A130 is called directly.
                                        // Arguments: working object in register 4; element +44,
                                        // +0, +4, +12, +8 and +16 in registers 5..10; element
                                        // address + 28 in register 11; stack words 1 at +0 and 0
                                        // at +8.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                        ctx->SetS32(11, ctx->GetS32(17) + 28);
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                                        ctx->SetU64(31, 0x003FD188UL);
                                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                                        sub_0042A130(ctx, ram);
                                    }
                                    else
                                    {
                                        // With the flag clear, the 752/756 slot is chosen only
                                        // when element +60 is non-zero and the word 460 bytes
                                        // below 0x4A0000 is zero; the uint constant wraps modulo
                                        // 2^32. Otherwise the 48/52 slot is used. tmp_3989 starts
                                        // false, so a zero +60 goes straight to the 48/52 branch.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
                                        bool tmp_3973 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, unchecked((int)0x004A0000));
                                        bool tmp_3989 = false;
                                        if (!tmp_3973)
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966836));
                                            tmp_3989 = ctx->GetU64(3) == ctx->GetU64(0);
                                        }
                                        if (tmp_3989)
                                        {
                                            // The 752/756 variant passes element +60 in register
                                            // 5, so the other fields move one register later: +44,
                                            // +0, +4, +12 and +8 in registers 6..10, and +16 in
                                            // register 11. Element address + 28 goes to stack +0
                                            // and the bit-6 flag to stack +8.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
                                            ctx->SetS32(2, ctx->GetS32(17) + 28);
                                            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 752)));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(5));
                                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 756));
                                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                            uint callTarget_4104 = ctx->GetU32(2);
                                            ctx->SetU64(31, 0x003FD1E4UL);
                                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                                            RuntimeDispatcher.CallIndirect(callTarget_4104, ctx, ram);
                                        }
                                        else
                                        {
                                            // The 48/52 variant uses the same argument layout as
                                            // the 32/36 call below, with the bit-6 flag as the
                                            // only stack word, at +0.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
                                            ctx->SetS32(11, ctx->GetS32(17) + 28);
                                            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48)));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
                                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                                            uint callTarget_4156 = ctx->GetU32(3);
                                            ctx->SetU64(31, 0x003FD220UL);
                                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                                            RuntimeDispatcher.CallIndirect(callTarget_4156, ctx, ram);
                                        }
                                    }
                                }
                                else
                                {
                                    // Bit 4 clear: calls the working object's 32/36 slot.
                                    // Arguments: element +44, +0, +4, +12, +8 and +16 in registers
                                    // 5..10, element address + 28 in register 11, and the bit-6
                                    // flag at stack +0.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
                                    ctx->SetS32(11, ctx->GetS32(17) + 28);
                                    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
                                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                                    uint callTarget_4161 = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x003FD25CUL);
                                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                                    RuntimeDispatcher.CallIndirect(callTarget_4161, ctx, ram);
                                }
                            }
                            // Reloads the element count so the loop test below sees any change
                            // made by the calls.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
                        }
                        // Moves to index + 1 (kept in register 30 across calls) and continues
                        // while it is below the count, compared signed.
                        ctx->SetU64(18, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            {
                                long tmp_4294 = (long)ctx->GetS32(18) * (long)ctx->GetS32(22);
                                ctx->LO = (ulong)(int)tmp_4294;
                                ctx->HI = (ulong)(int)(tmp_4294 >> 32);
                                ctx->SetS32(4, (int)tmp_4294);
                            }
                            continue;
                        }
                        break;
                    }
                }
            }
            // After the loop, the working object's 544/548 slot is called again, this time with
            // register 5 = 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 544)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 548));
            {
                uint callTarget_4301 = ctx->GetU32(3);
                ctx->SetU64(31, 0x003FD288UL);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget_4301, ctx, ram);
                // Next the global object's 152/156 slot is called with register 5 = the working
                // object. Its register-2 result is stored into the main object's +0 word, which
                // was cleared at the start.
                ctx->SetS32(3, unchecked((int)0x004A0000));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x728));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
            {
                uint callTarget_4309 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003FD2A8UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget_4309, ctx, ram);
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        // Saved incoming register 5: only when it is zero is each element passed to sub_003F95B8
        // as (main object, element address, 1).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        {
            bool tmp_4315 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is restored before the branch. The per-element loop reuses it as its
            // counter, so it is restored again after that loop.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            if (!tmp_4315)
            {
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
                    bool tmp_4322 = ctx->GetS64(2) <= 0L;
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!tmp_4322)
                    {
                        {
                            // Register 17 is the byte offset of the current element and grows by
                            // 80 per pass. Register 16 counts passes, and the count at main object
                            // +24 is re-read after each call and compared signed.
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            while (true)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetS32(6, 1);
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                ctx->SetU64(31, 0x003FD2E0UL);
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(17));
                                sub_003F95B8(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                                bool tmp_4514 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(17, ctx->GetS32(17) + 80);
                                if (!tmp_4514)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            }
            // Restores the remaining saved registers, the return address and the raw F20/F21 bits
            // from the offsets used in the prologue, then releases the 208-byte frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            // OnReturn receives the restored return address from register 31 before the C# method
            // returns.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }

}
