/*
 * Two routines run against a guest register file (`CpuContext`) and a flat guest memory (`ram`);
 * every value passes through numbered registers and guest addresses rather than C# locals. Both
 * read the same global pointer word at 0x510000 − 22888, pass it as the first argument to
 * sub_001DFEA0 together with a 16-bit index, and act on the record that call returns. sub_00318178
 * walks a range bounded by two cursors and pushes per-record float data into other records through
 * sub_00196EA8. sub_00318310 fills a table of 4-byte slots, one per index, with newly built
 * 176-byte records, then updates those records and finishes with calls on the handle at offset 28.
 * Each routine saves the registers it reuses on the guest stack, restores them before returning,
 * and ends by handing register 31 to `RuntimeDispatcher.OnReturn`.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its object in register 4 and keeps it in register 18. It reads two cursors through
    /// sub_0017BF68, walks from the first to the second, and for each element with a record it
    /// stores a float, looks up a related record and may forward its 12-byte data. A 128-byte stack
    /// frame holds registers 16–20 and 31, plus locals at offsets 16–28.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00318178(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry, the method returns at once, before the stack
        // pointer or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x00318178, ctx, ram))
            return;

        // The frame reserves 128 bytes. Saved registers sit at offsets 32–127, and the offsets
        // below 32 serve as scratch slots and as the three-float argument block.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Together with the OR two lines down this builds 0x20000 | 0x8000 = 163840, an offset
        // added to the base word at offset 28 of the object.
        ctx->SetS32(2, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // Adding register 0, used throughout as the zero operand, makes a plain copy, so register
        // 18 keeps the incoming object for the whole method.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        // The word at base + 163840 + 11536 is tested before register 3 is overwritten on the next
        // line, so the branch depends on the loaded value and not on 5308416.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 11536u));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, 5308416);
        // The word is replaced only when it is nonzero. It becomes the global at 0x510000 − 17692
        // (5290724) with its lowest bit flipped, so a global of 6 stores 7 and a global of 7
        // stores 6.
        if (!b)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294949604u));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 11536u, ctx->GetU32(2));
        }

        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // This global pointer is held in register 19 for the whole loop. Its fields at +8 and +4
        // feed the two cursor calls, and it is the first argument to sub_001DFEA0.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u));
        // Register 31 gets the value that the called routine uses as its return link. Each call
        // below is preceded by such a value.
        ctx->SetU64(31, 3244500ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        RecompiledFunctions.sub_0017BF68(ctx, ram);
        // The result sub_0017BF68 wrote to sp+16 is copied to sp+24, which becomes the moving
        // cursor that sub_001E5650 advances at the bottom of the loop.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        ctx->SetS32(20, ctx->GetS32(29) + 28);
        // The end cursor at sp+28 is recomputed from the global's field at +4 on every pass, so a
        // change to that field during the walk moves the stopping point. The loop stops as soon as
        // the two cursor words are equal, so an empty range does no work.
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3244768ul);
            ctx->SetS32(5, ctx->GetS32(19) + 4);
            RecompiledFunctions.sub_0017BF68(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                break;
            }

            // The cursor is copied to sp+20 so that sub_0017BEC0 works on a copy and the real
            // cursor at sp+24 stays untouched until sub_001E5650 runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
            ctx->SetU64(31, 3244528ul);
            ctx->SetS32(4, ctx->GetS32(29) + 20);
            RecompiledFunctions.sub_0017BEC0(ctx, ram);
            // The element is read from offset 4 of the address sub_0017BEC0 left in register 2. A
            // zero element skips straight to the cursor advance.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            bool d = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 131072);
            if (!d)
            {
                // Before the lookup, the float at base + 163840 + 30948 is copied into the element
                // at +80, and the element's 16-bit field at +10 becomes the lookup index.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 10u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30948u));
                ctx->SetU64(31, 3244572ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetFpuBits(0));
                RecompiledFunctions.sub_001DFEA0(ctx, ram);
                // Register 16 holds the looked-up record. The block below runs only when the
                // element's word at +60 is nonzero, the record is nonzero, and the record's word
                // at +76 is nonzero.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8u)));
                        // A nonzero 16-bit field at +8 just loads the first float. When it is
                        // zero, the record's 12 bytes at +64..+75 are first copied to +160..+171
                        // of two areas, base + 194216 (0x20000 | 63144) and base + 194580 (0x20000
                        // | 63508).
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                            ctx->SetS32(2, 131072);
                            ctx->SetU64(2, ctx->GetU64(2) | 63144ul);
                            ctx->SetS32(3, 131072);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                            ctx->SetU64(3, ctx->GetU64(3) | 63508ul);
                            // The left/right double-word pair loads 8 bytes from +64..+71 whatever
                            // their alignment, and the separate word at +72 completes the 12
                            // bytes.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 71u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 64u);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                            // The store pair mirrors the load, writing the 8 bytes to +160..+167,
                            // and the word goes to +168.
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 167u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 160u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 168u, ctx->GetU32(5));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 71u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 64u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 167u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 160u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 168u, ctx->GetU32(4));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                        }

                        // The three floats at record +64, +68 and +72 are copied to sp+0, sp+4 and
                        // sp+8. Register 6 points at that block when sub_00196EA8 is called with
                        // the base handle and the record's field at +8.
                        ctx->SetS32(2, ctx->GetS32(16) + 64);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                        ctx->SetU64(31, 3244744ul);
                        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8u)));
                        RecompiledFunctions.sub_00196EA8(ctx, ram);
                        // Clearing +76 after the call makes later passes skip this record until
                        // something sets that word again.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
                    }
                }
            }

            // Every pass, including ones with a zero element, ends by advancing the cursor at
            // sp+24 through sub_001E5650.
            ctx->SetU64(31, 3244756ul);
            ctx->SetS32(4, ctx->GetS32(29) + 24);
            RecompiledFunctions.sub_001E5650(ctx, ram);
        }

        // The saved registers are reloaded from the same offsets they were stored to, and the 128
        // bytes are released before control returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes its object in register 4 and keeps it in register 17. It sizes a table of 4-byte slots
    /// from the count at +44, fills slot i with a new record or zero, passes a stack parameter
    /// block to sub_00196FF0, updates each filled record from index 1 on, and finishes with two
    /// calls on the handle at +28.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00318310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00318310, ctx, ram))
            return;

        // The frame reserves 352 bytes. Registers 16–23, 30 and 31 are saved at offsets 192–351,
        // and the lower offsets hold a parameter block and scratch areas.
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        ctx->SetU64(31, 3244872ul);
        // Register 18 starts at zero and is the slot index for the first loop.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        RecompiledFunctions.sub_003479F0(ctx, ram);
        // The count at +44 times four gives the byte size passed to sub_003C0418; a count of 3
        // gives 12 bytes.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        ctx->SetS32(2, 1);
        // The object's word at +16 is set to 1 before the table is requested.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        ctx->SetU64(31, 3244892ul);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        RecompiledFunctions.sub_003C0418(ctx, ram);
        // Addresses of stack areas (sp+80, +128, +140, +116, +92) are parked at sp+160..176.
        // Register 30 holds sp+104, which is why register 30 is among the saved registers.
        ctx->SetS32(3, ctx->GetS32(29) + 80);
        ctx->SetS32(5, ctx->GetS32(29) + 140);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(29) + 116);
        ctx->SetS32(3, ctx->GetS32(29) + 128);
        ctx->SetS32(4, ctx->GetS32(29) + 92);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(3));
        ctx->SetS32(30, ctx->GetS32(29) + 104);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(5));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(4));
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944408u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        // The count is read again and the test is taken before register 2, returned by
        // sub_003C0418, is stored at +40 as the table base. A count of zero or less leaves every
        // slot unfilled.
        bool b = ctx->GetS64(4) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(2));
        if (!b)
        {
            // Fixed addresses are computed once for the loop: register 19 = 4925952, register 23 =
            // 4928768, register 22 = 4926032 (register 19 + 80) and register 21 = 3438976.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4915200);
            ctx->SetS32(19, ctx->GetS32(2) + 10752);
            ctx->SetS32(23, ctx->GetS32(3) + 13568);
            ctx->SetS32(2, 3407872);
            ctx->SetS32(22, ctx->GetS32(19) + 80);
            ctx->SetS32(21, ctx->GetS32(2) + 31104);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            bool e;
            do
            {
                ctx->SetU64(31, 3245000ul);
                // The index is masked to 16 bits for the lookup; index 65536 would look up entry
                // 0.
                ctx->SetU64(5, ctx->GetU64(18) & 65535ul);
                RecompiledFunctions.sub_001DFEA0(ctx, ram);
                ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 10u)));
                // A record whose 16-bit field at +10 is zero gets a zero slot. Slots are at base +
                // index × 4, so index 2 writes at base + 8.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                }
                else
                {
                    ctx->SetU64(31, 3245020ul);
                    ctx->SetS32(4, 176);
                    // A 176-byte request returns the new record in register 2, and the record is
                    // held in register 16 and initialised by sub_0017C688.
                    RecompiledFunctions.sub_003C03B0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3245032ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    RecompiledFunctions.sub_0017C688(ctx, ram);
                    // The signed 16-bit value at register 19 + 80 is an offset added to the
                    // record. The code word at +4 of register 22 is the target called indirectly
                    // with that adjusted pointer.
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 80u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                    uint c = (ctx->GetU32(2));
                    ctx->SetU64(31, 3245056ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(c, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // The new record is stored in its slot and tagged with its own index at +64.
                    // Register 21's address goes at +52, and the record is handed with the handle
                    // at +28 to sub_00196308.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(18));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                    ctx->SetU64(31, 3245092ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(21));
                    RecompiledFunctions.sub_00196308(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                }

                // The count is re-read from +44 after each pass and compared as signed. A count
                // that grows or shrinks during the loop changes how many slots are visited.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
                e = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is reset to the global pointer because the calls in the body replace
                // it.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            } while (e);
        }

        // The parked stack addresses and register 30 are copied into the parameter block at
        // sp+0..76, with sp+76 set to zero.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(5));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(30));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(5));
        // sub_00196FF0 runs only when the handle at +28 is nonzero. It gets float register 12 from
        // the object's +48 and register 5 pointing at the parameter block.
        bool f = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(0));
        if (!f)
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
            ctx->SetU64(31, 3245200ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            RecompiledFunctions.sub_00196FF0(ctx, ram);
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        // The second pass starts at index 1, so slot 0 is never updated here. With a count of 1 or
        // less the loop is skipped entirely.
        ctx->SetS32(18, 1);
        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
        bool g = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
        if (!g)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            while (true)
            {
                // The table base in register 3 is reloaded before each further pass because the
                // calls in the body may replace register 3.
                ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool h = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(6, 5308416);
                // Zero slots are skipped. For a filled slot the record at the same index is looked
                // up again and passed to sub_001BA990.
                if (!h)
                {
                    ctx->SetU64(5, ctx->GetU64(18) & 65535ul);
                    ctx->SetU64(31, 3245256ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944408u));
                    RecompiledFunctions.sub_001DFEA0(ctx, ram);
                    ctx->SetU64(31, 3245264ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    RecompiledFunctions.sub_001BA990(ctx, ram);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    // The float at sp+20 of the parameter block is multiplied by float register 0
                    // as left by sub_001BA990, and the product is stored at record +144.
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetFpuBits(1));
                    // The pointer at sp+16, set to sp+104 above, is the source of 12 bytes copied
                    // to record +148..+159.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 155u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 148u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(4));
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    continue;
                }

                break;
            }
        }

        // The handle at +28 is tested before register 16's saved value is reloaded. When the
        // handle is nonzero, sub_00196F58 and sub_00196F38 run on it in that order, and register
        // 16 is reloaded again afterwards so it holds the caller's value on both paths.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        bool i = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        if (!i)
        {
            ctx->SetU64(31, 3245344ul);
            RecompiledFunctions.sub_00196F58(ctx, ram);
            ctx->SetU64(31, 3245352ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            RecompiledFunctions.sub_00196F38(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        }

        // The remaining saved registers are reloaded and the 352 bytes released before returning
        // through the dispatcher with the link from register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
