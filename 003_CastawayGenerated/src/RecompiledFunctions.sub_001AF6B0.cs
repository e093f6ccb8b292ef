/*
 * Runs one guest routine against a CPU context and byte-addressed guest RAM, with guest registers
 * in ctx and the stack frame in ram below register 29. It takes arguments in registers 4, 5 and 6
 * and copies them into saved registers so they survive the calls. It then takes one of three
 * routes: an early query through sub_001AFA38, a pass over entries fetched through sub_00255750
 * that starts at a rotated index, or a final step through sub_001B0390 that drains a circular list
 * kept at offset 1340 of the first argument. Register 2 carries the result: -1, 0, 1, 2, or the
 * value from sub_001AFA38. Every path past the entry check ends at L4, which restores the saved
 * registers and returns through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Reads the first argument's words at 180, 528 and 1340 and its fields from 132, the
        /// second argument's word at 8, and the bytes at offsets 0 and 1 of the third argument.
        /// </summary>
        public static void sub_001AF6B0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry it returns true and the whole body is skipped,
            // prologue included, so nothing in the frame or registers changes here.
            if (RuntimeDispatcher.CheckEntry(0x001AF6B0u, ctx, ram)) { return; }
            // Opens a 256-byte frame; L4 adds the same amount back before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            // Base address whose word at +9036 is cleared a few lines below.
            ctx->SetS32(2, 4784128);
            // Each saved register is stored before its first overwrite: 16 before it takes the
            // third argument, 19 before the first and 22 before the second.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
            // Register 31 is saved because every call below reloads it with its own return
            // address.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // f20 is saved because it later holds the float result of sub_001FF348 for the whole
            // pass.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            // The test uses the value loaded before the store, and the global clear below runs on
            // both paths.
            bool _cond_5 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 9036u, ctx->GetU32(0));
            if (!_cond_5)
            {
                // Register 2 is the address of the list head at first argument +1340. When the
                // word stored there differs from that address, the list is taken as non-empty and
                // control jumps straight to L2, skipping the query and the pass.
                ctx->SetS32(2, ctx->GetS32(19) + 1340);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1340u));
                bool _cond_12 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // Register 18 keeps the head address; L2 and L3 need it to be first argument +1340
                // on every path that reaches them.
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                if (_cond_12) goto L2;
            }
            // Out-word whose address goes to sub_001AFA38 in register 5; if the callee leaves it
            // zero, that callee's return value becomes this function's result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Each call first loads register 31 with the address after the call site, so the
            // callee returns through the dispatcher to the right place.
            ctx->SetU64(31, 0x001AF71Cu);
            ctx->SetS32(5, ctx->GetS32(29) + 64);
            sub_001AFA38(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The word at +180 goes to sub_00255890, whose result is kept in register 20 as
                // the entry count n.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (true) goto L4;
            }
            // The first argument is stored at sp+0, and sp+4 and sp+24 are zeroed; sp+24 is later
            // tested and used as a pointer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            ctx->SetU64(31, 0x001AF744u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
            sub_00255890(ctx, ram);
            ctx->SetU64(31, 0x001AF74Cu);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0047DC18(ctx, ram);
            {
                // Register 2 holds the value returned by sub_0047DC18, which is divided by n.
                int _num_30 = ctx->GetS32(2);
                int _den_30 = ctx->GetS32(20);
                // Follows the guest divide rules instead of throwing. A zero divisor sets LO to 1
                // for a negative dividend and to -1 otherwise, with HI set to the dividend.
                // int.MinValue / -1 gives LO = int.MinValue and HI = 0.
                if (_den_30 == 0) { ctx->LO = (ulong)(_num_30 < 0 ? 1L : -1L); ctx->HI = (ulong)_num_30; }
                else if (_num_30 == int.MinValue && _den_30 == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
                else { ctx->LO = (ulong)(_num_30 / _den_30); ctx->HI = (ulong)(_num_30 % _den_30); }
            }
            // A zero divisor also signals the runtime with break code 7, after the division has
            // already produced its defined result.
            if (ctx->GetU64(20) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetS32(2, -1);
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
            // Register 30 gets the remainder and becomes the rotated start offset for the pass;
            // like C#'s %, a negative dividend gives a remainder that is zero or negative.
            ctx->SetU64(30, ctx->HI);
            bool _cond_46 = ctx->GetU64(3) == ctx->GetU64(0);
            // The halfword at sp+36 is a filter value that starts at -1, meaning no filter; its
            // address is later passed in register 9 to sub_00235968.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 36u, (ushort)(ctx->GetU32(2)));
            // A nonzero byte at third argument +1 selects the lookup through sub_00255E60 and
            // sub_00235968.
            if (!_cond_46)
            {
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                ctx->SetS32(7, ctx->GetS32(29) + 34);
                ctx->SetU64(31, 0x001AF780u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // Gets byte 0 of the third argument and writes two halfwords at sp+32 and sp+34.
                sub_00255E60(ctx, ram);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 34u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, ctx->GetS32(29) + 36);
                ctx->SetU64(31, 0x001AF7A0u);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                // Gets those two halfwords sign-extended, zeros in registers 7, 8 and 10, and the
                // filter address in register 9.
                sub_00235968(ctx, ram);
                ctx->SetS32(3, -1);
                bool _cond_111 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // Any result other than -1 goes on to the pass at L0, with register 4 already
                // holding the first argument; -1 leads to the copy-back and a result of -1.
                if (_cond_111) goto L0;
                // When the word at sp+24 is nonzero it is treated as a pointer, and 8 halfwords
                // are copied into it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                bool _cond_114 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                if (!_cond_114)
                {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // Register 5 walks the 16 source bytes starting at sp|8, and register 6 counts
                    // from 0.
                    ctx->SetU64(5, ctx->GetU64(29) | 0x00000008u);
                    bool _cond_124;
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
                        // The index doubled is the byte offset of each destination halfword.
                        ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 2);
                        // Repeats while the counter is below 8, so exactly 8 halfwords land at
                        // pointer +114 through +128.
                        ctx->SetU64(2, (ctx->GetS64(6) < 8L ? 1UL : 0UL));
                        _cond_124 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 114u, (ushort)(ctx->GetU32(4)));
                    } while (_cond_124);
                    // Clears the pointer so that a later copy-back skips it.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU32(0));
                }
                if (true)
                {
                    ctx->SetS32(2, -1);
                    goto L4;
                }
            }
            // Reached only when byte 1 of the third argument is zero.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            L0:
            ctx->SetU64(31, 0x001AF7FCu);
            ctx->SetS32(5, -1);
            // The result of this call goes into register 23 and is passed in register 8 to each
            // sub_001AFB60 call.
            sub_001DCF80(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 528u));
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AF810u);
            ctx->SetS32(18, ctx->GetS32(19) + 1340);
            // Takes the word at first argument +528; its float result in f0 is moved into f20 and
            // later passed as f12 to sub_001AFD28.
            sub_001FF348(ctx, ram);
            // With n zero or negative the pass is skipped entirely.
            bool _cond_168 = ctx->GetS64(20) <= 0L;
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            if (!_cond_168)
            {
                // Each step fetches entry (r + i) % n + 1 for i from 0 to n-1, so the entries are
                // visited from a rotated start. For example, n = 5 and r = 3 give the order 4, 5,
                // 1, 2, 3.
                ctx->SetS32(2, ctx->GetS32(30) + ctx->GetS32(17));
                bool _cond_179;
                do
                {
                    if (ctx->GetU64(20) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    {
                        int _num_173 = ctx->GetS32(2);
                        int _den_173 = ctx->GetS32(20);
                        if (_den_173 == 0) { ctx->LO = (ulong)(_num_173 < 0 ? 1L : -1L); ctx->HI = (ulong)_num_173; }
                        else if (_num_173 == int.MinValue && _den_173 == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
                        else { ctx->LO = (ulong)(_num_173 / _den_173); ctx->HI = (ulong)(_num_173 % _den_173); }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180u));
                    // Register 21 holds i+1 and is copied into register 17 at the end of every
                    // branch, including skips.
                    ctx->SetS32(21, ctx->GetS32(17) + 1);
                    ctx->SetU64(5, ctx->HI);
                    ctx->SetU64(31, 0x001AF840u);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    // A zero result from sub_00255750 means there is no entry, and the step is
                    // skipped.
                    sub_00255750(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool _cond_210 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 36u));
                    if (!_cond_210)
                    {
                        ctx->SetS32(3, -1);
                        // With the filter at -1 the match test is skipped. Otherwise sub_00215868,
                        // given entry +132 and 29, returns a pointer to a halfword that must equal
                        // the filter, or the entry is skipped.
                        bool _cond_214 = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetS32(4, ctx->GetS32(16) + 132);
                        if (!_cond_214)
                        {
                            ctx->SetU64(31, 0x001AF860u);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u));
                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 36u));
                            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                            {
                                ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                                goto L1;
                            }
                        }
                        // Clears the out-words at sp+48 and sp+52 that sub_001AFB60 fills, passing
                        // the entry, the first argument, the frame and register 23.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001AF894u);
                        ctx->SetS32(21, ctx->GetS32(17) + 1);
                        sub_001AFB60(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        // Register 17 briefly holds the address sp+48; register 21 restores the
                        // loop counter before L1.
                        ctx->SetS32(17, ctx->GetS32(29) + 48);
                        bool _cond_288 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_cond_288)
                        {
                            bool _cond_302;
                            do
                            {
                                // Counts the nodes reachable through the link word at +4, starting
                                // from the word at sp+48; only zero versus nonzero is used.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                _cond_302 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                            } while (_cond_302);
                        }
                        bool _cond_306 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // With no nodes, sp+48 is passed straight to sub_001DAAD8 and the step
                        // ends.
                        if (!_cond_306)
                        {
                            ctx->SetU64(31, 0x001AF8D0u);
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            sub_001DAAD8(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                            if (true) goto L1;
                        }
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001AF8F0u);
                        // Passes the float saved from sub_001FF348, together with the entry,
                        // sp+48, the list head and the frame.
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        sub_001AFD28(ctx, ram);
                        ctx->SetU64(31, 0x001AF8F8u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Both branches hand sp+48 to sub_001DAAD8 after use.
                        sub_001DAAD8(ctx, ram);
                    }
                    ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                    L1:
                    ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(20) ? 1UL : 0UL));
                    _cond_179 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(30) + ctx->GetS32(17));
                } while (_cond_179);
            }
            // The same 8-halfword copy-back runs after the pass, again only when sp+24 is nonzero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            bool _cond_378 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_cond_378)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) | 0x00000008u);
                bool _cond_386;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
                    ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 2);
                    ctx->SetU64(2, (ctx->GetS64(6) < 8L ? 1UL : 0UL));
                    _cond_386 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 114u, (ushort)(ctx->GetU32(4)));
                } while (_cond_386);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU32(0));
            }
            L2:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AF95Cu);
            ctx->SetS32(6, ctx->GetS32(29) + 68);
            sub_001B0390(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            bool _cond_415 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 1);
            // A nonzero out-word sets the second argument's word at +8 to 1 and returns 2, leaving
            // the list untouched.
            if (!_cond_415)
            {
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetU32(3));
                if (true) goto L4;
            }
            bool _cond_419 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(19) + 132);
            if (!_cond_419)
            {
                // The result is non-null here. Its halfword at +4 and the value 20 go to
                // sub_00215D90 with first argument +132, and its halfword at +16 is copied to
                // second argument +4.
                ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 0x001AF98Cu);
                ctx->SetS32(5, 20);
                sub_00215D90(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 16u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(22) + 4u, (ushort)(ctx->GetU32(3)));
                // Drains the circular list. Each node's next word is read before sub_003C0540 is
                // called on it, so the walk never reads a node after its call. The walk stops on
                // reaching the head again.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1340u));
                if (ctx->GetU64(16) == ctx->GetU64(18))
                {
                    // An empty list only needs its back link reset.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(18));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    bool _cond_444;
                    do
                    {
                        bool _cond_437 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                        if (!_cond_437)
                        {
                            ctx->SetU64(31, 0x001AF9B8u);
                            sub_003C0540(ctx, ram);
                        }
                        _cond_444 = !(ctx->GetU64(16) == ctx->GetU64(18));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    } while (_cond_444);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(18));
                }
                if (true)
                {
                    // Result 1 when sub_001B0390 returned an entry.
                    ctx->SetS32(2, 1);
                    goto L3;
                }
            }
            // Same drain when sub_001B0390 returned zero; the result is then 0.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1340u));
            if (ctx->GetU64(16) == ctx->GetU64(18))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(18));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool _cond_473;
                do
                {
                    bool _cond_466 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    if (!_cond_466)
                    {
                        ctx->SetU64(31, 0x001AF9F0u);
                        sub_003C0540(ctx, ram);
                    }
                    _cond_473 = !(ctx->GetU64(16) == ctx->GetU64(18));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (_cond_473);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(18));
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L3:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(18));
            L4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            // Control returns through the dispatcher to the address restored into register 31,
            // with the result left in register 2.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
