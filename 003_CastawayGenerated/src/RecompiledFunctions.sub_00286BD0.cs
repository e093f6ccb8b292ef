/*
 * Runs one guest routine against a CPU context and RAM image, following the MIPS register
 * conventions the context models: register 29 is the stack pointer, 31 the return address, 2 the
 * result, 4 to 7 the arguments, 16 to 18 saved registers and 0 a source of zero. The first
 * argument, the base object, stays in register 17 and the second stays in register 16.
 * sub_001249A0 decides whether anything happens, and sub_003E0188 then picks between a short path
 * and a longer one. The short path clears bit 17 of the word at base+196, calls a handler of the
 * object held at base+920 through that object's table, and zeroes that slot. The longer path does
 * the same after refreshing the halfword at base+978 from an indexed table and posting a message
 * built on the stack, unless its lookup yields -1. Every path restores registers 16, 17, 18 and 31
 * from the 176-byte frame before handing the return address to the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 game functions live here.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Results travel only through the context's registers and RAM. On entry, register 4 must hold
    /// the base object and register 5 the second argument.
    /// </summary>
    public static unsafe void sub_00286BD0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns at once, before the frame is built, so
        // nothing below runs and no register is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00286BD0, ctx, ram)) { return; }

        // Reserves a 176-byte frame. The 128-bit saves of registers 16, 17 and 18 sit at +160,
        // +144 and +128, and the return address sits at +112. The lower part holds the message
        // block at +0, the 60-byte copy at +32 and the output word at +96 used below.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // Adding register 0 is a plain move: register 16 keeps the second argument and register 17
        // the base, so both survive the calls that follow.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        // Passes base+196 and the value 10 to sub_001249A0. A zero result ends the routine with
        // only the saved registers restored.
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        // Before each call, register 31 is loaded with a fixed return address for the callee to
        // see. The caller's own value was saved at +112 and comes back in the epilogue.
        ctx->SetU64(31, (uint)0x286BF8);
        ctx->SetS32(5, 10);
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Register 16 is restored inside each branch rather than in the shared epilogue,
            // because some paths still use it as scratch until just before they finish.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        }
        else
        {
            ctx->SetU64(31, (uint)0x286C08);
            // sub_003E0188 gets the second argument. A zero result takes the short path below, and
            // any other result takes the table-driven path in the else branch.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
                // -196608 is 0xFFFD0000, and OR-ing 0xFFFF gives 0xFFFDFFFF. The AND below
                // therefore clears only bit 17 (0x20000) of the flag word at base+196; for
                // example, 0x00020005 becomes 0x00000005.
                ctx->SetS32(2, -196608);
                ctx->SetU64(2, ctx->GetU64(2) | (uint)0xFFFF);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // The zero test on the object pointer at base+920 is taken before the masked flag
                // word is stored. A zero pointer skips the handler call.
                bool noHandler = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196, ctx->GetU32(3));
                if (!noHandler)
                {
                    // Calls through a table whose address is the object's word at +132. The signed
                    // halfword at table+8 is added to the object pointer to form register 4, the
                    // word at table+12 is the target, and register 5 is 3. For example, object
                    // 0x1000 with adjustment -16 passes 0x0FF0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint handlerTarget = ctx->GetU32(3);
                    ctx->SetU64(31, (uint)0x286F2C);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);
                }
                // The object slot at base+920 is zeroed only after the handler returns, so the
                // handler still sees it set. The word at base+1036 then picks between the two
                // calls below, with 8 as the special case.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1036));
                ctx->SetS32(2, 8);
                bool isStateEight = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 920, ctx->GetU32(0));
                if (isStateEight)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, (uint)0x286F48);
                    ctx->SetS32(5, 1);
                    // With a state of 8, sub_00294018 gets the base and 1, and nothing is copied.
                    sub_00294018(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                }
                else
                {
                    // Copies the 60 bytes at base+980 through base+1039 into the frame at +32
                    // through +91: seven 64-bit values plus the word at +1036. sub_00293F20
                    // therefore receives a copy in the frame rather than a pointer into the
                    // object.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // Each Left/Right pair with addresses 7 apart moves one unaligned 64-bit
                    // value, as in the MIPS LDL/LDR and SDL/SDR idiom. With an 8-byte-aligned
                    // base, base+980 sits 4 bytes off an 8-byte boundary, so plain 64-bit accesses
                    // would not fit.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 987u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 980u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 995u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 988u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 1003u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 996u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 1011u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 1004u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 63u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 56u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1019u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1012u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 1027u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 1020u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 1035u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 1028u);
                    // The last word, at +1036, is the same state word tested above. It is copied
                    // to +88 with a plain 32-bit load and store.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1036));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 79u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 72u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(7));
                    ctx->SetU64(31, (uint)0x286FD4);
                    // Register 4 still holds the base from the start of this branch, so
                    // sub_00293F20 receives the base and the frame copy at sp+32.
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_00293F20(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                }
            }
            else
            {
                // Takes the object at base+920 and its index word at +144. The table holds 8-byte
                // entries between the words at object+232 (start) and object+236 (end). Register 4
                // keeps the object pointer for later calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                bool indexNegative = ctx->GetS64(3) < 0L;
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                bool entryFound = false;
                // A negative index skips the lookup and leaves the -1 default.
                if (!indexNegative)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232));
                    // (end - start) >> 3 is the entry count, compared as signed with the index.
                    // For example, start 0x1000 and end 0x1040 give 8 entries, and index 3 reads
                    // the byte at 0x1000 + 24 + 6 = 0x101E.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    // The shift is done whether or not the index is in range; only the in-range
                    // branch uses it.
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
                    if (!outOfRange)
                    {
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 6));
                        entryFound = true;
                    }
                }
                // A negative or out-of-range index leaves -1, which ends this path below with no
                // further change to the base object.
                if (!entryFound)
                {
                    ctx->SetS32(3, -1);
                }
                ctx->SetS32(2, -1);
                bool noEntry = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 16 is restored before the test because the -1 case goes straight to the
                // epilogue. The other case reuses register 16 and restores it again at the end.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                if (!noEntry)
                {
                    // A second lookup on the same index, this time reading the unsigned halfword
                    // at entry+4. A negative or out-of-range index gives 0, and the result is
                    // stored at base+978 before sub_0012A4B0 runs.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));
                    bool slotNegative = ctx->GetS64(3) < 0L;
                    // Register 2 is zeroed first, so a negative index also reaches the store with
                    // 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!slotNegative)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        bool slotOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
                        if (!slotOutOfRange)
                        {
                            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    ctx->SetU64(31, (uint)0x286C98);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 978, (ushort)ctx->GetU32(2));
                    // sub_0012A4B0 still receives the object pointer in register 4. A zero result
                    // skips the whole nested chain and goes straight to the sub_002910A0 step.
                    sub_0012A4B0(ctx, ram);
                    bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!noObject)
                    {
                        ctx->SetU64(31, (uint)0x286CA8);
                        ctx->SetS32(5, ctx->GetS32(17) + 960);
                        // sub_001FA1F8 gets the pointer returned by sub_0012A4B0 and base+960.
                        sub_001FA1F8(ctx, ram);
                        // The halfword at base+978 is re-read as signed, and zero or negative ends
                        // the chain. Register 18 is set before the test because later steps build
                        // an address from it.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 978));
                        bool notPositive = ctx->GetS64(2) <= 0L;
                        ctx->SetS32(18, 5308416);
                        if (!notPositive)
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, (uint)0x286CC0);
                            // 4294944428 is 2^32 - 22868, so in 32-bit arithmetic this reads the
                            // word at register 18 minus 22868.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
                            // The following checks must pass in order: sub_00251EF8 returns zero,
                            // sub_00143C58 returns zero, and then sub_00142EE8 on the word at
                            // base+136 returns nonzero.
                            sub_00251EF8(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (uint)0x286CD0);
                                sub_00143C58(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, (uint)0x286CE0);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136));
                                    sub_00142EE8(ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, (uint)0x286CF0);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920));
                                        // sub_00295450, given the object at base+920, returns a
                                        // value kept in register 16. The values 40 and 127 end the
                                        // chain, and sub_00142EE8 is asked again for the object
                                        // whose table is used next.
                                        sub_00295450(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136));
                                        ctx->SetU64(31, (uint)0x286CFC);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00142EE8(ctx, ram);
                                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(2, 40);
                                        bool isKind40 = ctx->GetU64(16) == ctx->GetU64(2);
                                        ctx->SetS32(2, 127);
                                        if (!isKind40)
                                        {
                                            bool isKind127 = ctx->GetU64(16) == ctx->GetU64(2);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (!isKind127)
                                            {
                                                // Calls through the table at object+816: the
                                                // halfword at +312 adjusts the object pointer, the
                                                // word at +316 is the target, and register 5 carries
                                                // the register-16 value. The returned pointer's word
                                                // at +4 must have bit 0x80 set to continue.
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
                                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
                                                uint lookupTarget = ctx->GetU32(2);
                                                ctx->SetU64(31, (uint)0x286D28);
                                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                                RuntimeDispatcher.CallIndirect(lookupTarget, ctx, ram);
                                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                                                ctx->SetU64(2, ctx->GetU64(2) & (uint)0x80);
                                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                                {
                                                    // A second table call, through the word at
                                                    // returned+32, with the adjustment at +248 and the
                                                    // target at +252, applied to the returned pointer.
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252));
                                                    uint queryTarget = ctx->GetU32(2);
                                                    ctx->SetU64(31, (uint)0x286D50);
                                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                                    RuntimeDispatcher.CallIndirect(queryTarget, ctx, ram);
                                                    // This is an unsigned compare: results 0 and 1 stop
                                                    // here, while 2 or more go on, including values that
                                                    // are negative as signed. For example, 1 stops and 5
                                                    // continues.
                                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2UL ? 1 : 0));
                                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                                    {
                                                        // sub_00251F38 gets the same word that sub_00251EF8
                                                        // got earlier, together with 0 and 1.
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
                                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                        ctx->SetU64(31, (uint)0x286D6C);
                                                        ctx->SetS32(6, 1);
                                                        sub_00251F38(ctx, ram);
                                                        // Builds two addresses from high halves plus low
                                                        // offsets and passes them with 0 to sub_0034A810. A
                                                        // zero result leaves register 5 at 0; otherwise
                                                        // register 5 takes the word the result points to.
                                                        ctx->SetS32(4, 5308416);
                                                        ctx->SetS32(5, 4980736);
                                                        ctx->SetS32(5, ctx->GetS32(5) + 24624);
                                                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                                                        ctx->SetU64(31, (uint)0x286D84);
                                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                                        sub_0034A810(ctx, ram);
                                                        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                        if (!notFound)
                                                        {
                                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                        }
                                                        // sub_0028D5C8 receives the base, that word and
                                                        // another fixed address.
                                                        ctx->SetS32(6, 4980736);
                                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                        ctx->SetU64(31, (uint)0x286DA0);
                                                        ctx->SetS32(6, ctx->GetS32(6) + 22904);
                                                        sub_0028D5C8(ctx, ram);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every path that passed the -1 check reaches here. sub_002910A0 gets the
                    // object and the frame slot at +96, which is zeroed first so it reads 0 unless
                    // the callee writes it.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920));
                    ctx->SetS32(5, ctx->GetS32(29) + 96);
                    ctx->SetU64(31, (uint)0x286DB0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
                    sub_002910A0(ctx, ram);
                    // A zero result sends no message; register 3 just picks up the flag word for
                    // the shared bit clear below.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
                    }
                    else
                    {
                        // If the halfword at base+978 is positive and sub_00143C58 returns zero,
                        // the message carries that halfword. Otherwise it carries the table byte
                        // for the object's index.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 978));
                        bool messageSent = false;
                        if (!(ctx->GetS64(2) > 0L))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920));
                        }
                        else
                        {
                            ctx->SetU64(31, (uint)0x286DCC);
                            sub_00143C58(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920));
                            }
                            else
                            {
                                ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 978));
                                // Builds a 28-byte block at the stack pointer: +0 = 4, +4 = the
                                // fixed address in register 16, +8 = the slot value from +96, +12
                                // = 3, +16 = the base+978 halfword, and +20 and +24 = 0.
                                // sub_00142DD8 then gets the word at base+136, the block, 3 and
                                // that halfword.
                                ctx->SetS32(16, 4915200);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                                ctx->SetS32(16, ctx->GetS32(16) + -12776);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136));
                                ctx->SetS32(6, 3);
                                ctx->SetS32(2, 4);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(6));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                                ctx->SetU64(31, (uint)0x286E14);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                                sub_00142DD8(ctx, ram);
                                // The field at +4 is written again after sub_00142DD8, so
                                // sub_00141A48 gets the block with that address whatever the
                                // earlier call left there. Its second argument is 2.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, (uint)0x286E24);
                                ctx->SetS32(5, 2);
                                sub_00141A48(ctx, ram);
                                // Register 3 reads the flag word only after these calls, so any
                                // change they made to it is kept apart from bit 17.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
                                messageSent = true;
                            }
                        }
                        if (!messageSent)
                        {
                            // On both routes that reach here, register 2 holds the object from
                            // base+920. The same index lookup as before gives the byte at entry+6,
                            // or -1.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                            bool valueNegative = ctx->GetS64(3) < 0L;
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136));
                            bool valueFound = false;
                            if (!valueNegative)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                bool valueOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
                                if (!valueOutOfRange)
                                {
                                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                    ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 6));
                                    valueFound = true;
                                }
                            }
                            if (!valueFound)
                            {
                                ctx->SetS32(7, -1);
                            }
                            // Same block layout as above, except that +12 is 2 and +16 is the
                            // looked-up byte. sub_00142DD8 then gets the word at base+136, the
                            // block, the slot value and that byte.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                            ctx->SetS32(16, 4915200);
                            ctx->SetS32(16, ctx->GetS32(16) + -12776);
                            ctx->SetS32(3, 2);
                            ctx->SetS32(2, 4);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                            ctx->SetU64(31, (uint)0x286E9C);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                            sub_00142DD8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, (uint)0x286EAC);
                            ctx->SetS32(5, 2);
                            sub_00141A48(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
                        }
                    }
                    // Same bit-17 clear and handler call as on the short path, using whichever
                    // flag word register 3 picked up above.
                    ctx->SetS32(2, -196608);
                    ctx->SetU64(2, ctx->GetU64(2) | (uint)0xFFFF);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    bool noOwner = ctx->GetU64(6) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196, ctx->GetU32(3));
                    if (!noOwner)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        uint ownerTarget = ctx->GetU32(3);
                        ctx->SetU64(31, (uint)0x286EE0);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ownerTarget, ctx, ram);
                    }
                    // The slot is zeroed after the handler returns, and then sub_0028B1B0 gets the
                    // base, 11 and 0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 920u, ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, 11);
                    ctx->SetU64(31, (uint)0x286EF4);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0028B1B0(ctx, ram);
                    // Restores register 16 after the last call that used it as scratch.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                }
            }
        }
        // This epilogue is shared by every path. It reloads registers 17, 18 and 31, releases the
        // 176 bytes, and passes the caller's return address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
