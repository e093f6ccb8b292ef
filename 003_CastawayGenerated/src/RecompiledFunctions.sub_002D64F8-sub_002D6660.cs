/*
 * Two routines work on a structure whose address arrives in register 4 of the CpuContext register
 * file, with every field reached through Ps2Memory reads and writes at fixed byte offsets.
 * sub_002D64F8 first writes three fields. If the word at +0 is non-zero, it passes a series of
 * member words and embedded-block addresses to other routines, each of which runs only when its
 * member or block is non-empty. It then rewrites two of the fields, calls sub_002BB530, and makes
 * one last call when bit 0 of its second argument is set. sub_002D6660 reads a code at +308 and
 * uses it to look up a table entry. The entry and the second argument then decide what gets
 * written to +308, +312 and +288.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <remarks>Address: 0x002d64f8</remarks>
    public static unsafe void sub_002D64F8(CpuContext* ctx, byte* ram)
    {
        // 2974968 is 0x002D64F8 written in decimal, the same value as the remarks address. When
        // CheckEntry returns true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(2974968u, ctx, ram)) return;
        // Register 29 is the stack pointer, and this opens a 48-byte frame. The slots at +32, +16
        // and +0 hold registers 16, 17 and 31, and the end of the routine reloads them.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5046272);
        // Registers 16 and 17 carry the object and the second argument across every call below, so
        // their full 128-bit contents are stored first and restored before return.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // Register 16 becomes the object pointer, and every field offset below is relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 31 is the return address. Each nested call below overwrites it, so it must be
        // saved here.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        // Registers 2, 3 and 4 are each built as the high part 5046272 plus an offset, for example
        // 5046272 + 13352 = 5059624.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 13352));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 13320));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 13400));
        // The word at +0 decides whether the call chain runs at all. A zero skips straight to the
        // shared tail.
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // Register 17 keeps the second argument until the final bit test. Register 5 cannot hold
        // it, because it is reused as an argument for the calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The end of the routine replaces the +292 and +132 values written here. Every call in
        // between therefore sees these first values.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 280u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 292u), ctx->GetU32(3));
        bool firstIsZero = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132u), ctx->GetU32(4));
        if (!firstIsZero)
        {
            // The first three calls run unconditionally in this branch. Each takes the word at +4,
            // +8 or +12 as its first argument and the address of the block at +40, +56 or +72 as
            // its second.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
            // Register 31 is loaded with the address just after the call site. This is the value a
            // callee hands to OnReturn when it finishes, as the second routine here does.
            ctx->SetU64(31, 0x002d6548ul);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
            ctx->SetU64(31, 0x002d6554ul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u))));
            ctx->SetU64(31, 0x002d6560ul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // Register 3 points at the block at +88. Register 4 starts at 0 and becomes 1 if the
            // word at block+8 is non-zero, or failing that, if the word at block+0 is non-zero.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u))));
            bool secondSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            // If sub_002807D8 runs, this block address is its second argument and the word at +16
            // is its first.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!secondSet)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 88u))));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool noFirstEntry = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set before the branch because it is needed after it. The call path
            // sets it again, since the callee may change register 3.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!noFirstEntry)
            {
                ctx->SetU64(31, 0x002d6594ul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u))));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // The same emptiness test is repeated for the block at +104. It decides whether
            // sub_0027C518 runs with the word at +20 and the block address.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u))));
            bool thirdSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!thirdSet)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104u))));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            // From here the words at +24, +28, +32 and +36 are tested in turn, and a non-zero word
            // is passed with the word at +124 to its own call. Both arms load the next word into
            // register 4, so the next test works either way. For example, if +24 is zero and +28
            // is non-zero, sub_00280B68 is skipped and sub_0027A488 runs.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u))));
            }
            else
            {
                ctx->SetU64(31, 0x002d65c8ul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u))));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u))));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u))));
            }
            else
            {
                ctx->SetU64(31, 0x002d65dcul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u))));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u))));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u))));
            }
            else
            {
                ctx->SetU64(31, 0x002d65f0ul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u))));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u))));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36u))));
            }
            else
            {
                ctx->SetU64(31, 0x002d6604ul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u))));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36u))));
            }
            // Register 2 is reloaded with the high part on both arms, so the tail adds 14760 to
            // the same base.
            bool lastIsZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!lastIsZero)
            {
                ctx->SetU64(31, 0x002d6618ul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u))));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 5046272);
            }
        }
        else
        {
            ctx->SetS32(2, 5046272);
        }
        // The tail runs on both paths. +292 receives 5046272 + 14760 = 5061032, and then
        // sub_002BB530 is called with the address of +136 and 0.
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 14760));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002d6630ul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 292u), ctx->GetU32(2));
        sub_002BB530(ctx, ram);
        // +132 receives 4980736 − 2192 = 4978544, replacing the value written before the chain.
        ctx->SetS32(2, 4980736);
        // This tests the low bit of the saved second argument. If it is set, sub_003C0480 is
        // called with the object in register 4. For example, an argument of 3 triggers the call
        // and an argument of 2 does not.
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2192));
        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132u), ctx->GetU32(2));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x002d664cul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // The saved registers are restored, the 48 bytes are released, and the routine returns
        // through the reloaded register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <remarks>Address: 0x002d6660</remarks>
    public static unsafe void sub_002D6660(CpuContext* ctx, byte* ram)
    {
        // 2975328 equals this routine's remarks address. The routine moves no stack and calls
        // nothing but the dispatcher, so register 31 is never changed.
        if (RuntimeDispatcher.CheckEntry(2975328u, ctx, ram)) return;
        // Register 6 keeps the object. Register 5, the second argument, is what the table cases
        // compare against 0, 1 and 3.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // The word at +308 is the current code. Every entry sets +312 to 1, and only some paths
        // clear it back to 0.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 308u))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 312u), ctx->GetU32(2));
        // Subtracting 2 and then doing an unsigned compare against 19 accepts only codes 2 to 20.
        // Codes 0 and 1 wrap to large unsigned values, and like codes above 20 they fall through
        // to the tail that stores 21.
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 19ul ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!outOfRange)
        {
            // The index times 4 is added to 5046272 + 8032 to address a 32-bit table entry. For
            // example, code 5 gives (5 − 2) × 4 = 12 bytes into the table.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8032));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
            // The entry is matched against addresses lying 56 to 508 bytes past this routine's
            // entry, for example 2975384 − 2975328 = 56. A value matching none of them goes to
            // JumpIndirect and this routine returns.
            uint b = ctx->GetU32(4);
            switch (b)
            {
            case 2975384u:
            {
                // An argument of 1 or 3 goes to the flag test, and 0 stores code 11. Anything else
                // returns with the code unchanged, including negative values, which pass the
                // signed "< 2" test but are not 0.
                ctx->SetS32(2, 1);
                bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
                if (!isOne)
                {
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(2, 11);
                        if (isZero)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                        }
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(2, 3);
                    if (!(ctx->GetU64(5) == ctx->GetU64(2)))
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                // This tests bit 4 (mask 16) of the word at +320. If it is clear, code 21 is
                // stored. If it is set, +312 is cleared and 6 is written to +288, leaving the code
                // as it was.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 320u))));
                ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 21);
                if (flagClear)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, 6);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 312u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 288u), ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            case 2975476u:
            {
                // An argument of 1 or 3 stores code 12, 0 stores code 14, and any other value
                // changes nothing.
                ctx->SetS32(2, 1);
                bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
                if (!isOne)
                {
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(2, 14);
                        if (isZero)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                        }
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(2, 3);
                    bool isThree = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(2, 12);
                    if (!isThree)
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                else
                {
                    ctx->SetS32(2, 12);
                }
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            case 2975548u:
            {
                // An argument of 1 or 3 stores code 10. An argument of 0 takes the bit-4 test at
                // +320, with the same two outcomes as the first case, and other values change
                // nothing.
                ctx->SetS32(2, 1);
                bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
                if (isOne)
                {
                    ctx->SetS32(2, 10);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 320u))));
                    ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                    bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 6);
                    if (flagSet)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 312u), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 288u), ctx->GetU32(2));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(2, 21);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, 3);
                bool isThree = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 10);
                if (isThree)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                }
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Register 0 supplies the value 0 as the new code.
            case 2975636u:
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            // Two table entries share this path. It differs from the first case only in storing
            // code 17 when the argument is 0.
            case 2975644u:
            case 2975704u:
            {
                ctx->SetS32(2, 1);
                bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
                if (!isOne)
                {
                    bool notBelowTwo = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (!notBelowTwo)
                    {
                        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(2, 17);
                        if (isZero)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                        }
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    if (!(ctx->GetU64(5) == ctx->GetU64(2)))
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 320u))));
                ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 6);
                if (flagSet)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 312u), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 288u), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, 21);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Writes 1 to +288 and leaves the code unchanged.
            case 2975732u:
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 288u), ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            // An argument of 1 stores code 22, and 0 writes 4 to +288. An argument of 3 takes the
            // bit-4 test, where a clear bit also stores 22; other values change nothing.
            case 2975744u:
            {
                ctx->SetS32(2, 1);
                bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
                if (isOne)
                {
                    ctx->SetS32(2, 22);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, 4);
                    if (isZero)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 288u), ctx->GetU32(2));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, 3);
                if (!(ctx->GetU64(5) == ctx->GetU64(2)))
                {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 320u))));
                ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 6);
                if (flagSet)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 312u), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 288u), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, 22);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // This entry breaks out to the shared tail, exactly as an out-of-range code does.
            case 2975836u:
                break;
            default:
                RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                return;
            }
        }
        // The shared tail stores code 21. It is reached by codes outside 2 to 20 and by the entry
        // handled just above.
        ctx->SetS32(2, 21);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 308u), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
