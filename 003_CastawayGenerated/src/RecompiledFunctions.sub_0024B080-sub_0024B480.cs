/*
 * These functions work on structures in emulated memory through a register context. Arguments
 * arrive in registers 4–6 and FPU register 12, and results go back in register 2. Values that must
 * survive calls are held in registers 16, 17 and FPU 20, which are saved on a frame addressed by
 * register 29. Some functions write fixed header words into an object and pass it to sub_003C0480
 * when bit 0 of register 5 is set. Others obtain a block through sub_003BD250 and sub_003BFE00,
 * fill it with sub_0024B2B0, and link it into a list whose head is at +4 of the structure named by
 * the word at 0x5108F8, with each node's next link at +64; sub_0024B310 unlinks a node, and
 * sub_0024B480 and sub_0024B3D0 raise and lower the counter at +12.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0024B080(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this function's own address; when it returns true the body is
            // skipped, including OnReturn, and every function below starts with the same guard.
            if (RuntimeDispatcher.CheckEntry(0x24B080, ctx, ram)) return;
            ctx->SetS32(2, 0x4C0000);
            // A 16-byte frame exists only to keep register 31 across the optional call; the frame
            // is popped again after register 31 is reloaded.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x4C0000 + -14272 = 0x4BC840, which is stored into the first word of the object in
            // r4.
            ctx->SetS32(2, ctx->GetS32(2) + -14272);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Only bit 0 of r5 decides the call, so 2 skips it and 3 makes it; the store in
            // between touches only memory and leaves the comparison's outcome unchanged.
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool eq_147458 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            if (!eq_147458)
            {
                // r31 is set to the address just after the call site before each direct call, and
                // r4 still holds the object as the argument.
                ctx->SetU64(31, 0x24B0A4);
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// A leaf initializer with no frame: it fills seven words of the object at r4, clears a
        /// global word and returns the object in r2.
        /// </summary>
        public static unsafe void sub_0024B0B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B0B0, ctx, ram)) return;
            ctx->SetS32(2, 0x4C0000);
            ctx->SetS32(3, 1);
            // 0x4C0000 + -15224 = 0x4BC488 goes into word 0; the offset +16 gets 1, and +4, +8,
            // +12, +20 and +24 get zero from register 0.
            ctx->SetS32(2, ctx->GetS32(2) + -15224);
            ctx->SetS32(5, 0x510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
            // The sum is unsigned 32-bit, so 0x510000 + 4294944492 wraps to 0x510000 − 22804 =
            // 0x50A6EC; sub_0024B310 clears the same word when it holds the node being removed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294944492, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B0E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B0E8, ctx, ram)) return;
            // A 48-byte frame saves registers 17 and 16 as 128-bit values at +16 and +32 and
            // register 31 at +0, so the caller's values come back intact.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 0x4C0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetS32(2, ctx->GetS32(2) + -15224);
            // The object (r4) and the flag (r5) are copied to registers 17 and 16 because the
            // calls below reuse registers 4 and 5; r4 is reloaded from r17 before each later call.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 0x24B110);
            // Word 0 gets 0x4BC488, the value sub_0024B0B0 writes, before sub_001F3E38 runs with
            // r4 still pointing at the object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            sub_001F3E38(ctx, ram);
            ctx->SetS32(2, 0x510000);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x510000 + 2296 = 0x5108F8, the word that sub_0024B2B0 reads its list owner from and
            // sub_0024B278 tests, is cleared here, together with +4 and +8 of the object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 2296, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
            ctx->SetU64(31, 0x24B128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
            // sub_0024B2A8 returns immediately, so this call only passes through its entry check
            // and OnReturn.
            sub_0024B2A8(ctx, ram);
            ctx->SetS32(2, 0x5B0000);
            // 0x5B0000 + 4294936180 wraps to 0x5A8674; the pointer read there names an object
            // whose first word points to a table.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            uint t9_147664 = ctx->GetU32(2);
            ctx->SetU64(31, 0x24B144);
            // The call target is the word at table+60, and r4 becomes the object pointer plus the
            // sign-extended halfword at table+56; a halfword 0xFFF8 gives r4 = r5 − 8.
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t9_147664, ctx, ram);
            ctx->SetU64(31, 0x24B14C);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001F41F8(ctx, ram);
            ctx->SetS32(2, 0x4C0000);
            ctx->SetU64(16, ctx->GetU64(16) & 1);
            ctx->SetS32(2, ctx->GetS32(2) + -14272);
            bool eq_147684 = ctx->GetU64(16) == ctx->GetU64(0);
            // Word 0 is rewritten with 0x4BC840, the value sub_0024B080 stores, and bit 0 of the
            // saved flag then decides whether sub_003C0480 gets the object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            if (!eq_147684)
            {
                ctx->SetU64(31, 0x24B168);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Calls the empty stub sub_0024B2A0 and returns 1 in r2; the frame only preserves r31
        /// across that call.
        /// </summary>
        public static unsafe void sub_0024B180(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B180, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x24B190);
            sub_0024B2A0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 1);
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B1A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B1A0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x24B1C4);
            // The float argument moves from FPU 12 to FPU 20, whose previous bits are saved at
            // sp+48, so it survives the three calls below.
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            // sub_003BD250 receives whatever r4 held on entry; its r2 result becomes r4 for
            // sub_003BFE00, along with r5 = 1, r6 = 68 and r7 = 0.
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 1);
            // The highest word sub_0024B2B0 writes is at +64, which ends at byte 68.
            ctx->SetS32(6, 68);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x24B1D8);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFE00(ctx, ram);
            ctx->SetU64(31, 0x24B1E0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_0024B2B0 fills the block from sub_003BFE00 and returns it in r2, which this
            // function also leaves as its result.
            sub_0024B2B0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // These stores must follow sub_0024B2B0, which zeroes +4; the float bits then replace
            // that zero, the r5 argument goes to +32 and the r6 argument to word 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Same frame and call sequence as sub_0024B1A0, but with 48 as the r6 value and
        /// sub_0024BA38 in place of sub_0024B2B0.
        /// </summary>
        public static unsafe void sub_0024B208(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B208, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x24B22C);
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 48);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x24B240);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFE00(ctx, ram);
            ctx->SetU64(31, 0x24B248);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0024BA38(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // The r5 argument goes to +24, the r6 argument to +20 and the float bits to +36; r2
            // still holds sub_0024BA38's result as the return value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36, ctx->GetFpuBits(20));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            // Word 0 is cleared after the register restores, which is valid because r3 is not
            // among the restored registers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B278(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B278, ctx, ram)) return;
            ctx->SetS32(2, 0x510000);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // The word at 0x5108F8 is loaded and, only when it is nonzero, passed in r4 to
            // sub_001F3E38; zero leaves nothing to do beyond the frame.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2296));
            bool eq_147996 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!eq_147996)
            {
                ctx->SetU64(31, 0x24B294);
                sub_001F3E38(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B2A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B2A0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B2A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B2A8, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// A leaf initializer that fills the block at r4, pushes it onto the front of the list, and
        /// returns it in r2.
        /// </summary>
        public static unsafe void sub_0024B2B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B2B0, ctx, ram)) return;
            ctx->SetS32(3, 0x510000);
            ctx->SetS32(2, 0x4C0000);
            // r7 takes the pointer stored at 0x5108F8; its +4 field is both read and rewritten
            // below, so that word must hold a valid structure address.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 2296));
            // 0x4C0000 + -15000 = 0x4BC568 goes to +8; sub_0024B3D0 later reads a call table
            // through this field at +152 and +156.
            ctx->SetS32(2, ctx->GetS32(2) + -15000);
            ctx->SetS32(8, 1024);
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 512);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
            // +12 starts at 1, the counter that sub_0024B480 raises and sub_0024B3D0 lowers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(5));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(8));
            // 0x3F800000 is the IEEE-754 single-precision pattern for 1.0; it passes through FPU
            // register 0 and is written to +52 and +48.
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Push to the front: the old head goes into the block's +64 link, and the block
            // becomes the new head, so a list A→B becomes block→A→B.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B310(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B310, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 0x4C0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -15000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 0x24B338);
            // +8 is set again to 0x4BC568, the same value sub_0024B2B0 uses, before sub_0024B848
            // runs with r4 as the node.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            sub_0024B848(ctx, ram);
            ctx->SetS32(2, 0x510000);
            ctx->SetS32(5, 0x510000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2296));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            bool eq_148156 = ctx->GetU64(2) == ctx->GetU64(16);
            // r3 holds the predecessor and starts as 0 (register 0); it stays 0 when the head is
            // the node itself.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!eq_148156)
            {
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // The loop follows +64 links until the next link equals the node and stops only
                // then, so the node must be on the list; for A→B→N it ends with r3 = B.
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64));
                    if (ctx->GetU64(2) == ctx->GetU64(16))
                    {
                        break;
                    }
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            bool eq_148178 = ctx->GetU64(3) == ctx->GetU64(0);
            // The node's own +64 link is spliced in: it goes into the predecessor's link, or into
            // the owner's +4 head when there is no predecessor.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
            if (!eq_148178)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 64, ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
            }
            // r5 still holds 0x510000, so this reads 0x50A6EC; that word is cleared only when it
            // points at the node being removed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294944492));
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294944492, ctx->GetU32(0));
            }
            // Bit 0 of the saved r5 argument selects the call pair: sub_003BFF60 gets
            // sub_003BD250's result in r4 and the node in r5.
            ctx->SetU64(2, ctx->GetU64(17) & 1);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Register 16 is restored on both branches because the else path still needs the
                // node in it for the call.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            else
            {
                ctx->SetU64(31, 0x24B3A4);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x24B3B0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B3C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B3C8, ctx, ram)) return;
            // Returns 1 in r2 without touching memory or the stack.
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B3D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B3D0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            // The counter at +12 is read once. Any value other than 1 is decremented and stored
            // directly, so 5 becomes 4 and 0 becomes −1, with no lower bound. r2 carries the new
            // value back.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            bool ne_148300 = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetS32(2, ctx->GetS32(17) + -1);
            bool storeCount = ne_148300;
            if (!ne_148300)
            {
                // At count 1, a nonzero word at +36 is passed in r5 to a call made through the
                // object named at 0x4A0000 + 1648 = 0x4A0670.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                bool eq_148316 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 0x4A0000);
                if (!eq_148316)
                {
                    // The word at sp+0 is zeroed and sp is passed in r6; after the call the word
                    // at sp+16 decides the outcome.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184));
                    // The adjust-and-call pattern is the same as in sub_0024B0E8, with the
                    // halfword at table+184 and the target at table+188.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
                    uint t9_148344 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x24B420);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t9_148344, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // The count is read again from +12 after the call rather than taken from
                        // r17. Then +56 gets 1 (r17) and +40 is cleared, and the new count is
                        // stored and returned.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(17));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
                        storeCount = true;
                    }
                }
                if (!storeCount)
                {
                    // This path runs when +36 is zero or the call left zero at sp+16. It calls
                    // through the node's own table at +8 (halfword +152, target +156) with r5 = 3,
                    // returns 0 and leaves the count at 1.
                    bool eq_148360 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!eq_148360)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156));
                        uint t9_148400 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x24B45C);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t9_148400, ctx, ram);
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            if (storeCount)
            {
                // Both the direct decrement and the call-then-decrement path end here, storing r2
                // back into +12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_0024B480(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x24B480, ctx, ram)) return;
            // The counter at +12 is incremented and the new value is returned in r2, so 1 becomes
            // 2; this is the counterpart of sub_0024B3D0's decrement.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
