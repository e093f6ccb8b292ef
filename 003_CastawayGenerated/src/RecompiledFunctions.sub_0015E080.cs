/*
 * Runs one guest routine on the emulated CPU state in ctx and guest RAM, taking an object in
 * argument register 4 whose first two words point to two further objects. The MIPS register
 * convention applies: register 0 reads as zero, register 2 carries return values, registers 4 to 8
 * carry arguments, and register 31 holds the return address. All loads and stores go through
 * Ps2Memory, so callees see the same registers and memory this method changes. Each of the two
 * pointers may be probed with sub_002535B0 and given a table call, and the first may then be
 * handed to sub_00153160 or sub_00153260. That call's result picks one of two paths, which end in
 * the same test-and-release sequence and a final sub_00153B50 call.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its argument in register 4 and leaves through RuntimeDispatcher.OnReturn rather than
    /// returning a value, so its results are whatever registers and guest memory hold afterwards.
    /// </summary>
    public static void sub_0015E080(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true the method leaves at once, before the stack pointer
        // moves or any register is saved, so no frame is left behind.
        if (RuntimeDispatcher.CheckEntry(1433728u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 128 bytes reserved here hold 128-bit saves of
        // registers 16 to 21 at offsets 32 to 112 and the return address at 16. Offsets 0 to 11
        // form a zeroed local block: halfwords at 0 and 2, and words at 4 and 8.
        ctx->SetS32(29, ctx->GetS32(29) - 128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // Register 18 keeps the local block's address and register 19 keeps the incoming object.
        // Register 17 starts as that object plus 8, an embedded area passed on as a second
        // argument further down.
        ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetS32(17, ctx->GetS32(19) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // A null first pointer skips the whole first section and leaves register 17, the result
        // tested at the later split, at zero.
        bool firstPresent = ctx->GetU64(4) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        if (!firstPresent)
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 31 gets a return address before every call. Register 4 still holds the
            // first pointer, which serves as the probe's argument.
            ctx->SetU64(31, 1433812ul);
            sub_002535B0(ctx, ram);
            // A zero answer from sub_002535B0 skips the table call. Register 16 gets 0x490000
            // either way, as the base of the global word at offset 9404.
            bool firstIdle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 0x490000);
            if (!firstIdle)
            {
                // The first object's word at 80 points to a table whose signed halfword at 296 is
                // added to the object address to form the first argument, and whose word at 300 is
                // the target. For example, an object at 0x1000 with offset -16 passes 0xFF0. The
                // global word is 1 only while this call runs.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404u, ctx->GetU32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
                uint target1 = ctx->GetU32(2);
                ctx->SetU64(31, 1433852ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404u, ctx->GetU32(0));
            }
            // The second pointer gets the same probe and table call, but the global word is not
            // set around it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // On every route register 16 ends up reloaded with the first pointer, because the
                // probes and calls above may have overwritten it.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
            else
            {
                ctx->SetU64(31, 1433876ul);
                sub_002535B0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300u));
                    uint target2 = ctx->GetU32(3);
                    ctx->SetU64(31, 1433908ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
            }
            // Register 2 is zeroed before each test. When the first pointer is now null, or its
            // probe returns nonzero, the value copied into register 17 is therefore zero.
            bool objectMissing = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!objectMissing)
            {
                ctx->SetU64(31, 1433928ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002535B0(ctx, ram);
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!busy)
                {
                    // The first object's word at 232 points to a record whose signed halfword at
                    // 20 selects the call. Nonzero calls sub_00153160 with the object and the
                    // embedded area. Zero calls sub_00153260 with those two and the local block as
                    // a third argument.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u));
                    bool noKind = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!noKind)
                    {
                        ctx->SetU64(31, 1433960ul);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00153160(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1433980ul);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00153260(ctx, ram);
                    }
                }
            }
            // Register 17 now holds that call's result, or zero, and it chooses the path after the
            // second probe round.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // A second round repeats the probe and table call on both pointers. When the first pointer
        // is null, register 4 goes straight to the second pointer, so only that one is probed.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        }
        else
        {
            ctx->SetU64(31, 1434004ul);
            sub_002535B0(ctx, ram);
            bool idle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 0x490000);
            if (!idle)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404u, ctx->GetU32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
                uint target3 = ctx->GetU32(2);
                ctx->SetU64(31, 1434044ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        }
        // Register 4 arrives here holding the second pointer from either branch above, and a null
        // value skips its probe.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 1434068ul);
            sub_002535B0(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300u));
                uint target4 = ctx->GetU32(3);
                ctx->SetU64(31, 1434100ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
            }
        }

        // Register 18 is moved from the local block to the embedded area; the local block is still
        // reached through register 29.
        bool noResult = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(18, ctx->GetS32(19) + 8);
        if (!noResult)
        {
            // On the nonzero-result path, registers 20 and 21 both take 0x510000 as a base for
            // globals used after the call block. The same record-at-232 halfword test then decides
            // whether the node list is walked.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(20, 0x510000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232u));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u));
            bool noKind = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(21, 0x510000);
            if (!noKind)
            {
                // Table slot 24/28 on the first object returns a node. If that node's word at 320
                // is non-null, it replaces the node, so the walk starts from the linked one.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint target5 = ctx->GetU32(2);
                ctx->SetU64(31, 1434152ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(16, ctx->GetU64(2));
                }
                bool noNode = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (!noNode)
                {
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192u));
                    // Walks a list through each node's word at 316 until that word is null. For
                    // each node, sub_00255688 gets the word at 180, the signed halfword at 192 and
                    // two arguments of 1. sub_0020FBB0 then gets the node and its word at 228
                    // masked with 30, which keeps bits 1 to 4, so 47 becomes 14.
                    while (true)
                    {
                        ctx->SetS32(6, 1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
                        ctx->SetU64(31, 1434192ul);
                        ctx->SetS32(7, 1);
                        sub_00255688(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 228u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1434208ul);
                        ctx->SetU64(5, ctx->GetU64(5) & 30ul);
                        sub_0020FBB0(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        // The next node's halfword is loaded here because the loop top sets only
                        // the other arguments.
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192u));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                }
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            }

            // The word at local offset 4 picks the call below. The block's address is passed out
            // only to sub_00153260, so that call is what can make this word nonzero. The signed
            // halfword at local offset 0 becomes sub_00255750's second argument.
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            if (!flagClear)
            {
                // When the word is nonzero, sub_00255750 gets the first object's word at 180, and
                // its result becomes the fourth argument of table slot 312/316. That slot is
                // called with the adjusted object, the embedded area, 1, and the halfword at local
                // offset 2.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 312u));
                ctx->SetS32(17, ctx->GetS32(17) + 312);
                ctx->SetU64(31, 1434260ul);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                sub_00255750(ctx, ram);
                ctx->SetZ32(8, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // The zero-extended halfword is shifted left and then arithmetically right by 16
                // to sign-extend it: 0xFFFE becomes 0xFFFE0000 and then -2.
                ctx->SetS32(8, (int)ctx->GetU32(8) << 16);
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                uint target6 = ctx->GetU32(3);
                ctx->SetU64(31, 1434296ul);
                ctx->SetS32(6, 1);
                RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 22880u));
            }
            else
            {
                // When the word is zero, the same slot is called with 1, 0 and 0 as its third to
                // fifth arguments, and sub_00255750 is skipped.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 80u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316u));
                uint target7 = ctx->GetU32(3);
                ctx->SetU64(31, 1434344ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 22880u));
            }

            // In the shared tail, sub_001C64E8 gets the global word at 0x510000-22880 and 0. The
            // structure at 0x510000+19760 holds at 376 a pointer whose word at 4, when non-null,
            // goes to sub_0034D250 with 0.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(31, 1434364ul);
            ctx->SetS32(18, ctx->GetS32(21) + 19760);
            sub_001C64E8(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 376u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            }
            else
            {
                ctx->SetU64(31, 1434388ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034D250(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            }
            // Table slot 8/12 on the first object acts as the test: a nonzero return goes straight
            // to the release call.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            uint target8 = ctx->GetU32(2);
            ctx->SetU64(31, 1434408ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target8, ctx, ram);
            bool accepted = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            bool skipRelease = false;
            // On a zero return, sub_00215868 gets the object plus 132 and 16 and returns an
            // address whose signed halfword is compared with 1. Only a mismatch runs sub_0034B200
            // with the structure and the object, and a zero result from it skips the release.
            if (!accepted)
            {
                ctx->SetU64(31, 1434424ul);
                ctx->SetS32(5, 16);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, 1);
                bool matches = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!matches)
                {
                    ctx->SetU64(31, 1434448ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0034B200(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        skipRelease = true;
                    }
                }
            }
            // sub_00317F78 receives the pointer read at offset 376. Both outcomes reload the first
            // pointer into register 4 for the final call.
            if (!skipRelease)
            {
                ctx->SetU64(31, 1434464ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00317F78(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
        }
        else
        {
            // On the zero-result path there is no kind test or node walk. The same local-offset-4
            // choice follows, with registers 16 and 17 swapped relative to the other path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(5, ctx->GetS32(19) + 8);
                ctx->SetS32(6, 1);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 80u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316u));
                uint target9 = ctx->GetU32(3);
                ctx->SetU64(31, 1434596ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target9, ctx, ram);
                // Register 2 carries the 0x510000 base here, because registers 20 and 21 are only
                // set on the other path.
                ctx->SetS32(2, 0x510000);
            }
            else
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 312u));
                ctx->SetS32(16, ctx->GetS32(16) + 312);
                ctx->SetU64(31, 1434516ul);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                sub_00255750(ctx, ram);
                ctx->SetZ32(8, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(8, (int)ctx->GetU32(8) << 16);
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                uint target10 = ctx->GetU32(3);
                ctx->SetU64(31, 1434552ul);
                ctx->SetS32(6, 1);
                RuntimeDispatcher.CallIndirect(target10, ctx, ram);
                ctx->SetS32(2, 0x510000);
            }

            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22880u));
            ctx->SetU64(31, 1434616ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001C64E8(ctx, ram);
            // The base is set again because register 2 carries sub_001C64E8's return value.
            ctx->SetS32(2, 0x510000);
            ctx->SetS32(18, ctx->GetS32(2) + 19760);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 376u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            }
            else
            {
                ctx->SetU64(31, 1434648ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034D250(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            uint target11 = ctx->GetU32(2);
            ctx->SetU64(31, 1434668ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target11, ctx, ram);
            // This is the same accept-or-release sequence as on the other path, ending with the
            // first pointer in register 4.
            bool accepted = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            bool skipRelease = false;
            if (!accepted)
            {
                ctx->SetU64(31, 1434684ul);
                ctx->SetS32(5, 16);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, 1);
                bool matches = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!matches)
                {
                    ctx->SetU64(31, 1434708ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0034B200(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        skipRelease = true;
                    }
                }
            }
            if (!skipRelease)
            {
                ctx->SetU64(31, 1434724ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00317F78(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
        }

        // Both paths reach here with register 4 holding the first pointer, and sub_00153B50 gets
        // it and 1. Afterwards the saved registers and return address are reloaded from the slots
        // the prologue filled.
        ctx->SetU64(31, 1434736ul);
        ctx->SetS32(5, 1);
        sub_00153B50(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The 128-byte frame is released before OnReturn hands control to the address in register
        // 31.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
