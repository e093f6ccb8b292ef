/*
 * Recompiled guest routines that work on the guest register file held in CpuContext and on guest
 * memory reached through Ps2Memory. Registers follow the MIPS convention visible here: 4 and 5
 * carry arguments, 2 carries the result, 29 is the stack pointer, 31 is the return address and 0
 * reads as zero. Each method first asks RuntimeDispatcher.CheckEntry whether to run its body, and
 * ends by passing register 31 to OnReturn. Routines that make calls save the registers 16–19 they
 * use and ra in a stack frame, set ra to the guest address after the call's delay slot, and
 * restore everything before returning. Delay-slot instructions are emitted before the call, or
 * after the branch condition has been captured, so line order matches the guest's execution order.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00411190 with a0 set to the word at 0x004A0680 and a1 set to the word at *a0. If
    /// that gives nonzero, it indexes a table of 32-byte entries by the word at *a0, reaching the
    /// table through the pointer at 0x00491FE0. For an existing entry it calls sub_004631D0 twice
    /// and then sub_00462BB8, whose v0 is returned. A zero result, null pointer, null table or null
    /// entry returns 0.
    /// </summary>
    public static unsafe void sub_0017BDA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including frame setup.
        if (RuntimeDispatcher.CheckEntry(0x17bda8u, ctx, ram)) return;
        // Allocates an 80-byte frame: ra at +0, s3 at +16, s2 at +32, s1 at +48, s0 at +64, each
        // register saved as a full 128-bit quad.
        ctx->SetS32(29, ctx->GetS32(29) + (int)(-80)); // ADDIU
        ctx->SetS32(2, unchecked((int)0x004a0000)); // LUI
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(16)); // SQ
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(18)); // SQ
        // s0 keeps the incoming a0 across the calls, and s3 does the same for a1 a few lines
        // below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // ADDU
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(19)); // SQ
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(17)); // SQ
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // ADDU
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31)); // SD (ra)
        // 0x004A0000 + 1664 = 0x004A0680; the word there becomes the first argument.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 1664u))); // LW
        // Return address 0x17BDD8 is the instruction after the delay slot; the delay-slot load of
        // a1 (the word at *a0) is emitted before the call so it runs first, as on the guest.
        ctx->SetU64(31, 1555928ul); // JAL 0x00411190
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)))); // LW
        sub_00411190(ctx, ram); // JAL target
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // ADDU
        // The zero test on s2 is captured first because the delay-slot ADDU that follows clears
        // v0, which is then the return value on the zero path.
        bool resultIsZero = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // ADDU
        if (!resultIsZero)
        {
            // 0x00490000 + 8160 = 0x00491FE0 holds a pointer; if it is zero the result is 0.
            ctx->SetS32(2, unchecked((int)0x00490000)); // LUI
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 8160u))); // LW
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // ADDU
            }
            else
            {
                // v1 takes the first word of the pointed-to block as the table base, and v0 is
                // reloaded with the word at *s0 to use as the index.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)))); // LW
                bool hasTable = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)))); // LW
                if (hasTable)
                {
                    // Shifting the index left by 5 means 32-byte entries: index 3 gives base + 96.
                    // A null table base yields 0 instead.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 5)); // SLL
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // ADDU
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // ADDU
                }
                bool entryIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                // a0 = s2 is the branch delay slot, so it runs whether or not the entry is zero;
                // it only matters on the call path.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // ADDU
                if (!entryIsZero)
                {
                    // s0 is reused to hold the word at entry+20; its original value was saved in
                    // the frame.
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20u))); // LW
                    ctx->SetU64(31, 1556004ul); // JAL 0x004631D0
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // ADDU
                    // Both calls get a0 = s2 and a1 = the entry+20 word; a0 and a1 are reloaded
                    // before the second call because the first may overwrite them. The first
                    // result goes to s1, the second stays in v0.
                    sub_004631D0(ctx, ram); // JAL target
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // ADDU
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // ADDU
                    ctx->SetU64(31, 1556020ul); // JAL 0x004631D0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // ADDU
                    sub_004631D0(ctx, ram); // JAL target
                    // Final call arguments: a0 = s2, a1 = the original second argument from s3, a2
                    // = first sub_004631D0 result, a3 = second result, register 8 = 0; its v0 is
                    // left as this routine's result.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // ADDU
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // ADDU
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // ADDU
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0)); // ADDU
                    ctx->SetU64(31, 1556044ul); // JAL 0x00462BB8
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // ADDU
                    sub_00462BB8(ctx, ram); // JAL target
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // ADDU
                }
            }
        }
        // Restores every saved register and ra from the frame before releasing it; v0 is not
        // touched, so the result chosen above survives.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u)); // LQ
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u)); // LQ
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u)); // LQ
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u)); // LQ
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))); // LD (ra)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(80)); // ADDIU
        // OnReturn gets the ra reloaded from the frame, not the one set for the last call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf getter: returns in v0 the word at 0x00490000 + 8332 = 0x0049208C, using v1 as scratch.
    /// </summary>
    public static unsafe void sub_0017BE78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17be78u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)0x00490000)); // LUI
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8332u))); // LW
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies fields from the block at a0 into the block at a1: a0+8 to a1+0, a0+12 to a1+4, the
    /// doubleword at a0+80..87 to a1+8..15, then a0+16 to a1+12.
    /// </summary>
    public static unsafe void sub_0017BE88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17be88u, ctx, ram)) return;
        // The FPU registers only carry raw bits here; no float conversion happens.
        ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 8u))); // LWC1
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), ctx->GetFpuBits(0)); // SWC1
        ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 12u))); // LWC1
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 4u, ctx->GetFpuBits(1)); // SWC1
        // LDL at +87 together with LDR at +80 loads the possibly unaligned doubleword at a0+80
        // into register 2; SDL/SDR store it the same way at a1+8. Register 2 still holds that
        // value on return.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(4) + 87u); // LDL
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(4) + 80u); // LDR
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(5) + 15u); // SDL
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(5) + 8u); // SDR
        // This word lands on a1+12..15, overwriting the upper half of the little-endian doubleword
        // just stored. The net result is a1+8..11 from a0+80 and a1+12..15 from a0+16; moving this
        // store before SDL/SDR would change which source wins.
        ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 16u))); // LWC1
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 12u, ctx->GetFpuBits(0)); // SWC1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at *a0 plus 16; for example 0x1000 gives 0x1010.
    /// </summary>
    public static unsafe void sub_0017BEC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bec0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        ctx->SetS32(2, ctx->GetS32(2) + (int)(16)); // ADDIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in v0 when the words at a0 and a0+4 are equal, else 0: XOR is zero only for equal
    /// values, and SLTIU 1 turns zero into 1. With 5 and 5 the result is 1; with 5 and 7 the XOR is
    /// 2 and the result is 0.
    /// </summary>
    public static unsafe void sub_0017BED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bed0u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u))); // LW
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        // LW sign-extends both words the same way, so comparing the full 64 bits matches comparing
        // the 32-bit words.
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // XOR
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul); // SLTIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same equality test on the words at a0 and a0+4, returning 1 or 0 and leaving v1 clobbered.
    /// </summary>
    public static unsafe void sub_0017BEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bee8u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u))); // LW
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // XOR
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul); // SLTIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 only if the word at a0 equals the word at a0+4, otherwise 0.
    /// </summary>
    public static unsafe void sub_0017BF00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bf00u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u))); // LW
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // XOR
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul); // SLTIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Equality test of the two adjacent words at a0, result 1 or 0 in v0.
    /// </summary>
    public static unsafe void sub_0017BF18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bf18u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u))); // LW
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // XOR
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul); // SLTIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 when the words at a0 and a0+4 match, 0 when they differ.
    /// </summary>
    public static unsafe void sub_0017BF38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bf38u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u))); // LW
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // XOR
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul); // SLTIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares the word at a0 with the word at a0+4, giving 1 on equality and 0 otherwise.
    /// </summary>
    public static unsafe void sub_0017BF50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bf50u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u))); // LW
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // XOR
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul); // SLTIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a1 as a word at address a0 and returns a0 in v0.
    /// </summary>
    public static unsafe void sub_0017BF68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bf68u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // ADDU
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(5)); // SW
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces the word at *a0 with sub_0046BDF8(old word) and returns the old word. s0 holds the
    /// pointer and s1 the old value across the call, so both are saved in the 48-byte frame (s0 at
    /// +32, s1 at +16, ra at +0).
    /// </summary>
    public static unsafe void sub_0017BF78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bf78u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)(-48)); // ADDIU
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(16)); // SQ
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31)); // SD (ra)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // ADDU
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(17)); // SQ
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)))); // LW
        // Return address 0x17BF98; the move of the old word into a0 is the delay slot, emitted
        // before the call.
        ctx->SetU64(31, 1556376ul); // JAL 0x0046BDF8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // ADDU
        sub_0046BDF8(ctx, ram); // JAL target
        // The store goes through s0 because a0 may not survive the call; v0 is then replaced by
        // the old value.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2)); // SW
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // ADDU
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u)); // LQ
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u)); // LQ
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))); // LD (ra)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(48)); // ADDIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 if the words at a0 and a0+4 are equal, else 0.
    /// </summary>
    public static unsafe void sub_0017BFB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bfb8u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u))); // LW
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)))); // LW
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3)); // XOR
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul); // SLTIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 0x004B0000 + 5848 = 0x004B16D8 to a0+16, then calls sub_003C0480 only when bit 0 of
    /// a1 is set (a1 = 3 calls it, a1 = 2 does not), with a0 unchanged.
    /// </summary>
    public static unsafe void sub_0017BFD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17bfd0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)(-16)); // ADDIU
        ctx->SetS32(2, unchecked((int)0x004b0000)); // LUI
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31)); // SD (ra)
        ctx->SetS32(2, ctx->GetS32(2) + (int)(5848)); // ADDIU
        // Masking leaves a1 at 0 or 1, and that is the value sub_003C0480 receives.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul); // ANDI
        bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        // This store sits in the branch delay slot, so it happens whether or not the call is made.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 16u, ctx->GetU32(2)); // SW
        if (!flagClear)
        {
            // Return address 0x17BFF4, the instruction after the call's delay slot.
            ctx->SetU64(31, 1556468ul); // JAL 0x003C0480
            sub_003C0480(ctx, ram); // JAL target
        }
        // Only ra needed saving in this 16-byte frame; when the call is skipped, v0 still holds
        // 0x004B16D8 on return.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))); // LD (ra)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(16)); // ADDIU
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
