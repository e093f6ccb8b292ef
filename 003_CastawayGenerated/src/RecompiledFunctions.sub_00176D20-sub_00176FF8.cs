/*
 * Seven routines work directly on a CpuContext register file and the ram buffer, using MIPS
 * conventions: register 29 is the stack pointer, 31 the return address, 4 to 9 carry arguments, 2
 * carries results and 0 reads as zero. Every routine first asks RuntimeDispatcher.CheckEntry
 * whether to skip its body. All but sub_00176FD0 end with OnReturn on register 31. Together they
 * fill two status words after a chain of helper calls, call a function pointer held by an object,
 * set and refresh fields of a structure whose offsets 32 and 36 go on to sub_00280180, and compute
 * a clamped float ratio.
 */
using System;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Clears the words at the addresses in registers 8 and 9. Then, only if sub_001E2C70 on the
    /// register-7 argument returns nonzero, it runs two rounds of helper calls and may store 1 or 2
    /// into the first word and 3 or 4 into the second.
    /// </summary>
    public static void sub_00176D20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176D20u, ctx, ram)) return;
        // Reserves a 144-byte frame. Preserved registers 16 to 22 are saved because they keep the
        // arguments alive across the calls below, and register 31 is saved because every call
        // overwrites it.
        ctx->SetS32(29, ctx->GetS32(29) - 144);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // Registers 20 and 21 keep the two output word addresses, and 18, 19 and 22 keep the other
        // arguments, because each is needed again after several calls.
        ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(8) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(7) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(9) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(22, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Both output words are zeroed before any check, so on the early-out path the caller sees
        // 0 in each.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(20), ctx->GetU32(0));
        // Register 31 is loaded with the address after the call so the callee's return resumes
        // here; the same step comes before every call below.
        ctx->SetU64(31, 0x176D68ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(21), ctx->GetU32(0));
        sub_001E2C70(ctx, ram);
        bool b = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        // Register 16 is reloaded before the branch so the skip path restores it; the taken path
        // clobbers it and reloads it again at the end of the block.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        if (!b)
        {
            ctx->SetU64(31, 0x176D78ul);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            sub_00248DB8(ctx, ram);
            // The first round uses the sub_00248DB8 result minus one. For a result of 5, register
            // 16 becomes 4 and is passed as the second argument to sub_00248B20, with the
            // sub_00248DC0 result as the third and 1 as the fourth.
            ctx->SetS32(16, (int)(ctx->GetS32(2) - 1));
            ctx->SetU64(31, 0x176D84ul);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            sub_00248DC0(ctx, ram);
            // The stack pointer itself is the first argument, so sub_00248B20, sub_001DFF90 and
            // sub_00248BE0 all work on a scratch area at the bottom of this frame.
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(7, 1);
            ctx->SetU64(31, 0x176D98ul);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            sub_00248B20(ctx, ram);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, 0x176DA4ul);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
            sub_001DFF90(ctx, ram);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 0x176DB4ul);
            // The sub_001DFF90 result is kept in register 17 until the later check decides whether
            // the first output word is written.
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            sub_00248BE0(ctx, ram);
            ctx->SetU64(31, 0x176DBCul);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            sub_00248DB8(ctx, ram);
            // The second round repeats the same calls with the result plus one; for 5 this is 6.
            ctx->SetS32(16, (int)(ctx->GetS32(2) + 1));
            ctx->SetU64(31, 0x176DC8ul);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, 0x176DDCul);
            ctx->SetS32(7, 1);
            sub_00248B20(ctx, ram);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, 0x176DE8ul);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            sub_001DFF90(ctx, ram);
            // This round's sub_001DFF90 result goes into register 16, which is why register 16
            // must be reloaded from the frame before returning.
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, 0x176DF8ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            bool c = (ulong)ctx->GetU64(17) == (ulong)ctx->GetU64(0);
            // Register 4 is set before the branch, so sub_001E2B78 gets the register-19 argument,
            // with 16 as its second argument.
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
            if (!c)
            {
                ctx->SetU64(31, 0x176E08ul);
                ctx->SetS32(5, 16);
                sub_001E2B78(ctx, ram);
                bool d = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                // A nonzero sub_001E2B78 result stores 2 and a zero result stores 1; the word
                // stays 0 when register 17 was zero.
                ctx->SetS32(2, 2);
                if (!d)
                {
                    ctx->SetS32(2, 1);
                }
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(20), ctx->GetU32(2));
            }
            bool e = (ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
            if (!e)
            {
                ctx->SetU64(31, 0x176E28ul);
                ctx->SetS32(5, 16);
                sub_001E2B78(ctx, ram);
                bool f = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                // The second word follows the same rule: nonzero gives 4, zero gives 3, and the
                // word stays 0 when this round's sub_001DFF90 result was zero.
                ctx->SetS32(2, 4);
                if (!f)
                {
                    ctx->SetS32(2, 3);
                }
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(21), ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        }
        // Restores the preserved registers and the return address from the offsets used on entry,
        // then releases the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds a parameter block in its own frame from fields of the object in register 4 and calls
    /// the function pointer at offset 12 of object + 428 with the block's address. It then calls
    /// sub_002E90C0 with a fixed argument.
    /// </summary>
    public static void sub_00176E60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176E60u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 64);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(6, 5);
        // Two addresses come from one base: 4915200 + 5168 = 4920368 (0x4B1430) goes into the
        // block now, and 4915200 + 5872 = 4921072 (0x4B16F0) is kept in preserved register 16 for
        // after the calls.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 5168));
        ctx->SetS32(16, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 464u));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 5872));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 460u));
        // Turns the field at offset 464 into a flag. The comparison is unsigned and below 1 only
        // for zero, so 0 gives 1 and any other value, negative included, gives 0.
        ctx->SetU64(3, ctx->GetU64(3) < (ulong)1u ? 1u : 0u);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 24u, ctx->GetU32(4));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 428));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 12u, ctx->GetU32(3));
        // Block layout from the stack pointer: word 0 holds 5, word 4 the word at offset 8 of
        // object + 428, word 8 the first address, word 12 the flag, and word 24 the field at
        // offset 460.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 8u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4u, ctx->GetU32(2));
        // The call target is read from offset 12 of object + 428 and called with register 4
        // pointing at the block.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 12u));
        uint b = ctx->GetU32(3);
        ctx->SetU64(31, 0x176EB8ul);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        ctx->SetS32(4, 6553600);
        ctx->SetU64(31, 0x176EC4ul);
        // The argument to sub_002E90C0 is 6553600 (0x640000) OR-ed with 0xAC15, giving 0x64AC15.
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(4) | 0xAC15ul));
        sub_002E90C0(ctx, ram);
        // After both calls, word 8 of the block is replaced with the second address kept in
        // register 16, and then the frame is released.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8u, ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the structure at register 4. It zeroes offsets 8, 32, 36 and 40, stores
    /// registers 5 to 8 at offsets 16, 20, 24 and 28, a fixed bit pattern at offset 0 and 20 at
    /// offset 12. It then passes offsets 32 and 36 through sub_002800F0 and sub_00280180 and
    /// returns the structure pointer in register 2.
    /// </summary>
    public static void sub_00176ED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176ED8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        // The constant goes through register 1 into FPU register 0 and is stored from there, so
        // both registers still hold it after return.
        ctx->SetS32(1, 1137180672);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, 20);
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 24u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 28u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 16u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 20u, ctx->GetU32(6));
        ctx->SetU64(31, 0x176F20ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12u, ctx->GetU32(2));
        // Register 4 still holds the structure pointer. The result of sub_002800F0 becomes the
        // first argument of sub_00280180, with the just-zeroed words at offsets 32 and 36 as the
        // second and third.
        sub_002800F0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32u));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, 0x176F30ul);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 36u));
        sub_00280180(ctx, ram);
        // The structure pointer kept in register 16 becomes the result in register 2.
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 into offset 12 of the structure in register 4, the slot sub_00176ED8 sets
    /// to 20; it makes no calls, so it needs no frame.
    /// </summary>
    public static void sub_00176F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176F48u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 12u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores registers 5 and 6 at offsets 32 and 36 of the structure in register 4. It then hands
    /// the same two values, kept in registers 16 and 17 across sub_002800F0, to sub_00280180
    /// together with that call's result.
    /// </summary>
    public static void sub_00176F50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176F50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 32u, ctx->GetU32(16));
        ctx->SetU64(31, 0x176F74ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 36u, ctx->GetU32(17));
        // Register 4 is unchanged, so sub_002800F0 receives the structure pointer.
        sub_002800F0(ctx, ram);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, 0x176F84ul);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        sub_00280180(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears offset 8 of the structure in register 4 and sends the values already stored at
    /// offsets 32 and 36 through the same sub_002800F0 then sub_00280180 steps as sub_00176F50.
    /// </summary>
    public static void sub_00176F98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176F98u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x176FB0ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8u, ctx->GetU32(0));
        sub_002800F0(ctx, ram);
        // Offsets 36 and 32 are read through register 16, because register 4 is about to be
        // replaced with the sub_002800F0 result.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 36u));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, 0x176FC0ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32u));
        sub_00280180(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Subtracts register 5 from registers 6 and 7 and converts the differences to float in FPU
    /// registers 1 and 0. It loads a fixed bit pattern into FPU register 2, then continues into
    /// sub_00176FF8 with register 31 unchanged, so that routine's OnReturn goes back to this
    /// routine's caller.
    /// </summary>
    public static void sub_00176FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176FD0u, ctx, ram)) return;
        // With registers 5, 6 and 7 at 10, 30 and 20, FPU register 1 becomes 20.0 and FPU register
        // 0 becomes 10.0, so sub_00176FF8 divides 10 by 20 to get 0.5.
        ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
        ctx->SetS32(7, (int)(ctx->GetS32(7) - ctx->GetS32(5)));
        ctx->SetFpuBits(0, ctx->GetU32(7));
        ((Span<float>)ctx->F)[(int)0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(1, ctx->GetU32(6));
        ((Span<float>)ctx->F)[(int)1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
        sub_00176FF8(ctx, ram);
    }

    /// <summary>
    /// Divides FPU register 0 by FPU register 1 and clamps the quotient between 0.0 and the value
    /// in FPU register 2, returning it in FPU register 0. Each clamp stores both candidates in
    /// stack slots and picks which slot to load by pointing register 3 at one of them.
    /// </summary>
    public static void sub_00176FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x176FF8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
        // Register 3 starts out pointing at the quotient slot at offset 0, and register 2 points
        // at the bound slot at offset 4.
        ctx->SetS32(2, (int)(ctx->GetS32(29) + 4));
        ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        ((Span<float>)ctx->F)[(int)0] = Ps2Float.Div(((Span<float>)ctx->F)[(int)0], ((Span<float>)ctx->F)[(int)1]);
        ctx->Cop1Condition = Ps2Float.CompareLt(((Span<float>)ctx->F)[(int)2], ((Span<float>)ctx->F)[(int)0]);
        bool b = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
        // Register 3 moves to the bound slot only when the bound is less than the quotient. A
        // quotient of 3.0 with a bound of 2.0 loads 2.0, while 0.5 keeps 0.5.
        if (!b)
        {
            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(2, (int)(ctx->GetS32(29) + 8));
        // Register 0 gives all-zero bits, which are the float +0.0 stored at offset 8 as the lower
        // limit.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(((Span<float>)ctx->F)[(int)1], ((Span<float>)ctx->F)[(int)0]);
        bool c = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        // A value below 0.0 moves register 3 to offset 8, so a quotient of -1.5 comes out as 0.0.
        if (!c)
        {
            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        // The selected value becomes the result in FPU register 0, and then the 16-byte frame is
        // released.
        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(1));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
