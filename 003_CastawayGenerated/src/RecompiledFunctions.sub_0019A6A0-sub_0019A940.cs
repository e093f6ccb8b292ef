/*
 * Three routines run entirely through a CpuContext register file and a flat ram buffer. Register
 * 29 serves as the stack pointer, 31 as the return address, 4–7 as arguments and 2 as the result.
 * Each routine first asks RuntimeDispatcher.CheckEntry whether to run. It then saves its
 * callee-saved registers in a stack frame, does its work through Ps2Memory reads and writes and
 * calls to other routines, restores the registers and hands the return address to OnReturn.
 * sub_0019A940 builds a record for an object, counts items, has sub_0019A7E0 fill an array of
 * 32-byte records for them, and then calls sub_0019CEA0 once per entry. sub_0019A6A0 separately
 * walks a pointer list and invokes handlers found through each element.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the word array whose start and end addresses are at offsets 144 and 148 of the object
    /// in register 4. For each element whose float at offset 48 is above zero, it calls two
    /// handlers found through the element's pointer at offset 92, passing register 5 through
    /// unchanged. If any handler ran and the word at object+164 is nonzero, a second pass calls
    /// only the second handler again.
    /// </summary>
    public static void sub_0019A6A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped, so no frame is built and OnReturn is
        // not reached from this routine.
        if (RuntimeDispatcher.CheckEntry(0x0019A6A0u, ctx, ram)) return;

        // Reserves 128 bytes and stores registers 16–21 as 128-bit values, the return address at
        // offset 0 and float register 20 at offset 112; the tail reloads each from the same slot.
        ctx->SetS32(29, (ctx->GetS32(29) + (-128)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
        // Registers 18 and 19 keep the object and the pass-through argument, because registers 4
        // and 5 are rewritten for every handler call.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));
        // Register 3 points at the list header: its word 0 is the start address and its word at +4
        // is the end address.
        ctx->SetS32(3, (ctx->GetS32(18) + (144)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetFpuBits(20));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // Equal start and end means an empty list, so no handler is called, register 20 stays 0
        // and only the restore path runs.
        bool bcr0 = (ctx->GetU64(17) == ctx->GetU64(2));
        // Register 20 is the flag that some handler ran; the loop sets it to 1, and the code after
        // the loop tests it.
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!bcr0)
        {
            // Float register 20 gets all-zero bits, that is 0.0, and CompareLt(0.0, f0) selects
            // only elements with a strictly positive value at offset 48.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            // Register 21 keeps the header address so the end word can be read again after each
            // element.
            ctx->SetU64(21, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                bool bcr1 = !ctx->Cop1Condition;
                // Register 5 is reset from register 19 before each call, so every handler receives
                // the same value.
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (!bcr1)
                {
                    // Each handler entry is a signed 16-bit value added to the element address to
                    // form register 4, followed by a 32-bit target address. The first entry sits
                    // at +40/+44 of the table and the second at +48/+52. For example, an element
                    // at 0x100000 with a halfword of -8 gives register 4 = 0xFFFF8.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 92u)));
                    ctx->SetS32(20, 1);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44u)));
                    uint t2small = ctx->GetU32(2);
                    // Register 31 gets the address following the call, which is the return point
                    // carried into the dispatched handler; the second call does the same.
                    ctx->SetU64(31, 0x0019A71Cu);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t2small, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 92u)));
                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                    // In this pass the second handler receives 1 in register 6, while the second
                    // pass gives it 0.
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
                    uint t2small1 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0019A738u);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t2small1, ctx, ram);
                }
                // The end address is read from the header again on every step, so the comparison
                // uses whatever end the header holds after the handlers ran.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4u)));
                // The cursor advances one 4-byte pointer at a time, and the loop stops when it
                // equals the end.
                ctx->SetS32(17, (ctx->GetS32(17) + 4));
                if (((ctx->GetU64(17) == ctx->GetU64(2))))
                {
                    break;
                }

                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }

        }

        // Register 20 is still 0 when the list was empty or no element passed the float test; only
        // register 16 is reloaded here before the shared restore.
        if (((ctx->GetU64(20) == ctx->GetU64(0))))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        }
        else
        {
            // The word at object+164 gates the second pass; when it is zero, the routine goes
            // straight to restoring registers.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 164u)));
            bool bne = ((ctx->GetU64(2) != ctx->GetU64(0)));
            ctx->SetS32(3, (ctx->GetS32(18) + (144)));
            if (bne)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 144u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
                bool bne1 = ((ctx->GetU64(17) != ctx->GetU64(2)));
                // In this pass register 16 holds the header address and register 7 holds the
                // current element.
                ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (bne1)
                {
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    while (true)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 48u)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                        bool bcr0_1 = !ctx->Cop1Condition;
                        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                        if (!bcr0_1)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 92u)));
                            // Only the second handler entry is called here, with register 6 = 0
                            // and register 5 again taken from register 19.
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52u)));
                            uint t2small_1 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x0019A7A4u);
                            ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t2small_1, ctx, ram);
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                        ctx->SetS32(17, (ctx->GetS32(17) + 4));
                        if (((ctx->GetU64(17) == ctx->GetU64(2))))
                        {
                            break;
                        }

                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }

                }

            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        }

        // Restores in the reverse of the save layout, then pops the 128 bytes before handing the
        // return address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetS32(29, (ctx->GetS32(29) + (128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the array at register 4 with pointers to new 32-byte records, one per item. The first
    /// item comes from sub_0019D900 applied to register 6, and each later item comes from
    /// sub_0019AE38 applied to the item before it. Register 5 sets how many slots are filled on
    /// that path.
    /// </summary>
    public static void sub_0019A7E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019A7E0u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-128)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // Arguments move into callee-saved registers: 16 gets the source (register 6), 18 the
        // array cursor and 20 the count.
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(20));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(17));
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(21));
        // Frame bytes 0–15 are left free, and the fallback path passes that area to sub_0019B190
        // as register 5.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019A814u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0019D900(ctx, ram);
        // Register 17 holds the current item address; a zero result from sub_0019D900 selects the
        // fallback path.
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool bne = ((ctx->GetU64(17) != ctx->GetU64(0)));
        ctx->SetS32(3, 1);
        if (bne)
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(16, 3);
            ctx->SetS32(4, 32);
            // The XOR leaves zero only when the item's first byte is 60. In that case the kind
            // stored at record+8 becomes 1; otherwise it stays 3.
            ctx->SetU64(2, (ctx->GetU64(2) ^ 60ul));
            ctx->SetS32(19, 1);
            ctx->SetU64(31, 0x0019A83Cu);
            if (((ctx->GetU64(2) == 0ul)))
            {
                ctx->SetU64(16, (ctx->GetU64(3)));
            }

            // sub_003C03B0 receives 32 in register 4, and its result in register 2 is used as the
            // record address: word 0 gets a fixed constant, word 4 the item address and word 8 the
            // kind.
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(16));
            ctx->SetS32(4, (ctx->GetS32(3) + 16744));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            // Register 3 becomes 1 only when the count is above 1; with a count of 0 or 1, exactly
            // one record is still written. For a count of 3, one record is written here and two in
            // the loop.
            ctx->SetU64(3, (ulong)((ctx->GetS64(19) < ctx->GetS64(20)) ? 1 : 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            bool beq = ((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(17));
            if (!beq)
            {
                // Loop state: register 19 holds the records still to write (count − 1), 21 keeps
                // the word-0 constant, 18 moves to the next slot and 20 supplies kind 1.
                ctx->SetS32(19, (ctx->GetS32(20) + (-1)));
                ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
                ctx->SetS32(18, (ctx->GetS32(18) + 4));
                ctx->SetS32(20, 1);
                while (true)
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0019A87Cu);
                    // Register 16 is reset to 3 before each item, so a previous item's kind 1 does
                    // not carry over.
                    ctx->SetS32(16, 3);
                    sub_0019AE38(ctx, ram);
                    ctx->SetS32(19, (ctx->GetS32(19) + (-1)));
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(4, 32);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(2, (ctx->GetU64(2) ^ 60ul));
                    ctx->SetU64(31, 0x0019A898u);
                    if (((ctx->GetU64(2) == 0ul)))
                    {
                        ctx->SetU64(16, (ctx->GetU64(20)));
                    }

                    sub_003C03B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(16));
                    ctx->SetS32(18, (ctx->GetS32(18) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(21));
                    // The loop ends once the remaining counter reaches zero, after that record has
                    // been stored and linked.
                    bool bne1 = ((ctx->GetU64(19) != ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(17));
                    if (!bne1)
                    {
                        break;
                    }
                }

            }

        }
        else
        {
            // Fallback: calls sub_0019B190 with the source, the frame scratch area, 2 and a
            // constant-derived address. A positive result leads to exactly one record; zero or a
            // negative result leaves the array untouched.
            ctx->SetS32(7, 4915200);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(7, (ctx->GetS32(7) + 14400));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0019A8D0u);
            ctx->SetS32(6, 2);
            sub_0019B190(ctx, ram);
            bool blez = ((ctx->GetS64(2) <= 0L));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!blez)
            {
                ctx->SetU64(31, 0x0019A8E0u);
                ctx->SetS32(5, 62);
                // sub_0047C668 receives the source and 62, and the record's item address is one
                // byte past its result.
                sub_0047C668(ctx, ram);
                ctx->SetS32(16, 3);
                ctx->SetS32(17, (ctx->GetS32(2) + 1));
                ctx->SetS32(3, 1);
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, 32);
                ctx->SetU64(2, (ctx->GetU64(2) ^ 60ul));
                ctx->SetU64(31, 0x0019A900u);
                if (((ctx->GetU64(2) == 0ul)))
                {
                    ctx->SetU64(16, (ctx->GetU64(3)));
                }

                sub_003C03B0(ctx, ram);
                ctx->SetS32(3, 4915200);
                // Only the first array slot is written on this path, whatever count register 5
                // held.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                ctx->SetS32(3, (ctx->GetS32(3) + 16744));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(17));
            }
        }

        // Reloads the saved registers from their frame slots and pops 128 bytes before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object in register 4 from the data in register 5. It stores a new block at +4
    /// and a one-slot array at +28 that points to a first 32-byte record. It then counts the items
    /// reachable from the block, gives the record a fresh array with one entry per item through
    /// sub_0019A7E0, and calls sub_0019CEA0 for each entry.
    /// </summary>
    public static void sub_0019A940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019A940u, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32(29) + (-112)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));
        ctx->SetS32(19, 1);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019A974u);
        ctx->SetS32(18, 3);
        // The result of sub_0047CA6C plus one is the size requested from sub_003C0418. The new
        // block is stored at object+4 and is then passed to sub_0047C954 together with the
        // original register 5.
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(31, 0x0019A97Cu);
        ctx->SetS32(4, (ctx->GetS32(2) + 1));
        sub_003C0418(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0019A98Cu);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
        sub_0047C954(ctx, ram);
        ctx->SetU64(31, 0x0019A994u);
        ctx->SetS32(4, 4);
        // A 4-byte block from sub_003C0418 goes to object+28, and it will hold the single pointer
        // to the first record.
        sub_003C0418(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        ctx->SetS32(4, 32);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(2));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        // Same test as in sub_0019A7E0: a first byte of 60 in the block at object+4 makes the kind
        // 1; otherwise it is 3.
        ctx->SetU64(2, (ctx->GetU64(2) ^ 60ul));
        ctx->SetU64(31, 0x0019A9B0u);
        if (((ctx->GetU64(2) == 0ul)))
        {
            ctx->SetU64(18, (ctx->GetU64(19)));
        }

        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));
        ctx->SetS32(3, (ctx->GetS32(3) + 16744));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(17));
        // Stores the record as the only element of the 4-byte block and sets object+16 to 1, the
        // length of that array.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(19));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0019A9E8u);
        // The record's +12 receives a pointer back to the object, and register 17 keeps the record
        // for the rest of the routine.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(16));
        sub_0019D900(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool bne = ((ctx->GetU64(4) != ctx->GetU64(0)));
        // Register 16 starts at 1, so the starting item counts itself.
        ctx->SetS32(16, 1);
        if (bne)
        {
            // Each sub_0019AE38 step adds one, except when it returns zero or returns an item
            // whose first two bytes are 60 then 47; either ends the scan without being counted.
            // For example, a start, then an item with first byte 5, then one beginning 60, 47
            // gives a count of 2.
            ctx->SetS32(20, 60);
            ctx->SetS32(19, 47);
            while (true)
            {
                ctx->SetU64(31, 0x0019AA08u);
                sub_0019AE38(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (((ctx->GetU64(4) == ctx->GetU64(0))))
                {
                    break;
                }

                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                if (((ctx->GetU64(2) != ctx->GetU64(20))))
                {
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    continue;
                }

                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 1u)));
                if (((ctx->GetU64(2) == ctx->GetU64(19))))
                {
                    break;
                }

                ctx->SetS32(16, (ctx->GetS32(16) + 1));
            }

            // The item count is stored at record+16.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(16));
        }
        else
        {
            // Fallback: register 16 is seeded from register 19, which is still 1, and becomes 0
            // when sub_0019B190 returns less than 1.
            ctx->SetS32(7, 4915200);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(7, (ctx->GetS32(7) + 14400));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, 2);
            ctx->SetU64(31, 0x0019AA50u);
            ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0019B190(ctx, ram);
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 1L) ? 1 : 0));
            if (((ctx->GetU64(2) != 0ul)))
            {
                ctx->SetU64(16, (ctx->GetU64(0)));
            }

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(16));
        }

        // With a count of zero or less, no array is built and record+28 keeps its earlier content.
        if (!((ctx->GetS64(16) > 0L)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        }
        else
        {
            ctx->SetU64(31, 0x0019AA6Cu);
            // Obtains an array of count 4-byte slots, stores it at record+28, and has sub_0019A7E0
            // fill it with the arguments (array, count, block at object+4).
            ctx->SetS32(4, (int)(ctx->GetU32(16) << 2));
            sub_003C0418(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0019AA80u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28u), ctx->GetU32(2));
            sub_0019A7E0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        }

        // Register 2 holds the count from record+16 on both branches, and a count of zero or less
        // skips the loop.
        bool blez = ((ctx->GetS64(2) <= 0L));
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!blez)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            // For each slot i from 0, calls sub_0019CEA0 with the record, that slot's record
            // pointer and the word at +4 of the slot's record. The count and array base are
            // reloaded from the record after each call.
            while (true)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 0x0019AAACu);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
                sub_0019CEA0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                if (((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    break;
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            }

        }

        // Restores registers 16–20 and the return address, then pops the 112-byte frame before
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
