/*
 * Six routines run on a CPU context of numbered registers and a flat memory image, MIPS-style:
 * register 29 is the stack pointer, register 31 holds the return value handed to
 * RuntimeDispatcher.OnReturn, registers 4 to 8 carry arguments, register 2 carries results, and
 * adding register 0, which reads as zero, copies a register. Each routine first lets
 * RuntimeDispatcher.CheckEntry take the entry and returns at once if it does. The routines with a
 * frame save the registers 16 to 19 they use and restore them before returning. Calls pass data
 * only through the shared context and memory, so each argument register is loaded just before its
 * call.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /*
     * Function: sub_0011D7A0
     * Address: 0x11D7A0 - 0x11D988
     * Stack Frame: 80 bytes
     * Has Returns: Yes
     */

    public static unsafe void sub_0011D7A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x11D7A0U, ctx, ram)) return;
        // Opens an 80-byte frame: vectors 16 to 18 go to offsets 64, 48 and 32 and register 31 to
        // 16, restored from the same slots at the end; offsets 0 and 4 serve as scratch slots for
        // sub_001C0238's outputs.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        // Register 16 keeps the object pointer from register 4 for the whole routine, since
        // argument registers are overwritten by calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // First indirect call: the object's first word points to a table; the signed 16-bit value
        // at +488 is added to the object pointer to form the first argument, and the word at +492
        // is the target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 488U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492U));
        var firstTarget = ctx->GetU32(2);
        // Before each call register 31 is loaded with a continuation value, which the callee
        // passes to OnReturn.
        ctx->SetU64(31, (ulong)(int)1169356);
        ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // The indirect call's result is kept in register 18 and later becomes the second argument
        // of sub_001C0238.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(int)1169368);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010C888(ctx, ram);
        // sub_0010C888's result, kept in register 17, is the new value for the byte at +1638.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // If the byte at +1638 is nonzero and differs from the new value, sub_0010A930 runs on the
        // object before the byte is replaced; e.g. stored 1 and new 2 calls it, while stored 0 or
        // an equal value does not. The compare uses all 64 bits of register 17, though only its
        // low byte is stored.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638U));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(17) & 255UL);
        }
        else
        {
            bool unchanged = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(17) & 255UL);
            if (!unchanged)
            {
                ctx->SetU64(31, (ulong)(int)1169400);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0010A930(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) & 255UL);
            }
        }
        // The low byte of the new value picks the path: zero goes straight to the update block,
        // nonzero first runs the checks below, which can skip it.
        bool stateIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1638U, (byte)ctx->GetU32(17));
        bool skipUpdate = false;
        if (!stateIsZero)
        {
            // When the byte at +1639 is nonzero, sub_0011F718 runs on the object first; register 4
            // is set back to the object afterwards because the call may change it.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639U));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!flagClear)
            {
                ctx->SetU64(31, (ulong)(int)1169432);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0011F718(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetU64(31, (ulong)(int)1169444);
            // sub_0010A7B0 receives the object and, as second argument, the current stack pointer.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0010A7B0(ctx, ram);
            // Tests the mask 1048576 in the flags word at +1708; when set, sub_0040D9C0 gets a
            // pointer built from 5767168 + 21856 and the word at +188, and a zero result skips the
            // update block, leaving only the epilogue.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
            ctx->SetS32(2, 1048576);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            bool bitClear = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, 5767168);
            if (!bitClear)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188U));
                ctx->SetU64(31, (ulong)(int)1169476);
                ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 21856));
                sub_0040D9C0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    skipUpdate = true;
                }
            }
        }
        if (!skipUpdate)
        {
            // sub_001C0238 gets the word at +144, the register-18 result, and the stack slots sp|4
            // and sp in registers 6 and 7; the words at sp+4 and sp are read back below as its
            // outputs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144U));
            ctx->SetU64(6, ctx->GetU64(29) | 4UL);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)1169504);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001C0238(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            // Arguments for sub_003F19B0: the word at +148 plus 924, the constant 1, the first
            // word behind the pointer at sp+4, -1, zero in register 8, and in FPU register 12 the
            // raw bits of the word at 4849664 + 30888.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30888U));
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 924));
            ctx->SetU64(31, (ulong)(int)1169544);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003F19B0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
            // sub_003F19B0's result replaces register 17 and feeds sub_00120F60 and the zero check
            // below.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 1048576);
            ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(6));
            // The bit test is captured before register 2 is reused for the pointer read from sp+4.
            bool linkBitClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            if (!linkBitClear)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188U));
                // With bit 1048576 set and the word at +188 equal to the first word behind sp+4,
                // bit 134217728 is added to +1708; either way the flags are reloaded so the next
                // test sees the stored value.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(4) != ctx->GetU64(3))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
                }
                else
                {
                    ctx->SetS32(2, 134217728);
                    ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708U, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
                }
                // Register 6 still holds 1048576 here, so this tests that bit again in the
                // reloaded flags.
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
                bool stillClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!stillClear)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188U));
                    bool noLink = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(4, 5767168);
                    if (!noLink)
                    {
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, (ulong)(int)1169636);
                        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 21856));
                        // With a nonzero word at +188, sub_0040DE70 is called with the 5767168 +
                        // 21856 pointer, that word and 1; afterwards +188 is zeroed and -1114112 |
                        // 65535, which equals ~1048576, clears bit 1048576 in +1708.
                        sub_0040DE70(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
                        ctx->SetS32(2, -1114112);
                        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188U, ctx->GetU32(0));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708U, ctx->GetU32(3));
                        // Register 6 is reloaded from sp because it carried the argument 1.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                }
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // sub_00120F60 gets the object, the register-17 result and, in register 6, the word
            // from sp, which every path above leaves loaded.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)1169676);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00120F60(ctx, ram);
            // Register 17 is one of the saved registers, so it still holds the sub_003F19B0 result
            // here; when nonzero, sub_00403F40 gets the word at +148 plus 924, that result, and
            // the raw word at +424 in FPU register 12.
            bool noResult = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!noResult)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424U));
                ctx->SetU64(31, (ulong)(int)1169700);
                ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 924));
                sub_00403F40(ctx, ram);
                // If offset 8 of the record that result+140 points to differs from the constant
                // -1101266944 | 38641, the byte at result+17 is cleared.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140U));
                ctx->SetS32(2, -1101266944);
                ctx->SetU64(2, ctx->GetU64(2) | 38641UL);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 17U, (byte)ctx->GetU32(0));
                }
            }
            // Finishes by setting bit 65536 in +1708, zeroing +372 and +380, and copying the word
            // at sp+4 to +384.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
            ctx->SetS32(3, 65536);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384U, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380U, ctx->GetU32(0));
            // Second indirect call through the same table, with the adjustment at +480 and the
            // target at +484.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 480U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 484U));
            var secondTarget = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(int)1169776);
            ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        }
        // Restores the saved registers from their slots and releases the frame before returning
        // through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /*
     * Function: sub_0011D988
     * Address: 0x11D988 - 0x11D998
     * Stack Frame: 0 bytes
     * Has Returns: Yes
     */

    public static unsafe void sub_0011D988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x11D988U, ctx, ram)) return;
        // Sets register 2 to 1 when the word at +156 of the object is nonzero, else 0; the
        // unsigned compare against zero counts any nonzero value, so -5 also gives 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetS32(4) + 156)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /*
     * Function: sub_0011D998
     * Address: 0x11D998 - 0x11D9A0
     * Stack Frame: 0 bytes
     * Has Returns: Yes
     */

    public static unsafe void sub_0011D998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x11D998U, ctx, ram)) return;
        // Returns the constant 1 without touching memory.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /*
     * Function: sub_0011D9A0
     * Address: 0x11D9A0 - 0x11DA68
     * Stack Frame: 80 bytes
     * Has Returns: Yes
     */

    public static unsafe void sub_0011D9A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x11D9A0U, ctx, ram)) return;
        // 80-byte frame saving vectors 16 to 19 and register 31 at offset 0.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        // Register 19 points at the word pair at +392 and +396, read as begin and end of a run of
        // 4-byte items.
        ctx->SetS32(19, (int)((int)ctx->GetS32(4) + 392));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 392U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
        // Item count is (end - begin) >> 2; e.g. begin 1000 and end 1012 give 3. With no items
        // register 6 stays 0, which becomes the result.
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty)
        {
            // Copies the first item to the location in register 5 before the rest are moved.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            // sub_00463750 gets begin, begin+4 and the byte length end - (begin+4); for the
            // example that is 1000, 1004 and 8.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 392U));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(17, (int)((int)ctx->GetS32(18) + 4));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(16, (int)((int)ctx->GetS32(16) - (int)ctx->GetS32(17)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)1169916);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // Register 3 starts at the returned value plus the byte length and steps by 4 while
            // below the end; either branch leaves register 2 holding the reloaded end.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(3, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(16)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            }
            else
            {
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
                bool more;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
                } while (more);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            }
            // The end moves back by (begin+4) - begin, one 4-byte item, so the example ends at
            // 1008; register 6 = 1 reports a removal.
            ctx->SetS32(3, (int)((int)ctx->GetS32(17) - (int)ctx->GetS32(18)));
            ctx->SetS32(6, 1);
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4U, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        // Register 2 takes the result from register 6: 0 when empty, 1 after a removal.
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /*
     * Function: sub_0011DA68
     * Address: 0x11DA68 - 0x11DB00
     * Stack Frame: 64 bytes
     * Has Returns: Yes
     */

    public static unsafe void sub_0011DA68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x11DA68U, ctx, ram)) return;
        // 64-byte frame; register 18 keeps the object from register 4 and register 17 the record
        // pointer from register 5.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(int)1170060);
        // sub_001DD5D8 is called with the word at +144 of the object.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144U));
        sub_001DD5D8(ctx, ram);
        // Picks register 16: with a zero result, the record's first word; otherwise the word at
        // record+4, falling back to the first word when that is zero.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
        }
        // A zero pick skips both indirect calls.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // First indirect call through the object's table, with the adjustment at +192, the
            // target at +196 and the record as second argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196U));
            var firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(int)1170116);
            ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            // Second indirect call, adjustment +328 and target +332, gets the picked value and, in
            // register 6, 1 when the byte at record+12 is nonzero, else 0; the table is reloaded
            // because the first call may change register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 12U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 328U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332U));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) < ctx->GetU64(6) ? 1 : 0));
            var secondTarget = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(int)1170148);
            ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /*
     * Function: sub_0011DB00
     * Address: 0x11DB00 - 0x11DBC0
     * Stack Frame: 80 bytes
     * Has Returns: Yes
     */

    public static unsafe void sub_0011DB00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x11DB00U, ctx, ram)) return;
        // 80-byte frame; registers 18, 16 and 17 keep the incoming arguments from registers 4, 5
        // and 6.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(int)1170216);
        // sub_003C03B0 is called with 12; the pointer it returns then receives three words, at
        // offsets 0, 4 and 8: the second argument, the third argument and sub_004128A0's result.
        ctx->SetS32(4, 12);
        sub_003C03B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetS32(4, 5832704);
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + -16576));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(int)1170240);
        // The pointer is parked at sp because sub_004128A0, called with 5832704 - 16576 and the
        // second argument, overwrites register 2; it is reloaded into register 6 afterwards.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        sub_004128A0(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Words at +536 and +540 of the object act as end and limit of a list based at +532; when
        // end is below limit, the pointer is stored at the old end and end grows by 4.
        ctx->SetS32(4, (int)((int)ctx->GetS32(18) + 532));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4U, ctx->GetU32(17));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 536U));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 536U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
        }
        else
        {
            // Otherwise sub_0011CA28 gets the list base, the current end in register 5, and the
            // address of the stack slot holding the pointer.
            ctx->SetU64(31, (ulong)(int)1170308);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0011CA28(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
