/*
 * Implements small routines over guest memory held in ram, each taking arguments from registers 4
 * to 6 of the CpuContext and leaving its result in register 2. Most share one frame pattern: move
 * register 29 down, save the registers they will reuse plus register 31 at fixed offsets, then
 * reload them from those offsets, move register 29 back up and hand register 31 to
 * RuntimeDispatcher.OnReturn. Several routines work on one object shape: a count that one routine
 * raises and a partner lowers, with the lowering routine calling through the object's table once
 * the count hits zero. sub_0025CB68 builds a single object on first use through sub_0025CBB0 and
 * caches its pointer in a global word. Table calls read the object's first word as a table
 * address, add a signed 16-bit adjustment from that table to the object pointer to form register
 * 4, and pass a target word from the table to RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>sub_0025CA38 at 0x0025CA38</summary>
        public static unsafe void sub_0025CA38(CpuContext* ctx, byte* ram)
        {
            // Each routine starts this way: if CheckEntry reports true for this routine's own
            // address, the body is skipped entirely and no register or memory here is touched.
            if (RuntimeDispatcher.CheckEntry(0x0025CA38U, ctx, ram)) return;
            // Reserves 48 bytes: r16 and r17 are saved as full 128-bit values at +32 and +16 and
            // r31 at +0, and the epilogue must read them back from the same offsets before adding
            // 48.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Register 0 is the MIPS zero register, so adding it is a plain copy; r16 keeps the
            // object pointer from register 4 across the indirect call.
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            // r17 keeps the output pointer from register 6; when it is zero the routine returns 0
            // without reading register 5 or the object.
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
            var _cond0 = ctx->GetU64(17) == ctx->GetU64(0);
            // The default result of 0 is set before the branch so the zero-output path returns it.
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (!_cond0) {
                // Register 2 is borrowed as the comparison value: register 5 matches if it equals
                // 1 or the constant built on the next two lines, and any other value takes the
                // else branch and returns 0.
                ctx->SetS32(2, 1);
                var _match = ctx->GetU64(5) == ctx->GetU64(2);
                if (!_match) {
                    ctx->SetS32(2, 1274740736);
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) | 8404uL)));
                    _match = ctx->GetU64(5) == ctx->GetU64(2);
                }
                if (_match) {
                    // Table dispatch: word 0 of the object is the table address, the signed half
                    // at table+16 is added to the object pointer to form register 4, and the word
                    // at table+20 is the target; an object at 0x1000 with half -8 passes 0xFF8.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 20));
                    var _t6 = ctx->GetU32(2);
                    // Register 31 holds the address the callee hands to OnReturn when it finishes,
                    // as every routine here does with its own register 31.
                    ctx->SetU64(31, 2476680uL);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
                    // The object pointer is stored through the output pointer only after the call,
                    // and the result is forced to 1 whatever the callee left in register 2.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(16));
                    ctx->SetS32(2, 1);
                }
                else {
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                }
            }
            // Restores come from the prologue's offsets; register 2 is not touched, so the result
            // survives.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CAA8 at 0x0025CAA8</summary>
        public static unsafe void sub_0025CAA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CAA8U, ctx, ram)) return;
            // Raises the 32-bit count at object+20 in place and returns the new value in register
            // 2; a stored 2 becomes 3 and 3 is returned. No frame is needed because nothing is
            // called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 20));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 20, ctx->GetU32(2));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CAB8 at 0x0025CAB8</summary>
        public static unsafe void sub_0025CAB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CAB8U, ctx, ram)) return;
            // The 16-byte frame holds only r31, which the indirect call below would otherwise
            // overwrite.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            // The object pointer moves to register 6 because register 4 is rebuilt as the call
            // argument.
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            // Lowers the count at object+20; the new value is written back before the branch, so
            // it is stored both when it stays nonzero and when it reaches zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 20));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // A nonzero result is returned as it is in register 2, so a count of 3 stores and
            // returns 2.
            var _cond0 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) + 20, ctx->GetU32(2));
            if (!_cond0) {
                // At zero the table entry at table+88 (adjustment) and table+92 (target) is called
                // with register 5 set to 3, but only if the object pointer is nonzero.
                var _cond1 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!_cond1) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 88));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 92));
                    var _t7 = ctx->GetU32(3);
                    ctx->SetU64(31, 2476784uL);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_t7, ctx, ram);
                }
                // The zero path returns 0, whatever the callee left in register 2.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CB00 at 0x0025CB00</summary>
        public static unsafe void sub_0025CB00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CB00U, ctx, ram)) return;
            // Saves r16 and r31; r16 holds the object pointer across both calls.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2476824uL);
            // Register 5 becomes the only argument to sub_00262CD8, whose register 2 result is
            // used as the start of a zero-terminated byte run.
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            sub_00262CD8(ctx, ram);
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            // Register 4 = object+4 is set here, and the scan below leaves it alone, so it is the
            // first argument to sub_0025D9E0.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 4));
            // Scans from the start until a zero byte, leaving register 6 on the terminator while
            // register 5 keeps the start. For "ab\0" at p, register 6 ends at p+2; an empty run
            // leaves register 6 equal to register 5.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
            var _cond0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            if (!_cond0) {
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                while (true) {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(6)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                }
            }
            ctx->SetU64(31, 2476880uL);
            // sub_0025D9E0 receives (object+4, start, end), with end pointing at the terminator
            // and so excluding it; its register 2 result is returned unchanged.
            sub_0025D9E0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CB60 at 0x0025CB60</summary>
        public static unsafe void sub_0025CB60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CB60U, ctx, ram)) return;
            // Stores only the low 16 bits of register 5 at object+24, so 0x12345 is stored as
            // 0x2345; register 2 is not set.
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 24, (ushort)ctx->GetU32(5));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CB68 at 0x0025CB68</summary>
        public static unsafe void sub_0025CB68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CB68U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
            // r16 gets a fixed base; the cached object pointer lives at base+10432.
            ctx->SetS32(16, 4784128);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10432));
            // A nonzero cached word is returned directly in register 2, and only r16 needs
            // restoring.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            }
            else {
                ctx->SetU64(31, 2476940uL);
                // On first use, sub_003C03B0 is called with 36 and its register 2 result is passed
                // to sub_0025CBB0, whose stores span offsets 0 through 35 of that block.
                ctx->SetS32(4, 36);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2476948uL);
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                sub_0025CBB0(ctx, ram);
                // Relies on sub_0025CBB0 reloading r16 from its own frame and returning its
                // argument in register 2; the pointer is cached, then read back so register 2
                // holds the stored word.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 10432, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 10432));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CBB0 at 0x0025CBB0</summary>
        public static unsafe void sub_0025CBB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CBB0U, ctx, ram)) return;
            // The 80-byte frame saves r16, r17, r18 and r31; r17 keeps the object pointer and r18
            // the address object+8.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(17));
            // The value base-10560 is written as word 0; sub_0025CC28 writes the same value there
            // too.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -10560));
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(18, (int)(ctx->GetS32(17) + 8));
            // Clears the byte at object+4, using register 0 as the zero value.
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 4, (byte)ctx->GetU32(0));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetU64(31, 2477036uL);
            ctx->SetS32(6, 16);
            // Calls sub_0047C480 with (object+8, 0, 16); register 5 was cleared earlier in the
            // prologue.
            sub_0047C480(ctx, ram);
            // r16 = object+4, so each offset below lands 4 higher on the object: the words at +12
            // and +8 both get object+8, the words at +24 and +16 and the byte at +20 are cleared,
            // and +32 is cleared directly.
            ctx->SetS32(16, (int)(ctx->GetS32(17) + 4));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8, ctx->GetU32(18));
            // Returns the object pointer in register 2, which sub_0025CB68 caches.
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 4, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(16) + 16, (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 32, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CC28 at 0x0025CC28</summary>
        public static unsafe void sub_0025CC28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CC28U, ctx, ram)) return;
            // The 48-byte frame saves r16, r17 and r31; r17 keeps the object and r16 the flags
            // from register 5.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -10560));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 4));
            // Rewrites word 0 with the same base-10560 value that sub_0025CBB0 installs, before
            // any other work.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            ctx->SetU64(31, 2477144uL);
            // sub_0025DC98 gets (object+4, word at object+16); the load happens before the call,
            // so it reads the field as it stands on entry.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 12));
            sub_0025DC98(ctx, ram);
            // Only bit 0 of register 5 is tested: when it is set, sub_003C0480 is called with the
            // object pointer afterwards, so 3 calls it and 2 does not.
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(16) & 1uL)));
            var _cond0 = ctx->GetU64(16) == ctx->GetU64(0);
            // r16 is reloaded before the branch because the flag test was already captured, and
            // reloaded again after sub_003C0480 so both paths leave the saved value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            if (!_cond0) {
                ctx->SetU64(31, 2477164uL);
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CC80 at 0x0025CC80</summary>
        public static unsafe void sub_0025CC80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CC80U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Same shape as sub_0025CA38: returns 0 for a zero output pointer or for a register 5
            // that is neither 1 nor the constant built below; otherwise it dispatches through
            // table offsets 16 and 20.
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
            var _cond0 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (!_cond0) {
                ctx->SetS32(2, 1);
                var _match = ctx->GetU64(5) == ctx->GetU64(2);
                if (!_match) {
                    ctx->SetS32(2, 197328896);
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) | 32104uL)));
                    _match = ctx->GetU64(5) == ctx->GetU64(2);
                }
                if (_match) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 20));
                    var _t6 = ctx->GetU32(2);
                    ctx->SetU64(31, 2477264uL);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
                    // The object pointer goes through the output pointer after the call, and the
                    // result is 1 on this path.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(16));
                    ctx->SetS32(2, 1);
                }
                else {
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CCF0 at 0x0025CCF0</summary>
        public static unsafe void sub_0025CCF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CCF0U, ctx, ram)) return;
            // Same as sub_0025CAA8 but on the count at object+32, the word sub_0025CBB0 clears to
            // 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 32, ctx->GetU32(2));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CD00 at 0x0025CD00</summary>
        public static unsafe void sub_0025CD00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CD00U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            // Mirrors sub_0025CAB8 on the count at object+32: the lowered count is stored and
            // returned while nonzero, and at zero the table entry at +56/+60 is called with
            // register 5 = 3 and 0 is returned.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 32));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            var _cond0 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) + 32, ctx->GetU32(2));
            if (!_cond0) {
                var _cond1 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!_cond1) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 56));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 60));
                    var _t7 = ctx->GetU32(3);
                    ctx->SetU64(31, 2477368uL);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_t7, ctx, ram);
                }
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>sub_0025CD48 at 0x0025CD48</summary>
        public static unsafe void sub_0025CD48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CD48U, ctx, ram)) return;
            // The 128-byte frame saves r16 through r19 at +112 down to +64 and r31 at +48, leaving
            // scratch records at +0, +16 and +32 to +40; r18 keeps register 4, r19 register 5 and
            // r17 the record pointer from register 6.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112, ctx->GetVec(16));
            ctx->SetS32(3, (int)(ctx->GetS32(29) + 4));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96, ctx->GetVec(17));
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 32));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80, ctx->GetVec(18));
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetVec(19));
            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetU64(19, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            // Builds a local record at register 29: word +0 is the register 5 value, word +4 is
            // the record's first word and the half at +8 is the record's half at +4. Then (sp+16,
            // object+4, sp) go to sub_0025A8D0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(17) + 4));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(19));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3) + 4, (ushort)ctx->GetU32(5));
            ctx->SetU64(31, 2477464uL);
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 4));
            sub_0025A8D0(ctx, ram);
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, 2477476uL);
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // sub_0025DAA0 gets (sp+32, sp+16); the word it leaves at sp+32 is copied to sp+40
            // before sub_0025DAB0 fills sp+36 using object+8.
            sub_0025DAA0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 36));
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 8));
            ctx->SetU64(31, 2477496uL);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 40, ctx->GetU32(3));
            sub_0025DAB0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 36));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 40));
            // Equal words at sp+36 and sp+40 take the fallback path; different words call
            // sub_0025DAC0 on sp+40, set just below before the branch, and return the word at
            // offset 12 of its result.
            var _cond0 = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 40));
            if (!_cond0) {
                // Fallback: if the record's half at +4 is nonzero, or register 5 differs from the
                // constant built below, the routine calls itself with that constant as register 5
                // and a record at sp+16 holding the same word with a zero half.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(17) + 4));
                var _cond1 = false;
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                else {
                    ctx->SetS32(2, 198115328);
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) | 30787uL)));
                    // With a zero half and register 5 already equal to the constant, the result is
                    // 4 and there is no recursion. So a nested call, which always sees a zero half
                    // and the constant, returns 4 instead of recursing again if it also falls
                    // back.
                    _cond1 = ctx->GetU64(19) == ctx->GetU64(2);
                    ctx->SetS32(2, 4);
                    if (!_cond1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                }
                if (!_cond1) {
                    ctx->SetS32(5, 198115328);
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                    // sp+16 is reused for the nested record; it is not read again after
                    // sub_0025DAA0.
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 20, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(2));
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(5) | 30787uL)));
                    ctx->SetU64(31, 2477572uL);
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 16));
                    // The nested call's register 2 result is returned unchanged.
                    sub_0025CD48(ctx, ram);
                }
            }
            else {
                ctx->SetU64(31, 2477588uL);
                sub_0025DAC0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12));
            }
            // The reloads leave register 2 alone, so whichever path set the result keeps it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 48));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
    }
}
