/*
 * Implements five routines over an emulated MIPS register file (ctx) and memory (ram): arguments
 * arrive in registers 4 to 7, register 29 is the stack pointer, register 31 the return address,
 * and each routine ends by passing register 31 to RuntimeDispatcher.OnReturn. sub_00193730 turns
 * the distance between two 2D points into a factor capped at 1.0. sub_00193800 copies 12 bytes
 * into an object at offset 0xB0, where sub_00193730 reads its first point, and caches derived
 * values. sub_001938E0 and sub_00193910 store or read object fields and pass them on through
 * function pointers held in tables that objects point to.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Writes to the word at register 6 a value built from the object in register 4 and the two
        /// floats at register 5. The base is the float at 0x90, or 0.5 when that is zero. If the
        /// distance from the point at 0xB0/0xB4 to the input point is nonzero, the base is
        /// multiplied by a factor and capped at 1.0. The factor is 1.0, or (float at 0xCC divided
        /// by four times the distance) squared when the word at 0xD0 is nonzero.
        /// </summary>
        public static unsafe void sub_00193730(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00193730, ctx, ram)) return;
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xb0u));
            // The 16-byte frame is only scratch for the words stored below; nothing is saved
            // because no call is made.
            ctx->SetS32(29, ctx->GetS32(29) - 0x10);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xb4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0u));
            // f1 becomes dy (input y minus the float at 0xB4), and two steps later f0 becomes dx.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            // Storing register 0 and reading it back gives f4 the all-zero bit pattern, 0.0, which
            // both zero tests below compare against.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x8u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetFpuBits(0));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
            // f3 = sqrt(dx*dx + dy*dy); for example, dx 3 and dy 4 give 5.
            ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x90u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[4]);
            bool _b0 = !ctx->Cop1Condition;
            // The base from 0x90 is stored before the zero test, so the output keeps it unless the
            // branch replaces it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0u, ctx->GetFpuBits(0));
            if (!_b0)
            {
                // 0x3F000000 is the single-precision bit pattern of 0.5, moved through register 1
                // into f0.
                ctx->SetS32(1, 0x3f000000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0u, ctx->GetFpuBits(0));
            }
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[4]);
            // At zero distance the scaling block is skipped, so the output keeps the base without
            // the 1.0 cap and no division by zero occurs.
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xd0u)));
                ctx->SetS32(1, 0x3f800000);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // A zero word at 0xD0 leaves the multiplier f1 at 1.0 (0x3F800000); otherwise f1
                // becomes (value at 0xCC / (4.0 * distance)) squared, with 0x40800000 being 4.0.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0u));
                }
                else
                {
                    ctx->SetS32(1, 0x40800000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xccu));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    // For example, 8 at 0xCC and distance 4 give 8 / 16 = 0.5, squared 0.25; with
                    // base 0.5 the result is 0.125.
                    ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0u));
                }
                ctx->SetS32(1, 0x3f800000);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                // Caps the product: when 1.0 < product, 1.0 is written. For example, 8 at 0xCC and
                // distance 1 give 4.0 * 0.5 = 2.0, stored as 1.0.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                bool _b1 = !ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0u, ctx->GetFpuBits(0));
                if (!_b1)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0u, ctx->GetFpuBits(2));
                }
            }
            ctx->SetS32(29, ctx->GetS32(29) + 0x10);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Copies 12 bytes from the record at register 5 into the object at register 4 at 0xB0. It
        /// gets a halfword from the object's optional callback at 0x34, or zero if there is none.
        /// It converts the record's first two floats to integers and compares all three values with
        /// the words cached at 0xBC, 0xC0 and 0xC4. On any difference it rewrites the cache and
        /// stores 1 at absolute address 0x4920C0.
        /// </summary>
        public static unsafe void sub_00193800(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00193800, ctx, ram)) return;
            // Frame of 0x40 bytes: registers 16 and 17 are saved as 128-bit values at 0x30 and
            // 0x20, the return address at 0x10, and halfword slots at 0 and 2 serve as the
            // callback's output buffer.
            ctx->SetS32(29, ctx->GetS32(29) - 0x40);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
            // Registers 16 and 17 hold the object and the record across the indirect call, which
            // is why their old values are saved first.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The left/right doubleword load and store pairs move bytes 0 to 7 without needing
            // 8-byte alignment; with the word at +8, this fills offsets 0xB0 to 0xBB.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 0x7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 0xb7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 0xb0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xb8u, ctx->GetU32(3));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x34u)));
            // A zero word at 0x34 means no callback; register 5 is cleared before the test so the
            // callback receives 0 as its second argument.
            bool _b0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_b0)
            {
                // Calls the pointer from 0x34 with the word at 0x40, 0, the frame address and the
                // frame address + 2, with return address 0x0019384C in register 31.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x40u)));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                uint _t1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0019384cu);
                ctx->SetS32(7, ctx->GetS32(29) + 0x2);
                RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
                // Without a callback both halfword slots are zeroed, so the comparison below sees
                // 0.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x2u, (ushort)ctx->GetU32(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x0u, (ushort)ctx->GetU32(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
            // CvtWS converts the record's first float (f0) and second float (f1) to 32-bit
            // integers, which land in registers 6 and 5.
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(6, unchecked((int)ctx->GetFpuBits(2)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xbcu)));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(5, unchecked((int)ctx->GetFpuBits(0)));
            // The equality tests are chained, so a mismatch at 0xBC skips the later ones; only
            // when all three match is _unchanged set and the writes skipped.
            bool _b2 = !(ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x2u));
            bool _unchanged = false;
            if (!_b2)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc0u)));
                bool _b3 = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x2u));
                if (!_b3)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc4u)));
                    // Shifting left 16 and then arithmetic right 16 sign-extends the halfword, so
                    // 0xFFFF becomes -1, the same signed value that the write path stores at 0xC4.
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << (int)((uint)16 & 0x1Fu))));
                    ctx->SetS32(2, ctx->GetS32(2) >> (int)((uint)16 & 0x1f));
                    bool _b4 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x2u));
                    if (_b4)
                    {
                        _unchanged = true;
                    }
                }
            }
            if (!_unchanged)
            {
                // Register 4 becomes 0x490000, so the final store lands at 0x490000 + 0x20C0 =
                // 0x4920C0, and the value written is 1 whichever field changed.
                ctx->SetS32(4, 0x490000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xbcu, ctx->GetU32(6));
                ctx->SetS32(3, 0x1);
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << (int)((uint)16 & 0x1Fu))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc0u, ctx->GetU32(5));
                ctx->SetS32(2, ctx->GetS32(2) >> (int)((uint)16 & 0x1f));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc4u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x20c0u, ctx->GetU32(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x40);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Raises the stack pointer by 0x10 and falls into sub_001938E0. Its frame then starts at
        /// this method's entry stack pointer, and when it returns, register 29 is 0x10 above its
        /// entry value here.
        /// </summary>
        public static unsafe void sub_001938D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001938d8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 0x10);
            sub_001938E0(ctx, ram);
        }

        /// <summary>
        /// Stores register 6 at 0xD4 and register 5 at 0xD8 of the object in register 4. It then
        /// calls through the table whose address is the object's first word. The signed halfword at
        /// table+0x58 is added to the object pointer, and the word at table+0x5C is the target.
        /// </summary>
        public static unsafe void sub_001938E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001938e0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 0x10);
            // Only the return address needs saving, because the indirect call sets register 31 to
            // 0x00193904.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xd4u, ctx->GetU32(6));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xd8u, ctx->GetU32(5));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x58u));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x5cu)));
            uint _t0 = ctx->GetU32(5);
            ctx->SetU64(31, 0x00193904u);
            // For example, an object at 0x1000 with halfword -8 passes 0xFF8 as the first
            // argument.
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x10);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Sends three values from the object in register 4 to the object returned by sub_003DE298,
        /// each through the same table slot. They are the floats at 0xC8 and 0xCC with size 4, and
        /// a byte that is 1 when the word at 0xD0 is nonzero, with size 1.
        /// </summary>
        public static unsafe void sub_00193910(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00193910, ctx, ram)) return;
            // Frame of 0x60 bytes: registers 16 and 17 at 0x50 and 0x40, the return address at
            // 0x30, a buffer at 0, and staging slots at 0x10, 0x20 and 0x24.
            ctx->SetS32(29, ctx->GetS32(29) - 0x60);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
            // Register 16 keeps the second argument for sub_003DE298, and register 17 keeps the
            // source object.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
            ctx->SetU64(31, 0x0019392cu);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            sub_0017C730(ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The source object's table entry at 0x168/0x16C is called with the adjusted object
            // and the frame address, the same buffer then passed to sub_003DE298.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x168u));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x16cu)));
            uint _t1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00193944u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00193950u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE298(ctx, ram);
            // The result of sub_003DE298 is kept in register 16 as the target of the three calls
            // below.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc8u));
            // The target's table is reached through its word at 0x18 and reloaded before each
            // call; the entry at 0x38/0x3C gets the adjusted target, a pointer to the staged value
            // and its size in register 6.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u)));
            ctx->SetS32(5, ctx->GetS32(29) + 0x20);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(0));
            ctx->SetS32(6, 0x4);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38u));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3cu)));
            uint _t2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00193978u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u)));
            ctx->SetS32(5, ctx->GetS32(29) + 0x24);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xccu));
            ctx->SetS32(6, 0x4);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38u));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3cu)));
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            uint _t3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0019399cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24u, ctx->GetFpuBits(0));
            RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xd0u)));
            ctx->SetS32(5, ctx->GetS32(29) + 0x10);
            ctx->SetS32(6, 0x1);
            // Unsigned 0 < value turns the word at 0xD0 into 1 if it is nonzero and 0 otherwise,
            // so 0x80000000 gives 1; only this byte is staged at frame+0x10.
            ctx->SetU64(3, ((ctx->GetU64(0) < ctx->GetU64(3)) ? 1UL : 0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x10u, (byte)ctx->GetU32(3));
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x38u));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x3cu)));
            uint _t4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001939c4u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x60);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
