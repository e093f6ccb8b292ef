/*
 * Runs one guest routine against a CpuContext and emulated RAM. It builds a 192-byte stack frame
 * and prepares a working object through several helper calls. It then walks a table of 24-byte
 * entries, calling an indirect handler for each chunk and branching on an eight-way jump table
 * read from guest memory. The body and its three local helpers share state through registers:
 * register 30 keeps the incoming register 4, 18 the object made by sub_003BFC60, 23 the current
 * chunk size, and 22 a continue flag that also becomes the result in register 2. Walk progress
 * lives in stack words at offsets 0 through 24, and every sub_ call is preceded by writing its
 * return address into register 31.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        /// <summary>
        /// Registers 4 and 5 carry the inputs, and register 2 carries the result out. Stack words
        /// used across the walk: +0 table pointer, +4 entry index, +8 sub-index within the entry,
        /// +12 sum of entry sizes, +16 incoming register 5, +20 amount still to process, +24
        /// running offset handed to each handler.
        /// </summary>
        public static void sub_0020D038(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the method leaves before the frame is built, so no
            // register or stack word below is touched.
            if (RuntimeDispatcher.CheckEntry(0x0020D038u, ctx, ram)) return;

            // Signed 32 by 32-bit multiply into a 64-bit product; LO and HI get the sign-extended
            // low and high words, and rd gets the low word. Here it forms index times 24 strides:
            // 3 × 24 gives rd = LO = 72 and HI = 0, while -2 × 24 gives rd = -48 and HI = -1.
            static void MultiplyWord(CpuContext* ctx, int rd, int rs, int rt) {
                long product = (long)ctx->GetS32(rs) * (long)ctx->GetS32(rt);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(rd, (int)product);
            }

            // Calls sub_00206EB0 with register 31 set to the given return address, so arguments
            // must already be in registers 4 to 8. With keepsResult the callee's register 2 is
            // copied into register 22, so a zero result stops the entry walk after this pass.
            static void InvokeEntry(CpuContext* ctx, byte* ram, ulong returnAddress, bool keepsResult) {
                ctx->SetU64(31, returnAddress);
                sub_00206EB0(ctx, ram);
                if (keepsResult) {
                    ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
                }
            }

            // Taken when the record's +8 word is zero or equals the table's +32 word. sub_00253200
            // gets register 21 and otherReg, and its result indexes 24-byte records under the base
            // at register 21 + 4. Register 16 must hold 24 on entry, and every caller sets it.
            // Example: result 3 gives 3 × 24 = 72 bytes past the base, so the word at base + 76
            // becomes register 8.
            static void FetchAndInvoke(CpuContext* ctx, byte* ram, int entryReg, int otherReg, ulong fetchReturn, ulong invokeReturn, bool keepsResult) {
                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(31, fetchReturn);
                ctx->SetU64(5, (ctx->GetU64(otherReg) + ctx->GetU64(0)));
                sub_00253200(ctx, ram);
                MultiplyWord(ctx, 2, 2, 16);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                // Arguments for sub_00206EB0: register 4 the entry object, 5 the address in
                // register 21, 6 the object in register 18, 7 otherReg.
                ctx->SetU64(4, (ctx->GetU64(entryReg) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(otherReg) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                InvokeEntry(ctx, ram, invokeReturn, keepsResult);
            }

            // Taken when neither direct test held. Every caller leaves the word at register 18 +
            // 12 in register 2, so register 17 becomes that word plus the word at register 18 + 4.
            // An entry whose +32 word is nonzero is accepted at once. Otherwise a check through
            // sub_003D9878 decides, and a rejected entry gets 4 written at its +16 with no call
            // made.
            static void ResolveAndInvoke(CpuContext* ctx, byte* ram, int entryReg, int otherReg, ulong checkReturn, ulong invokeReturn, bool keepsResult) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(entryReg) + 32)));
                bool accepted = (ctx->GetU64(4) != ctx->GetU64(0));
                ctx->SetS32(17, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                if (!accepted) {
                    // The check is skipped, leaving the entry rejected, when register 17 is zero
                    // or when the chunk size in register 23 is below it as an unsigned value.
                    bool empty = (ctx->GetU64(17) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(23) < ctx->GetU64(17)) ? 1 : 0));
                    if (!empty && ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, 4);
                        // The word at register 18 + 16 is saved in register 16 and zeroed while
                        // sub_003D9878 runs. Afterwards it is written back from the saved value.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16)));
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16), ctx->GetU32(0));
                        ctx->SetU64(31, checkReturn);
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_003D9878(ctx, ram);
                        // Acceptance needs sub_003D9878 to return the saved field value: the XOR
                        // is then zero, register 3 becomes 1 and matches register 4. Example:
                        // saved 7 and returned 7 gives 0 and acceptance; returned 5 gives 2, so
                        // register 3 stays -4 and the entry is rejected.
                        ctx->SetU64(2, (ctx->GetU64(16) ^ ctx->GetU64(2)));
                        ctx->SetS32(3, -4);
                        ctx->SetS32(4, 1);
                        if (ctx->GetU64(2) == 0ul) {
                            ctx->SetU64(3, ctx->GetU64(4));
                        }
                        accepted = (ctx->GetU64(3) == ctx->GetU64(4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16), ctx->GetU32(16));
                    }
                }
                // On rejection, 4 is stored at the entry's +16. With keepsResult, register 22 is
                // cleared so the walk stops after this pass; without it the walk goes on.
                if (!accepted) {
                    ctx->SetS32(2, 4);
                    if (keepsResult) {
                        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(entryReg) + 16), ctx->GetU32(2));
                    return;
                }
                // Same call as the direct path, except that register 8 carries the computed
                // register 17 value instead of a word fetched through sub_00253200.
                ctx->SetU64(4, (ctx->GetU64(entryReg) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(otherReg) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                InvokeEntry(ctx, ram, invokeReturn, keepsResult);
            }

            // Builds a 192-byte frame on register 29. It stores incoming register 5 at +16,
            // registers 16 to 23 and 30 as 128-bit values from +48 to +176, and register 31 at
            // +32. The normal exit reads them back from the same offsets.
            ctx->SetS32(29, ((int)ctx->GetS32(29) + -192));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(5));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(30));
            ctx->SetS32(5, 5308416);
            // Register 30 keeps the incoming register 4 for the whole method, and register 4 is
            // reloaded from it before each call that needs it.
            ctx->SetU64(30, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(17));
            // Register 5 becomes 5308416 + 2144, the same address later held in register 21. It
            // goes to sub_0020C0B8 while register 4 still holds the input.
            ctx->SetS32(5, ((int)ctx->GetS32(5) + 2144));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
            ctx->SetU64(31, 2150524ul);
            // Register 22 starts at 1. The walk tests it after every pass, and it becomes the
            // method's result.
            ctx->SetS32(22, ((int)0 + 1));
            sub_0020C0B8(ctx, ram);
            ctx->SetS32(2, 5308416);
            // The running offset at +24 starts at zero.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(0));
            ctx->SetU64(31, 2150540ul);
            // Adding 4294944424 to the 32-bit value wraps, so the address read is 5308416 − 22872.
            // sub_0034B118 gets the same word at the end.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944424u)));
            sub_0032B698(ctx, ram);
            // Register 19 gets the word at +20 of the object passed in register 5. It is the total
            // amount to process and is stored at +20 as the remaining amount.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 332)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(19));
            ctx->SetU64(31, 2150564ul);
            // Register 16 is loaded before the call so it can become the second argument to
            // sub_003BFC60 afterwards.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20)));
            sub_003BD250(ctx, ram);
            // sub_003BFC60 receives sub_003BD250's result in register 4, the word saved in
            // register 16 in register 5, 64 in register 6, and zero in 7 and 8. Its result stays
            // in register 18 until it is handed to sub_003BFF60 at the end.
            ctx->SetS32(6, ((int)0 + 64));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2150588ul);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
            // Walk state is reset. +0 holds the pointer at register 30 + 332, whose word at +4 is
            // the base of the 24-byte entry table. The entry index at +4, the sub-index at +8 and
            // the size sum at +12 are zeroed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 332)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(0));
            ctx->SetU64(31, 2150624ul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), ctx->GetU32(0));
            // sub_002087A0 runs three times, with register 5 set to 0, 1 and 2, and register 4
            // reloaded from register 30 before each call.
            sub_002087A0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(31, 2150636ul);
            ctx->SetS32(5, 1);
            sub_002087A0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(31, 2150648ul);
            ctx->SetS32(5, 2);
            sub_002087A0(ctx, ram);
            // Reads the word at 4784128 + 10172 as a count and calls sub_0020BE20 with indices 1
            // through that count. Index 0 is never passed, and a zero count skips the loop.
            // Example: count 3 gives calls with 1, 2 and 3, then the test 3 < 3 fails.
            ctx->SetS32(3, 4784128);
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 10172)));
            bool noSlots = (ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!noSlots) {
                ctx->SetS32(16, ((int)ctx->GetS32(16) + 1));
                while (true) {
                    ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2150684ul);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0020BE20(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10172)));
                    // The count is re-read on every pass, so a change made by the callee moves the
                    // end. The unsigned test comes before the increment, which is why the last
                    // call uses the count itself.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(16, ((int)ctx->GetS32(16) + 1));
                }
            }

            // The walk runs only when the total amount is positive as a signed value. Zero or
            // negative leaves register 22 at 1 and goes straight to cleanup.
            bool noEntries = (ctx->GetS64(19) <= 0L);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
            if (!noEntries) {
                // First chunk size: register 23 = word at base + index × 24 + 4, where base is the
                // word at +4 of the table pointer in +0. A zero size ends the walk before any
                // handler runs.
                ctx->SetS32(4, ((int)0 + 24));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                MultiplyWord(ctx, 2, 2, 4);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                bool more = (ctx->GetU64(23) != ctx->GetU64(0));
                // Register 2 holds 5963776 at the top of every pass. The wrapped add at the loop
                // head turns it into 5963776 − 31116, whose word is the object whose handler is
                // called.
                ctx->SetS32(2, 5963776);
                while (more) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294936180u)));
                    // Handler arguments: register 5 the incoming object, 6 the object in register
                    // 18, 7 the running offset, 8 the chunk size, 9 = 1 and 10 = 0.
                    ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24)));
                    ctx->SetU64(8, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(11) + 0)));
                    ctx->SetS32(9, ((int)0 + 1));
                    ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // The handler is found through the object's first word. A signed 16-bit offset
                    // at +112 is added to the object pointer to form register 4, and the word at
                    // +116 is the address called. Example: an object at 0x1000 with offset -8
                    // passes 0xFF8.
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 112)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 116)));
                    uint handler = ctx->GetU32(2);
                    ctx->SetU64(31, 2150792ul);
                    ctx->SetS32(4, ((int)ctx->GetS32(11) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                    // A pass counts as handled only when the handler returns exactly the requested
                    // size in register 2. Any other value clears register 22 and leaves the walk
                    // at once, skipping the bookkeeping below.
                    bool handled = (ctx->GetU64(23) == (ctx->GetU64(2)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                    if (!handled) {
                        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
                        break;
                    }
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // An entry index below 8 selects one of eight words at 4980736 − 25120 + index
                    // × 4. Example: index 3 reads the word 12 bytes past that address. An index of
                    // 8 or more clears register 22, ending the walk after this pass.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
                    bool outOfRange = (ctx->GetU64(2) == (ctx->GetU64(0)));
                    ctx->SetS32(2, 4980736);
                    if (!outOfRange) {
                        ctx->SetS32(3, ((int)ctx->GetU32(5) << 2));
                        ctx->SetS32(2, ((int)ctx->GetS32(2) + -25120));
                        ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                        uint target = ctx->GetU32(4);
                        // The loaded word is compared with five known code addresses, and
                        // 0x0020D600 does no work before the bookkeeping. Any other value goes to
                        // JumpIndirect, and the method returns at once without restoring its frame
                        // or registers.
                        switch (target)
                        {
                            case 0x0020D1C0u:
                            {
                                // Each working case sets register 16 to 24 and keeps
                                // sub_0020E748's result as the entry object. The +8 word of record
                                // index × 24 under register 21 + 4 picks the path: zero, or equal
                                // to the base's +32 word, takes FetchAndInvoke. Otherwise register
                                // 2 gets the word at register 18 + 12, which ResolveAndInvoke
                                // needs.
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2150860ul);
                                ctx->SetS32(16, ((int)0 + 24));
                                sub_0020E748(ctx, ram);
                                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(3, 5308416);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                                ctx->SetS32(21, ((int)ctx->GetS32(3) + 2144));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                                MultiplyWord(ctx, 2, 2, 16);
                                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
                                bool direct = (ctx->GetU64(19) == (ctx->GetU64(0)));
                                if (!direct) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32)));
                                    direct = (ctx->GetU64(19) == (ctx->GetU64(2)));
                                    if (!direct) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                                    }
                                }
                                if (direct) {
                                    FetchAndInvoke(ctx, ram, 20, 19, 2150924ul, 2151924ul, true);
                                } else {
                                    ResolveAndInvoke(ctx, ram, 20, 19, 2151012ul, 2151924ul, true);
                                }
                                break;
                            }
                            case 0x0020D284u:
                            {
                                // Same steps as the previous case, preceded by sub_00209438 with
                                // register 4 the input object, 5 the object in register 18 and 6
                                // zero.
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2151064ul);
                                ctx->SetS32(16, ((int)0 + 24));
                                sub_00209438(ctx, ram);
                                ctx->SetS32(2, 5308416);
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2151080ul);
                                ctx->SetS32(21, ((int)ctx->GetS32(2) + 2144));
                                sub_0020E748(ctx, ram);
                                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                                MultiplyWord(ctx, 2, 2, 16);
                                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
                                bool direct = (ctx->GetU64(19) == (ctx->GetU64(0)));
                                if (!direct) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32)));
                                    direct = (ctx->GetU64(19) == (ctx->GetU64(2)));
                                    if (!direct) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                                    }
                                }
                                if (direct) {
                                    FetchAndInvoke(ctx, ram, 20, 19, 2151136ul, 2151924ul, true);
                                } else {
                                    ResolveAndInvoke(ctx, ram, 20, 19, 2151012ul, 2151924ul, true);
                                }
                                break;
                            }
                            case 0x0020D304u:
                            {
                                // Like the previous case after sub_002098B8, but keepsResult is
                                // false. Neither sub_00206EB0's result nor a rejection touches
                                // register 22, so the walk continues.
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2151192ul);
                                ctx->SetS32(16, ((int)0 + 24));
                                sub_002098B8(ctx, ram);
                                ctx->SetS32(3, 5308416);
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2151208ul);
                                ctx->SetS32(21, ((int)ctx->GetS32(3) + 2144));
                                sub_0020E748(ctx, ram);
                                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                                MultiplyWord(ctx, 2, 2, 16);
                                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
                                bool direct = (ctx->GetU64(19) == (ctx->GetU64(0)));
                                if (!direct) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32)));
                                    direct = (ctx->GetU64(19) == (ctx->GetU64(2)));
                                    if (!direct) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                                    }
                                }
                                if (direct) {
                                    FetchAndInvoke(ctx, ram, 20, 19, 2151264ul, 2151552ul, false);
                                } else {
                                    ResolveAndInvoke(ctx, ram, 20, 19, 2151340ul, 2151672ul, false);
                                }
                                break;
                            }
                            case 0x0020D3E0u:
                            {
                                // After sub_00209C58, which gets the sub-index in register 6, the
                                // compared value is computed rather than read. It is the +8 word
                                // of record index × 24 under register 21 + 4, plus the sub-index
                                // times the +4 word of that entry in the table at +0. Example:
                                // 4096 + 2 × 16 = 4128.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
                                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2151412ul);
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                sub_00209C58(ctx, ram);
                                ctx->SetS32(16, ((int)0 + 24));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                                ctx->SetS32(2, 5308416);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                                ctx->SetS32(21, ((int)ctx->GetS32(2) + 2144));
                                MultiplyWord(ctx, 3, 3, 16);
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                                ctx->SetS32(2, ((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                                ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)ctx->GetS32(5)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                                MultiplyWord(ctx, 7, 7, 6);
                                ctx->SetU64(31, 2151480ul);
                                ctx->SetS32(20, ((int)ctx->GetS32(5) + (int)ctx->GetS32(7)));
                                sub_0020E748(ctx, ram);
                                // Here register 20 holds the computed value and register 19 holds
                                // sub_0020E748's result, so the entry and other roles passed to
                                // the helpers swap.
                                bool direct = (ctx->GetU64(20) == (ctx->GetU64(0)));
                                ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                                if (!direct) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 32)));
                                    direct = (ctx->GetU64(20) == (ctx->GetU64(3)));
                                    if (!direct) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                                    }
                                }
                                if (direct) {
                                    FetchAndInvoke(ctx, ram, 19, 20, 2151516ul, 2151552ul, false);
                                } else {
                                    ResolveAndInvoke(ctx, ram, 19, 20, 2151612ul, 2151672ul, false);
                                }
                                break;
                            }
                            case 0x0020D500u:
                            {
                                // Both values come from record index × 24 under register 21 + 4:
                                // its +8 word plus the sub-index times its +4 word. Register 5
                                // still holds the entry index set before the jump-table read, and
                                // the first multiply uses it.
                                ctx->SetS32(3, 5308416);
                                ctx->SetS32(16, ((int)0 + 24));
                                ctx->SetS32(21, ((int)ctx->GetS32(3) + 2144));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
                                MultiplyWord(ctx, 3, 5, 16);
                                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                                ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)ctx->GetS32(5)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                                MultiplyWord(ctx, 2, 2, 6);
                                ctx->SetU64(31, 2151732ul);
                                ctx->SetS32(19, ((int)ctx->GetS32(5) + (int)ctx->GetS32(2)));
                                sub_0020E748(ctx, ram);
                                bool direct = (ctx->GetU64(19) == (ctx->GetU64(0)));
                                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                                if (!direct) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 32)));
                                    direct = (ctx->GetU64(19) == (ctx->GetU64(3)));
                                    if (!direct) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                                    }
                                }
                                if (direct) {
                                    FetchAndInvoke(ctx, ram, 20, 19, 2151768ul, 2151924ul, true);
                                } else {
                                    ResolveAndInvoke(ctx, ram, 20, 19, 2151856ul, 2151924ul, true);
                                }
                                break;
                            }
                            case 0x0020D600u:
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                return;
                        }
                    } else {
                        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }

                    // A cleared register 22 ends the walk; otherwise the pass's size is booked
                    // before the next pass.
                    bool finished = (ctx->GetU64(22) == (ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)));
                    if (finished) {
                        break;
                    }
                    // After a handled pass, the remaining amount at +20 drops by the size in
                    // register 23, and the running offset at +24 grows by it. Example: a total of
                    // 100 with sizes of 40 leaves 60, 20, then -20.
                    ctx->SetS32(5, ((int)0 + 24));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                    ctx->SetS32(2, ((int)ctx->GetS32(2) - (int)ctx->GetS32(23)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(2));
                    MultiplyWord(ctx, 5, 8, 5);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
                    ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(23)));
                    // The size sum at +12 grows by the current entry's +4 word.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(2));
                    ctx->SetS32(3, ((int)ctx->GetS32(5) + (int)ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
                    ctx->SetS32(4, ((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
                    ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(5)));
                    // The entry's first word is a repeat count. While the sub-index is below count
                    // − 1 (unsigned), it is incremented; otherwise it resets to 0 and the entry
                    // index advances. Example: count 3 visits sub-indices 0, 1 and 2 before moving
                    // on. In the reset branch a zero count leaves both words unchanged.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                    ctx->SetS32(3, ((int)ctx->GetS32(2) + -1));
                    ctx->SetU64(3, (ulong)((ctx->GetU64(7) < ctx->GetU64(3)) ? 1 : 0));
                    if (ctx->GetU64(3) != ctx->GetU64(0)) {
                        ctx->SetS32(2, ((int)ctx->GetS32(7) + 1));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(2));
                    } else {
                        bool exhausted = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, ((int)ctx->GetS32(8) + 1));
                        if (!exhausted) {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)));
                    // The walk stops once the remaining amount is zero or negative as a signed
                    // value. Otherwise the next size is loaded from the entry index now at +4, and
                    // a zero size also ends the walk.
                    bool drained = (ctx->GetS64(3) <= 0L);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                    if (drained) {
                        break;
                    }
                    ctx->SetS32(4, ((int)0 + 24));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                    MultiplyWord(ctx, 3, 3, 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
                    ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                    ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
                    more = (ctx->GetU64(23) != ctx->GetU64(0));
                    ctx->SetS32(2, 5963776);
                }
            }

            // Cleanup calls sub_003BD250 again and passes its result, together with register 18,
            // to sub_003BFF60.
            ctx->SetU64(31, 2152116ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 2152128ul);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 2152140ul);
            // sub_0034B118 gets the same word that sub_0032B698 got at the start.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944424u)));
            sub_0034B118(ctx, ram);
            // Register 22 starts at 1. The keepsResult cases overwrite it with sub_00206EB0's
            // result. A handler mismatch, an index of 8 or more, or a rejected entry in those
            // cases clears it.
            ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
            // Saved registers come back from the offsets used at entry, the frame is popped, and
            // OnReturn receives the restored register 31.
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(176))));
            ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(160))));
            ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(144))));
            ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(128))));
            ctx->SetVec(20,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(112))));
            ctx->SetVec(21,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(96))));
            ctx->SetVec(22,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(80))));
            ctx->SetVec(23,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(64))));
            ctx->SetVec(30,Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(48))));
            ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + (uint)(32))));
            ctx->SetS32(29, ((int)ctx->GetS32(29) + (int)192));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
