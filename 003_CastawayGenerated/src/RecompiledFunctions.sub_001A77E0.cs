/*
 * Runs a fixed sequence of steps on the object whose address arrives in register 4 and stays in
 * register 18 for the whole call. ctx serves as the register file and ram as memory, with register
 * 29 as the stack pointer, register 31 as the return address and register 0 read as zero. It calls
 * two helpers on the object, then loops over items returned by sub_002558D0, calling handlers
 * found through each item's table. Next it hands over a reference held by the record that
 * sub_00251578 returns, notifies an attached handler, and calls sub_0034AC28 and sub_0034AE00. It
 * then walks several arrays, a list and buffers embedded in the object, passing non-zero buffer
 * pointers to sub_003C0540, and ends with sub_0020ECD8. Field addresses are parked in stack slots
 * at offsets 4 to 24 because helper calls may overwrite the argument registers.
 */
using Castaway.Generated;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// PS2 address: 0x001A77E0
        /// </summary>
        public static void sub_001A77E0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check for this function's own address (1734624, which is
            // 0x001A77E0) returns true, nothing below runs, not even the frame setup.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1734624, ctx, ram)) return;
            // Opens a 192-byte stack frame; every slot written below lies inside it, and the same
            // amount is added back just before the return.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            ctx->SetS32(2, 4915200);
            // Registers 16 to 23 and 30 are saved as full 128-bit values and register 31 as 64
            // bits, interleaved with other setup. The reads at the end restore each one from the
            // same offset. Offsets 0 to 24 hold parked addresses and 32 to 191 hold saved
            // registers, so any new slot must avoid both ranges.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            ctx->SetS32(2, ctx->GetS32(2) + 30240);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            // Copies the first argument into register 18, a saved register, so the object address
            // survives every call below. Adding register 0, which reads as zero, is how every
            // register copy is written here.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
            // Parks the incoming second argument at the frame base; it is reloaded only at the
            // end, as the second argument to sub_0020ECD8.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            ctx->SetS32(16, 5308416);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            // Keeps a copy of the base 5308416 in register 22. Register 16 is overwritten by each
            // sub_002558D0 result inside the loop, but the global at base minus 22908 must still
            // be reread on every pass.
            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetU64(31, 1734700);
            // Stores the word built in register 2 (4915200 plus 30240, giving 4945440) at offset
            // 80 of the object before the first helper call.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetU32(2));
            sub_001A9C88(ctx, ram);
            ctx->SetU64(31, 1734708);
            // Register 4 is set to the object again because sub_001A9C88 may leave argument
            // registers changed.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001A9DC8(ctx, ram);
            // The offset 4294944388 wraps in 32-bit address arithmetic to a subtraction of 22908,
            // so this reads the word at 5308416 minus 22908, which is 5285508. The other large
            // offsets below wrap the same way: 4294944428 is minus 22868 and 4294944424 is minus
            // 22872.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944388));
            // The first sub_002558D0 call gets zero as its second argument; later passes get the
            // unsigned halfword read from offset 192 of the previous item.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetU64(31, 1734792);
                sub_002558D0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero result from sub_002558D0 is the only way out of this loop.
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                // Offset 1520 of the item holds a pointer whose first word points to a table. The
                // signed halfword at table offset 344 is added to that pointer to form register 4,
                // and the word at offset 348 is the address called. Example: pointer 0x1000 with
                // halfword -8 calls the target with 0xFF8 in register 4.
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 344));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348));
                // The target address is taken out of register 2 before register 4 and the return
                // address are set, so it reaches CallIndirect unchanged.
                uint handler = ctx->GetU32(2);
                ctx->SetU64(31, 1734740);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                // A second handler call happens only when the first one returns the object's own
                // address in register 2. Either way, the next loop argument comes from the item's
                // zero-extended halfword at offset 192.
                if (ctx->GetU64(2) != ctx->GetU64(18))
                {
                    ctx->SetZ32(5, (uint)(ushort)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192));
                }
                else
                {
                    // Uses the same dispatch shape as above but through table offsets 304 and 308,
                    // with the object itself passed as the second argument in register 5.
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
                    uint innerHandler = ctx->GetU32(2);
                    ctx->SetU64(31, 1734776);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(innerHandler, ctx, ram);
                    ctx->SetZ32(5, (uint)(ushort)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192));
                }
                // Reloads the first argument for the next sub_002558D0 call from the global,
                // through register 22, since the handler calls may have changed register 4.
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944388));
            }
            // The field addresses at offsets 16, 1436, 1452, 1488, 512 and 1320 are stored in
            // stack slots because the calls that follow may overwrite the registers holding them.
            // Registers 30 and 23 keep the addresses at offsets 1340 and 540 in preserved
            // registers instead.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, ctx->GetS32(18) + 1488);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
            ctx->SetS32(30, ctx->GetS32(18) + 1340);
            ctx->SetS32(2, ctx->GetS32(18) + 16);
            ctx->SetS32(23, ctx->GetS32(18) + 540);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
            ctx->SetS32(2, ctx->GetS32(18) + 1452);
            // sub_00251578 is called with the global at base minus 22868 and the sign-extended
            // halfword at object offset 1376; its result is kept in register 21 for the handover
            // below.
            ctx->SetS32(5, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 1376));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
            ctx->SetS32(3, ctx->GetS32(18) + 1436);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
            ctx->SetU64(31, 1734860);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
            sub_00251578(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(18) + 512);
            ctx->SetS32(2, ctx->GetS32(18) + 1320);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24));
            // The handover block runs only when the word at offset 24 of that result equals this
            // object's address.
            bool notOwner = ctx->GetU64(2) != ctx->GetU64(18);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
            if (notOwner == false)
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944388));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                // Offsets 8272 and 8276 of the global hold the start and end pointers of an array
                // of 4-byte entries. The count is their difference shifted right by 2, so start
                // 0x2000 and end 0x2010 give 4 entries; a count of zero or less skips the scan.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8272));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8276));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                bool listEmpty = ctx->GetS64(2) <= 0;
                // Register 20 holds the value that will replace offset 24 of the record; it stays
                // zero when no entry matches.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (listEmpty == false)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944388));
                    ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
                    bool moreEntries;
                    do
                    {
                        // Each pass rereads the global and its start pointer, so an array moved or
                        // resized during sub_00250DE0 is used as it stands on the next pass.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8272));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                        ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        bool isSelf = ctx->GetU64(17) == ctx->GetU64(18);
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        // Entries equal to this object are skipped. For the others, the word
                        // reached through offsets 236, 56 and 28 is loaded into register 16, which
                        // survives the call, and compared by XOR with the result of sub_00250DE0
                        // on the record. A later match overwrites an earlier one, so the last
                        // matching entry wins.
                        if (isSelf == false)
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                            ctx->SetU64(31, 1734964);
                            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            sub_00250DE0(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(16) ^ ctx->GetU64(2));
                            if (ctx->GetU64(16) == 0) ctx->SetU64(20, ctx->GetU64(17));
                        }
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944388));
                        // The count is recomputed from the current start and end after each entry
                        // and compared as signed values; the loop continues while the index is
                        // below it.
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8272));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8276));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                        ctx->SetS32(3, ctx->GetS32(3) >> 2);
                        ctx->SetU64(3, (((ctx->GetS64(19) < ctx->GetS64(3)) ? true : false) ? (ulong)1 : (ulong)0));
                        moreEntries = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
                    } while ((moreEntries) == true);
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1735020);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                // After the scan, sub_001DD3D8 receives the object and the record, and only then
                // is offset 24 of the record overwritten with the chosen entry or zero.
                sub_001DD3D8(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24, ctx->GetU32(20));
            }
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1520));
            // Offset 1520 of the object may be zero. When it is set, offsets 8 and 12 of its table
            // give the pointer adjustment and the call target, which is called with 3 as the
            // second argument.
            bool noHandler = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (noHandler == false)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint notifyTarget = ctx->GetU32(3);
                ctx->SetU64(31, 1735056);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(notifyTarget, ctx, ram);
            }
            ctx->SetS32(2, 5308416);
            // sub_0034AC28 receives the global at base minus 22872 and the address of the object's
            // offset 16, taken from its stack slot.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetU64(31, 1735072);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424));
            sub_0034AC28(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944424));
            ctx->SetU64(31, 1735092);
            // Offset 16 of the object is cleared before sub_0034AE00 runs with the same global and
            // the object.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
            sub_0034AE00(ctx, ram);
            // The pointer at offset 528 is optional. When it is set, the 20-byte elements between
            // its offsets 8 and 228 are visited from last to first (208 down to 8, eleven calls to
            // sub_001DDC30 with zero as the second argument). The pointer itself then goes to
            // sub_003C0480.
            ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 528));
            bool noArray = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(17) + 8);
            if (noArray == false)
            {
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, ctx->GetS32(17) + 228);
                    if (ctx->GetU64(2) != ctx->GetU64(16))
                    {
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) + -20);
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 1735148);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DDC30(ctx, ram);
                            if (ctx->GetU64(19) == ctx->GetU64(16)) break;
                            ctx->SetS32(16, ctx->GetS32(16) + -20);
                        }
                    }
                }
                ctx->SetU64(31, 1735168);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // When offset 236 points to a record whose offset 200 refers back to this object, that
            // back reference is cleared; a record pointing elsewhere is left alone.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
            bool noLink = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            if (noLink == false)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200));
                if (ctx->GetU64(2) == ctx->GetU64(18)) Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 200, ctx->GetU32(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            }
            // Offset 1488 holds the start and end pointers of an array of 168-byte elements, and
            // the end is read only once before the walk. Each element gets the word 4948000
            // (4980736 minus 32736) written at its offset 16.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1488));
            ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(2, (((ctx->GetU64(4) < ctx->GetU64(17)) ? true : false) ? (ulong)1 : (ulong)0));
            bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (noEntries == false)
            {
                ctx->SetS32(19, ctx->GetS32(2) + -32736);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                while (true)
                {
                    // The next element's address goes into register 16, which survives the call,
                    // before the element's first word is passed to sub_003C0540.
                    ctx->SetS32(16, ctx->GetS32(4) + 168);
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(5)) ? true : false) ? (ulong)1 : (ulong)0));
                    bool noItems = ctx->GetU64(2) == ctx->GetU64(0);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(19));
                    if (noItems == false)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                        while (true)
                        {
                            ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(5)) ? true : false) ? (ulong)1 : (ulong)0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, ctx->GetS32(3) + 16);
                        }
                    }
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    // Both branches move on to the next element; a zero first word only skips the
                    // call.
                    if (ctx->GetU64(4) == ctx->GetU64(0)) ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    else
                    {
                        ctx->SetU64(31, 1735292);
                        sub_003C0540(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    ctx->SetU64(2, (((ctx->GetU64(4) < ctx->GetU64(17)) ? true : false) ? (ulong)1 : (ulong)0));
                    // The walk stops once the next element address is no longer below the saved
                    // end, compared as unsigned.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
            }
            // The start pointer at offset 1488 itself is then passed to sub_003C0540 when
            // non-zero.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool firstBufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            if (firstBufferEmpty == false)
            {
                ctx->SetU64(31, 1735332);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1452));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while ((scanning) == true);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            }
            // Passes the pointer at offset 1452 to sub_003C0540 when non-zero, then moves on to
            // the field at offset 1436 through its stack slot.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool secondBufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (secondBufferEmpty == false)
            {
                ctx->SetU64(31, 1735408);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1436));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while ((scanning) == true);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            // Passes the pointer at offset 1436 on in the same way, then loads the first link of
            // the list headed at offset 1340.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(4) == ctx->GetU64(0)) ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1340));
            else
            {
                ctx->SetU64(31, 1735488);
                sub_003C0540(ctx, ram);
                ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1340));
            }
            // Offset 1340 heads a circular list. The walk starts at the head's first word and
            // stops when a link leads back to the head address in register 30, so a head pointing
            // to itself means an empty list.
            bool listDone = ctx->GetU64(16) == ctx->GetU64(30);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (listDone == false)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool moreNodes;
                do
                {
                    bool nodeEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                    // The next link is read from the node before the node is passed to
                    // sub_003C0540, so the walk does not depend on the node's contents afterwards.
                    ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (nodeEmpty == false)
                    {
                        ctx->SetU64(31, 1735520);
                        sub_003C0540(ctx, ram);
                    }
                    moreNodes = ctx->GetU64(16) != ctx->GetU64(30);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while ((moreNodes) == true);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1320));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while ((scanning) == true);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            }
            // Passes the pointer at offset 1320 to sub_003C0540 when it is non-zero.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 1735608);
                sub_003C0540(ctx, ram);
            }
            // The 64-byte elements from offset 540 up to 1308 are visited from last to first,
            // twelve in all (1244 down to 540). Each element's word at offset 60 points to a table
            // whose offsets 8 and 12 give the adjustment and the target, called with zero as the
            // second argument.
            bool noChildren = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            if (noChildren == false)
            {
                ctx->SetS32(16, ctx->GetS32(18) + 1308);
                if (ctx->GetU64(23) != ctx->GetU64(16))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -64);
                    while (true)
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        uint childHandler = ctx->GetU32(3);
                        ctx->SetU64(31, 1735656);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(childHandler, ctx, ram);
                        // Stops after the element at offset 540, whose address is in register 23,
                        // has been handled.
                        if (ctx->GetU64(23) == ctx->GetU64(16)) break;
                        ctx->SetS32(16, ctx->GetS32(16) + -64);
                    }
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                }
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 512));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (((ctx->GetU64(3) < ctx->GetU64(4)) ? true : false) ? (ulong)1 : (ulong)0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while ((scanning) == true);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            }
            // Passes the pointer at offset 512 to sub_003C0540 when non-zero, with register 5
            // reloaded from the frame base afterwards because the call may change it.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool lastBufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (lastBufferEmpty == false)
            {
                ctx->SetU64(31, 1735744);
                sub_003C0540(ctx, ram);
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetU64(31, 1735756);
            // The final call gets the object and the second argument parked at the frame base on
            // entry.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0020ECD8(ctx, ram);
            // Restores each saved register from the slot it was written to on entry, releases the
            // 192-byte frame and passes the restored return address to OnReturn.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
