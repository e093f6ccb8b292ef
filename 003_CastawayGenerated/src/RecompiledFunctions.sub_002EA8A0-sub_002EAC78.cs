/*
 * Runs a group of PS2 routines directly on the CpuContext register file and the emulated RAM byte
 * array. Registers 4 to 7 carry arguments, register 2 carries the result, register 29 is the stack
 * pointer and register 31 the return address. Every method first asks RuntimeDispatcher.CheckEntry
 * whether to run, and ends by passing register 31 to RuntimeDispatcher.OnReturn. Before each call,
 * register 31 is loaded with the address that follows the call, so a method that calls out saves
 * its own return address in a stack frame and reloads it before returning. Five methods share one
 * pattern: from a record they take a function address and a signed 16-bit adjustment, either
 * directly or through a table selected by a halfword index, and call that function with the
 * adjusted object pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled function at 0x002EA8A0.
        /// </summary>
        public static void sub_002EA8A0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body does not run at all, so none of the steps
            // below are applied.
            if (RuntimeDispatcher.CheckEntry(0x002EA8A0u, ctx, ram)) return;
            // Opens a 16-byte frame whose first doubleword holds the caller's return address,
            // since register 31 is reused for the call.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
            // The first argument is copied to register 2 before register 4 is overwritten, because
            // the load at +8 below still needs it.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EA8B8u);
            // The callee's second argument is the word at offset 8 of the first argument's record.
            // So sub_001F9470 receives (old second argument, word at old first argument + 8), and
            // its result in register 2 is returned unchanged.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 8));
            sub_001F9470(ctx, ram);
            // Reloads the saved return address and frees the frame before handing control back.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + (int)16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EA8C8.
        /// </summary>
        public static void sub_002EA8C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EA8C8u, ctx, ram)) return;
            // Opens a 48-byte frame: the return address goes at sp, register 17 at sp+16 and
            // register 16 at sp+32, each stored as 128 bits so the full register width is restored
            // at exit.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Both arguments are kept in registers 16 and 17 because registers 2 to 7 are reused
            // by the calls below; 16 holds the object pointer, 17 the address that receives the
            // output word.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The word at object+4 points to a table; the signed halfword at +168 is added to the
            // object pointer and the word at +172 is the function called. Example: object 0x1000
            // with halfword -8 calls the function with register 4 = 0xFF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 168));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 172));
            var t0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002EA8F4u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            // A zero result selects a fallback through the word at object+12; any other result
            // repeats the same table call and passes its result through sub_0024EC08.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12));
                // With a zero word at object+12 the output word is cleared and 0 is returned;
                // otherwise the word at that record's +16 is stored and 1 is returned. Every path
                // writes the output word, and only this cleared case returns 0.
                if ((ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 16));
                    ctx->SetS32(2, (int)1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                }
            }
            else
            {
                // The table pointer and its entry are read again instead of reusing registers 3
                // and 4, so nothing depends on those registers surviving the first call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 168));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 172));
                var t0_1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x002EA910u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_1, ctx, ram);
                ctx->SetU64(31, 0x002EA918u);
                // The second call's result is the only argument to sub_0024EC08, whose result is
                // what gets stored through register 17.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0024EC08(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                ctx->SetS32(2, (int)1);
            }
            // Restores registers 16, 17 and 31 in full and frees the 48 bytes; register 2 keeps
            // the 0 or 1 set above.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + (int)48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EA958.
        /// </summary>
        public static void sub_002EA958(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EA958u, ctx, ram)) return;
            // Returns 0 in register 2 and changes nothing else.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EA960.
        /// </summary>
        public static void sub_002EA960(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EA960u, ctx, ram)) return;
            // Only the dispatcher steps run; register 2 is left as the caller had it.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EA968.
        /// </summary>
        public static void sub_002EA968(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EA968u, ctx, ram)) return;
            // Opens a 32-byte frame: sp..sp+7 is scratch for one 8-byte table entry and sp+16
            // holds the return address.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-32);
            // The record is in register 6: halfword +0 adjustment, halfword +2 index, word +8
            // object pointer. The bytes at +4 are read as a signed halfword table offset when the
            // index is non-negative, and as a whole word function address when it is negative.
            // Only registers 6 to 8 are used as scratch, so register 5 reaches the called function
            // unchanged.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 2));
            bool negative = (ctx->GetS64(7) < (long)0);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 8));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 4));
                // The table pointer is the word at object + halfword(+4), and index*8 is added to
                // it; the entry is read from the 8 bytes below that sum, so index 1 selects the
                // first entry. Example: index 3 with table 0x2000 gives 0x2018 and reads
                // 0x2010..0x2017.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(7) << 3));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The left/right pair loads eight bytes at any alignment into register 2, and the
                // store pair copies them to sp; entry bytes 4..7 give the function address and
                // entry bytes 0..1 an extra adjustment.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFFF);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFF8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
            }
            else
            {
                // With a negative index the record itself supplies the function address at +4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 4));
            }
            // Tests register 7 again, which neither branch changed, so this choice always matches
            // the first one.
            negative = (ctx->GetS64(7) < (long)0);
            // The adjustment is the record's halfword at +0, plus the entry's halfword when a
            // table entry was used; example: record -4 and entry 12 give 8, added to the object
            // pointer.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6)));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002EA9D0u);
            // The callee receives object + adjustment in register 4, and whatever it returns in
            // register 2 is passed back, since only registers 29 and 31 are restored afterwards.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + (int)32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EA9E0.
        /// </summary>
        public static void sub_002EA9E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EA9E0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + (int)-32);
            // Same steps as sub_002EA968 with the record in register 7, index in 8 and object in
            // 9, so registers 5 and 6 both reach the called function unchanged.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(7) + 2));
            bool negative = (ctx->GetS64(8) < (long)0);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 8));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(7) + 4));
                // Entry address is table + index*8, with the eight bytes read from 8 below it;
                // index 2 with table 0x3000 reads 0x3008..0x300F.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(8) << 3));
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFFF);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFF8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 4));
            }
            // Repeats the sign test on register 8, unchanged by either branch, so both choices
            // always agree.
            negative = (ctx->GetS64(8) < (long)0);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(7)));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002EAA48u);
            // The called function gets object + adjustment in register 4, and its register 2
            // result is returned as is.
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + (int)32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EAA58.
        /// </summary>
        public static void sub_002EAA58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EAA58u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + (int)-32);
            // Identical to sub_002EA968 in every register used, with the record in 6, index in 7
            // and object in 8; only the address placed in register 31 before the call differs.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 2));
            bool negative = (ctx->GetS64(7) < (long)0);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 8));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 4));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(7) << 3));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFFF);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFF8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 4));
            }
            // Same repeated test: register 7 is unchanged, so the direct-address path again takes
            // the plain record adjustment.
            negative = (ctx->GetS64(7) < (long)0);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6)));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002EAAC0u);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + (int)32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EAAD0.
        /// </summary>
        public static void sub_002EAAD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EAAD0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + (int)-32);
            // Same steps with the record in register 5, index in 6 and object in 7, so all of
            // registers 5 to 7 are overwritten and the callee is given only register 4.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 2));
            bool negative = (ctx->GetS64(6) < (long)0);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 8));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 4));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 3));
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFFF);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFF8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 4));
            }
            // Register 6 still holds the index, so the same branch is taken as above.
            negative = (ctx->GetS64(6) < (long)0);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002EAB38u);
            // The final pointer is object + adjustment; register 2 from the callee is returned
            // unchanged.
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + (int)32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EAB48.
        /// </summary>
        public static void sub_002EAB48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EAB48u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + (int)-32);
            // Identical to sub_002EA968 in every register used; only the address placed in
            // register 31 before the call differs.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 2));
            bool negative = (ctx->GetS64(7) < (long)0);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 8));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 4));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(7) << 3));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFFF);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3) + 0xFFFFFFF8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 4));
            }
            // The second test repeats the first on unchanged register 7.
            negative = (ctx->GetS64(7) < (long)0);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6)));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002EABB0u);
            // The callee gets object + adjustment in register 4 and its result is passed back.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + (int)32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EABC0.
        /// </summary>
        public static void sub_002EABC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EABC0u, ctx, ram)) return;
            // Opens a 64-byte frame: the return address goes at sp, and registers 18, 17 and 16
            // are saved in full at sp+16, sp+32 and sp+48.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // Register 18 keeps the first argument (written at +144 later) and register 16 the
            // second (passed to sub_0047C808); both must survive the calls below.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002EABE4u);
            // sub_00344028 is called with 128, and its result is kept in register 17; that pointer
            // is what this method returns.
            ctx->SetS32(4, (int)128);
            sub_00344028(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_0047C480 then receives (that pointer, 0, 128).
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EABF8u);
            ctx->SetS32(6, (int)128);
            sub_0047C480(ctx, ram);
            // Register 4 is built in two steps, 5046272 then + 11920, giving 5058192; register 5
            // is this method's second argument.
            ctx->SetS32(4, (int)5046272);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EAC08u);
            ctx->SetS32(4, ctx->GetS32(4) + (int)11920);
            sub_0047C808(ctx, ram);
            // The zero test is taken before register 2 is overwritten with 1; both paths set the
            // 1, but only the zero path stores it.
            bool isZero = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)1);
            if (isZero)
            {
                // Runs only when sub_0047C808 returned 0: the word at first argument + 144 is set
                // to 1, and sub_0047C954 receives the pointer from register 17 and 5046272 - 840 =
                // 5045432.
                ctx->SetS32(5, (int)5046272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 144, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(5) + (int)-840);
                ctx->SetU64(31, 0x002EAC24u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
            }
            // On both paths sub_0047CA6C then receives the same pointer.
            ctx->SetU64(31, 0x002EAC2Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            // Returns the pointer from sub_00344028 and restores the saved registers before
            // freeing the frame.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + (int)64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EAC48.
        /// </summary>
        public static void sub_002EAC48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EAC48u, ctx, ram)) return;
            // Opens an 8208-byte frame: the first 8192 bytes form a local block at sp, and the
            // return address sits at sp+8192.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-8208);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8192, ctx->GetU64(31));
            // sub_0047C480 receives (sp, 0, 8192), which covers the whole block and ends just
            // below the saved return address.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EAC60u);
            ctx->SetS32(6, (int)8192);
            sub_0047C480(ctx, ram);
            // The block is dropped when the frame is freed, and register 2 is set to 0 after the
            // call, so the callee's result is not returned.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8192));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(29, ctx->GetS32(29) + (int)8208);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EAC70.
        /// </summary>
        public static void sub_002EAC70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EAC70u, ctx, ram)) return;
            // Returns at once; register 2 keeps whatever value it had on entry.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled function at 0x002EAC78.
        /// </summary>
        public static void sub_002EAC78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002EAC78u, ctx, ram)) return;
            // Returns the word at offset 148 of the pointer in register 4; no frame or saved
            // return address is needed because nothing is called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 148));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
