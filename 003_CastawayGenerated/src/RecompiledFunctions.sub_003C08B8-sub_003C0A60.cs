/*
 * Four routines that work on guest CPU state (the register file behind CpuContext) and guest
 * memory (ram). Arguments arrive in registers 4–10, results leave in register 2, and register 0 is
 * read as zero throughout. The routines that build a frame lower register 29, spill registers
 * 16–23 and return address register 31 into it, and restore them before RuntimeDispatcher.OnReturn
 * receives register 31. sub_003C08B8 walks 52-byte records at base+8 from a start index derived
 * from a count, making two indirect calls per visited record and stopping at the first nonzero
 * sub_003DDC48 result. sub_003C09A8 binary-searches 16 such records through a byte index at offset
 * 840, and sub_003C0A60 (or sub_003C0A58, which first moves register 29) fills an object's fields,
 * calls sub_003C0C50 and returns the object.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Takes a base address in register 4, a count in register 5 and an unsigned limit in
        /// register 6, and scans records of 52 bytes starting at base+8. Each record whose word at
        /// offset 20 is at or above the limit is processed by two indirect calls and sub_003DDC48;
        /// the first nonzero sub_003DDC48 result is returned in register 2, or 0 if none.
        /// </summary>
        public static unsafe void sub_003C08B8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped and no
            // register or memory is changed here.
            if (RuntimeDispatcher.CheckEntry(0x003C08B8, ctx, ram)) return;
            bool _found = false;
            {
                // Opens a 112-byte frame; offsets 16 (return address) and 32–96 (registers 16–20)
                // are reloaded at the end in the same layout.
                ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));
                // Unsigned test, so counts above 128 skip the scan and return 0; a count of 0
                // passes here but is rejected below.
                ctx->SetU64(2, ((ctx->GetU64(5) < 129) ? 1UL : 0UL));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(20));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
                // The limit is kept in register 20 so it survives the calls inside the loop.
                ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(19));
                bool _bc = !((ctx->GetU64(2) == ctx->GetU64(0)));
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
                if (_bc)
                {
                    // Start index = (count − 1) shifted right by 3 with a logical shift: count 17
                    // gives 16 >>> 3 = 2, count 128 gives 15. Count 0 gives 0xFFFFFFFF >>> 3 =
                    // 0x1FFFFFFF, which fails the < 16 test, so nothing is scanned.
                    ctx->SetS32(2, (ctx->GetS32(5) + -1));
                    ctx->SetS32(19, unchecked((int)(ctx->GetU32(2)) >>> 3));
                    ctx->SetU64(3, ((ctx->GetS64(19) < 16L) ? 1UL : 0UL));
                    bool _bskip = ((ctx->GetU64(3) == ctx->GetU64(0)));
                    // Register 2 is loaded with the stride 52 before the branch is taken, so the
                    // multiply below sees it on the loop path.
                    ctx->SetS32(2, 52);
                    if (!_bskip)
                    {
                        // Byte offset of the start record. Index 2 gives 104, so register 16 =
                        // base+112 (the record itself) and register 18 = base+140 (28 bytes
                        // further into it). Both advance by 52 per step.
                        long _mult = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)_mult);
                        ctx->HI = unchecked((ulong)(int)(_mult >> 32));
                        ctx->SetS32(2, unchecked((int)_mult));
                        ctx->SetS32(3, (ctx->GetS32(2) + 8));
                        ctx->SetS32(2, (ctx->GetS32(2) + 36));
                        ctx->SetS32(16, (ctx->GetS32(3) + ctx->GetS32(4)));
                        ctx->SetS32(18, (ctx->GetS32(2) + ctx->GetS32(4)));
                        bool _bnc;
                        do
                        {
                            // Reads the word at record+20 and compares it unsigned with the limit;
                            // a smaller value just advances the index without any calls.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
                            ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(20)) ? 1UL : 0UL));
                            bool _bno = (ctx->GetU64(2) == ctx->GetU64(0));
                            if (!_bno)
                            {
                                ctx->SetS32(19, (ctx->GetS32(19) + 1));
                            }
                            else
                            {
                                // Stores the record+28 pointer in the frame's bottom slot so the
                                // second call can reload it after the first call and sub_003DDC48
                                // have run.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
                                // Builds −1 in register 5 (upper half all ones, then OR with
                                // 0xFFFF) as the second argument of the first indirect call.
                                ctx->SetS32(5, -65536);
                                ctx->SetU64(5, (ctx->GetU64(5) | 65535UL));
                                // Fetches the pointer held at record+28; a signed halfword at +16
                                // of that target is added to register 18 to form the first
                                // argument, and the word at +20 is the call address.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                                uint _tgt = ctx->GetU32(2);
                                ctx->SetU64(31, 0x003C0948UL);
                                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                ctx->SetU64(31, 0x003C0950UL);
                                // sub_003DDC48 gets the record itself in register 4; its
                                // register-2 result is parked in register 17 as the candidate
                                // return value.
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_003DDC48(ctx, ram);
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                                // Second indirect call: reads the word at the reloaded record+28
                                // slot, then uses the signed halfword at +24 and the call address
                                // at +28 of that target, with the adjusted slot address as
                                // register 4.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                                uint _tgt2 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x003C096CUL);
                                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(_tgt2, ctx, ram);
                                // The index is incremented before the exit test, so a hit leaves
                                // register 19 one past the matching record while registers 16 and
                                // 18 still point at it.
                                bool _bcf = !((ctx->GetU64(17) == ctx->GetU64(0)));
                                ctx->SetS32(19, (ctx->GetS32(19) + 1));
                                if (_bcf)
                                {
                                    _found = true;
                                    break;
                                }
                            }
                            // Both cursors move by one record; the loop ends once the index
                            // reaches 16, so at most 16 − start records are visited.
                            ctx->SetS32(18, (ctx->GetS32(18) + 52));
                            ctx->SetU64(2, ((ctx->GetS64(19) < 16L) ? 1UL : 0UL));
                            _bnc = !((ctx->GetU64(2) == ctx->GetU64(0)));
                            ctx->SetS32(16, (ctx->GetS32(16) + 52));
                        } while (_bnc);
                    }
                }
                // A hit returns the nonzero sub_003DDC48 result; every other path, including the
                // skipped ones, returns 0.
                if (_found)
                {
                    ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            {
                // Restores registers 16–20 from the same frame offsets used for spilling, so
                // callers see them unchanged.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            {
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            {
                ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
            {
                ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            {
                // Reloads the return address, releases the 112-byte frame and hands control back
                // through the dispatcher.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(29, (ctx->GetS32(29) + 112));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        /// <summary>
        /// Looks up an unsigned key in register 5 within the object in register 4 and returns in
        /// register 2 the address of the matching 52-byte record (object+8+52·k), or 0. Takes no
        /// stack frame and makes no calls.
        /// </summary>
        public static unsafe void sub_003C09A8(CpuContext* ctx, byte* ram)
        {
            // A true entry check skips the lookup entirely.
            if (RuntimeDispatcher.CheckEntry(0x003C09A8, ctx, ram)) return;
            {
                // Register 8 keeps the object base because registers 4 and 2 are reused as scratch
                // inside the loop.
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                // Bounds gate: the search runs only when the word at +0 ≤ key < the word at +4,
                // both compared unsigned; a key below +0 never reaches the second read and falls
                // through with the flag still false.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0)));
                ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                bool _bnc = false;
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                    _bnc = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                }
                if (!_bnc)
                {
                    // Out-of-bounds keys return 0 without touching the table.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // Search window is positions 0..15 (register 9 low, register 10 high) over the
                // byte index at base+840, which is where 16 records of 52 bytes starting at +8 end
                // (8 + 16·52 = 840).
                ctx->SetS32(10, 15);
                ctx->SetS32(12, (ctx->GetS32(8) + 840));
                ctx->SetS32(11, 52);
                ctx->SetS32(2, (ctx->GetS32(10) - ctx->GetS32(9)));
                bool _bnc2;
                do
                {
                    {
                        // Halves high − low, adding the sign bit first so a negative difference
                        // rounds toward zero; the loop only continues while high ≥ low, so the
                        // difference here is never negative.
                        ctx->SetS32(3, unchecked((int)(ctx->GetU32(2)) >>> 31));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (ctx->GetS32(2) >> 1));
                    }
                    // Middle position = low + half. On the first pass (0..15) it is 7, so the
                    // record number is the byte at base+847.
                    ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(9)));
                    ctx->SetS32(3, (ctx->GetS32(12) + ctx->GetS32(6)));
                    ctx->SetZ32(7, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    // Record number × 52 + base locates the record; its word at +12 is the upper
                    // end of the range it covers.
                    long _mult = (long)ctx->GetS32(7) * (long)ctx->GetS32(11);
                    ctx->LO = unchecked((ulong)(int)_mult);
                    ctx->HI = unchecked((ulong)(int)(_mult >> 32));
                    ctx->SetS32(2, unchecked((int)_mult));
                    ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(8)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)));
                    ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(5)) ? 1UL : 0UL));
                    bool _bc = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    // The same product is recomputed so register 2 holds record×52 again on either
                    // branch.
                    long _mult2 = (long)ctx->GetS32(7) * (long)ctx->GetS32(11);
                    ctx->LO = unchecked((ulong)(int)_mult2);
                    ctx->HI = unchecked((ulong)(int)(_mult2 >> 32));
                    ctx->SetS32(2, unchecked((int)_mult2));
                    if (!_bc)
                    {
                        // Key above the record's upper end: search the right half. For example,
                        // after position 7 the window becomes 8..15 and the next middle is 11.
                        ctx->SetS32(9, (ctx->GetS32(6) + 1));
                    }
                    else
                    {
                        ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(8)));
                        // Otherwise the word at +8 is the lower end; high is pulled below the
                        // middle in case the key is smaller still.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
                        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                        bool _bno = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(10, (ctx->GetS32(6) + -1));
                        if (_bno)
                        {
                            // Key within [lower, upper], inclusive at both ends: return base +
                            // record×52 + 8, the start of the matching record.
                            long _mult3 = (long)ctx->GetS32(7) * (long)ctx->GetS32(11);
                            ctx->LO = unchecked((ulong)(int)_mult3);
                            ctx->HI = unchecked((ulong)(int)(_mult3 >> 32));
                            ctx->SetS32(2, unchecked((int)_mult3));
                            ctx->SetS32(2, (ctx->GetS32(2) + 8));
                            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                    }
                    // Signed test on the narrowed bounds; the loop repeats while high ≥ low, and
                    // the next difference is computed here for the halving step.
                    ctx->SetU64(2, ((ctx->GetS64(10) < ctx->GetS64(9)) ? 1UL : 0UL));
                    _bnc2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(10) - ctx->GetS32(9)));
                } while (_bnc2);
                // Window exhausted with no covering record: return 0.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>
        /// After its entry check, raises register 29 by 80 and then runs sub_003C0A60, which lowers
        /// it by 144. Everything else, including the return through the dispatcher, is done by
        /// sub_003C0A60.
        /// </summary>
        public static unsafe void sub_003C0A58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003C0A58, ctx, ram)) return;
            {
                ctx->SetS32(29, (ctx->GetS32(29) + 80));
                sub_003C0A60(ctx, ram);
            }
        }

        /// <summary>
        /// Fills the object at register 4 with fixed starting values, passes the caller's registers
        /// 5–10 unchanged to sub_003C0C50 with the object in register 4, and returns the object in
        /// register 2.
        /// </summary>
        public static unsafe void sub_003C0A60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003C0A60, ctx, ram)) return;
            {
                // 144-byte frame: the return address sits at offset 0 and registers 16–23 at
                // offsets 16–128.
                ctx->SetS32(29, unchecked(ctx->GetS32(29) + -144));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(16));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(17));
                // Register 16 keeps the object, register 17 holds the constant 1, and registers
                // 18–23 copy arguments 5–10 so they survive the calls to sub_003C0A60's helpers.
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(18));
                ctx->SetS32(17, 1);
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(19));
                ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(20));
                ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(21));
                ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(22));
                ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(23));
                ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
                ctx->SetU64(23, ctx->GetU64(10) + ctx->GetU64(0));
            }
            {
                // Header: word +8 = 1, words +0 and +4 = 0.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(17));
                ctx->SetS32(4, (ctx->GetS32(16) + 12));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(0));
            }
            {
                // Each sub_0047C480 call here uses the same argument pattern: an address inside
                // the object in register 4, 0 in register 5 and a byte count in register 6. This
                // call covers the 40 bytes at +12, reaching +52 where the next call starts.
                ctx->SetU64(31, 0x003C0AC4UL);
                ctx->SetS32(6, 40);
                sub_0047C480(ctx, ram);
            }
            {
                // Next run: 1024 bytes from +52, ending at +1076.
                ctx->SetS32(4, (ctx->GetS32(16) + 52));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            {
                ctx->SetU64(31, 0x003C0AD4UL);
                ctx->SetS32(6, 1024);
                sub_0047C480(ctx, ram);
            }
            {
                // 16 bytes from +1076, ending at +1092.
                ctx->SetS32(4, (ctx->GetS32(16) + 1076));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            {
                ctx->SetU64(31, 0x003C0AE4UL);
                ctx->SetS32(6, 16);
                sub_0047C480(ctx, ram);
            }
            {
                // Words +1092 and +1096 are zeroed directly; the next call covers the 44 bytes at
                // +1100, up to +1144.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1092), ctx->GetU32(0));
                ctx->SetS32(4, (ctx->GetS32(16) + 1100));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1096), ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            {
                ctx->SetU64(31, 0x003C0AFCUL);
                ctx->SetS32(6, 44);
                sub_0047C480(ctx, ram);
            }
            {
                // Word +1152 gets 1 and the surrounding words from +1144 to +1196 get 0; registers
                // 3 and 2 carry the byte values 9 and 10 to +1160 and +1161.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1152), ctx->GetU32(17));
                ctx->SetS32(3, 9);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1144), ctx->GetU32(0));
                ctx->SetS32(2, 10);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1148), ctx->GetU32(0));
                ctx->SetS32(4, (ctx->GetS32(16) + 1200));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1156), ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1164), ctx->GetU32(0));
                ctx->SetS32(6, 16);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1168), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1172), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1176), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1180), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1184), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1188), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1192), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1196), ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1160), (byte)(ctx->GetU32(3)));
            }
            {
                // Register 4 = object+1200, register 5 = 0 and register 6 = 16 were prepared
                // above, so this call covers +1200 to +1216.
                ctx->SetU64(31, 0x003C0B50UL);
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1161), (byte)(ctx->GetU32(2)));
                sub_0047C480(ctx, ram);
            }
            {
                // Zeroes words +1216 through +1268 and bytes +1272 and +1336, then stores the
                // constants 256, 4096, 4194304 and 1048576 at +1224, +1256, +1260 and +1264.
                ctx->SetS32(8, 256);
                ctx->SetS32(7, 4096);
                ctx->SetS32(3, 4194304);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1216), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1220), ctx->GetU32(0));
                ctx->SetS32(2, 1048576);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1228), ctx->GetU32(0));
                ctx->SetS32(4, (ctx->GetS32(16) + 1344));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1232), ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1236), ctx->GetU32(0));
                ctx->SetS32(6, 32);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1240), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1244), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1248), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1252), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1268), ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1272), (byte)(ctx->GetU32(0)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1336), (byte)(ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1340), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1224), ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1256), ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1260), ctx->GetU32(3));
            }
            {
                // Register 4 = object+1344, register 5 = 0 and register 6 = 32 were set in the
                // block above, so this call covers +1344 to +1376.
                ctx->SetU64(31, 0x003C0BB4UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1264), ctx->GetU32(2));
                sub_0047C480(ctx, ram);
            }
            {
                // Byte values 221, 222, 205, 171 and 254 go to +1376..+1380, and +1381 gets 0.
                ctx->SetS32(4, 221);
                ctx->SetS32(8, 222);
                ctx->SetS32(9, 205);
                ctx->SetS32(10, 171);
                ctx->SetS32(3, 4063232);
                ctx->SetS32(2, 4063232);
                // Both values share the base 4063232, with −31056 and −31000 added (results
                // 4032176 and 4032232); they replace the zeros written at +1228 and +1236 earlier.
                ctx->SetS32(3, ctx->GetS32(3) + -31056);
                ctx->SetS32(11, 254);
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1376), (byte)(ctx->GetU32(4)));
                ctx->SetS32(2, ctx->GetS32(2) + -31000);
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1377), (byte)(ctx->GetU32(8)));
                // Restores arguments 5–10 from registers 18–23, interleaved with the stores, so
                // sub_003C0C50 receives the caller's original register 5–10 values.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1378), (byte)(ctx->GetU32(9)));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1379), (byte)(ctx->GetU32(10)));
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1381), (byte)(ctx->GetU32(0)));
                ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
                // Words +1232 and +1240 now point back at the object itself, overwriting the zeros
                // stored earlier at those offsets.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1232), ctx->GetU32(16));
                ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1240), ctx->GetU32(16));
                ctx->SetU64(10, ctx->GetU64(23) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 1380), (byte)(ctx->GetU32(11)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1228), ctx->GetU32(3));
            }
            {
                // The return address is set before the call so the dispatcher returns here, and
                // +1236 is stored just before the jump.
                ctx->SetU64(31, 0x003C0C20UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1236), ctx->GetU32(2));
                sub_003C0C50(ctx, ram);
            }
            {
                // The object address is the result in register 2. Registers 16–23 and 31 come back
                // from the frame before the 144 bytes are released.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(29, (ctx->GetS32(29) + 144));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }
}
