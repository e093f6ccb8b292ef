/*
 * Two routines work on one shared object layout, passed in register 4. Its first word holds the
 * constant 4968952, word 4 holds a value, and words 8 and 12 hold the start and end of an array of
 * 4-byte entries. Each nonzero entry points to an object whose first word points to a table; the
 * routine adds the signed 16-bit offset at table+24 to the entry and calls the function address at
 * table+28 with the result in register 4. sub_00259EE8 fills in the fields and may create a shared
 * 12-byte block kept at 4784128 + 10436. sub_0025A058 walks the array twice, rewinds it and may
 * release storage.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4 and a value in register 5, and leaves the object pointer in
    /// register 2 on every path.
    /// </summary>
    public static void sub_00259EE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns at once and none of the writes below
        // happen.
        if (RuntimeDispatcher.CheckEntry(0x00259ee8, ctx, ram)) return;
        var v19 = ctx->GetVec(19);
        var v18 = ctx->GetVec(18);
        var v21 = ctx->GetVec(21);
        var v16 = ctx->GetVec(16);
        var v17 = ctx->GetVec(17);
        var v20 = ctx->GetVec(20);
        var f31 = ctx->GetU64(31);
        // Opens a 144-byte frame: vector registers 16–21 go to offsets 48–128 and register 31 to
        // offset 32, all restored in reverse before the frame closes.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, v19);
        // 4980736 + -11784 = 4968952, the value written to the object's first word below.
        ctx->SetS32(2, ctx->GetS32(2) + -11784);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, v18);
        // Register 19 keeps the object across the calls below; register 18 = object+8, so start is
        // [r18] and end is [r18+4].
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, v21);
        ctx->SetS32(18, ctx->GetS32(19) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, v16);
        // Base 4784128 plus 10436 is the shared slot read and filled at the end of this routine.
        ctx->SetS32(21, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, v17);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, v20);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, f31);
        // Word 0 gets the constant and word 4 the caller's register 5. Words 8, 12, 16 and 24 are
        // zeroed, so the array starts empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
        // A zero register 5 skips the array work and goes straight to the shared-slot check.
        bool bc = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetU32(0));
        if (!bc) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            // Entry count = (end − start) >> 2. Both words were just zeroed, so the count is 0
            // here, and 0 < 16 selects the first branch.
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(3, ctx->GetU64(2) < 16UL ? 1UL : 0UL);
            bool bc1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, 16);
            // Under-16 branch: calls sub_0025ACE0 with register 4 = object+8, register 5 = end,
            // register 6 = 16 − count (16 for an empty array) and register 7 = a zeroed local at
            // sp+16.
            if (!bc1) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 16);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                // Register 31 gets the address that follows each call site before the call, the
                // same value OnReturn receives when this routine ends.
                ctx->SetU64(31, 2465644UL);
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                sub_0025ACE0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                bool bc2 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10436));
                // The local at sp+16 may be filled by the call. If it is nonzero, it is treated as
                // an entry and dispatched through its table like the loop entries.
                if (!bc2) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint funcAddr_R9 = ctx->GetU32(2);
                    ctx->SetU64(31, 2465676UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_R9, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10436));
                }
            } else {
                // Count of 16 or more: walks from start+64 up to end, 4 bytes at a time. Register
                // 20 keeps the span end − (start+64) for the adjustment below.
                ctx->SetS32(16, ctx->GetS32(4) + 64);
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
                bool bc4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, ctx->GetS32(17) - ctx->GetS32(16));
                if (!bc4) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    while (true) {
                        // Zero entries are skipped. Both paths advance register 16 by 4, so the
                        // loop stops once register 16 is no longer below register 17.
                        if (ctx->GetU64(5) == ctx->GetU64(0)) {
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                        } else {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            uint funcAddr_R13 = ctx->GetU32(2);
                            ctx->SetU64(31, 2465740UL);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(funcAddr_R13, ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                        }
                        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                }
                // Lowers the end word by the span walked. With start 0x1000 and end 0x1050, the
                // span is 0x1050 − 0x1040 = 0x10 and the new end is 0x1040.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10436));
            }
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10436));
        }
        // The shared slot is filled only when it still reads zero.
        bool bc5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        if (!bc5) {
            ctx->SetU64(31, 2465788UL);
            ctx->SetS32(4, 12);
            // Calls sub_003C03B0 with 12 in register 4. The block used next is whatever register 2
            // holds after that call.
            sub_003C03B0(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(3, 5308416);
            // 4980736 − 11168 = 4969568 goes to the block's word 0, and 5308416 + 2520 = 5310936
            // goes to word 4. Word 8 is zeroed.
            ctx->SetS32(5, ctx->GetS32(5) + -11168);
            ctx->SetS32(3, ctx->GetS32(3) + 2520);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
            uint funcAddr_R9 = ctx->GetU32(6);
            ctx->SetU64(31, 2465836UL);
            // The block is stored in the shared slot before its function is called. The call uses
            // the address at 4969568+20, with register 4 = block + the signed 16-bit value at
            // 4969568+16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10436, ctx->GetU32(2));
            RuntimeDispatcher.CallIndirect(funcAddr_R9, ctx, ram);
            // The call may change register 2, so the object pointer is put back as the result.
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and a flag in register 5. Only bit 0 of the flag is used.
    /// </summary>
    public static void sub_0025A058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025a058, ctx, ram)) return;
        var v19 = ctx->GetVec(19);
        var v18 = ctx->GetVec(18);
        var v16 = ctx->GetVec(16);
        var v17 = ctx->GetVec(17);
        var v21 = ctx->GetVec(21);
        var v20 = ctx->GetVec(20);
        var v22 = ctx->GetVec(22);
        var f31 = ctx->GetU64(31);
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, v19);
        ctx->SetS32(2, ctx->GetS32(2) + -11784);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, v18);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, v16);
        ctx->SetS32(18, ctx->GetS32(19) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, v17);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, v20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, v21);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, v22);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), f31);
        // Resets word 0 to the same constant and zeroes word 4. The array words at 8 and 12 are
        // read, not cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        // Bit 0 is kept in register 22 because registers 4 and 5 are overwritten by the dispatch
        // calls.
        ctx->SetU64(22, ctx->GetU64(5) & 1UL);
        ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
        bool bc = ctx->GetU64(2) == ctx->GetU64(0);
        // Span end − start is taken before the loop and later subtracted from the end word. The
        // subtraction uses the span, not the word's current value, so the result is start only if
        // the calls did not change end.
        ctx->SetS32(20, ctx->GetS32(17) - ctx->GetS32(16));
        if (!bc) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true) {
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                } else {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint funcAddr_R13 = ctx->GetU32(2);
                    ctx->SetU64(31, 2466004UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_R13, ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                }
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
        // Start and end are read again after the calls, and any entries still in range get a
        // second dispatch pass.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        } else {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true) {
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                } else {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint funcAddr_R10 = ctx->GetU32(2);
                    ctx->SetU64(31, 2466084UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_R10, ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                }
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        }
        // sub_003C0540 is called with the start word only when that word is nonzero. An array that
        // was never given storage skips it.
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
            ctx->SetU64(31, 2466120UL);
            sub_003C0540(ctx, ram);
        }
        // With flag bit 0 set, sub_003C0480 is called on the object itself. Vector register 16 is
        // reloaded after that call, so the caller gets the saved value whatever the call did to
        // it.
        bool bc1 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        if (!bc1) {
            ctx->SetU64(31, 2466136UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Closes the 128-byte frame after restoring vector registers 17–22 and register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
