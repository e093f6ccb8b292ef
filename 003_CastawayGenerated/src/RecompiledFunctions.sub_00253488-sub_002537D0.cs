/*
 * Implements guest routines that run against a CpuContext register file and a guest RAM byte
 * array. They take arguments in registers 4 to 9 and return results in register 2; register 29 is
 * the stack pointer, and register 31 holds the return address handed to
 * RuntimeDispatcher.OnReturn. Several share one object layout: a word at offset 180 passed first
 * to sub_00255750, a 36-byte-element array bounded by the words at offsets 240 and 244, and
 * entries fetched with sub_00215868 from the object plus 0x84 under codes 14 and 26. Others read
 * different fields of a stack buffer filled by sub_00255938. Calls between them are direct C#
 * calls, and two entry points shift the stack pointer and then fall into the function that
 * follows.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Stores the low word of register 4 at 0x490000 + 0x281C. If the word read from 0x510000 +
        /// 0xFFFFA680 (which wraps to 0x50A680) is nonzero, it then copies the halfword at that
        /// stored location to offset 0x96 of the structure that word points to. Register 2 ends as
        /// 0x510000 when the pointer is zero, or as the sign-extended halfword otherwise.
        /// </summary>
        public static unsafe void sub_00253488(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x253488, ctx, ram)) return;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA680U));
            // The zero test is taken from the pointer as read, before the store below happens.
            bool b = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x281CU, ctx->GetU32(4));
            if (!b)
            {
                // The sign extension here is dropped by the 16-bit store on the next line, so only
                // the low 16 bits reach the target.
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x281CU));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x96U, (ushort)ctx->GetU32(2));
            }
            // OnReturn receives register 31, the return address the caller left there; every
            // function here ends this way, early exits included.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Entry 0x2534B0 raises the stack pointer by 32 and continues into sub_002534B8. That
        /// callee restores only its own 48-byte frame, so the stack pointer ends 32 bytes above its
        /// value on entry.
        /// </summary>
        public static unsafe void sub_002534B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2534B0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            sub_002534B8(ctx, ram);
        }

        /// <summary>
        /// Builds a three-byte key on the stack and looks it up with sub_00255790 against the word
        /// at 0x50A684. The key comes from the two words at register 5, each arithmetically shifted
        /// right by 4, and the low byte of register 6. When the lookup returns nonzero, that result
        /// and the word at offset 180 of the register-4 object go to sub_00255750. When the lookup
        /// returns 0, the function returns 0.
        /// </summary>
        public static unsafe void sub_002534B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2534B8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(7, 5308416);
            // Register 16 is saved because it carries the object across the call; it and register
            // 31 are reloaded from these same slots before return.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x510000 + 0xFFFFA684 wraps to 0x50A684, the word right after the one sub_00253488
            // tests.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFA684U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // An arithmetic shift by 4 divides by 16, rounding toward negative infinity: 0x120
            // gives 0x12, while -1 stays -1 and is stored as byte 0xFF.
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            // Key layout: byte 0 comes from the word at register 5, byte 1 from the word at
            // register 5 plus 4, and byte 2 from register 6. Register 5 now points at this key for
            // the call.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1U, (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
            // 2438388 is 0x2534F4, the guest address just after this call site, so the callee's
            // OnReturn resumes here.
            ctx->SetU64(31, (ulong)2438388);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2U, (byte)ctx->GetU32(6));
            sub_00255790(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Register 16 still holds the original register-4 object, so its field at 180 can
                // be read after the lookup call has reused register 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180U));
                ctx->SetU64(31, (ulong)2438408);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00255750(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fills a stack buffer with sub_00255938 from the object in register 4, then copies fields
        /// out to five caller destinations. The 8 bytes at buffer offset 4 go to register 5's
        /// address, the word at 20 to register 6's, the word at 12 to register 7's, the halfword at
        /// 16 to register 8's, and the word at 0 to register 9's. Register 2 ends holding the word
        /// at offset 0.
        /// </summary>
        public static unsafe void sub_00253520(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x253520, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
            // The destinations are parked in registers 16 to 20, which this function saves and
            // restores, so that registers 4 to 9 are free for sub_00255938 to change.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2438492);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00255938(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16U));
            // The left/right pair loads the eight bytes at buffer offsets 4 to 11 without
            // requiring 8-byte alignment. The store pair below writes them the same way to
            // register 16's address.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 11U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 4U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            // Each saved register is reloaded only after its last use as a destination pointer.
            // Restoring one earlier would make its store go through the caller's value instead.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), (ushort)ctx->GetU32(5));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 when the words at offsets 196 and 200 of the register-4 object are both
        /// positive after an arithmetic shift right by 4, else 0. A field must be at least 16 to
        /// pass: 16 gives 1 and passes, 15 gives 0 and fails, and negative values stay negative.
        /// </summary>
        public static unsafe void sub_002535B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2535B0, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196U));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            if (ctx->GetS64(2) > 0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200U));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                if (ctx->GetS64(2) > 0)
                {
                    ctx->SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            // Reached when either shifted field is 0 or negative.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_00253678 with index 0 and returns its result, saving register 31 across the
        /// call.
        /// </summary>
        public static unsafe void sub_002535E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2535E0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2438640);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00253678(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Looks up entry 14 with sub_00215868 on the register-4 object plus 0x84. When the signed
        /// halfword it points to is 0, returns sub_00253640's result for the same object; otherwise
        /// returns 0.
        /// </summary>
        public static unsafe void sub_00253600(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x253600, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, 14);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2438684);
            ctx->SetS32(4, ctx->GetS32(16) + 0x84);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            bool b = !(ctx->GetU64(3) == ctx->GetU64(0));
            // Register 2 is cleared before the branch, so the nonzero case returns 0 rather than
            // the lookup pointer.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
                ctx->SetU64(31, (ulong)2438704);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00253640(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Looks up entry 26 the same way, then passes the word at offset 180 of the object and the
        /// signed halfword from the lookup to sub_00255750, whose result is returned.
        /// </summary>
        public static unsafe void sub_00253640(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x253640, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, 26);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2438748);
            ctx->SetS32(4, ctx->GetS32(16) + 0x84);
            sub_00215868(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180U));
            ctx->SetU64(31, (ulong)2438760);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            sub_00255750(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Picks element register 5 from a 36-byte-stride array whose base is the word at offset
        /// 240 of the register-4 object. It reads the signed halfword at offset 4 of that element
        /// and passes it, with the word at offset 180, to sub_00255750. Index 2, for example, reads
        /// base + 72 + 4.
        /// </summary>
        public static unsafe void sub_00253678(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x253678, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(3, 36);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            var __multmp0 = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
            // LO and HI receive the low and high 32 bits of the product; only the low word is used
            // as the byte offset.
            ctx->LO = unchecked((ulong)(int)__multmp0);
            ctx->HI = unchecked((ulong)(int)(__multmp0 >> 32));
            ctx->SetS32(5, (int)__multmp0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 240U));
            // Register 4 is overwritten only after the array base has been read through it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180U));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetU64(31, (ulong)2438812);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4U));
            sub_00255750(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Raises the stack pointer by 64 and continues into sub_002536B0, whose 48-byte frame is
        /// balanced, so the stack pointer ends 64 bytes higher than on entry.
        /// </summary>
        public static unsafe void sub_002536A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2536A8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            sub_002536B0(ctx, ram);
        }

        /// <summary>
        /// Fills the stack buffer with sub_00255938 from the register-4 object. Returns 1 when the
        /// word at buffer offset 12 is nonzero, else 0; because the word is sign-extended, negative
        /// values also give 1.
        /// </summary>
        public static unsafe void sub_002536B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2536B0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2438852);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00255938(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Uses the same buffer fill. When the word at offset 12 is nonzero, it is treated as an
        /// address and the signed halfword at offset 192 from it is returned; otherwise returns 0.
        /// </summary>
        public static unsafe void sub_002536D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2536D8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2438892);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00255938(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Uses the same buffer fill and returns the signed halfword at buffer offset 16.
        /// </summary>
        public static unsafe void sub_00253708(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x253708, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2438940);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00255938(ctx, ram);
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Walks a chain starting at the register-4 object. Each step applies the sub_00253600 rule
        /// to the current object and, while that yields nonzero, moves to the value it yields. When
        /// a step yields 0, entry 26 of the last object is looked up and passed to sub_00255750,
        /// together with the word at offset 180 of the starting object.
        /// </summary>
        public static unsafe void sub_00253730(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x253730, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Each pass evaluates the step twice with the same current object, once as the loop
            // test and once to advance. The loop ends only when the test yields 0.
            while (true)
            {
                ctx->SetS32(4, ctx->GetS32(16) + 0x84);
                ctx->SetS32(5, 14);
                ctx->SetU64(31, (ulong)2439040);
                // Register 17 keeps the current object plus 0x84, so after the loop it still
                // addresses the last object for the entry-26 lookup.
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                bool b = !(ctx->GetU64(3) == ctx->GetU64(0));
                // Inline form of sub_00253600: register 2 becomes 0 when the entry-14 halfword is
                // nonzero, or sub_00253640's result when it is zero.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b)
                {
                    ctx->SetU64(31, (ulong)2439060);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00253640(ctx, ram);
                }
                bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(16) + 0x84);
                if (!c)
                    break;
                ctx->SetU64(31, (ulong)2439000);
                ctx->SetS32(5, 14);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    // A nonzero halfword makes the next current object 0, matching the step's zero
                    // result.
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, (ulong)2439020);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00253640(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            // Register 18 still holds the starting object, so offset 180 is read from it rather
            // than from the last link.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2439080);
            ctx->SetS32(5, 26);
            sub_00215868(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            ctx->SetU64(31, (ulong)2439092);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            sub_00255750(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the address of the element after index register 5 in the 36-byte array bounded
        /// by the words at offsets 240 and 244 of the register-4 object. Returns 0 when the index
        /// is negative or already the last one.
        /// </summary>
        public static unsafe void sub_002537D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2537D0, ctx, ram)) return;
            bool d = ctx->GetS64(5) < 0;
            ctx->SetS32(3, 954400768);
            if (!d)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 240U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 244U));
                ctx->SetU64(3, ctx->GetU64(3) | 36409);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                // Multiplying the byte span by the constant in register 3, keeping the low 32 bits
                // and shifting right by 2 gives span/36 for spans that are multiples of 36;
                // subtracting 1 gives the last index. For a span of 108, the low word is 12, the
                // shift gives 3, and the last index is 2.
                var __multmp0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = unchecked((ulong)(int)__multmp0);
                ctx->HI = unchecked((ulong)(int)(__multmp0 >> 32));
                ctx->SetS32(2, (int)__multmp0);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // This is a signed compare: with last index 2, index 1 returns base + 72, while
                // index 2 returns 0.
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                bool e = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 2 takes the next index before the branch because the result offset is
                // computed from it.
                ctx->SetS32(2, ctx->GetS32(5) + 1);
                if (e)
                {
                    ctx->SetS32(3, 36);
                    var __multmp1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = unchecked((ulong)(int)__multmp1);
                    ctx->HI = unchecked((ulong)(int)(__multmp1 >> 32));
                    ctx->SetS32(4, (int)__multmp1);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(6));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
