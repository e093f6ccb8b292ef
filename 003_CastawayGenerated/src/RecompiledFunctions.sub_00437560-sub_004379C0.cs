/*
 * Routines that work on a CpuContext register file and a raw RAM block, touching memory only
 * through Ps2Memory, with register 29 as the stack pointer, register 31 as the return address and
 * registers 4 onward carrying arguments. Every method opens with RuntimeDispatcher.CheckEntry and,
 * unless that returns true, ends by handing register 31 to RuntimeDispatcher.OnReturn, so methods
 * that build a frame must restore their saved registers and register 29 before that call.
 * sub_00437560 compares the words at offsets 1544, 1548 and 1556 of one structure, and offset 1548
 * is also the cursor that sub_00437738 writes through and advances. sub_00437758 and sub_004377B8
 * treat -1 as an unset marker for fields 100 and 96 of an object reached through the structure's
 * first word. The long tail of entries has empty bodies, one of which returns zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a structure pointer in register 4 and a count in register 5, and calls sub_00429688
    /// then sub_00429450 on that structure only when the count does not fit. With words 1544=1000,
    /// 1548=1200 and 1556=400, a count of 100 gives a need of 300 against room 336, so neither
    /// helper runs; a count of 200 gives a need of 400, which exceeds 336, so both run.
    /// </summary>
    public static void sub_00437560(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method at once, skipping the body, the stack
        // restore and OnReturn; the same guard opens every method here.
        if (RuntimeDispatcher.CheckEntry(0x00437560u, ctx, ram)) return;
        // Reserves a 32-byte frame; the matching +32 before returning must stay in step with this
        // amount and with the save offsets below.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // The structure pointer is kept in register 16, saved just above, because register 4 is
        // reused for a loaded word two lines down and both helper calls need the pointer back in
        // register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1548)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1544)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1556)));
        // Need = word at 1548 minus word at 1544, plus the caller's count in register 5 on the
        // next line.
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
        // Room is the word at 1556 less a 64-byte margin.
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -64)));
        // Unsigned compare: register 3 becomes 1 when room is smaller than need and 0 otherwise,
        // and a 0 takes the short path that only restores register 16.
        ctx->SetU64(3, ((ctx->GetU64(3) < ctx->GetU64(2)) ? 1ul : 0ul));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        else
        {
            // Register 31 is loaded with the address just past each call so that the callee's
            // closing OnReturn receives a value matching this call site.
            ctx->SetU64(31, 0x0043759cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00429688(ctx, ram);
            ctx->SetU64(31, 0x004375a4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00429450(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds a 20-byte record at the base of a 256-byte frame, calls sub_004389B0 with a fixed
    /// constant and an output address, then calls sub_00429B98 with the caller's first and third
    /// arguments, the record and that same address. Registers 16 to 18 and 31 are saved and
    /// restored around both calls.
    /// </summary>
    public static void sub_004375B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004375B8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -256)));
        ctx->SetS32(3, 1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));
        // Register 7 points 4 bytes past the frame base, so stores through it at offsets 4, 8 and
        // 12 land at frame offsets 8, 12 and 16.
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(29) + 4)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));
        ctx->SetS32(2, unchecked((int)(1811939328)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));
        // The first argument moves to register 17 before register 4 is overwritten with the
        // constant for the first call, and the third argument likewise moves to register 18 before
        // register 6 is cleared.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetU64(31));
        ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 160)));
        // Resulting record at the frame base: word 0 = 1, word 4 = 80, word 8 = 1811939328, word
        // 12 = the caller's register 5, word 16 = 0.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(3));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)(80)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(3));
        ctx->SetS32(4, unchecked((int)(5832704)));
        // Register 5 is stored here before the zeroing below clears it; moving the zeroing earlier
        // would store 0 in word 12 instead.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 8), ctx->GetU32(5));
        ctx->SetU64(11, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 12), ctx->GetU32(0));
        // Two-step constant: 5832704 + 28296 = 5861000, passed in register 4 to sub_004389B0;
        // sub_00437758 forms the same value for its own call.
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 28296)));
        // Registers 5 through 10 are cleared as the remaining arguments, while register 11 carries
        // the frame address 160 bytes up.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00437624u);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004389B0(ctx, ram);
        // Second call arguments: register 4 = first argument, register 5 = third argument,
        // register 6 = the record at the frame base, register 7 = the same frame+160 address given
        // to the first call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00437638u);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00429B98(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 256)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards registers 4 onward unchanged to sub_0042A130 after filling a small outgoing stack
    /// area: word 0 of the new frame is 0, and word 8 is the word the caller left at its own stack
    /// top.
    /// </summary>
    public static void sub_00437710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437710u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
        // Offset 32 in the new 32-byte frame is the caller's stack pointer, so this reads the
        // caller's stack-top word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
        ctx->SetU64(31, 0x00437728u);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
        sub_0042A130(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends one word through the cursor at offset 1548 of the structure in register 4: the value
    /// in register 5 is ORed with 335544320, stored at the cursor, and the cursor is advanced by 4
    /// and written back, leaving the new cursor in register 2. For a cursor of 2000, the word goes
    /// to address 2000 and the field becomes 2004. It builds no frame.
    /// </summary>
    public static void sub_00437738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437738u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1548)));
        ctx->SetS32(3, unchecked((int)(335544320)));
        // The OR keeps every bit already set in register 5 and adds the constant's bits.
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(5));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 4)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1548), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Merges register 5 into the word at offset 100 of the object whose address is word 0 of the
    /// structure in register 4, calls sub_00438C38 with 5861000, then passes that call's register 2
    /// result as register 5 to sub_004377B8 on the same structure.
    /// </summary>
    public static void sub_00437758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437758u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 4 becomes the object pointer read from word 0, while the structure pointer
        // survives in register 16 for the final call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 100)));
        // A field of -1 counts as unset and is replaced outright by register 5, leaving register 2
        // at -1.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 100), ctx->GetU32(5));
        }
        else
        {
            // Otherwise the new value is the OR of the old and new values, written only when they
            // differ. For example, old 3 and new 4 writes 7, while old 5 and new 5 writes nothing.
            bool same = ctx->GetU64(3) == ctx->GetU64(5);
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(5));
            if (!same)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 100), ctx->GetU32(2));
            }
        }
        ctx->SetS32(4, unchecked((int)(5832704)));
        ctx->SetU64(31, 0x0043779cu);
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 28296)));
        sub_00438C38(ctx, ram);
        // Register 5 is taken from register 2 after sub_00438C38 returns, so it carries whatever
        // that call left there.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004377a8u);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_004377B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes register 5 to the word at offset 96 of the object addressed by word 0 of the
    /// structure in register 4, but only when register 5 is not -1 and the field still holds -1.
    /// Because a field that is already set is left alone, the first non -1 value wins. It has no
    /// frame, always sets register 3 to -1, and may overwrite registers 2 and 4.
    /// </summary>
    public static void sub_004377B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004377B8u, ctx, ram)) return;
        ctx->SetS32(3, -1);
        if (ctx->GetU64(5) != ctx->GetU64(3))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 96)));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 96), ctx->GetU32(5));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the value in register 6 into a 4-byte slot of the structure in register 4, picked by
    /// the index in register 5; when the slot already holds that value nothing else happens.
    /// Otherwise it calls sub_00429688, may raise the word at offset 68, writes the slot and sets
    /// the word at offset 52 to 1.
    /// </summary>
    public static void sub_004377E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004377E0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -64)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Slot address = base + index × 4 + 36; for example, index 2 reads base + 44.
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(18) << 2)));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(2))));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
        if (ctx->GetU64(3) == ctx->GetU64(16))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        else
        {
            ctx->SetU64(31, 0x0043781cu);
            // Registers 4, 5 and 6 still hold the caller's arguments here, because the slot lookup
            // used only registers 2 and 3.
            sub_00429688(ctx, ram);
            // The compare is unsigned, so only values 0 to 247 reach the offset 68 update; a value
            // whose 64-bit form has the high bit set counts as huge and skips it.
            ctx->SetU64(2, ((ctx->GetU64(16) < 0xf8ul) ? 1ul : 0ul));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(18) << 2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 68)));
                // Signed compare: offset 68 is raised to the new value only when it is lower,
                // keeping the largest value seen under 248. For example, with 50 stored, a value
                // of 100 writes 100, while a value of 30 leaves 50.
                ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(16)) ? 1ul : 0ul));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 68), ctx->GetU32(16));
                }
            }
            ctx->SetS32(3, unchecked((int)(1)));
            // The slot address is recomputed because register 2 was reused for the compares above.
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(18) << 2)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(2))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 36), ctx->GetU32(16));
            // Word 52 is set to 1 on the path that writes a slot, and the unchanged-slot path
            // leaves it alone.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 52), ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Empty body: after the entry check it returns straight to the address in register 31, leaving
    /// registers, memory and register 29 as they were. The following methods, at entries 8 bytes
    /// apart, do the same except sub_004378B0.
    /// </summary>
    public static void sub_00437868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437868u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437870u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437878u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437880u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437888u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437890u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437898u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378A0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378A8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Differs from its neighbours only by clearing register 2 before returning, so a caller
    /// reading register 2 gets 0.
    /// </summary>
    public static void sub_004378B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378B0u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378B8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378C0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378C8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378D0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378D8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378E0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378E8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378F0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004378F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004378F8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds no frame and makes no call, so register 31 reaches OnReturn exactly as the caller set
    /// it.
    /// </summary>
    public static void sub_00437900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437900u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437908u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437910u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437918u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437920u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437928u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437930(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437930u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437938u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437940u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437948u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437950u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437958u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437960u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437968u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437970u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437978u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437980u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437988u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437990u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00437998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00437998u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004379A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004379A0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004379A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004379A8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004379B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004379B0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004379B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004379B8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Last of the run of empty entries; as with the others, a true CheckEntry result skips even
    /// the OnReturn call.
    /// </summary>
    public static void sub_004379C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004379C0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
