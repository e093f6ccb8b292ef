/*
 * Eleven entry points run against an emulated MIPS register file (CpuContext) and guest memory
 * (ram), using the MIPS conventions seen throughout: arguments arrive in registers 4 and 5,
 * results leave in register 2, register 29 is the stack pointer, register 31 holds the return
 * address, and register 0 reads as zero. Every routine first asks RuntimeDispatcher.CheckEntry
 * about its own address and returns at once if that reports true. Five routines share one dispatch
 * sequence: they read a 12-byte descriptor, resolve a call target either directly or through a
 * table of 8-byte entries, adjust the pointer they pass on, and call through
 * RuntimeDispatcher.CallIndirect. The others clear and refill the word at offset 168 of an object,
 * or read values from fixed addresses or from the object in register 4.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Register 4 points at a descriptor: halfword at +0 (adjustment), halfword at +2 (index,
        /// negative means direct), word or halfword at +4, and word at +8 (base pointer). The
        /// target is called with register 4 set to base plus the resolved adjustment, and register
        /// 5 is passed through unchanged.
        /// </summary>
        public static unsafe void sub_002BD038(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD038, ctx, ram)) return;
            // 32-byte frame: sp+16 saves the return address and sp+0..7 is scratch for the copied
            // table entry.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            // The descriptor pointer is kept in register 6 because register 4 is reused for the
            // table address and then for the outgoing argument.
            ctx->SetU64(6, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            // The sign-extended index decides the path, so any value from 0 up selects the table
            // lookup.
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u)));
            bool bcond_0 = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
            if (!bcond_0)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
                // Each table entry is 8 bytes, so the index is scaled by 8.
                ctx->SetS32(3, (int)(uint)ctx->GetS32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                // The table address is the word found at base plus the signed halfword at
                // descriptor +4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The left/right pair reads the 8 bytes that end just before table+index*8, so
                // index i selects bytes table+8(i-1) through table+8i-1; index 2 with a table at
                // 0x100 reads 0x108..0x10F. These pairs also allow an unaligned entry.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) - 1u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) - 8u));
                // The entry is copied to the stack so its halfword and its word can each be read
                // with a plain load.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0u));
                // The target address is the word at entry offset 4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            }
            else
            {
                // Direct path: descriptor +4 is itself the target address.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
            }
            // The same sign test is repeated; neither branch changes register 7, so it picks the
            // matching path.
            bool bcond_2 = ctx->GetS64(7) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
            if (!bcond_2)
            {
                // The entry's halfword at offset 0 is added to the descriptor's halfword, giving
                // the total adjustment.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                // Direct path: the adjustment is just the descriptor's halfword at +0.
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            }
            uint local_3 = ctx->GetU32(3);
            // The return address points back inside this routine's own address range.
            ctx->SetU64(31, (ulong)2871456);
            // Example: base 0x2000 with total adjustment 12 gives register 4 = 0x200C.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(local_3, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Clears the word at offset 168 of the object in register 4, first passing any nonzero
        /// value to sub_00344060.
        /// </summary>
        public static unsafe void sub_002BD0B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD0B0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            // Register 16 is saved because it holds the object pointer across the call.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 168u)));
            // A zero field skips the call, so sub_00344060 never receives zero from here.
            bool beq_switch_2 = ctx->GetU64(4) == ctx->GetU64(0);
            if (!beq_switch_2)
            {
                ctx->SetU64(31, (ulong)2871508);
                // Register 4 still holds the field value, which becomes the call's argument.
                sub_00344060(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168u), 0);
            }
            // The field ends at zero on both paths.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168u), (uint)ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Raises register 29 by 48 before sub_002BD0F8 lowers it by 48, so that routine's frame
        /// starts at the caller's register 29 value, not 48 bytes below it.
        /// </summary>
        public static unsafe void sub_002BD0F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD0F0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            sub_002BD0F8(ctx, ram);
        }
        /// <summary>
        /// Register 4 is an object and register 5 a source value; when register 5 is zero nothing
        /// changes. Otherwise the word at offset 168 is cleared the same way sub_002BD0B0 does it,
        /// then refilled with a new value built from register 5.
        /// </summary>
        public static unsafe void sub_002BD0F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD0F8, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            // Registers 16 and 17 are saved because they keep the object and source across the
            // three calls.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetU64(17, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
            bool beq_switch_3 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            if (!beq_switch_3)
            {
                // This step matches sub_002BD0B0: a nonzero old field is passed to sub_00344060,
                // then the field is zeroed.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 168u)));
                beq_switch_3 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!beq_switch_3)
                {
                    ctx->SetU64(31, (ulong)2871592);
                    sub_00344060(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168u), 0);
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168u), (uint)ctx->GetU32(0));
                ctx->SetU64(31, (ulong)2871608);
                ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                // sub_0047CA6C receives the source and leaves its result in register 2.
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(31, (ulong)2871616);
                // That result plus one goes to sub_00344028; a result of 10 passes 11.
                ctx->SetS32(4, (int)(ctx->GetS32(2) + 1));
                sub_00344028(ctx, ram);
                ctx->SetU64(5, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                // The new value from sub_00344028 is stored into the field before the final call.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168u), (uint)ctx->GetU32(2));
                ctx->SetU64(31, (ulong)2871632);
                ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                // sub_0047C954 receives the new value in register 4 and the source in register 5.
                sub_0047C954(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns a code in register 2 that depends on register 5 (0, 1 or other) and the word G
        /// at 0x58E6F0 (0x590000 plus the wrapped offset, that is 0x590000 - 6416).
        /// </summary>
        public static unsafe void sub_002BD178(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD178, ctx, ram)) return;
            bool bne_switch_0 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            // Register 5 == 0: G is checked against a jump table.
            if (!bne_switch_0)
            {
                ctx->SetS32(2, 0x590000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294960880u)));
                // Subtracting 2 and comparing unsigned against 9 accepts only G from 2 to 10; G =
                // 0 wraps to a huge value and falls to 15.
                ctx->SetS32(3, ctx->GetS32(3) + -2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9ul ? 1 : 0));
                bool beq_switch_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 0x4D0000);
                if (!beq_switch_1)
                {
                    // The table lies at 0x4CE740 with 4-byte entries indexed by G-2; G = 4 reads
                    // the word at 0x4CE748.
                    ctx->SetS32(3, (int)(uint)ctx->GetS32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -6336);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                    uint jumpAddr = ctx->GetU32(4);
                    // Two known targets are handled inline; any other entry transfers control
                    // through RuntimeDispatcher.JumpIndirect.
                    switch (jumpAddr)
                    {
                        // This target leads to the shared return of 15 below.
                        case 0x002BD1B8:
                            break;
                        case 0x002BD1B0:
                            // This target returns 8.
                            ctx->SetS32(2, 8);
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        default:
                            RuntimeDispatcher.JumpIndirect(jumpAddr, ctx, ram);
                            return;
                    }
                }
                ctx->SetS32(2, 15);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Register 2 was set to 1 above, so this tests register 5 == 1; any other nonzero
            // value returns 15.
            bool bne_switch_2 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(2, 0x590000);
            if (!bne_switch_2)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294960880u)));
                // Signed range checks on G: below 2 returns 15, 2..7 returns 10, 8 returns 15,
                // 9..10 returns 10, 11 and above returns 15. For example G = 5 gives 10 and G = 8
                // gives 15.
                ctx->SetU64(3, (ulong)(ctx->GetS64(4) < 2L ? 1 : 0));
                bool belowTwo = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 8L ? 1 : 0));
                bool returnsTen = false;
                if (!belowTwo)
                {
                    bool belowEight = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 11L ? 1 : 0));
                    if (belowEight)
                    {
                        returnsTen = true;
                    }
                    else
                    {
                        bool notBelowEleven = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 9L ? 1 : 0));
                        // Reached only for G of 8 or more, so this is true just for G of 9 or 10.
                        returnsTen = !notBelowEleven && ctx->GetU64(2) == ctx->GetU64(0);
                    }
                }
                if (returnsTen)
                {
                    ctx->SetS32(2, 10);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetS32(2, 15);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns the word at 0x499800 if it is nonzero, otherwise the word at 0x499804.
        /// </summary>
        public static unsafe void sub_002BD200(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD200, ctx, ram)) return;
            ctx->SetS32(2, 0x4A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940672u)));
            bool bne_switch_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, 0x4A0000);
            if (!bne_switch_1)
            {
                // Register 3 still holds 0x4A0000; the wrapped offset puts this read one word
                // after the first.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294940676u)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns the word at offset 12 of a 16-byte record, chosen by the index at object +156
        /// from the array whose address is at object +148.
        /// </summary>
        public static unsafe void sub_002BD220(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD220, ctx, ram)) return;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 156u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 148u)));
            // Example: index 3 and array base B read the word at B + 48 + 12 = B + 60.
            ctx->SetS32(3, (int)(uint)ctx->GetS32(3) << 4);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Repeats the descriptor dispatch of sub_002BD038 step for step, using the same registers
        /// and passing register 5 through, with only its own return address.
        /// </summary>
        public static unsafe void sub_002BD238(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD238, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            ctx->SetU64(6, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u)));
            bool bcond_8 = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
            if (!bcond_8)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
                ctx->SetS32(3, (int)(uint)ctx->GetS32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) - 1u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) - 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
            }
            bool bcond_10 = ctx->GetS64(7) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
            if (!bcond_10)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            }
            uint local_11 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)2871968);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(local_11, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Repeats the descriptor dispatch of sub_002BD038 but holds the descriptor in register 7,
        /// index in 8 and base in 9, so registers 5 and 6 both reach the target unchanged.
        /// </summary>
        public static unsafe void sub_002BD2B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD2B0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            ctx->SetU64(7, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 2u)));
            bool bcond_12 = ctx->GetS64(8) < 0L;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8u)));
            if (!bcond_12)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 4u)));
                ctx->SetS32(3, (int)(uint)ctx->GetS32(8) << 3);
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) - 1u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) - 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4u)));
            }
            bool bcond_14 = ctx->GetS64(8) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 0u)));
            if (!bcond_14)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            }
            uint local_15 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)2872088);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(local_15, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same descriptor dispatch and register use as sub_002BD038 and sub_002BD238, differing
        /// only in its return address.
        /// </summary>
        public static unsafe void sub_002BD328(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD328, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            ctx->SetU64(6, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u)));
            bool bcond_16 = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
            if (!bcond_16)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
                ctx->SetS32(3, (int)(uint)ctx->GetS32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) - 1u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) - 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
            }
            bool bcond_18 = ctx->GetS64(7) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
            if (!bcond_18)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            }
            uint local_19 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)2872208);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(local_19, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Repeats the descriptor dispatch but holds the descriptor in register 5, so the caller's
        /// register 5 does not reach the target; register 6 holds the index and 7 the base.
        /// </summary>
        public static unsafe void sub_002BD3A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BD3A0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            // Register 5 is overwritten with the descriptor pointer here.
            ctx->SetU64(5, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 2u)));
            bool bcond_20 = ctx->GetS64(6) < 0L;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
            if (!bcond_20)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
                ctx->SetS32(3, (int)(uint)ctx->GetS32(6) << 3);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) - 1u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) - 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
            }
            bool bcond_22 = ctx->GetS64(6) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0u)));
            if (!bcond_22)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            }
            uint local_23 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)2872328);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(local_23, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
