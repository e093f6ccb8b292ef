/*
 * Runs six counted loops over the index ranges 0–2, 4–6, 8–17, 32–35, 37 and 48, but only when the
 * first argument (register 4, kept in register 17) is nonzero. For each index it calls
 * sub_00251430 with that object, the index and a signed halfword from the record that sub_00256158
 * returns. Before that call, each pass compares the stack words that sub_00256118 and sub_002560F8
 * leave at offsets 0 and 16. When they match, or when the index is below the looked-up record's
 * first word, it rebuilds offset 0 through sub_00256108 and sub_00256168. After the loops it calls
 * sub_00251430 with indices 7 and 39, stores 9 into the object's first word, may make an indirect
 * call, and finishes with sub_001249A0 and sub_0019E910. All state moves through the registers in
 * ctx and a stack frame in ram addressed by register 29.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its inputs in registers 4 and 5 and keeps them in registers 17 and 18 for the
        /// whole body. Register 18 is read at offsets 0 and 32 in the tail whatever the loops do,
        /// so it must address readable memory on every call.
        /// </summary>
        public static unsafe void sub_00202330(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true for this entry address, the method
            // returns before touching any register or memory. No frame is built in that case, so
            // nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x00202330, ctx, ram)) return;

            // Reserves a 272-byte frame by moving the stack pointer in register 29 down. Every
            // stack offset used below (0 to 256) lies inside it, and the +272 at the end must stay
            // equal to this amount.
            ctx->SetS32(29, ctx->GetS32(29) + (-272));

            // Saves the full 128-bit contents of registers 16–23 and 30 at offsets 128–256, and
            // the low 64 bits of register 31 at 112, because the body overwrites all of them. The
            // scratch words the loops use sit at offsets 0–100, so they never overlap these saves.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));

            // Register 17 holds the first argument from here on. It is the object passed to every
            // sub_00251430 call and the value each loop guard tests. Adding register 0 is how this
            // code copies a register, since register 0 is treated as zero throughout.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(23));

            // Register 18 holds the second argument. The loops pass register 18 + 4 and + 8 to
            // helpers, and the tail reads the words at + 0 and + 32.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
            // Bound of the first loop, held in register 23. The index runs 0, 1, 2 and the loop
            // stops once the index exceeds 2.
            ctx->SetS32(23, 2);

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(22));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(30));

            // Each of the six loops is entered only when register 17 is nonzero. This method never
            // writes register 17 after setting it, so a zero first argument skips all six loops
            // and goes straight to the tail.
            bool bc1tl = ctx->GetU64(17) == ctx->GetU64(0);

            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));

            if (!bc1tl) {
                // The index lives in the stack word at offset 80 rather than only in a register,
                // because its address goes to sub_00256118 and the code later reads it back
                // through that pointer. For the same reason, each pass reloads the index from
                // memory after the calls.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0));

                // Register 21 mirrors the index in a register. It is the index argument for
                // sub_00251430 and the value tested against the bound.
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                // Values that stay fixed across passes: register 20 is the second argument + 4,
                // register 19 the address of the index slot, and register 22 the address of the
                // scratch area at offset 32. This method saves these registers itself, and it
                // relies on the helpers leaving them unchanged.
                ctx->SetS32(20, ctx->GetS32(18) + 4);

                ctx->SetS32(19, ctx->GetS32(29) + 80);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                bool bcondz;
                // The body runs before any bound check. With start 0 and bound 2 it runs for
                // indices 0, 1 and 2, which is three passes.
                do {
                    // sub_00256118 receives the stack base, the second argument + 4 and the index
                    // slot's address. The code that follows reads the word at stack offset 0 as
                    // this step's result.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));

                    // Each call site loads register 31 with the address to come back to before the
                    // call. This is the same register this method saved at offset 112 for its own
                    // caller.
                    ctx->SetU64(31, 0x00202394UL); // call 0x00256118
                    // Clears the flag in register 16 every pass, otherwise a 1 from the previous
                    // pass would carry over. The code relies on the two calls that follow leaving
                    // register 16 unchanged.
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_00256118(ctx, ram);

                    // sub_002560F8 receives stack offset 16 and the second argument + 8. The word
                    // at offset 16 is then compared with the word at offset 0.
                    ctx->SetS32(4, ctx->GetS32(29) + 16);

                    ctx->SetU64(31, 0x002023a0UL); // call 0x002560f8
                    ctx->SetS32(5, ctx->GetS32(18) + 8);

                    sub_002560F8(ctx, ram);

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));

                    // When the words at offsets 0 and 16 are equal, the flag is set with no
                    // further lookup.
                    bool beq  = ctx->GetU64(3) == ctx->GetU64(2);

                    if (beq) {
                        ctx->SetS32(16, 1);
                    } else {
                        ctx->SetU64(31, 0x002023b8UL); // call 0x00256158
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        // Otherwise sub_00256158 is called on the stack base, and its result in
                        // register 2 is used as a pointer whose first word is compared with the
                        // index.
                        sub_00256158(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));

                        // This is a signed compare that sets the flag when index < that word. For
                        // example, index 1 against a word of 3 sets it, while index 3 against 3
                        // does not.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));

                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, 1);
                        }
                    }

                    // A nonzero flag rebuilds the word at offset 0 before the per-index call. A
                    // zero flag leaves that word as sub_00256118 wrote it.
                    bool bc1fl = ctx->GetU64(16) == ctx->GetU64(0);

                    // Register 4 gets offset 48 whether or not the branch runs, but only the
                    // branch uses it.
                    ctx->SetS32(4, ctx->GetS32(29) + 48);

                    if (!bc1fl) {
                        ctx->SetU64(31, 0x002023dcUL); // call 0x00256108
                        // sub_00256108 receives offset 48 as its first argument and the stack base
                        // as its second.
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256108(ctx, ram);

                        // Reloads the current index through the slot pointer in register 19.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));

                        // Builds an argument record at offset 64: the index as a word at 64 and a
                        // zero halfword at 68. Its address goes in register 7.
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));

                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));

                        ctx->SetS32(6, ctx->GetS32(29) + 48);

                        ctx->SetU64(31, 0x002023fcUL); // call 0x00256168
                        // sub_00256168 receives the scratch area at 32, the second argument + 4,
                        // offset 48 and the record at 64.
                        ctx->SetS32(7, ctx->GetS32(29) + 64);

                        sub_00256168(ctx, ram);

                        // The first word of the scratch area at 32 replaces the word at offset 0,
                        // so the lookup below sees the rebuilt value.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
                    }

                    // Whichever path ran, sub_00256158 is called on the stack base again. The
                    // signed halfword at its result + 4 becomes the third argument.
                    ctx->SetU64(31, 0x0020240cUL); // call 0x00256158
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    sub_00256158(ctx, ram);

                    // The halfword is sign-extended, so a stored 0xFFFF arrives as -1.
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));

                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));

                    // Makes the per-index call with the first argument, the current index from
                    // register 21 and that halfword.
                    ctx->SetU64(31, 0x0020241cUL); // call 0x00251430
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    sub_00251430(ctx, ram);

                    // Reads the index back from its slot rather than trusting register 2 after the
                    // calls, then adds 1. Register 21 takes the new value.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));

                    ctx->SetS32(2, ctx->GetS32(2) + 1);

                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));

                    // The loop continues while the bound is not less than the new index, that is
                    // while index ≤ bound. With bound 2, reaching index 3 ends it.
                    ctx->SetU64(3, (ulong)(ctx->GetS64(23) < ctx->GetS64(21) ? 1 : 0));

                    bcondz = ctx->GetU64(3) == ctx->GetU64(0);

                    // Writes the incremented index back to its slot, so the next pass's
                    // sub_00256118 sees it through register 19.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(2));
                } while (bcondz);
            }

            // Bound of the second loop, which runs for indices 4, 5 and 6.
            ctx->SetS32(23, 6);

            bool bc1tl_1 = ctx->GetU64(17) == ctx->GetU64(0);

            // Register 30 is set to the first argument + 108 outside any guard. It keeps that
            // value until the tail passes it to sub_001319A8.
            ctx->SetS32(30, ctx->GetS32(17) + 108);

            if (!bc1tl_1) {
                // Start index 4 goes into register 21 and into a separate slot at offset 84. Each
                // loop has its own slot: 80, 84, 88, 92, 96 and 100.
                ctx->SetS32(2, 4);
                ctx->SetS32(21, 4);

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(2));

                ctx->SetS32(20, ctx->GetS32(18) + 4);

                ctx->SetS32(19, ctx->GetS32(29) + 84);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                bool bcondz_1;
                // Same body as the first loop, using the slot at offset 84 and bound 6.
                do {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x0020246cUL); // call 0x00256118
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_00256118(ctx, ram);

                    ctx->SetS32(4, ctx->GetS32(29) + 16);

                    ctx->SetU64(31, 0x00202478UL); // call 0x002560f8
                    ctx->SetS32(5, ctx->GetS32(18) + 8);

                    sub_002560F8(ctx, ram);

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));

                    bool beq_1  = ctx->GetU64(3) == ctx->GetU64(2);

                    if (beq_1) {
                        ctx->SetS32(16, 1);
                    } else {
                        ctx->SetU64(31, 0x00202490UL); // call 0x00256158
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256158(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));

                        // Compares the index at offset 84 with the looked-up record's first word,
                        // exactly as in the first loop.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));

                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, 1);
                        }
                    }

                    bool bc1fl_1 = ctx->GetU64(16) == ctx->GetU64(0);

                    ctx->SetS32(4, ctx->GetS32(29) + 48);

                    if (!bc1fl_1) {
                        ctx->SetU64(31, 0x002024b4UL); // call 0x00256108
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256108(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));

                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));

                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));

                        ctx->SetS32(6, ctx->GetS32(29) + 48);

                        ctx->SetU64(31, 0x002024d4UL); // call 0x00256168
                        ctx->SetS32(7, ctx->GetS32(29) + 64);

                        sub_00256168(ctx, ram);

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
                    }

                    ctx->SetU64(31, 0x002024e4UL); // call 0x00256158
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    sub_00256158(ctx, ram);

                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));

                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x002024f4UL); // call 0x00251430
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    sub_00251430(ctx, ram);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));

                    ctx->SetS32(2, ctx->GetS32(2) + 1);

                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));

                    ctx->SetU64(3, (ulong)(ctx->GetS64(23) < ctx->GetS64(21) ? 1 : 0));

                    bcondz_1 = ctx->GetU64(3) == ctx->GetU64(0);

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(2));
                } while (bcondz_1);
            }

            bool bc1tl_2 = ctx->GetU64(17) == ctx->GetU64(0);

            // Bound of the third loop. Starting at 8, it makes ten passes for indices 8 through
            // 17.
            ctx->SetS32(23, 17);

            if (!bc1tl_2) {
                ctx->SetS32(2, 8);
                ctx->SetS32(21, 8);

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));

                ctx->SetS32(20, ctx->GetS32(18) + 4);

                ctx->SetS32(19, ctx->GetS32(29) + 88);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                bool bcondz_2;
                // Same body again, using the slot at offset 88.
                do {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x00202544UL); // call 0x00256118
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_00256118(ctx, ram);

                    ctx->SetS32(4, ctx->GetS32(29) + 16);

                    ctx->SetU64(31, 0x00202550UL); // call 0x002560f8
                    ctx->SetS32(5, ctx->GetS32(18) + 8);

                    sub_002560F8(ctx, ram);

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));

                    bool beq_2  = ctx->GetU64(3) == ctx->GetU64(2);

                    if (beq_2) {
                        ctx->SetS32(16, 1);
                    } else {
                        ctx->SetU64(31, 0x00202568UL); // call 0x00256158
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256158(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));

                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));

                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, 1);
                        }
                    }

                    bool bc1fl_2 = ctx->GetU64(16) == ctx->GetU64(0);

                    ctx->SetS32(4, ctx->GetS32(29) + 48);

                    if (!bc1fl_2) {
                        ctx->SetU64(31, 0x0020258cUL); // call 0x00256108
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256108(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));

                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));

                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));

                        ctx->SetS32(6, ctx->GetS32(29) + 48);

                        ctx->SetU64(31, 0x002025acUL); // call 0x00256168
                        ctx->SetS32(7, ctx->GetS32(29) + 64);

                        sub_00256168(ctx, ram);

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
                    }

                    ctx->SetU64(31, 0x002025bcUL); // call 0x00256158
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    sub_00256158(ctx, ram);

                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));

                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x002025ccUL); // call 0x00251430
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    sub_00251430(ctx, ram);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));

                    ctx->SetS32(2, ctx->GetS32(2) + 1);

                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));

                    ctx->SetU64(3, (ulong)(ctx->GetS64(23) < ctx->GetS64(21) ? 1 : 0));

                    bcondz_2 = ctx->GetU64(3) == ctx->GetU64(0);

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));
                } while (bcondz_2);
            }

            bool bc1tl_3 = ctx->GetU64(17) == ctx->GetU64(0);

            // Bound 35 with start 32 gives four passes, for indices 32 to 35.
            ctx->SetS32(23, 35);

            if (!bc1tl_3) {
                ctx->SetS32(2, 32);
                ctx->SetS32(21, 32);

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(2));

                ctx->SetS32(20, ctx->GetS32(18) + 4);

                ctx->SetS32(19, ctx->GetS32(29) + 92);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                bool bcondz_3;
                // Same body, using the slot at offset 92.
                do {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x0020261cUL); // call 0x00256118
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_00256118(ctx, ram);

                    ctx->SetS32(4, ctx->GetS32(29) + 16);

                    ctx->SetU64(31, 0x00202628UL); // call 0x002560f8
                    ctx->SetS32(5, ctx->GetS32(18) + 8);

                    sub_002560F8(ctx, ram);

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));

                    bool beq_3  = ctx->GetU64(3) == ctx->GetU64(2);

                    if (beq_3) {
                        ctx->SetS32(16, 1);
                    } else {
                        ctx->SetU64(31, 0x00202640UL); // call 0x00256158
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256158(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));

                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));

                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, 1);
                        }
                    }

                    bool bc1fl_3 = ctx->GetU64(16) == ctx->GetU64(0);

                    ctx->SetS32(4, ctx->GetS32(29) + 48);

                    if (!bc1fl_3) {
                        ctx->SetU64(31, 0x00202664UL); // call 0x00256108
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256108(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));

                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));

                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));

                        ctx->SetS32(6, ctx->GetS32(29) + 48);

                        ctx->SetU64(31, 0x00202684UL); // call 0x00256168
                        ctx->SetS32(7, ctx->GetS32(29) + 64);

                        sub_00256168(ctx, ram);

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
                    }

                    ctx->SetU64(31, 0x00202694UL); // call 0x00256158
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    sub_00256158(ctx, ram);

                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));

                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x002026a4UL); // call 0x00251430
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    sub_00251430(ctx, ram);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));

                    ctx->SetS32(2, ctx->GetS32(2) + 1);

                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));

                    ctx->SetU64(3, (ulong)(ctx->GetS64(23) < ctx->GetS64(21) ? 1 : 0));

                    bcondz_3 = ctx->GetU64(3) == ctx->GetU64(0);

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(2));
                } while (bcondz_3);
            }

            bool bc1tl_4 = ctx->GetU64(17) == ctx->GetU64(0);

            // From here the roles of registers 22 and 23 swap: register 22 holds the bound and
            // register 23 the scratch address at offset 32. The end-of-loop compare and the first
            // argument to sub_00256168 use them that way.
            ctx->SetS32(22, 37);

            if (!bc1tl_4) {
                // The start index equals the bound, so the slot at 96 starts at 37 and the loop
                // body runs exactly once.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(22));

                ctx->SetS32(21, 37);

                ctx->SetS32(20, ctx->GetS32(18) + 4);

                ctx->SetS32(19, ctx->GetS32(29) + 96);
                ctx->SetS32(23, ctx->GetS32(29) + 32);
                bool bcondz_4;
                do {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x002026ecUL); // call 0x00256118
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_00256118(ctx, ram);

                    ctx->SetS32(4, ctx->GetS32(29) + 16);

                    ctx->SetU64(31, 0x002026f8UL); // call 0x002560f8
                    ctx->SetS32(5, ctx->GetS32(18) + 8);

                    sub_002560F8(ctx, ram);

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));

                    bool beq_4  = ctx->GetU64(3) == ctx->GetU64(2);

                    if (beq_4) {
                        ctx->SetS32(16, 1);
                    } else {
                        ctx->SetU64(31, 0x00202710UL); // call 0x00256158
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256158(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));

                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));

                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, 1);
                        }
                    }

                    bool bc1fl_4 = ctx->GetU64(16) == ctx->GetU64(0);

                    ctx->SetS32(4, ctx->GetS32(29) + 48);

                    if (!bc1fl_4) {
                        ctx->SetU64(31, 0x00202734UL); // call 0x00256108
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256108(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                        // Register 23, not 22, is the scratch area at offset 32 in this loop.
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));

                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));

                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));

                        ctx->SetS32(6, ctx->GetS32(29) + 48);

                        ctx->SetU64(31, 0x00202754UL); // call 0x00256168
                        ctx->SetS32(7, ctx->GetS32(29) + 64);

                        sub_00256168(ctx, ram);

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
                    }

                    ctx->SetU64(31, 0x00202764UL); // call 0x00256158
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    sub_00256158(ctx, ram);

                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));

                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x00202774UL); // call 0x00251430
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    sub_00251430(ctx, ram);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));

                    ctx->SetS32(2, ctx->GetS32(2) + 1);

                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));

                    // Compares against register 22, which holds 37. After one pass the index is 38
                    // and the loop ends.
                    ctx->SetU64(3, (ulong)(ctx->GetS64(22) < ctx->GetS64(21) ? 1 : 0));

                    bcondz_4 = ctx->GetU64(3) == ctx->GetU64(0);

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
                } while (bcondz_4);
            }

            bool bc1tl_5 = ctx->GetU64(17) == ctx->GetU64(0);

            // In the last loop, start and bound are both 48 and the slot is at offset 100, giving
            // one pass.
            ctx->SetS32(22, 48);

            if (!bc1tl_5) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(22));

                ctx->SetS32(21, 48);

                ctx->SetS32(20, ctx->GetS32(18) + 4);

                ctx->SetS32(19, ctx->GetS32(29) + 100);
                ctx->SetS32(23, ctx->GetS32(29) + 32);
                bool bcondz_5;
                do {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x002027bcUL); // call 0x00256118
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

                    sub_00256118(ctx, ram);

                    ctx->SetS32(4, ctx->GetS32(29) + 16);

                    ctx->SetU64(31, 0x002027c8UL); // call 0x002560f8
                    ctx->SetS32(5, ctx->GetS32(18) + 8);

                    sub_002560F8(ctx, ram);

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));

                    bool beq_5 = ctx->GetU64(3) == ctx->GetU64(2);

                    if (beq_5) {
                        ctx->SetS32(16, 1);
                    } else {
                        ctx->SetU64(31, 0x002027e0UL); // call 0x00256158
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256158(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));

                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));

                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, 1);
                        }
                    }

                    bool bc1fl_5 = ctx->GetU64(16) == ctx->GetU64(0);

                    ctx->SetS32(4, ctx->GetS32(29) + 48);

                    if (!bc1fl_5) {
                        ctx->SetU64(31, 0x00202804UL); // call 0x00256108
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_00256108(ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));

                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));

                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));

                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));

                        ctx->SetS32(6, ctx->GetS32(29) + 48);

                        ctx->SetU64(31, 0x00202824UL); // call 0x00256168
                        ctx->SetS32(7, ctx->GetS32(29) + 64);

                        sub_00256168(ctx, ram);

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
                    }

                    ctx->SetU64(31, 0x00202834UL); // call 0x00256158
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    sub_00256158(ctx, ram);

                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));

                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x00202844UL); // call 0x00251430
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    sub_00251430(ctx, ram);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));

                    ctx->SetS32(2, ctx->GetS32(2) + 1);

                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));

                    ctx->SetU64(3, (ulong)(ctx->GetS64(22) < ctx->GetS64(21) ? 1 : 0));

                    bcondz_5 = ctx->GetU64(3) == ctx->GetU64(0);

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(2));
                } while (bcondz_5);
            }

            // sub_001319A8 is called on the first argument + 108 (register 30). Its result in
            // register 2 becomes the value argument of sub_00251430 with index 7.
            ctx->SetU64(31, 0x00202864UL); // call 0x001319a8
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));

            sub_001319A8(ctx, ram);

            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            ctx->SetU64(31, 0x00202874UL); // call 0x00251430
            ctx->SetS32(5, 7);

            sub_00251430(ctx, ram);

            // Stores 9 into the first word of the first argument's object, after the pointer at
            // its offset 12 has been read.
            ctx->SetS32(2, 9);

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(2));

            // Reads the word at offset 188 of the record that the object's offset-12 pointer
            // addresses. A zero there skips the indirect call.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));

            bool beq_6 = ctx->GetU64(6) == ctx->GetU64(0);

            // Register 16 is loaded from the second argument's first word before the branch,
            // because both the indirect call and sub_001249A0 below use it.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));

            if (!beq_6) {
                // Through the pointer at offset 816, the code reads a signed halfword at 72 and a
                // target address at 76.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));

                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72));

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));

                // The target address is kept in a local and handed to
                // RuntimeDispatcher.CallIndirect with ctx and ram. Arguments travel in registers 4
                // and 5 as they do for a direct call.
                uint ra_ret = ctx->GetU32(3);

                ctx->SetU64(31, 0x002028a4UL); // call $v1
                // The first argument is the offset-188 pointer plus the signed halfword. For
                // example, a pointer of 0x1000 and a halfword of -8 give 0xFF8.
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect(ra_ret, ctx, ram);
            }

            // sub_001249A0 receives the second argument's first word + 136, with zero as its
            // second argument.
            ctx->SetS32(4, ctx->GetS32(16) + 136);

            ctx->SetU64(31, 0x002028b0UL); // call 0x001249a0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

            sub_001249A0(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Comparing unsigned against 1 turns the result into a flag: 1 when sub_001249A0
            // returned zero, 0 for any other value, negative ones included.
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));

            ctx->SetU64(31, 0x002028c0UL); // call 0x00251430
            // That flag is the value passed with index 39.
            ctx->SetS32(5, 39);

            sub_00251430(ctx, ram);

            // The last call receives the pointer at the object's offset 12 and the word at the
            // second argument's offset 32.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));

            ctx->SetU64(31, 0x002028ccUL); // call 0x0019e910
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));

            sub_0019E910(ctx, ram);

            // Reloads every saved register from the same offsets used at entry, so any change to
            // the save layout must be mirrored here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));

            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));

            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));

            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));

            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));

            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));

            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));

            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));

            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));

            // Register 31 is reloaded from offset 112, so the address passed on return is this
            // method's caller's, not one left by the last call.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            // Releases the 272-byte frame. This must match the subtraction at entry.
            ctx->SetS32(29, ctx->GetS32(29) + 272);

            // Hands the restored return address to RuntimeDispatcher.OnReturn as the final step
            // before the method returns.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
