/*
 * Works on a table of 24 sixteen-byte slots that starts 136 bytes into an object, and on a lookup
 * table of 20-byte records. sub_0027EED8 claims the first slot whose word at +4 is zero and marks
 * it 1. sub_0027EF40 and sub_0027EDB8 look up a key by each slot's word at +0. sub_0027EDE0 bumps
 * a global counter, then sends every slot marked 1 to sub_0027EF90 and sub_00306610 and re-marks
 * it 2. sub_0027EF90 matches a key against the 20-byte records and feeds values to sub_0047C954
 * with a caller buffer. Every method reads and writes registers through CpuContext and ends with
 * OnReturn on register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a flag word in register 5. It first stores 4980736+21608
    /// at +132 and hands member words at +4 through +36 to their routines. All of those calls are
    /// skipped when the word at +0 is zero, and each call for +24 to +36 is skipped when its own
    /// word is zero. It then stores 4980736-2192 at +132 and, if bit 0 of the flag is set, passes
    /// the object to sub_003C0480.
    /// </summary>
    public static void sub_0027EC80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(2616448u, ctx, ram)) return;
        // Opens a 48-byte frame. Registers 16 and 17 are saved as 128-bit values at +32 and +16
        // and register 31 at +0, because the body overwrites them and the epilogue puts them back.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 21608);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the object pointer across the calls, since register 4 is reused for
        // each call's first argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        bool _t0 = (ctx->GetU64(3) == ctx->GetU64(0));
        // The flag is parked in register 17 so its bit 0 survives the calls until the end.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if(!_t0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // Register 31 is loaded before each call because the callee passes that value to
            // OnReturn.
            ctx->SetS64(31, unchecked((long)(int)2616504));
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS64(31, unchecked((long)(int)2616516));
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS64(31, unchecked((long)(int)2616528));
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // The block at +88 counts as in use when its word at +8 or at +0 is non-zero, which
            // sets register 4 to 1. Example: +96 = 0 and +88 = 7 gives 1, so sub_002807D8 runs
            // with the word at +16 and, in register 5, the address +88.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool _t1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if(!_t1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
            }
            if(ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool _t3 = (ctx->GetU64(4) == ctx->GetU64(0));
            // Register 3 is set to +104 on both paths, so the next test starts from the same
            // address whether or not the call ran.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if(!_t3)
            {
                ctx->SetS64(31, unchecked((long)(int)2616580));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // The same two-word test for the block at +104; when it passes, sub_0027C518 gets the
            // word at +20 with +104 in register 5.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool _t4 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if(!_t4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
            }
            if(ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            if((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            else
            {
                ctx->SetS64(31, unchecked((long)(int)2616632));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            // Each non-zero word at +24, +28, +32 and +36 goes to its own routine, with the word
            // at +124 as the second argument. Register 4 is read again after each call because the
            // callee may change it.
            if((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            else
            {
                ctx->SetS64(31, unchecked((long)(int)2616652));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            if((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            else
            {
                ctx->SetS64(31, unchecked((long)(int)2616672));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            if((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            else
            {
                ctx->SetS64(31, unchecked((long)(int)2616692));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            bool _t6 = (ctx->GetU64(4) == ctx->GetU64(0));
            // Both paths load 4980736 into register 2 so the shared tail can form the second value
            // stored at +132.
            ctx->SetS32(2, 4980736);
            if(!_t6)
            {
                ctx->SetS64(31, unchecked((long)(int)2616712));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
        }
        else
        {
            ctx->SetS32(2, 4980736);
        }
        // Only bit 0 of the original register 5 decides the final call: a flag of 3 calls
        // sub_003C0480, a flag of 2 does not.
        ctx->SetU64(3, ctx->GetU64(17) & 1UL);
        // 4980736-2192 = 4978544 replaces the value stored on entry. The store comes after all
        // member calls and before sub_003C0480.
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool _t7 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        if(!_t7)
        {
            ctx->SetS64(31, unchecked((long)(int)2616740));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16, 17 and 31, releases the frame, and returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS64(31, unchecked((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 or 0 in register 2 for whether key register 5 is present in the slot table. It
    /// calls sub_0027EF40 with the same arguments and turns the index into this result.
    /// </summary>
    public static void sub_0027EDB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2616760u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS64(31, unchecked((long)(int)2616776));
        sub_0027EF40(ctx, ram);
        // The NOR with register 0 inverts the index, and the unsigned compare yields 1 when any
        // bit of the inverse is set. For index 5 the inverse is non-zero, giving 1; the result is
        // 0 only if all 64 bits of register 2 were set.
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
        // Register 31 is reloaded because the nested call overwrote it, and the frame is released
        // only after this read.
        ctx->SetS64(31, unchecked((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Slots marked 1 are re-marked 2, get the counter stamped at +8, and have their key at +0
    /// passed on. Returns the counter word read after the last processed slot, or 0 when no slot
    /// was marked 1.
    /// </summary>
    public static void sub_0027EDE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2616800u, ctx, ram)) return;
        // The counter is the word at 4784128+12084. It is read, incremented and stored back before
        // the loop, so every slot handled in one call gets the same stamp unless a callee changes
        // it.
        ctx->SetS32(3, 4784128);
        // 192-byte frame. The bottom 32 bytes are scratch space handed to both callees, and
        // registers 16 to 23, 30 and 31 are saved above it.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12084));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        // Register 4 starts at 0, so 0 is returned when no slot is processed.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        // Register 16 points at slot 0's state word, object+140. Register 17 counts down from 23,
        // giving one pass for each of the 24 slots.
        ctx->SetS32(16, ctx->GetS32(18) + 140);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        ctx->SetS32(17, 23);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        ctx->SetS32(20, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        ctx->SetS32(21, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        ctx->SetS32(22, 5373952);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        // The constants 2 and 1, used to mark and test slot state, sit in saved registers so they
        // persist across the calls in the loop.
        ctx->SetS32(23, 2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(30, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12084, ctx->GetU32(2));
        bool _t0;
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool _t1 = ctx->GetU64(2) ==(ctx->GetU64(30));
            if(_t1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12084));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // Adding 4294967292 wraps the 32-bit address to the state word minus 4, which is
                // the slot's key at +0; it becomes the third argument.
                ctx->SetS64(6, unchecked((long)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967292)));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // The slot is re-marked 2 before the calls, so later runs of this method skip it
                // unless it is set back to 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(23));
                ctx->SetS64(31, unchecked((long)(int)2616944));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                // sub_0027EF90 gets the object, the scratch area at the stack pointer, and the
                // key. The same area then reaches sub_00306610 in register 10, so whatever the
                // first call writes there is seen by the second.
                sub_0027EF90(ctx, ram);
                // sub_00306610 takes the word at 5373952+22284, 4980736+1104, two zeros, 2, and
                // 4980736+2192 in argument registers 4 through 9, plus the scratch area.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 22284));
                ctx->SetS32(5, ctx->GetS32(21) + 1104);
                ctx->SetS64(6, ctx->GetS64(0)* 1L);
                ctx->SetS64(7, ctx->GetS64(0)* 1L);
                ctx->SetS32(8, 2);
                ctx->SetS32(9, ctx->GetS32(20) + 2192);
                ctx->SetS64(31, unchecked((long)(int)2616976));
                ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00306610(ctx, ram);
                // Register 4 is refreshed from the counter after the calls, which makes it the
                // return value unless a later slot is processed.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12084));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
            }
            else
            {
                ctx->SetS32(17, ctx->GetS32(17) + -1);
            }
            // The test follows the decrement: 23 becomes 22 and continues, while 0 becomes -1 and
            // ends, for 24 slots in all.
            _t0 = ctx->GetS64(17) >= 0;
            ctx->SetS32(16, ctx->GetS32(16) + 16);
        } while (_t0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS64(31, unchecked((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Claims the first slot, of 24 at object+136, whose word at +4 is zero. It writes register 5
    /// at +0, 1 at +4 and register 6 at +12, leaving +8 untouched, and returns 1, or 0 when all
    /// slots are taken. Uses no frame.
    /// </summary>
    public static void sub_0027EED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2617048u, ctx, ram)) return;
        // Register 3 walks the state words at object+140+16k and register 4 the slot starts.
        // Register 7 receives the chosen slot and register 8 counts the slots checked.
        ctx->SetS32(3, ctx->GetS32(4) + 140);
        ctx->SetS64(9, ctx->GetS64(0)* 1L);
        ctx->SetS64(7, ctx->GetS64(0)* 1L);
        ctx->SetS64(8, ctx->GetS64(0)* 1L);
        ctx->SetS32(4, ctx->GetS32(4) + 136);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
        bool _t1;
        do
        {
            bool _t0 = ctx->GetU64(2) == ctx->GetU64(0);
            if(_t0)
            {
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            }
            ctx->SetS32(4, ctx->GetS32(4) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + 16);
            _t1 = ctx->GetU64(7) != ctx->GetU64(0);
            // A found slot breaks out before the bound test; otherwise the loop ends once register
            // 8 reaches 24. Example: slots 0 and 1 in use and slot 2 free gives register 7 =
            // object+168.
            ctx->SetS32(8, ctx->GetS32(8) + 1);
            if(_t1)
                break;
            ctx->SetU64(2, (ulong)((ctx->GetS64(8) < 24L) ? 1 : 0));
            if((ctx->GetU64(2) == ctx->GetU64(0)))
                break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
        } while (true);
        // State 1 is the mark sub_0027EDE0 looks for.
        if(_t1)
        {
            ctx->SetS64(2, unchecked((long)(int)1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2));
            ctx->SetS64(9, unchecked((long)(int)1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetU32(6));
        }
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the index of the first of 24 slots from object+136 whose word at +0 equals register
    /// 5 as full 64-bit register values, or -1 when none match.
    /// </summary>
    public static void sub_0027EF40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2617152u, ctx, ram)) return;
        // 120+16 gives object+136, the first slot. The index in register 6 starts at -1 so the
        // first pass makes it 0, and register 7 holds the 1 copied into the found flag.
        ctx->SetS32(4, ctx->GetS32(4) + 120);
        ctx->SetS32(6, -1);
        ctx->SetS64(3, ctx->GetS64(0)* 1L);
        ctx->SetS32(7, 1);
        ctx->SetS32(4, ctx->GetS32(4) + 16);
        bool _t1;
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
            bool _t0 = ctx->GetU64(2) == 0;
            if(_t0)
            {
                ctx->SetU64(3, ctx->GetU64(7));
            }
            bool _t2 = ctx->GetU64(3) == ctx->GetU64(0);
            // The index is bumped before the found test, so on a match it already names the
            // matching slot. Example: a match at object+168 returns 2.
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            if(!_t2)
                break;
            // The loop continues while the bumped index is below 23, so indices 0 through 23 are
            // tried.
            ctx->SetS64(2, unchecked((long)(int)((ctx->GetS64(6) < 23L) ? 1 : 0)));
            _t1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 16);
        } while (_t1);
        ctx->SetS32(2, -1);
        if((ctx->GetU64(3) != 0))
        {
            ctx->SetU64(2, ctx->GetU64(6));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies register 9 into register 2, then runs sub_0027EF90 without setting register 31, so
    /// that routine's OnReturn goes back to this method's caller.
    /// </summary>
    public static void sub_0027EF88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2617224u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        sub_0027EF90(ctx, ram);
    }

    /// <summary>
    /// Looks up key register 6 in 20-byte records at 4784128+10584 and passes values to
    /// sub_0047C954 with the buffer from register 5. Returns 1 when a value from the record or its
    /// list was passed; otherwise returns 0, including when there is no match.
    /// </summary>
    public static void sub_0027EF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2617232u, ctx, ram)) return;
        // 128-byte frame saving registers 16 to 22 and 31. Register 18 keeps the buffer and
        // register 19 the result across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(2) + 10584);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetS64(19, ctx->GetS64(0)* 1L);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        ctx->SetS64(5, ctx->GetS64(0)* 1L);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // The scan ends at a record whose first word is 84, and that end record is never compared.
        // The first record is compared before any end test. Register 5 is cleared because it
        // doubles as the found pointer.
        ctx->SetS64(4, unchecked((long)(int)84));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            bool _t0 = (ctx->GetU64(2) == ctx->GetU64(6));
            if(_t0)
            {
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            }
            bool _t1 = ctx->GetU64(5) == ctx->GetU64(0);
            // The pointer moves 20 bytes even on a match, which is why the match is kept in
            // register 5.
            ctx->SetS32(3, ctx->GetS32(3) + 20);
            if(!_t1)
                break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
        } while (!((ctx->GetU64(2) == ctx->GetU64(4))));
        bool _t2 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        if(!_t2)
        {
            // A non-zero word at +12 is walked as a list. Otherwise the word at +16 is used, or
            // 4980736+2208 if that is zero too, in which case the result stays 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            bool _t3 = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if(!_t3)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
                bool _t4 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if(!_t4)
                {
                    ctx->SetS64(31, unchecked((long)(int)2617368));
                    ctx->SetS32(19, 1);
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, 4980736);
                    ctx->SetS64(31, unchecked((long)(int)2617388));
                    ctx->SetS32(5, ctx->GetS32(5) + 2208);
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }
            else
            {
                // Register 17 is a stop flag and register 20 the 1 copied into it. The values in
                // 21 and 22 sit in saved registers so they survive the calls.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(22, 4980736);
                ctx->SetS32(21, 4980736);
                ctx->SetS32(20, 1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                do
                {
                    ctx->SetS64(31, unchecked((long)(int)2617424));
                    // If sub_0047C808 returns zero for the current word against 4980736+2216, the
                    // next word goes to sub_0047C954 with the buffer, the result becomes 1, and
                    // both words are skipped.
                    ctx->SetS32(5, ctx->GetS32(22) + 2216);
                    sub_0047C808(ctx, ram);
                    bool _t7 = ctx->GetU64(2) == ctx->GetU64(0);
                    if(!_t7)
                    {
                        // Register 4 is reloaded because the first call may have changed it.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        ctx->SetS64(31, unchecked((long)(int)2617468));
                        ctx->SetS32(5, ctx->GetS32(21) + 2224);
                        // A zero result against 4980736+2224 sets the stop flag, ending the walk
                        // with result 0; any other word advances by 4. Example: a list A, B where
                        // A gives zero on the first test leads to sub_0047C954(buffer, B) and a
                        // result of 1.
                        sub_0047C808(ctx, ram);
                        if(ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(17, ctx->GetU64(20));
                        }
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    else
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        ctx->SetS64(31, unchecked((long)(int)2617452));
                        ctx->SetS32(19, 1);
                        sub_0047C954(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    // A set result ends the walk first and the stop flag second; otherwise the
                    // next list word is loaded.
                    bool _t10 = ctx->GetU64(19) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if(_t10)
                        break;
                    bool _t11 = ctx->GetU64(17) == ctx->GetU64(0);
                    if(!_t11)
                        break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                } while (true);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            }
        }
        // Restores registers 16 to 22 and 31 and releases the frame; register 2 already holds the
        // result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS64(31, unchecked((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
