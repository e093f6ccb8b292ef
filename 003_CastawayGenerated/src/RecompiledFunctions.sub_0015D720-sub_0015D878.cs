/*
 * These three routines clear out an object whose address arrives in register 4. They work on a
 * CpuContext register file and a flat ram byte array through Ps2Memory. Each one lowers register
 * 29 to reserve a stack frame and saves there the registers it overwrites and the return address
 * in register 31. It restores them before handing register 31 to RuntimeDispatcher.OnReturn, and
 * every direct call is preceded by loading register 31 with the address to resume at. Register 0
 * is read as zero, so adding it copies a register and comparing against it tests for zero. All
 * three can pass the word at object offset 4 to sub_00221E70 and clear it, zero offsets 0 and 20,
 * and copy the eight stack bytes holding 0 and -16 into offsets 24..31, so they share one field
 * layout and the global words at 4784128+8368 and +8372.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0015D720(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry reports true, before any frame is opened, so nothing
        // below runs and nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0015D720, ctx, ram)) return;
        // Opens a 48-byte frame: the full 128-bit register 16 goes at sp+32 and the return address
        // at sp+16, and both are reloaded from the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 16 keeps the object address across the calls below, because register 4 is
        // reused as the argument register.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero first word sends control straight to the failure path with failed still true.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        var failed = true;
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Only part of sub_002E90C0's argument is set here; the failure block ORs 30903 into
            // it, so both failure exits pass the same value.
            ctx->SetS32(4, 1848049664);
        }
        else
        {
            // Passes the object's first word, still in register 4, to sub_00153680; its result
            // comes back in register 2.
            ctx->SetU64(31, 1431364);
            sub_00153680(ctx, ram);
            // Success needs the result to be exactly 1; any other value, 0 included, takes the
            // failure path.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(4) != ctx->GetU64(2))
            {
                ctx->SetS32(4, 1848049664);
            }
            else
            {
                // The object's first word is cleared only after sub_00153680 has returned 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                ctx->SetS32(3, 4784128);
                ctx->SetS32(2, 4784128);
                // Register 4 holds 1 here, since it had to equal register 2, so the global word at
                // 4784128+8368 becomes 1 and the one at +8372 becomes 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8368, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8372, ctx->GetU32(0));
                // The word at offset 4 is used as a pointer: when non-zero, the signed halfword at
                // its offset 192 is read before the field is cleared.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    // Both branches zero the stack word at sp, the first half of the eight bytes
                    // copied into the object below.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, 5308416);
                    // sub_00221E70 receives register 5 as the sign-extended halfword at offset 192
                    // of the offset-4 pointer, and register 4 as the global word at 5308416 -
                    // 22908.
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                    ctx->SetU64(31, 1431428);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22908));
                    sub_00221E70(ctx, ram);
                    // Offset 4 is cleared only after sub_00221E70 has used the value read from it.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                }
                // -65536 sets the upper 16 bits of the low word and ORing 65520 sets bits 4 to 15,
                // giving -16 as a 32-bit word.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65520);
                // Offset 20 is cleared, then -16 is stored at sp+4 so the two stack words form the
                // eight bytes moved next.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                // The left/right load pair reads the eight bytes at sp..sp+7 into register 3
                // whatever their alignment, and the store pair writes them to object offsets
                // 24..31.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 24);
                // Register 2 = 1 is the success result, and clearing failed skips the failure
                // call.
                ctx->SetS32(2, 1);
                failed = false;
            }
        }
        if (failed)
        {
            ctx->SetU64(31, 1431484);
            // Completes the argument begun on either failure branch; after sub_002E90C0 returns,
            // register 2 is set to 0 as the failure result.
            ctx->SetU64(4, ctx->GetU64(4) | 30903);
            sub_002E90C0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores registers 16 and 31 from the frame, frees the 48 bytes and returns through the
        // dispatcher to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_0015D7D0(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry reports true, before the frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x0015D7D0, ctx, ram)) return;
        // Opens a 64-byte frame: register 16 at sp+48, register 17 at sp+32 and the return address
        // at sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 17 keeps the object address; register 16 carries the result and starts at 0,
        // which is what is returned when the first word is zero.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        {
            var b = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (b)
            {
                // Register 16 briefly holds the base 4784128; the word at base+9404 is 1 only
                // while sub_00152FA0 runs and is reset to 0 right after it returns.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, 1);
                ctx->SetU64(31, 1431552);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404, ctx->GetU32(2));
                // sub_00152FA0 receives the object's first word in register 4, and its result in
                // register 2 becomes the return value.
                sub_00152FA0(ctx, ram);
                // Builds -16 the same way as the first routine, by ORing 65520 into -65536, for
                // the stack word at sp+4.
                ctx->SetS32(3, -65536);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404, ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(3) | 65520);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // Offsets 0, 20 and 24..31 are rewritten only when offset 0 was non-zero;
                // otherwise they are left untouched.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
                // Copies the eight bytes at sp..sp+7, the words 0 and -16, to object offsets
                // 24..31.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 24);
            }
        }
        // Offset 4 is checked whether or not offset 0 was set, so its cleanup does not depend on
        // the block above.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        {
            var b = ctx->GetU64(3) != ctx->GetU64(0);
            // Register 2 is loaded before the test because the non-zero branch needs it as the
            // base for the global read at 5308416 - 22908.
            ctx->SetS32(2, 5308416);
            if (b)
            {
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22908));
                ctx->SetS32(6, 4784128);
                ctx->SetS32(3, 4784128);
                ctx->SetS32(2, 1);
                // Writes a literal 1 to base+8368 and 0 to base+8372 before calling sub_00221E70
                // with the same two arguments as the first routine.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8368, ctx->GetU32(2));
                ctx->SetU64(31, 1431644);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8372, ctx->GetU32(0));
                sub_00221E70(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
            }
        }
        // Returns register 16, which is 0 when offset 0 was zero and otherwise sub_00152FA0's
        // result, then restores registers 17, 16 and 31 and frees the frame.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_0015D878(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry reports true, before the frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x0015D878, ctx, ram)) return;
        // Opens a 112-byte frame saving registers 16 to 20 and the return address; register 18
        // holds the object address for the whole routine.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 1431708);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sub_00179AC8 and then sub_0015E080 both receive the object address in register 4, before
        // any field is read.
        sub_00179AC8(ctx, ram);
        ctx->SetU64(31, 1431716);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0015E080(ctx, ram);
        // Register 16 takes the object's first word; when it is zero, everything up to the
        // offset-4 cleanup is skipped.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        {
            var b = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 17 is set to sp+4 on every path that reaches the epilogue, here and again
            // in both later branches, because the epilogue decrements the word it points to.
            ctx->SetS32(17, ctx->GetS32(29) + 4);
            if (!b)
            {
                // found starts true; only the last fallback sets it false, which skips the
                // indirect call and the chain walk.
                var found = true;
                ctx->SetU64(31, 1431736);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00245708(ctx, ram);
                // A sub_00245708 result of 5 makes the XOR zero and selects the word at offset 80
                // at once.
                ctx->SetU64(2, ctx->GetU64(2) ^ 5);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1431760);
                    // Register 17 is reset to 0 so that a failed check falls through to the next
                    // one; each check calls sub_00245708 again.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00245708(ctx, ram);
                    ctx->SetS32(3, 8);
                    // First check: sub_00245708 returns 8 and sub_002456C8 returns 2.
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(31, 1431780);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002456C8(ctx, ram);
                        ctx->SetS32(3, 2);
                        if (ctx->GetU64(2) == ctx->GetU64(3))
                        {
                            ctx->SetU64(31, 1431800);
                            // sub_0019ECD0 maps the word at offset 236 to an object in register 2.
                            // Its first word points to a table: the halfword at 112 is a signed
                            // offset added to the object for register 4, and the word at 116 is
                            // the function called with register 5 = 15.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
                            sub_0019ECD0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, 15);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                            var target0 = ctx->GetU32(6);
                            ctx->SetU64(31, 1431824);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                            // Shifting left by 16 keeps only the low 16 bits of the result, and
                            // register 17 becomes 1 when they are non-zero; a result of 65536
                            // shifts to 0 and leaves it at 0.
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                            ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                        }
                    }
                    // A non-zero register 17 means a check passed, and register 3 takes the word
                    // at offset 80 for the call below.
                    if (ctx->GetU64(17) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1431852);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00245708(ctx, ram);
                        // Register 20 keeps the constant 8 so the third check can still compare
                        // against it after the next call.
                        ctx->SetS32(20, 8);
                        if (ctx->GetU64(2) == ctx->GetU64(20))
                        {
                            ctx->SetU64(31, 1431872);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
                            sub_0019ECD0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, 15);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                            var target1 = ctx->GetU32(6);
                            ctx->SetU64(31, 1431896);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                            // Unlike the first check, register 17 becomes 1 here only when the low
                            // 16 bits of the result are zero.
                            ctx->SetU64(17, ctx->GetU64(2) < 1 ? 1UL : 0UL);
                        }
                        if (ctx->GetU64(17) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                        }
                        else
                        {
                            // Register 19 starts at 0 and becomes non-zero only if every part of
                            // the third check passes.
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 1431924);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00245708(ctx, ram);
                            // Third check: sub_00245708 returns 8, sub_002456C8 returns exactly 1
                            // and the indirect call's low 16 bits are non-zero; register 19 then
                            // copies the 1 in register 17.
                            if (ctx->GetU64(2) == ctx->GetU64(20))
                            {
                                ctx->SetU64(31, 1431940);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_002456C8(ctx, ram);
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, 1);
                                if (ctx->GetU64(17) == ctx->GetU64(2))
                                {
                                    ctx->SetU64(31, 1431964);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
                                    sub_0019ECD0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(5, 15);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                                    var target2 = ctx->GetU32(6);
                                    ctx->SetU64(31, 1431988);
                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                    if (ctx->GetU64(2) != 0)
                                    {
                                        ctx->SetU64(19, ctx->GetU64(17));
                                    }
                                }
                            }
                            {
                                var none = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetS32(17, ctx->GetS32(29) + 4);
                                if (none)
                                {
                                    // When every check fails, control goes straight to the
                                    // offset-4 cleanup.
                                    found = false;
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                                }
                            }
                        }
                    }
                }
                if (found)
                {
                    // Register 3 points to the table read from offset 80. Its signed halfword at
                    // 24 adjusts the offset-0 object for register 4, and its word at 28 is the
                    // function called, which returns in register 2.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    var target3 = ctx->GetU32(2);
                    ctx->SetU64(31, 1432024);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    {
                        var hasItem = ctx->GetU64(4) != ctx->GetU64(0);
                        ctx->SetS32(17, ctx->GetS32(29) + 4);
                        if (hasItem)
                        {
                            // For a non-zero returned item, the walk starts at the word at its
                            // offset 320 if that word is non-zero, and otherwise at the item
                            // itself.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320));
                            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                            if (ctx->GetU64(2) != 0)
                            {
                                ctx->SetU64(16, ctx->GetU64(2));
                            }
                            if (ctx->GetU64(16) != ctx->GetU64(0))
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                bool i;
                                // Each node is passed to sub_00253FD8 with registers 5 = 11, 6 = 0
                                // and 7 = 0. The next node is read from offset 316, with register
                                // 16 carrying the node across the call, and the loop stops at the
                                // first zero link.
                                do
                                {
                                    ctx->SetS32(5, 11);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1432080);
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_00253FD8(ctx, ram);
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                                    i = ctx->GetU64(16) != ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                } while (i);
                            }
                        }
                    }
                }
            }
        }
        // Same offset-4 cleanup as the second routine, run whether or not offset 0 was set.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        {
            var b = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (b)
            {
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22908));
                ctx->SetS32(6, 4784128);
                ctx->SetS32(3, 4784128);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8368, ctx->GetU32(2));
                ctx->SetU64(31, 1432136);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8372, ctx->GetU32(0));
                sub_00221E70(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
            }
        }
        // Stack words sp and sp+4 and object offsets 0 and 20 are zeroed on every path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // Register 17 is sp+4 here on every path, so this reads the 0 just stored and writes back
        // -1; the register restores interleaved with it do not feed this arithmetic.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // Both stack words are shifted left by 4, so sp stays 0 and sp+4 goes from -1 to -16, the
        // same pair the other routines store.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
        // Copies the eight bytes at sp..sp+7 to object offsets 24..31, then restores register 18
        // last because it held the object address, and frees the frame.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 31);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 24);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
