/*
 * Three routines work on a shared CPU register context and emulated memory. Each lowers the stack
 * pointer in register 29 by 64 bytes, saves the 128-bit registers 16, 17 and 18 and the return
 * address in register 31, does its work, restores them and passes the return address to the
 * dispatcher. sub_002AB528 and sub_002AB808 both take an object pointer in register 4 and drive
 * the embedded sub-object at offset 368 through several of the same helper calls. Word fields of
 * that object decide which calls run and which flags are written back. sub_002AB6B8 fills a buffer
 * through a lookup chain, then sizes a second buffer from a later call's result and returns it in
 * register 2. Before every call the code sets register 31 to the resume address and places
 * arguments in registers 4 to 8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in register 4 and a flag word in register 5. It resets the
        /// sub-object at offset 368, then, when the word at offset 0 is nonzero, hands several
        /// object fields to their helpers, each guarded so that a zero pointer skips its call. It
        /// ends with a call on the sub-object using 2, replaces the word at offset 132, and calls
        /// sub_003C0480 on the object only when bit 0 of the flag word is set.
        /// </summary>
        public static unsafe void sub_002AB528(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, the body is skipped entirely, so
            // nothing below runs and no stack space is taken.
            if (RuntimeDispatcher.CheckEntry(0x002AB528, ctx, ram)) return;
            // 0x2AB528
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // A constant address is built in two steps: the upper part here, and a signed offset
            // added two lines down; the register saves are interleaved between them.
            ctx->SetS32(2, 5046272);
            // The 64-byte frame holds register 31 at offset 0 and registers 18, 17 and 16 at
            // offsets 16, 32 and 48; the epilogue reads them back from the same slots, so these
            // offsets must stay paired.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetS32(2, ctx->GetS32(2) + -7376);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // Registers 17 and 18 keep the object pointer and the flag word across calls, because
            // they are saved here and reloaded in the epilogue, while registers 4 and 5 are reused
            // for arguments.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            // Register 16 keeps the address of the embedded sub-object, 368 bytes into the object,
            // which is the first argument of the next four calls.
            ctx->SetS32(16, ctx->GetS32(17) + 368);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // The word at offset 132 receives the first constant now; it is overwritten with a
            // different constant near the end, after the sub-object calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, (uint)ctx->GetU32(2));
            // Register 31 gets the address execution resumes at before each call; the frame slot
            // at offset 0 keeps the caller's value, which the epilogue reloads.
            ctx->SetU64(31, 0x002AB55C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // First of four calls in a row on the sub-object: the second also gets a constant
            // address in register 5 and the third gets 900. Register 4 is reloaded from register
            // 16 before each one because a callee may change it.
            sub_0027D850(ctx, ram);  // Call
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AB56C);
            ctx->SetS32(5, ctx->GetS32(5) + -13912);
            sub_0027DA00(ctx, ram);  // Call
            ctx->SetS32(5, 900);
            ctx->SetU64(31, 0x002AB578);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027DB58(ctx, ram);  // Call
            ctx->SetU64(31, 0x002AB580);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);  // Call
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 59);
            ctx->SetU64(31, 0x002AB590);
            // The argument is a word read from a fixed address, formed by adding 20256 to the
            // upper part just loaded into register 2; the call also gets 59 in register 5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
            sub_00277398(ctx, ram);  // Call
            // The word at offset 0 of the object gates the whole field-processing block; when it
            // is zero the function goes straight to the final sub-object call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            uint reloaded_0 = (uint)(uint)(ctx->GetU64(3) == ctx->GetU64(0) ? 1 : 0);
            // Register 4 is set to the sub-object address before the branch, so that the skip path
            // reaches the call to sub_0027CA60 with the right argument; the other path sets it
            // again on its last step.
            ctx->SetS32(4, ctx->GetS32(17) + 368);
            if (reloaded_0 == 0) {
                // The three calls each pair a pointer read from offsets 4, 8 and 12 with the
                // address of a block inside the object at offsets 40, 56 and 72.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(31, 0x002AB5A8);
                ctx->SetS32(5, ctx->GetS32(17) + 40);
                sub_0027B450(ctx, ram);  // Call
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetU64(31, 0x002AB5B4);
                ctx->SetS32(5, ctx->GetS32(17) + 56);
                sub_0027B820(ctx, ram);  // Call
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                ctx->SetU64(31, 0x002AB5C0);
                ctx->SetS32(5, ctx->GetS32(17) + 72);
                sub_0027BB08(ctx, ram);  // Call
                // Register 4 ends as 1 when either the word at offset 88 or the word at offset 96
                // is nonzero, and stays 0 only when both are zero. The word at 96 is checked
                // first, and the word at 88 is read only when it is zero. For example, 0 at 96 and
                // 5 at 88 gives 1.
                ctx->SetS32(3, ctx->GetS32(17) + 88);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                uint reloaded_1 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                // Register 5 already holds the address of offset 88 here, so sub_002807D8 receives
                // it as its second argument alongside the pointer from offset 16.
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (reloaded_1 != 0) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88));
                    reloaded_1 = (uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                }
                if (reloaded_1 == 0) {
                    ctx->SetS32(4, 1);
                }
                uint reloaded_2 = (uint)(uint)(ctx->GetU64(4) == ctx->GetU64(0) ? 1 : 0);
                ctx->SetS32(3, ctx->GetS32(17) + 104);
                if (reloaded_2 == 0) {
                    ctx->SetU64(31, 0x002AB5F4);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                    sub_002807D8(ctx, ram);  // Call
                    // Register 3 is recomputed after the call because the callee may overwrite it;
                    // both paths then carry the address of offset 104 into the next test.
                    ctx->SetS32(3, ctx->GetS32(17) + 104);
                }
                // Same two-word test as before, now on offsets 112 and 104; the result in register
                // 4 decides whether sub_0027C518 runs with the pointer at offset 20 and the
                // address of offset 104.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 8)));
                uint reloaded_3 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (reloaded_3 != 0) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104));
                    reloaded_3 = (uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                }
                if (reloaded_3 == 0) {
                    ctx->SetS32(4, 1);
                }
                // From here each step tests the value left in register 4 and loads the next field.
                // A nonzero pointer at offsets 24, 28, 32 and 36 is passed to its helper together
                // with the word at offset 124, and a zero pointer skips that helper.
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                } else {
                    ctx->SetU64(31, 0x002AB628);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    sub_0027C518(ctx, ram);  // Call
                    // The field at offset 24 is loaded on both paths, so the next test sees it
                    // whatever the previous step did.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                } else {
                    ctx->SetU64(31, 0x002AB63C);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_00280B68(ctx, ram);  // Call
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                } else {
                    ctx->SetU64(31, 0x002AB650);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_0027A488(ctx, ram);  // Call
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                } else {
                    ctx->SetU64(31, 0x002AB664);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_0027A7C8(ctx, ram);  // Call
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    // Both paths leave the sub-object address in register 4 for the call after the
                    // block.
                    ctx->SetS32(4, ctx->GetS32(17) + 368);
                } else {
                    ctx->SetU64(31, 0x002AB678);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_0027B058(ctx, ram);  // Call
                    ctx->SetS32(4, ctx->GetS32(17) + 368);
                }
            }
            ctx->SetU64(31, 0x002AB684);
            // The sub-object receives 2 in register 5 whether or not the field block ran.
            ctx->SetS32(5, 2);
            sub_0027CA60(ctx, ram);  // Call
            ctx->SetS32(2, 4980736);
            // Only bit 0 of the flag word from register 5 is tested; for example, a flag of 3 has
            // bit 0 set and triggers the extra call, while 2 does not.
            ctx->SetU64(3, ctx->GetU64(18) & 1);
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            uint reloaded_4 = (uint)(uint)(ctx->GetU64(3) == ctx->GetU64(0) ? 1 : 0);
            // The second constant replaces the one stored at offset 132 at entry, before the
            // optional call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, (uint)ctx->GetU32(2));
            if (reloaded_4 == 0) {
                ctx->SetU64(31, 0x002AB6A0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);  // Call
            }
            // Each saved register comes back from its own slot, so the order of these reads does
            // not matter; register 29 is raised by 64 only after all of them.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            // Control returns through the dispatcher using the restored return address rather than
            // by a plain return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes a value in register 5, obtains a buffer from sub_00344028 with 8192, clears its
        /// first halfword, and fills it through sub_003DFCA0 when sub_0047C808 returns zero. It
        /// then gets a second buffer whose size comes from a later call's result, passes both
        /// buffers to sub_003DFCA0, passes the first to sub_00344060, and returns the second in
        /// register 2.
        /// </summary>
        public static unsafe void sub_002AB6B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002AB6B8, ctx, ram)) return;
            // 0x2AB6B8
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // The argument 8192 is placed before the register saves so it is ready for the first
            // call.
            ctx->SetS32(4, 8192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x002AB6D8);
            // Register 16 keeps the incoming register 5 value across the first call, because
            // register 5 may change inside the callee.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00344028(ctx, ram);  // Call
            // Register 2 carries each call's result; the returned pointer is kept in register 17,
            // a saved register, for the rest of the function.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            // Register 0 reads as zero, so this writes a zero halfword at the start of the
            // returned buffer.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)(ushort)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + -14056);
            ctx->SetU64(31, 0x002AB6F0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);  // Call
            // A zero result from sub_0047C808 opens the lookup block; any nonzero result jumps
            // straight to the shared calls that follow it.
            uint reloaded_5 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
            ctx->SetS32(2, 5308416);
            if (reloaded_5 != 0) {
                // Register 16 now holds a base address, 19760 past the upper part in register 2,
                // and register 18 keeps that upper part so the same base can be rebuilt after
                // calls.
                ctx->SetS32(16, ctx->GetS32(2) + 19760);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372));
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero word at offset 372 of the base skips sub_001DD428 and uses the default
                // constant offset -13856 for the lookup.
                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                    ctx->SetU64(31, 0x002AB710);
                    sub_001DD428(ctx, ram);  // Call
                    // The result of sub_001DD428 selects the second argument: 2 gives the offset
                    // -13872, 3 or 4 give -13864, and anything below 2 or from 5 upward gives the
                    // default -13856. For example, a result of 4 fails the test for 2, is not
                    // below 3, is below 5, and so takes -13864.
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 2);
                    uint reloaded_6 = (uint)(uint)(ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 0);
                    // The slti comparisons are signed, so a negative result counts as below 3 and
                    // picks the default offset.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 3L ? 1 : 0));  // slti
                    if (reloaded_6 == 0) {
                        uint reloaded_7 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                        ctx->SetS32(5, 5046272);
                        if (reloaded_7 == 0) {
                            ctx->SetS32(4, ctx->GetS32(18) + 19760);
                            ctx->SetS32(5, ctx->GetS32(5) + -13856);
                        } else {
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 5L ? 1 : 0));  // slti
                            uint reloaded_8 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                            ctx->SetS32(4, ctx->GetS32(18) + 19760);
                            if (reloaded_8 != 0) {
                                ctx->SetS32(5, ctx->GetS32(5) + -13856);
                            } else {
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(5, ctx->GetS32(5) + -13864);
                            }
                        }
                    } else {
                        ctx->SetS32(5, 5046272);
                        // For the result 2, register 4 comes from register 16 rather than being
                        // rebuilt from register 18; both hold the same base address.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + -13872);
                    }
                    ctx->SetU64(31, 0x002AB764);
                    // Register 6 is cleared as the third argument of the lookup.
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);  // Call
                    // A nonzero pointer from sub_0034A810 has its first word passed on to
                    // sub_003DFCA0, and a zero pointer passes 0 instead, so the first word is read
                    // only through a nonzero pointer.
                    uint reloaded_9 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (reloaded_9 == 0) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    }
                    ctx->SetU64(31, 0x002AB778);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);  // Call
                } else {
                    // This path repeats the lookup with the default offset, with the same
                    // zero-pointer guard before sub_003DFCA0.
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -13856);
                    ctx->SetU64(31, 0x002AB794);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);  // Call
                    uint reloaded_10 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (reloaded_10 == 0) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    }
                    ctx->SetU64(31, 0x002AB7A8);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);  // Call
                }
            }
            // These calls on the first buffer run on every path, including when sub_0047C808
            // returned nonzero.
            ctx->SetU64(31, 0x002AB7B0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);  // Call
            ctx->SetU64(31, 0x002AB7B8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);  // Call
            ctx->SetU64(31, 0x002AB7C0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);  // Call
            ctx->SetU64(31, 0x002AB7C8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);  // Call
            // The last call's result plus one, doubled by a left shift on the 32-bit value, is the
            // argument for sub_00344028; for example, a result of 10 gives 22.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002AB7D4);
            ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
            sub_00344028(ctx, ram);  // Call
            // The second buffer is kept in register 16 and is the first argument of sub_003DFCA0,
            // with the first buffer as its second.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AB7E4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);  // Call
            ctx->SetU64(31, 0x002AB7EC);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00344060 gets the first buffer only after sub_003DFCA0 has been given it.
            sub_00344060(ctx, ram);  // Call
            // The result is copied into register 2 before register 16 is reloaded, since the
            // epilogue overwrites register 16 with the caller's value.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes an object pointer in register 4 and runs up to two guarded sequences on the
        /// sub-object at offset 368, each gated by word fields and recorded by writing 1 into a
        /// flag word. It returns early when the word at offset 136 or 144 is zero.
        /// </summary>
        public static unsafe void sub_002AB808(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002AB808, ctx, ram)) return;
            // 0x2AB808
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // Register 18 keeps the object pointer; it is the base for every field read and flag
            // write below.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 136)));
            uint reloaded_10 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
            // Register 16 is reloaded from its slot right after being saved, so early exits
            // already have the caller's value; paths that change register 16 reload it again
            // later.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // restoreVec17 records whether register 17 still needs reloading at the end. It is
            // cleared on paths that have reloaded register 17 after its last change, and left true
            // where register 17 was changed or not yet reloaded.
            bool restoreVec17 = true;
            if (reloaded_10 == 0) {
                // A zero word at offset 144 ends the function after register 17 is reloaded here,
                // which is why restoreVec17 is cleared.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
                uint reloaded_11 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                if (reloaded_11 != 0) {
                    restoreVec17 = false;
                } else {
                    // The first sequence is considered only while the word at offset 352 is zero;
                    // both of its variants write 1 there, so it does not run again while that word
                    // stays nonzero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 352));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 356));
                        uint reloaded_12 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                        // The word at offset 140 is loaded before the branch on offset 356, and
                        // both variants test it: with 356 nonzero the sequence runs only when 140
                        // is zero, and with 356 zero it runs only when 140 is nonzero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
                        if (reloaded_12 == 0) {
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                // This variant opens with the same calls as sub_002AB528, using
                                // the same constant in register 5, and adds sub_00276758 with 1
                                // before sub_0027D910.
                                ctx->SetS32(16, ctx->GetS32(18) + 368);
                                ctx->SetU64(31, 0x002AB864);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D850(ctx, ram);  // Call
                                ctx->SetS32(17, 5046272);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                // Register 17 keeps the constant address so it can be passed again
                                // as register 5 to sub_00275C98 further down.
                                ctx->SetS32(17, ctx->GetS32(17) + -13912);
                                ctx->SetU64(31, 0x002AB878);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0027DA00(ctx, ram);  // Call
                                ctx->SetS32(5, 1);
                                ctx->SetU64(31, 0x002AB884);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00276758(ctx, ram);  // Call
                                ctx->SetU64(31, 0x002AB88C);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D910(ctx, ram);  // Call
                                ctx->SetS32(8, 5046272);
                                // sub_00275C98 receives the sub-object, the constant from register
                                // 17, 250, zero and a further constant address in registers 4 to
                                // 8.
                                ctx->SetS32(6, 250);
                                ctx->SetS32(8, ctx->GetS32(8) + -14168);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002AB8A8);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);  // Call
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002AB8B4);
                                // This variant passes 255 to sub_00276218, while the variant for a
                                // zero word at offset 356 passes 0.
                                ctx->SetS32(5, 255);
                                sub_00276218(ctx, ram);  // Call
                                ctx->SetU64(31, 0x002AB8BC);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);  // Call
                                ctx->SetS32(2, 1);
                                // The value 1 is written to both offset 140 and offset 352, so on
                                // a later call neither variant runs while these words stay
                                // nonzero.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140, (uint)ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 352, (uint)ctx->GetU32(2));
                            }
                        } else {
                            // With offset 356 zero, the shorter variant skips the reset calls,
                            // passes 0 to sub_00276218 and sets only offset 352.
                            uint reloaded_13 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                            ctx->SetS32(5, 5046272);
                            if (reloaded_13 == 0) {
                                ctx->SetS32(16, ctx->GetS32(18) + 368);
                                ctx->SetS32(8, 5046272);
                                ctx->SetS32(6, 250);
                                ctx->SetS32(8, ctx->GetS32(8) + -14144);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + -13912);
                                ctx->SetU64(31, 0x002AB8F0);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);  // Call
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002AB8FC);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00276218(ctx, ram);  // Call
                                ctx->SetU64(31, 0x002AB904);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);  // Call
                                ctx->SetS32(2, 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 352, (uint)ctx->GetU32(2));
                            }
                        }
                    }
                    // The second sequence is reached with or without the first; it runs only when
                    // the words at offsets 152 and 156 differ and the word at offset 148 is zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
                    uint reloaded_14 = (uint)(uint)(ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 0);
                    // Register 16 is reloaded here because the first sequence may have changed it;
                    // the second sequence changes it again and reloads it after writing its flag.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    if (reloaded_14 == 0) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                        uint reloaded_15 = (uint)(uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                        if (reloaded_15 == 0) {
                            // A nonzero word at offset 148 ends the function, with register 17
                            // just reloaded.
                            restoreVec17 = false;
                        } else {
                            // The word at offset 152 picks the variant. A nonzero value adds calls
                            // to sub_0027CD58 with 1 and sub_0027CE50 with 14, and passes 255 to
                            // sub_00276218; zero passes 0. Both variants give sub_00275C98 250 and
                            // the same constant in register 5, but different constants in register
                            // 8.
                            uint reloaded_16 = (uint)(uint)(ctx->GetU64(3) == ctx->GetU64(0) ? 1 : 0);
                            ctx->SetS32(16, 5046272);
                            if (reloaded_16 == 0) {
                                ctx->SetS32(17, ctx->GetS32(18) + 368);
                                ctx->SetS32(16, ctx->GetS32(16) + -13904);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002AB948);
                                ctx->SetS32(6, 1);
                                sub_0027CD58(ctx, ram);  // Call
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + -13848);
                                ctx->SetU64(31, 0x002AB95C);
                                ctx->SetS32(6, 14);
                                sub_0027CE50(ctx, ram);  // Call
                                ctx->SetS32(8, 5046272);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(8, ctx->GetS32(8) + -14120);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, 250);
                                ctx->SetU64(31, 0x002AB978);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);  // Call
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002AB984);
                                ctx->SetS32(5, 255);
                                sub_00276218(ctx, ram);  // Call
                                ctx->SetU64(31, 0x002AB98C);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);  // Call
                                // Both variants leave 1 in register 2, which is then stored at
                                // offset 148, so the sequence is not repeated while that word
                                // stays nonzero.
                                ctx->SetS32(2, 1);
                            } else {
                                ctx->SetS32(16, ctx->GetS32(18) + 368);
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(8, 5046272);
                                ctx->SetS32(5, ctx->GetS32(5) + -13904);
                                ctx->SetS32(8, ctx->GetS32(8) + -14096);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(6, 250);
                                ctx->SetU64(31, 0x002AB9B8);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);  // Call
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002AB9C4);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00276218(ctx, ram);  // Call
                                ctx->SetU64(31, 0x002AB9CC);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);  // Call
                                ctx->SetS32(2, 1);
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 148, (uint)ctx->GetU32(2));
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                        }
                    }
                }
            }
            // Register 17 is reloaded here only when no earlier step on this path has reloaded it
            // since its last change.
            if (restoreVec17) {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            // Registers 18 and 31 are reloaded on every path, and register 29 is raised by 64 only
            // after the last read from the frame.
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
