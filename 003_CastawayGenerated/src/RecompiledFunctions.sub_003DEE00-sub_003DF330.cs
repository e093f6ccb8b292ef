/*
 * Provides small routines over emulated PS2 memory: slash conversion in byte strings, 16-bit
 * string length, a keyed search over linked nodes, list teardown, object setup and table-based
 * calls. Each method is static, takes its arguments from CpuContext registers 4 to 10, leaves its
 * result in register 2 and ends by passing register 31 to RuntimeDispatcher.OnReturn. Register 0
 * serves as the zero value throughout. Methods that make calls grow the stack in register 29,
 * spill registers 16 to 20 and 31 there, and restore them before returning, because callees may
 * overwrite them. sub_003DEF50 builds a header whose word +8 holds the address 4848984.
 * sub_003DEF88 treats that address as the end of its search, and sub_003DF038 empties the chain at
 * +4 and then rewrites the header to that same initial state.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Rewrites a NUL-terminated byte string at register 4 in place, turning every byte 47
        /// ('/') into 92 ('\'). Register 4 ends on the terminator and register 2 holds 0.
        /// </summary>
        public static void sub_003DEE00(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method exits at once, before any register or memory
            // is touched; the same guard opens every method here.
            if (RuntimeDispatcher.CheckEntry(0x003DEE00u, ctx, ram)) return;
            // 003DEE00
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            // An empty string (first byte 0) skips the loop entirely, so nothing is written.
            bool comparisonResult_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            if (!comparisonResult_1)
            {
                ctx->SetS32(6, 47);
                ctx->SetS32(5, 92);
                bool comparisonResult_3;
                do
                {
                    // Shifting the zero-extended copy left and then arithmetically right by 24
                    // sign-extends it. Bytes 0x80 and above therefore become negative and never
                    // equal 47; for example, 0xAF gives -81.
                    ctx->SetS32(2, ((int)(ctx->GetU32(3) << 24)));
                    ctx->SetS32(2, ((int)((int)ctx->GetS32(2) >> 24)));
                    bool comparisonResult_2 = ctx->GetU64(2) == ctx->GetU64(6);
                    if (comparisonResult_2) Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)(((byte)ctx->GetU32(5))));
                    ctx->SetS32(4, ((int)(ctx->GetS32(4) + 1)));
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                    comparisonResult_3 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 3 is refreshed for the next pass while register 2 tests for the
                    // terminator.
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                } while (!comparisonResult_3);
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Mirrors sub_003DEE00 with 92 and 47 swapped, so each backslash byte becomes '/'. For
        /// example, "a\b" becomes "a/b", and register 4 is left on the terminator.
        /// </summary>
        public static void sub_003DEE40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DEE40u, ctx, ram)) return;
            // 003DEE40
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            bool comparisonResult_4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            if (!comparisonResult_4)
            {
                ctx->SetS32(6, 92);
                ctx->SetS32(5, 47);
                bool comparisonResult_6;
                do
                {
                    ctx->SetS32(2, ((int)(ctx->GetU32(3) << 24)));
                    ctx->SetS32(2, ((int)((int)ctx->GetS32(2) >> 24)));
                    bool comparisonResult_5 = ctx->GetU64(2) == ctx->GetU64(6);
                    if (comparisonResult_5) Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)(((byte)ctx->GetU32(5))));
                    ctx->SetS32(4, ((int)(ctx->GetS32(4) + 1)));
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                    comparisonResult_6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                } while (!comparisonResult_6);
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Counts the nonzero 16-bit units before a zero unit in the buffer at register 4 and
        /// returns the count in register 2.
        /// </summary>
        public static void sub_003DEE90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DEE90u, ctx, ram)) return;
            // 003DEE90
            bool comparisonResult_7 = ctx->GetU64(4) == ctx->GetU64(0);
            // A null pointer returns 0 without reading memory.
            if (comparisonResult_7)
            {
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            bool comparisonResult_8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // A zero first unit leaves the count at 0 and skips the loop.
            if (!comparisonResult_8)
            {
                bool comparisonResult_9;
                do
                {
                    // Each pass steps 2 bytes and counts the unit just passed. For units 0x41,
                    // 0x42, 0 the loop runs twice and returns 2.
                    ctx->SetS32(4, ((int)(ctx->GetS32(4) + 2)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                    comparisonResult_9 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ((int)(ctx->GetS32(3) + 1)));
                } while (comparisonResult_9);
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Initialises a three-word header at register 4 and returns the same pointer in register
        /// 2.
        /// </summary>
        public static void sub_003DEF50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DEF50u, ctx, ram)) return;
            // 003DEF50
            ctx->SetS32(3, 4849664);
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            // 4849664 - 680 gives 4848984, the marker that sub_003DEF88 compares links against.
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + -680)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), (uint)ctx->GetU32(0));
            // With word +8 set to the marker, sub_003DEF88 on a fresh header returns 0 at once.
            // Words +0 and +4 are zeroed, which matches the state sub_003DF038 leaves behind.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), (uint)(ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Searches the nodes reachable from word +8 of the header in register 4 for the key in
        /// register 5, calling sub_003DE778 with the node address plus 28 and the key. On a zero
        /// result it returns the node in register 2 and, if register 6 is non-null, stores the
        /// node's word +24 there. Reaching the marker 4848984 returns 0 and leaves register 6's
        /// target untouched.
        /// </summary>
        public static void sub_003DEF88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DEF88u, ctx, ram)) return;
            // 003DEF88
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -96)));
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -680)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
            ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
            // A root equal to the marker means an empty header, so no comparison is made.
            bool comparisonResult_10 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(19, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            bool found = false;
            if (!comparisonResult_10)
            {
                ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(17, ((int)(ctx->GetS32(16) + 28)));
                bool comparisonResult_14;
                do
                {
                    ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    // Register 31 is set to an address inside this method (4059092 is 0x3DEFD4)
                    // before each call, because every callee ends with OnReturn on register 31.
                    ctx->SetU64(31, 4059092u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_003DE778(ctx, ram);
                    // A nonzero result means no match; zero ends the search successfully.
                    bool comparisonResult_11 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (comparisonResult_11)
                    {
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    }
                    else
                    {
                        bool comparisonResult_12 = ctx->GetU64(19) != ctx->GetU64(0);
                        if (comparisonResult_12)
                        {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0), (uint)ctx->GetU32(2));
                        }
                        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        found = true;
                        break;
                    }
                    ctx->SetU64(31, 4059132u);
                    ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    // The comparison is repeated with the same arguments to get its sign. A
                    // positive result follows the node's word +0, otherwise word +4.
                    sub_003DE778(ctx, ram);
                    bool comparisonResult_13 = ctx->GetS64(2) > 0L;
                    if (!comparisonResult_13)
                    {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                    }
                    else
                    {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0))));
                    }
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    // The walk continues until a link equals the marker, which register 20 holds.
                    comparisonResult_14 = ctx->GetU64(16) != ctx->GetU64(20);
                    ctx->SetS32(17, ((int)(ctx->GetS32(16) + 28)));
                } while (comparisonResult_14);
            }
            if (!found)
            {
                // Register 2 is zeroed only when the walk ends without a match.
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 96)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Walks a chain that starts at word +4 of the structure in register 4 and continues
        /// through each node's word +12. For each node it calls sub_003DE4A8 with the node address
        /// plus 28 and the node's word +28, then sub_003C0480 with the node. Finally it resets the
        /// header to zero at +0 and +4 and 4848984 at +8.
        /// </summary>
        public static void sub_003DF038(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF038u, ctx, ram)) return;
            // 003DF038
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -64)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
            bool comparisonResult_15 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            // An empty chain (word +4 zero) goes straight to the reset.
            if (!comparisonResult_15)
            {
                bool comparisonResult_17;
                do
                {
                    // Inside the loop this test always finds register 16 nonzero, because both the
                    // entry check and the loop condition require it.
                    bool comparisonResult_16 = ctx->GetU64(16) == ctx->GetU64(0);
                    // The next link is read before the two calls, so the walk does not depend on
                    // the node's contents after they return.
                    ctx->SetS32(17, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                    if (!comparisonResult_16)
                    {
                        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                        ctx->SetU64(31, 4059252u);
                        ctx->SetS32(4, ((int)(ctx->GetS32(16) + 28)));
                        sub_003DE4A8(ctx, ram);
                        ctx->SetU64(31, 4059260u);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003C0480(ctx, ram);
                    }
                    ctx->SetU64(16, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    comparisonResult_17 = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                } while (comparisonResult_17);
            }
            // The reset writes the same values as sub_003DEF50, so sub_003DEF88 sees the header as
            // empty again.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), (uint)ctx->GetU32(0));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -680)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 0), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), (uint)(ctx->GetU32(2)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores the address 5236032 (5242880 - 6848) in the first word of the object at register
        /// 4 and returns the object.
        /// </summary>
        public static void sub_003DF198(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF198u, ctx, ram)) return;
            // 003DF198
            ctx->SetS32(3, 5242880);
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + -6848)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)(ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Writes the same address 5236032 into the object's first word, then calls sub_003C0480 on
        /// the object only when bit 0 of register 5 is set. For example, 3 makes the call and 2
        /// does not.
        /// </summary>
        public static void sub_003DF1B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF1B0u, ctx, ram)) return;
            // 003DF1B0
            ctx->SetS32(2, 5242880);
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -6848)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetU64(5, ctx->GetU64(5) & (ulong)1);
            bool comparisonResult_18 = ctx->GetU64(5) == ctx->GetU64(0);
            // The store happens before the bit test, so the first word is replaced whether or not
            // the call is made.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(2));
            if (!comparisonResult_18)
            {
                ctx->SetU64(31, 4059604u);
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls through a table. The object's first word points to a block whose signed 16-bit
        /// field at +24 is added to register 4 and whose word at +28 is the target for
        /// CallIndirect. With an offset of -8 and register 4 at 0x1000, the target receives 0xFF8.
        /// Register 5 holds that offset at the call, while registers 6 and 7 pass through.
        /// </summary>
        public static void sub_003DF1E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF1E0u, ctx, ram)) return;
            // 003DF1E0
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
            // The cast through short sign-extends the field, so 0xFFF8 becomes -8.
            ctx->SetS32(5, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + ctx->GetS32(5))));
            ctx->SetU64(31, 4059644u);
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_003E2580 with the argument registers as received, then calls sub_003E2310 with
        /// the original register 4 and the first call's register 2 as register 5.
        /// </summary>
        public static void sub_003DF208(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF208u, ctx, ram)) return;
            // 003DF208
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -32)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetU64(31, 4059676u);
            // Register 16 keeps the original register 4 across the first call, which may change
            // it. The old register 16 is saved in the frame and restored afterwards.
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            sub_003E2580(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 4059688u);
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003E2310(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// After calling sub_003E21B0 with the incoming arguments, sets up a buffer for the object
        /// at register 4. A non-null register 6 becomes the buffer at +12 with +20 set to 0;
        /// otherwise sub_003BD250 and sub_003BFC60 supply one and +20 becomes 1. On success +16
        /// gets the incoming register 5, +24 becomes 1 and register 2 returns 1. On failure +12 and
        /// +24 are 0 and 0 is returned.
        /// </summary>
        public static void sub_003DF238(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF238u, ctx, ram)) return;
            // 003DF238
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -64)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetU64(31, 4059740u);
            ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            sub_003E21B0(ctx, ram);
            // Registers 16, 17 and 18 hold the object, register 6 and register 5, because the
            // called routines may overwrite the argument registers.
            bool comparisonResult_19 = ctx->GetU64(17) == ctx->GetU64(0);
            bool storeResult = true;
            if (!comparisonResult_19)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), (uint)ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 4059768u);
                // sub_003BD250 receives the argument registers as sub_003E21B0 left them. Its
                // register 2 result becomes the first argument to sub_003BFC60, together with the
                // saved register 5 value, 64 and two zeros.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(6, 64);
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 4059792u);
                ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFC60(ctx, ram);
                // +24 is cleared before the result is checked, so a failed attempt leaves it 0
                // next to a zero buffer at +12.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), (uint)ctx->GetU32(0));
                bool comparisonResult_20 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)ctx->GetU32(2));
                if (comparisonResult_20)
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    // Clearing storeResult skips the +16 store, the sub_0047C480 call and the
                    // final +24 flag.
                    storeResult = false;
                }
                else
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), (uint)ctx->GetU32(2));
                }
            }
            if (storeResult)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), (uint)ctx->GetU32(18));
                ctx->SetS32(5, -606404608);
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                ctx->SetU64(6, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 4059844u);
                // -606404608 ORed with 56283 leaves 0xDBDBDBDB in the low 32 bits of register 5.
                // sub_0047C480 then receives the buffer, that word and the saved register 5 value.
                ctx->SetU64(5, ctx->GetU64(5) | (ulong)56283);
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, 1);
                ctx->SetS32(2, 1);
                // +24 becomes 1 only on this success path, and register 2 returns 1 to match.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), (uint)ctx->GetU32(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Does nothing beyond the entry check and return, leaving registers and memory as the
        /// caller had them.
        /// </summary>
        public static void sub_003DF2E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF2E8u, ctx, ram)) return;
            // 003DF2E8
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Has the same empty body as sub_003DF2E8.
        /// </summary>
        public static void sub_003DF2F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF2F0u, ctx, ram)) return;
            // 003DF2F0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Reads the pointer stored at address 5444112 (5439488 + 4624) and follows each node's
        /// word +4 until a zero link. Register 2 is 0 on return in every path, and no memory is
        /// written.
        /// </summary>
        public static void sub_003DF2F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF2F8u, ctx, ram)) return;
            // 003DF2F8
            ctx->SetS32(2, 5439488);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4624))));
            bool comparisonResult_21 = ctx->GetU64(2) != ctx->GetU64(0);
            // A zero pointer at 5444112 skips the walk.
            if (comparisonResult_21)
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                while (true)
                {
                    bool comparisonResult_22 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (!comparisonResult_22) break;
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fills a record at register 4 from the arguments, calls sub_003DF3B8 on it and returns
        /// the record in register 2.
        /// </summary>
        public static void sub_003DF330(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003DF330u, ctx, ram)) return;
            // 003DF330
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -64)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            ctx->SetU64(17, unchecked(ctx->GetU64(10) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            // Only the low 16 bits of register 8 are kept; for example, 0x12345 is stored at +20
            // as 0x2345.
            ctx->SetU64(18, ctx->GetU64(8) & (ulong)65535);
            ctx->SetU64(4, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
            // Words +0 to +12 take registers 5, 6, 7 and 9. Register 9 is also the argument to
            // sub_003D98D0, whose register 2 result is stored at +16.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), (uint)ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)ctx->GetU32(7));
            ctx->SetU64(31, 4060008u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)ctx->GetU32(9));
            sub_003D98D0(ctx, ram);
            ctx->SetS32(6, 4849664);
            ctx->SetU64(3, ctx->GetU64(17) ^ ctx->GetU64(16));
            // 4849664 plus 4294966656 wraps to 4849024 in 32-bit arithmetic. The word there is
            // read here and written back incremented by one before sub_003DF3B8 runs.
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4294966656u))));
            // If register 10 equals the record's own address, +24 stores 0 instead; any other
            // value, including 0, is stored as given.
            if (ctx->GetU64(3) == 0ul) ctx->SetU64(17, (ulong)(ctx->GetU64(0)));
            ctx->SetU64(4, ctx->GetU64(0) | (ulong)65535);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), (uint)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 20), (ushort)((ushort)ctx->GetU32(18)));
            ctx->SetS32(5, ((int)(ctx->GetS32(5) + 1)));
            // +22 always receives 0xFFFF, from register 4 set to 65535.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 22), (ushort)((ushort)ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), (uint)ctx->GetU32(17));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 4060060u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4294966656u), (uint)ctx->GetU32(5));
            // sub_003DF3B8 sees the record fully written and the counter already updated.
            sub_003DF3B8(ctx, ram);
            ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
