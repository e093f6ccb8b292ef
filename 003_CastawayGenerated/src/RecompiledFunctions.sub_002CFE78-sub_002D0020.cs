/*
 * Two emulated MIPS routines working on a CpuContext register file and a byte array of guest RAM,
 * using the usual MIPS register roles: 29 is the stack pointer, 31 the return address, 0 always
 * reads as zero, 2 holds results, and 4 onward carry arguments. sub_002CFE78 zeroes three
 * fixed-address words, may refill them from objects found through sub_002E4FA8 depending on a
 * state word, then either calls sub_00279D38 or skips it, and stores 10 or 26 at another fixed
 * address. sub_002D0010 opens a 144-byte frame and falls into sub_002D0020, which queries an
 * object through table-driven indirect calls and prepares two 12-byte areas of the structure in
 * register 16. sub_002D0020 then runs a three-pass loop that maps indices through a guest table.
 * Both routines save callee-saved registers in their frame and restore them before
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x002CFE78.
    /// </summary>
    public static unsafe void sub_002CFE78(CpuContext* ctx, byte* ram)
    {
    // Returns at once when CheckEntry reports true, before any register or frame change is made.
    if (RuntimeDispatcher.CheckEntry(0x002CFE78, ctx, ram)) return;
        // Opens a 128-byte frame. Registers 16 to 22 are saved as 128-bit values at offsets 16 to
        // 112, and the return address is saved at offset 0; the epilogue reads them back from the
        // same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // Adding register 0 is a plain copy. The three arguments are kept in registers 16, 17 and
        // 22 so they survive the nested calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // Registers 18 to 21 all hold the base 4849664. Addends such as 4294941756u exceed 2^31,
        // so the 32-bit sum wraps below the base: 4294941756 is 2^32 minus 25540, giving 4849664 −
        // 25540 = 4824124.
        ctx->SetS32(18, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetS32(19, 4849664);
        ctx->SetS32(20, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        // Zeroes one word and two halfwords at the wrapped addresses before any lookup, so they
        // stay zero on every path that does not refill them.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4294941756u), ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(20) + 4294941760u), (ushort)(ctx->GetU32(0) & 0xFFFF));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 4294941762u), (ushort)(ctx->GetU32(0) & 0xFFFF));
        // Register 31 is saved to the frame before it is overwritten with the resume address for
        // the nested call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2948808);
        ctx->SetS32(21, 4849664);
        // Register 4 still holds the first argument, so this lookup uses it directly; a zero
        // result skips all refilling.
        sub_002E4FA8(ctx, ram);
        bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
        // Loads the state word at base − 25544 into register 3. It is reloaded after each branch
        // that may change it, and it drives the tail decision.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294941752u)));
        if (!noObject)
        {
            bool noSource = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetS64(3) < 3) ? 1u : 0u);
            // A zero second argument skips the refresh even when the lookup found something.
            if (!noSource)
            {
                ctx->SetU64(31, 2948832);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E4FA8(ctx, ram);
                // The lookup result becomes the second argument of sub_002E5020. A zero result
                // from that call skips both refresh branches, but not the state reload at the end
                // of this block.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2948844);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E5020(ctx, ram);
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294941752u)));
                if (!noEntry)
                {
                    ctx->SetS32(2, 2);
                    // State 2 takes the first branch; any other state takes the second.
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetU64(31, 2948872);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002E4FA8(ctx, ram);
                        // Takes the object at offset 4 of the lookup result, then the table
                        // pointer at that object's offset 4. The signed halfword at table +120 is
                        // added to the object pointer to form register 4, and the word at +124 is
                        // the address called indirectly.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 120)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 124)));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 2948896);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // Register 2 now holds what the indirect call returned. Its halfword at
                        // offset 12 is copied to the halfword at base − 25534.
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 4294941762u), (ushort)(ctx->GetU32(3) & 0xFFFF));
                    }
                    else
                    {
                        ctx->SetU64(31, 2948916);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002E4FA8(ctx, ram);
                        // Same pattern through the object at offset 8 of the lookup result, using
                        // table entries +72 and +76.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 2948940);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetU64(31, 2948948);
                        // The indirect call's result is passed to sub_001D9E90, whose result fills
                        // the word at base − 25540.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_001D9E90(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4294941756u), ctx->GetU32(2));
                        ctx->SetU64(31, 2948960);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002E4FA8(ctx, ram);
                        // A fresh lookup supplies a word whose low 16 bits fill the halfword at
                        // base − 25536.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(20) + 4294941760u), (ushort)(ctx->GetU32(3) & 0xFFFF));
                    }
                }
                // Reloaded because the calls above may have changed the state word.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294941752u)));
            }
        }
        // Tail decision on the state: for 1 or 2, the halfword at 4784128 + 10408 is zeroed and
        // the helper runs. For exactly 3, the helper runs. For 0 or below, or above 3, the helper
        // runs only when the third argument is nonzero.
        ctx->SetU64(2, (ctx->GetS64(3) < 3) ? 1u : 0u);

        bool clearCounter = false;
        bool checkArgument = true;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // For a state of 3 or more, register 4 gets the base 5046272, which both helper paths
            // extend by 4664.
            ctx->SetS32(2, 3);
            bool same = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 5046272);
            checkArgument = !same;
        }
        else
        {
            bool positive = ctx->GetS64(3) > 0;
            ctx->SetS32(2, 4784128);
            clearCounter = positive;
            checkArgument = !positive;
        }

        bool callHelper = true;
        if (clearCounter)
        {
            ctx->SetS32(4, 5046272);
            // Clears the halfword at 4784128 + 10408 only for states 1 and 2.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 10408u), (ushort)(ctx->GetU32(0) & 0xFFFF));
            ctx->SetS32(4, ctx->GetS32(4) + 4664);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else if (!checkArgument)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4664);
        }
        else
        {
            // Reached for states of 0 or below and above 3. A zero third argument skips the helper
            // and leaves 26 to be stored.
            bool noArgument = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!noArgument)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 4664);
            }
            else
            {
                ctx->SetS32(3, 26);
                callHelper = false;
            }
        }

        if (callHelper)
        {
            // sub_00279D38 receives 5046272 + 4664 in register 4 and zero in registers 5 to 8,
            // after which the stored code becomes 10. For state 3 the stored word is 10; for state
            // 5 with a zero third argument it is 26.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2949080);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetS32(3, 10);
        }

        ctx->SetS32(2, 4784128);
        // Writes the code, 10 or 26, to the word at 4784128 + 10504 on every path.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 10504u), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // Register 2 is set to 1 before the frame is restored, so the routine yields 1 whenever it
        // reaches this epilogue.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x002D0010; continues into 0x002D0020.
    /// </summary>
    public static unsafe void sub_002D0010(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x002D0010, ctx, ram)) return;
        // Opens a 144-byte frame, saves only registers 16 and 19, and copies the first argument
        // into 16. sub_002D0020 fills the rest of the frame and later releases all of it.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Direct fall-through. sub_002D0020 expects register 29 already lowered by 144 and
        // register 16 already set, so calling it from elsewhere needs the same prologue.
        sub_002D0020(ctx, ram);
    }

    /// <summary>
    /// Recompiled function at 0x002D0020.
    /// </summary>
    public static unsafe void sub_002D0020(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x002D0020, ctx, ram)) return;
        // Completes the frame: registers 17, 18, 20 and 21 go at offsets 112 down to 48, and the
        // return address at 32. The words at offsets 0 to 8 and at 16 serve as scratch for the
        // indirect calls below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(31, 2949180);
        // Register 19 starts at zero. It becomes the object at offset 8 of the lookup result only
        // when sub_002E4FA8, called with register 4 still holding the first argument, returns
        // nonzero.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002E4FA8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The word at offset 348 of the structure is cleared on both paths. It is set to 1
            // below only when the first query returns nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 2949196);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E4FA8(ctx, ram);
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(0));
        }

        bool noObject = ctx->GetU64(19) == ctx->GetU64(0);
        // The scratch word at frame offset 16 starts at zero and carries the chosen value through
        // the rest of the routine.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        bool reloadResult = true;
        if (!noObject)
        {
            // First query: register 5 is the frame base, and the words at offsets 0, 4 and 8 are
            // read back afterwards as arguments. Register 4 is the object plus the signed halfword
            // at table +56, and the target is the word at table +60.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
            uint queryTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2949236);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(queryTarget, ctx, ram);
            bool queryFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!queryFailed)
            {
                // On a nonzero result, offset 348 becomes 1. The three words at the frame base go
                // in registers 6, 7 and 8, with 5046272 + 3880 in register 5.
                ctx->SetS32(3, 5046272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(3) + 3880);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                bool noHeader = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                // When the structure's first word and its word at +32 are both nonzero,
                // sub_00272CE8 runs with the +32 word in register 4, the +124 word in 9 and zero
                // in 10. Whenever the first word is nonzero, register 2 is taken from the scratch
                // word without the later reload.
                if (!noHeader)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
                    bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                    if (!noTarget)
                    {
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
                        ctx->SetU64(31, 2949300);
                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00272CE8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                    }
                    reloadResult = false;
                }
            }
            else
            {
                // Second query, used when the first returned zero. Register 5 points at the
                // scratch word at frame offset 16, and table entries +64 and +68 give the
                // adjustment and the target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68)));
                uint fallbackTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2949332);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(fallbackTarget, ctx, ram);
                bool succeeded = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                // If this query also returns zero, the object's first word becomes the scratch
                // value.
                if (!succeeded)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                }
                else
                {
                    reloadResult = false;
                }
            }
        }
        // Covers the paths that left register 2 holding something else, so on every path register
        // 2 equals the scratch word after this point.
        if (reloadResult)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }

        bool hasResult = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5046272);
        // A zero scratch value is replaced by the result of sub_00279D80.
        if (!hasResult)
        {
            ctx->SetU64(31, 2949368);
            sub_00279D80(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            ctx->SetS32(2, 5046272);
        }
        // sub_0027A1D0 runs only when the structure's first word and its word at +28 are both
        // nonzero. It gets +28 in register 4, 5046272 + 3560 in 5, the scratch value in 6, the
        // +124 word in 7 and zero in 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 3560);
        bool noDevice = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        if (!noDevice)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
            bool noSurface = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(16) + 1064);
            if (!noSurface)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
                ctx->SetU64(31, 2949416);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(18, ctx->GetS32(16) + 1064);

        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0047C480 is called with (structure + 1064, 0, 12) and then with (structure + 1052,
        // 0, 12). The loop below reads three words from each of these areas.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2949436);
        ctx->SetS32(6, 12);
        sub_0047C480(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 1052);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 12);
        ctx->SetU64(31, 2949456);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // When an object was found, a third table call (adjustment at +48, target at +52) receives
        // both areas in registers 5 and 6.
        bool noSourceObject = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        if (!noSourceObject)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
            uint boundsTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2949488);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(boundsTarget, ctx, ram);
        }
        // Loop setup: register 19 walks the words at +1052 and register 17 the words at +1064.
        // Register 21 is the table base 5046272 + 11080, register 18 counts from 0, and register
        // 20 is structure + 148.
        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, 5046272);
        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(21, ctx->GetS32(2) + 11080);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(20, ctx->GetS32(16) + 148);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // Runs for counter values 0, 1 and 2. In each pass, a nonzero word at +1064 + 4i makes the
        // word at +1052 + 4i an index into the table, scaled by 4; for example, index 2 reads
        // 5046272 + 11080 + 8.
        while (true)
        {
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            bool noIndex = ctx->GetU64(2) == ctx->GetU64(0);
            // The scratch word is cleared each pass. When the flag is zero, sub_00279D80 fills it,
            // and sub_00279D80 is called again if the value is still zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            if (!noIndex)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
            }
            else
            {
                ctx->SetU64(31, 2949564);
                sub_00279D80(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(19) + 4);
            if (!hasEntry)
            {
                ctx->SetU64(31, 2949588);
                sub_00279D80(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            }
            // sub_002E8688 gets structure + 148 and the pass counter. Its result goes to
            // sub_0027A1D0 in register 5, under the same two nonzero checks used before the loop.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2949604);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_002E8688(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool noLoopDevice = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            if (!noLoopDevice)
            {
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
                bool noLoopSurface = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!noLoopSurface)
                {
                    ctx->SetU64(31, 2949648);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // The next flag word is read only when another pass follows.
            ctx->SetU64(2, (ctx->GetS64(18) < 3) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }

        // Restores the registers saved by both entry points and releases the full 144 bytes,
        // including the part sub_002D0010 allocated.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
