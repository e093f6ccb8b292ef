/*
 * Decides an outcome for the object passed in register 4 and returns a status code in register 2
 * (7, 2, 8, 5 or 18), writing results through the pointers passed in registers 5 and 6 on some
 * paths. Arguments and results move through the CpuContext register file and guest memory in ram,
 * and every path past the entry check restores registers 16–22 and 31 from the 160-byte stack
 * frame before RuntimeDispatcher.OnReturn. Before each helper call the resume address is stored in
 * register 31, and table-driven calls go through RuntimeDispatcher.CallIndirect. Paths reach the
 * shared exit L3 directly or through L0, which sets status 7.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_001AA6D0 @ 0x001AA6D0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_001AA6D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // without building a frame or touching registers.
        if (RuntimeDispatcher.CheckEntry(0x001AA6D0u, ctx, ram)) return;

        // Opens a 160-byte frame: registers 16–22 are saved as 128-bit values at offsets 48–144
        // and the return address at offset 32, and L3 reloads them from the same offsets, so the
        // two sets of offsets must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(20));
        // Adding register 0, which reads as zero, is a plain copy; the three arguments move into
        // registers 17, 20 and 22 so they survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(22));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(18));
        // sub_00215868 gets the address 132 bytes into the argument object with 8 in register 5,
        // and only the bit with value 8 of the signed halfword at the returned address is kept.
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
        ctx->SetU64(31, 0x001AA70Cu);
        ctx->SetS32(5, 8);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(3) & 8UL);
        // A set bit continues at L1; a clear bit falls into L0 and returns 7.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            goto L1;
        }

    L0:
        const int __delaySlot_337496_3 = 1;
        ctx->SetS32(2, 7);
        if (__delaySlot_337496_3 != 0)
        {
            goto L3;
        }

    L1:
        ctx->SetU64(31, 0x001AA72Cu);
        // sub_001DCA20 is called with the argument object; its result, kept in register 19,
        // supplies the word at offset 76 (register 18) that the later checks compare against the
        // argument object.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DCA20(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1376U));
        // The test on the halfword at offset 1376 is taken before register 18 is loaded, so that
        // load does not change which branch runs.
        bool tmp337504 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76U));
        if (!tmp337504)
        {
            // With a nonzero halfword, register 2 becomes bit 2 of the unsigned halfword at offset
            // 192 of the object whose address is at offset 1424; for example 0x0004 gives 1 and
            // 0x0003 gives 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1424U));
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192U));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
            const int __delaySlot_337507_2 = 1;
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if (__delaySlot_337507_2 != 0)
            {
                goto L2;
            }
        }

        // A zero halfword at offset 1376 leaves the flag at 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

    // With the flag set, the comparison block is skipped and control goes straight to the
    // sub_001AEAD0 check.
    L2:
        bool tmp337508 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(18) + 132);
        if (!tmp337508)
        {
            // Reads a signed halfword through sub_00215868 with 29 in register 5, first for
            // register 18's field at 132 and then for the argument's; equal values skip to the
            // sub_001AEAD0 check.
            ctx->SetU64(31, 0x001AA764u);
            ctx->SetS32(5, 29);
            sub_00215868(ctx, ram);
            ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            ctx->SetU64(31, 0x001AA774u);
            ctx->SetS32(5, 29);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            bool tmp337512 = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetS32(4, 8);
            if (!tmp337512)
            {
                // When they differ, the halfword at offset 18 of the structure whose address is at
                // offset 232 of register 18 must equal 8; any other value returns status 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232U));
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18U));
                bool tmp337514 = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetS32(2, 2);
                if (tmp337514)
                {
                    goto L3;
                }

                // Scans entries from the start address at offset 1488 up to the end address at
                // offset 1492, 168 bytes apart, comparing each entry's word at offset 108 with
                // register 18; equal start and end skip the scan.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1492U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1488U));
                bool tmp337516 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (!tmp337516)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108U));
                    while (true)
                    {
                        // The match test uses the word read before the pointer advances; with two
                        // entries it checks start+108 and start+276 and stops when the pointer
                        // reaches start+336, and any hit returns 7 through L0.
                        bool tmp337521 = ctx->GetU64(2) == ctx->GetU64(18);
                        ctx->SetS32(4, ctx->GetS32(4) + 168);
                        if (tmp337521)
                        {
                            goto L0;
                        }

                        if (ctx->GetU64(4) == ctx->GetU64(3))
                        {
                            break;
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108U));
                    }
                }

                // A scan that finds no match returns status 2.
                const int __delaySlot_337523_2 = 1;
                ctx->SetS32(2, 2);
                if (__delaySlot_337523_2 != 0)
                {
                    goto L3;
                }
            }
        }

        // When sub_001AEAD0 returns nonzero, a call is made through the table whose address is the
        // first word of the object at offset 1520: the table's signed halfword at 136 is added to
        // that object's address to form register 4, and its word at 140 is the target.
        ctx->SetU64(31, 0x001AA7D0u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001AEAD0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140U));
            uint tmp337532 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001AA7F0u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp337532, ctx, ram);
            // A nonzero result from that call stores 4 at offset 140 of the register 19 object and
            // returns 7.
            bool tmp337535 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 4);
            if (!tmp337535)
            {
                ctx->SetS32(2, 7);
                const int __delaySlot_337537_4 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 140U, ctx->GetU32(3));
                if (__delaySlot_337537_4 != 0)
                {
                    goto L3;
                }
            }

            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        }

        // Register 21 holds 1 from here on; it is both the value written through the register 20
        // pointer and the value the halfword at offset 1352 is compared with.
        ctx->SetU64(31, 0x001AA810u);
        ctx->SetS32(21, 1);
        sub_001CC218(ctx, ram);
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1352U));
        // Any value other than 1 writes 1 through the register 20 pointer and ends with status 18.
        if (!(ctx->GetU64(2) == ctx->GetU64(21)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(21));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AA828u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_001E5030 gets the register 19 object and the argument object; a nonzero result
            // returns 8.
            sub_001E5030(ctx, ram);
            bool tmp337547 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 8);
            if (tmp337547)
            {
                goto L3;
            }

            ctx->SetU64(31, 0x001AA838u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 16 takes sub_00253730's result; when it is zero, or the first table call
            // below returns zero, register 16 becomes 1 and control goes to the block that writes
            // 53.
            sub_00253730(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                ctx->SetU64(31, 0x001AA84Cu);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236U));
                // Each of the two table calls finds its object through sub_0019ECD0 applied to the
                // word at offset 236 of register 16, takes the adjustment from table offset 112
                // and the target from 116, and passes 26 and then 27 in register 5.
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, 26);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112U));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116U));
                uint tmp337557 = ctx->GetU32(6);
                ctx->SetU64(31, 0x001AA864u);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp337557, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, 1);
                }
                else
                {
                    ctx->SetU64(31, 0x001AA874u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236U));
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, 27);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112U));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116U));
                    uint tmp337562 = ctx->GetU32(6);
                    ctx->SetU64(31, 0x001AA88Cu);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp337562, ctx, ram);
                    // Shifting left and then arithmetically right by 16 keeps the low halfword
                    // sign-extended, so 0x0001FFFF becomes -1 and 0x00010000 becomes 0; a zero
                    // result returns 7.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    ctx->SetS32(18, ctx->GetS32(2) >> 16);
                    bool tmp337565 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    if (tmp337565)
                    {
                        goto L0;
                    }

                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001AA8A8u);
                    ctx->SetS32(6, 8);
                    // sub_0047C480 gets the 8-byte stack area at offset 16 with 0 and 8, and the
                    // halfword at offset 120 of register 19 is then stored at the start of that
                    // area.
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 120U));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
                    ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16U, (ushort)ctx->GetU32(3));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    // The left/right doubleword load and store pair copies the 8 bytes at stack
                    // offset 16 to stack offset 0 without needing alignment, and register 6 points
                    // at that copy for the call below.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23)
                        ;
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16)
                        ;
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7)
                        ;
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29))
                        ;
                    // The call through the table at offset 80 of the argument object (adjustment
                    // at 232, target at 236) receives register 16, the stack copy, register 18 and
                    // zero; a zero result returns 7.
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 232U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 236U));
                    uint tmp337598 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001AA8E4u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp337598, ctx, ram);
                    bool tmp337601 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (tmp337601)
                    {
                        goto L0;
                    }

                    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 120U));
                    ctx->SetU64(31, 0x001AA8F8u);
                    ctx->SetS32(5, 18);
                    // On success sub_001DD9B8 runs twice on the argument object, first with 18 and
                    // the halfword at offset 120 of register 19, then with 32 and 0.
                    sub_001DD9B8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, 32);
                    ctx->SetU64(31, 0x001AA908u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001DD9B8(ctx, ram);
                    ctx->SetS32(3, 3);
                    ctx->SetS32(2, 5);
                    // Writes 3 as a 64-bit value through the register 22 pointer and 1 through the
                    // register 20 pointer, then returns 5.
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(22), ctx->GetU64(3));
                    const int __delaySlot_337625_4 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(21));
                    if (__delaySlot_337625_4 != 0)
                    {
                        goto L3;
                    }
                }
            }

            // The store address is 5308416 plus 4294945024, which wraps in 32-bit arithmetic to
            // 22272 below 5308416; register 16 is always 1 on arrival, so 1 is stored there.
            ctx->SetS32(2, (int)(5308416U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024U, ctx->GetU32(16));
            // The halfword at offset 72 is set to 53, and 53 also goes in register 5 for the call
            // through the table at offset 80 (adjustment at 56, target at 60).
            ctx->SetS32(3, 53);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
            ctx->SetS32(5, 53);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72U, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
            uint tmp337643 = ctx->GetU32(3);
            ctx->SetU64(31, 0x001AA944u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp337643, ctx, ram);
            // Afterwards -1 is written as a 64-bit value through the register 22 pointer and 1
            // through the register 20 pointer, and L0 returns 7.
            ctx->SetS32(2, -1);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(22), ctx->GetU64(2));
            const int __delaySlot_337647_3 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(16));
            if (__delaySlot_337647_3 != 0)
            {
                goto L0;
            }
        }

        // Reached only when the halfword at offset 1352 is not 1.
        ctx->SetS32(2, 18);

    // Shared exit: reloads the saved registers from the frame and releases the 160 bytes, then
    // hands the return address to the dispatcher with the status left in register 2.
    L3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U))
            ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U))
            ;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U))
            ;
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U))
            ;
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U))
            ;
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U))
            ;
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U))
            ;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U))
            ;
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
