/*
 * Implements a group of routines over a CpuContext register file and a flat ram buffer, using
 * register 29 as the stack pointer, register 31 as the return address, registers 4 to 7 as
 * arguments and register 2 as the result. Each routine first asks RuntimeDispatcher.CheckEntry
 * whether to skip its body, and ends by handing the value in register 31 to
 * RuntimeDispatcher.OnReturn. Before each direct or indirect call, register 31 is loaded with the
 * address the callee returns to. Routines that make calls save register 31, plus any of registers
 * 16 to 18 they use, in a stack frame and restore them before returning. The routines share state
 * through words at fixed addresses near 0x00490000 and 0x00510000 and through fixed offsets of an
 * object passed in register 4, which they initialise, clear, walk as a circular list or scan
 * between two cursors.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 0 in register 2 when the word at 0x00490000 + 8936 is zero; otherwise it passes
        /// that word in register 4 to sub_001A15C8 and leaves whatever that call puts in register
        /// 2.
        /// </summary>
        public static unsafe void sub_001DB370(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB370u, ctx, ram)) return;
            ctx->SetS32(2, 0x00490000);
            // Opens a 16-byte frame whose only use is keeping register 31, since the call below
            // overwrites it.
            ctx->SetS32(29, ctx->GetS32(29) - 16);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8936u));
            bool hasValue = ctx->GetU64(4) != ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (hasValue)
            {
                // Register 31 holds the address just past this call, so the callee's return lands
                // back here.
                ctx->SetU64(31, 0x001DB394ul);
                sub_001A15C8(ctx, ram);
            }
            else
            {
                // Adding register 0 to itself gives zero, the result for an unset word.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Reloads the caller's return address on both paths before popping the frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Acts only when register 4 equals the word at 0x00490000 + 8936; then, if the word at
        /// 0x00490000 + 8932 is non-zero, it hands that word to sub_001A0380.
        /// </summary>
        public static unsafe void sub_001DB3A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB3A0u, ctx, ram)) return;
            ctx->SetS32(2, 0x00490000);
            ctx->SetS32(29, ctx->GetS32(29) - 16);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8936u));
            bool differs = ctx->GetU64(3) != ctx->GetU64(4);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!differs)
            {
                ctx->SetS32(2, 0x00490000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8932u));
                bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
                // The saved return address is restored before the test, so the path that skips the
                // call already has the caller's value in register 31.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                if (!isZero)
                {
                    ctx->SetU64(31, 0x001DB3CCul);
                    sub_001A0380(ctx, ram);
                    // The call left its own return address in register 31, so the saved one is
                    // read again.
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                }
            }
            else
            {
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Makes up to three indirect calls on the object in register 5, each through a table whose
        /// address is the object's first word. Each table entry gives a signed 16-bit adjustment,
        /// added to the object address to form register 4, and a 32-bit target. The second and
        /// third calls happen only when the first returns 2.
        /// </summary>
        public static unsafe void sub_001DB3D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB3D8u, ctx, ram)) return;
            // The 80-byte frame holds register 31 at +16 and registers 18, 17 and 16 as full
            // 128-bit values at +32, +48 and +64; bytes 0 to 7 later hold the pair built below.
            ctx->SetS32(29, ctx->GetS32(29) - 80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // Register 18 keeps the object address across all three calls.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x001DB404ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(3, 2);
            bool notTwo = ctx->GetU64(2) != ctx->GetU64(3);
            // Register 16 is restored here for the path where the first call did not return 2; the
            // other path uses it as scratch and restores it again after the append.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (!notTwo)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                uint secondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x001DB424ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                // The second call's result is a pointer whose words at +200 and +196 are read;
                // they stay raw in registers 6 and 5 when the third call is made.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 200u));
                ctx->SetS32(3, -1);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                // Registers 16 and 17 become the two words divided by 16 with rounding toward
                // zero: 15 is added only when the value is negative, then the value is shifted
                // right arithmetically. For example 33 gives 2, -1 gives 0 and -17 gives -2>>4 =
                // -1.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0));
                ctx->SetS32(17, ctx->GetS32(6) + 15);
                ctx->SetS32(16, ctx->GetS32(5) + 15);
                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(5) ? 1 : 0));
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(17, ctx->GetU64(6));
                }
                // The third table entry is at +24 and +28 of the table, read through a fresh load
                // of the object's first word.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 24u));
                if (ctx->GetU64(3) != 0ul)
                {
                    ctx->SetU64(16, ctx->GetU64(5));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28u));
                ctx->SetS32(16, ctx->GetS32(16) >> 4);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                uint thirdTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x001DB464ul);
                ctx->SetS32(17, ctx->GetS32(17) >> 4);
                RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
                // The two quotients form an 8-byte pair on the stack: the one from +196 first,
                // then the one from +200.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(17));
                // The third call returns an object whose word at +4 is a write position and whose
                // word at +8 is its limit; the unsigned compare checks whether the position is
                // still below the limit.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                bool isFull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) + 8);
                if (!isFull)
                {
                    // With room, the position advances by 8 first, and the pair is then copied to
                    // the old position using left/right partial loads and stores, which need no
                    // 8-byte alignment.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                }
                else
                {
                    // At or past the limit, sub_001CF6F8 is called with the object in register 4,
                    // the old position still in register 5 and the pair's stack address in
                    // register 6.
                    ctx->SetU64(31, 0x001DB4A4ul);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001CF6F8(ctx, ram);
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears the word at register 4 and returns 1.
        /// </summary>
        public static unsafe void sub_001DB4C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB4C0u, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Does nothing beyond the dispatcher check and the return.
        /// </summary>
        public static unsafe void sub_001DB4F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB4F8u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores register 5 at offset 56 of the object in register 4 and returns 1.
        /// </summary>
        public static unsafe void sub_001DB508(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB508u, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(5));
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Sets the object's first word to register 5 and its second word to 1024, and returns the
        /// object address in register 2.
        /// </summary>
        public static unsafe void sub_001DB518(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB518u, ctx, ram)) return;
            ctx->SetS32(3, 1024);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Prepares the object in register 4. It zeroes a word table in it through sub_001DB640 and
        /// records the object at 0x00510000 + 1424. It then sets words +16 and +24 to 1 and word
        /// +20 to 0 around a call to sub_001E5D60, and returns 1.
        /// </summary>
        public static unsafe void sub_001DB530(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB530u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Register 16 is the loop counter and register 5 the index passed on; indices start at
            // -10.
            ctx->SetS32(16, -10);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            bool moreEntries;
            do
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001DB560ul);
                // The counter moves ahead before the call while register 5 still has the old
                // value, so the test against 1025 stops after index 1024 is written: 1035 calls
                // covering offsets 92 through 4228.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                sub_001DB640(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 1025L ? 1 : 0));
                moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            } while (moreEntries);
            ctx->SetS32(2, 0x00510000);
            // Word +20 is cleared and word +16 set to 1 before sub_001E5D60 receives the object
            // address plus 16 in register 4.
            ctx->SetS32(4, ctx->GetS32(17) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1424u, ctx->GetU32(17));
            ctx->SetS32(16, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
            ctx->SetU64(31, 0x001DB588ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(16));
            sub_001E5D60(ctx, ram);
            // Register 16 still holds 1 here because the routines in this code keep registers 16
            // to 18 across calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(16));
            ctx->SetS32(2, 1);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Releases parts of the object in register 4; bit 0 of register 5 decides whether
        /// sub_003C0480 is called on the object at the end.
        /// </summary>
        public static unsafe void sub_001DB5A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB5A8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A non-zero word at +88 is handed to sub_001DC248 with 3 in register 5, and the word
            // is cleared on either path.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            if (!isZero)
            {
                ctx->SetU64(31, 0x001DB5D4ul);
                ctx->SetS32(5, 3);
                sub_001DC248(ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(17) + 60);
            // Only bit 0 of the flags is kept, in register 18, since register 16 is reused for the
            // list walk.
            ctx->SetU64(18, ctx->GetU64(16) & 1ul);
            ctx->SetU64(31, 0x001DB5E8ul);
            // Each call gets a sub-part's address in register 4 and that part's word at +12 in
            // register 5: +60 with +72 first, then +28 with +40.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            sub_001E5308(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(17) + 28);
            ctx->SetU64(31, 0x001DB5F4ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            sub_001E52A0(ctx, ram);
            // The object's first word starts a circular list whose end is the object itself; a
            // head equal to the object means the list is empty and the walk is skipped.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool isEmpty = ctx->GetU64(16) == ctx->GetU64(17);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!isEmpty)
            {
                bool moreNodes;
                do
                {
                    bool nodeIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                    // The next link is read before the node goes to sub_003C0540, so the walk does
                    // not depend on the node after that call; a zero node is skipped.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (!nodeIsNull)
                    {
                        ctx->SetU64(31, 0x001DB610ul);
                        sub_003C0540(ctx, ram);
                    }
                    moreNodes = ctx->GetU64(16) != ctx->GetU64(17);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (moreNodes);
            }
            bool flagClear = ctx->GetU64(18) == ctx->GetU64(0);
            // Register 16 is restored before the test, so the path without the final call already
            // has it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (!flagClear)
            {
                ctx->SetU64(31, 0x001DB628ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores register 6 at register 4 + 92 + (register 5 + 10) * 4, so index -10 writes at +92
        /// and index 0 at +132; the index arithmetic wraps at 32 bits.
        /// </summary>
        public static unsafe void sub_001DB640(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB640u, ctx, ram)) return;
            ctx->SetS32(5, ctx->GetS32(5) + 10);
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92u, ctx->GetU32(6));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns in register 2 the largest signed value found at +4 of the items reached between
        /// two cursors, with 0 as the floor: values 3, -2 and 7 give 7, and an empty range gives 0.
        /// </summary>
        public static unsafe void sub_001DB668(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB668u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            // sub_001E53C0 fills a cursor record at stack +0 from the address obj+64, then one at
            // stack +16 from the word at obj+68 (register 16 now holds obj+60, so its +8 is
            // obj+68).
            ctx->SetS32(5, ctx->GetS32(16) + 64);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetU64(31, 0x001DB68Cul);
            ctx->SetS32(16, ctx->GetS32(16) + 60);
            sub_001E53C0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 0x001DB69Cul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_001E53C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // The walk runs while the first words of the two records differ, so the calls in the
            // body must move one of them for the loop to end.
            bool atEnd = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            if (!atEnd)
            {
                do
                {
                    ctx->SetU64(31, 0x001DB6B8ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_001E5420 on the +16 record returns in register 2 a pointer whose +4 word
                    // is compared with the running maximum.
                    sub_001E5420(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(3) ? 1 : 0));
                    ctx->SetU64(31, 0x001DB6D4ul);
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(17, ctx->GetU64(3));
                    }
                    // sub_001E5F18 then gets a scratch record at +32, the +16 record and 0.
                    sub_001E5F18(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                } while (ctx->GetU64(3) != ctx->GetU64(2));
            }
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Builds two cursor records from the same sources sub_001DB668 uses, the word at obj+68
        /// and the address obj+64, and copies each with sub_001E53D0. It passes obj+60 and the
        /// copies to sub_001D0140, then clears the word at 0x00490000 + 8944 and calls sub_001A35F8
        /// on the object.
        /// </summary>
        public static unsafe void sub_001DB700(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DB700u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            ctx->SetS32(17, ctx->GetS32(16) + 60);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x001DB724ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            sub_001E53C0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x001DB730ul);
            ctx->SetS32(5, ctx->GetS32(16) + 64);
            sub_001E53C0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 0x001DB73Cul);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            // The copies at +48 and +64 go to sub_001D0140 in registers 6 and 7, with stack +0 in
            // register 4 and obj+60 in register 5.
            sub_001E53D0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 0x001DB748ul);
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            sub_001E53D0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 0x001DB75Cul);
            ctx->SetS32(7, ctx->GetS32(29) + 64);
            sub_001D0140(ctx, ram);
            ctx->SetS32(2, 0x00490000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001DB76Cul);
            // The word is cleared before sub_001A35F8 runs, with the object already placed in
            // register 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8944u, ctx->GetU32(0));
            sub_001A35F8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
