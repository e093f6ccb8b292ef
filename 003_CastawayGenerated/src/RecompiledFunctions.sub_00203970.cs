/*
 * Runs one routine of the emulated program against the register context and RAM image: it takes
 * two object pointers in registers 4 and 5, keeps them in registers 20 and 21 for the whole body,
 * and leaves its result in register 2. It first runs a one-time setup guarded by a word in RAM. It
 * then obtains a value (kept at sp+576) from sub_002565E8, or builds one with sub_00256648
 * followed by two passes over a pointer range of the first object. Next it asks the second object
 * for a count of entries and turns each entry into an object whose pointer is appended to a
 * pointer array at offset 176 of the first object; if sub_002517A8 returns zero, one default
 * object is also appended. It finishes by calling sub_002412D0 when that array holds at least two
 * pointers, walking the items returned by sub_0021B880, and updating two halfword fields. Values
 * that must survive the many calls live in registers 16-23 and 30, which are saved on entry and
 * restored on exit, and in frame slots sp+560 to sp+584.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the usual EE layout: 29 is the stack pointer, 31 holds the return value
    /// handed to OnReturn, 4-8 carry call arguments, and 2 carries call results. Register 0 is the
    /// zero register, so every `x + GetU64(0)` below is a plain copy.
    /// </summary>
    public static unsafe void sub_00203970(CpuContext* ctx, byte* ram)
    {
        // 2111856 is 0x203970, the hex value in this method's name. When CheckEntry returns true,
        // the whole body is skipped, including the frame setup, so no register or RAM state is
        // touched here.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2111856, ctx, ram))
        {
            return;
        }
        // Reserves a 752-byte frame. The matching +752 just before OnReturn must stay in step with
        // this value, and every sp-relative offset below (0 to 736) lies inside this frame.
        ctx->SetS32(29, ctx->GetS32(29) + -752);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 736, ctx->GetVec(16));
        // Register 16 holds the base 4784128 only long enough to reach the word at base+9796. It
        // is reused for other values later.
        ctx->SetS32(16, 4784128);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672, ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // This word is a once-only flag. While it is zero, the setup block below runs.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9796));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 720, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 704, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 688, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640, ctx->GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624, ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(30));
        bool initialized = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 592, ctx->GetU64(31));
        if (!initialized)
        {
            // Register 4 is formed in two steps as 5308416 + 2136 = 5310552, and it is the only
            // argument given to sub_00203210. Register 31 is set just before each call, so the
            // callee gets the value that OnReturn will later use to resume.
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 2111932);
            ctx->SetS32(4, ctx->GetS32(4) + 2136);
            sub_00203210(ctx, ram);
            ctx->SetS32(2, 1);
            // Writing 1 back to base+9796 after the call means later entries skip sub_00203210, as
            // long as nothing else clears that word.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9796, ctx->GetU32(2));
        }
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // The offset 4294944412 wraps in 32-bit unsigned addition. For example, 5308416 +
        // 4294944412 = 4300252828, and subtracting 2^32 leaves address 5285532, which is 22884
        // bytes below the base.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412));
        ctx->SetS32(23, ctx->GetS32(20) + 176);
        ctx->SetU64(31, 2111964);
        // The loaded word is parked at sp+572. Several later calls reload register 4 from this
        // slot instead of keeping it in a register.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 572, ctx->GetU32(2));
        sub_00203868(ctx, ram);
        // Register 6 is built as 1313275904 | 16968. Registers 4 and 5 carry the two objects,
        // register 7 is 1, and register 8 is the address of frame slot sp+560.
        ctx->SetS32(6, 1313275904);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 16968);
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 2111992);
        ctx->SetS32(8, ctx->GetS32(29) + 560);
        sub_002565E8(ctx, ram);
        // The halfword at object+86 is zero-extended and copied to object+340, in between the two
        // calls.
        ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 86));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 576, ctx->GetU32(2));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
        ctx->SetU64(31, 2112016);
        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 340, (ushort)ctx->GetU32(3));
        sub_0021D9F8(ctx, ram);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576));
        bool hasHandle = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576));
        if (!hasHandle)
        {
            ctx->SetU64(31, 2112036);
            // On this path register 4 holds the zero just read from sp+576.
            sub_001DF790(ctx, ram);
            ctx->SetS32(6, 1312948224);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 21075);
            ctx->SetS32(7, 1);
            ctx->SetU64(31, 2112064);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00256648(ctx, ram);
            ctx->SetU64(31, 2112072);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 576, ctx->GetU32(2));
            sub_001DF7B0(ctx, ram);
            // The words at object+0 and object+4 bound a range of 4-byte pointers. Register 16
            // walks from the first word toward the second.
            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(3, 5308416);
            // An empty range (begin equal to end) skips the first pass. The do-while that follows
            // assumes at least one element.
            if (!listEmpty)
            {
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                do
                {
                    // A null element and an element whose word at +12 is nonzero are both skipped.
                    // Only non-null elements with a zero +12 word are passed to sub_00204B38,
                    // together with the first object.
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        }
                        else
                        {
                            ctx->SetU64(31, 2112124);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00204B38(ctx, ram);
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        }
                    }
                    // The end pointer is re-read from object+4 on every step, and the loop stops
                    // only when the cursor equals it exactly. With begin 0x1000 and end 0x100C,
                    // exactly three elements are visited.
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                } while (true);
                ctx->SetS32(3, 5308416);
            }
            ctx->SetS32(2, ctx->GetS32(3) + 19760);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1068));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
            }
            else
            {
                // The second pass walks the same range again, starting over from object+0.
                ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
                }
                else
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    do
                    {
                        // Null elements and elements whose word at +12 is zero are skipped here,
                        // which is the opposite filter from the first pass.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                            }
                            else
                            {
                                // The signed halfword at element+196 selects a case only when it
                                // is 0 to 5. The comparison is unsigned on the sign-extended
                                // value, so a negative halfword such as -1 becomes a huge number
                                // and is treated as out of range.
                                ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 196));
                                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 6) ? 1 : 0));
                                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 4980736);
                                if (!outOfRange)
                                {
                                    // The table index is scaled by 4 and added to 4980736 - 25440
                                    // = 4955296. For value 3, the word is read from 4955308.
                                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                    ctx->SetS32(2, ctx->GetS32(2) + -25440);
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    uint jumpTarget = ctx->GetU32(4);
                                    // Only two table words are handled inline. 2112244 runs the
                                    // call sequence below and 2112296 does nothing.
                                    switch (jumpTarget)
                                    {
                                    case 2112244u:
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                        // The call pattern used throughout starts here. An
                                        // object's first word points to a table; a signed halfword
                                        // at table+N is added to the object pointer to form
                                        // register 4, and the word at table+N+4 is the address
                                        // passed to CallIndirect. Here the object is reached
                                        // through element+12, then +188, then +816.
                                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
                                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 24));
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28));
                                        uint handler = ctx->GetU32(2);
                                        ctx->SetU64(31, 2112276);
                                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                        Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                                        // The result is truncated to a signed 16-bit value by
                                        // shifting left and then arithmetically right by 16. For
                                        // example, 0x12345 becomes 0x2345 and 0x8000 becomes
                                        // -32768. This value goes to sub_00251430 with the element
                                        // and 44.
                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(6, ctx->GetS32(2) >> 16);
                                        ctx->SetU64(31, 2112296);
                                        ctx->SetS32(5, 44);
                                        sub_00251430(ctx, ram);
                                        break;
                                    case 2112296u:
                                        break;
                                    default:
                                        // Any other table word hands control to JumpIndirect, and
                                        // the method returns at once. The saved registers are not
                                        // reloaded and the frame is not released on this path.
                                        Castaway.Core.RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                                        return;
                                    }
                                }
                                // Register 17 is element+12, then +188. When it is null, the flag
                                // update below is skipped. Register 18 is that pointer plus 136,
                                // passed to sub_001249A0 with register 5 zero.
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                                bool noOwner = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetS32(18, ctx->GetS32(17) + 136);
                                if (!noOwner)
                                {
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2112328);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    // The flag update runs its final call in two cases. In the
                                    // first, this call returns nonzero and the halfword at
                                    // element+186 is 1. In the second, a repeat call returns zero
                                    // and the halfword is 0.
                                    sub_001249A0(ctx, ram);
                                    bool firstResultZero = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(4, 1);
                                    bool toggle = false;
                                    if (!firstResultZero)
                                    {
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 186));
                                        toggle = ctx->GetU64(3) == ctx->GetU64(4);
                                        ctx->SetS32(4, ctx->GetS32(17) + 136);
                                    }
                                    if (!toggle)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(31, 2112364);
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_001249A0(ctx, ram);
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 186));
                                            if (ctx->GetU64(3) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(4, ctx->GetS32(17) + 136);
                                                toggle = true;
                                            }
                                        }
                                    }
                                    if (toggle)
                                    {
                                        ctx->SetU64(31, 2112400);
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        // The last result is turned into 1 when it is zero and 0
                                        // otherwise. That value is stored as the new halfword at
                                        // element+186, so a flag of 1 becomes 0 whenever the call
                                        // reports nonzero.
                                        sub_001249A0(ctx, ram);
                                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
                                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 186, (ushort)ctx->GetU32(2));
                                    }
                                }
                                // The end pointer is refreshed before the loop test, as in the
                                // first pass.
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                            }
                        }
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    } while (true);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
                }
            }
            ctx->SetU64(31, 2112440);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // On every path into this call, register 4 was reloaded from sp+572. The second object
            // is passed in register 5.
            sub_00254C00(ctx, ram);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576));
        }
        ctx->SetS32(2, -98);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12));
        ctx->SetS32(5, 1178664960);
        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576));
        ctx->SetU64(2, ctx->GetU64(4) ^ ctx->GetU64(2));
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
        ctx->SetU64(5, ctx->GetU64(5) | 19785);
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(6, ctx->GetU64(0));
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 576, ctx->GetU32(6));
        // The count method comes from the table at word+12 of the second object (halfword +120,
        // word +124). It gets register 5 = 1178664960 | 19785 and register 6 = the sp+576 value.
        // Its result is kept at sp+580.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
        uint countMethod = ctx->GetU32(2);
        ctx->SetU64(31, 2112492);
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(countMethod, ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 580, ctx->GetU32(2));
        // A count of zero or less, tested as signed 64-bit, skips the entry loop entirely.
        bool noEntries = ctx->GetS64(2) <= 0;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noEntries)
        {
            // Register 30 copies the array header pointer so the appends inside the loop can use
            // it.
            ctx->SetU64(30, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12));
            do
            {
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 584, ctx->GetU32(6));
                ctx->SetS32(5, 1178664960);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                ctx->SetU64(5, ctx->GetU64(5) | 19785);
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144));
                ctx->SetS32(6, ctx->GetS32(6) >> 16);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                uint lookupMethod = ctx->GetU32(2);
                ctx->SetU64(31, 2112556);
                ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                // The lookup method (table +144/+148) gets the same constant in register 5, the
                // index in register 6, and zero in register 7. A null result skips the entry and
                // goes straight to the index test.
                Castaway.Core.RuntimeDispatcher.CallIndirect(lookupMethod, ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(19, -1);
                bool counterLoaded = false;
                if (!notFound)
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12));
                    // The halfword at sp+0 is preset to 0xFFFF. The query method receives its
                    // address in register 6, and if the halfword is still -1 after the call, the
                    // entry is skipped.
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(19));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
                    uint queryMethod = ctx->GetU32(2);
                    ctx->SetU64(31, 2112596);
                    ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(queryMethod, ctx, ram);
                    ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    bool isUnset = ctx->GetU64(2) == ctx->GetU64(19);
                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    if (!isUnset)
                    {
                        // Bit 0x4000 of the returned halfword selects the first construction path
                        // and sets register 22 to 1. Register 22 is zeroed first, so the other
                        // path leaves it 0.
                        ctx->SetU64(2, ctx->GetU64(3) & 16384);
                        bool noSpecialFlag = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noSpecialFlag)
                        {
                            ctx->SetS32(4, 144);
                            ctx->SetU64(31, 2112632);
                            ctx->SetS32(22, 1);
                            // This path passes the sub_003C03B0 result, with register 5 = -1, to
                            // sub_001DE438 and keeps the result at sp+564. It then clears bit
                            // 0x4000 in the halfword, so 0x4005 becomes 0x0005 (mask 49151 =
                            // 0xBFFF).
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 2112644);
                            ctx->SetS32(5, -1);
                            sub_001DE438(ctx, ram);
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 564, ctx->GetU32(2));
                            ctx->SetU64(3, ctx->GetU64(3) & 49151);
                            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
                        }
                        else
                        {
                            ctx->SetU64(31, 2112672);
                            ctx->SetS32(4, 92);
                            sub_003C03B0(ctx, ram);
                            // This path fills the fields of the 92-argument sub_003C03B0 result
                            // directly. Word 0 is set to 4962752 and word +8 to -1 from register
                            // 19. The words at +12 to +32, +40, +44, +48 and +56 are zeroed, and
                            // +16 is set to -1 and +36 to 1. The address of the object itself is
                            // stored at +80. sub_00261588 and sub_0025EC88 are called on object+4,
                            // and sub_001F92B8 on object+60.
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, 4980736);
                            ctx->SetS32(18, ctx->GetS32(16) + 4);
                            ctx->SetS32(2, ctx->GetS32(2) + -17984);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            ctx->SetU64(31, 2112704);
                            ctx->SetS32(17, ctx->GetS32(16) + 60);
                            sub_00261588(ctx, ram);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(19));
                            ctx->SetS32(2, ctx->GetS32(16) + 40);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                            ctx->SetU64(31, 2112732);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                            sub_001F92B8(ctx, ram);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(16));
                            ctx->SetS32(6, -65536);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(19));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                            // -65536 OR 65535 gives all ones, so sub_0025EC88 receives -1 in
                            // register 6 and zero in register 5.
                            ctx->SetU64(6, ctx->GetU64(6) | 65535);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                            ctx->SetU64(31, 2112780);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
                            sub_0025EC88(ctx, ram);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 564, ctx->GetU32(16));
                            ctx->SetS32(3, 1);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(3));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
                        }
                        // Whichever object was built is reloaded from sp+564. Its init method
                        // (table +112/+116) gets the second object and the sign-extended halfword,
                        // with bit 0x4000 already cleared on the first path.
                        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                        uint initMethod = ctx->GetU32(2);
                        ctx->SetU64(31, 2112832);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(initMethod, ctx, ram);
                        // The replacement test differs by path. The first path (register 22 = 1)
                        // replaces the object when the word at 4784128+10176 is below the limit
                        // method's result. The other path calls the limit method and stops if the
                        // result is zero or less; otherwise it calls it again and replaces the
                        // object when that word is at least the second result. For example, with a
                        // word of 10 and a result of 12, only the first path replaces it.
                        bool isSpecial = !(ctx->GetU64(22) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                        bool storeResult = false;
                        bool checkSpecial = isSpecial;
                        if (!isSpecial)
                        {
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                            uint limitMethod = ctx->GetU32(2);
                            ctx->SetU64(31, 2112860);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(limitMethod, ctx, ram);
                            bool nonPositive = ctx->GetS64(2) <= 0;
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                            if (!nonPositive)
                            {
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                                uint recheckMethod = ctx->GetU32(2);
                                ctx->SetU64(31, 2112888);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(recheckMethod, ctx, ram);
                                ctx->SetS32(4, 4784128);
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10176));
                                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 2112916);
                                    ctx->SetS32(4, 144);
                                    sub_003C03B0(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                                    ctx->SetU64(31, 2112928);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_001DE470(ctx, ram);
                                    ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                                    storeResult = true;
                                }
                            }
                            if (!storeResult)
                            {
                                // Register 22 is re-read here. On this branch it is zero, so
                                // checkSpecial stays false.
                                bool notSpecial = ctx->GetU64(22) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                                checkSpecial = !notSpecial;
                            }
                        }
                        if (checkSpecial)
                        {
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                            uint specialLimitMethod = ctx->GetU32(2);
                            ctx->SetU64(31, 2112964);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(specialLimitMethod, ctx, ram);
                            ctx->SetS32(4, 4784128);
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10176));
                            ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 2112992);
                                ctx->SetS32(4, 92);
                                sub_003C03B0(ctx, ram);
                                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                                ctx->SetU64(31, 2113004);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                // As on the other path, the old object moves to register 16.
                                // sub_001EEA50's result becomes the new value at sp+564.
                                sub_001EEA50(ctx, ram);
                                ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                                storeResult = true;
                            }
                        }
                        if (storeResult)
                        {
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 564, ctx->GetU32(2));
                        }
                        bool noItem = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        // A replaced object receives one call through its table entry at +8/+12,
                        // with register 5 = 3.
                        if (!noItem)
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                            uint notifyMethod = ctx->GetU32(3);
                            ctx->SetU64(31, 2113040);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(notifyMethod, ctx, ram);
                        }
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                        bool noCapacity = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(29) + 564);
                        if (noCapacity)
                        {
                            ctx->SetU64(31, 2113132);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            sub_00240FD8(ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180));
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 180, ctx->GetU32(2));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                        }
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                        // This scan repeats from index 0 after each merge call. It ends only when
                        // the item count (table +64/+68) is zero or less, or when every non-null
                        // item is accepted in a single pass.
                        while (true)
                        {
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
                            uint itemCountMethod = ctx->GetU32(2);
                            ctx->SetU64(31, 2113160);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(itemCountMethod, ctx, ram);
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noItems = ctx->GetS64(18) <= 0;
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 584));
                            if (noItems)
                            {
                                counterLoaded = true;
                                break;
                            }
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                            bool restart = false;
                            bool more;
                            do
                            {
                                // Each item comes from the table method +72/+76 with the index in
                                // register 5. Null items are counted but not checked; non-null
                                // items pass their first word to sub_002515B8 with the first
                                // object.
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                                uint itemMethod = ctx->GetU32(2);
                                ctx->SetU64(31, 2113200);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(itemMethod, ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                if (ctx->GetU64(16) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                                }
                                else
                                {
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(31, 2113224);
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    sub_002515B8(ctx, ram);
                                    bool notAccepted = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                                    if (notAccepted)
                                    {
                                        restart = true;
                                        break;
                                    }
                                }
                                // Signed index test against the count held in register 18. The
                                // count is read once per scan, so a count that changes during a
                                // scan is seen only on the next restart.
                                ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(18)) ? 1 : 0));
                                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                            } while (more);
                            if (!restart)
                            {
                                break;
                            }
                            // When an item is rejected, its first word goes to the merge method
                            // (table +40/+44), and the scan restarts.
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                            uint mergeMethod = ctx->GetU32(3);
                            ctx->SetU64(31, 2113116);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(mergeMethod, ctx, ram);
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564));
                        }
                    }
                }
                if (!counterLoaded)
                {
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 584));
                }
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 580));
                // The loop continues while index < count, both tested as signed 64-bit values.
                // Register 3 is then reloaded from the second object's word at +12 for the next
                // lookup.
                ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(3)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12));
            } while (true);
        }
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2113276);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero result from sub_002517A8 appends one default object. A nonzero result only reads
        // the array end into register 5 for the size check.
        sub_002517A8(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
        }
        else
        {
            ctx->SetU64(31, 2113292);
            ctx->SetS32(4, 92);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 4980736);
            ctx->SetS32(18, ctx->GetS32(16) + 4);
            ctx->SetS32(2, ctx->GetS32(2) + -17984);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetU64(31, 2113324);
            ctx->SetS32(17, ctx->GetS32(16) + 60);
            sub_00261588(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(16) + 40);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
            ctx->SetU64(31, 2113352);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            sub_001F92B8(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(16));
            ctx->SetS32(2, -1);
            ctx->SetS32(6, -65536);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
            ctx->SetU64(31, 2113404);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
            sub_0025EC88(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 568, ctx->GetU32(16));
            ctx->SetS32(3, 1);
            ctx->SetS32(17, 4980736);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetS32(5, ctx->GetS32(29) + 40);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(3));
            ctx->SetS32(17, ctx->GetS32(17) + -25464);
            ctx->SetS32(6, 256);
            ctx->SetU64(31, 2113444);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
            // sub_002631B0 is called with sp+32, sp+40 and 256, then sub_00263210 with sp+32,
            // address 4955272 and -1. The frame area at sp+32 is then passed to the new object's
            // method at table +152/+156.
            sub_002631B0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetS32(6, -1);
            ctx->SetU64(31, 2113460);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00263210(ctx, ram);
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568));
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156));
            uint nameMethod = ctx->GetU32(3);
            ctx->SetU64(31, 2113488);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(nameMethod, ctx, ram);
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8));
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
            bool noCapacity = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 568);
            if (!noCapacity)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 180, ctx->GetU32(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            }
            else
            {
                ctx->SetU64(31, 2113544);
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                sub_00240FD8(ctx, ram);
            }
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
        }
        // The array size is (end - begin) >> 2. For example, begin 0x1000 and end 0x100C give 3
        // entries. sub_002412D0 runs only when the size is 2 or more, and receives begin, end and
        // 2430152 (2424832 + 5320).
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 176));
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 2) ? 1 : 0));
        bool tooFew = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!tooFew)
        {
            ctx->SetS32(6, 2424832);
            ctx->SetU64(31, 2113584);
            ctx->SetS32(6, ctx->GetS32(6) + 5320);
            sub_002412D0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(17, 2);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
        // sub_0021B880 takes the sp+572 value and the previous item (zero on the first call), and
        // returns the next item; zero ends the loop. Every continue path reloads register 4 from
        // sp+572 first.
        while (true)
        {
            ctx->SetU64(31, 2113664);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0021B880(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                break;
            }
            // An item is kept only if the signed halfword at (item+56)->+18 equals 2 and
            // sub_00251608 returns zero for it. Kept items with a nonzero word at +188 are passed
            // to sub_002047D0 with the first object.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
            ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18));
            bool typeMismatch = !(ctx->GetU64(3) == ctx->GetU64(17));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
            if (typeMismatch)
            {
                continue;
            }
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2113624);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00251608(ctx, ram);
            bool rejected = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
            if (rejected)
            {
                continue;
            }
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188));
            bool hasNoLink = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!hasNoLink)
            {
                ctx->SetU64(31, 2113652);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002047D0(ctx, ram);
            }
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 572));
        }
        ctx->SetU64(31, 2113684);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // After the item loop, sub_00204108 gets the first object. This runs whatever the loop
        // found.
        sub_00204108(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(2, ctx->GetS32(4) + 19760);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1136));
        // When the word at base+19760+1136 is zero, object+24 is left unchanged. Otherwise it gets
        // 0, or the halfword at +4 of sub_0034E188's second result when the first result is
        // nonzero.
        bool featureOff = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!featureOff)
        {
            ctx->SetS32(2, ctx->GetS32(2) + 19376);
            ctx->SetS32(16, ctx->GetS32(2) + 200);
            ctx->SetU64(31, 2113720);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0034E188(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 24, (ushort)ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 2113736);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034E188(ctx, ram);
                ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 24, (ushort)ctx->GetU32(3));
            }
        }
        // Object+54 is cleared on every path that reaches the end.
        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 54, (ushort)ctx->GetU32(0));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 736));
        // Register 2 is reloaded from sp+576 last, so it carries the result to the caller. That
        // result is the value from sub_002565E8 or sub_00256648, with -98 turned into 0.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 720));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 704));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 688));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 592));
        // The frame is released only after all saved registers, including register 31, are
        // reloaded. OnReturn then receives the restored return value.
        ctx->SetS32(29, ctx->GetS32(29) + 752);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
