/*
 * Walks a table of 32-byte entries reached through the pointer passed in register 4, one index at
 * a time up to a limit read through a global pointer. For each entry whose first word is nonzero,
 * it converts the integer passed in register 5 to a float and subtracts it from the float at
 * entry+0xC. When that value drops below zero, header bits of the entry's object choose one of two
 * paths. In the first path, the entry's element list at offsets 0x14/0x1C is pushed onto a shared
 * list, handlers are called through per-object function tables, and the float at entry+8 is added
 * back to the value. In the second path, each element is called and popped, the entry's first word
 * is cleared, and the owner's count at offset 0x30 drops by one. A countdown seeded from offset
 * 0x30 can end the walk early, and registers 16-23, 30 and 31 live in a 224-byte frame that is
 * restored before returning through the dispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_0037D030
    public static void sub_0037D030(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it took this entry address, the function returns before
        // any of the code below runs.
        if (RuntimeDispatcher.CheckEntry(0x0037D030u, ctx, ram)) return;
        // Reserves 224 bytes (0xE0, given back at the end). Slots 0x50-0xD0 hold saved registers
        // and 0x40 holds the return address. Slots 0x10-0x30 are spill space for one call loop,
        // and 0x4 and 0x8 hold the step value and the entry index.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Register 2 gets the base 0x530000. Adding the 32-bit offset 0xFFFF9938 below wraps to
        // address 0x529938, where a pointer is read.
        ctx->SetS32(2, 0x530000);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xA0u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xD0u), ctx->GetVec(16));
        // Register 19 keeps the table owner from register 4 for the whole call. Offset 0x2C gives
        // the base of the 32-byte entries and offset 0x30 gives a count.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xC0u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xB0u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x90u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x80u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x40u), ctx->GetU64(31));
        // The incoming register 5 is parked at sp+4 because register 5 is reused for arguments.
        // Each entry reloads it from there and converts it from integer to float.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x4u), ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xFFFF9938u)));
        // Register 20 starts as the count at offset 0x30 and is lowered by one for every nonzero
        // entry; see the check at the end of each entry.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x30u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0xA0u)));
        // The index limit comes from offset 0xA0 of the global pointer. A limit of zero or less
        // skips the walk entirely, so only the frame is built and torn down.
        var bc = ((ctx->GetS64(2)) <= 0L);
        // The entry index at sp+8 starts at zero and survives calls because it lives in the frame.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), ctx->GetU32(0));
        if (!(bc)) {
            // Register 22 is the byte offset of the current entry and grows by 0x20 per index, so
            // index 3 reads the entry at base + 0x60.
            ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool bc18;
            do {
                // The base at offset 0x2C is re-read on every use instead of being held in a
                // register, so a change made by a call is seen on the next read.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                ctx->SetS32(2, (ctx->GetS32(22) + ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                // An entry whose first word is zero is skipped. It does not lower register 20, and
                // register 2 is reset to the global base that the index step needs.
                if ((ctx->GetU64(3) == ctx->GetU64(0))) {
                    ctx->SetS32(2, 0x530000);
                } else {
                    // The step is converted to float and subtracted from the float at entry+0xC,
                    // and the result is written back; for example, 1.5 with a step of 2 becomes
                    // -0.5.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4u)));
                    ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xCu)));
                    ctx->SetFpuBits(2, ctx->GetU32(0));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0xCu), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                    ctx->SetS32(6, (ctx->GetS32(22) + ctx->GetS32(2)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0xCu)));
                    // F2 was loaded with all-zero bits, which is 0.0f. The branch below is
                    // therefore taken only when the stored value is strictly below zero, and
                    // exactly 0.0 leaves the entry alone this pass.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                    var bc0 = !(ctx->Cop1Condition);
                    // Register 30 holds the countdown minus one. Every nonzero entry ends by
                    // copying it into register 20, and paths that reuse register 20 set register
                    // 30 again first.
                    ctx->SetS32(30, (ctx->GetS32(20) + -1));
                    if (!(bc0)) {
                        // Register 21 is the object pointer at entry+4. The top seven bits of the
                        // object's first word (shift by 25) act as a type code, kept in register 5
                        // for a second check further down.
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0x4u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21))));
                        ctx->SetS32(5, (int)(ctx->GetU32(3) >> 25));
                        ctx->SetS32(2, (ctx->GetS32(5) + -43));
                        // Subtracting 43 and comparing unsigned against 3 accepts only codes 43,
                        // 44 and 45. For example, code 42 gives -1, which as an unsigned value is
                        // far above 3.
                        ctx->SetU64(2, (ctx->GetU64(2) < 3UL) ? 1UL : 0UL);
                        var bc1 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!(bc1)) {
                            // For those codes, register 4 becomes bit 4 of the header word: 1 when
                            // the bit is set, forced back to 0 when it is clear.
                            ctx->SetS32(2, (ctx->GetS32(3) >> 4));
                            ctx->SetS32(4, 1);
                            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                            if ((ctx->GetU64(2) == 0UL)) ctx->SetU64(4, ctx->GetU64(0));
                        }
                        var bc2 = (ctx->GetU64(4) == ctx->GetU64(0));
                        // Register 17 stays zero unless that test passed, in which case it takes
                        // the pointer at object+0x24. Later code treats zero as absent.
                        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!(bc2)) {
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0x24u)));
                        }
                        // With a null object no test runs, and the entry takes the second path.
                        // Otherwise, a code of 9 (loaded into register 2 just above) with bit 4
                        // set selects the first path directly.
                        var bc3 = (ctx->GetU64(21) == ctx->GetU64(0));
                        ctx->SetS32(2, 0x9);
                        var handled = false;
                        if (!(bc3)) {
                            var bc4 = !((ctx->GetU64(5) == ctx->GetU64(2)));
                            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!(bc4)) {
                                ctx->SetS32(2, (ctx->GetS32(3) >> 4));
                                ctx->SetS32(4, 1);
                                ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                                if ((ctx->GetU64(2) == 0UL)) ctx->SetU64(4, ctx->GetU64(0));
                            }
                            var bc5 = !((ctx->GetU64(4) == ctx->GetU64(0)));
                            ctx->SetS32(2, 0x530000);
                            handled = bc5;
                            if (!(bc5)) {
                                // Failing that, the first path is still chosen when register 17 is
                                // nonzero, bit 4 of its first word is set, and the calls below
                                // leave register 16 at zero.
                                if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                                    ctx->SetS32(2, (ctx->GetS32(2) >> 4));
                                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                                    ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL));
                                    if ((ctx->GetU64(2) == ctx->GetU64(0))) {
                                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 0x37D154UL);
                                        // Register 16 starts at 0. It ends at 1 only when
                                        // sub_003ACD28 returns 0x13 and sub_003ACE70 then returns
                                        // 0, and only that outcome keeps the entry off the first
                                        // path. Both calls get register 17 as their argument.
                                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        sub_003ACD28(ctx, ram);
                                        ctx->SetS32(3, 0x13);
                                        var bc6 = !((ctx->GetU64(2) == ctx->GetU64(3)));
                                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                        if (!(bc6)) {
                                            ctx->SetU64(31, 0x37D168UL);
                                            ctx->SetS32(16, 0x1);
                                            sub_003ACE70(ctx, ram);
                                            if ((ctx->GetU64(2) != 0UL)) ctx->SetU64(16, ctx->GetU64(0));
                                        }
                                        if ((ctx->GetU64(16) == ctx->GetU64(0))) {
                                            ctx->SetS32(2, 0x530000);
                                            handled = true;
                                        }
                                    }
                                }
                            }
                            if (handled) {
                                // First path. Register 3 is the entry address again. Register 4 is
                                // 0x530000 - 26280 = 0x529958, the same address the loops reach as
                                // 0x530000 plus 0xFFFF9958. The word there is a count, and the
                                // word 8 bytes later is an array base.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xFFFFABECu)));
                                ctx->SetS32(30, (ctx->GetS32(20) + -1));
                                ctx->SetS32(2, 0x530000);
                                ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                                ctx->SetS32(4, (ctx->GetS32(2) + -26280));
                                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x10u)));
                                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                // Register 18 takes the element count at entry+0x14 once. The push
                                // loop runs exactly that many times, even if the stored count
                                // changes during it.
                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x14u)));
                                // Register 20 is normally the word at entry+0x10. When that word
                                // equals the word at 0x52ABEC (the XOR result is zero), register
                                // 17's value is used instead.
                                ctx->SetU64(6, (ctx->GetU64(2) ^ ctx->GetU64(6)));
                                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x37D1B0UL);
                                if ((ctx->GetU64(6) == 0UL)) ctx->SetU64(20, ctx->GetU64(17));
                                // Called with register 4 = 0x529958 and register 5 = the stack
                                // pointer. Its return value is kept in register 23 for the later
                                // call to sub_003685E0.
                                sub_003685C0(ctx, ram);
                                var bc7 = ((ctx->GetS64(18)) <= 0L);
                                ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
                                if (!(bc7)) {
                                    // Registers 11, 12 and 13 hold loop constants. They are not
                                    // among the registers saved in the frame, so they are spilled
                                    // to sp+0x10..0x30 around each indirect call and reloaded
                                    // afterwards.
                                    ctx->SetS32(17, 0x530000);
                                    ctx->SetS32(13, 0x4E0000);
                                    ctx->SetS32(12, (ctx->GetS32(17) + -26280));
                                    ctx->SetS32(11, 0x4E0000);
                                    bool bc11;
                                    do {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                                        ctx->SetS32(5, (ctx->GetS32(13) + 0x30));
                                        // Each pass appends one element to the shared list: the
                                        // element is written at array + count*4, and the count at
                                        // 0x529958 is stored back plus one.
                                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0xFFFF9958u)));
                                        ctx->SetS32(6, (ctx->GetS32(11) + 0x68));
                                        ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(12) + 0x8u)));
                                        ctx->SetS32(3, (ctx->GetS32(3) + 0x14));
                                        ctx->SetS32(8, (int)(ctx->GetU32(9) << 2));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                        ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(4)));
                                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x8u)));
                                        ctx->SetS32(9, (ctx->GetS32(9) + 0x1));
                                        // Elements are taken from the end of the entry's array.
                                        // With a stored count of 3, passes 0, 1 and 2 read slots
                                        // 2, 1 and 0, because the -4 offset turns count minus
                                        // index into a zero-based slot.
                                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(16)));
                                        ctx->SetS32(7, 0x8A);
                                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                        ctx->SetS32(16, (ctx->GetS32(16) + 0x1));
                                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(10)));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xFFFFFFFCu)));
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8)), ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0xFFFF9958u), ctx->GetU32(9));
                                        // Dispatch goes through the element's table at +8. The
                                        // signed halfword at table+8 is added to the element
                                        // pointer to form register 4, the word at table+0xC is the
                                        // target, and registers 5-7 carry constant arguments.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x8u)));
                                        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x8u))));
                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xCu)));
                                        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10u), ctx->GetVec(11));
                                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                                        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20u), ctx->GetVec(12));
                                        var k = (ctx->GetU32(8));
                                        ctx->SetU64(31, 0x37D238UL);
                                        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30u), ctx->GetVec(13));
                                        RuntimeDispatcher.CallIndirect(k, ctx, ram);
                                        // The loop ends after register 18 calls; a count of zero
                                        // or less skipped it entirely.
                                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                                        ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10u)));
                                        ctx->SetVec(12, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20u)));
                                        bc11 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                                        ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30u)));
                                    } while (bc11);
                                }
                                ctx->SetS32(3, 0x530000);
                                ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetS32(17, (ctx->GetS32(3) + -26280));
                                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                                ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x37D268UL);
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                // sub_00367E70 gets, in registers 4 to 7, the shared list address,
                                // register 20's chosen value, the object pointer and the element
                                // count.
                                sub_00367E70(ctx, ram);
                                ctx->SetS32(18, 0x1);
                                ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x37D27CUL);
                                ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                                // sub_003685E0 gets the shared list address, the value returned by
                                // sub_003685C0 and the stack pointer.
                                sub_003685E0(ctx, ram);
                                ctx->SetS32(2, 0x530000);
                                // Register 16 takes the shared count once after these calls, and
                                // exactly that many elements are then called from the end of the
                                // list.
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xFFFF9958u)));
                                var bc12 = ((ctx->GetS64(16)) <= 0L);
                                ctx->SetS32(20, 0x4E0000);
                                if (!(bc12)) {
                                    ctx->SetS32(21, 0x4E0000);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                                    while (true) {
                                        ctx->SetS32(5, (ctx->GetS32(21) + 0x130));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x8u)));
                                        ctx->SetS32(6, (ctx->GetS32(20) + 0x68));
                                        // The slot is count minus register 18, with register 18
                                        // starting at 1. The count is re-read on each pass but not
                                        // lowered inside the loop, so with a count of 5 and
                                        // register 16 at 2 the calls reach slots 4 and 3.
                                        ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(18)));
                                        ctx->SetS32(7, 0xB4);
                                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                                        ctx->SetS32(18, (ctx->GetS32(18) + 0x1));
                                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x8u)));
                                        // This dispatch uses the halfword at table+0x10 and the
                                        // target at table+0x14, unlike the +8/+0xC pair used while
                                        // pushing.
                                        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x10u))));
                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x14u)));
                                        var m = (ctx->GetU32(8));
                                        ctx->SetU64(31, 0x37D2D0UL);
                                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                                        RuntimeDispatcher.CallIndirect(m, ctx, ram);
                                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                                        if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                                    }
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                                // After the calls the shared count drops by register 16, so the
                                // example above leaves 3.
                                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(16)));
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                                ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0xCu)));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x8u)));
                                // The float at entry+8 is added back to the value at entry+0xC, so
                                // an entry at -0.5 with 2.0 at +8 restarts at 1.5. The entry's
                                // first word is kept, so it stays in the walk.
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0xCu), ctx->GetFpuBits(0));
                            }
                        }
                        if (!handled) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                            ctx->SetS32(2, 0x4E0000);
                            ctx->SetS32(5, (ctx->GetS32(2) + 0x340));
                            ctx->SetS32(7, 0x38B);
                            ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                            ctx->SetS32(2, 0x4E0000);
                            // Second path: the object at entry+4 is called once through its table
                            // pair at +0x10/+0x14, with constant arguments in registers 5 to 7.
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x4u)));
                            ctx->SetS32(6, (ctx->GetS32(2) + 0x2E8));
                            ctx->SetS32(30, (ctx->GetS32(20) + -1));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 0x8u)));
                            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x10u))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x14u)));
                            var n = (ctx->GetU32(3));
                            ctx->SetU64(31, 0x37D33CUL);
                            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(n, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                            ctx->SetS32(16, (ctx->GetS32(22) + ctx->GetS32(2)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x14u)));
                            var bc14 = ((ctx->GetS64(2)) <= 0L);
                            ctx->SetS32(20, 0x4E0000);
                            if (!(bc14)) {
                                // Register 17 counts down from the initial element count. Each
                                // pass calls the last element and lowers the stored count at
                                // entry+0x14 by one, so a count of 2 calls slots 1 then 0 and
                                // leaves 0 stored.
                                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(18, (ctx->GetS32(16) + 0x14));
                                ctx->SetS32(21, 0x4E0000);
                                bool bc16;
                                do {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x14u)));
                                    ctx->SetS32(5, (ctx->GetS32(21) + -0x1F0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x8u)));
                                    ctx->SetS32(6, (ctx->GetS32(20) + -0x1C8));
                                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                                    ctx->SetS32(7, 0x7E);
                                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                                    ctx->SetS32(17, (ctx->GetS32(17) + -0x1));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0xFFFFFFFCu)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x8u)));
                                    ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x10u))));
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x14u)));
                                    var r = (ctx->GetU32(8));
                                    ctx->SetU64(31, 0x37D398UL);
                                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                                    RuntimeDispatcher.CallIndirect(r, ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x14u)));
                                    ctx->SetS32(2, (ctx->GetS32(2) + -0x1));
                                    bc16 = !((ctx->GetU64(17) == ctx->GetU64(0)));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x14u), ctx->GetU32(2));
                                } while (bc16);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x2Cu)));
                            ctx->SetS32(2, (ctx->GetS32(22) + ctx->GetS32(2)));
                            // Clearing the entry's first word makes the zero check at the top skip
                            // it on later walks. The owner's count at offset 0x30 is then lowered
                            // to match.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x30u)));
                            ctx->SetS32(3, (ctx->GetS32(3) + -0x1));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x30u), ctx->GetU32(3));
                        }
                    }
                    // For example, with 2 at offset 0x30 at the start, the second nonzero entry
                    // brings register 20 to 0, and the walk stops even if the index limit is
                    // higher. A starting count of 0 goes to -1 and never reaches zero, so then
                    // only the index limit ends the walk.
                    ctx->SetU64(20, (ctx->GetU64(30) + ctx->GetU64(0)));
                    var bc17 = (ctx->GetU64(20) == ctx->GetU64(0));
                    ctx->SetS32(2, 0x530000);
                    if (bc17) break;
                }
                // The index at sp+8 goes up by one and is compared signed with the limit at offset
                // 0xA0 of the global pointer. The limit is re-read here, so a value changed by the
                // calls takes effect.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xFFFF9938u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x8u)));
                ctx->SetS32(2, (ctx->GetS32(2) + 0x1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0xA0u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x8u)));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                bc18 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // Register 22 advances to the next 32-byte entry in step with the index.
                ctx->SetS32(22, (ctx->GetS32(22) + 0x20));
            } while (bc18);
        }
        // Restores the saved registers from the same slots they were written to at entry, before
        // the frame is freed.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xD0u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xC0u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xB0u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xA0u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x90u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x80u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x60u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x40u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 0xE0));
        // Hands the return address restored from sp+0x40 to the dispatcher, after the 224-byte
        // frame has been released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
} // class RecompiledFunctions
