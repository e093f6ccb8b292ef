/*
 * Compares the result of an indirect call on the object at offset 8 of the first argument with the
 * word at offset 8 of the second argument. When they differ, it calls entry 0x40 of the object at
 * offset 12, with 32-byte helper calls before and after. Two global words and the results of
 * sub_0027BD20 decide whether slots 26 to 40 of both objects are paired and a 16-bit marker is
 * moved between their entries. It then builds a record on the stack and passes it through its own
 * table entry and to every element of the pointer array named by the first argument's first word.
 * Registers follow the MIPS convention: 4 to 7 are arguments, 2 and 3 are results, and 16 to 22
 * and 31 are saved in the 256-byte frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled: sub_00131090
    /// </summary>
    public static unsafe void sub_00131090(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, this method does nothing further: no
        // frame is made and nothing is saved.
        if (RuntimeDispatcher.CheckEntry(0x131090, ctx, ram)) return;
        // 00131090: daddiu $sp, $sp, -0x100
        ctx->SetS32(29, (*ctx).GetS32(29) + -0x100);

        // Registers 16 to 22 are saved as full 128-bit values and the return address as 64 bits,
        // at 0x80 to 0xf0, which leaves offsets 0 to 0x7f for the buffers and the record. Register
        // 18 keeps the first argument. Register 16 keeps the second argument only until the
        // comparison below.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0xf0)), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0xd0)), (*ctx).GetVec(18));
        ctx->SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0xe0)), (*ctx).GetVec(17));
        ctx->SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0xc0)), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0xb0)), (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0xa0)), (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0x90)), (*ctx).GetVec(22));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x80), (*ctx).GetU64(31));

        // The method continues only if both the word at offset 8 and the word at offset 12 of the
        // first argument are nonzero. Otherwise it restores registers and returns.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0x8)));
        if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
        {
            // Register 16 is restored separately in each of the three exit branches, because the
            // shared epilogue restores only registers 17 to 22 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xf0)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xf0)));
            }
            else
            {
                // Indirect call pattern used throughout: the object's word at 0x330 points to a
                // table. Each entry holds a signed 16-bit adjustment, with a function address 4
                // bytes later. The adjustment is added to the object pointer to form the first
                // argument, and register 31 gets the address of the point after the call. Here
                // entry 0x10 also receives the object itself in register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(0x330)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(0x10)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x14)));
                ctx->SetU64(31, 1249512ul);
                ctx->SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);

                // The call's result is kept in register 20 and the previous value in register 19.
                // Register 3 is loaded with a base that is later extended by 19376.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0x8)));
                ctx->SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                bool unchanged = (*ctx).GetU64(20) == (*ctx).GetU64(19);
                ctx->SetS32(3, 5308416);
                if (!unchanged)
                {
                    bool previousZero = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                    // Register 17 is 0 only when the previous value is exactly 1, since 1 XOR 1 is
                    // 0. For a previous value of 0, or any other value, it stays 1.
                    ctx->SetS32(17, 1);
                    if (!previousZero)
                    {
                        ctx->SetU64(2, (*ctx).GetU64(19) ^ (ulong)((1L) & 0xFFFFFFFFFFFFL));
                        if ((*ctx).GetU64(2) == (ulong)(int)(0)) {
                            ctx->SetU64(17, (*ctx).GetU64(0));
                        }
                    }

                    // Each sub_003DFCD0 call passes length 32. The first pair takes the stack
                    // buffers at sp and sp+64 as first argument and offsets 0 and 64 of the object
                    // at offset 12 as second. The last pair swaps those roles.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
                    ctx->SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    ctx->SetU64(31, 1249560ul);
                    ctx->SetS32(6, 32);
                    sub_003DFCD0(ctx, ram);

                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
                    // Register 16 is reused for sp+64, so the second argument is no longer held
                    // from here on.
                    ctx->SetS32(16, (*ctx).GetS32(29) + 64);
                    ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    ctx->SetS32(6, 32);
                    ctx->SetU64(31, 1249584ul);
                    ctx->SetS32(5, (*ctx).GetS32(5) + 64);
                    sub_003DFCD0(ctx, ram);

                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    ctx->SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + (uint)(0x330)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0x40)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x44)));
                    ctx->SetU64(31, 1249620ul);
                    ctx->SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);

                    // Offset 12 is reloaded before each helper call because registers 4 to 8 are
                    // not kept across calls.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
                    ctx->SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    ctx->SetU64(31, 1249636ul);
                    ctx->SetS32(6, 32);
                    sub_003DFCD0(ctx, ram);

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
                    ctx->SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    ctx->SetS32(6, 32);
                    ctx->SetU64(31, 1249656ul);
                    ctx->SetS32(4, (*ctx).GetS32(4) + 64);
                    sub_003DFCD0(ctx, ram);

                    // Register 3 is reset because the calls overwrite it, so the code below sees
                    // the same base on both paths.
                    ctx->SetS32(3, 5308416);
                }

                // The words at 0x4c and 0x48 past the extended base act as gates. If both are
                // zero, sub_0027BD20 is skipped and register 16 stays 0, so the pairing loop runs.
                // Register 21 gets the XOR of the new and previous values on every path, so it is
                // nonzero exactly when they differ.
                ctx->SetS32(3, (*ctx).GetS32(3) + 19376);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x4c)));
                bool firstFlagSet = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                ctx->SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool xorDone = false;
                if (!firstFlagSet)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x48)));
                    bool secondFlagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    ctx->SetU64(21, (*ctx).GetU64(20) ^ (*ctx).GetU64(19));
                    xorDone = secondFlagClear;
                }

                if (!xorDone)
                {
                    ctx->SetS32(4, 4915200);
                    ctx->SetU64(31, 1249700ul);
                    ctx->SetS32(4, (*ctx).GetS32(4) + -28696);
                    sub_0027BD20(ctx, ram);
                    ctx->SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // The sub_0027BD20 result maps to register 16 as follows: 0 gives 1, 1 to 5
                    // give 0, 6 to 9 give 1, and negative values or values of 10 or more give 0.
                    // For example, 7 passes the below-ten test, fails the below-six test and sets
                    // 16 to 1, which skips the loop. A result of 3 leaves 16 at 0.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        bool negative = (*ctx).GetS64(3) < 0L;
                        ctx->SetU64(2, (ulong)(((*ctx).GetS64(3) < 10L) ? 1 : 0));
                        if (!negative)
                        {
                            bool notBelowTen = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            ctx->SetU64(2, (ulong)(((*ctx).GetS64(3) < 6L) ? 1 : 0));
                            if (!notBelowTen)
                            {
                                bool belowSix = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                ctx->SetU64(21, (*ctx).GetU64(20) ^ (*ctx).GetU64(19));
                                if (belowSix)
                                {
                                    xorDone = true;
                                }
                                else
                                {
                                    ctx->SetS32(16, 1);
                                }
                            }
                        }
                    }

                    if (!xorDone)
                    {
                        ctx->SetU64(21, (*ctx).GetU64(20) ^ (*ctx).GetU64(19));
                    }
                }

                // Registers 22 and 20 get the same base for later addresses. From here the call
                // result survives only in register 21's XOR.
                ctx->SetS32(22, 4915200);
                bool skipPairing = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
                ctx->SetS32(20, 4915200);
                if (!skipPairing)
                {
                    // The low 16 bits of this sub_0027BD20 result are sign-extended by the shift
                    // pair and become the marker in register 19. The slot index in register 17
                    // starts at 26.
                    ctx->SetS32(4, 4915200);
                    ctx->SetS32(17, 26);
                    ctx->SetU64(31, 1249772ul);
                    ctx->SetS32(4, (*ctx).GetS32(4) + -26464);
                    sub_0027BD20(ctx, ram);
                    ctx->SetS32(2, (int)((*ctx).GetU32(2) << 16));
                    ctx->SetS32(19, (*ctx).GetS32(2) >> 16);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0x8)));
                    while (true)
                    {
                        // On each pass, entry 0x138 is called with the slot index, first on the
                        // object at offset 8 (result kept in register 16) and then on the object
                        // at offset 12 (result in register 2).
                        ctx->SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x330)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(0x138)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x13c)));
                        ctx->SetU64(31, 1249808ul);
                        ctx->SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);

                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
                        ctx->SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        ctx->SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x330)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(0x138)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x13c)));
                        ctx->SetU64(31, 1249840ul);
                        ctx->SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);

                        if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                        {
                            ctx->SetS32(2, (*ctx).GetS32(17) + 1);
                        }
                        else if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            ctx->SetS32(2, (*ctx).GetS32(17) + 1);
                        }
                        else
                        {
                            // Both entries are followed to their word at 0x14. If those words are
                            // equal, nothing is written when the word is zero or when its 16-bit
                            // field at 0xc is already nonzero. Otherwise the first word's field is
                            // cleared and the second's gets the marker, each only if its pointer
                            // is nonzero. When the words are equal, the marker is written last and
                            // so wins.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0x14)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x14)));
                            bool update = true;
                            if ((*ctx).GetU64(4) == (*ctx).GetU64(3))
                            {
                                bool secondEmpty = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                                ctx->SetS32(2, (*ctx).GetS32(17) + 1);
                                if (secondEmpty)
                                {
                                    update = false;
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(0xc)));
                                    bool alreadySet = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    ctx->SetS32(2, (*ctx).GetS32(17) + 1);
                                    if (alreadySet)
                                    {
                                        update = false;
                                    }
                                }
                            }

                            if (update)
                            {
                                if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
                                {
                                    Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetU32(4) + (uint)(0xc)), (ushort)((*ctx).GetU32(0)));
                                }

                                if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
                                {
                                    Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetU32(3) + (uint)(0xc)), (ushort)((*ctx).GetU32(19)));
                                }

                                ctx->SetS32(2, (*ctx).GetS32(17) + 1);
                            }
                        }

                        // The index is masked to 8 bits and the loop stops on reaching 41, so
                        // slots 26 to 40 are visited: 15 passes.
                        ctx->SetU64(17, (*ctx).GetU64(2) & (ulong)((0xffL) & 0xFFFFFFFFFFFFL));
                        ctx->SetU64(3, (ulong)(((*ctx).GetU64(17) < 41ul) ? 1 : 0));
                        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                        {
                            break;
                        }

                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0x8)));
                    }
                }

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0x8)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(0xc)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x330)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0x48)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x4c)));
                ctx->SetU64(31, 1249956ul);
                ctx->SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);

                // The record at sp holds these words: 0 is 6, 4 is base-19392, 8 is 1 when the
                // values differed, 12 is 1, and 16 and 20 are 0. The first argument's first word
                // is taken into register 17 before register 18 is repointed to the record.
                ctx->SetS32(3, (*ctx).GetS32(20) + -19392);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(0x10)));
                ctx->SetS32(2, 6);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x14)));
                ctx->SetU64(6, (ulong)(((*ctx).GetU64(0) < (*ctx).GetU64(21)) ? 1 : 0));
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                ctx->SetU64(18, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                ctx->SetS32(4, (*ctx).GetS32(29) + (*ctx).GetS32(4));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x8), (*ctx).GetU32(6));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0xc), (*ctx).GetU32(5));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x4), (*ctx).GetU32(3));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x14), (*ctx).GetU32(0));
                ctx->SetU64(31, 1250020ul);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetU32(0));
                RuntimeDispatcher.CallIndirect((*ctx).GetU32(7), ctx, ram);

                // Words 0 and 4 of that block are start and end pointers over 4-byte element
                // pointers; equal pointers mean the array is empty.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x4)));
                bool listEmpty = (*ctx).GetU64(16) == (*ctx).GetU64(2);
                ctx->SetS32(2, (*ctx).GetS32(22) + -3168);
                if (!listEmpty)
                {
                    // Each element gets its entry 0x10 with the record as second argument. The end
                    // pointer is reread after every call, and the exit test comes only after a
                    // call, which relies on the earlier nonempty check.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    while (true)
                    {
                        ctx->SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        ctx->SetS32(16, (*ctx).GetS32(16) + 4);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0x10)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x14)));
                        ctx->SetU64(31, 1250068ul);
                        ctx->SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x4)));
                        if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
                        {
                            break;
                        }

                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    }

                    ctx->SetS32(2, (*ctx).GetS32(22) + -3168);
                }

                // Word 4 of the record is finally replaced by base-3168.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x4), (*ctx).GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xf0)));
            }
        }

        // The shared epilogue restores registers 17 to 22 and 31, releases 256 bytes and passes
        // the return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xe0)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xd0)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xc0)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xb0)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0xa0)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x90)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x80)));
        ctx->SetS32(29, (*ctx).GetS32(29) + 256);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

}
