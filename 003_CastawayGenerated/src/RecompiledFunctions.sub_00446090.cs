/*
 * Checks one flag bit of the object passed in register 4 and takes one of two paths, each ending
 * with 1 in register 2 on success or 0 on failure. When bit 1 of the word at offset 96 is set, it
 * picks a byte from a buffer and looks it up through sub_0040DBC0. On a hit it calls sub_004554D0,
 * drops one reference on the looked-up entry and calls sub_00447EE8. Otherwise it resolves a
 * second object through offset 20, or through offset 24 and that object's offset 20. It then fills
 * a slot array on the first object with one sub_0040DBC0 lookup per non-empty entry. If any lookup
 * fails, the slots already filled are released in reverse and cleared. If all succeed, a handler
 * is called through a function table for each filled entry. Registers 16 to 21 and 31 are saved in
 * a 128-byte stack frame and restored at the single exit.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00446090(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the body is skipped
            // entirely and nothing is saved or changed here.
            if (RuntimeDispatcher.CheckEntry(0x00446090u, ctx, ram)) return;
            // Opens a 128-byte frame on the stack (register 29). The callee-saved registers are
            // stored at offsets 32 through 112 and the return address at 16. The word at offset 0
            // serves later as an out slot for sub_0040DBC0.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
            // Keeps the incoming object pointer from register 4 in register 19, because register 4
            // is reused for call arguments. Register 0 is the MIPS zero register, so adding it is
            // a plain copy. Register 19 was saved just above, so its old value survives.
            ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            // Isolates bit 1 of the word at object offset 96. For example, a word of 6 shifts to
            // 3, and 3 AND 1 gives 1. A nonzero result selects the lookup path; zero skips to the
            // slot-array path.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 96u)))));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 0x1ul);
            bool bc_1_taken = ctx->GetU64(2) == ctx->GetU64(0);
            // The branch condition is captured first, so this load of the constant base runs on
            // both paths. Offsets 16764, 16768 and 16776 below are added to this base. The mask
            // leaves the constant unchanged because its low 16 bits are already zero.
            ctx->SetS32(2, unchecked((int)((uint)(4849664) & 0xFFFF0000u)));
            if (!bc_1_taken)
            {
                // Register 8 becomes the found flag. It stays 0 unless the search below finds the
                // object's key.
                ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // The word at base+16764 is the address of a word array. A zero address skips the
                // search, so the found flag stays 0.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 16764u)))));
                bool bc_8_taken = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(17, unchecked((int)((uint)(5832704) & 0xFFFF0000u)));
                if (!bc_8_taken)
                {
                    ctx->SetS32(2, unchecked((int)((uint)(4849664) & 0xFFFF0000u)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    // The word at base+16768 is the number of entries in that array. Register 4 is
                    // the running index, starting at 0. Register 7 keeps the base so the count can
                    // be reloaded after register 2 is overwritten.
                    ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 16768u)))));
                    bool bc_17_taken = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(7, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    if (!bc_17_taken)
                    {
                        // The key is the word at object offset 8, and it is compared first with
                        // element 0. The count reload on the next line runs whether or not the
                        // branch is taken, so L_0x00444ee8 sees the count in register 2.
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 8u)))));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))))));
                        bool bc_22_taken = ctx->GetU64(5) == ctx->GetU64(2);
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 16768u)))));
                        if (bc_22_taken)
                        {
                            goto L_0x00444ee8;
                        }
                        // Linear scan from index 1. Each pass advances the element address by 4
                        // and stops either when the index reaches the count (unsigned compare) or
                        // when an element equals the key. For example, with count 3 and the key at
                        // element 2, the scan exits with index 2. With no match it exits with
                        // index 3.
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                        do
                        {
                            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(6) ? 1ul : 0);
                            bool bc_26_taken = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
                            if (bc_26_taken) break;
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))))));
                            if (ctx->GetU64(5) == ctx->GetU64(2)) break;
                            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                        } while (true);
                    }
                    // Reached after the scan or when the count is zero. Register 2 is reloaded
                    // with the count, since the scan left either 0 or an element in it.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 16768u)))));
                // An index different from the count means a match. The match sets the found flag
                // and stores 1 in the byte at object offset 108. With a zero count the index is 0,
                // equal to the count, so nothing is marked.
                L_0x00444ee8:
                    bool bc_32_taken = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, 1);
                    if (!bc_32_taken)
                    {
                        ctx->SetS32(8, 1);
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(19) + 108u), (byte)ctx->GetU32(2));
                    }
                }
                // Register 4 is loaded with the constant base on both paths so the byte at
                // base+16776 can be read below.
                bool bc_35_taken = ctx->GetU64(8) == ctx->GetU64(0);
                ctx->SetS32(4, unchecked((int)((uint)(4849664) & 0xFFFF0000u)));
                if (!bc_35_taken)
                {
                    // On a match, the byte at offset 108 (set to 1 just above) is added to the
                    // buffer address read from object offset 80.
                    ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 108u))) & 0xFFu));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 80u)))));
                    bool bc_40_taken = true;
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    if (bc_40_taken) goto L_0x00445008;
                }
                // Without a match, the byte at base+16776 is used as the offset only if it is
                // smaller (unsigned) than the byte at object offset 76; otherwise the offset is 0.
                // For example, with object byte 4 and base byte 2, the address is buffer+2. With
                // base byte 4 it is buffer+0. The reload into register 3 runs on both paths.
                ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 76u))) & 0xFFu));
                ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 16776u))) & 0xFFu));
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                bool bc_51_taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 16776u))) & 0xFFu));
                if (!bc_51_taken)
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 80u)))));
                    bool bc_55_taken = true;
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    if (bc_55_taken) goto L_0x00445008;
                }
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 80u)))));
            // Reads one byte from the chosen buffer address. Register 16 keeps it across the calls
            // below, as a callee-saved register. sub_004555B8 receives the object in register 4
            // and that byte in register 5. Register 31 holds the address to return to, as each
            // call here sets it.
            L_0x00445008:
                ctx->SetZ32(16, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2)))) & 0xFFu));
                ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x446178ul);
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_004555B8(ctx, ram);
                // The value returned by sub_004555B8 goes in register 5. A constant address goes
                // in register 4. Register 6 holds the stack address of a word cleared to 0 just
                // before, so whatever sub_0040DBC0 leaves there can be read back afterwards.
                ctx->SetS32(4, unchecked(ctx->GetS32(17) + -6384));
                ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0));
                ctx->SetU64(31, 0x44618Cul);
                ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0040DBC0(ctx, ram);
                // A zero result from sub_0040DBC0 leads to L_00445200, which returns 0. The copy
                // of the byte into register 5 runs either way and is the second argument of
                // sub_004554D0.
                bool bc_57_taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                if (bc_57_taken)
                {
                    goto L_00445200;
                }
                ctx->SetU64(31, 0x44619Cul);
                ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                sub_004554D0(ctx, ram);
                // Reloads the word from the stack out slot; it is the entry the rest of this
                // branch works on. If the word at entry offset 4 is nonzero, sub_0040DFA0 gets
                // that word, the entry and the value 1.
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))))));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)))));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x4461B4ul);
                    ctx->SetS32(6, 1);
                    sub_0040DFA0(ctx, ram);
                }
                else
                {
                    // Otherwise the unsigned halfword at entry offset 12 is decremented and
                    // written back, then read back as a signed value. For example, 1 becomes 0,
                    // which triggers the call below; 3 becomes 2, which does nothing more.
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u))) & 0xFFFFu));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 12u), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u))));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        // When the count reaches zero, the entry's first word points to a table.
                        // The function address at table offset 12 is called indirectly. Register 4
                        // holds the entry address plus the signed halfword at table offset 8.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))))));
                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)))));
                        uint r3_268 = unchecked((uint)(ctx->GetS32(3)));
                        ctx->SetU64(31, 0x4461E8ul);
                        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(r3_268, ctx, ram);
                    }
                }
                // The lookup path ends by calling sub_00447EE8 with the object, then returns 1 in
                // register 2.
                ctx->SetU64(31, 0x4461F0ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00447EE8(ctx, ram);
                bool bc_72_taken = true;
                ctx->SetS32(2, 1);
                if (bc_72_taken) goto L_0x0044596c;
            }
            // Resolves the second object into register 20. It is the word at object offset 20 if
            // nonzero; otherwise, if the word at offset 24 is nonzero, the word at offset 20 of
            // that object; otherwise 0.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u)))));
            bool bc_79_taken = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(20, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
            if (!bc_79_taken)
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 24u)))));
                bool bc_82_taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!bc_82_taken)
                {
                    ctx->SetS32(20, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)))));
                }
            }
            // Re-reads bit 1 of the word at offset 96. A set bit yields 0 here, which sends
            // control to the record path at the byte count below.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 96u)))));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 0x1ul);
            bool bc_91_taken = ctx->GetU64(2) == ctx->GetU64(0);
            if (!bc_91_taken)
            {
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // Repeats the same offset 20 / offset 24 resolution. A zero result at any stage
                // leaves register 2 at 0.
                bool bc_92_taken = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                if (!bc_92_taken)
                {
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 24u)))));
                    bool bc_95_taken = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!bc_95_taken)
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 20u)))));
                    }
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    bool bc_100_taken = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    if (!bc_100_taken)
                    {
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 24u)))));
                        bool bc_103_taken = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!bc_103_taken)
                        {
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 20u)))));
                        }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // After the repeated resolution has produced a nonzero object, register 2
                        // gets that object and then bit 26 of the word at its offset 4.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 24u)))));
                        }
                        else
                        {
                            bool bc_110_taken = true;
                            ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                            if (bc_110_taken) goto L_0x004452bc;
                        }
                        bool bc_111_taken = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!bc_111_taken)
                        {
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u)))));
                        }
                    // For example, a word of 0x04000000 shifts right by 26 to 1, and AND 1 gives
                    // 1. Only bit 26 survives the mask, even when the arithmetic shift copies the
                    // sign bit.
                    L_0x004452bc:
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)))));
                        ctx->SetS32(2, ctx->GetS32(2) >> 26);
                        ctx->SetU64(2, ctx->GetU64(2) & 0x1ul);
                    }
                }
            }
            // Register 16 becomes index 0 for either path. A set bit 26 selects the pointer-array
            // path, which takes its entry count from the word at object offset 56. A clear bit
            // falls through to the record path, which uses a byte count at the resolved object's
            // start.
            bool bc_115_taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bc_115_taken)
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 56u)))));
                bool bc_118_taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                if (!bc_118_taken)
                {
                    // In the pointer-array path, the word at resolved-object offset 48 points to a
                    // header whose word at offset 4 is the address of a word array. Index i reads
                    // array element i*4. For example, i=3 reads offset 12.
                    ctx->SetS32(17, unchecked((int)((uint)(5832704) & 0xFFFF0000u)));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
                    do
                    {
                        ctx->SetS32(7, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)))));
                        ctx->SetS32(3, unchecked(ctx->GetS32(7) + ctx->GetS32(3)));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))))));
                        bool bc_123_taken = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 7152));
                        if (!bc_123_taken)
                        {
                            // For a non-empty element, sub_0040DBC0 receives a constant address in
                            // register 4 and the word at index i of the array at object offset 64.
                            // Register 6 holds the address of slot i in the array at object offset
                            // 60, so the lookup can fill that slot.
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 64u)))));
                            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 60u)))));
                            ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
                            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                            ctx->SetU64(31, 0x4462E0ul);
                            ctx->SetS32(6, unchecked(ctx->GetS32(6) + ctx->GetS32(7)));
                            sub_0040DBC0(ctx, ram);
                            // A nonzero result continues with the next index at L_0x004451e8. The
                            // incremented index in register 3 is prepared on both paths.
                            bool bc_129_taken = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(3, unchecked(ctx->GetS32(16) + 1));
                            if (bc_129_taken) goto L_0x004451e8;
                            // On failure, slots 0 to i-1 are undone in reverse; register 17 counts
                            // down and register 16 holds its byte offset. If the failure happens
                            // at index 0, the count goes negative, nothing is undone, and the
                            // function returns 0.
                            ctx->SetS32(17, unchecked(ctx->GetS32(16) + -1));
                            bool bc_130_taken = ctx->GetS64(17) < 0;
                            ctx->SetS32(16, unchecked((int)((uint)(ctx->GetU32(17)) << 2)));
                            if (bc_130_taken) goto L_00445200;
                            // For each earlier index whose element is non-empty, the reference
                            // held in the object's offset-60 slot is released in the same way as
                            // in the lookup path. The slot is then cleared to 0. For example, a
                            // failure at index 2 undoes index 1 first, then index 0, and then
                            // returns 0.
                            do
                            {
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
                                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)))));
                                ctx->SetS32(3, unchecked(ctx->GetS32(16) + ctx->GetS32(3)));
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))))));
                                bool bc_136_taken = ctx->GetU64(2) != ctx->GetU64(0);
                                if (bc_136_taken)
                                {
                                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 60u)))));
                                    ctx->SetS32(2, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
                                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)))));
                                    // Entries with a nonzero word at offset 4 go to sub_0040DFA0.
                                    // The jump to L_0x004452c4 rejoins the slot clearing with the
                                    // slot-array address already in register 2.
                                    if (ctx->GetU64(4) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 0x446330ul);
                                        ctx->SetS32(6, 1);
                                        sub_0040DFA0(ctx, ram);
                                        bool bc_146_taken = true;
                                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 60u)))));
                                        if (bc_146_taken) goto L_0x004452c4;
                                    }
                                    // Otherwise the signed 16-bit count at entry offset 12 is
                                    // decremented. At zero, the function at table offset 12 is
                                    // called indirectly with the adjusted entry address, as on the
                                    // lookup path.
                                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u))) & 0xFFFFu));
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 12u), (ushort)ctx->GetU32(2));
                                    ctx->SetS32(3, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u))));
                                    if (ctx->GetU64(3) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 60u)))));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))))));
                                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
                                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)))));
                                        uint r3_274 = unchecked((uint)(ctx->GetS32(3)));
                                        ctx->SetU64(31, 0x446364ul);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(r3_274, ctx, ram);
                                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 60u)))));
                                    }
                                // Register 16 is the byte offset of the current slot, so this
                                // clears exactly the slot that was filled for that index.
                                L_0x004452c4:
                                    ctx->SetS32(2, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(0));
                                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + -1));
                                }
                                else
                                {
                                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + -1));
                                }
                                // The loop keeps going while the index is zero or above, stepping
                                // the byte offset back by 4 each pass.
                                bool bc_148_taken = ctx->GetS64(17) >= 0;
                                ctx->SetS32(16, unchecked(ctx->GetS32(16) + -4));
                                if (!bc_148_taken) break;
                            } while (true);
                            bool bc_151_taken = true;
                            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            if (bc_151_taken) goto L_0x0044596c;
                        }
                        // An empty element skips its lookup and just advances to the next index.
                        ctx->SetS32(3, unchecked(ctx->GetS32(16) + 1));
                    L_0x004451e8:
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 56u)))));
                        // The next index is the previous one plus 1, masked to 8 bits. The loop
                        // stops once the index is not below the count re-read from offset 56. For
                        // example, a count of 3 visits indices 0, 1 and 2. Register 3 leaves
                        // holding the count.
                        ctx->SetU64(16, ctx->GetU64(3) & 255ul);
                        ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1ul : 0);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
                    } while (true);
                }
                // Runs only after every lookup succeeded: a second pass calls a handler for each
                // non-empty element.
                bool bc_156_taken = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!bc_156_taken)
                {
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
                    do
                    {
                        ctx->SetS32(4, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)))));
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2)));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4))))));
                        bool bc_163_taken = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(3, unchecked(ctx->GetS32(16) + 1));
                        if (!bc_163_taken)
                        {
                            // The resolved object is recomputed into register 8 because the
                            // earlier calls may have changed register 20's source words; the rule
                            // is the same offset 20 / offset 24 fallback.
                            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u)))));
                            bool bc_166_taken = ctx->GetU64(4) != ctx->GetU64(0);
                            ctx->SetU64(8, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                            if (!bc_166_taken)
                            {
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 24u)))));
                                bool bc_169_taken = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!bc_169_taken)
                                {
                                    ctx->SetS32(8, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)))));
                                }
                            }
                            // The word at resolved-object offset 76 points to a table. Its
                            // function at offset 76 is called with these arguments: in register 4,
                            // the resolved object plus the signed halfword at table offset 72; in
                            // register 5, the word at offset 20 of the value in slot i; in
                            // register 6, the index i; in register 7, that slot value.
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 60u)))));
                            ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 76u)))));
                            ctx->SetS32(2, unchecked(ctx->GetS32(5) + ctx->GetS32(2)));
                            ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                            ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 72u))));
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 76u)))));
                            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 20u)))));
                            uint r3_283 = unchecked((uint)(ctx->GetS32(2)));
                            ctx->SetU64(31, 0x446410ul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(r3_283, ctx, ram);
                            // Register 16 is callee-saved, so after the call it still holds the
                            // index used to derive the next one.
                            ctx->SetS32(3, unchecked(ctx->GetS32(16) + 1));
                        }
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 56u)))));
                        // Same 8-bit increment and unsigned bound check against the count at
                        // object offset 56 as the first pass.
                        ctx->SetU64(16, ctx->GetU64(3) & 255ul);
                        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1ul : 0);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
                    } while (true);
                }
                // All lookups and handler calls done: returns 1.
                ctx->SetS32(2, 1);
                goto L_0x0044596c;
            }
            // The record path takes its count from the byte at the resolved object's start. A zero
            // count goes straight to L_00445960, which with a zero count returns 1. Register 21
            // holds the 56-byte record stride, and register 17 holds the record's byte offset.
            ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(20)))) & 0xFFu));
            bool bc_172_taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            if (bc_172_taken) goto L_00445960;
            ctx->SetS32(21, 56);
            ctx->SetS32(18, unchecked((int)((uint)(5832704) & 0xFFFF0000u)));
            ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // Record i starts at the array from resolved-object offset 48 plus i*56, and it counts as
        // non-empty when its first word is nonzero. For example, i=2 reads offset 112.
        L_00445514:
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
            bool bc_178_taken = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
            if (bc_178_taken) goto L_00445548;
            // For a non-empty record, sub_0040DBC0 gets a constant address and the word at index i
            // of the array at object offset 44. Register 6 holds the address of slot i in the
            // array at object offset 32.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u)))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 32u)))));
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + 7152));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(6)));
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
            ctx->SetU64(31, 0x446478ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(3) + ctx->GetS32(6)));
            sub_0040DBC0(ctx, ram);
            // A nonzero result moves on to the next record through L_0x00445584, with the count
            // reloaded into register 2.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(20)))) & 0xFFu));
                goto L_0x00445584;
            }
            // On failure the index steps back by one. The 64-bit product index*56 gives the record
            // offset; its low and high 32-bit halves also go into LO and HI. For example, a
            // failure at index 3 gives index 2 and offset 112. A failure at index 0 gives -1, so
            // the function returns 0.
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + -1));
            bool bc_182_taken = ctx->GetS64(16) < 0;
            long r1_447_r2_240 = (long)ctx->GetS32(16) * (long)ctx->GetS32(21);
            ctx->LO = unchecked((ulong)(unchecked((int)r1_447_r2_240)));
            ctx->HI = unchecked((ulong)(unchecked((int)(r1_447_r2_240 >> 32))));
            ctx->SetS32(18, unchecked((int)r1_447_r2_240));
            if (bc_182_taken) goto L_00445200;
            // Register 17 holds the slot byte offset index*4. The three counters (index, slot
            // offset, record offset) step down together by 1, 4 and 56 on each pass.
            ctx->SetS32(17, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
            do
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(18)));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                bool bc_189_taken = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(3, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
                if (!bc_189_taken)
                {
                    // For each earlier non-empty record, the entry in the object's offset-32 slot
                    // is released: either sub_0040DFA0 is called when the entry's word at offset 4
                    // is nonzero, or its 16-bit count is decremented, with the table call when the
                    // count hits zero.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 32u)))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)))));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x4464C4ul);
                        ctx->SetS32(6, 1);
                        sub_0040DFA0(ctx, ram);
                        bool bc_195_taken = true;
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 32u)))));
                        if (bc_195_taken) goto L_00445580;
                    }
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u))) & 0xFFFFu));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 12u), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 12u))));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 32u)))));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))))));
                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)))));
                        uint r3_292 = unchecked((uint)(ctx->GetS32(3)));
                        ctx->SetU64(31, 0x4464F8ul);
                        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(r3_292, ctx, ram);
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 32u)))));
                    }
                // The released slot is cleared to 0 at the slot array plus the current slot
                // offset.
                L_00445580:
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(0));
                }
                ctx->SetS32(17, unchecked(ctx->GetS32(17) + -4));
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + -1));
                bool bc_206_taken = ctx->GetS64(16) >= 0;
                ctx->SetS32(18, unchecked(ctx->GetS32(18) + -56));
                if (!bc_206_taken) break;
            } while (true);
        // Common failure exit: returns 0 through the shared epilogue.
        L_00445200:
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            goto L_0x0044596c;
        // An empty record skips its lookup; only the count is reloaded.
        L_00445548:
            ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(20)))) & 0xFFu));
        // The next index is compared signed against the byte count, and the record offset advances
        // by 56. Once every record has been visited, control falls into the handler pass with the
        // count in register 3.
        L_0x00445584:
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
            ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0);
            bool bc_214_taken = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 56));
            if (bc_214_taken) goto L_00445514;
        // Handler pass for the record path. Register 16 restarts at index 0 and register 17 at
        // record offset 0.
        L_00445960:
            bool bc_216_taken = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bc_216_taken)
            {
                ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 48u)))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                    bool bc_223_taken = ctx->GetU64(3) == ctx->GetU64(0);
                    if (bc_223_taken)
                    {
                        ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(20)))) & 0xFFu));
                    }
                    else
                    {
                        // For a non-empty record, the resolved object is recomputed with the same
                        // offset 20 / offset 24 fallback, into register 8.
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u)))));
                        bool bc_226_taken = ctx->GetU64(4) != ctx->GetU64(0);
                        ctx->SetU64(8, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                        if (!bc_226_taken)
                        {
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 24u)))));
                            bool bc_229_taken = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!bc_229_taken)
                            {
                                ctx->SetS32(8, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)))));
                            }
                        }
                        // Its offset-76 table is used at different offsets here. The signed
                        // halfword at table offset 64 adjusts the object pointer in register 4.
                        // The function at offset 68 is called with arguments: the word at offset
                        // 20 of slot i's value in register 5, the index i in register 6, and that
                        // slot value in register 7.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 32u)))));
                        ctx->SetS32(3, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 76u)))));
                        ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 64u))));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 68u)))));
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 20u)))));
                        uint r3_301 = unchecked((uint)(ctx->GetS32(2)));
                        ctx->SetU64(31, 0x44659Cul);
                        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(r3_301, ctx, ram);
                        ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(20)))) & 0xFFu));
                    }
                    // The next index is compared signed with the byte count, reloaded after each
                    // record, and the record offset steps by 56.
                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0);
                    bool bc_231_taken = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + 56));
                    if (!bc_231_taken) break;
                } while (true);
            }
            // Success exit of the record path: returns 1.
            ctx->SetS32(2, 1);
        // Shared exit: restores the callee-saved registers and return address from the same frame
        // offsets used on entry. It then releases the 128 bytes and hands the return address in
        // register 31 to the dispatcher.
        L_0x0044596c:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29)) + 0x80u)));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }
    }
}
