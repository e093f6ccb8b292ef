/*
 * Implements a run of small routines that work on MIPS-style register state in CpuContext and on
 * memory in ram. Each one starts with a RuntimeDispatcher.CheckEntry gate keyed by its own entry
 * address and ends with OnReturn on register 31. Following the MIPS convention, arguments arrive
 * in registers 4 to 7, results leave in register 2, register 29 is the stack pointer, and register
 * 0 reads as zero, so adding it is a plain copy. Several routines share fields of the object
 * passed in register 4: sub_00143498 writes a mode word at offset 8 that sub_00143528 dispatches
 * on, and both sub_00143498 and sub_001433F8 run helpers over the fields at offsets 88, 92 and 96.
 * Routines that call others first save register 31 and any of registers 16 to 18 they use, then
 * restore them before returning, so values needed after a call are kept in those registers.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores a per-routine 32-bit constant into the word at offset 16 of the object in register 4,
    /// then calls sub_00148CF0 with that same object still in register 4. Here the constant is
    /// 4915200 - 17240 = 4897960. The five similar routines below differ only in the offset
    /// subtracted, each 288 lower than the one before.
    /// </summary>
    public static unsafe void sub_00143288(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is passed this routine's own entry address (1323656 is 0x143288); when it
        // returns true, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(1323656u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4915200);
        // Register 31 is saved here before the call overwrites it, and it is reloaded from this
        // slot afterwards so OnReturn goes back to this routine's caller.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -17240);
        (*ctx).SetU64(31, 1323684ul);
        // The store happens before the call, so the word at offset 16 already holds the new value
        // while sub_00148CF0 runs.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 16u, (*ctx).GetU32(2));
        sub_00148CF0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // Register 2 is not set after the call, so whatever sub_00148CF0 leaves there is this
        // routine's result.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Leaf routine that only returns 35 in register 2, with no stack frame and no memory access;
    /// the other constant-returning routines below have the same shape.
    /// </summary>
    public static unsafe void sub_001432B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323696u, ctx, ram)) return;
        (*ctx).SetS32(2, 35);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same as sub_00143288, except that the word stored at offset 16 is 4915200 - 17528 = 4897672.
    /// </summary>
    public static unsafe void sub_001432B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323704u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -17528);
        (*ctx).SetU64(31, 1323732ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 16u, (*ctx).GetU32(2));
        sub_00148CF0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_001432E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323744u, ctx, ram)) return;
        (*ctx).SetS32(2, 36);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same pattern; the stored word is 4915200 - 17816 = 4897384.
    /// </summary>
    public static unsafe void sub_001432E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323752u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -17816);
        (*ctx).SetU64(31, 1323780ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 16u, (*ctx).GetU32(2));
        sub_00148CF0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_00143310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323792u, ctx, ram)) return;
        (*ctx).SetS32(2, 37);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same pattern; the stored word is 4915200 - 18104 = 4897096.
    /// </summary>
    public static unsafe void sub_00143318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323800u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -18104);
        (*ctx).SetU64(31, 1323828ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 16u, (*ctx).GetU32(2));
        sub_00148CF0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_00143340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323840u, ctx, ram)) return;
        (*ctx).SetS32(2, 38);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same pattern; the stored word is 4915200 - 18392 = 4896808.
    /// </summary>
    public static unsafe void sub_00143348(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323848u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -18392);
        (*ctx).SetU64(31, 1323876ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 16u, (*ctx).GetU32(2));
        sub_00148CF0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_00143370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323888u, ctx, ram)) return;
        (*ctx).SetS32(2, 39);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same pattern; the stored word is 4915200 - 18680 = 4896520.
    /// </summary>
    public static unsafe void sub_00143378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323896u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -18680);
        (*ctx).SetU64(31, 1323924ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 16u, (*ctx).GetU32(2));
        sub_00148CF0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_001433A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323936u, ctx, ram)) return;
        (*ctx).SetS32(2, 40);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns, in register 2, the 32-bit word at offset 504 of the object in register 4; no frame
    /// is needed because nothing is called.
    /// </summary>
    public static unsafe void sub_001433A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323944u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 504u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reads a 32-bit entry from a word table based at 4915200 - 23400 = 4891800, using register 5
    /// as the index. The index is shifted left by 2 (scaled by 4) and added to the base, so index 3
    /// reads address 4891800 + 12 = 4891812. Register 4 is not used.
    /// </summary>
    public static unsafe void sub_001433B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323952u, ctx, ram)) return;
        (*ctx).SetS32(2, 4915200);
        (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 2);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -23400);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(2));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_001433C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323976u, ctx, ram)) return;
        (*ctx).SetS32(2, 31);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_001433D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323984u, ctx, ram)) return;
        (*ctx).SetS32(2, 26);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 40, the same value that sub_001433A0 returns.
    /// </summary>
    public static unsafe void sub_001433D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1323992u, ctx, ram)) return;
        (*ctx).SetS32(2, 40);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_001433E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324000u, ctx, ram)) return;
        (*ctx).SetS32(2, 15);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_001433E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324008u, ctx, ram)) return;
        (*ctx).SetS32(2, 14);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Works on the object in register 4, with bit 0 of register 5 as a flag. First it writes
    /// 4915200 - 14048 = 4901152 to offset 4. If the pointer at offset 672 is non-zero, it makes an
    /// indirect call on that pointer, then zeroes the field. Next it runs sub_003DE4A8 on the
    /// fields at offsets 96, 92 and 88, writes 4915200 - 3272 = 4911928 to offset 4, and calls
    /// sub_003C0480 on the object only when the flag bit is set.
    /// </summary>
    public static unsafe void sub_001433F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324024u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 4915200);
        // Registers 16 and 17 are callee-saved, so their old values are spilled to the 48-byte
        // frame before they are reused to hold the object and the flag across the calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -14048);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 672u));
        // A zero pointer at offset 672 skips the indirect call, but the field is still zeroed
        // afterwards.
        bool v0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!v0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 32u));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            // The callee is found through the record whose address is the word at offset 32 of the
            // pointed-to object. That record's word at offset 12 is the target, and its signed
            // halfword at offset 8 is added to the pointer to form register 4; register 5 is
            // passed as 3.
            uint target = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 1324092ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 96);
        (*ctx).SetU64(31, 1324108ul);
        // The field is cleared only after the indirect call, and on both paths, so offset 672 is
        // zero whenever the routine returns.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 672u, (*ctx).GetU32(0));
        // Each sub_003DE4A8 call gets a field's address in register 4 and that field's current
        // value in register 5.
        sub_003DE4A8(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 92u));
        (*ctx).SetU64(31, 1324120ul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 92);
        sub_003DE4A8(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88u));
        (*ctx).SetU64(31, 1324132ul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 88);
        sub_003DE4A8(ctx, ram);
        (*ctx).SetS32(2, 4915200);
        (*ctx).SetU64(3, (*ctx).GetU64(17) & 1ul);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -3272);
        // Only bit 0 of the original register 5, kept in register 17 across the calls, is tested.
        // For example, 3 or 1 lead to the sub_003C0480 call, while 2 or 0 skip it.
        bool v1 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // This second write to offset 4 replaces 4901152 with 4911928 before the optional call, so
        // sub_003C0480 runs after the later value is in place.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
        if (!v1)
        {
            (*ctx).SetU64(31, 1324160ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Register 4 is reset to the object, because the last helper call was given the object
            // address plus 88 there.
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Sets the mode word at offset 8 of the object in register 4 from register 5. Values below 3
    /// are stored; the test is a signed 64-bit compare, so negative values count too. After
    /// storing, sub_003DE5E0 runs on the fields at offsets 88, 92 and 96 with 4915200 - 28976 =
    /// 4886224 as its second argument, and mode 2 also calls sub_00127C08 on the object. Values of
    /// 3 or more store 0 and call nothing. For example, 2 stores 2 and makes four calls, -1 stores
    /// the low 32 bits of -1 and makes three calls, and 5 stores 0.
    /// </summary>
    public static unsafe void sub_00143498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324184u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // Registers 16 to 18 are spilled to the 64-byte frame because they carry the constant, the
        // object and the mode across the helper calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(2, ((*ctx).GetS64(18) < 3L) ? 1UL : 0UL);
        bool v0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!v0)
        {
            (*ctx).SetS32(16, 4915200);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(18));
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -28976);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 88);
            (*ctx).SetU64(31, 1324244ul);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Register 5 is refilled from register 16 before each call, because argument registers
            // are not preserved across calls while register 16 is.
            sub_003DE5E0(ctx, ram);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 92);
            (*ctx).SetU64(31, 1324256ul);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003DE5E0(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1324268ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 96);
            sub_003DE5E0(ctx, ram);
            (*ctx).SetS32(3, 2);
            // Mode 2 is the only value that reaches sub_00127C08; modes 0, 1 and negative values
            // stop after the three helper calls.
            bool v1 = (*ctx).GetU64(18) != (*ctx).GetU64(3);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            if (!v1)
            {
                (*ctx).SetU64(31, 1324288ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00127C08(ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            }
        }
        else
        {
            // For modes of 3 or more, only a 0 is written to offset 8, and no helper is called.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Dispatches on the mode word at offset 8 of the object in register 4, which is the field
    /// sub_00143498 writes. Mode 1 calls sub_001263C8 and mode 2 calls sub_001275F8, both with the
    /// object still in register 4. Any other value returns 0 in register 2 without making a call.
    /// On the two call paths, the result is whatever the callee leaves in register 2.
    /// </summary>
    public static unsafe void sub_00143528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324328u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
        // Register 2 is loaded with 1 for this comparison, then reloaded with 2 for the next one.
        bool v0 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetS32(2, 2);
        if (!v0)
        {
            // The zero result is written before this test and is kept only when no call follows.
            bool v1 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (v1)
            {
                (*ctx).SetU64(31, 1324392ul);
                sub_001275F8(ctx, ram);
                (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            }
            else
            {
                (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            }
        }
        else
        {
            (*ctx).SetU64(31, 1324376ul);
            sub_001263C8(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Has nothing beyond the entry gate and returns straight to the address in register 31.
    /// </summary>
    public static unsafe void sub_00143578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324408u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Makes up to three indirect calls and one direct call, starting from the object whose pointer
    /// is stored at 4784128 + 9400 = 4793528. The first call, through offset 124 of that object's
    /// record, returns a value that is compared unsigned with register 5; if the value is below it,
    /// the routine returns 0. Otherwise a second call, through offset 148, gets the low 16 bits of
    /// register 5 and must return non-zero. After that, sub_0014A080 runs on the register-6 object,
    /// a final call goes through the object at offset 4 of it, and the routine returns 1.
    /// </summary>
    public static unsafe void sub_00143580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324416u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // Registers 16 to 18 keep the register-5 argument, the base 4784128 and the register-6
        // object across the calls, because registers 2 to 8 are not preserved by callees; this is
        // also why the pointer at offset 9400 is read again later.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetS32(17, 4784128);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // After register 31 is saved, register 5 is built from the upper half 1433600000 OR-ed
        // with the lower half 25970. This same constant is passed in register 5 to both indirect
        // calls on that object and in register 6 to sub_0014A080.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(5, 1433600000);
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 9400u));
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 25970ul);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 12u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 120u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 124u));
        // The record is found through the word at offset 12 of the object: its halfword at 120 is
        // added to the object pointer to form register 4, and its word at 124 is the call target.
        uint target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 1324480ul);
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(16)) ? 1UL : 0UL);
        // The unsigned test uses the full 64-bit registers. For example, a result of 10 against a
        // register-5 value of 40 returns 0, while 100 against 40 continues.
        bool v0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Register 2 is already 0 at this point, and that is the early-exit result.
        if (!v0)
        {
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 9400u));
            (*ctx).SetS32(6, (int)(*ctx).GetU32(16) << 16);
            (*ctx).SetS32(5, 1433600000);
            (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 12u));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 25970ul);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 144u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 148u));
            // Register 6 carries only the low 16 bits of register 16, sign-extended by the shift
            // pair, so 70000 (0x11170) becomes 4464 and 0x18000 becomes -32768; register 7 is 0.
            uint target2 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1324536ul);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            // A zero result from the second call ends the routine with 0; a non-zero result is
            // passed as register 5 to sub_0014A080.
            bool v1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(6, 1433600000);
            if (!v1)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(6) | 25970ul);
                (*ctx).SetU64(31, 1324564ul);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // sub_0014A080 receives the register-6 object, the second call's result, the
                // shared constant and 0 in registers 4 to 7.
                sub_0014A080(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 816u));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
                // The final call goes through the object pointed to by offset 4 of the register-6
                // object. That object's word at 816 points to a record whose halfword at 48
                // adjusts the pointer and whose word at 52 is the target; register 5 still holds
                // the unadjusted pointer.
                uint target3 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 1324588ul);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                // After this call returns, register 2 is overwritten with 1, whatever the call
                // left there.
                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                (*ctx).SetS32(2, 1);
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when Ps2Float.CompareLt sets the condition for zero against the
    /// single-precision value at offset 20 of the object in register 4, and 0 otherwise; no stack
    /// frame is used.
    /// </summary>
    public static unsafe void sub_00143650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1324624u, ctx, ram)) return;
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20u));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = Ps2Float.CompareLt(ref (*ctx).F[0], ref (*ctx).F[1]);
        // F0 gets the raw bits of register 0, which are all zero and so read as +0.0 in IEEE
        // single precision, and F1 gets the field's raw bits; Cop1Condition holds the comparison
        // result for the branch.
        bool c1 = (*ctx).Cop1Condition;
        (*ctx).SetS32(2, 1);
        // Register 2 is set to 1 first and cleared only when the condition is false.
        if (!c1)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
