/*
 * Runs a group of PS2 routines on a CpuContext register file and the ram byte array. Registers 4
 * to 7 carry arguments, register 2 the result, register 29 the stack pointer and register 31 the
 * return address handed to RuntimeDispatcher.OnReturn. Every routine first calls
 * RuntimeDispatcher.CheckEntry and returns at once if it says true. Two routines process an object
 * in stages: they rewrite its first word before each stage, pass linked fields to other routines,
 * and act on bit 0 of a flag argument last. The rest are forwarders, a guarded table call,
 * fixed-address getters and a nested walk over a table of lists.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and a flag word in register 5, and keeps them in
    /// registers 16 and 17 so they survive the calls below.
    /// </summary>
    public static unsafe void sub_00455A70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455A70u, ctx, ram)) return;
        // A 48-byte frame holds the caller's full 128-bit registers 16 and 17 and register 31,
        // which are all restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 20320);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        // The object's first word is set to 5242880 + 20320 = 5263200.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 3 gets the word at obj+20 and register 5 the word 4 bytes past that field,
        // compared unsigned.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        }
        else
        {
            // Otherwise register 3 is stepped in 8-byte units until it is no longer below register
            // 5; for example, 100 and 120 step through 108, 116 and 124 and stop at 124. Both
            // branches then load the same word at obj+20 into register 4.
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        }
        // A nonzero word at obj+20 goes to sub_003C0540. Register 2 is reloaded afterwards because
        // the callee may change it.
        bool bne_next = (ctx->GetU64(4) != ctx->GetU64(0));
        ctx->SetS32(2, 5242880);
        if (bne_next)
        {
            ctx->SetU64(31, 0x00455ADCu);
            RecompiledFunctions.sub_003C0540(ctx, ram);
            ctx->SetS32(2, 5242880);
        }
        // The field at obj+4 is read and the first word is set to 5242880 + 23560 = 5266440. A
        // nonzero field goes to sub_00412B00 with the object as the second argument.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetS32(2, ctx->GetS32(2) + 23560);
        bool bne_next_2 = (ctx->GetU64(4) != ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (bne_next_2)
        {
            ctx->SetU64(31, 0x00455AF8u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RecompiledFunctions.sub_00412B00(ctx, ram);
        }
        // The first word is then set to 4915200 + 14048 = 4929248. Bit 0 of the saved flag decides
        // whether the final step runs: a flag of 3 runs it and a flag of 2 skips it.
        ctx->SetS32(2, 4915200);
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        bool bne_next_3 = (ctx->GetU64(3) != ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (bne_next_3)
        {
            ctx->SetU64(31, 0x00455B14u);
            // sub_003BD250 gets register 4 as the earlier steps left it. Its register 2 result
            // becomes the first argument to sub_003BFF60, with the object as the second.
            RecompiledFunctions.sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00455B20u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RecompiledFunctions.sub_003BFF60(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Chains three calls, each taking the previous register 2 result as its register 4.
    /// sub_003BFB58 also gets 36 and 0 as its second and third arguments. The register 2 left by
    /// sub_00455EF8 is the result.
    /// </summary>
    public static unsafe void sub_00455B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455B38u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 is set to the address after that call so the callee's
        // OnReturn receives it. Only the entry value saved on the stack is restored at the end.
        ctx->SetU64(31, 0x00455B48u);
        RecompiledFunctions.sub_003BD250(ctx, ram);
        ctx->SetS32(5, 36);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00455B58u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x00455B60u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_00455EF8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards every incoming argument register unchanged to sub_00455EF8, saving and restoring
    /// only register 31.
    /// </summary>
    public static unsafe void sub_00455B70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455B70u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00455B80u);
        RecompiledFunctions.sub_00455EF8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00455F60 with register 5 replaced by 2 and the other arguments untouched.
    /// </summary>
    public static unsafe void sub_00455B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455B90u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00455BA0u);
        ctx->SetS32(5, 2);
        RecompiledFunctions.sub_00455F60(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns without doing anything when the object pointer in register 4 is zero. Otherwise it
    /// reads a table pointer from the object's first word, adds the signed halfword at table+48 to
    /// the object pointer, and calls the word at table+52 through CallIndirect with 3 in register
    /// 5.
    /// </summary>
    public static unsafe void sub_00455BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455BB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool bne_next = (ctx->GetU64(6) != ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (bne_next)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(5, 3);
            // The halfword is sign-extended, so 0xFFF8 moves the pointer back by 8 and 0x0010
            // moves it forward by 16.
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u)));
            // The target is captured before register 4 is rewritten.
            uint jr_target = ctx->GetU32(3);
            ctx->SetU64(31, 0x00455BD8u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf with no frame: it returns 6029312 - 27160 = 6002152 in register 2 and leaves register
    /// 31 alone.
    /// </summary>
    public static unsafe void sub_00455BE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455BE8u, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -27160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00455BF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455BF8u, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // The uint addition wraps because 4294940148 is 2^32 - 27148. The load therefore comes
        // from 6002164, 12 bytes past the address sub_00455BE8 returns.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940148u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00455C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455C08u, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // 4294940152 likewise wraps to 6002168, 16 bytes past that address.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940152u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00455C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455C18u, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // 4294940156 wraps to 6002172, at offset 20. The halfword there is zero-extended, so
        // 0xFFFF comes back as 65535, not -1.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294940156u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same staged layout as sub_00455A70: the object in register 16, the flag in register
    /// 17 and a 48-byte frame. The first word is set to 5242880 + 22416 = 5265296 before the
    /// pointer held at obj+44 is dealt with.
    /// </summary>
    public static unsafe void sub_00455C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455C58u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
        // Every path through this block leaves obj+44 zero, and the block is skipped when the
        // field is already zero.
        bool bne_next = (ctx->GetU64(6) != ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (bne_next)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
            // If the record has a nonzero word at +4, that word, the record and 1 go to
            // sub_0040DFA0, and the counter at +12 is not touched.
            bool bne_next_2 = (ctx->GetU64(4) != ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            if (bne_next_2)
            {
                ctx->SetU64(31, 0x00455C98u);
                ctx->SetS32(6, 1);
                RecompiledFunctions.sub_0040DFA0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
            }
            else
            {
                // Otherwise the 16-bit counter at record+12 is decremented and reread
                // sign-extended. A count of 3 becomes 2 and only the field is cleared. A count of
                // 1 becomes 0 and the record's table call runs. A count of 0 wraps to 0xFFFF,
                // reads back as -1 and counts as nonzero.
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 12u)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 12u, (ushort)ctx->GetU32(2));
                ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 12u))));
                bool beq_next = (ctx->GetU64(3) == ctx->GetU64(0));
                if (!beq_next)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    // The call uses the signed halfword at table+8 as the pointer adjustment and
                    // the word at table+12 as the target. Register 5 still holds the record.
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                    uint jr_target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00455CCCu);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
                }
            }
        }
        // sub_00458170 then gets obj+32 and 2.
        ctx->SetS32(4, ctx->GetS32(16) + 32);
        ctx->SetU64(31, 0x00455CDCu);
        ctx->SetS32(5, 2);
        RecompiledFunctions.sub_00458170(ctx, ram);
        // The remaining steps match the tail of sub_00455A70, except that the bit-0 step calls
        // sub_00412CE0.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetS32(2, ctx->GetS32(2) + 23560);
        bool bne_next_3 = (ctx->GetU64(4) != ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (bne_next_3)
        {
            ctx->SetU64(31, 0x00455CF8u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RecompiledFunctions.sub_00412B00(ctx, ram);
        }
        ctx->SetS32(2, 4915200);
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        bool bne_next_4 = (ctx->GetU64(3) != ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (bne_next_4)
        {
            // The first argument is the fixed address 5832704 + 384 = 5833088, and the object is
            // the second.
            ctx->SetS32(4, 5832704);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00455D1Cu);
            ctx->SetS32(4, ctx->GetS32(4) + 384);
            RecompiledFunctions.sub_00412CE0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_004495B0 with the incoming arguments only when register 5 is nonzero. Otherwise
    /// register 2 is left as it was on entry.
    /// </summary>
    public static unsafe void sub_00455D30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455D30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        bool bne_next = (ctx->GetU64(5) != ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (bne_next)
        {
            ctx->SetU64(31, 0x00455D44u);
            RecompiledFunctions.sub_004495B0(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the structure at register 4, which is kept in register 22. It holds a count at +36
    /// and, at +32, an array of 12-byte entries; each entry has a pointer at +0 to 8-byte elements
    /// and an element count at +4. Each element whose word at +4 is nonzero is passed as the second
    /// argument to sub_004127D8, with the word at 5832704 + 28656 = 5861360 first and zeros third
    /// and fourth.
    /// </summary>
    public static unsafe void sub_00455D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00455D50u, ctx, ram)) return;
        // Registers 16 to 23 hold the loop state across calls. Their full 128-bit contents are
        // saved with register 31 in the 144-byte frame and restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36u)));
        // The counts are compared as signed values, so a zero or negative outer count skips
        // everything.
        bool blez_next = (ctx->GetS64(21) <= 0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!blez_next)
        {
            ctx->SetS32(23, 12);
            // The index times 12 is computed with the 32-bit multiply, which also sets LO and HI.
            // Only the low word becomes the offset in register 3.
            long multResult = (long)ctx->GetS32(4) * (long)ctx->GetS32(23);
            ctx->LO = (ulong)(int)multResult;
            ctx->HI = (ulong)(int)(multResult >> 32);
            ctx->SetS32(3, (int)(multResult));
            bool bne_loop;
            do
            {
                // The array base is reread on every outer pass. Register 19 keeps the next index
                // through the calls. For example, index 2 with a base of 4000 selects the entry at
                // 4024.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 32u)));
                ctx->SetS32(19, ctx->GetS32(4) + 1);
                ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
                // Each entry's element count is read once into register 17, and a zero or negative
                // count skips the entry.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
                bool blez_next_2 = (ctx->GetS64(17) <= 0);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!blez_next_2)
                {
                    ctx->SetS32(20, 5832704);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                    while (true)
                    {
                        // Element j lies at the array pointer plus j*8. The pointer is reread from
                        // the entry on every pass after the first, so j = 3 with a pointer of 8000
                        // reads the word at 8028.
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(16) << 3));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                        bool bne_next_3 = (ctx->GetU64(5) != ctx->GetU64(0));
                        // The first argument is reloaded from 5861360 on every pass, so a value
                        // changed by an earlier call is seen.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28656u)));
                        if (bne_next_3)
                        {
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00455DD0u);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            RecompiledFunctions.sub_004127D8(ctx, ram);
                        }
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1ul : 0ul);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                    }
                }
                // The outer index advances and the offset is recomputed after each inner loop,
                // including the last pass.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(21) ? 1ul : 0ul);
                bne_loop = (ctx->GetU64(2) != ctx->GetU64(0));
                multResult = (long)ctx->GetS32(4) * (long)ctx->GetS32(23);
                ctx->LO = (ulong)(int)multResult;
                ctx->HI = (ulong)(int)(multResult >> 32);
                ctx->SetS32(3, (int)(multResult));
            } while (bne_loop);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
