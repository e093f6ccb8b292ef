/*
 * Checks two objects passed in registers 4 and 5 and, if both pass, copies data from the first
 * object to the second, leaving 1 in register 2; any failed check leaves 0. An object passes when
 * its pointer is non-zero, its byte at offset 24 is not 143 and its byte at offset 26 is 8. On
 * success it calls sub_004642F8 on each object and keeps both results. It then gets addresses by
 * calling entries from a table whose pointer sits at offset 36 of each object, copies a block of
 * rows followed by one flat block, and finishes with another table entry and sub_00464350 on each
 * object, second object first. Register 29 serves as the stack pointer for a 176-byte frame that
 * holds the saved 128-bit registers and the return address, and these are restored before
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5, and the 0 or 1 result is left in register 2.
    /// </summary>
    public static unsafe void sub_0045F040(CpuContext* ctx, byte* ram)
    {
        // When this check is true the method returns at once, before any frame is opened or any
        // register is saved.
        if (RuntimeDispatcher.CheckEntry(0x45F040u, ctx, ram))
            return;
        // Opens the frame. Offsets 16 to 175 take the saved registers, and the words at offsets 0
        // and 4 are later passed as pointer arguments to two table calls.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // Register 0 reads as zero, so adding it is a plain copy. The first argument is held in
        // register 17 across the calls below, and the second goes to register 18 the same way.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        bool b0 = ctx->GetU64(17) == ctx->GetU64(0);
        // The return address has to be saved here because every call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        bool proceed = false;
        if (!b0)
        {
            bool b1 = ctx->GetU64(18) == ctx->GetU64(0);
            // 143 is the value that byte 24 of each object must not hold.
            ctx->SetS32(3, 143);
            if (!b1)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 24u) & 0xFFu);
                bool bSrc = ctx->GetU64(2) == ctx->GetU64(3);
                // Setting register 2 to 0 before the branch means each early rejection already
                // carries the failure result.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bSrc)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 24u) & 0xFFu);
                    bool b2 = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(2, 8);
                    if (!b2)
                    {
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 26u) & 0xFFu);
                        // b3 is true when the first object's byte 26 is not 8, and that skips the
                        // second object's test.
                        bool b3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!b3)
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 26u) & 0xFFu);
                            // Register 3 holds 8 at this point, so proceed is true only when both
                            // objects have 8 at offset 26.
                            proceed = ctx->GetU64(2) == ctx->GetU64(3);
                        }
                    }
                }
            }
        }
        if (!proceed)
        {
            // Failure path: result 0, and neither object is touched.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 31 is loaded with the address the call returns to before each call, as a
            // MIPS jal would do.
            ctx->SetU64(31, 0x45F0C0u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_004642F8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x45F0CCu);
            // This runs before the second call, while register 2 still holds the result for the
            // first object. Register 30 keeps that result for the final sub_00464350 call on the
            // first object.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            sub_004642F8(ctx, ram);
            // Each table entry is a signed 16-bit adjustment (offset 56) plus a target address
            // (offset 60). The object pointer plus the adjustment becomes register 4. For example,
            // an adjustment of -8 passes r17 - 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            // Register 23 keeps sub_004642F8's result for the second object.
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            // Registers 19, 20 and 22 are loaded before the indirect call so that they survive it.
            // They give the row byte count, the row count and the destination row stride used by
            // the loop.
            ctx->SetZ32(19, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            ctx->SetZ32(20, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18u));
            uint t1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x45F0F4u);
            ctx->SetZ32(22, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 16u));
            // The result of this call is not kept, because register 2 is overwritten before it is
            // read.
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            // This entry (offsets 64 and 68) receives register 5 = 0, register 6 = the frame base
            // and register 7 = frame base + 4.
            ctx->SetS32(16, ctx->GetS32(29) + 4);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            uint t2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x45F118u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            // Register 21 becomes the source base address for the row copy.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // The same 56/60 entry is called for the second object with register 5 = 2, where the
            // first object got 1.
            ctx->SetS32(5, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
            uint t3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x45F134u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            uint t4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x45F154u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            // Register 7 becomes the destination base address.
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            bool b4 = ctx->GetU64(20) == ctx->GetU64(0);
            // Row index register 3 starts at 0. When the row count is zero the loop is skipped
            // entirely.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b4)
            {
                long l1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                // LO and HI take the sign-extended low and high halves of the product, as a MIPS
                // mult sets them.
                ctx->LO = (ulong)(int)l1;
                ctx->HI = (ulong)(int)(l1 >> 32);
                ctx->SetS32(2, (int)l1);
                while (true)
                {
                    ctx->SetS32(6, ctx->GetS32(3) + 1);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // Destination address = row × destination stride + destination base.
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(7));
                    long l2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(19);
                    ctx->LO = (ulong)(int)l2;
                    ctx->HI = (ulong)(int)(l2 >> 32);
                    // Source rows are packed: the source offset is row × row byte count with no
                    // gap. For example, with 6-byte rows, row 1 starts at source base + 6.
                    ctx->SetS32(2, (int)l2);
                    bool b5 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(21));
                    if (!b5)
                    {
                        // A 4-byte copy is used only when the destination, the source and the
                        // count all have their low two bits clear. If any is set, as with a count
                        // of 6, the copy goes byte by byte.
                        ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            do
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)) & 0xFFu);
                                ctx->SetS32(4, ctx->GetS32(4) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                            } while (!(ctx->GetU64(4) == ctx->GetU64(0)));
                        }
                        else
                        {
                            // The count is a multiple of 4 here, so shifting right by 2 gives the
                            // exact number of words.
                            ctx->SetS32(4, (int)ctx->GetU32(4) >>> 2);
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, ctx->GetS32(4) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                                ctx->SetS32(5, ctx->GetS32(5) + 4);
                            } while (!(ctx->GetU64(4) == ctx->GetU64(0)));
                        }
                    }
                    // The row index advances and is compared as an unsigned value against the row
                    // count.
                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(20) ? 1 : 0));
                    bool b6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // The next row's destination offset is computed before the exit test, so that
                    // register 2 is ready when the loop repeats.
                    long l3 = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)l3;
                    ctx->HI = (ulong)(int)(l3 >> 32);
                    ctx->SetS32(2, (int)l3);
                    if (!b6)
                        break;
                }
            }
            // The entry at offsets 72 and 76 of the first object's table yields the source address
            // of the flat block, kept in register 16.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            uint t5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x45F1F4u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            uint t6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x45F20Cu);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            // The same entry on the second object yields the destination address.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 20u));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 27u) & 0xFFu);
            // The byte count is the 16-bit value at offset 20 times (byte at offset 27 shifted
            // right by 3). For example, 16 × (32 >>> 3) = 64 bytes.
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
            long l4 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)l4;
            ctx->HI = (ulong)(int)(l4 >> 32);
            ctx->SetS32(3, (int)l4);
            bool b7 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(16));
            // A zero byte count skips the flat copy.
            if (!b7)
            {
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                bool b8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                // As in the row loop, words are copied only when both addresses and the count are
                // 4-byte aligned.
                if (!b8)
                {
                    ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                    } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)) & 0xFFu);
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                    } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                }
            }
            // The entry at offsets 112 and 116 runs for the second object first, followed by
            // sub_00464350 with that object and its sub_004642F8 result from register 23.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
            uint t7 = ctx->GetU32(3);
            ctx->SetU64(31, 0x45F294u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x45F2A0u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00464350(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
            uint t8 = ctx->GetU32(3);
            ctx->SetU64(31, 0x45F2B4u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t8, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x45F2C0u);
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            sub_00464350(ctx, ram);
            // Success result: register 2 = 1.
            ctx->SetS32(2, 1);
        }
        // The saved registers are restored from the same frame offsets they were stored at.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The frame is released, and control returns through the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
