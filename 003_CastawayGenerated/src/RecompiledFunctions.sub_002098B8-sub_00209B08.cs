/*
 * Implements two routines as operations on a CpuContext register file and a flat RAM byte array,
 * using MIPS register conventions: register 29 is the stack pointer, register 31 the return
 * address, registers 4 to 8 carry arguments, register 2 the result, and register 0 reads as zero.
 * Each routine first asks RuntimeDispatcher.CheckEntry whether to run. It then opens a stack
 * frame, saves registers 16 to 23, 30 and 31, runs its body, restores them and hands register 31
 * to RuntimeDispatcher.OnReturn. Both take an object pointer in register 4 and return a status in
 * register 2 that starts at 1 and cuts the work short once it stops being 1. sub_002098B8 takes a
 * block, asks sub_00209048 for a table of four parallel arrays and makes one indirect call per
 * table entry. sub_00209B08 walks a counted run of fixed-stride elements and passes each one to
 * sub_00209C58.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object in register 4, an optional block pointer in register 5 and a value in
        /// register 6, and returns a status in register 2. The status is 1 when the object's
        /// pending word is set, and otherwise the status word kept at sp+84.
        /// </summary>
        public static unsafe void sub_002098B8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the method returns before the frame is built,
            // so no register or memory is touched here.
            if (Core.RuntimeDispatcher.CheckEntry(0x2098B8u, ctx, ram))
            {
                return;
            }
            // Opens a 272-byte frame, since adding 0xFFFFFEF0 as a signed value subtracts 272; the
            // epilogue adds exactly 272 back.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFEF0u));
            // Saves each register the body reuses, at fixed offsets from sp. The same offsets are
            // read back in the epilogue, so a new save here needs a matching restore there.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)176), ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)256), ctx->GetVec(16));
            // Register 21 holds the object pointer for the whole body because, by MIPS convention,
            // registers 4 to 7 do not survive the calls made below.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)240), ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)224), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)208), ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)192), ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)160), ctx->GetVec(22));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)144), ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)128), ctx->GetVec(30));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)112), ctx->GetU64(31));
            // The incoming registers 5 and 6 are spilled to sp+88 and sp+80. The address of sp+80
            // is handed to sub_00208E08, and sp+88 is reread after calls to decide whether a block
            // must be released.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)88), ctx->GetU32(5));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)80), ctx->GetU32(6));
            // Two-level read: the word at obj+308 is a pointer, and the word it points to decides
            // everything. If that word is nonzero, the whole body is skipped.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)308)));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)0)));
            bool skipBody = ctx->GetU64(3) != ctx->GetU64(0);
            // Register 2 is set to 1 before the branch, so the skip path returns status 1.
            ctx->SetS32(2, 1);
            if (!skipBody)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)88)));
                // Status word at sp+84 starts at 1. Register 16 also holds 1 here so later tests
                // can compare the reloaded status against it.
                ctx->SetS32(16, 1);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)84), ctx->GetU32(16));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool hasEntry = ctx->GetU64(3) != ctx->GetU64(0);
                // sp+92 holds the block to work on: the caller's register 5, or the result of
                // sub_00208E08 when the caller passed zero.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)92), ctx->GetU32(2));
                if (!hasEntry)
                {
                    // With no block supplied, sub_00208E08 gets the object, two words found
                    // through obj+332 (word at +4, plus 72, then fields +8 and +12), and the
                    // addresses of sp+80 and sp+84 in registers 7 and 8, so it sees the saved
                    // register 6 and the status slot.
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)332)));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(7, ctx->GetS32(29) + unchecked((int)80));
                    ctx->SetS32(8, ctx->GetS32(29) + unchecked((int)84));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)4)));
                    ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)72));
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)12)));
                    // Each call first loads register 31 with the address that execution continues
                    // at, as MIPS call linkage expects.
                    ctx->SetU64(31, unchecked((ulong)(int)(uint)0x0020993Cu));
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)8)));
                    sub_00208E08(ctx, ram);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)92), ctx->GetU32(2));
                }
                // The status and the caller's register 5 are read back from the stack because
                // argument registers are not preserved across the call above.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)84)));
                bool notOne = ctx->GetU64(2) != ctx->GetU64(16);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)88)));
                // Only a status still equal to 1 leads into the table work; any other value goes
                // straight to the release step and is returned.
                if (!notOne)
                {
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)80)));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)92)));
                    ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209960u));
                    // sp+100 is the loop counter, zeroed before the call. It lives in memory
                    // because every call inside the loop would clobber an argument register.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)100), ctx->GetU32(0));
                    sub_00209048(ctx, ram);
                    // Register 22 keeps the table block returned by sub_00209048. Every array
                    // pointer below and the offsets in the third array are relative to it.
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    // sub_00262B80 receives sp, sp OR 8, 64 and the entry count. OR-ing 8 equals
                    // adding 8 only while the low bits of sp are clear.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)24)));
                    ctx->SetU64(5, ctx->GetU64(29) | unchecked((ulong)(int)8));
                    ctx->SetS32(6, unchecked((int)64));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)96), ctx->GetU32(7));
                    // The entry count times 4 is the byte length of each 32-bit array.
                    ctx->SetS32(2, (int)ctx->GetU32(7) << (int)2);
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)4)));
                    // Four parallel arrays follow one another from r22 plus the word at r22+4. For
                    // a count of 3 with that word 32: r20 = r22+32, r19 = r22+44, r18 = r22+56,
                    // and the 16-bit array r30 = r22+68.
                    ctx->SetS32(20, ctx->GetS32(22) + ctx->GetS32(3));
                    ctx->SetS32(19, ctx->GetS32(20) + ctx->GetS32(2));
                    ctx->SetS32(18, ctx->GetS32(19) + ctx->GetS32(2));
                    ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209994u));
                    ctx->SetS32(30, ctx->GetS32(18) + ctx->GetS32(2));
                    sub_00262B80(ctx, ram);
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)96)));
                    // An empty table skips the loop but still reads obj+336 for the step after it.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)336)));
                    }
                    else
                    {
                        // The first r20 element is loaded before the loop. Each later one is
                        // loaded at the bottom of the loop, only when another pass follows.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(int)0)));
                        while (true)
                        {
                            // Each pass takes one element from every array and advances the
                            // pointers by 4, 4, 4 and 2. The r20 element and the 16-bit element
                            // are parked at sp+104 and sp+108 across the calls.
                            ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)0)));
                            ctx->SetS32(20, ctx->GetS32(20) + unchecked((int)4));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)104), ctx->GetU32(3));
                            ctx->SetS32(18, ctx->GetS32(18) + unchecked((int)4));
                            ctx->SetZ32(4, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + unchecked((uint)(int)0)));
                            ctx->SetS32(23, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)(int)0)));
                            ctx->SetS32(30, ctx->GetS32(30) + unchecked((int)2));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)108), ctx->GetU32(4));
                            ctx->SetU64(31, unchecked((ulong)(int)(uint)0x002099D0u));
                            ctx->SetS32(19, ctx->GetS32(19) + unchecked((int)4));
                            // sub_003BD250's result goes to sub_003BFB58 with 12 and 0. The
                            // returned pointer, kept in r16, gets its words at +0, +4 and +8
                            // written below.
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, unchecked((int)12));
                            ctx->SetU64(31, unchecked((ulong)(int)(uint)0x002099E0u));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFB58(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            // The r18 element is tested before it is stored at record+0, since the
                            // store does not change register 17.
                            bool nameEmpty = ctx->GetU64(17) == ctx->GetU64(0);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)0), ctx->GetU32(17));
                            // A nonzero r18 element leads to a second sub_003BD250/sub_003BFB58
                            // pair that passes that element instead of 12. Its result becomes
                            // record word +4.
                            if (!nameEmpty)
                            {
                                ctx->SetU64(31, unchecked((ulong)(int)(uint)0x002099F4u));
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209A04u));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003BFB58(ctx, ram);
                                ctx->SetS32(7, unchecked((int)1));
                            }
                            else
                            {
                                // A zero r18 element leaves record word +4 at zero, and that zero
                                // also becomes the first argument to sub_00463750.
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(7, unchecked((int)1));
                            }
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)8), ctx->GetU32(7));
                            // The r19 element is used as a byte offset into the table block, so
                            // the second argument is r22 plus that element.
                            ctx->SetS32(5, ctx->GetS32(22) + ctx->GetS32(23));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)4), ctx->GetU32(2));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            // The counter is incremented and stored before sub_00463750, so the
                            // loop test after the indirect call sees the updated value.
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)100)));
                            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)1));
                            ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209A38u));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)100), ctx->GetU32(2));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)108)));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)12)));
                            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                            // Shifting left 16 and then arithmetic right 16 sign-extends the saved
                            // 16-bit element. For example, 0xFFFE becomes -2, while 0x0005 stays
                            // 5.
                            ctx->SetS32(7, (int)ctx->GetU32(4) << (int)16);
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)104)));
                            // Indirect call through the structure at obj+12. A signed 16-bit value
                            // at +248 is added to the object pointer to form register 4, and the
                            // word at +252 is the call target. The registers carry the record, the
                            // r20 element, the signed 16-bit element, sp and 1.
                            ctx->SetS32(4, unchecked((short)(ushort)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)248))));
                            ctx->SetS32(7, ctx->GetS32(7) >> 16);
                            ctx->SetS32(10, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)252)));
                            ctx->SetS32(9, 1);
                            uint target = ctx->GetU32(10);
                            ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209A68u));
                            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            // Unsigned test of counter < count from sp+100 and sp+96. With count
                            // 3, the loop ends after the pass that raises the counter to 3.
                            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)100)));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)96)));
                            ctx->SetU64(2, unchecked(ctx->GetU64(7)) < unchecked(ctx->GetU64(3)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(int)0)));
                        }
                        // After the loop, obj+336 is read the same way as on the empty-table path.
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)336)));
                    }
                    // When obj+336 is nonzero and obj+16 is zero, the word at table+16 is copied
                    // to a fixed address. Register 2 gets the base value in both cases, but the
                    // store happens only in that case.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)16)));
                        bool hasOwner = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 4784128);
                        if (!hasOwner)
                        {
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)16)));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)10160), ctx->GetU32(3));
                        }
                    }
                    // The table block from sub_00209048 goes to sub_003BFF60 together with a fresh
                    // sub_003BD250 result, on every status-1 path.
                    ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209AA4u));
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209AB0u));
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)88)));
                }
                // Register 4 holds the caller's original register 5 on both paths. Only when it
                // was zero is the block from sub_00208E08 at sp+92 passed to sub_003BFF60; a
                // caller-supplied block is left alone.
                bool hasName = ctx->GetU64(4) != ctx->GetU64(0);
                // The status at sp+84 is loaded into register 2 before the optional release, and
                // reloaded after it, so it is what this path returns.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)84)));
                if (!hasName)
                {
                    ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209AC4u));
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)92)));
                    ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209AD0u));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)84)));
                }
            }
            // Restores the saved registers from the same offsets used at entry.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)256)));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)240)));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)224)));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)208)));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)192)));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)176)));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)160)));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)144)));
            ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)128)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)112)));
            // Pops the 272-byte frame before handing the return address to the dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)272));
            Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the object in register 4, an optional element base in register 5 and a value in
        /// register 6. For each element of a counted run it calls sub_00209C58, and it returns 1, 0
        /// or the last status.
        /// </summary>
        public static unsafe void sub_00209B08(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Core.RuntimeDispatcher.CheckEntry(0x209B08u, ctx, ram))
            {
                return;
            }
            // Opens a 176-byte frame, since 0xFFFFFF50 as a signed value is -176; the epilogue
            // adds 176 back.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF50u));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)128), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)80), ctx->GetVec(21));
            // The object and the element base are moved into registers 18 and 21 so they survive
            // the calls in the loop.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)160), ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)144), ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)112), ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)96), ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)64), ctx->GetVec(22));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)48), ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)32), ctx->GetVec(30));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)16), ctx->GetU64(31));
            // The incoming register 6 is kept at sp+0. It is reloaded into register 7 before each
            // sub_00209C58 call, and sp itself is passed as register 7 to sub_00208E08.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)0), ctx->GetU32(6));
            // If the word reached through obj+316 then +4 is nonzero, nothing is done and 1 is
            // returned.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)316)));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)4)));
            bool skipBody = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!skipBody)
            {
                // If the word reached through obj+308 is zero, the method returns 0 without
                // looping.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)308)));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)0)));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // The element count is read from a fixed address plus 10168, and the stride
                    // from the word at ([obj+332]+4)+100.
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)332)));
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(23, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)10168)));
                    ctx->SetS32(4, 1);
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)4)));
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)100)));
                    // Signed test, so a count of zero or a negative count skips the loop; sp+4 was
                    // just set to 1, so 1 is returned.
                    bool noEntries = unchecked(ctx->GetS64(23) <= 0L);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)4), ctx->GetU32(4));
                    if (!noEntries)
                    {
                        // Register 30 is the constant 1 written into the status slot at the top of
                        // every pass. Register 22 is the running byte offset, which grows by the
                        // stride each pass, and register 17 is the index.
                        ctx->SetS32(30, 1);
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                        bool more;
                        do
                        {
                            // With a base supplied, an element address is index × stride + base.
                            // For base 0x1000 and stride 16, indices 0, 1 and 2 give 0x1000,
                            // 0x1010 and 0x1020.
                            bool noBase = ctx->GetU64(21) == ctx->GetU64(0);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)4), ctx->GetU32(30));
                            if (!noBase)
                            {
                                // The 64-bit product's low and high 32-bit halves go into LO and
                                // HI, sign-extended. Only the low half is used for the address.
                                long product = (long)ctx->GetS32(17) * (long)ctx->GetS32(20);
                                ctx->LO = unchecked((ulong)(int)product);
                                ctx->HI = unchecked((ulong)(int)(product >> 32));
                                ctx->SetS32(2, (int)product);
                                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
                            }
                            else
                            {
                                // Without a base, sub_00208E08 gets the object, the word at +104
                                // of the same structure plus the running offset, the stride, sp
                                // and the address of the status slot sp+4. Its result becomes the
                                // element.
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)(int)332)));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)4)));
                                ctx->SetS32(8, ctx->GetS32(29) + unchecked((int)4));
                                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)104)));
                                ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209BC8u));
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(22));
                                sub_00208E08(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            // The status is reread from sp+4 because sub_00208E08 was given its
                            // address. Register 19 holds 1 for this comparison and the one after
                            // the release step.
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)4)));
                            ctx->SetS32(19, 1);
                            bool notOne = ctx->GetU64(2) != ctx->GetU64(19);
                            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)0)));
                            if (!notOne)
                            {
                                // sub_00209C58 is called with the object, the element, the index
                                // and the saved register 6 value, and only while the status is 1.
                                // Its result replaces the status.
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209BECu));
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00209C58(ctx, ram);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)4), ctx->GetU32(2));
                            }
                            // Elements obtained from sub_00208E08 are passed with a fresh
                            // sub_003BD250 result to sub_003BFF60 after use. Elements inside a
                            // caller-supplied base are not.
                            bool hasBase = ctx->GetU64(21) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)4)));
                            if (!hasBase)
                            {
                                ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209C00u));
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((ulong)(int)(uint)0x00209C0Cu));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)4)));
                            }
                            // The index is incremented before the status test, so an early exit
                            // leaves it one past the element that failed.
                            bool failed = ctx->GetU64(2) != ctx->GetU64(19);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            if (failed)
                            {
                                break;
                            }
                            // The loop continues while index < count, compared as signed values.
                            ctx->SetU64(2, unchecked(ctx->GetS64(17)) < unchecked(ctx->GetS64(23)) ? 1UL : 0UL);
                            more = ctx->GetU64(2) != ctx->GetU64(0);
                            // The offset advances after the test, so it always equals index ×
                            // stride at the top of the next pass.
                            ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(20));
                        } while (more);
                    }
                    // The returned status is whatever the last pass, or the empty-count case, left
                    // at sp+4.
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)4)));
                }
            }
            // Restores the saved registers from their entry offsets.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)160)));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)144)));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)128)));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)112)));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)96)));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)80)));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)64)));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)48)));
            ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)32)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)16)));
            // Pops the 176-byte frame before returning through register 31.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)176));
            Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
