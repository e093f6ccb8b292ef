/*
 * Takes an object passed in register 4 that holds a count at word 0 and a pointer-array base at
 * word 8, and works on the array's last two entries. It first asks the last entry for a result
 * through an indirect call; when that is nonzero and the first word of the second-to-last entry
 * passes a bit test, it gets a pointer from each entry, fills an empty slot at word 12 of either
 * pointer with a newly built object, and relinks three pointer slots. In each relink, a nonzero
 * pointer being stored gets a call through its table offsets 8 and 12, and the nonzero pointer it
 * replaces gets a call through offsets 16 and 20. Whenever the count is at least 2 afterward, one
 * more call is made on each of the last two entries and the stored count is lowered by 2.
 * Registers 16 to 23 and the return address live in a 144-byte stack frame for the whole body.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {

        // sub_00379EB0
        public static unsafe void sub_00379EB0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher returns true the body is skipped; this happens before any frame
            // is built or register changed, so there is nothing to undo.
            if (RuntimeDispatcher.CheckEntry(0x00379EB0u, ctx, ram)) return;
            // Register 29 is the stack pointer; the 144 bytes hold the return address at offset 0
            // and 16-byte slots at offsets 16 through 128 for registers 23 down to 16, the same
            // offsets the epilogue reads back.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
            // Register 21 is saved before the next step overwrites it; moving that copy above this
            // store would lose the caller's value.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(16));
            // Register 21 keeps the incoming object pointer for the whole routine, because
            // register 4 is rebuilt as the first argument of every call below.
            ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(23));
            // Register 31 is overwritten ahead of every call below, so its 64-bit value is
            // reloaded from here before returning.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 8u)));
            // The address of element count-1 is count*4 + base, then offset by -4 at the load: for
            // count 5 and base 0x1000, 0x1014 - 4 = 0x1010, element 4.
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // The offset 4294967292 is added in 64 bits and truncated by the uint cast, so it acts
            // as -4; register 18 receives the last element.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292ul)));
            // The same formula on count-1 lands one slot lower: for count 5, 4*4 + 0x1000 - 4 =
            // 0x100C, element 3, which register 23 keeps.
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            // Every indirect call on an element follows one pattern: word 8 of the element points
            // to a table, a signed 16-bit value at one table offset is added to the element
            // pointer to form register 4, and the word after it is the call target. Here the
            // offsets are 40 and 44.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292ul)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u)));
            var dispatch35 = (uint)(ctx->GetU32(2) + 0u);
            // Register 31 receives the return address for the callee before control leaves through
            // the dispatcher.
            ctx->SetU64(31, 3645204u);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(dispatch35, ctx, ram);;
            // A zero result skips all relinking; the count is reloaded into register 2 because the
            // tail tests it and the call has clobbered that register.
            if ((bool)(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0u)));
            }
            else
            {
                // The top 7 bits of the second-to-last element's first word must be 43, 44 or 45:
                // subtracting 43 and comparing unsigned against 3 rejects smaller values, which
                // wrap to huge numbers. For example 0x58000000 >>> 25 = 44, and 44 - 43 = 1 < 3
                // passes.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 0u)));
                ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 25));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -43));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 3u ? 1 : 0)));
                bool ne34_recaller = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
                // Register 4 stays zero unless the range test passed, in which case it becomes bit
                // 4 of that word; 0x58000010 yields 1, 0x58000000 yields 0.
                ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (ne34_recaller)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) & 1u));
                }
                if ((bool)(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0u)));
                }
                else
                {
                    // The call at table offsets 32 and 36 on the last element returns a pointer
                    // kept in register 20.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
                    var dispatch36 = (uint)(ctx->GetU32(2) + 0u);
                    ctx->SetU64(31, 3645272u);
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(dispatch36, ctx, ram);;
                    // The same call on the second-to-last element returns the pointer kept in
                    // register 22.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 8u)));
                    ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
                    var dispatch37 = (uint)(ctx->GetU32(2) + 0u);
                    ctx->SetU64(31, 3645296u);
                    ctx->SetS32(4, (int)(ctx->GetS32(23) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(dispatch37, ctx, ram);;
                    ctx->SetU64(22, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    // Word 12 of each returned pointer is read before either slot can be filled:
                    // register 19 from register 20's target, register 17 from register 22's.
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12u)));
                    bool e23_recaller = !((bool)(ctx->GetU64(19) == ctx->GetU64(0)));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 12u)));
                    // An empty word-12 slot is filled with a newly built object before the
                    // relinking that follows.
                    if (!e23_recaller)
                    {
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 36);
                        ctx->SetU64(31, 3645328u);
                        // The offset 4294940956 truncates to -26340, so the first argument is the
                        // word at 5439488 - 26340, with 36 in register 5.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956ul)));
                        // The result of sub_003ACFC8 becomes the new object, copied to register 16
                        // for setup and to register 19 for storing.
                        sub_003ACFC8(ctx, ram);
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, 28);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3645348u);
                        ctx->SetU64(19, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 5177344);
                        ctx->SetS32(4, (int)(ctx->GetU32(16) + 12u));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4928));
                        ctx->SetS32(5, 8);
                        ctx->SetU64(31, 3645372u);
                        // Word 8 of the new object holds one table address while sub_003A2418 runs
                        // on the area from offset 12 with 8 in register 5, and is replaced by a
                        // second table address afterward.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(3));
                        sub_003A2418(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
                        ctx->SetS32(2, 5177344);
                        ctx->SetS32(3, -33);
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 17600));
                        // AND with -33 clears only bit 5 of word 0: 0x25 becomes 0x05; word 32 is
                        // then zeroed from register 0.
                        ctx->SetU64(4, (ulong)(ctx->GetU64(4) & ctx->GetU64(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0u), ctx->GetU32(4));
                        bool e22_recaller = !((bool)(ctx->GetU64(19) == ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), ctx->GetU32(0));
                        if (e22_recaller)
                        {
                            // Register 2 still holds the second table address just written to word
                            // 8, so the call target is read from that table at offsets 8 and 12
                            // without reloading word 8.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                            ctx->SetS32(5, 5111808);
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8168));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + -8296));
                            var dispatch38 = (uint)(ctx->GetU32(2) + 0u);
                            ctx->SetU64(31, 3645444u);
                            // Register 4 gets the new object plus its adjustment, registers 5 and
                            // 6 two addresses derived from 5111808, and register 7 the value 102.
                            ctx->SetS32(7, 102);
                            RuntimeDispatcher.CallIndirect(dispatch38, ctx, ram);;
                        }
                        // The slot is read again rather than assumed empty, since the calls above
                        // may have written memory; a nonzero value there gets the offsets 16 and
                        // 20 call with 103.
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12u)));
                        bool e21_recaller = !((bool)(ctx->GetU64(8) == ctx->GetU64(0)));
                        ctx->SetS32(5, 5111808);
                        if (e21_recaller)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8u)));
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8168));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + -8296));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                            var dispatch39 = (uint)(ctx->GetU32(2) + 0u);
                            ctx->SetS32(7, 103);
                            ctx->SetU64(31, 3645492u);
                            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(dispatch39, ctx, ram);;
                        }
                        // The new object is stored into word 12 only after both calls have run.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 12u), ctx->GetU32(19));
                    }
                    // The same build-and-store sequence runs for register 22's slot, leaving the
                    // new object in register 17.
                    if ((bool)(ctx->GetU64(17) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 36);
                        ctx->SetU64(31, 3645520u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956ul)));
                        sub_003ACFC8(ctx, ram);
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, 28);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3645540u);
                        ctx->SetU64(17, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 5177344);
                        ctx->SetS32(4, (int)(ctx->GetU32(16) + 12u));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4928));
                        ctx->SetS32(5, 8);
                        ctx->SetU64(31, 3645564u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(3));
                        sub_003A2418(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
                        ctx->SetS32(2, 5177344);
                        ctx->SetS32(3, -33);
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 17600));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(4) & ctx->GetU64(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0u), ctx->GetU32(4));
                        bool e20_recaller = !((bool)(ctx->GetU64(17) == ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), ctx->GetU32(0));
                        if (e20_recaller)
                        {
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                            ctx->SetS32(5, 5111808);
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8168));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + -8296));
                            var dispatch40 = (uint)(ctx->GetU32(2) + 0u);
                            ctx->SetU64(31, 3645636u);
                            ctx->SetS32(7, 102);
                            RuntimeDispatcher.CallIndirect(dispatch40, ctx, ram);;
                        }
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 12u)));
                        bool e19_recaller = !((bool)(ctx->GetU64(8) == ctx->GetU64(0)));
                        ctx->SetS32(5, 5111808);
                        if (e19_recaller)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8u)));
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8168));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + -8296));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                            var dispatch41 = (uint)(ctx->GetU32(2) + 0u);
                            ctx->SetS32(7, 103);
                            ctx->SetU64(31, 3645684u);
                            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(dispatch41, ctx, ram);;
                        }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 12u), ctx->GetU32(17));
                        // Both branches load word 32 of register 17's object into register 16
                        // before it is overwritten, so the replaced value can get its own call.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32u)));
                    }
                    else
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32u)));
                    }

                    // The test on the last element is taken before the store, and word 32 receives
                    // that element whatever the result.
                    bool e18_recaller = !((bool)(ctx->GetU64(18) == ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32u), ctx->GetU32(18));
                    if (e18_recaller)
                    {
                        // A nonzero last element gets the call at its table offsets 8 and 12, with
                        // 218 in register 7.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                        ctx->SetS32(5, 5111808);
                        ctx->SetS32(6, 5111808);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -7768));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + -7712));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
                        var dispatch42 = (uint)(ctx->GetU32(2) + 0u);
                        ctx->SetS32(7, 218);
                        ctx->SetU64(31, 3645740u);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(dispatch42, ctx, ram);;
                    }
                    // The value that was in word 32 gets the offsets 16 and 20 call, with 219,
                    // only when nonzero.
                    bool e17_recaller = !((bool)(ctx->GetU64(16) == ctx->GetU64(0)));
                    ctx->SetS32(5, 5111808);
                    if (e17_recaller)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                        ctx->SetS32(6, 5111808);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -7768));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + -7712));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                        var dispatch43 = (uint)(ctx->GetU32(2) + 0u);
                        ctx->SetS32(7, 219);
                        ctx->SetU64(31, 3645784u);
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(dispatch43, ctx, ram);;
                    }
                    // Both elements then get the call at table offsets 56 and 60 with 1 in
                    // register 5, last element first; for the second call the target travels in
                    // register 6 rather than register 3.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 56u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 60u)));
                    var dispatch44 = (uint)(ctx->GetU32(3) + 0u);
                    ctx->SetU64(31, 3645808u);
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(dispatch44, ctx, ram);;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 8u)));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 56u)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 60u)));
                    var dispatch45 = (uint)(ctx->GetU32(6) + 0u);
                    ctx->SetU64(31, 3645832u);
                    ctx->SetS32(4, (int)(ctx->GetS32(23) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(dispatch45, ctx, ram);;
                    // The call at offsets 32 and 36 on register 17's object returns the pointer
                    // kept in register 16, whose word 8 is the last slot relinked.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
                    var dispatch46 = (uint)(ctx->GetU32(2) + 0u);
                    ctx->SetU64(31, 3645852u);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(dispatch46, ctx, ram);;
                    // Register 19 here is either the original word 12 or the object built above; a
                    // nonzero value gets the offsets 8 and 12 call with 80.
                    bool e16_recaller = !((bool)(ctx->GetU64(19) == ctx->GetU64(0)));
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    if (e16_recaller)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8u)));
                        ctx->SetS32(5, 5111808);
                        ctx->SetS32(6, 5111808);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -8344));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + -8296));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
                        var dispatch47 = (uint)(ctx->GetU32(2) + 0u);
                        ctx->SetS32(7, 80);
                        ctx->SetU64(31, 3645900u);
                        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(dispatch47, ctx, ram);;
                    }
                    // The previous word 8 gets the offsets 16 and 20 call with 81 when nonzero,
                    // and register 19 is then stored in its place.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                    bool e15_recaller = !((bool)(ctx->GetU64(8) == ctx->GetU64(0)));
                    ctx->SetS32(5, 5111808);
                    if (e15_recaller)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8u)));
                        ctx->SetS32(6, 5111808);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -8344));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + -8296));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                        var dispatch48 = (uint)(ctx->GetU32(2) + 0u);
                        ctx->SetS32(7, 81);
                        ctx->SetU64(31, 3645948u);
                        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(dispatch48, ctx, ram);;
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(19));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0u)));
                }
            }

            // Signed compare: a count of 0, 1 or any negative value skips the loop and leaves the
            // stored count unchanged.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2 ? 1 : 0)));
            bool e14_recaller = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(19, 2);
            if (!e14_recaller)
            {
                // Register 16 is the loop counter starting at 1, with register 19 as the bound of
                // 2; registers 17 and 18 hold the base for the constant arguments formed on each
                // pass.
                ctx->SetS32(16, 1);
                ctx->SetS32(18, 5111808);
                ctx->SetS32(17, 5111808);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0u)));
                bool ne13_recaller;
                do
                {
                    // Each pass calls table offsets 16 and 20 of element count minus the counter,
                    // with 180 in register 7, rereading the array base from the object every time.
                    ctx->SetS32(5, (int)(ctx->GetS32(18) + -6224));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 8u)));
                    ctx->SetS32(6, (int)(ctx->GetS32(17) + -6424));
                    // With count 5 the first pass reads (5 - 1)*4 + base, element 4, and the
                    // second (5 - 2)*4 + base, element 3; the counter is incremented only after
                    // its old value was used.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(16)));
                    ctx->SetS32(7, 180);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                    var dispatch49 = (uint)(ctx->GetU32(8) + 0u);
                    ctx->SetU64(31, 3646040u);
                    ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(dispatch49, ctx, ram);;
                    // The loop repeats while 2 < counter is false: after the first pass the
                    // counter is 2 and it runs again, after the second it is 3 and stops, so
                    // exactly two elements are visited.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(16) ? 1 : 0)));
                    ne13_recaller = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
                    // The count is read from memory on every pass, so a callee that changes it
                    // also changes which element the next pass picks.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0u)));
                }
                while (!ne13_recaller);

                // The count read after the last pass is lowered by 2 and written back to word 0;
                // count 5 becomes 3.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 0u), ctx->GetU32(2));
            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            // The frame is released and control returns through the dispatcher to the address
            // reloaded into register 31.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));;
            return;
        }
    }
}
