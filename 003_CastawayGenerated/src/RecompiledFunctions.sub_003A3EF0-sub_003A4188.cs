/*
 * Four routines that work on an emulated register context and RAM. Each one first lets
 * RuntimeDispatcher.CheckEntry take the call, then lowers register 29 to reserve a stack frame and
 * saves register 31 and any registers it will overwrite; on exit it restores them and passes
 * register 31 to RuntimeDispatcher.OnReturn. Register 0 is read as zero throughout, so adding it
 * is a plain copy, and before each call to another routine register 31 is loaded with the value
 * that callee's OnReturn will receive. Arguments arrive in registers 4 and 5, and three of the
 * routines leave a result in register 2. sub_003A3EF0 looks a byte string up in a small fixed
 * table, sub_003A4030 fills fields of an object, sub_003A40C0 runs and clears three global handler
 * slots, and sub_003A4188 tests a flag in an object, then searches a list and updates shared
 * 16-bit counters.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a pointer in register 4 and a length in register 5, and returns in register 2 the
        /// address of a matching 8-byte table entry, or 0. It copies a 256-byte table to the stack,
        /// computes key = length + table[last byte] + table[first byte], and checks only the one
        /// entry at that key.
        /// </summary>
        public static unsafe void sub_003A3EF0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true nothing below runs, not even the frame setup, so there
            // is nothing to undo.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003A3EF0u, ctx, ram)) return;
            // Keeps the length in register 6, because register 5 is reused as the copy loop's end
            // address.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            // The 288-byte frame holds the table at offsets 0-255, register 31 at 256 and register
            // 16 at 272, so the table copy cannot overwrite the saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            ctx->SetS32(2, ctx->GetS32(6) + -4);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetU64(31));
            // An unsigned compare of length-4 against 8 gives 1 only for lengths 4 through 11.
            // Length 3 gives -1, which is huge when read as unsigned, so it gives 0 and the
            // routine returns 0.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8 ? 1 : 0)));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            bool matched = false;
            if (!outOfRange)
            {
                // The source address is 5177344 - 14400 = 5162944.
                ctx->SetS32(3, 5177344);
                ctx->SetS32(3, ctx->GetS32(3) + -14400);
                // The low three bits choose the copy loop. 5162944 & 7 is 0, so with this constant
                // the aligned 64-bit loop runs; the other loop uses left/right partial accesses
                // that work at any address.
                ctx->SetU64(2, (ulong)((int)ctx->GetU64(3) & 7));
                bool aligned = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!aligned)
                {
                    // The end is source + 256. The loop tests for equality and steps by 32, so it
                    // stops after exactly 8 passes. Register 2 becomes pointer + length, one past
                    // the last byte.
                    ctx->SetS32(5, (int)(((int)ctx->GetU32(3) + 256) >> 0));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                    do
                    {
                        // Each left/right pair builds one 64-bit value from a possibly unaligned
                        // address. Four pairs move 32 bytes per pass through registers 8-11 to the
                        // stack.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + 0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 15));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3) + 8));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 23));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 16));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 31));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 24));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 0));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 15));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 8));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 23));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 16));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 31));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 24));
                        ctx->SetS32(3, (int)(((int)ctx->GetU32(3) + 32) >> 0));
                        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 32) >> 0));
                    } while (!(ctx->GetU64(3) == ctx->GetU64(5)));
                }
                else
                {
                    ctx->SetS32(5, (int)(((int)ctx->GetU32(3) + 256) >> 0));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                    do
                    {
                        // Moves the same 32 bytes per pass with plain 64-bit reads and writes.
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                        ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 0), ctx->GetU64(8));
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU64(9));
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU64(10));
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetU64(11));
                        ctx->SetS32(3, (int)(((int)ctx->GetU32(3) + 32) >> 0));
                        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 32) >> 0));
                    } while (!(ctx->GetU64(3) == ctx->GetU64(5)));
                }
                // Reads the last byte (pointer + length - 1) and the first byte, both
                // zero-extended, so each indexes 0-255 in the stack copy.
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetU32(2) - 1)));
                ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7) + 0)));
                ctx->SetS32(2, (int)(((int)ctx->GetU32(29) + (int)ctx->GetU32(4)) >> 0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                ctx->SetS32(4, (int)(((int)ctx->GetU32(29) + (int)ctx->GetU32(8)) >> 0));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                // Key = length + table[last] + table[first]. For example, length 5 with table
                // values 3 and 2 gives 10.
                ctx->SetS32(3, (int)(((int)ctx->GetU32(6) + (int)ctx->GetU32(3)) >> 0));
                ctx->SetS32(3, (int)(((int)ctx->GetU32(3) + (int)ctx->GetU32(5)) >> 0));
                // The unsigned compare keeps keys 0-11. Any larger key means there is no entry,
                // and the routine returns 0.
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 12 ? 1 : 0)));
                bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!indexOutOfRange)
                {
                    // Entries are 8 bytes each and start at 4849664 - 5336 = 4844328, so key 10
                    // selects 4844408. Register 16 keeps that address so it can be returned after
                    // the call, which is why register 16 was saved.
                    ctx->SetS32(4, (int)(((int)ctx->GetU32(3) << 3) >> 0));
                    ctx->SetS32(2, (int)(((int)ctx->GetU32(2) + -5336) >> 0));
                    // Shifting left 24 and then arithmetic right 24 sign-extends the first input
                    // byte, so it compares correctly with the entry's first character, which is
                    // read below as a signed byte.
                    ctx->SetS32(3, (int)(((int)ctx->GetU32(8) << 24) >> 0));
                    ctx->SetS32(16, (int)(((int)ctx->GetU32(4) + (int)ctx->GetU32(2)) >> 0));
                    ctx->SetS32(3, ((int)ctx->GetU32(3) >> 24));
                    // The entry's first word points to its string; only that string's first
                    // character is compared here.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        // The first characters already match, so sub_0047C808 gets both pointers
                        // advanced by one (input in register 4, entry string in register 5). A
                        // register-2 result of 0 counts as a match.
                        ctx->SetS32(4, (int)(((int)ctx->GetU32(7) + 1) >> 0));
                        ctx->SetU64(31, 3817488ul);
                        ctx->SetS32(5, (int)(((int)ctx->GetU32(5) + 1) >> 0));
                        sub_0047C808(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        matched = ctx->GetU64(3) == ctx->GetU64(0);
                        // The entry address becomes the result. If the compare returned nonzero,
                        // matched stays false and this value is replaced with 0 below.
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                }
            }
            // matched is false when the length or key is out of range, when the first characters
            // differ, or when the compare result is nonzero; every one of these cases returns 0.
            if (!matched)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Register 31 must be reloaded from the frame because the call above replaced it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
            ctx->SetS32(29, (int)(((int)ctx->GetU32(29) + 288) >> 0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes an object in register 4 and a second pointer in register 5, and returns the object
        /// in register 2. It calls sub_003ACB48 with (object, 21) and sub_003A2418 with (object+12,
        /// 8), then writes fixed and derived values at offsets 8, 32, 36, 40 and 44.
        /// </summary>
        public static unsafe void sub_003A4030(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003A4030u, ctx, ram)) return;
            ctx->SetS32(29, (int)(((int)ctx->GetU32(29) + -48) >> 0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            // Registers 16 and 17 carry the two arguments across the calls, which is why their old
            // values are saved at +32 and +16.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetU64(31, 3817552ul);
            ctx->SetS32(5, 21);
            sub_003ACB48(ctx, ram);
            // 5177344 + 4928 = 5182272 is stored at object+8 before sub_003A2418 runs, so that
            // call sees it. Later 5163816 replaces it.
            ctx->SetS32(3, 5177344);
            ctx->SetS32(4, (int)(((int)ctx->GetU32(16) + 12) >> 0));
            ctx->SetS32(3, (int)(((int)ctx->GetU32(3) + 4928) >> 0));
            ctx->SetS32(5, 8);
            ctx->SetU64(31, 3817576ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
            sub_003A2418(ctx, ram);
            // Zeroes the byte at +32. The word at +32 is then read back and masked with -257 and
            // -513, which clear bits 8 and 9 and leave the other bits as they are.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
            ctx->SetS32(3, -257);
            ctx->SetS32(5, -513);
            ctx->SetS32(2, 5177344);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
            ctx->SetS32(2, (int)(((int)ctx->GetU32(2) + -13528) >> 0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40), ctx->GetU32(0));
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(5)));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(4));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            // This reads through the second argument before register 17 is restored on the next
            // line; swapping the two lines would follow the caller's register 17 instead. The
            // chain is: word at arg+76, then the word at +8 of that, then the word at +4 of that,
            // which is stored at object+36.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(5));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetS32(29, (int)(((int)ctx->GetU32(29) + 48) >> 0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Visits three global word slots at 4844424, 4844432 and 4844428. For each nonzero slot it
        /// calls a function through the slot's object and then sets the slot to 0. Empty slots are
        /// skipped, and no result is left in register 2.
        /// </summary>
        public static unsafe void sub_003A40C0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003A40C0u, ctx, ram)) return;
            ctx->SetS32(29, (int)(((int)ctx->GetU32(29) + -32) >> 0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
            ctx->SetS32(16, 4849664);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            // Adding 4294962056u to 4849664 wraps modulo 2^32, which is the same as subtracting
            // 5240, so the slot address is 4844424.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294962056u));
            bool slot0Empty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slot0Empty)
            {
                // The word at object+8 points to a record. Its signed halfword at +16 is added to
                // the object pointer to form the first argument, and its word at +20 is the target
                // passed to CallIndirect.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, (int)(((int)ctx->GetU32(5) + -13760) >> 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                ctx->SetS32(6, (int)(((int)ctx->GetU32(6) + -13712) >> 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                // Registers 5 and 6 get 5163584 and 5163632 for every slot. Register 7 is 57, 58
                // or 59, depending on the slot.
                ctx->SetS32(7, 57);
                uint jt0 = ctx->GetU32(2);
                ctx->SetU64(31, 3817728ul);
                ctx->SetS32(4, (int)(((int)ctx->GetU32(8) + (int)ctx->GetU32(4)) >> 0));
                Castaway.Core.RuntimeDispatcher.CallIndirect(jt0, ctx, ram);
                // The slot is cleared only after the call returns, so a later run skips it unless
                // something refills it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294962056u, ctx->GetU32(0));
            }
            // Register 16 is reloaded before each slot, so the slot address does not depend on
            // what the indirect call left in it.
            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294962064u));
            bool slot1Empty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slot1Empty)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, (int)(((int)ctx->GetU32(5) + -13760) >> 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                ctx->SetS32(6, (int)(((int)ctx->GetU32(6) + -13712) >> 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 58);
                uint jt1 = ctx->GetU32(2);
                ctx->SetU64(31, 3817784ul);
                ctx->SetS32(4, (int)(((int)ctx->GetU32(8) + (int)ctx->GetU32(4)) >> 0));
                Castaway.Core.RuntimeDispatcher.CallIndirect(jt1, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294962064u, ctx->GetU32(0));
            }
            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294962060u));
            bool slot2Empty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slot2Empty)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, (int)(((int)ctx->GetU32(5) + -13760) >> 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                ctx->SetS32(6, (int)(((int)ctx->GetU32(6) + -13712) >> 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 59);
                uint jt2 = ctx->GetU32(2);
                ctx->SetU64(31, 3817840ul);
                ctx->SetS32(4, (int)(((int)ctx->GetU32(8) + (int)ctx->GetU32(4)) >> 0));
                Castaway.Core.RuntimeDispatcher.CallIndirect(jt2, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294962060u, ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(((int)ctx->GetU32(29) + 32) >> 0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes an object in register 4. Work happens only when bits 25-31 of the object's first
        /// word equal 21 and bit 4 is set. It then raises the 16-bit counter at 4847144, calls
        /// sub_003A8AC8, searches a list for an entry that sub_0047DE90 returns 0 for, may copy two
        /// words into object+40 and +44, and lowers a counter reached through a stack word. On
        /// every path it returns the word at 5417964 in register 2.
        /// </summary>
        public static unsafe void sub_003A4188(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003A4188u, ctx, ram)) return;
            ctx->SetS32(29, (int)(((int)ctx->GetU32(29) + -128) >> 0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
            ctx->SetS32(3, 21);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0)));
            // A logical shift keeps bits 25-31. For example, a first word of 0x2A000010 gives 21
            // here, and bit 4 is set, so the block runs.
            ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
            bool otherKind = !(ctx->GetU64(2) == ctx->GetU64(3));
            // Register 5 is cleared first, so a kind other than 21 reads as a clear flag and the
            // whole block is skipped.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!otherKind)
            {
                ctx->SetS32(2, (ctx->GetS32(4) >> 4));
                ctx->SetU64(5, (ctx->GetU64(2) & 1ul));
            }
            bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 21 is set outside the block because the final read at 5439488 - 21524 =
            // 5417964 needs it on every path; its old value is saved at +32.
            ctx->SetS32(21, 5439488);
            if (!flagClear)
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(6, 4849664);
                // The count word at 5413208 is multiplied by 4, added to the base pointer stored
                // at 5413216, and 4 is subtracted, which reads the last of the count 4-byte
                // entries. For example, a count of 3 reads base+8.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
                ctx->SetS32(7, (int)(((int)ctx->GetU32(6) + -2520) >> 0));
                ctx->SetS32(2, (int)(((int)ctx->GetU32(2) + -26280) >> 0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->SetS32(3, (int)(((int)ctx->GetU32(3) << 2) >> 0));
                // Raises the 16-bit counter at 4849664 - 2520 = 4847144. It is stored as a ushort,
                // so 65535 wraps to 0.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(((int)ctx->GetU32(3) + (int)ctx->GetU32(4)) >> 0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                ctx->SetS32(2, (int)(((int)ctx->GetU32(2) + 1) >> 0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)ctx->GetU32(2));
                // The stack word at sp+0 is set to 4847144, and register 5 = sp is passed to
                // sub_003A8AC8, so that call can read or replace the word. Later steps read it
                // back from sp+0.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(7));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 36)));
                ctx->SetU64(31, 3818008ul);
                // Register 16 = (word at object+36) + 8. After the call, its +40 is an entry count
                // and its +44 is the base of 8-byte entries.
                ctx->SetS32(16, (int)(((int)ctx->GetU32(2) + 8) >> 0));
                sub_003A8AC8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
                // The signed test means a count of 0 or less skips the search.
                bool noEntries = ctx->GetS64(2) <= 0;
                ctx->SetS32(20, 6);
                bool entryLoaded = false;
                if (!noEntries)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
                    while (true)
                    {
                        // Register 17 is the index i, starting at 0. Register 18 = i*8 survives
                        // the call so the same entry can be found again afterwards.
                        ctx->SetS32(18, (int)(((int)ctx->GetU32(17) << 3) >> 0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
                        ctx->SetS32(2, (int)(((int)ctx->GetU32(18) + (int)ctx->GetU32(2)) >> 0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                        ctx->SetU64(31, 3818048ul);
                        // sub_0047DE90 gets (word at sp+0) + 8 and the entry's first word. A zero
                        // result selects this entry.
                        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 8) >> 0));
                        sub_0047DE90(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // The count is reloaded on each pass, so the loop bound is whatever is
                            // at +40 at that moment.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
                        }
                        else
                        {
                            // For the selected entry, its second word indexes a 4-byte table
                            // pointed to by the word at +16. The loaded word points to a record
                            // whose first word is compared with 6 (register 20).
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                            ctx->SetS32(3, (int)(((int)ctx->GetU32(18) + (int)ctx->GetU32(3)) >> 0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            ctx->SetS32(2, (int)(((int)ctx->GetU32(2) << 2) >> 0));
                            ctx->SetS32(2, (int)(((int)ctx->GetU32(2) + (int)ctx->GetU32(4)) >> 0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                            bool wrongType = !(ctx->GetU64(3) == ctx->GetU64(20));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
                            // If the type is not 6, the loop ends without writing to the object;
                            // register 5 already holds the word from sp+0.
                            if (wrongType)
                            {
                                entryLoaded = true;
                                break;
                            }
                            // If the type is 6, the record's word at +8 goes to object+40 and the
                            // entry's first word goes to object+44, and the search stops.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 40), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
                            ctx->SetS32(3, (int)(((int)ctx->GetU32(18) + (int)ctx->GetU32(3)) >> 0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 44), ctx->GetU32(2));
                            break;
                        }
                        // The index is incremented and compared signed against the count. When i
                        // reaches the count, no entry matched and the object is left unchanged.
                        ctx->SetS32(17, (int)(((int)ctx->GetU32(17) + 1) >> 0));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
                    }
                }
                if (!entryLoaded)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
                }
                // Lowers the 16-bit counter at the address read from sp+0. If sub_003A8AC8 left
                // that word at 4847144, this undoes the earlier increment. Masking with 65535
                // tests the 16-bit result, so 1 becomes 0 and runs the next step, while 0 wraps to
                // 65535 and does not.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                ctx->SetS32(2, (int)(((int)ctx->GetU32(2) + -1) >> 0));
                ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
                bool stillUsed = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5) + 0), (ushort)ctx->GetU32(2));
                if (!stillUsed)
                {
                    // When the counter reaches 0, sub_003AD7F8 gets the word at 5413144, the
                    // counter address, and the halfword at counter+4 plus 9.
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3818184ul);
                    ctx->SetS32(6, (int)(((int)ctx->GetU32(6) + 9) >> 0));
                    sub_003AD7F8(ctx, ram);
                }
            }
            // This read comes after the flag block, so the same word is returned whether or not
            // the block ran.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294945772u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (int)(((int)ctx->GetU32(29) + 128) >> 0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
