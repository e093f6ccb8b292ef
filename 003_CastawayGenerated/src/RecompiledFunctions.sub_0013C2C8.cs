/*
 * Returns in register 2 either a 32-bit word from a table that the object at register 4
 * references, or zero, choosing between them through two bounds checks and two indirect calls.
 * First the byte at object offset 24 must be below a bound read from the buffer at offset 8. An
 * indirect target then gets the object and the result of sub_001249A0, and its answer must differ
 * from that byte. A second check bounds the byte at offset 26, and a lookup called with argument
 * 30 gives a record whose byte 27 and flags 4096 and 8192 decide the final read. Registers 16, 17,
 * 18 and 31 stay in a 64-byte frame on register 29 throughout.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0013C2C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine does nothing more here, not even build its
        // frame.
        if (RuntimeDispatcher.CheckEntry(0x0013C2C8u, ctx, ram)) return;

        // Reserves 64 bytes: three 16-byte saves at offsets 16, 32 and 48, and register 31 at
        // offset 0, which the calls below overwrite.
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Register 18 keeps the object pointer across every call, since register 4 is reused for
        // arguments.
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(4) + 0UL));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0u), (ulong)((ulong)ctx->GetU64(31) + 0UL));

        // The bound is the word stored 4 bytes before the buffer whose address sits at the start
        // of the block at offset 8; a null buffer gives a bound of zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 8u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 0u)));
        {
            bool condbeq = ctx->GetU64(2) == 0UL;
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(18) + 24u)));
            if (!condbeq)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) - 4u)));
            else
                ctx->SetU64(2, (ulong)(0UL + 0UL));
        }

        // Signed compare, so for example byte 5 against bound 8 passes and byte 8 against bound 8
        // fails; failing leaves result zero.
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(3) < (long)ctx->GetS64(2) ? 1UL : 0UL));

        bool readTableEntry = false;
        bool firstBelow = ctx->GetU64(2) != 0UL;
        ctx->SetU64(5, (ulong)(0UL + 0UL));
        if (firstBelow)
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 32u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 0u)));
            // Reads the table entry at offset 384 of the block at offset 32: a signed 16-bit
            // adjustment here, and the call target 4 bytes further on.
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(17) + 384u)));
            ctx->SetS32(17, (int)((int)ctx->GetU32(17) + 384));
            ctx->SetS32(4, (int)((int)ctx->GetU32(4) + 136));
            ctx->SetU64(31, 1295140UL);
            // The object pointer plus that signed adjustment is kept in register 16 and becomes
            // the first argument of the indirect call.
            ctx->SetS32(16, (int)((int)ctx->GetU32(18) + (int)ctx->GetU32(16)));
            sub_001249A0(ctx, ram);

            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4u)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + 0UL));
            uint callTarget = (uint)ctx->GetU32(6);
            ctx->SetU64(31, 1295156UL);
            // Whatever sub_001249A0 left in register 2 becomes the second argument.
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + 0UL));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);

            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(18) + 24u)));
            // If the call returns the byte at offset 24 again, result zero stands.
            bool sameValue = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(0UL + 0UL));
            if (!sameValue)
            {
                // Same bound rule as before, now on the buffer at offset 4 of the block at offset
                // 16, against the byte at offset 26.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4u)));
                {
                    bool condbeq = ctx->GetU64(2) == 0UL;
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(18) + 26u)));
                    if (!condbeq)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) - 4u)));
                    else
                        ctx->SetU64(2, (ulong)(0UL + 0UL));
                }

                ctx->SetU64(2, (ulong)((long)ctx->GetS64(3) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                bool secondBelow = ctx->GetU64(2) != 0UL;
                // The argument 30 is set whether or not the check passes; only the passing path
                // uses it.
                ctx->SetS32(5, (int)(0 + 30));
                if (secondBelow)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 0u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + 816u)));
                    // The target comes from offset 316 and a signed adjustment from offset 312 of
                    // the block at offset 816 of the object's first word; the adjusted pointer is
                    // the first argument.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 312u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 316u)));
                    uint lookupTarget = (uint)ctx->GetU32(2);
                    ctx->SetU64(31, 1295232UL);
                    ctx->SetS32(4, (int)((int)ctx->GetU32(6) + (int)ctx->GetU32(4)));
                    RuntimeDispatcher.CallIndirect(lookupTarget, ctx, ram);

                    // The returned pointer is a record read below at offsets 4 and 27.
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + 0UL));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 27u)));

                    bool blocked = false;
                    // A nonzero byte 27 is compared with 1 directly; a zero byte gives result zero
                    // if flag 4096 at offset 4 is set, else counts as not 1.
                    if (ctx->GetU64(2) != 0UL)
                    {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 27u)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 4u)));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & 4096UL));
                        blocked = ctx->GetU64(2) != 0UL;
                        ctx->SetU64(2, (ulong)(0UL + 0UL));
                        if (!blocked)
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 27u)));
                    }

                    if (!blocked)
                    {
                        ctx->SetS32(2, (int)(0 + 1));
                        // Byte 27 other than 1 goes straight to the read; equal to 1 reads only
                        // when flag 8192 is clear.
                        if (ctx->GetU64(3) != ctx->GetU64(2))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16u)));
                            readTableEntry = true;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 4u)));
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & 8192UL));
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16u)));
                                readTableEntry = true;
                            }
                        }
                    }
                }
            }
        }

        if (readTableEntry)
        {
            // Index times 4 into the word array at offset 4 of the block at offset 16; index 3
            // reads the word at byte offset 12.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(18) + 26u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4u)));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(4, (int)((int)ctx->GetU32(4) + (int)ctx->GetU32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 0u)));
        }
        else
        {
            // Every failed check ends here with result zero.
            ctx->SetU64(2, (ulong)(0UL + 0UL));
        }

        // Restores the saved registers from the same offsets, then frees the 64 bytes before
        // returning through the saved register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
