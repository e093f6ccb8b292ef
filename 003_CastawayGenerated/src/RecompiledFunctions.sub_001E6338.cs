/*
 * Runs a multi-stage pass over an object whose address arrives in register 4 and stays in register
 * 16 throughout. It returns early unless the words at offsets 8 and 12 are nonzero. It then hands
 * each 48-byte element of the array at offset 12 to sub_00245B30, and to sub_002458D8 when that
 * returns nonzero. Next it compares a value from sub_0019E280 with the one stored at offset 52,
 * and goes on only when the gap is not 1 to 999 and the word at offset 0 equals 1 after
 * sub_001E6C60. That last stage gathers pointers to qualifying 52-byte records into a
 * begin/end/limit list on the stack, may pass it with a byte sum to sub_00245090, and finally
 * passes a nonzero list begin to sub_003C0540.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The 112-byte stack frame holds registers 16 to 18 at offsets 96, 80 and 64 and register 31
    /// at 48. It also holds a three-word pointer list at 0, 4 and 8 and the record cursor at 32.
    /// Register 0 supplies zero throughout, so adding it to a register simply copies that register.
    /// </summary>
    public static unsafe void sub_001E6338(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address the function returns before the stack
        // pointer is moved, so there is no frame to undo.
        if (RuntimeDispatcher.CheckEntry(0x001e6338u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 16 keeps the object pointer across every call below; callees that need the
        // object get it again through register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // A zero word at offset 8 or at offset 12 skips all the work and goes straight to the
        // epilogue.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
            else
            {
                // Offset 28 holds the element count; a count of zero or less skips the loop, and
                // because it is reread after each element, a callee that changes it changes the
                // number of passes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                bool slt = ctx->GetS64(2) <= 0L;
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!slt)
                {
                    // Register 17 is the byte offset of the current element and register 18 its
                    // index; with a count of 3 the offsets visited are 0, 48 and 96.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        // Register 31 is set to a return address before each call, the same
                        // register this function hands to RuntimeDispatcher.OnReturn on exit.
                        ctx->SetU64(31, 0x001e6384ul);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                        // The element address is the base reread from offset 12 plus the running
                        // offset, so the loop follows a base that a callee moves.
                        sub_00245B30(ctx, ram);
                        // sub_002458D8 is reached only for elements where sub_00245B30 returned
                        // nonzero in register 2.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                            ctx->SetU64(31, 0x001e6398ul);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                            sub_002458D8(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        }
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        // A signed comparison of the incremented index against the freshly read
                        // count decides whether another element follows.
                        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1u : 0u);
                        ctx->SetS32(17, ctx->GetS32(17) + 48);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x001e63b4ul);
                sub_0019E280(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // Subtracting the stored value and then one, and testing unsigned against 999,
                // returns early only when the new value exceeds the stored one by 1 to 999. With a
                // stored 5000, a new 5500 gives 499 and returns, while a new 6000 gives 999 and
                // continues. An equal or smaller new value wraps to a huge unsigned number and
                // also continues.
                ctx->SetU64(2, (ctx->GetU64(2) < 999ul) ? 1u : 0u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                }
                else
                {
                    ctx->SetU64(31, 0x001e63d4ul);
                    // sub_0019E280 is called a second time, and that later result, not the one
                    // just compared, becomes the reference at offset 52.
                    sub_0019E280(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(2));
                    ctx->SetU64(31, 0x001e63e0ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001E6C60(ctx, ram);
                    // After sub_001E6C60 runs on the object, the word at offset 0 must equal
                    // exactly 1 for the collection stage to run.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    }
                    else
                    {
                        // Stack words 0, 4 and 8 start at zero as the begin, end and limit of a
                        // list of 4-byte pointers, and register 17 starts a byte sum at zero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        // Records run from the word at offset 44 to the word at offset 48 of the
                        // structure at object offset 8, 52 bytes apart. The cursor lives at stack
                        // offset 32 so it survives calls and can be passed by address.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                        bool eq = ctx->GetU64(3) == ctx->GetU64(4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                        if (!eq)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            bool more;
                            do
                            {
                                // Words 40 and 36 of a record bound an inner run of 4-byte
                                // entries; when their difference shifted right by 2 is zero, the
                                // record skips every check.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                bool eq2 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                if (!eq2)
                                {
                                    ctx->SetU64(31, 0x001e6438ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    // Each test call takes the object in register 4 and the cursor
                                    // in register 5. A record qualifies only when sub_00244F48
                                    // returns nonzero, sub_00245000 returns zero, and sub_001E6938
                                    // and sub_001E6B58 both return nonzero.
                                    sub_00244F48(ctx, ram);
                                    bool eq3 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    if (!eq3)
                                    {
                                        ctx->SetU64(31, 0x001e6448ul);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00245000(ctx, ram);
                                        bool eq4 = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                        if (!eq4)
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                            ctx->SetU64(31, 0x001e645cul);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_001E6938(ctx, ram);
                                            bool eq5 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                            if (!eq5)
                                            {
                                                ctx->SetU64(31, 0x001e646cul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_001E6B58(ctx, ram);
                                                bool eq6 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                                if (!eq6)
                                                {
                                                    ctx->SetS32(6, ctx->GetS32(29) + 32);
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                                    // The byte at offset 27 of a qualifying record is
                                                    // added to the sum in register 17, whether or not
                                                    // the list has room.
                                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 27u));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                                    // When end is below limit, the cursor is stored at
                                                    // end and end moves on by 4. Otherwise sub_0023DD60
                                                    // receives the list address, the current end and the
                                                    // address of the cursor slot in registers 4 to 6.
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1u : 0u);
                                                    bool eq7 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
                                                    if (!eq7)
                                                    {
                                                        ctx->SetS32(2, ctx->GetS32(5) + 4);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                                                    }
                                                    else
                                                    {
                                                        ctx->SetU64(31, 0x001e64a8ul);
                                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                                        sub_0023DD60(ctx, ram);
                                                    }
                                                }
                                            }
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                        }
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    }
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                // Stepping by 52 and testing inequality against offset 48, reread
                                // each pass, ends the walk only when the cursor lands exactly on
                                // that end word.
                                ctx->SetS32(2, ctx->GetS32(2) + 52);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
                                more = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            } while (more);
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        // The call to sub_00245090 is considered only when the byte sum is nonzero
                        // and the list holds at least one pointer; otherwise control goes straight
                        // to the tail below.
                        bool eq8 = ctx->GetU64(17) != ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        bool dispatch = false;
                        if (eq8)
                        {
                            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(3));
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                dispatch = true;
                            }
                        }
                        if (!dispatch)
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
                            bool eq9 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            if (eq9)
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                while (true)
                                {
                                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                                }
                            }
                            // The list's begin word goes to sub_003C0540 only when nonzero, so a
                            // begin still zero from the initialisation makes no call.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            bool eq10 = ctx->GetU64(4) != ctx->GetU64(0);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                            if (eq10)
                            {
                                ctx->SetU64(31, 0x001e651cul);
                                sub_003C0540(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, -1);
                            // Register 7 becomes offset 24 minus offset 16, clamped at zero. For
                            // example, 7 minus 5 gives 2, while 3 minus 5 gives -2, which fails
                            // the greater-than-minus-one test and becomes 0.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                            ctx->SetS32(7, ctx->GetS32(4) - ctx->GetS32(3));
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(7)) ? 1u : 0u);
                            ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(5)) ? 1u : 0u);
                            bool eq11 = ctx->GetU64(3) != ctx->GetU64(0);
                            if (ctx->GetU64(2) == 0ul) ctx->SetU64(7, ctx->GetU64(0));
                            // sub_00245090 runs only when offset 16 is below offset 28 in a signed
                            // comparison. It receives the object, the list address, the byte sum
                            // and a flag that is 1 exactly when the clamped difference is
                            // positive.
                            if (eq11)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(7, (ctx->GetS64(0) < ctx->GetS64(7)) ? 1u : 0u);
                                ctx->SetU64(31, 0x001e6558ul);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00245090(ctx, ram);
                                bool eq12 = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                // A nonzero result from sub_00245090 is passed in register 4 to
                                // sub_001E6DE8.
                                if (eq12)
                                {
                                    ctx->SetU64(31, 0x001e6568ul);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_001E6DE8(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                }
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            }
                            // This tail matches the one taken without sub_00245090; the begin word
                            // is reread from the stack because the calls above may have changed
                            // the list.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
                            bool eq13 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            if (eq13)
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                while (true)
                                {
                                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                                }
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            bool eq14 = ctx->GetU64(4) != ctx->GetU64(0);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                            if (eq14)
                            {
                                ctx->SetU64(31, 0x001e65acul);
                                sub_003C0540(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                            }
                        }
                    }
                }
            }
        }
        // Registers 17, 18 and 31 are restored here on every path, while register 16 was restored
        // inside each branch. The frame is then popped and control returns through
        // RuntimeDispatcher.OnReturn with the saved return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
