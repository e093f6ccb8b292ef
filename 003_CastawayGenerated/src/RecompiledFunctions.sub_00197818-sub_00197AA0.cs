/*
 * Seven methods that work on one shared object through the emulated register file in ctx and
 * memory in ram. Registers 4, 5 and 6 carry arguments, register 2 carries results, and register 0
 * reads as zero. Each method returns by passing register 31 to RuntimeDispatcher.OnReturn.
 * sub_00197818 drives the others: it keeps the object in register 16, runs a fixed sequence of
 * calls including sub_001978E0 and sub_001979F8, and finally stores 1 at offset 536. sub_001979F8
 * sends objects whose first word is 2 to sub_00197AA0 and those whose first word is 3 elsewhere,
 * the same test sub_00197998 uses to choose a lookup table.
 */
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Takes the object in register 4 and a mode in register 5, and calls its helpers in a
        /// fixed order, each with the object as first argument.
        /// </summary>
        public static unsafe void sub_00197818(Castaway.Core.CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the whole body is skipped; every method below opens
            // with the same guard.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1669144u, ctx, ram)) return;
            // Opens a 48-byte frame: vector registers 16 and 17 are saved at offsets 32 and 16 and
            // register 31 at offset 0, then all are restored from those slots before returning.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
            // Adding register 0 copies the value, so register 16 keeps the object and register 17
            // keeps the mode for the tests below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // Clears the word at offset 4 of the object before any helper runs.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(0));
            // Register 31 is loaded with a resume address before each call, because each callee
            // ends by handing register 31 to OnReturn.
            ctx->SetU64(31, 0x19783Cul);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 32));
            sub_003502A8(ctx, ram);
            ctx->SetS32(2, 2);
            bool isTwo = ctx->GetU64(17) == ctx->GetU64(2);
            // Register 2 is reloaded with 3 before the branch, so the else-if compares the mode
            // with 3. Mode 2 calls sub_0018E588, mode 3 calls sub_0018E918, and any other mode
            // calls neither.
            ctx->SetS32(2, 3);
            if (isTwo) {
                ctx->SetU64(31, 0x197860ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0018E588(ctx, ram);
            } else if (ctx->GetU64(17) == ctx->GetU64(2)) {
                ctx->SetU64(31, 0x197870ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0018E918(ctx, ram);
            }
            ctx->SetU64(31, 0x197878ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001978E0(ctx, ram);
            ctx->SetU64(31, 0x197880ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001979F8(ctx, ram);
            ctx->SetU64(31, 0x197888ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00197CC8(ctx, ram);
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 532u))));
            // Indexes a table of 4-byte words at offset 540 by the word at offset 532. For
            // example, index 2 reads offset 540 + 8 = 548.
            ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 540u))));
            // sub_0018F718 runs only when that table entry is zero.
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetU64(31, 0x1978A8ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0018F718(ctx, ram);
            }
            ctx->SetU64(31, 0x1978B0ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00198338(ctx, ram);
            // The index is read again here rather than reused, so sub_00198100 gets it as register
            // 5 with the value it holds after sub_00198338.
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 532u))));
            ctx->SetU64(31, 0x1978BCul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00198100(ctx, ram);
            ctx->SetU64(31, 0x1978C4ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001980A0(ctx, ram);
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            // Stores 1 at offset 536 after all helpers have run.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 536u), ctx->GetU32(2));
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the object in register 4 and toggles the word at offset 1204 while calling
        /// sub_003457E8 with 4 or 5 on a second object it looks up.
        /// </summary>
        public static unsafe void sub_001978E0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1669344u, ctx, ram)) return;
            // Opens a 96-byte frame: vector registers 17, 18 and 16 at offsets 64, 48 and 80, and
            // register 31 at 32. The bottom 32 bytes serve as two 16-byte local areas.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));
            ctx->SetU64(31, 0x1978FCul);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // sub_00346710 is called with the object still in register 4. Its result in register 2
            // becomes the argument of sub_00346758, whose result is kept in register 18 as the
            // second object.
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 0x197904ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The word at offset 1204 of the object chooses the path. When it is zero, only the
            // second object's word at 1780 is fetched for the test below.
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1204u))));
            bool finished = false;
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1780u))));
            } else {
                ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17))));
                // When 1204 is set and the object's first word is nonzero, the flow joins the zero
                // case and fetches the word at 1780.
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1780u))));
                } else {
                    // When 1204 is set and the first word is zero, sub_003457E8 is called with the
                    // second object and 4, offset 1204 is cleared, and all later calls are
                    // skipped.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x19792Cul);
                    ctx->SetS32(5, 4);
                    sub_003457E8(ctx, ram);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1204u), ctx->GetU32(0));
                    finished = true;
                }
            }
            if (!finished) {
                ctx->SetS32(2, 5);
                // If the word at 1780 is already 5, sub_003457E8 is not called and offset 1204 is
                // left unchanged.
                if (ctx->GetU64(3) == ctx->GetU64(2)) {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                } else {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x19794Cul);
                    // Otherwise sub_003457E8 is called with 5 and offset 1204 is set to 1.
                    // Example: with 1204 at 0 and 1780 at 2, this path runs and 1204 becomes 1.
                    ctx->SetS32(5, 5);
                    sub_003457E8(ctx, ram);
                    ctx->SetS32(2, 1);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1204u), ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x197960ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_0018EBE8 receives the local area at the frame's base and the object.
                sub_0018EBE8(ctx, ram);
                ctx->SetS32(16, (int)(ctx->GetS32(29) + 16));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x197970ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_0018ECD8 receives the area 16 bytes up, held in register 16, and the object.
                sub_0018ECD8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x197980ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_00346098 receives the second object followed by both local areas, in the
                // order base then base + 16.
                sub_00346098(ctx, ram);
            }
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// A leaf method with no frame. It returns a float in FPU register 0, chosen by the
        /// object's first word from one of two tables.
        /// </summary>
        public static unsafe void sub_00197998(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1669528u, ctx, ram)) return;
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4))));
            ctx->SetS32(2, 2);
            bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 2 becomes 3 before the branch, so the else-if tests for kind 3.
            ctx->SetS32(2, 3);
            if (isTwo) {
                ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
                // Kind 2 indexes by the word at offset 8 into a table at 4915200 + 7304.
                ctx->SetS32(2, (int)(4915200u));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 7304));
            } else if (ctx->GetU64(3) == ctx->GetU64(2)) {
                ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12u))));
                ctx->SetS32(2, (int)(4915200u));
                // Kind 3 indexes by the word at offset 12 into a table at 4915200 + 7792.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 7792));
            } else {
                // Any other kind returns the all-zero bit pattern, which is 0.0f.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Entries are 4 bytes wide, so an index of 3 reads base + 12.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Raises register 29 by 16 and runs sub_001979F8. That method lowers it by 16 again, so
        /// its frame starts at the value register 29 had on entry here. No further work follows the
        /// call.
        /// </summary>
        public static unsafe void sub_001979F0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1669616u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            sub_001979F8(ctx, ram);
        }

        /// <summary>
        /// Takes the object in register 4 and dispatches on its first word. Kind 2 calls
        /// sub_00197AA0, kind 3 calls sub_00197BC8, and other kinds do nothing.
        /// </summary>
        public static unsafe void sub_001979F8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1669624u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4))));
            ctx->SetS32(2, 2);
            bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 31 is saved at the frame base after the kind is read. Every path reloads it
            // from there before OnReturn.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            if (isTwo) {
                ctx->SetU64(31, 0x197A28ul);
                // Register 4 is untouched, so the callee gets the same object.
                sub_00197AA0(ctx, ram);
                ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            } else {
                ctx->SetS32(2, 3);
                bool isThree = ctx->GetU64(3) == ctx->GetU64(2);
                // The saved return address is reloaded before the kind-3 test. A kind that matches
                // neither 2 nor 3 returns with it directly.
                ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
                if (isThree) {
                    ctx->SetU64(31, 0x197A38ul);
                    sub_00197BC8(ctx, ram);
                    ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
                }
            }
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object in register 4 and a value in register 6. It conditionally calls
        /// sub_003F4668 based on the result of sub_0018F810.
        /// </summary>
        public static unsafe void sub_00197A48(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1669704u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Register 17 keeps the third argument, which is passed first to sub_003DB680 and
            // later again as register 6.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x197A68ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DB680(ctx, ram);
            ctx->SetU64(31, 0x197A70ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0018F810(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // A nonzero result from sub_0018F810 triggers the final call. A zero result returns
            // without it.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 620u))));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x197A88ul);
                // The first argument is the word at offset 620 plus 0x2C0 (704). The second
                // argument is zero.
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)0x2C0u));
                sub_003F4668(ctx, ram);
            }
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Uses the word at offset 8 of the object in register 4 as a group index. Either one call
        /// is made on the sub-object at offset 32, or six 3-float entries are passed to
        /// sub_003502E8.
        /// </summary>
        public static unsafe void sub_00197AA0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1669792u, ctx, ram)) return;
            // Opens a 176-byte frame: vector registers 16 to 23 and 30 from offset 160 down to 32,
            // and register 31 at 16. The bottom 12 bytes hold the summed vector.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
            ctx->SetS32(3, 2);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(22));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(30));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
            // Register 4 is set to the sub-object at offset 32 on both paths.
            bool isTwo = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 32));
            if (isTwo) {
                ctx->SetU64(31, 0x197AE8ul);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 32));
                // When the word at offset 8 is 2, only sub_00350448 runs, and the loop is skipped.
                sub_00350448(ctx, ram);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            } else {
                // Register 17 counts the entries from 0. Register 19 keeps the sub-object, and
                // register 30 holds 2 for the kind test inside the loop.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(31, 0x197B00ul);
                ctx->SetS32(30, 2);
                sub_00350478(ctx, ram);
                ctx->SetS32(23, (int)(5308416u));
                ctx->SetS32(2, (int)(5308416u));
                ctx->SetS32(21, (int)(5308416u));
                // Register 22 is the base of a table of 72-byte groups, each holding six 12-byte
                // entries. Register 18 is the byte offset within the group, starting at 0.
                ctx->SetS32(22, (int)(ctx->GetS32(2) + -17584));
                ctx->SetS32(20, 72);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))));
                while (true) {
                    bool kindIsTwo = ctx->GetU64(2) == ctx->GetU64(30);
                    ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
                    bool useFirstTable = false;
                    // The offset vector comes from the table at 5308416 - 17600 only when both the
                    // first word and the word at offset 8 are 2. Otherwise it comes from 5308416 -
                    // 17616.
                    if (kindIsTwo) {
                        useFirstTable = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(3, (int)(ctx->GetS32(23) + -17600));
                    }
                    if (!useFirstTable) {
                        ctx->SetS32(3, (int)(ctx->GetS32(21) + -17616));
                    }
                    // The group index times 72 is the group's offset. LO and HI receive the low
                    // and high 32 bits of the product, and register 5 gets the low part.
                    long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(20);
                    ctx->LO = unchecked((ulong)(int)product);
                    ctx->HI = unchecked((ulong)(int)(product >> 32));
                    ctx->SetS32(5, unchecked((int)product));
                    // Loads the three offset floats, with offsets 0, 4 and 8 going to FPU
                    // registers 5, 3 and 4.
                    ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                    ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(18)));
                    // Entry address is the table base plus group offset plus entry offset.
                    // Example: index 1 on the third pass gives base + 72 + 24 = base + 96.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(22)));
                    // Register 5 takes the counter before the increment below, so sub_003502E8
                    // sees entries 0 to 5.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                    ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    // Each pass moves 12 bytes, one entry of three floats.
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 12));
                    ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                    ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    ctx->F[1] = Castaway.Core.Ps2Float.Add(ctx->F[1], ctx->F[5]);
                    // Each table float is added to the matching offset float, and the sums are
                    // stored at the frame base in the order offset 0, 4, 8.
                    ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[3]);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(1));
                    ctx->SetU64(31, 0x197B88ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(2));
                    // Called with the sub-object, the entry number, and the summed vector at the
                    // frame base.
                    sub_003502E8(ctx, ram);
                    // Unsigned test on the incremented counter, so the loop runs exactly six
                    // times. The first word is re-read for each pass.
                    ctx->SetU64(2, (ctx->GetU64(17) < (ulong)6) ? 1ul : 0);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))));
                }
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            }
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
