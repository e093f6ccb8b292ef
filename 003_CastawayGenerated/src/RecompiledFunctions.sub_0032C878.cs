/*
 * Removes and refreshes guest objects reached from fixed global addresses, working only on the
 * emulated registers in ctx and guest memory in ram. It first drains entries from the object held
 * at 0x50A684, removing each one through sub_00221E70. It then walks that object's node list
 * twice: the first walk updates or removes each node, and the second hands each remaining node to
 * sub_00211978. Next it makes table calls on the object held at 0x4924B8 and loops over a count
 * that object reports, getting a child object for each index. A final creation loop runs only when
 * register 22 is zero and sub_0032CEB0 returns nonzero, and the method returns 1 or 0 in register
 * 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0032C878(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets the first chance at this entry address. When it returns true the body is
        // skipped entirely, and no stack space has been reserved yet.
        if (RuntimeDispatcher.CheckEntry(0x0032_C878, ctx, ram))
        {
            return;
        }
        // Reserves a 288-byte frame by moving the stack pointer (register 29) down. The epilogue
        // adds the same 288 back, so the two amounts and every sp-relative offset below must
        // change together. Registers follow the MIPS convention: 4 to 7 carry arguments, 2 carries
        // results, 31 holds the return address, and register 0 reads as zero, so "x + reg0" is a
        // plain copy.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // 4784128 is 0x490000, the base for the global words at offsets 9400, 9408 and 10176
        // below.
        ctx->SetS32(2, 4784128);
        // Registers 19, 20 and 22 are each saved before the load a few steps later that overwrites
        // them. Moving one of those loads above its save would spill the wrong value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetVec(19));
        ctx->SetS32(4, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetVec(20));
        // 5308416 is 0x510000. The large unsigned offsets added to it wrap modulo 2^32 into
        // negative ones, so 0x510000 + 4294944388 gives 0x510000 - 22908 = 0x50A684.
        ctx->SetS32(3, 5308416);
        // This word comes from 0x4924C0. It is kept at sp+112 and later passed as the third
        // argument of entry 120 on each child object.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9408L)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(22));
        // Register 20 becomes the object at 0x4924B8. Its method table pointer sits at offset 12,
        // and most of the indirect calls below go through that table.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 9400L)));
        // Register 22 starts at zero and changes only inside the per-index loop. If no pass of
        // that loop sets it, the final stage still runs.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 19 becomes the object at 0x50A684, whose node list head is stored at offset 40.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944388L)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(30));
        // Only the 64-bit link value is saved here, matching the 64-bit reload in the epilogue.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(2));
        // Registers 30 and 23 hold 0x510000 so that the globals at 0x50A684, 0x50A6AC and 0x50A6B4
        // can be reread after calls clobber register 3. Both registers are given new frame-pointer
        // roles once the per-index loop starts.
        ctx->SetU64(30, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(23, (int)(((uint)((int)ctx->GetU32(3))) << 0));
        // Drains register 19's object. Each pass queries sub_00221328 with a fixed key, and each
        // nonzero result is removed through sub_00221E70. The loop ends only when sub_00221328
        // returns zero.
        while (true)
        {
            // The key is built in two halves, an upper immediate followed by an OR of the low 16
            // bits. Every multi-half constant in this method is built the same way.
            ctx->SetS32(5, 1088815104);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Before each direct call, register 31 is set to the guest address just past the call
            // site. Callees therefore see the same link value a native jump-and-link would give.
            ctx->SetU64(31, 3328232UL);
            ctx->SetU64(5, ctx->GetU64(5) | 24227UL);
            sub_00221328(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                break;
            }
            // The found entry's halfword at offset 192 identifies it to sub_00221E70. Register 4
            // is reloaded because argument registers are not preserved across calls.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 192L)));
            ctx->SetU64(31, 3328216UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00221E70(ctx, ram);
        }
        ctx->SetU64(31, 3328252UL);
        // sub_00251EB0 receives the word at 0x50A6AC, which is 0x510000 - 22868.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4294944428L)));
        sub_00251EB0(ctx, ram);
        // The node list hangs from offset 40 of register 19's object and is linked through offset
        // 184. Register 18 tracks node+132, the sub-object passed to sub_00215868 and
        // sub_00215D90.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 40L)));
        ctx->SetS32(18, ctx->GetS32(17) + 132);
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            do
            {
                // The next link is read before the body runs, and the walk advances from this
                // saved copy rather than from the node after the calls.
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 184L)));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3328280UL);
                ctx->SetS32(5, 59);
                // sub_00215868 is called with key 59. The signed halfword at the pointer it
                // returns chooses the path: a value of 10 or 30 sends the node straight to
                // removal.
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->SetS32(2, 10);
                bool isKind10 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 30);
                bool useFullUpdate = false;
                // For any other value, sub_001D9E90 receives the word at node+236, and its result
                // is compared with a two-half constant. Only a mismatch selects the full update; a
                // match also falls through to removal.
                if (!isKind10 && ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetU64(31, 3328312UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236U));
                    sub_001D9E90(ctx, ram);
                    ctx->SetS32(3, 1070661632);
                    ctx->SetU64(3, ctx->GetU64(3) | 33488UL);
                    useFullUpdate = ctx->GetU64(2) != ctx->GetU64(3);
                    // node+132 is reloaded because sub_001D9E90 may overwrite argument registers.
                    // The first call of the full update needs it in register 4.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                if (useFullUpdate)
                {
                    // Full update in order: save the key-0 value, rewrite key 41 from data reached
                    // through sub_001D9E48, call sub_00254160 on the node, make a table call on
                    // the node, write the saved key-0 value back, and finish with
                    // sub_00253C98(node, 1).
                    ctx->SetU64(31, 3328356UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00215868(ctx, ram);
                    ctx->SetS32(5, 41);
                    // Register 16 holds the key-0 value across the intervening calls. sub_00215D90
                    // later writes it back under key 0.
                    ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                    ctx->SetU64(31, 3328372UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00215868(ctx, ram);
                    ctx->SetU64(31, 3328380UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 236L)));
                    // sub_001D9E48 takes the word at node+236 and returns a pointer. That
                    // pointer's word at offset 56 leads to the halfword at offset 76, which
                    // becomes the new key-41 value.
                    sub_001D9E48(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56L)));
                    ctx->SetS32(5, 41);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3328400UL);
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 76L)));
                    sub_00215D90(ctx, ram);
                    ctx->SetU64(31, 3328408UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00254160(ctx, ram);
                    // Table call on the node itself, whose table pointer is at offset 80. Every
                    // table entry in this method has the same layout: a signed halfword at the
                    // entry offset is added to the object pointer to form the first argument, and
                    // the next word is the call target.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80L)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248L)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252L)));
                    uint branchTarget_6b0190 = (uint)((((uint)((int)ctx->GetU32(3))) << 0));
                    ctx->SetU64(31, 3328432UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    // The target is known only at run time, so the call goes through
                    // RuntimeDispatcher with the address just read.
                    RuntimeDispatcher.CallIndirect(branchTarget_6b0190, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3328448UL);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00215D90(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3328460UL);
                    ctx->SetS32(5, 1);
                    sub_00253C98(ctx, ram);
                }
                else
                {
                    // Removal path, using the same call as the draining loop above and keyed by
                    // the node's halfword at offset 192.
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 192L)));
                    ctx->SetU64(31, 3328340UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00221E70(ctx, ram);
                }
                // Advances to the saved next link. The do-while exits once that link is zero.
                ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(17) + 132);
            }
            while (ctx->GetU64(17) != ctx->GetU64(0));
            // Rereads the list head instead of reusing register 17, which the walk left at zero.
            // The second walk passes each node to sub_00211978 and reads that node's next link
            // only after the call returns.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 40L)));
        }
        while (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3328496UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00211978(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 184L)));
        }
        // The three calls below run only while the list at offset 40 is non-empty. sub_00255308
        // receives 0x4DDE00 (0x4E0000 - 25088) as its second argument.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 40L)));
        ctx->SetS32(2, 5308416);
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3328532UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944436L)));
            // sub_001F5058 receives the word at 0x50A6B4, which is 0x510000 - 22860.
            sub_001F5058(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 4294944388L)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -25088);
            ctx->SetU64(31, 3328552UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00255308(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4294944428L)));
            ctx->SetU64(31, 3328564UL);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_002063A8(ctx, ram);
        }
        // Table call on the object at 0x50A6AC, using a table stored at offset 196 of that object.
        // Register 4 is first moved to obj+196, so the entry's adjustment is applied relative to
        // that embedded part.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4294944428L)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196U));
        ctx->SetS32(4, ctx->GetS32(4) + 196);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8L)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12L)));
        uint branchTarget_6b057c = (uint)((((uint)((int)ctx->GetU32(5))) << 0));
        ctx->SetU64(31, 3328592UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(branchTarget_6b057c, ctx, ram);
        // Asks register 20's object, through entry 120, for a count tied to a two-half key. The
        // count is saved at sp+116, and register 6 starts the index at zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12L)));
        ctx->SetS32(5, 1178664960);
        ctx->SetU64(5, ctx->GetU64(5) | 19785UL);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
        uint branchTarget_6b05b0 = (uint)((((uint)((int)ctx->GetU32(2))) << 0));
        ctx->SetU64(31, 3328620UL);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(branchTarget_6b05b0, ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116L), ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // A count of zero or less skips the whole per-index stage, leaving register 22 at its
        // prior value.
        if (ctx->GetS64(2) > 0L)
        {
            // From here register 30 points at the frame buffer at sp+16 and register 23 at sp+32.
            // Their role as 0x510000 ended with the calls above.
            ctx->SetS32(30, ctx->GetS32(29) + 16);
            ctx->SetS32(23, ctx->GetS32(29) + 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12L)));
            while (true)
            {
                // The index is incremented first and stored at sp+120, so it runs from 1 to the
                // count inclusive. With a count of 3 the passes use 1, 2 and 3, and the check
                // after the third finds 3 < 3 false.
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120U, ctx->GetU32(6));
                ctx->SetS32(5, 1178664960);
                // Shifting left then arithmetic-right by 16 sign-extends the index to 16 bits; for
                // example, 0x18000 would become -32768. Entry 144 then receives the key, this
                // short index and zero.
                ctx->SetS32(6, (int)(((uint)((int)ctx->GetU32(6))) << 16));
                ctx->SetU64(5, ctx->GetU64(5) | 19785UL);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 144L)));
                ctx->SetS32(6, ((int)ctx->GetU32(6)) >> 16);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 148L)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                uint branchTarget_6b0604 = (uint)((((uint)((int)ctx->GetU32(2))) << 0));
                ctx->SetU64(31, 3328692UL);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(branchTarget_6b0604, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero result from entry 144 skips all per-index work for this pass.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12L)));
                    // -1 is written into the halfword slot at sp before entry 176 receives the
                    // slot's address in register 6. If that call leaves -1 in place, the pass does
                    // nothing more.
                    ctx->SetS32(2, -1);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29)), (ushort)((ushort)((int)ctx->GetU32(2))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180U));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176U));
                    uint branchTarget_6b067c = ctx->GetU32(2);
                    ctx->SetU64(31, 3328732UL);
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(branchTarget_6b067c, ctx, ram);
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29))));
                    ctx->SetS32(4, -1);
                    // The same slot is read twice: sign-extended for the -1 test, and
                    // zero-extended so that bit 0x4000 can be tested and cleared.
                    ctx->SetZ32(3, (uint)((ushort)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (ctx->GetU64(2) != ctx->GetU64(4))
                    {
                        // Bit 0x4000 chooses how register 16 is produced. When set,
                        // sub_003C03B0(144) feeds sub_001DE438, register 17 becomes 1 to request
                        // the refresh below, and the bit is cleared in the slot (49151 is 0xBFFF).
                        // Otherwise sub_003C03B0(92) feeds sub_002491A8 and register 17 stays
                        // zero.
                        ctx->SetU64(2, ctx->GetU64(3) & 16384UL);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, 144);
                            ctx->SetU64(31, 3328772UL);
                            ctx->SetS32(17, 1);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 3328784UL);
                            ctx->SetS32(5, -1);
                            sub_001DE438(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(3, ctx->GetU64(3) & 49151UL);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
                        }
                        else
                        {
                            ctx->SetU64(31, 3328812UL);
                            ctx->SetS32(4, 92);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 3328824UL);
                            ctx->SetS32(5, -1);
                            sub_002491A8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        // Register 16's table pointer is at offset 0. Entry 112 receives register
                        // 20's object and the slot value, with bit 0x4000 already cleared in the
                        // first case.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112U));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116U));
                        uint branchTarget_6b0730 = (uint)((((uint)((int)ctx->GetU32(2))) << 0));
                        ctx->SetU64(31, 3328856UL);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(branchTarget_6b0730, ctx, ram);
                        // The flag is captured before register 17 is reset, because register 17 is
                        // reused first as an index and then to hold a gathered value.
                        bool fullRefresh = ctx->GetU64(17) != ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (fullRefresh)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            // Calls entry 72 with indexes 0, 1, 2 and so on until it returns zero.
                            // For results 5, 7 and 0, the loop stops after the third call.
                            while (true)
                            {
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72U));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76U));
                                uint branchTarget_32CB80 = ctx->GetU32(2);
                                ctx->SetU64(31, 3328904UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(branchTarget_32CB80, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            }
                            // The four values passed later default to zero. When entry 168 reports
                            // nothing or the threshold test skips gathering, entries 192, 224, 240
                            // and 256 all receive zero.
                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168U));
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172U));
                            uint branchTarget_32CBA8 = ctx->GetU32(2);
                            ctx->SetU64(31, 3328944UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CBA8, ctx, ram);
                            // If entry 168's first result is positive, it is called again. That
                            // second result is compared with the word at 0x4927C0 (0x490000 +
                            // 10176), and gathering is skipped when the global is smaller.
                            if (!(ctx->GetS64(2) > 0L))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168U));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172U));
                                uint branchTarget_32CBC4 = ctx->GetU32(2);
                                ctx->SetU64(31, 3328972UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(branchTarget_32CBC4, ctx, ram);
                                ctx->SetS32(4, 4784128);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10176U));
                                ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                                if (ctx->GetU64(3) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                }
                                else
                                {
                                    // Gathers the results of entries 184, 216, 232 and 248 into
                                    // registers 21, 19, 18 and 17, in that order. Each result is
                                    // copied right after its call, because the next call
                                    // overwrites register 2.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184U));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188U));
                                    uint branchTarget_32CBEC = ctx->GetU32(2);
                                    ctx->SetU64(31, 3329012UL);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(branchTarget_32CBEC, ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216U));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220U));
                                    uint branchTarget_32CC04 = ctx->GetU32(2);
                                    ctx->SetU64(31, 3329036UL);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(branchTarget_32CC04, ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232U));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236U));
                                    uint branchTarget_32CC1C = ctx->GetU32(2);
                                    ctx->SetU64(31, 3329060UL);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(branchTarget_32CC1C, ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248U));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252U));
                                    uint branchTarget_32CC34 = ctx->GetU32(2);
                                    ctx->SetU64(31, 3329084UL);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(branchTarget_32CC34, ctx, ram);
                                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                    // Both paths leave register 2 holding register 16's table
                                    // pointer, which the call at entry 128 indexes.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                }
                            }
                            // Entry 128 is called first. The next four entries then receive the
                            // gathered values in order: 192 gets register 21, 224 gets 19, 240
                            // gets 18, and 256 gets 17.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128U));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132U));
                            uint branchTarget_32CC4C = ctx->GetU32(3);
                            ctx->SetU64(31, 3329108UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CC4C, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196U));
                            uint branchTarget_32CC64 = ctx->GetU32(3);
                            ctx->SetU64(31, 3329132UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CC64, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224U));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228U));
                            uint branchTarget_32CC7C = ctx->GetU32(3);
                            ctx->SetU64(31, 3329156UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CC7C, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240U));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244U));
                            uint branchTarget_32CC94 = ctx->GetU32(3);
                            ctx->SetU64(31, 3329180UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CC94, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 256U));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 260U));
                            uint branchTarget_32CCAC = ctx->GetU32(3);
                            ctx->SetU64(31, 3329204UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CCAC, ctx, ram);
                        }
                        // The slot value gates the next block, which runs when the value is zero
                        // or negative, or when it exceeds the word at 0x4927C0. With the global at
                        // 3, a slot value of 5 runs the block and a value of 2 skips it.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(3, 4784128);
                        bool skipUpdate = false;
                        if (ctx->GetS64(4) > 0L)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10176U));
                            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1UL : 0UL);
                            skipUpdate = ctx->GetU64(2) == ctx->GetU64(0);
                        }
                        if (!skipUpdate)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184U));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188U));
                            uint branchTarget_32CCDC = ctx->GetU32(2);
                            ctx->SetU64(31, 3329252UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CCDC, ctx, ram);
                            // sub_003D6990 receives the sp+16 buffer, the address 0x4DDE18
                            // (0x4E0000 - 25064) and entry 184's result. The next three calls work
                            // on the frame buffers at sp+64, sp+72, sp+16 and sp+32, two of them
                            // with 16 as the third argument, before sp+64 is passed to entry 152.
                            ctx->SetS32(5, 5111808);
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + -25064);
                            ctx->SetU64(31, 3329272UL);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            sub_003D6990(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(29) + 64);
                            ctx->SetS32(5, ctx->GetS32(29) + 72);
                            ctx->SetU64(31, 3329288UL);
                            ctx->SetS32(6, 16);
                            sub_002631B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 3329304UL);
                            ctx->SetS32(6, 16);
                            sub_003DFF48(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(29) + 64);
                            ctx->SetU64(31, 3329316UL);
                            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                            sub_00263318(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(5, ctx->GetS32(29) + 64);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 152L)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 156L)));
                            uint branchTarget_32CD34 = ctx->GetU32(3);
                            ctx->SetU64(31, 3329340UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CD34, ctx, ram);
                        }
                        // Entry 120 of register 16 receives register 20's object and the saved
                        // word from 0x4924C0. Register 22 ends as 0 if the call returns nonzero
                        // and -1 otherwise, and each pass that reaches this point overwrites the
                        // earlier pass's value.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112U));
                        ctx->SetS32(22, -1);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
                        uint branchTarget_32CD54 = ctx->GetU32(2);
                        ctx->SetU64(31, 3329372UL);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(branchTarget_32CD54, ctx, ram);
                        if (ctx->GetU64(2) != 0UL)
                        {
                            ctx->SetU64(22, ctx->GetU64(0));
                        }
                        // When register 16 is nonzero, entry 8 of its table is called with 3.
                        if (ctx->GetU64(16) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8L)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12L)));
                            uint branchTarget_32CD74 = ctx->GetU32(3);
                            ctx->SetU64(31, 3329404UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_32CD74, ctx, ram);
                        }
                    }
                }
                // Index and count are reloaded from the frame because the calls above clobber
                // registers 3 and 6. The loop continues while index < count.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116U));
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(3) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // The table pointer is reloaded for the next pass, since register 3 did not
                // survive the calls.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12L)));
            }
        }
        // The result defaults to 0. The last stage runs only when register 22 is zero, which
        // includes the case where no pass reached entry 120 of a child.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3329440UL);
            // If sub_0032CEB0 returns zero, the method returns 0. Otherwise it returns 1, whether
            // or not the loop below runs.
            sub_0032CEB0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Another count comes from entry 120 of register 20's object, this time with a
                // different two-half key. Register 16 is a 1-based index, and the loop runs from 1
                // through the count, ending once count < index.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12L)));
                ctx->SetS32(5, 1433600000);
                ctx->SetU64(5, ctx->GetU64(5) | 25970UL);
                ctx->SetS32(16, 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
                uint branchTarget_32CDC4 = ctx->GetU32(2);
                ctx->SetU64(31, 3329484UL);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(branchTarget_32CDC4, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 4915200);
                if (ctx->GetS64(17) > 0L)
                {
                    // Register 18 holds 0x4AC908 (0x4B0000 - 14072). Each pass stores it at sp+24
                    // with sp+16 zeroed, so sp+16 through sp+24 form a three-word record handed to
                    // sub_0014A080.
                    ctx->SetS32(18, ctx->GetS32(2) + -14072);
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(18));
                        ctx->SetS32(4, 820);
                        ctx->SetU64(31, 3329520UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(0));
                        // The result of sub_003C03B0(820) goes through sub_0012A6B8 with zero. The
                        // object that comes back is parked at sp+20, the record's middle word.
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 3329532UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0012A6B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                        ctx->SetS32(6, (int)(((uint)((int)ctx->GetU32(16))) << 16));
                        ctx->SetS32(5, 1433600000);
                        ctx->SetS32(6, ((int)ctx->GetU32(6)) >> 16);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12L)));
                        ctx->SetU64(5, ctx->GetU64(5) | 25970UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 144L)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 148L)));
                        uint branchTarget_6b0abc = (uint)((((uint)((int)ctx->GetU32(2))) << 0));
                        ctx->SetU64(31, 3329576UL);
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                        // Uses the same lookup as the earlier per-index loop: key, sign-extended
                        // index and zero through entry 144. A nonzero result is passed to
                        // sub_0014A080 along with the record and the key again in register 6.
                        RuntimeDispatcher.CallIndirect(branchTarget_6b0abc, ctx, ram);
                        ctx->SetS32(6, 1433600000);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(6) | 25970UL);
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            ctx->SetU64(31, 3329604UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0014A080(ctx, ram);
                        }
                        // The object is read back from sp+20, since no register holds it across
                        // the calls. When it is nonzero, its table pointer at offset 816 supplies
                        // entry 8, which is called with 3.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(18));
                        if (ctx->GetU64(6) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8L)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xCUL)));
                            uint branchTarget_6b0b50 = (uint)((((uint)((int)ctx->GetU32(3))) << 0x0));
                            ctx->SetU64(31, 3329640UL);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchTarget_6b0b50, ctx, ram);
                        }
                        // Advances the index and tests for exit. With a count of 2, the index
                        // moves from 2 to 3, 2 < 3 is true, and the loop stops. sp+20 is cleared
                        // before the next pass.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(16) ? 1UL : 0UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(0));
                    }
                    while (ctx->GetU64(2) == ctx->GetU64(0));
                }
                // Reached whenever sub_0032CEB0 returned nonzero, even when the count was zero or
                // less.
                ctx->SetS32(2, 1);
            }
        }
        // Restores the registers saved by the prologue from the same frame offsets.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272UL)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256UL)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240UL)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224UL)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208UL)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192UL)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176UL)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160UL)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144UL)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128U));
        // Pops the 288-byte frame. OnReturn then receives the restored link value, so control
        // resumes wherever the caller's register 31 pointed.
        ctx->SetS32(29, ((int)ctx->GetU32(29)) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
