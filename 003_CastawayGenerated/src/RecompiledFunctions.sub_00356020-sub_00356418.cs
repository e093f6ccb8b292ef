/*
 * Inserts one 8-byte element into a growable array described by a three-word header (begin at
 * offset 0, end at offset 4, capacity end at offset 8), working on the MIPS register file in ctx
 * and on guest memory in ram. sub_00356020 and sub_00356208 run identical steps; they differ only
 * in the hook address they check and the return addresses they load into $31. Each takes the
 * header pointer in $4, the insert position in $5 and a pointer to the new value in $6. With spare
 * capacity, the tail is shifted up in place. Otherwise the result of sub_003C0748 becomes a new
 * buffer, the elements and the value are copied into it, and the old begin is passed to
 * sub_003C0540. sub_003563F0 conditionally copies one word between two fixed addresses, and
 * sub_00356418 moves the stack pointer before entering sub_00356420.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 MIPS functions.
/// Each function corresponds to an instruction range from the game's ELF
/// </summary>
public static partial class RecompiledFunctions
{
    // Function address: 0x00356020
    public static unsafe void sub_00356020(CpuContext* ctx, byte* ram)
    {
        // Runtime redirect check: if a mod has hooked this address, dispatch to the hook
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3498016u, ctx, ram)) return;
        // Reserves a 96-byte frame. Bytes 16..95 hold $16-$20 at full 128-bit width and the low 8
        // bytes hold $31. All of them are reloaded from these slots just before the return, so the
        // offsets here and in the restore block must match.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // $0 is the MIPS zero register, so adding it is a plain copy. $16 keeps the insert
        // position and $17 keeps the header across the nested calls, which is why both are saved
        // first.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move $16, $5
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $17, $4
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // R5900: Store 64-bit
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loads the end and the capacity end from the header. Equal values mean there is no spare
        // slot, and the else branch reallocates.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        bool compareTemp_0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // move $18, $6
        if (!compareTemp_0)
        {
            // Chooses where to read the new value from. If the value lies in [position, end), the
            // shift will move it up one slot, so $4 becomes value+8; otherwise $4 stays the
            // original pointer. E.g. position 0x1000, end 0x1010 and value 0x1008 give source
            // 0x1010.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(16) ? 1 : 0));
            bool compareTemp_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18
            if (compareTemp_1)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(18) + 8);
                if (ctx->GetU64(2) == 0ul) {
                    ctx->SetU64(4, ctx->GetU64(18));  // move $4, $18
                }
            }
            // R5900: Ldl
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            // R5900: Ldr
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // R5900: Sdl
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
            // R5900: Sdr
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            // The load/store pairs above copied the element at end-8 into the free slot at end,
            // using LDL/LDR and SDL/SDR so that unaligned doublewords also work. End is reread
            // here; $2 starts at end-8 and $3 trails one slot above it.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // move $3, $2
            ctx->SetS32(2, ctx->GetS32(2) + -8);
            // Runs only when the position is not the last element. Each pass copies the 8 bytes at
            // $2 up to $2+8 and stops once $2 reaches the position. With elements at pos, pos+8
            // and pos+16, the initial copy moves pos+16, then two passes move pos+8 and pos.
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                bool compareTemp_2;
                do
                {
                    // Copying from the top down means each source slot is read before it is
                    // overwritten.
                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                    // R5900: Ldl
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                    // R5900: Ldr
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    // R5900: Sdl
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                    compareTemp_2 = ctx->GetU64(2) == ctx->GetU64(16);
                    // R5900: Sdr
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                } while (!compareTemp_2);
            }
            // R5900: Ldl
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u);
            // R5900: Ldr
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
            // R5900: Sdl
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u);
            // R5900: Sdr
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
            // The value from $4 has just been stored at the position slot; the end grows by one
            // 8-byte element.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        else
        {
            // For a full array, the element count is (end - begin) >> 3 and the new capacity in $4
            // is twice that, or 1 when the array is empty. E.g. 24 bytes give a count of 3 and a
            // capacity of 6.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0ul) {
                ctx->SetU64(4, ctx->GetU64(3));  // move $4, $3
            }
            bool compareTemp_3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 5111808);
            if (!compareTemp_3)
            {
                // The byte size is capacity << 3. It goes to sub_003C0748 in $4, with fixed values
                // in $5, $8 and $9 and zeros in $6 and $7. $20 keeps the byte size for computing
                // the capacity end later.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(8, 5111808);
                ctx->SetS32(5, ctx->GetS32(5) + -15920);
                ctx->SetS32(8, ctx->GetS32(8) + -15912);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // move $6, $0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
                ctx->SetS32(9, 209);
                // Sets the link register to a guest address 0xF4 bytes past this function's entry.
                ctx->SetU64(31, 3498260ul);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));  // move $20, $2
                // Nested function call
                sub_003C0748(ctx, ram);
                // The returned $2 is kept in $19 as the new buffer base.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // move $19, $2
            }
            else
            {
                // With a zero capacity, no call is made and both the base and the byte size are 0.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));  // move $19, $0
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));  // move $20, $0
            }
            // Copies [begin, position) into the new buffer 8 bytes at a time, skipping the loop
            // when the position is begin. Afterwards $2 points at the slot for the new value.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool compareTemp_4 = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));  // move $2, $19
            if (!compareTemp_4)
            {
                // $4 is the loop's stop address; the loop ends when the source pointer $3 equals
                // the insert position.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $4, $16
                bool compareTemp_5;
                do
                {
                    // R5900: Ldl
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u);
                    // R5900: Ldr
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    // R5900: Sdl
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                    // R5900: Sdr
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    compareTemp_5 = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (!compareTemp_5);
            }
            // R5900: Ldl
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7u);
            // R5900: Ldr
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
            // R5900: Sdl
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            // The value at $18 has just been stored at $2. Reading through the unadjusted pointer
            // works here because the old buffer stays in place until it is passed on at the end.
            // $5 now starts the copy of [position, end).
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $5, $16
            // R5900: Sdr
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            bool compareTemp_6 = ctx->GetU64(5) == ctx->GetU64(3);
            // Advances $2 past the new value's slot, so the remaining elements land directly after
            // it.
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            if (!compareTemp_6)
            {
                bool compareTemp_7;
                do
                {
                    // R5900: Ldl
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                    // R5900: Ldr
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                    // R5900: Sdl
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    // R5900: Sdr
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    compareTemp_7 = ctx->GetU64(5) == ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (!compareTemp_7);
            }
            // $16 takes the new end, which is the new base + (count + 1) * 8.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // move $16, $2
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool compareTemp_8 = ctx->GetU64(2) == ctx->GetU64(0);
            // $4 keeps the old begin. It is both the zero test below and the argument to
            // sub_003C0540.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));  // move $4, $3
            if (!compareTemp_8)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true) {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
            }
            // $2 = new base + byte size gives the new capacity end. It is recomputed after the
            // call because $2 is the MIPS return register and the callee may change it.
            bool compareTemp_9 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if (!compareTemp_9)
            {
                // The link register gets a guest address 0x1B8 bytes past this function's entry.
                ctx->SetU64(31, 3498456ul);
                // Nested function call
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }
            // Writes the header back as end, capacity end, then begin. E.g. 3 old elements at a
            // new base B give an end of B+32 and a capacity end of B+48.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(19));
        }
        // Restore saved registers and return
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // The return address is reloaded from the frame before the stack is released, and OnReturn
        // receives it.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function address: 0x00356208
    public static unsafe void sub_00356208(CpuContext* ctx, byte* ram)
    {
        // Runtime redirect check: if a mod has hooked this address, dispatch to the hook
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3498504u, ctx, ram)) return;
        // The same frame layout and steps as sub_00356020 follow. Only the hook address and the
        // two $31 values differ, at the same offsets 0xF4 and 0x1B8 from this entry. The two
        // bodies are separate copies, so a change to one does not reach the other.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move $16, $5
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $17, $4
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // R5900: Store 64-bit
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The end and capacity end are compared; equality selects the reallocating else branch.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        bool compareTemp_0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // move $18, $6
        if (!compareTemp_0)
        {
            // If the value pointer lies in [position, end), the source becomes value+8, because
            // the shift moves that element up one slot.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(16) ? 1 : 0));
            bool compareTemp_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18
            if (compareTemp_1)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(18) + 8);
                if (ctx->GetU64(2) == 0ul) {
                    ctx->SetU64(4, ctx->GetU64(18));  // move $4, $18
                }
            }
            // R5900: Ldl
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            // R5900: Ldr
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // R5900: Sdl
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
            // R5900: Sdr
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // move $3, $2
            ctx->SetS32(2, ctx->GetS32(2) + -8);
            // Shifts the elements from position up to end-16 one slot higher, top down, after the
            // last element has been copied to end.
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                bool compareTemp_2;
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                    // R5900: Ldl
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                    // R5900: Ldr
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    // R5900: Sdl
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                    compareTemp_2 = ctx->GetU64(2) == ctx->GetU64(16);
                    // R5900: Sdr
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                } while (!compareTemp_2);
            }
            // R5900: Ldl
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u);
            // R5900: Ldr
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
            // R5900: Sdl
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u);
            // R5900: Sdr
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
            // After the value is stored at the position, the end grows by 8 bytes.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        else
        {
            // The new capacity is twice the element count, or 1 for an empty array; e.g. 5
            // elements give 10.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0ul) {
                ctx->SetU64(4, ctx->GetU64(3));  // move $4, $3
            }
            bool compareTemp_3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 5111808);
            if (!compareTemp_3)
            {
                // The byte size (capacity << 3) goes to sub_003C0748 in $4, and $20 keeps it for
                // the capacity end.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(8, 5111808);
                ctx->SetS32(5, ctx->GetS32(5) + -15920);
                ctx->SetS32(8, ctx->GetS32(8) + -15912);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // move $6, $0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
                ctx->SetS32(9, 209);
                // The link register gets a guest address 0xF4 past this function's entry.
                ctx->SetU64(31, 3498748ul);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));  // move $20, $2
                // Nested function call
                sub_003C0748(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // move $19, $2
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));  // move $19, $0
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));  // move $20, $0
            }
            // Copies the prefix [begin, position) into the new buffer; $2 ends at the slot for the
            // new value.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool compareTemp_4 = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));  // move $2, $19
            if (!compareTemp_4)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $4, $16
                bool compareTemp_5;
                do
                {
                    // R5900: Ldl
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u);
                    // R5900: Ldr
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    // R5900: Sdl
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                    // R5900: Sdr
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    compareTemp_5 = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (!compareTemp_5);
            }
            // R5900: Ldl
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7u);
            // R5900: Ldr
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
            // R5900: Sdl
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $5, $16
            // R5900: Sdr
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            // After the value is placed, $2 steps past it so the suffix [position, end) follows.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            bool compareTemp_6 = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            if (!compareTemp_6)
            {
                bool compareTemp_7;
                do
                {
                    // R5900: Ldl
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                    // R5900: Ldr
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                    // R5900: Sdl
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    // R5900: Sdr
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    compareTemp_7 = ctx->GetU64(5) == ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (!compareTemp_7);
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // $16 becomes the new end, one element past the copied data.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // move $16, $2
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool compareTemp_8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));  // move $4, $3
            if (!compareTemp_8)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true) {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
            }
            bool compareTemp_9 = ctx->GetU64(4) == ctx->GetU64(0);
            // The capacity end (base + byte size) is recomputed after sub_003C0540 because that
            // call may change $2.
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if (!compareTemp_9)
            {
                ctx->SetU64(31, 3498944ul);
                // Nested function call
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }
            // Stores the new end, capacity end and base into the header.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(19));
        }
        // Restore saved registers and return
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // OnReturn receives the caller's return address reloaded from the frame.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function address: 0x003563F0
    public static unsafe void sub_003563F0(CpuContext* ctx, byte* ram)
    {
        // Runtime redirect check: if a mod has hooked this address, dispatch to the hook
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3498992u, ctx, ram)) return;
        // ORing with $0 loads 0xFFFF. The comparison is on all 64 bits, so $5 must hold exactly
        // 0xFFFF for anything to happen.
        ctx->SetU64(2, ctx->GetU64(0) | 65535u);
        bool compareTemp_0 = ctx->GetU64(5) == ctx->GetU64(2);
        if (compareTemp_0)
        {
            bool compareTemp_1 = ctx->GetU64(4) == ctx->GetU64(0);
            // The copy also requires $4 to be nonzero. $2 is set before that test, so it is
            // changed even when nothing is copied.
            ctx->SetS32(2, 4915200);
            if (!compareTemp_1)
            {
                // $4 is overwritten only after its zero test. The source is 4915200 + 26392 =
                // 4941592. The destination offset 4294939920 wraps in 32-bit arithmetic to -27376,
                // giving 5439488 - 27376 = 5412112.
                ctx->SetS32(4, 5439488);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 26392u));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294939920u, ctx->GetU32(3));
            }
        }
        // R5900: jr
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function address: 0x00356418
    public static unsafe void sub_00356418(CpuContext* ctx, byte* ram)
    {
        // Runtime redirect check: if a mod has hooked this address, dispatch to the hook
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3499032u, ctx, ram)) return;
        // Adds 48 to $29, releasing 48 bytes of stack, then enters sub_00356420 directly. This
        // method issues no OnReturn of its own after that call.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00356420(ctx, ram);
    }
}
