/*
 * Four routines that work on a register context and a flat memory image. Register 29 is the stack
 * pointer, register 31 the return address handed to RuntimeDispatcher.OnReturn, registers 4 to 7
 * carry arguments and register 2 the result. sub_001B9BB0 fills a record: a 16-bit key at +8,
 * three float words at +64 set to 1.0, and a word at +76 cleared. sub_001B9898 and sub_001B9998
 * walk a collection reached through a fixed global address. On records chosen by key they
 * overwrite all or one word of that +64 block and set +76 to 1. sub_001B9AD8 looks up a 16-bit key
 * in a container and, on a hit with a nonzero payload, runs a second walk over it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is a key, register 5 a mode and FPU register 12 a float. Each selected record
    /// with a nonzero word at +60 gets the float in all three words +64, +68 and +72, and 1 at +76.
    /// </summary>
    public static unsafe void sub_001B9898(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x1B9898, ctx, ram))
            return;
        // Opens a 128-byte frame. Registers 16 to 19, FPU register 20 and the return address go to
        // +48..+112 and are restored from the same offsets at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 16 keeps the key and register 18 the mode across the calls below; FPU register
        // 20 takes the float next.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // Register 19 holds the word at 4784128 + 9172. The start position is derived from its
        // word at +8, and the end position from the address 4 bytes past it.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9172u));
        ctx->SetU64(31, 1808596ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        // sub_0017BF68 writes the start into sp+16. The start is copied to sp+24, which is the
        // cursor for the loop.
        sub_0017BF68(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        ctx->SetS32(17, ctx->GetS32(29) + 28);
        while (true)
        {
            // The end value is recomputed into sp+28 on every pass. The loop stops when the cursor
            // at sp+24 equals it.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1808744ul);
            ctx->SetS32(5, ctx->GetS32(19) + 4);
            sub_0017BF68(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            bool more = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(4, ctx->GetS32(29) + 20);
            if (!more)
                break;

            // A copy of the cursor at sp+20 is passed to sub_0017BEC0. The word at +4 of its
            // result is the record pointer, and a zero pointer skips the update.
            ctx->SetU64(31, 1808624ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
            sub_0017BEC0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 4 is set to the cursor slot before the null test, so the call at the end of
            // the loop gets sp+24 on every path.
            ctx->SetS32(4, ctx->GetS32(29) + 24);
            if (!isNull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                    bool differs = ctx->GetU64(2) != ctx->GetU64(16);
                    ctx->SetS32(5, 1);
                    bool zeroArg = ctx->GetU64(18) == ctx->GetU64(0);
                    // A record is updated when "key equal" matches "mode zero". Mode 0 updates
                    // only records whose 16-bit +8 field equals the key; any nonzero mode updates
                    // records whose field differs. Example: key 7, field 7, mode 0 updates; the
                    // same with mode 1 skips, and field 3 with mode 1 updates.
                    if ((!differs && zeroArg) || (differs && !zeroArg))
                    {
                        // Builds (f, f, f) at sp+0..11, then copies it into the record as an
                        // unaligned 8-byte move for +64..+71 plus a word at +72. Register 5 still
                        // holds the 1 set before the test, and that 1 is what marks +76.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 71u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 64u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 72u, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 76u, ctx->GetU32(5));
                    }
                }
            }
            // sub_001E5650 receives the cursor slot sp+24 on every pass, whether the record was
            // updated or not. The loop ends only when the cursor equals the end value.
            ctx->SetU64(31, 1808732ul);
            sub_001E5650(ctx, ram);
        }
        // Restores the saved registers and releases the frame before handing the return address to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same walk and selection as sub_001B9898, plus an index in register 6, kept in register 20.
    /// Only the indexed word of the +64 block gets the float: 0 writes +64, 1 writes +68, 2 writes
    /// +72. The other words keep their values, and +76 is set to 1.
    /// </summary>
    public static unsafe void sub_001B9998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1B9998, ctx, ram))
            return;
        // The frame is 160 bytes because register 20 is saved too. The start, copy and cursor
        // slots move to sp+32, sp+36, sp+40 and sp+44.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9172u));
        ctx->SetU64(31, 1808860ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        sub_0017BF68(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
        ctx->SetS32(17, ctx->GetS32(29) + 44);
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1809060ul);
            ctx->SetS32(5, ctx->GetS32(19) + 4);
            sub_0017BF68(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
                break;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));

            ctx->SetU64(31, 1808888ul);
            ctx->SetS32(4, ctx->GetS32(29) + 36);
            sub_0017BEC0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8u));
                    bool matches = ctx->GetU64(2) == ctx->GetU64(16);
                    bool zeroArg = ctx->GetU64(18) == ctx->GetU64(0);
                    if ((matches && zeroArg) || (!matches && !zeroArg))
                    {
                        // Copies the record's current 12-byte block to sp+0..11, so the two
                        // unchanged words survive the partial write.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 71u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 64u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 72u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
                        // The index times 4 is the byte offset inside that copy. Index 2 puts the
                        // float at sp+8, which ends up at record +72.
                        ctx->SetS32(2, (int)ctx->GetU32(20) << 2);
                        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                        ctx->SetS32(4, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(20));
                        // The three words pass through FPU registers 0 to 2 into a second buffer
                        // at sp+16..27. That buffer goes back to record +64..+75 with the same
                        // 8-plus-4 byte split, and register 4 carries the 1 for +76.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 71u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 64u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 72u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 76u, ctx->GetU32(4));
                    }
                }
            }
            // The cursor slot sp+40 goes to sub_001E5650 on every pass, updated or not.
            ctx->SetU64(31, 1809048ul);
            ctx->SetS32(4, ctx->GetS32(29) + 40);
            sub_001E5650(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Register 4 is a container address and register 5 a key; only its low 16 bits are used. The
    /// result in register 2 is 0 in three cases: the key is above 65530, the lookup position equals
    /// the end, or the hit's word at +4 is zero. Otherwise a second loop runs.
    /// </summary>
    public static unsafe void sub_001B9AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1B9AD8, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetU64(2, (ctx->GetU64(0) | 65530ul));
        // The masked key is stored at sp so that sub_001E5A98 can receive its address in register
        // 6.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(5) & 65535ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Set-less-than followed by XOR 1 gives 1 when the masked key is at most 65530. Example:
        // 65530 gives 0 then 1 and goes to the lookup; 65531 gives 1 then 0 and returns 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!outOfRange)
        {
            // sub_001E5A98 writes a position to sp+16, using the container and the key's address.
            // It is compared with the end value that sub_001E5630 writes at sp+32 from
            // container+4.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1809168ul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5A98(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 1809180ul);
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // Equal positions mean no match, so register 2 is cleared to take the early exit.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 1809204ul);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                // On a match, sub_001E5688 is applied to the found slot, and the word at +4 of its
                // result becomes the candidate.
                sub_001E5688(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // A zero candidate from any path restores register 16 and returns 0.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            // sub_001E5A58 is called on the frame base. Then the start derived from the
            // container's word at +8 overwrites the saved key at sp.
            ctx->SetU64(31, 1809232ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5A58(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 1809244ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            // Register 16 now points at container+4, which is used to recompute the end value on
            // each pass.
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            while (true)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 1809292ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E5630(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                // Each pass calls sub_001E5688 and then sub_001E5A68 on sp. The loop exits only
                // when the position at sp equals the fresh end value.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                    break;
                ctx->SetU64(31, 1809272ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001E5688(ctx, ram);
                ctx->SetU64(31, 1809280ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001E5A68(ctx, ram);
            }
            // On this path, register 2 still holds the word read from sp+16 at loop exit, and that
            // is what the caller receives.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Initialises the record at register 4 and returns its address in register 2. The key from
    /// register 5 goes to +8 as 16 bits, register 6 to +160, and 1.0 to +64, +68 and +72. Zero goes
    /// to +0, +4, +10 (16 bits), +12, +16, +20, +28, +32, +36, +44, +48, +52, +76 and +152. Those
    /// are the fields the two update routines test and write.
    /// </summary>
    public static unsafe void sub_001B9BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1B9BB0, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 1065353216 is the IEEE single-precision bit pattern for 1.0. It moves to FPU register 0
        // for the three stores into the +64 block.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)ctx->GetU32(5));
        // Registers 2, 3, 5 and 7 point at +12, +28, +44 and +64. Register 5's argument has
        // already been used by the store at +8.
        ctx->SetS32(2, ctx->GetS32(16) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(16) + 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(16) + 44);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10u, (ushort)ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(16) + 64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 1809448ul);
        // sub_001B9DC8 gets register 4 still equal to the record, register 5 at record+44,
        // register 6 the original third argument and register 7 at record+64.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(6));
        sub_001B9DC8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
