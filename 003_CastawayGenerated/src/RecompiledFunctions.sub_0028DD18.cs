/*
 * Runs one routine of the PS2 program using the shared CpuContext registers and emulated RAM. Its
 * first argument (register 4) is an object pointer and its second (register 5) is an index into
 * word arrays. For type codes 1 and 11 it looks up a key and searches an array of 64-byte records
 * for a match, then marks the chosen record with 1. Depending on the type code reached through the
 * first argument, it fills parts of the record through helper calls and indirect calls, then
 * passes the record to sub_00144C68 and possibly sub_00349720. Stack slots in a 288-byte frame
 * carry state between stages: the matched index at sp+0x6c, the scaled second argument at sp+0x70
 * and the record's byte offset at sp+0x74. Saved registers and register 31 are restored before
 * control returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers follow MIPS use: 29 is the stack pointer, 31 the return address, 4 to 9 carry
        /// arguments, 2 carries a call's result and 0 always reads zero. A sum with register 0 is
        /// therefore a plain move. The first argument is kept in register 23 and the second in
        /// register 30 for the whole body.
        /// </summary>
        public static unsafe void sub_0028DD18(Castaway.Core.CpuContext* ctx, byte* ram) {
            // Prologue: Direct dispatcher entry check
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0028DD18, ctx, ram)) return;

            // Function prologue
            ctx->SetS32(29, ctx->GetS32(29) + -288 /* 0xfffffee0 */);
            // Register 2 holds 1 for the type test below; none of the saves in between change it.
            ctx->SetS32(2, 1 /* 0x1 */);
            // Registers 16 to 23 and 30 are saved at full 128-bit width in slots 0x90 to 0x110,
            // because the body uses them as working storage across calls. The epilogue reloads
            // each one from the same slot, so a save offset and its reload must stay paired.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160/* 0xa0 */, ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144/* 0x90 */, ctx->GetVec(30));
            // Copies the first argument into register 23, because register 4 is overwritten before
            // every call. It is read again at offsets 0xb8, 0xbc and 0xc0.
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272/* 0x110 */, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256/* 0x100 */, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240/* 0xf0 */, ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224/* 0xe0 */, ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208/* 0xd0 */, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192/* 0xc0 */, ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176/* 0xb0 */, ctx->GetVec(22));
            // Only the low 64 bits of the return address are saved. Register 31 is overwritten
            // before each call and reloaded from this slot at the end.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128/* 0x80 */, ctx->GetU64(31));
            // The word at offset 0xb8 of the first argument is a pointer, and the word at offset
            // 0x2c of what it points to is a type code that chooses the branches below. The code
            // fetches the type code again after calls instead of reusing it, so any change a
            // callee makes to it affects the later choices.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 184/* 0xb8 */)));
            // The matched record index at sp+0x6c starts at 0. It stays 0 when the search is
            // skipped, when nothing matches and when record 0 matches.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108/* 0x6c */, ctx->GetU32(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44/* 0x2c */)));
            // skipLookup ends up true only for a type other than 1 and 11. Example: type 1 makes
            // cond true and skips the inner block, leaving skipLookup false; type 11 makes cond2
            // false; type 4 sets skipLookup true.
            bool skipLookup = false;
            {
                bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 30 gets the second argument here and keeps it until it is passed on in
                // register 8 near the end.
                ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
                if (!cond) {
                    // The second argument times 4 is a byte offset into word arrays; for example,
                    // argument 3 gives 12. The lookup path stores the same value at sp+0x70 again,
                    // so this slot is filled on every route.
                    ctx->SetS32(4, (int)(ctx->GetS32(30) << 2 /* 0x2 */));
                    ctx->SetS32(2, 11 /* 0xb */);
                    // Register 2 is loaded with 11 before the compare, so the test is the type
                    // code against 11.
                    bool cond2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112/* 0x70 */, ctx->GetU32(4));
                    skipLookup = cond2;
                }
            }
            if (!skipLookup) {
                ctx->SetS32(2, (int)(ctx->GetS32(30) << 2 /* 0x2 */));
                // Register 4 becomes 0x4c0000 + 0x6d18 = 0x4c6d18, the argument to sub_0027BD20.
                // Its result in register 2 is copied to register 6 and becomes the search key.
                ctx->SetS32(4, 4980736 /* 0x4c0000 */);
                ctx->SetS32(4, ctx->GetS32(4) + 27928 /* 0x6d18 */);
                // Before each call, register 31 gets the address just past the call site, which is
                // the value a callee ending as this method does passes to OnReturn.
                ctx->SetU64(31, (ulong)(2678148 /* 0x28dd84 */));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112/* 0x70 */, ctx->GetU32(2));
                sub_0027BD20(ctx, ram);
                // Register 5 is the candidate index and starts at 0. Register 7 keeps 0x490000 so
                // that the record count at 0x490000+0x27c4 can be read again inside the loop.
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(4784128 /* 0x490000 */));
                // Register 3 receives the record count. A count of 0 skips the search, so no
                // record is examined and the index stays 0.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180/* 0x27c4 */)));
                {
                    bool cond = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!cond) {
                        // 0x510000 + 0x4bb0 = 0x514bb0. The word at offset 0x6c of that address is
                        // the base of an array of 64-byte records, and each record's word at
                        // offset 0x28 is compared with the key. Record 0 is checked here, before
                        // the loop starts.
                        ctx->SetS32(3, (int)(5308416 /* 0x510000 */));
                        ctx->SetS32(2, (int)(ctx->GetS32(3) + 19376 /* 0x4bb0 */));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108/* 0x6c */)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40/* 0x28 */)));
                        {
                            // Register 3 is set to 0x510000 whether or not record 0 matches. On a
                            // match nothing else runs in this block, and the index stays 0.
                            bool cond2 = ctx->GetU64(2) == ctx->GetU64(6);
                            ctx->SetS32(3, 5308416 /* 0x510000 */);
                            if (!cond2) {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10180/* 0x27c4 */)));
                                // Linear search from record 1. Each pass increases the index by
                                // one and stops once it is no longer below the count; the base
                                // pointer and the count are read from RAM again on each pass.
                                // Example: count 3, with the key equal to record 2's word: record
                                // 1 misses, record 2 matches, and 2 is stored at sp+0x6c.
                                while (true) {
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 1 /* 0x1 */));
                                    // Unsigned compare: register 2 is 1 while the new index is
                                    // below the count.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                    {
                                        bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)(5308416 /* 0x510000 */));
                                        // Leaving the loop here stores nothing, so a search that
                                        // finds no match leaves index 0.
                                        if (cond3) break;
                                    }
                                    ctx->SetS32(4, (int)(ctx->GetS32(2) + 19376 /* 0x4bb0 */));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108/* 0x6c */)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(5) << 6 /* 0x6 */));
                                    // Record address = (index shifted left by 6, i.e. times 64) +
                                    // base. For example, index 2 with base B gives B + 128.
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40/* 0x28 */)));
                                    {
                                        bool cond4 = !(ctx->GetU64(4) == ctx->GetU64(6));
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10180/* 0x27c4 */)));
                                        if (!cond4) {
                                            // Only a match writes the index, and the break then
                                            // ends the search.
                                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108/* 0x6c */, ctx->GetU32(5));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every route continues here. The record at base + index*64 is selected, and its byte
            // offset (index shifted left by 6) is saved at sp+0x74 for later use. Example: index 2
            // gives offset 128.
            ctx->SetS32(3, (int)(5308416 /* 0x510000 */));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108/* 0x6c */)));
            ctx->SetS32(6, (int)(ctx->GetS32(3) + 19376 /* 0x4bb0 */));
            // The base pointer is read from 0x514bb0+0x6c again rather than reused from before the
            // calls.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 108/* 0x6c */)));
            ctx->SetS32(5, (int)(ctx->GetS32(4) << 6 /* 0x6 */));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116/* 0x74 */, ctx->GetU32(5));
            ctx->SetS32(3, (int)(1 /* 0x1 */));
            // Marks the chosen record by writing 1 to its word at offset 0x34. This happens for
            // every type, including those that skipped the search and so use record 0.
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52/* 0x34 */, ctx->GetU32(3));
            // Both the type code and the record base are read again from RAM at this point.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 184/* 0xb8 */)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 108/* 0x6c */)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44/* 0x2c */)));
            {
                bool cond = !(ctx->GetU64(3) == ctx->GetU64(0));
                // Register 21 holds the chosen record's address for the rest of the body. It keeps
                // its value across calls because this method saves and restores it like the other
                // callee-saved registers.
                ctx->SetS32(21, ctx->GetS32(2) + ctx->GetS32(5));
                // Only type 0 runs this block.
                if (!cond) {
                    // Two calls to sub_0027BD60, with arguments 0x4c5b20 and 0x4c5b58, return
                    // results that are kept in registers 16 and 17 across the calls that follow.
                    ctx->SetS32(4, 4980736 /* 0x4c0000 */);
                    ctx->SetU64(31, (ulong)(2678316 /* 0x28de2c */));
                    ctx->SetS32(4, ctx->GetS32(4) + 23328 /* 0x5b20 */);
                    sub_0027BD60(ctx, ram);
                    ctx->SetS32(4, 4980736 /* 0x4c0000 */);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(2678332 /* 0x28de3c */));
                    ctx->SetS32(4, ctx->GetS32(4) + 23384 /* 0x5b58 */);
                    sub_0027BD60(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(2678344 /* 0x28de48 */));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    // sub_002509F8 is called with the record address each time a pointer derived
                    // from it is needed. The result in register 2 is not held across the other
                    // calls, so the call is repeated before each use.
                    sub_002509F8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_003DFCD0 receives the returned pointer, the first sub_0027BD60 result
                    // and 32 in registers 4, 5 and 6.
                    ctx->SetS32(6, 32 /* 0x20 */);
                    ctx->SetU64(31, (ulong)(2678360 /* 0x28de58 */));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003DFCD0(ctx, ram);
                    ctx->SetU64(31, (ulong)(2678368 /* 0x28de60 */));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_002509F8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(2678380 /* 0x28de6c */));
                    // A zero halfword is written at offset 0x3e of the pointer from the second
                    // sub_002509F8 call. The third call then supplies the pointer for the second
                    // part.
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 62/* 0x3e */, (ushort)ctx->GetU32(0));
                    sub_002509F8(ctx, ram);
                    // The second part starts 64 bytes further on: sub_003DFCD0 receives pointer +
                    // 0x40, the second sub_0027BD60 result and 32. After another sub_002509F8
                    // call, a zero halfword is written at offset 0x7e.
                    ctx->SetS32(4, ctx->GetS32(2) + 64 /* 0x40 */);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(2678396 /* 0x28de7c */));
                    ctx->SetS32(6, 32 /* 0x20 */);
                    sub_003DFCD0(ctx, ram);
                    ctx->SetU64(31, (ulong)(2678404 /* 0x28de84 */));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_002509F8(ctx, ram);
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 126/* 0x7e */, (ushort)ctx->GetU32(0));
                }
            }
            // Reads the word at the second argument's position in the word array whose pointer
            // sits at offset 0xbc of the first argument, using the byte offset from sp+0x70.
            // Example: argument 3 reads the word 12 bytes in. A zero word skips everything up to
            // the register reloads of the epilogue.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 188/* 0xbc */)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112/* 0x70 */)));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            bool slotEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 is reloaded from its save slot here and again at later exits, so
            // whichever route reaches the epilogue finds it restored.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272/* 0x110 */));
            if (!slotEmpty) {
                ctx->SetU64(31, (ulong)(2678440 /* 0x28dea8 */));
                // sub_00145410 receives the non-zero word in register 4, and its result is kept in
                // register 18. A zero result skips the type-dependent work but still reaches the
                // sub_00144C68 step below.
                sub_00145410(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(18) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112/* 0x70 */)));
                } else {
                    ctx->SetU64(31, (ulong)(2678460 /* 0x28debc */));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_002509F8(ctx, ram);
                    // Indirect call through the table whose address is the word at offset 0x330 of
                    // the object returned by sub_002509F8. The table entry holds a signed 16-bit
                    // offset at 0x48 and a target address at 0x4c, and the offset is added to the
                    // object pointer passed in register 4. The sub_00145410 result is passed in
                    // register 5.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 816/* 0x330 */)));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72/* 0x48 */))));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76/* 0x4c */)));
                    {
                        // The target address is copied out before register 4 is changed.
                        // CallIndirect resolves it at run time.
                        uint calleeConst = ctx->GetU32(6);
                        ctx->SetU64(31, (ulong)(2678484 /* 0x28ded4 */));
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                    }
                    // The type code is read again after the indirect call. Types 0 and 3 run the
                    // block of keyed writes below; any other type only reloads sp+0x70 into
                    // register 4.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 184/* 0xb8 */)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44/* 0x2c */)));
                    bool typeIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 3 /* 0x3 */);
                    if (!typeIsZero && !(ctx->GetU64(3) == ctx->GetU64(2))) {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112/* 0x70 */)));
                    } else {
                        // Setup for the keyed writes. Register 20 points at the first key slot,
                        // sp+0x50, which holds key 0. Registers 17 and 19 hold record+4, and
                        // register 16, later register 22, holds record+8. The word at sp is filled
                        // by sub_00256118 and the word at sp+0x10 by sub_002560F8.
                        ctx->SetS32(20, ctx->GetS32(29) + 80 /* 0x50 */);
                        ctx->SetS32(17, ctx->GetS32(21) + 4 /* 0x4 */);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80/* 0x50 */, ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2678536 /* 0x28df08 */));
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        // sub_00256118 receives sp, record+4 and the key's address. sub_002560F8
                        // then receives sp+0x10 and record+8.
                        sub_00256118(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(21) + 8 /* 0x8 */);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2678552 /* 0x28df18 */));
                        ctx->SetS32(4, ctx->GetS32(29) + 16 /* 0x10 */);
                        sub_002560F8(ctx, ram);
                        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                        // Registers 19 and 22 keep record+4 and record+8 for the repeats below,
                        // because registers 16 and 17 are given other roles.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16/* 0x10 */)));
                        {
                            // Register 16 becomes 1 when the words at sp and sp+0x10 are equal.
                            // Otherwise it becomes 1 only if the key is less than the word at the
                            // pointer sub_00256158 returns for sp. Example: key 0 against a stored
                            // 2 sets it; against a stored 0 or -1 it stays 0.
                            bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            if (cond) {
                                ctx->SetS32(16, 1 /* 0x1 */);
                            } else {
                                ctx->SetU64(31, (ulong)(2678584 /* 0x28df38 */));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80/* 0x50 */)));
                                // Signed compare of the full registers, which hold sign-extended
                                // 32-bit words read from RAM.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                {
                                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    if (cond2) {
                                        ctx->SetS32(16, 1 /* 0x1 */);
                                    }
                                }
                            }
                        }
                        {
                            // The flag is tested before register 16 is reused as the address
                            // sp+0x20. Only a set flag runs sub_00256108 and the four-argument
                            // sub_00256168. The word sub_00256168 leaves at sp+0x20 then replaces
                            // the word at sp.
                            bool cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(29) + 32 /* 0x20 */);
                            if (!cond) {
                                ctx->SetS32(4, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2678628 /* 0x28df64 */));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256108(ctx, ram);
                                // In this first block register 20 still points at sp+0x50, so the
                                // key is read through it. Later blocks read the key through
                                // register 17 and hold a value in register 20.
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                // sp+0x40 is built as the key word followed by a zero halfword at
                                // 0x44, and its address goes in register 7. Register 6 points at
                                // sp+0x30, filled by sub_00256108, and register 5 holds record+4.
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68/* 0x44 */, (ushort)ctx->GetU32(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64/* 0x40 */, ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2678660 /* 0x28df84 */));
                                ctx->SetS32(7, ctx->GetS32(29) + 64 /* 0x40 */);
                                sub_00256168(ctx, ram);
                                // Copies the word produced at sp+0x20 over sp, so the write below
                                // goes through the new value.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32/* 0x20 */)));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            }
                        }
                        // On either branch, sub_00256158 turns the word at sp into a pointer, and
                        // the halfword at offset 4 of that pointer receives the value for this
                        // key: 0 for key 0.
                        ctx->SetU64(31, (ulong)(2678676 /* 0x28df94 */));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        // Register 16 is cleared here because the next comparison can only set it
                        // to 1.
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4/* 0x4 */, (ushort)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // Indirect call through the table at offset 0x330 of the object in
                        // register 18, using the signed offset at 0xe8 and the target at 0xec,
                        // with register 5 = 0. The same call is made four more times with register
                        // 5 = 1, 2, 3 and 4. These arguments pair with keys 5, 1, 4, 6 and 2, so
                        // argument and key differ.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816/* 0x330 */)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232/* 0xe8 */))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236/* 0xec */)));
                        {
                            uint calleeConst = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(2678708 /* 0x28dfb4 */));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                        }
                        // Register 4 is 5, the next key. The multiply keeps 32-bit semantics: LO
                        // gets the low word of the product, HI the high word, and only the low
                        // word stays in register 2.
                        ctx->SetS32(3, (int)(100 /* 0x64 */));
                        ctx->SetS32(4, (int)(5 /* 0x5 */));
                        {
                            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                        }
                        ctx->SetS32(17, ctx->GetS32(29) + 84 /* 0x54 */);
                        // The key goes into its own stack slot, sp+0x54, because the helpers take
                        // the key's address, not its value.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84/* 0x54 */, ctx->GetU32(4));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // Shifting left then arithmetically right by 16 sign-extends the low 16
                        // bits into register 20, which the halfword store later writes. Example:
                        // result 7 gives 700 and stays 700; result 400 gives 40000, which becomes
                        // 40000 - 65536 = -25536.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) << 16 /* 0x10 */));
                        ctx->SetU64(31, (ulong)(2678752 /* 0x28dfe0 */));
                        ctx->SetS32(20, (int)(ctx->GetS32(2) >> 16 /* 0x10 */));
                        // Same lookup as for key 0, now with key 5: sub_00256118 receives sp,
                        // record+4 and sp+0x54, then sub_002560F8 receives sp+0x10 and record+8
                        // via register 22.
                        sub_00256118(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 16 /* 0x10 */);
                        ctx->SetU64(31, (ulong)(2678764 /* 0x28dfec */));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16/* 0x10 */)));
                        {
                            bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                            if (cond) {
                                ctx->SetS32(16, 1 /* 0x1 */);
                            } else {
                                ctx->SetU64(31, (ulong)(2678788 /* 0x28e004 */));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                // The comparison reads the key back from its own slot, sp+0x54.
                                // Each key therefore has a separate slot, from 0x50 to 0x68.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84/* 0x54 */)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                {
                                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    if (cond2) {
                                        ctx->SetS32(16, 1 /* 0x1 */);
                                    }
                                }
                            }
                        }
                        {
                            bool cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(29) + 32 /* 0x20 */);
                            if (!cond) {
                                ctx->SetS32(4, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2678828 /* 0x28e02c */));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256108(ctx, ram);
                                // Here register 17 holds the key's address, so the key is read
                                // through it, and register 19 supplies record+4.
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68/* 0x44 */, (ushort)ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64/* 0x40 */, ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2678860 /* 0x28e04c */));
                                ctx->SetS32(7, ctx->GetS32(29) + 64 /* 0x40 */);
                                sub_00256168(ctx, ram);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32/* 0x20 */)));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2678880 /* 0x28e060 */));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        // Stores the sign-extended, scaled value for key 5 at offset 4 of the
                        // looked-up pointer.
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4/* 0x4 */, (ushort)ctx->GetU32(20));
                        // Second repeat: argument 1, with its scaled result stored under key 1 at
                        // sp+0x58.
                        ctx->SetS32(5, (int)(1 /* 0x1 */));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816/* 0x330 */)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232/* 0xe8 */))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236/* 0xec */)));
                        {
                            uint calleeConst = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(2678908 /* 0x28e07c */));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                        }
                        ctx->SetS32(3, (int)(100 /* 0x64 */));
                        ctx->SetS32(4, (int)(1 /* 0x1 */));
                        {
                            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                        }
                        ctx->SetS32(17, ctx->GetS32(29) + 88 /* 0x58 */);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88/* 0x58 */, ctx->GetU32(4));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // Same sign extension to 16 bits, kept in register 20 across the lookup
                        // calls.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) << 16 /* 0x10 */));
                        ctx->SetU64(31, (ulong)(2678952 /* 0x28e0a8 */));
                        ctx->SetS32(20, (int)(ctx->GetS32(2) >> 16 /* 0x10 */));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 16 /* 0x10 */);
                        ctx->SetU64(31, (ulong)(2678964 /* 0x28e0b4 */));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16/* 0x10 */)));
                        {
                            bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                            if (cond) {
                                ctx->SetS32(16, 1 /* 0x1 */);
                            } else {
                                ctx->SetU64(31, (ulong)(2678988 /* 0x28e0cc */));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88/* 0x58 */)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                {
                                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    if (cond2) {
                                        ctx->SetS32(16, 1 /* 0x1 */);
                                    }
                                }
                            }
                        }
                        {
                            bool cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(29) + 32 /* 0x20 */);
                            if (!cond) {
                                ctx->SetS32(4, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679028 /* 0x28e0f4 */));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256108(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68/* 0x44 */, (ushort)ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64/* 0x40 */, ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679060 /* 0x28e114 */));
                                ctx->SetS32(7, ctx->GetS32(29) + 64 /* 0x40 */);
                                sub_00256168(ctx, ram);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32/* 0x20 */)));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2679080 /* 0x28e128 */));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        // Stores the value for key 1.
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4/* 0x4 */, (ushort)ctx->GetU32(20));
                        // Third repeat: argument 2, with its result stored under key 4 at sp+0x5c.
                        ctx->SetS32(5, (int)(2 /* 0x2 */));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816/* 0x330 */)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232/* 0xe8 */))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236/* 0xec */)));
                        {
                            uint calleeConst = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(2679108 /* 0x28e144 */));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                        }
                        ctx->SetS32(3, (int)(100 /* 0x64 */));
                        ctx->SetS32(4, (int)(4 /* 0x4 */));
                        {
                            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                        }
                        ctx->SetS32(17, ctx->GetS32(29) + 92 /* 0x5c */);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92/* 0x5c */, ctx->GetU32(4));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // Same sign extension to 16 bits into register 20.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) << 16 /* 0x10 */));
                        ctx->SetU64(31, (ulong)(2679152 /* 0x28e170 */));
                        ctx->SetS32(20, (int)(ctx->GetS32(2) >> 16 /* 0x10 */));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 16 /* 0x10 */);
                        ctx->SetU64(31, (ulong)(2679164 /* 0x28e17c */));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16/* 0x10 */)));
                        {
                            bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                            if (cond) {
                                ctx->SetS32(16, 1 /* 0x1 */);
                            } else {
                                ctx->SetU64(31, (ulong)(2679188 /* 0x28e194 */));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92/* 0x5c */)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                {
                                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    if (cond2) {
                                        ctx->SetS32(16, 1 /* 0x1 */);
                                    }
                                }
                            }
                        }
                        {
                            bool cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(29) + 32 /* 0x20 */);
                            if (!cond) {
                                ctx->SetS32(4, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679228 /* 0x28e1bc */));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256108(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68/* 0x44 */, (ushort)ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64/* 0x40 */, ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679260 /* 0x28e1dc */));
                                ctx->SetS32(7, ctx->GetS32(29) + 64 /* 0x40 */);
                                sub_00256168(ctx, ram);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32/* 0x20 */)));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2679280 /* 0x28e1f0 */));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        // Stores the value for key 4.
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4/* 0x4 */, (ushort)ctx->GetU32(20));
                        // Fourth repeat: argument 3, with its result stored under key 6 at
                        // sp+0x60.
                        ctx->SetS32(5, (int)(3 /* 0x3 */));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816/* 0x330 */)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232/* 0xe8 */))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236/* 0xec */)));
                        {
                            uint calleeConst = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(2679308 /* 0x28e20c */));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                        }
                        ctx->SetS32(3, (int)(100 /* 0x64 */));
                        ctx->SetS32(4, (int)(6 /* 0x6 */));
                        {
                            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                        }
                        ctx->SetS32(17, ctx->GetS32(29) + 96 /* 0x60 */);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96/* 0x60 */, ctx->GetU32(4));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // Same sign extension to 16 bits into register 20.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) << 16 /* 0x10 */));
                        ctx->SetU64(31, (ulong)(2679352 /* 0x28e238 */));
                        ctx->SetS32(20, (int)(ctx->GetS32(2) >> 16 /* 0x10 */));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 16 /* 0x10 */);
                        ctx->SetU64(31, (ulong)(2679364 /* 0x28e244 */));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16/* 0x10 */)));
                        {
                            bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                            if (cond) {
                                ctx->SetS32(16, 1 /* 0x1 */);
                            } else {
                                ctx->SetU64(31, (ulong)(2679388 /* 0x28e25c */));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96/* 0x60 */)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                {
                                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    if (cond2) {
                                        ctx->SetS32(16, 1 /* 0x1 */);
                                    }
                                }
                            }
                        }
                        {
                            bool cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(29) + 32 /* 0x20 */);
                            if (!cond) {
                                ctx->SetS32(4, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679428 /* 0x28e284 */));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256108(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68/* 0x44 */, (ushort)ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64/* 0x40 */, ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679460 /* 0x28e2a4 */));
                                ctx->SetS32(7, ctx->GetS32(29) + 64 /* 0x40 */);
                                sub_00256168(ctx, ram);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32/* 0x20 */)));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2679480 /* 0x28e2b8 */));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        // Stores the value for key 6.
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4/* 0x4 */, (ushort)ctx->GetU32(20));
                        // Fifth repeat: argument 4, with its result stored under key 2 at sp+0x64.
                        ctx->SetS32(5, (int)(4 /* 0x4 */));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816/* 0x330 */)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232/* 0xe8 */))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236/* 0xec */)));
                        {
                            uint calleeConst = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(2679508 /* 0x28e2d4 */));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                        }
                        ctx->SetS32(3, (int)(100 /* 0x64 */));
                        ctx->SetS32(4, (int)(2 /* 0x2 */));
                        {
                            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                        }
                        ctx->SetS32(17, ctx->GetS32(29) + 100 /* 0x64 */);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100/* 0x64 */, ctx->GetU32(4));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // Same sign extension to 16 bits into register 20.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) << 16 /* 0x10 */));
                        ctx->SetU64(31, (ulong)(2679552 /* 0x28e300 */));
                        ctx->SetS32(20, (int)(ctx->GetS32(2) >> 16 /* 0x10 */));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 16 /* 0x10 */);
                        ctx->SetU64(31, (ulong)(2679564 /* 0x28e30c */));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16/* 0x10 */)));
                        {
                            bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                            if (cond) {
                                ctx->SetS32(16, 1 /* 0x1 */);
                            } else {
                                ctx->SetU64(31, (ulong)(2679588 /* 0x28e324 */));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100/* 0x64 */)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                {
                                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    if (cond2) {
                                        ctx->SetS32(16, 1 /* 0x1 */);
                                    }
                                }
                            }
                        }
                        {
                            bool cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(29) + 32 /* 0x20 */);
                            if (!cond) {
                                ctx->SetS32(4, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679628 /* 0x28e34c */));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256108(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68/* 0x44 */, (ushort)ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64/* 0x40 */, ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679660 /* 0x28e36c */));
                                ctx->SetS32(7, ctx->GetS32(29) + 64 /* 0x40 */);
                                sub_00256168(ctx, ram);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32/* 0x20 */)));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2679680 /* 0x28e380 */));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        // Stores the value for key 2.
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4/* 0x4 */, (ushort)ctx->GetU32(20));
                        // The last value comes from a different entry of the same table: signed
                        // offset at 0x100 and target at 0x104.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816/* 0x330 */)));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256/* 0x100 */))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260/* 0x104 */)));
                        {
                            uint calleeConst = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)(2679704 /* 0x28e398 */));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                        }
                        // Sign-extends this result to 16 bits without the multiply by 100. The
                        // value goes into register 18, replacing the object pointer, which no
                        // later code reads.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) << 16 /* 0x10 */));
                        ctx->SetS32(17, ctx->GetS32(29) + 104 /* 0x68 */);
                        ctx->SetS32(18, (int)(ctx->GetS32(2) >> 16 /* 0x10 */));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(48 /* 0x30 */));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        // Key 48 gets its own slot at sp+0x68, and register 17 points at it for
                        // the lookup and the comparison.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104/* 0x68 */, ctx->GetU32(2));
                        ctx->SetU64(31, (ulong)(2679740 /* 0x28e3bc */));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)(2679752 /* 0x28e3c8 */));
                        ctx->SetS32(4, ctx->GetS32(29) + 16 /* 0x10 */);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16/* 0x10 */)));
                        {
                            bool cond = ctx->GetU64(3) == ctx->GetU64(2);
                            if (cond) {
                                ctx->SetS32(16, 1 /* 0x1 */);
                            } else {
                                ctx->SetU64(31, (ulong)(2679776 /* 0x28e3e0 */));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104/* 0x68 */)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                {
                                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    if (cond2) {
                                        ctx->SetS32(16, 1 /* 0x1 */);
                                    }
                                }
                            }
                        }
                        {
                            bool cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(29) + 32 /* 0x20 */);
                            if (!cond) {
                                ctx->SetS32(4, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679816 /* 0x28e408 */));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256108(ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68/* 0x44 */, (ushort)ctx->GetU32(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64/* 0x40 */, ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48 /* 0x30 */);
                                ctx->SetU64(31, (ulong)(2679848 /* 0x28e428 */));
                                ctx->SetS32(7, ctx->GetS32(29) + 64 /* 0x40 */);
                                sub_00256168(ctx, ram);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32/* 0x20 */)));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            }
                        }
                        ctx->SetU64(31, (ulong)(2679864 /* 0x28e438 */));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        // Writes the unscaled value for key 48 at offset 4 of the looked-up
                        // pointer.
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4/* 0x4 */, (ushort)ctx->GetU32(18));
                        // Every route out of the type-dependent work leaves the byte offset from
                        // sp+0x70 in register 4 for the step below.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112/* 0x70 */)));
                    }
                }
                // sub_00144C68 receives the word at the second argument's position in the array
                // whose pointer sits at offset 0xc0 of the first argument, then 0, 32, 32, 8 and 0
                // in registers 5 to 9.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 192/* 0xc0 */)));
                ctx->SetS32(6, 32 /* 0x20 */);
                ctx->SetS32(7, 32 /* 0x20 */);
                ctx->SetS32(8, 8 /* 0x8 */);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(2679908 /* 0x28e464 */));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                sub_00144C68(ctx, ram);
                // The result is stored in the record's word at offset 0x20 on every route that
                // reaches here with a non-zero slot word.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 32/* 0x20 */, ctx->GetU32(2));
                // The type code is read again. Type 7 goes straight to the end. Otherwise types
                // below 8 are compared with 3 and the rest with 10, and a match also ends the
                // work. Example: type 5 continues, type 12 continues, type 10 stops.
                ctx->SetS32(3, 7 /* 0x7 */);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 184/* 0xb8 */)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44/* 0x2c */)));
                {
                    bool cond = ctx->GetU64(4) == ctx->GetU64(3);
                    // The signed test type < 8 is computed before the type-7 check is acted on, so
                    // it is ready for the choice between 3 and 10.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 8L ? 1 : 0));
                    if (!cond) {
                        {
                            bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 3 /* 0x3 */);
                            if (!cond2) {
                                ctx->SetS32(2, 10 /* 0xa */);
                            }
                        }
                        bool sameType = ctx->GetU64(4) == ctx->GetU64(2);
                        // Register 4 becomes 1 when either word at offset 0x42c or 0x430 of
                        // 0x510000 + 0x4d30 = 0x514d30 is non-zero. The second word is read only
                        // when the first is zero. A 1 ends the work.
                        ctx->SetS32(3, 5308416 /* 0x510000 */);
                        if (!sameType) {
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 19760 /* 0x4d30 */));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1068/* 0x42c */)));
                            {
                                bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!cond2) {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1072/* 0x430 */)));
                                    cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                }
                                if (cond2) {
                                    ctx->SetS32(4, 1 /* 0x1 */);
                                }
                            }
                            {
                                bool cond2 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                // Register 16 is reloaded before this branch; the route into
                                // sub_00349720 overwrites it, and that route reloads it
                                // afterwards.
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272/* 0x110 */));
                                if (!cond2) {
                                    ctx->SetS32(3, 5308416 /* 0x510000 */);
                                    ctx->SetS32(2, 5308416 /* 0x510000 */);
                                    ctx->SetS32(17, ctx->GetS32(2) + 19376 /* 0x4bb0 */);
                                    // The 32-bit address sum wraps: 0x510000 + 0xffffa6ac =
                                    // 0x50a6ac, a lower address. The word there becomes register
                                    // 4.
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428/* 0xffffa6ac */)));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108/* 0x6c */)));
                                    // The byte offset saved at sp+0x74 locates the same record
                                    // again. Its word at offset 0x28, the value the search
                                    // compared, goes into registers 16 and 5 for sub_00251578.
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116/* 0x74 */)));
                                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40/* 0x28 */)));
                                    ctx->SetU64(31, (ulong)(2680032 /* 0x28e4e0 */));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00251578(ctx, ram);
                                    // A zero result from sub_00251578 ends the work after
                                    // reloading register 16.
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272/* 0x110 */));
                                    } else {
                                        ctx->SetU64(31, (ulong)(2680048 /* 0x28e4f0 */));
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        // sub_00250DE8 receives the non-zero result. The first
                                        // word of what it returns points to a table whose entry at
                                        // 0xa8 (signed offset) and 0xac (target) drives the next
                                        // indirect call.
                                        sub_00250DE8(ctx, ram);
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168/* 0xa8 */))));
                                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172/* 0xac */)));
                                        {
                                            uint calleeConst = ctx->GetU32(5);
                                            ctx->SetU64(31, (ulong)(2680068 /* 0x28e504 */));
                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                            Castaway.Core.RuntimeDispatcher.CallIndirect(calleeConst, ctx, ram);
                                        }
                                        {
                                            // Register 6 is 1 only when the second argument is 0
                                            // and the indirect call returned exactly 1: XOR with 1
                                            // gives 0, and 0 < 1 gives 1. Any other return value,
                                            // or a non-zero argument, leaves register 6 at 0.
                                            bool cond3 = !(ctx->GetU64(30) == ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!cond3) {
                                                ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1 /* 0x1 */));
                                                ctx->SetU64(6, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
                                            }
                                        }
                                        // sub_00349720 receives, in registers 4 to 8: 0x514bb0,
                                        // the record's compared word, that flag, the matched index
                                        // from sp+0x6c and the second argument.
                                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108/* 0x6c */)));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, (ulong)(2680104 /* 0x28e528 */));
                                        ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
                                        sub_00349720(ctx, ram);
                                    }
                                }
                            }
                        }
                    }
                }
                // Reloads register 16 for the routes through the calls above, which overwrite it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272/* 0x110 */));
            }
            // Reloads every saved register from the same slot the prologue used.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256/* 0x100 */));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240/* 0xf0 */));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224/* 0xe0 */));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208/* 0xd0 */));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192/* 0xc0 */));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176/* 0xb0 */));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160/* 0xa0 */));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144/* 0x90 */));
            // The return address is read before the frame is released, while its slot still lies
            // inside the frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128/* 0x80 */));
            // Adding 288 gives back the frame, so the caller sees register 29 as it was on entry.
            ctx->SetS32(29, ctx->GetS32(29) + 288 /* 0x120 */);
            {
                // OnReturn receives the restored return address, the value the caller placed in
                // register 31.
                uint target = ctx->GetU32(31);
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, target);
            }
        }

    }
}
