/*
 * Models a group of MIPS-style routines as C# methods that share one CpuContext register file and
 * a byte RAM image, which they reach through Ps2Memory. Each method first passes its own address
 * to RuntimeDispatcher.CheckEntry and returns at once when that reports true; otherwise it runs
 * its body and ends by handing register 31 to RuntimeDispatcher.OnReturn. Register 29 is the stack
 * pointer, inputs arrive in registers 4, 5 and 7, and results leave in register 2; adds with
 * register 0 act as copies, under the MIPS rule that register 0 reads as zero. Before every call a
 * method writes a fixed address into register 31, so a method that calls others first saves its
 * own register 31 in its stack frame and reloads it before returning. Four methods share one body
 * that rewrites words of an object passed in register 4 and calls helpers on its fields, three
 * share a body that chains a result through three calls, and the rest are small leaves or
 * wrappers.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Leaf routine that clears register 2, because register 0 added to itself gives zero, and
        /// returns without touching memory or the stack.
        /// </summary>
        public static void sub_004104E0(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x004104E0u, ctx, ram);
            if (dispatched) return;
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same body as sub_004104E0: register 2 becomes zero and control goes straight back
        /// through register 31.
        /// </summary>
        public static void sub_004104E8(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x004104E8u, ctx, ram);
            if (dispatched) return;
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Makes a call whose target is read from memory: it follows the word at offset 0xd34 of
        /// the object in register 4 to a record, takes a signed 16-bit adjustment from offset 0x48
        /// and a target address from offset 0x4c, shifts register 4 by the adjustment and calls the
        /// target through CallIndirect. Registers 2, 3 and 5 are left holding these values, or
        /// whatever the callee puts there.
        /// </summary>
        public static void sub_004104F0(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x004104F0u, ctx, ram);
            if (dispatched) return;
            // Opens a 16-byte frame; register 31 is stored at its base because the indirect call
            // below overwrites it.
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            // The word at offset 0xd34 is the one the four cleanup methods in this file write
            // 0x501E98 into, so after those run it holds that address.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0xd34u))))));
            // The halfword is sign-extended, so 0xFFF8 becomes -8 and 0x0010 becomes 16.
            ctx->SetS32(5, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 0x48)))))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 0x4c))))));
            // The target is captured from register 2 before register 4 is adjusted, so the order
            // of the next lines does not affect which routine runs.
            uint calleeAddr = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x0041050Cu);
            // Register 4 moves by the signed adjustment; with register 4 at 0x1000 and a halfword
            // of 0xFFF8 the callee receives 0xFF8.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(calleeAddr, ctx, ram);
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            // Closes the 16-byte frame so register 29 matches its value on entry.
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x10)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Compares the words at offset 4 of the two records addressed by registers 4 and 5 and
        /// leaves 1 in register 2 when the first is below the second, else 0. Register 3 keeps the
        /// first word.
        /// </summary>
        public static void sub_00410520(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x00410520u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0x4u))))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(5) + 0x4u))))));
            // Compares the full 64-bit register values as unsigned numbers; words 3 and 5 give 1,
            // while 5 and 5 or 7 and 5 give 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object in register 4 and a flag word in register 5. It writes 0x501E98 into the
        /// object at offset 0xd34, calls sub_00412288 only when the word at offset 0x44 is nonzero,
        /// runs helpers on the fields at 0xd18, 0xd04, 0x54 and 0x40, writes 0x4FE4C0 at offset 0,
        /// runs sub_003DC908 on offset 0x18 and on the object itself, and finally calls
        /// sub_003C0480 on the object when bit 0 of the flags is set.
        /// </summary>
        public static void sub_00410568(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x00410568u, ctx, ram);
            if (dispatched) return;
            // Opens a 48-byte frame: register 31 at offset 0, register 17 at 0x10 and register 16
            // at 0x20, since both are overwritten here and reloaded before returning.
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
            ctx->SetS32(2, unchecked((int)0x500000));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20))), ctx->GetVec(16));
            // 0x500000 plus 0x1e98 gives 0x501E98, the value stored at offset 0xd34 below.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x1e98));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10))), ctx->GetVec(17));
            // Register 16 keeps the object across all the calls; after the next two stores, offset
            // 0xd34 holds 0x501E98.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0xd34u))), ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x44u))))));
            // The test on the word at offset 0x44 is taken before register 17 is set, and register
            // 17 is set on both paths.
            bool branchCond = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 17 keeps the flag word, because register 5 is overwritten with new
            // arguments for the later calls.
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            if (!(branchCond))
            {
                ctx->SetU64(31, (ulong)0x0041059Cu);
                // Runs with register 4 still the object and register 5 still the caller's flag
                // word.
                sub_00412288(ctx, ram);
            }

            // Register 4 points at offset 0xd18, and the value passed in register 5 is read from
            // 0xd18 + 0xc = 0xd24 of the object.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd18));
            ctx->SetU64(31, (ulong)0x004105A8u);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0xcu))))));
            sub_00413E28(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd04));
            ctx->SetU64(31, (ulong)0x004105B4u);
            // Register 5 is set to 2 for this call and again before each sub_003DC908 call, since
            // a callee may change it.
            ctx->SetS32(5, 2);
            sub_004132B8(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x54));
            ctx->SetU64(31, (ulong)0x004105C0u);
            ctx->SetS32(5, 2);
            sub_003DC908(ctx, ram);
            // Passes both the field address at offset 0x40 and the word stored there.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x40u))))));
            ctx->SetU64(31, (ulong)0x004105CCu);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x40));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(2, unchecked((int)0x500000));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x18));
            // 0xffffe4c0 as a signed int is -0x1B40, so register 2 becomes 0x500000 - 0x1B40 =
            // 0x4FE4C0, which is stored at offset 0 just before the call.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffe4c0)));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, (ulong)0x004105E4u);
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x0u))), ctx->GetU32(2));
            // Called with register 4 at offset 0x18 of the object and register 5 at 2.
            sub_003DC908(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x004105F0u);
            ctx->SetS32(5, 2);
            // Last of the three sub_003DC908 calls, this time on the object itself.
            sub_003DC908(ctx, ram);
            // Only bit 0 of the saved flags is tested: flags 1 or 3 lead to the extra call, flags
            // 0 or 2 skip it.
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) & 0x1));
            bool branchCond_1 = ctx->GetU64(2) == ctx->GetU64(0);
            if (branchCond_1)
            {
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x00410604u);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                // Gets the object in register 4; this is the last call, so register 16 is reloaded
                // only after it returns.
                sub_003C0480(ctx, ram);
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }

            // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10)))));
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            // After registers 17 and 31 are reloaded, the 48-byte frame is released.
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x30)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Leaf routine that returns 1 in register 2 and touches nothing else.
        /// </summary>
        public static void sub_00410628(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x00410628u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(2, 1);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Wrapper that calls sub_003BF780 with registers 4 to 7 as received and returns whatever
        /// that leaves in register 2; it needs a 16-byte frame only to keep register 31 across the
        /// call.
        /// </summary>
        public static void sub_00410630(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x00410630u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)0x00410640u);
            sub_003BF780(ctx, ram);
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x10)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Chains three calls: sub_003BD250 gets the caller's arguments, its result goes to
        /// sub_003BFB58 with 0x24 and 0, and that result goes to sub_00456610. The final object
        /// gets the caller's register 7 value stored at offset 8 and is passed with the caller's
        /// register 5 to sub_0044A3F0, then returned in register 2.
        /// </summary>
        public static void sub_00410650(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x00410650u, ctx, ram);
            if (dispatched) return;
            // 64-byte frame: register 31 at 0, register 18 at 0x10, register 17 at 0x20, register
            // 16 at 0x30.
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -64)));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20))), ctx->GetVec(17));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10))), ctx->GetVec(18));
            // Registers 17 and 18 keep the caller's register 5 and register 7 values, because the
            // calls below may overwrite argument registers.
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x30))), ctx->GetVec(16));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)0x00410670u);
            ctx->SetU64(18, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
            sub_003BD250(ctx, ram);
            // Register 6 is cleared and register 5 set to 0x24 for the second call.
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, 0x24);
            ctx->SetU64(31, (ulong)0x00410680u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(31, (ulong)0x00410688u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // The result of sub_003BFB58 becomes the sole argument here, and this call's result is
            // the object returned at the end.
            sub_00456610(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // Register 5 gets the saved second argument, then the saved fourth argument is written
            // as a word at offset 8 of the object, before sub_0044A3F0 runs.
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x8u))), ctx->GetU32(18));
            ctx->SetU64(31, (ulong)0x0041069Cu);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0044A3F0(ctx, ram);
            // The object is moved to register 2 before the reloads, since register 16 is about to
            // get the caller's value back.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            // lq
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x30)))));
            // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10)))));
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            // All three saved registers and register 31 are reloaded before the 64-byte frame is
            // released.
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x40)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same body as sub_00410568, differing only in the addresses written to register 31 before
        /// each call.
        /// </summary>
        public static void sub_004106B8(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x004106B8u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
            ctx->SetS32(2, unchecked((int)0x500000));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20))), ctx->GetVec(16));
            // Builds 0x501E98 for offset 0xd34 of the object, as in sub_00410568.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x1e98));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10))), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0xd34u))), ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x44u))))));
            bool branchCond_2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // sub_00412288 runs only when the word at offset 0x44 is nonzero.
            if (!(branchCond_2))
            {
                ctx->SetU64(31, (ulong)0x004106EC);
                sub_00412288(ctx, ram);
            }

            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd18));
            ctx->SetU64(31, (ulong)0x004106F8);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0xcu))))));
            sub_00413E28(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd04));
            ctx->SetU64(31, (ulong)0x00410704);
            ctx->SetS32(5, 2);
            sub_004132B8(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x54));
            ctx->SetU64(31, (ulong)0x00410710);
            ctx->SetS32(5, 2);
            sub_003DC908(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x40u))))));
            ctx->SetU64(31, (ulong)0x0041071C);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x40));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(2, unchecked((int)0x500000));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x18));
            // Register 2 becomes 0x500000 - 0x1B40 = 0x4FE4C0 for the store at offset 0.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffe4c0)));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, (ulong)0x00410734);
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x0u))), ctx->GetU32(2));
            sub_003DC908(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x00410740);
            ctx->SetS32(5, 2);
            sub_003DC908(ctx, ram);
            // Bit 0 of the flag word saved in register 17 decides whether sub_003C0480 runs.
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) & 0x1));
            bool branchCond_3 = ctx->GetU64(2) == ctx->GetU64(0);
            if (branchCond_3)
            {
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x00410754);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }

            // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10)))));
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x30)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same chain as sub_00410650, but the third call is sub_00456870 and the final call is
        /// sub_0044A888.
        /// </summary>
        public static void sub_00410778(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x00410778u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -64)));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20))), ctx->GetVec(17));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10))), ctx->GetVec(18));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x30))), ctx->GetVec(16));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)0x00410798);
            ctx->SetU64(18, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // Register 5 is 0x24 here, the same as in sub_00410650.
            ctx->SetS32(5, 0x24);
            ctx->SetU64(31, (ulong)0x004107A8);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(31, (ulong)0x004107B0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // Receives the result of sub_003BFB58; its own result is stored into and returned.
            sub_00456870(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x8u))), ctx->GetU32(18));
            ctx->SetU64(31, (ulong)0x004107C4);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // Gets the object in register 4 and the caller's register 5 value, after offset 8
            // already holds the caller's register 7 value.
            sub_0044A888(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            // lq
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x30)))));
            // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10)))));
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x40)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same body as sub_00410568 and sub_004106B8, again differing only in the addresses
        /// written to register 31.
        /// </summary>
        public static void sub_004107E0(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x004107E0u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
            ctx->SetS32(2, unchecked((int)0x500000));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20))), ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x1e98));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10))), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0xd34u))), ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x44u))))));
            // A zero word at offset 0x44 skips sub_00412288.
            bool branchCond_4 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            if (!(branchCond_4))
            {
                ctx->SetU64(31, (ulong)0x00410814);
                sub_00412288(ctx, ram);
            }

            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd18));
            ctx->SetU64(31, (ulong)0x00410820);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0xcu))))));
            sub_00413E28(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd04));
            ctx->SetU64(31, (ulong)0x0041082C);
            ctx->SetS32(5, 2);
            sub_004132B8(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x54));
            ctx->SetU64(31, (ulong)0x00410838);
            ctx->SetS32(5, 2);
            sub_003DC908(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x40u))))));
            ctx->SetU64(31, (ulong)0x00410844);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x40));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(2, unchecked((int)0x500000));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x18));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffe4c0)));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, (ulong)0x0041085C);
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x0u))), ctx->GetU32(2));
            sub_003DC908(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x00410868);
            ctx->SetS32(5, 2);
            sub_003DC908(ctx, ram);
            // An odd flag word leads to sub_003C0480 on the object before the frame is released.
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) & 0x1));
            bool branchCond_5 = ctx->GetU64(2) == ctx->GetU64(0);
            if (branchCond_5)
            {
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x0041087C);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }

            // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10)))));
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x30)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same chain as sub_00410650, with 0x14 in register 5 for sub_003BFB58 and with
        /// sub_00456CB8 and sub_00456DC8 as the last two calls.
        /// </summary>
        public static void sub_004108A0(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x004108A0u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -64)));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20))), ctx->GetVec(17));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10))), ctx->GetVec(18));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x30))), ctx->GetVec(16));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)0x004108C0u);
            ctx->SetU64(18, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // 0x14 here, where the two matching methods pass 0x24.
            ctx->SetS32(5, 0x14);
            ctx->SetU64(31, (ulong)0x004108D0u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(31, (ulong)0x004108D8u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // The result of sub_003BFB58 is passed on, and this call's result is kept in register
            // 16.
            sub_00456CB8(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x8u))), ctx->GetU32(18));
            ctx->SetU64(31, (ulong)0x004108ECu);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // Offset 8 of the object has already been written by the time this runs.
            sub_00456DC8(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            // lq
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x30)))));
            // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10)))));
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x40)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fourth copy of the sub_00410568 body, differing only in the addresses written to
        /// register 31.
        /// </summary>
        public static void sub_00410908(CpuContext* ctx, byte* ram)
        {
            bool dispatched = RuntimeDispatcher.CheckEntry(0x00410908u, ctx, ram);
            if (dispatched) return;
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
            ctx->SetS32(2, unchecked((int)0x500000));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20))), ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x1e98));
            // sq
            Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10))), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            // sq
            Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0xd34u))), ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x44u))))));
            bool branchCond_6 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            if (!(branchCond_6))
            {
                ctx->SetU64(31, (ulong)0x0041093C);
                sub_00412288(ctx, ram);
            }

            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd18));
            ctx->SetU64(31, (ulong)0x00410948);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0xcu))))));
            sub_00413E28(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xd04));
            ctx->SetU64(31, (ulong)0x00410954);
            ctx->SetS32(5, 2);
            sub_004132B8(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x54));
            ctx->SetU64(31, (ulong)0x00410960);
            ctx->SetS32(5, 2);
            sub_003DC908(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x40u))))));
            ctx->SetU64(31, (ulong)0x0041096C);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x40));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(2, unchecked((int)0x500000));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x18));
            // 0x500000 plus the signed -0x1B40 gives the 0x4FE4C0 written at offset 0.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffe4c0)));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, (ulong)0x00410984);
            // sw
            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0x0u))), ctx->GetU32(2));
            sub_003DC908(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x00410990);
            ctx->SetS32(5, 2);
            sub_003DC908(ctx, ram);
            // Bit 0 of the saved flags picks between reloading register 16 directly and calling
            // sub_003C0480 first.
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) & 0x1));
            bool branchCond_7 = ctx->GetU64(2) == ctx->GetU64(0);
            if (branchCond_7)
            {
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x004109A4);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
                // lq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x20)))));
            }

            // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 0x10)))));
            // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x30)));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
