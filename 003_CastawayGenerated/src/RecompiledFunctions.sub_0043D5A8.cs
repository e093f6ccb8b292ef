/*
 * Fills a record whose address arrives in register 4 by passing destination addresses and byte
 * counts, one field at a time, to a function looked up through the object in register 5. Every
 * transfer uses the same indirect pattern: the word at object+0x28 points to a table, the table's
 * halfword at +0x18 is a signed adjustment added to the object pointer, and its word at +0x1C is
 * the function to call. Counted arrays are handled in three steps: a count is fetched into a stack
 * slot, the count is handed to sub_0044BD90 or sub_0044C000 for the destination, and then a loop
 * transfers each element. The first array is processed only when register 6 holds 20 or more
 * (unsigned). After all transfers, the word at record+0x14 is recomputed from the fields at +0x18
 * and +0x70, and the saved registers are restored before control returns through the dispatcher.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// All arguments and results travel through the ctx register file and the ram buffer, not
    /// through C# parameters; register 29 is the stack pointer and register 31 the return address.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0043D5A8(CpuContext* ctx, byte* ram)
    {
        // Guard: if entry was replaced, jump to replacement then return
        if (RuntimeDispatcher.CheckEntry(0x43D5A8u, ctx, ram))
            return;
        // Allocates a 0xD0-byte frame, since 0xFFFFFF30 is -0xD0 as a signed 32-bit value. Offsets
        // 0x40 to 0xC0 hold saved registers, 0x30 holds the return address, and 0x00 to 0x28 are
        // scratch words used below.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + unchecked((int)0xFFFFFF30))));
        // Saves registers 16 to 23 and 30 as full 128-bit values and register 31 as 64 bits,
        // because this method reuses all of them as locals across many calls. The matching reloads
        // are at the end.
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xC0), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xB0), ctx->GetVec(17));
        // Register 16 keeps the incoming register 6, register 17 the object from register 5, and
        // register 18 the record base from register 4. Adding register 0, which this code uses as
        // zero, makes each of these a plain move.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xA0), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x80), ctx->GetVec(20));
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x60), ctx->GetVec(22));
        // First transfer: 4 bytes into record+24 (0x18). The argument registers are 4 (adjusted
        // object), 5 (destination) and 6 (byte count).
        ctx->SetS32(5, (int)((ctx->GetS32(18) + 24)));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x90), ctx->GetVec(19));
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x70), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x50), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x40), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x30), (ulong)ctx->GetU64(31));
        // Call pattern repeated for every field: load the table at object+0x28, sign-extend the
        // halfword at table+0x18, fetch the function from table+0x1C, then call with register 4 =
        // object + adjustment. For example, an adjustment halfword of 0xFFF8 becomes -8, so the
        // callee receives object-8.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4 = ctx->GetU32(2);
        // Register 31 is set to the address just past this call, which serves as the return point.
        // The target was copied into a local first, so later writes to register 2 cannot change
        // which function the dispatcher enters.
        ctx->SetU64(31, (ulong)0x43D5FC);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4, ctx, ram);
        // Second and third transfers move 12 bytes each into record+28 and record+40. Together
        // with the first transfer they cover record bytes 24 to 51 with no gap.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(5, (int)((ctx->GetS32(18) + 28)));
        ctx->SetS32(6, 12);
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_2 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D618);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_2, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(5, (int)((ctx->GetS32(18) + 40)));
        ctx->SetS32(6, 12);
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_3 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D634);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_3, ctx, ram);
        // sub_0043CCC8 receives (record+52, object), picking up exactly where the 12-byte field
        // ending at byte 51 stops.
        ctx->SetS32(4, (int)((ctx->GetS32(18) + 52)));
        ctx->SetU64(31, (ulong)0x43D640);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        sub_0043CCC8(ctx, ram);
        // Unsigned compare of the incoming register 6 against 20. Register 16 is reused as a loop
        // index afterward, so the original argument does not survive past this line.
        ctx->SetU64(16, (ulong)((ulong)((ctx->GetU64(16) < 0x14UL) ? (0x1UL) : (0x0UL))));
        // Registers 20 and 22 now point at the stack scratch words sp+4 and sp+8; later transfers
        // fill these words with counts.
        ctx->SetS32(20, (int)((ctx->GetS32(29) + 4)));
        int beqCond43D474 = (int)((ctx->GetU64(16) == ctx->GetU64(0)) ? 1 : 0);
        ctx->SetS32(22, (int)((ctx->GetS32(29) + 8)));
        // Entered when the incoming register 6 was 20 or more. For smaller values, this method
        // does not fill the count at sp+0 or the array reached through record+64.
        if (beqCond43D474 != 0)
        {
            // Transfers 4 bytes into sp+0, which then serves as the element count. Register 19
            // points at record+64, and register 16 is zeroed as the index.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetS32(6, 4);
            ctx->SetS32(19, (int)((ctx->GetS32(18) + 64)));
            ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
            uint jalrTarget41A3D4_4 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x43D674);
            ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_4, ctx, ram);
            // sub_0044BD90 receives (record+64, count, 0). Afterward, the loop uses the word at
            // record+64 as the element buffer base, so this call must come first.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x0L))));
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)0x43D684);
            ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            sub_0044BD90(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x0L))));
            // The loop is skipped entirely when the count is zero or negative as a signed value.
            int blezCond43D4AC = (int)((ctx->GetS64(2) <= 0) ? 1 : 0);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
            if (blezCond43D4AC == 0)
            {
                while (true)
                {
                    // Elements are 8 bytes apart, and only the 4 bytes at offset +4 of each are
                    // transferred. The shift uses the index from before the increment two lines
                    // down, so a count of 3 gives destinations base+4, base+12 and base+20.
                    ctx->SetS32(2, (int)(((int)((ctx->GetU32(16) << 3))) | 0));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(19)) + unchecked((uint)0x0L))));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
                    ctx->SetS32(16, (int)((ctx->GetS32(16) + 1)));
                    ctx->SetS32(5, (int)((ctx->GetS32(5) + ctx->GetS32(2))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
                    ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
                    uint jalrTarget41A3D4_5 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)0x43D6B8);
                    ctx->SetS32(5, (int)((ctx->GetS32(5) + 4)));
                    RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_5, ctx, ram);
                    // The count is reread from sp+0 on every pass. The loop continues while the
                    // incremented index is below the count, compared as signed values.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x0L))));
                    ctx->SetU64(3, (ulong)((ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? (0x1UL) : (0x0UL))));
                    int bneCond43D4F8 = (int)((ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
                    if (bneCond43D4F8 == 0)
                        break;
                }
                // Reloads the table pointer into register 3, which the next field transfer reads
                // before it sets register 3 itself.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
            }
        }
        else
        {
            // Same reload as at the end of the taken branch, so register 3 holds the table pointer
            // whichever way control joins.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        }
        // Transfers 4 bytes into record+76. The same group also points registers 19, 21, 23 and 30
        // at record+80, +92, +112 and +116, and resets register 16 to 0 on both branches for the
        // second loop.
        ctx->SetS32(5, (int)((ctx->GetS32(18) + 76)));
        ctx->SetS32(6, 4);
        ctx->SetS32(19, (int)((ctx->GetS32(18) + 80)));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        ctx->SetS32(21, (int)((ctx->GetS32(18) + 92)));
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        uint jalrTarget41A3D4_6 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D6F4);
        ctx->SetS32(23, (int)((ctx->GetS32(18) + 112)));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_6, ctx, ram);
        ctx->SetS32(30, (int)((ctx->GetS32(18) + 116)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        // This call transfers a 4-byte count into sp+4: register 5 takes register 20's old value
        // before register 20 is repointed to record+120. The stack words 0x14, 0x18 and 0x1C
        // receive record+130, +132 and +136 as destinations for transfers near the end.
        ctx->SetS32(2, (int)((ctx->GetS32(18) + 130)));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(20, (int)((ctx->GetS32(18) + 120)));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x14L), (uint)((int)(ctx->GetU32(2)) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        ctx->SetS32(3, (int)((ctx->GetS32(18) + 132)));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x18L), (uint)((int)(ctx->GetU32(3)) | 0));
        ctx->SetS32(3, (int)((ctx->GetS32(18) + 136)));
        uint jalrTarget41A3D4_7 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D730);
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x1CL), (uint)((int)(ctx->GetU32(3)) | 0));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_7, ctx, ram);
        // More destinations go onto the stack: record+140 at 0x20, record+144 at 0x24 and
        // record+128 at 0x0C. After the call, record+129 goes to 0x10 and record+164 to 0x28.
        ctx->SetS32(2, (int)((ctx->GetS32(18) + 140)));
        ctx->SetS32(3, (int)((ctx->GetS32(18) + 144)));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x20L), (uint)((int)(ctx->GetU32(2)) | 0));
        // sub_0044C000 receives (record+80, count from sp+4, 0) before the second loop uses the
        // word at record+80 as its buffer base.
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetS32(2, (int)((ctx->GetS32(18) + 128)));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x4L))));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x24L), (uint)((int)(ctx->GetU32(3)) | 0));
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)0x43D758);
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xCL), (uint)((int)(ctx->GetU32(2)) | 0));
        sub_0044C000(ctx, ram);
        ctx->SetS32(3, (int)((ctx->GetS32(18) + 129)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x4L))));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x10L), (uint)((int)(ctx->GetU32(3)) | 0));
        ctx->SetS32(3, (int)((ctx->GetS32(18) + 164)));
        // The count is reloaded from sp+4 after sub_0044C000 returns. A value of zero or below
        // skips the loop.
        int blezCond43D5C4 = (int)((ctx->GetS64(2) <= 0) ? 1 : 0);
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x28L), (uint)((int)(ctx->GetU32(3)) | 0));
        if (blezCond43D5C4 == 0)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
            while (true)
            {
                // Elements here are 4 bytes apart and each is transferred whole: index i goes to
                // base + i*4, so a count of 2 gives base+0 and base+4. The index is again shifted
                // before being incremented.
                ctx->SetS32(7, (int)(((int)((ctx->GetU32(16) << 2))) | 0));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(19)) + unchecked((uint)0x0L))));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
                ctx->SetS32(16, (int)((ctx->GetS32(16) + 1)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
                ctx->SetS32(5, (int)((ctx->GetS32(5) + ctx->GetS32(7))));
                uint jalrTarget41A3D4_8 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x43D79C);
                ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_8, ctx, ram);
                // Same exit test as the first loop, but against the count at sp+4.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x4L))));
                ctx->SetU64(3, (ulong)((ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? (0x1UL) : (0x0UL))));
                int bneCond43D5F0 = (int)((ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
                if (bneCond43D5F0 == 0)
                    break;
            }
        }
        // Transfers 4 bytes into sp+8. That value becomes the second argument of the second
        // sub_003C5658 call.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_9 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D7C8);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_9, ctx, ram);
        // sub_003C5658 runs twice on record+92: first with (0, 0), then with the word from sp+8
        // and 0. Both calls must finish before sub_003D9318 reads the same structure.
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)0x43D7D8);
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        sub_003C5658(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x8L))));
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)0x43D7E8);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
        sub_003C5658(ctx, ram);
        ctx->SetU64(31, (ulong)0x43D7F0);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
        // sub_003D9318(record+92) returns a value in register 2, and that value shifted left by 2
        // becomes the byte count of the next transfer. For example, a result of 5 moves 20 bytes.
        sub_003D9318(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, (int)(((int)((ctx->GetU32(2) << 2))) | 0));
        // The destination is the pointer stored in the word at record+0x5C, which is the base of
        // the structure just passed as record+92, not that structure itself.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(18)) + unchecked((uint)0x5CL))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_10 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D80C);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_10, ctx, ram);
        // Plain 4-byte transfers into record+112, +116 and +120, taking their addresses from
        // registers 23, 30 and 20.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(23) + ctx->GetU64(0))));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_11 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D828);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_11, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(30) + ctx->GetU64(0))));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_12 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D844);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_12, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_13 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D860);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_13, ctx, ram);
        // The remaining fields use the stack-held addresses: 1 byte at record+130, then 4 bytes
        // each at +132, +136, +140 and +144, then 1 byte each at +128 and +129.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x14L))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_14 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D87C);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_14, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x18L))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_15 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D898);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_15, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x1CL))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_16 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D8B4);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_16, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x20L))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_17 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D8D0);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_17, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x24L))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_18 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D8EC);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_18, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xCL))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_19 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D908);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_19, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17)) + unchecked((uint)0x28L))));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x10L))));
        ctx->SetS32(4, (int)(((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x18L))))) | 0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3)) + unchecked((uint)0x1CL))));
        uint jalrTarget41A3D4_20 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x43D924);
        ctx->SetS32(4, (int)((ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalrTarget41A3D4_20, ctx, ram);
        // sub_0043CE80 receives (record+164, object); its first argument is taken from the stack
        // word at 0x28.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x28L))));
        ctx->SetU64(31, (ulong)0x43D930);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        sub_0043CE80(ctx, ram);
        // Recomputes record+0x14 as follows. The signed integer at record+0x18 is converted to
        // float and divided by the float at record+0x70. The quotient is multiplied by the
        // constant whose bit pattern is 0x447A0000, and the product is converted back to an
        // integer. Both inputs are filled by transfers above, so this must stay after them.
        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(18)) + unchecked((uint)0x18L))));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(18)) + unchecked((uint)0x70L))));
        ctx->SetS32(1, unchecked((int)(0x447A0000)));
        ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
        // Saved registers are restored in between the float steps. Register 18 is restored only
        // after the store, because it is still the record base that the store writes through.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xC0L)));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xB0L)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x90L)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x80L)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x70L)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x60L)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x50L)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x40L)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0x30L))));
        ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(18)) + unchecked((uint)0x14L), ctx->GetFpuBits(1));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29)) + unchecked((uint)0xA0L)));
        // Releases the 0xD0-byte frame and hands control back through the dispatcher using the
        // restored return address.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + unchecked((int)0xD0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
