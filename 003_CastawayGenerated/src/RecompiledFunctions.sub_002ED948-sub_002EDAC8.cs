using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x002ED948.
    /// </summary>
    public static unsafe void sub_002ED948(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the routine returns at once, before
        // any stack or register change.
        if (RuntimeDispatcher.CheckEntry(0x002ED948, ctx, ram))
        {
            return;
        }
        // Opens a 48-byte frame: register 16 is saved at sp+32, register 17 at sp+16 and the
        // return address at sp+0; the restore at the end reads the same offsets, so both places
        // must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 25280);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 16 keeps the first argument, the base for every field offset below, and
        // register 17 keeps the second argument, whose low bit is tested at the end; both are
        // callee-saved, so they survive the helper calls.
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        // The word at object+132 gets a value built from two constants here and is overwritten
        // with a different constant near the end, so it holds this value only while the helpers
        // below run.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // Register 31 is set to a fixed guest address before every call, reproducing the link a
        // MIPS jal writes; these values are tied to the guest code layout.
        ctx->SetU64(31, 3070324UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 188u));
        sub_00279AB8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 82);
        ctx->SetU64(31, 3070340UL);
        // The first argument is a word read from a constant global address, and the second
        // argument is the constant 82.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20256u));
        sub_00277398(ctx, ram);
        ctx->SetU64(31, 3070348UL);
        ctx->SetS32(4, 1);
        sub_002A0268(ctx, ram);
        // A zero first word of the object skips the whole field-driven block; register 4 is preset
        // to object+152 beforehand, so the trailing sub_002E86B8 call gets the right pointer on
        // either path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        bool headIsZero = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 152);
        if (!headIsZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 3070372UL);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            // Each of the three helpers receives a word field (object+4, +8, +12) paired with a
            // pointer into the object (+40, +56, +72).
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3070384UL);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 3070396UL);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes a flag that is 1 when either the word at object+96 or the one at
            // object+88 is non-zero, and +88 is read only when +96 is zero. For example, +96 = 0
            // and +88 = 7 give a flag of 1, while both zero give 0 and sub_002807D8 is skipped.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
            bool firstActive = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            // Register 5 keeps object+88, so sub_002807D8 gets that pointer as its second argument
            // if it runs.
            ctx->SetU64(5, ctx->GetU64(3) + (ulong)ctx->GetU64(0));
            if (!firstActive)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 88u));
            }
            if (ctx->GetU64(2) != (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool noneActive = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
            // Register 3 is set to object+104 on both paths because the call may overwrite it, and
            // the next test reads through it.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!noneActive)
            {
                ctx->SetU64(31, 3070448UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16u));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // Repeats the either-word test for object+112 and object+104, leaving register 5 at
            // object+104 for sub_0027C518.
            ctx->SetU64(4, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
            bool secondActive = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + (ulong)ctx->GetU64(0));
            if (!secondActive)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 104u));
            }
            if (ctx->GetU64(2) != (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            // A flag of 1 calls sub_0027C518 with the word at object+20; on either path register 4
            // then holds the word at object+24 for the next test.
            if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 3070500UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 24u));
            }
            // From here the words at object+24, +28, +32 and +36 are tested in turn. A non-zero
            // word goes, with the word at object+124, to its own helper, and the next field is
            // reloaded after the call because the call may clobber register 4.
            if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
            }
            else
            {
                ctx->SetU64(31, 3070520UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
            }
            if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32u));
            }
            else
            {
                ctx->SetU64(31, 3070540UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32u));
            }
            if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 36u));
            }
            else
            {
                ctx->SetU64(31, 3070560UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 36u));
            }
            // The last test leaves register 4 at object+152 on both paths, which is the first
            // argument of the first sub_002E86B8 call.
            if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 152);
            }
            else
            {
                ctx->SetU64(31, 3070580UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 152);
            }
        }
        ctx->SetU64(31, 3070592UL);
        ctx->SetS32(5, 2);
        // sub_002E86B8 runs three times, each with second argument 2, on object+152, +144 and +136
        // in that order.
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 144);
        ctx->SetU64(31, 3070604UL);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        ctx->SetU64(31, 3070616UL);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(2, 4980736);
        // The low bit of the second argument decides whether sub_003C0480 is called with the
        // object: a second argument of 3 calls it, 2 does not. The store to object+132 sits
        // between the test and the call, so it happens on both paths.
        ctx->SetU64(3, ctx->GetU64(17) & (ulong)1L);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool lowBitClear = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 132u, ctx->GetU32(2));
        if (!lowBitClear)
        {
            ctx->SetU64(31, 3070644UL);
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores the three saved values from their entry offsets, releases the 48 bytes and
        // hands the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x002EDAC8.
    /// </summary>
    public static unsafe void sub_002EDAC8(CpuContext* ctx, byte* ram)
    {
        // A handled entry returns here before the 64-byte frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002EDAC8, ctx, ram))
        {
            return;
        }
        // The frame holds register 18 at sp+16, register 17 at sp+32, register 16 at sp+48 and the
        // return address at sp+0; register 18 keeps the first argument and register 16 the second.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, 3070700UL);
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        // sub_00344028 is called with 32. Its result stays in register 17, its first byte is set
        // to zero and it is returned at the end, so when no test matches the caller gets that
        // pointer with a zero first byte.
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17), (byte)(uint)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 19600);
        ctx->SetU64(31, 3070724UL);
        ctx->SetU64(5, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
        // This first call passes the constant address first and the second argument second; the
        // five later calls reverse the order. A zero result selects a branch, and the tests run in
        // order until one gives zero.
        sub_0047C808(ctx, ram);
        bool notFirst = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        // Register 5 is loaded with the same base constant before the branch and again inside it,
        // and each path then adds its own offset to form the second argument.
        ctx->SetS32(5, 5046272);
        if (!notFirst)
        {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
            ctx->SetU64(31, 3070748UL);
            ctx->SetS32(5, ctx->GetS32(5) + 18832);
            // The first match sends the result pointer and a constant address to sub_0047C954.
            // Every later match calls sub_003D6990 with a shared constant address and a third
            // argument that differs per branch.
            sub_0047C954(ctx, ram);
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
            ctx->SetU64(31, 3070768UL);
            ctx->SetS32(5, ctx->GetS32(5) + 19616);
            sub_0047C808(ctx, ram);
            bool notSecond = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(5, 5046272);
            if (!notSecond)
            {
                ctx->SetS32(5, 5046272);
                // Here the third argument is the word at first-argument+160.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 160u));
                ctx->SetS32(5, ctx->GetS32(5) + 18784);
                ctx->SetU64(31, 3070796UL);
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                ctx->SetU64(31, 3070816UL);
                ctx->SetS32(5, ctx->GetS32(5) + 19632);
                sub_0047C808(ctx, ram);
                bool notThird = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                ctx->SetS32(5, 5046272);
                if (!notThird)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 18784);
                    ctx->SetU64(31, 3070844UL);
                    // This branch passes the constant 6 as the third argument.
                    ctx->SetS32(6, 6);
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                    ctx->SetU64(31, 3070864UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 19648);
                    sub_0047C808(ctx, ram);
                    bool notFourth = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    ctx->SetS32(5, 5046272);
                    if (!notFourth)
                    {
                        // Counts how many of the six pointers at first-argument+164 to +184 lead
                        // to an entry whose word at +80 is non-zero. Register 7 starts at 5 and
                        // the loop repeats while it stays non-negative after the decrement, which
                        // gives six passes. For example, non-zero words in slots 0, 2 and 5 leave
                        // register 6 at 3, the third argument.
                        ctx->SetS32(5, ctx->GetS32(18) + 164);
                        ctx->SetU64(6, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                        ctx->SetS32(7, 5);
                        bool loopAgain;
                        do
                        {
                            // Every slot is dereferenced, so each of the six pointers must be
                            // readable at +80.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                            ctx->SetS32(4, ctx->GetS32(6) + 1);
                            ctx->SetS32(5, ctx->GetS32(5) + 4);
                            ctx->SetS32(7, ctx->GetS32(7) + -1);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 80u));
                            loopAgain = ctx->GetS64(7) >= (long)0L;
                            // Register 4 always holds count+1 but replaces the count only when the
                            // entry's word is non-zero.
                            if (ctx->GetU64(3) != 0UL) ctx->SetU64(6, ctx->GetU64(4));
                        } while (loopAgain);
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                        ctx->SetU64(31, 3070932UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 18784);
                        sub_003D6990(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                        ctx->SetU64(31, 3070952UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 19672);
                        sub_0047C808(ctx, ram);
                        bool notFifth = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!notFifth)
                        {
                            // Uses the word at first-argument+160 as an index into the six-slot
                            // pointer table: index 2 reads the pointer at +164+2*4 = +172, and
                            // that entry's word at +76 becomes the third argument.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 160u));
                            ctx->SetS32(5, 5046272);
                            ctx->SetS32(5, ctx->GetS32(5) + 18784);
                            ctx->SetU64(4, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 164u));
                            ctx->SetU64(31, 3070996UL);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 76u));
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                            ctx->SetU64(31, 3071016UL);
                            ctx->SetS32(5, ctx->GetS32(5) + 19688);
                            sub_0047C808(ctx, ram);
                            bool notSixth = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                            ctx->SetS32(5, 5046272);
                            if (!notSixth)
                            {
                                // Same indexed lookup as the previous branch, but it reads the
                                // entry's word at +72.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 160u));
                                ctx->SetS32(5, ctx->GetS32(5) + 18784);
                                ctx->SetU64(4, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 164u));
                                ctx->SetU64(31, 3071056UL);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 72u));
                                sub_003D6990(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        // sub_0047CA6C receives the result pointer whether or not any test matched, and register 2
        // is then set to that pointer as the return value.
        ctx->SetU64(31, 3071064UL);
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
        // Restores registers 16, 17 and 18 and the return address from their entry offsets before
        // releasing the 64 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
