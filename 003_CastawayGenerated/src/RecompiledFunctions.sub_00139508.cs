/*
 * Runs a three-stage check on the object in register 5 and writes a result word through the
 * pointer in register 4, then returns that pointer in register 2. Every call goes through the
 * table whose address the object holds at offset 32. Two gate calls use table offsets 56 and 64.
 * If the record at object offset 12 has the 2 bit set in its word at offset 12, a lookup at table
 * offset 576 follows, and its result picks an 8-byte entry. The byte at object offset 27 is an
 * index that can move to a record's stored successor, after which the gates run again and the
 * entry at 416 is called. A local stack word starts at zero and collects result bits 1 and 2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 points to stack memory in ram. Registers 16 to 18 and 31 are saved on an 80-byte
    /// frame and restored before OnReturn, and register 0 is read wherever zero is needed.
    /// </summary>
    public static unsafe void sub_00139508(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this guest address, the body is skipped, so no
        // frame is built and nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x00139508u, ctx, ram)) return;
        // Reserves 80 bytes: offsets 64, 48 and 32 hold the three saved 128-bit registers, offset
        // 16 the return address, and offset 0 the result word.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        ctx->SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(18));
        // Register 16 keeps the object and register 18 the output pointer for the whole routine,
        // because the indirect calls below reuse registers 2 to 6.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The local result word starts at zero; every exit path writes it, or a copy of it in
        // register 2, through register 18.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // Each table call reads the table address from object offset 32. The signed 16-bit value
        // at an entry is added to the object pointer to form the first argument in register 4, and
        // the word after it is the target. Here register 5 is 0 and register 6 is 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60)));
        uint firstTarget = ctx->GetU32(2);
        // Register 31 carries the guest address after this call; the callee's epilogue hands it to
        // OnReturn.
        ctx->SetU64(31, 0x139544u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // A zero result from the first gate ends the routine, with the result word still zero.
        bool firstIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 is set to 0 again, and register 6 is set to 1 again below, so the second gate
        // gets the same arguments as the first.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        bool finished = false;
        bool retry = false;
        if (!firstIsZero)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32)));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 64)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 68)));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x139564u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            bool secondIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!secondIsZero)
            {
                // Tests the 2 bit of the word at offset 12 of the record that the object points to
                // at offset 12. Without that bit the lookup stage is skipped and the result stays
                // zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12)));
                ctx->SetU64(2, ctx->GetU64(2) & 2);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 576)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 580)));
                    uint thirdTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x139594u);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    // The lookup's result in register 2 selects an entry in the 8-byte-stride
                    // table whose address sits at offset 8 of that record.
                    RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12)));
                    // Scales indexes to byte offsets: a lookup result of 2 becomes 16, and an
                    // index byte of 3 at object offset 27 becomes 24.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    ctx->SetZ32(17, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 27)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8)));
                    ctx->SetS32(5, (int)(ctx->GetU32(17) << 3));
                    ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 29)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    // Loads the pointer at offset 4 of the selected entry and adds the index
                    // offset, which gives the address of the current 8-byte record in register 2.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4)));
                    bool flagClear = (ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                    // A nonzero byte at object offset 29 is consumed here. It is reset to 0, the
                    // result word gets the 2 bit, and the routine returns without the retry stage.
                    if (!flagClear)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 29), (byte)(ctx->GetU32(0)));
                        ctx->SetU64(2, ctx->GetU64(2) | 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        finished = true;
                    }
                    else
                    {
                        // Byte 6 of the current record is the candidate next index for object
                        // offset 27.
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 6)));
                        bool sameIndex = (ctx->GetU64(17) == ctx->GetU64(3));
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + -1));
                        // The index advances only when the candidate differs from it and the index
                        // is at least 1. The index is a byte, so the subtraction is negative only
                        // for 0: index 0 gives -1 and no advance.
                        if (!sameIndex && !(ctx->GetS64(2) < 0L))
                        {
                            // The new index is stored before the retry, so the call at table
                            // offset 416 reads it from offset 27.
                            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 27), (byte)(ctx->GetU32(3)));
                            retry = true;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        if (!finished && !retry)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        }
        else if (retry)
        {
            // Repeats both gates with the same arguments as before, now against the advanced
            // index.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32)));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60)));
            uint retryFirstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x139610u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(retryFirstTarget, ctx, ram);
            bool retryFirstIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool adjust = false;
            if (!retryFirstIsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32)));
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 64)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 68)));
                uint retrySecondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x139630u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(retrySecondTarget, ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32)));
                    adjust = true;
                }
            }
            if (adjust)
            {
                // Sets the arguments for the entry at 416: register 5 gets the byte at object
                // offset 25, and register 6 gets the new index byte.
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 25)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 416)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 420)));
                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 27)));
                uint adjustTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x139660u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(adjustTarget, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // The low byte of that call's result goes to object offset 26. The result word
                // gets the 1 bit and is written both to the output and back to the local word.
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 26), (byte)(ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(3) | 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            }
            else
            {
                // A failed gate on retry puts the previous index back from register 17, undoing
                // the store made before the retry, and writes the unchanged result word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 27), (byte)(ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            }
        }
        // Returns the output pointer in register 2, reloads the saved registers and releases the
        // frame before handing register 31 to the dispatcher.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
