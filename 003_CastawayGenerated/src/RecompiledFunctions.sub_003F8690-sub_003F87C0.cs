/*
 * Two routines manage an optional 36-byte record whose pointer sits at offset 68 of the object
 * passed in register 4. sub_003F8690 creates the record only when that field is zero, and
 * sub_003F87C0 removes it only when the field is nonzero. Records form a doubly linked list whose
 * head word is at 5767168 + 7600 and whose tail word is four bytes later, with each record's
 * previous pointer at +28 and next pointer at +32. In both routines the list change sits between
 * two indirect calls made through the table pointed to by the word at 5767168 + 7608: the first
 * call uses +16/+20 of that table and the second uses +24/+28. A record is obtained from
 * sub_00412C50 and later handed to sub_00412CE0, and both calls get the same first argument.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains native C# implementations of PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Gives the object in register 4 a record at offset 68; if the field is already nonzero, only
    /// the frame setup and restore run.
    /// </summary>
    public static void sub_003F8690(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this routine's guest address, the
        // whole body is skipped, frame included.
        if (RuntimeDispatcher.CheckEntry(4163216u, ctx, ram)) return;
        // Opens an 80-byte frame. Registers 16 to 18 are saved as 128-bit values at 64, 48 and 32,
        // and the return address at 16; bytes 0 to 7 serve below as a zeroed scratch doubleword.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + (long)-80)); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq
        // Register 16 keeps the object pointer for the whole routine, because register 4 is reused
        // for call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u)); // lw
        if ((ctx->GetU64(2) == ctx->GetU64(0))) { // beql
            // Arguments for sub_00412C50 are register 4 = 5832704 - 6384, register 5 = 36 and
            // register 6 = 8. Its result in register 2 becomes the new record.
            ctx->SetS32(4, (int)((uint)(5832704))); // lui
            ctx->SetS32(5, 36); // addiu
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)-6384)); // addiu
            // Register 31 gets the guest address after the call's delay slot, so the callee sees
            // the return address it would natively.
            ctx->SetU64(31, 4163272ul); // jal
            ctx->SetS32(6, 8); // addiu
            sub_00412C50(ctx, ram); // jal
            ctx->SetS32(17, (int)((uint)(5767168))); // lui
            ctx->SetS32(5, -1); // addiu
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
            ctx->SetS32(3, 2); // addiu
            ctx->SetS32(18, (int)((uint)(5767168))); // lui
            // Register 3 starts at 1 and register 5 is -1. The test runs before each decrement, so
            // the loop makes three passes (1, 0, -1), leaves register 3 at -2 and writes no
            // memory.
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-1)); // addiu
            bool loopAgain;
            do {
                loopAgain = ctx->GetU64(3) != ctx->GetU64(5); // bne
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-1)); // addiu
            } while (loopAgain);
            // Each of the three groups writes a zero doubleword at sp+0, reads it back with an
            // unaligned ldl/ldr pair and stores it unaligned at +4, +12 and +20. Together they
            // clear record bytes 4 through 27 without needing 8-byte alignment.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw
            ctx->SetS32(6, (int)((long)ctx->GetS32(17) + (long)7608)); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw
            // lui -65536 followed by the ori below yields all ones, so register 5 is -1 for the
            // first indirect call.
            ctx->SetS32(5, -65536); // lui
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u); // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29)); // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 11u); // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 4u); // sdr
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul); // ori
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u); // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29)); // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 19u); // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 12u); // sdr
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u); // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29)); // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 27u); // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 20u); // sdr
            // Links both ways: the object's field at 68 gets the record, and the record's first
            // word gets the object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(2)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16)); // sw
            // The signed halfword at +16 of the table is added to 5767168 + 7608 (held in register
            // 6) to form register 4, and the word at +20 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 7608u)); // lw
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw
            uint branchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4163432ul); // jalr
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + (long)ctx->GetS32(6)))); // addu
            RuntimeDispatcher.CallIndirect(branchTarget, ctx, ram); // jalr
            // Register 3 = 5767168 + 7600 is the list anchor, with the head at +0 and the tail at
            // +4.
            ctx->SetS32(3, (int)((long)ctx->GetS32(18) + (long)7600)); // addiu
            // The record is re-read from offset 68 because register 2 held the call target and is
            // not kept across the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u)); // lw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lw
            // Appends at the tail: the record's previous pointer at +28 becomes the old tail.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(2)); // sw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lw
            // With an empty list (tail zero) the record becomes the head; otherwise the old tail's
            // next pointer at +32 is set to it.
            if ((ctx->GetU64(2) == ctx->GetU64(0))) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7600u, ctx->GetU32(4)); // sw
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(4)); // sw
            }
            // The record's next pointer is cleared and the record becomes the new tail.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0)); // sw
            // The second indirect call uses +24 and +28 of the same table, with register 5 and the
            // base of register 4 both 5767168 + 7608.
            ctx->SetS32(5, (int)((long)ctx->GetS32(17) + (long)7608)); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(4)); // sw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 7608u)); // lw
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw
            uint branchTarget2 = ctx->GetU32(2);
            ctx->SetU64(31, 4163496ul); // jalr
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + (long)ctx->GetS32(5)))); // addu
            RuntimeDispatcher.CallIndirect(branchTarget2, ctx, ram); // jalr
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq
        } else {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        // Restores the return address, pops the 80-byte frame and returns through
        // RuntimeDispatcher.OnReturn instead of a direct jump.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + (long)80)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        return;
    }

    /// <summary>
    /// Reverses sub_003F8690 for the object in register 4. If the field at 68 holds a record, the
    /// record is unlinked, passed to sub_00412CE0 and the field is zeroed; if the field is zero,
    /// only the frame setup and restore run.
    /// </summary>
    public static void sub_003F87C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4163520u, ctx, ram)) return;
        // Opens a 48-byte frame with the return address at 0, register 17 at 16 and register 16 at
        // 32.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + (long)-48)); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u)); // lw
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0); // beq
        // Register 16 gets 5767168 before the branch, as a delay slot, so it is set on both paths
        // but used only by the nonzero one.
        ctx->SetS32(16, (int)((uint)(5767168))); // lui
        if (!isEmpty) { // beq
            // Makes the same first indirect call as sub_003F8690: register 5 = -1, and register 4
            // = 5767168 + 7608 plus the halfword at +16, with the target at +20.
            ctx->SetS32(5, -65536); // lui
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7608u)); // lw
            ctx->SetS32(6, (int)((long)ctx->GetS32(16) + (long)7608)); // addiu
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul); // ori
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw
            uint branchTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4163584ul); // jalr
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + (long)ctx->GetS32(6)))); // addu
            RuntimeDispatcher.CallIndirect(branchTarget, ctx, ram); // jalr
            ctx->SetS32(3, (int)((uint)(5767168))); // lui
            // The record is reloaded from offset 68 because registers 2 and 4 do not survive the
            // call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u)); // lw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 7600u)); // lw
            // Forward unlink: if the record is the head, the head becomes its next record;
            // otherwise the previous record's next pointer skips past it. Register 6 = 5767168 +
            // 7600 is set on both paths for the tail step.
            bool isOtherHead = ctx->GetU64(2) != ctx->GetU64(4); // bnel
            ctx->SetS32(6, (int)((long)ctx->GetS32(3) + (long)7600)); // addiu
            if (!isOtherHead) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u)); // lw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7600u, ctx->GetU32(2)); // sw
            } else {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)); // lw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u)); // lw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2)); // sw
            }
            // Backward unlink: if the record is the tail, the tail becomes its previous record;
            // otherwise the next record's previous pointer is set to it. For example, the list A,
            // R, B becomes A.next = B and B.prev = A.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)); // lw
            if ((ctx->GetU64(2) != ctx->GetU64(4))) { // beql
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)); // lw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u)); // lw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(3)); // sw
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)); // lw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(2)); // sw
            }
            // The closing indirect call goes through +24 and +28 of the table, matching the second
            // call in sub_003F8690.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7608u)); // lw
            ctx->SetS32(5, (int)((long)ctx->GetS32(16) + (long)7608)); // addiu
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw
            uint branchTarget2 = ctx->GetU32(2);
            ctx->SetU64(31, 4163684ul); // jalr
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) + (long)ctx->GetS32(5)))); // addu
            RuntimeDispatcher.CallIndirect(branchTarget2, ctx, ram); // jalr
            // sub_00412CE0 gets 5832704 - 6384, the same first argument sub_00412C50 got at
            // creation, and the record as its second argument.
            ctx->SetS32(4, (int)((uint)(5832704))); // lui
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u)); // lw
            ctx->SetU64(31, 4163700ul); // jal
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)-6384)); // addiu
            sub_00412CE0(ctx, ram); // jal
            // Zeroing offset 68 last lets a later sub_003F8690 create a fresh record and makes a
            // repeated call here do nothing.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(0)); // sw
        }
        // Both paths restore registers 16 and 17 and the return address, pop the frame and return
        // through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + (long)48)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        return;
    }

}
