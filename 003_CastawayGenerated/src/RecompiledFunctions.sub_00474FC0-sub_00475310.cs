/*
 * Three routines for an emulated guest CPU, each working on one object whose address arrives in
 * register 4 and is copied into a saved register so it survives nested calls. sub_00473738 is
 * called again and again with that object and a count in register 5, and its register-2 results
 * are split, masked or stored at fixed byte offsets of the object. Each routine opens a stack
 * frame through register 29, saves the registers it reuses, and restores them before leaving. The
 * routines share fields: sub_00475270 sets offset 2148 to 1 and offset 2140 to one more than
 * offset 2144, and sub_00475310 reads those fields, clears 2148, builds 444 from 2140 and raises
 * 2144. sub_00474FC0 also writes fixed words to absolute guest addresses between calls to
 * sub_00475A78.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00474FC0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped and none of the frame work
            // below happens.
            if (RuntimeDispatcher.CheckEntry(0x00474FC0, ctx, ram)) return;
            // This sets up a 96-byte frame. Registers 16, 17, 18 and 31 are saved at offsets 32,
            // 48, 64 and 80, and all four are read back in the same order of slots just before the
            // frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(5, 32);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(17));
            // Register 17 keeps the object pointer for the rest of the routine, because register 4
            // is reused for every call argument and every callee reset below reloads it from
            // register 17.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(16));
            // Before each call, register 31 is loaded with the guest return address that the
            // callee will see, so the call's position is kept even though the C# call itself
            // returns normally.
            ctx->SetU64(31, 4673508ul);
            // Offset 232 is cleared before the first 32-bit read is split into fields.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232u, ctx->GetU32(0));
            sub_00473738(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // Bits 8 to 19 of the result go to offset 312 and bits 20 to 31 go to offset 308. For
            // example, 0x12345678 yields 0x123 = 291 at 308 and 0x456 = 1110 at 312.
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> (byte)(8 & 0x1F)));
            ctx->SetU64(2, ctx->GetU64(2) & 4095ul);
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> (byte)(20 & 0x1F)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(3));
            // This is a signed compare, but the masked value lies in 0..4095, so it acts as a
            // plain range test against 2801.
            ctx->SetU64(4, (ulong)(ctx->GetS64(2) < 2801u ? 1 : 0));
            bool withinLimit = !(ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(2));
            // For values of 2801 or more, such as 3000, sub_00471020 runs with the object and the
            // argument 5308416 - 29480 = 5278936. Values up to 2800 skip it.
            if (!(withinLimit))
            {
                ctx->SetS32(5, 5308416);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4673556ul);
                ctx->SetS32(5, ctx->GetS32(5) + -29480);
                sub_00471020(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4673568ul);
            ctx->SetS32(5, 30);
            sub_00473738(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // This splits a 30-bit read: bits 1 to 10 go to offset 328 and bits 12 to 29 go to
            // offset 324. Bits 0 and 11 are dropped, so a result of 0x3FFFFFFF stores 0x3FFFF and
            // 1023.
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> (byte)(1 & 0x1F)));
            ctx->SetS32(5, 1);
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> (byte)(12 & 0x1F)));
            ctx->SetU64(2, ctx->GetU64(2) & 1023ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324u, ctx->GetU32(3));
            ctx->SetU64(31, 4673604ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 328u, ctx->GetU32(2));
            sub_00473738(ctx, ram);
            // A one-bit read decides the path, and its value is recorded at offset 2128 before the
            // branch.
            bool firstBitClear = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2128u, ctx->GetU32(2));
            if (!(firstBitClear))
            {
                ctx->SetU64(31, 4673620ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00475A78(ctx, ram);
                // The target address is 268435456 | 8192 = 268443648. This branch writes
                // 1342177280 there and mirrors that word at offset 2092, with 1 at offset 2088,
                // between two sub_00475A78 calls.
                ctx->SetS32(2, 268435456);
                ctx->SetS32(3, 1342177280);
                ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2092u, ctx->GetU32(3));
                ctx->SetU64(31, 4673656ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2088u, ctx->GetU32(5));
                sub_00475A78(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, 2);
                // The word at offset 2152 and a pointer to a stack word holding 2 are passed to
                // sub_0046CC78. Register 16 becomes 4849664 + 19200 = 4868864 for use after the
                // next calls.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2152u));
                ctx->SetS32(16, 4849664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(16, ctx->GetS32(16) + 19200);
                ctx->SetU64(31, 4673692ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0046CC78(ctx, ram);
                // Register 18 is a saved register, so 1342177280 survives the calls below and is
                // written to 268443648 and offset 2092 after the zero word is posted.
                ctx->SetS32(18, 1342177280);
                ctx->SetU64(31, 4673704ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00475A78(ctx, ram);
                ctx->SetS32(2, 268435456);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
                ctx->SetU64(31, 4673724ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                sub_00475A78(ctx, ram);
                ctx->SetU64(31, 4673732ul);
                sub_004894F0(ctx, ram);
                // Register 3 becomes 268369920 | 65535 = 268435455, and the AND leaves 4868864
                // unchanged because it is below that mask. The three stores then put 4868864, 4
                // and 257 at 268481552, 268481568 and 268481536.
                ctx->SetS32(3, 268369920);
                ctx->SetS32(4, 268435456);
                ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                ctx->SetU64(4, ctx->GetU64(4) | 46096ul);
                ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(3));
                ctx->SetS32(5, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(16));
                ctx->SetU64(5, ctx->GetU64(5) | 46112ul);
                ctx->SetS32(4, 4);
                ctx->SetS32(3, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                ctx->SetU64(3, ctx->GetU64(3) | 46080ul);
                ctx->SetS32(4, 257);
                // Register 2 still holds sub_004894F0's result, since nothing since that call has
                // written it, so sub_00489540 runs only when that result is nonzero.
                bool firstStatusClear = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                if (!(firstStatusClear))
                {
                    ctx->SetU64(31, 4673800ul);
                    sub_00489540(ctx, ram);
                }
                ctx->SetS32(1, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 8192u, ctx->GetU32(18));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2092u, ctx->GetU32(18));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4673828ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2088u, ctx->GetU32(2));
                sub_00475A78(ctx, ram);
                // This is the same handoff to sub_0046CC78 as earlier, now with the stack word set
                // to 3 instead of 2.
                ctx->SetS32(2, 3);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2152u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetU64(31, 4673848ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0046CC78(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 4673860ul);
            ctx->SetS32(5, 1);
            sub_00473738(ctx, ram);
            // A second one-bit read is recorded at offset 2132 and chooses between the same two
            // shapes of sequence as the first. Here 1476395008 is the word written to 268443648.
            bool secondBitClear = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2132u, ctx->GetU32(2));
            if (!(secondBitClear))
            {
                ctx->SetU64(31, 4673876ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00475A78(ctx, ram);
                ctx->SetS32(2, 268435456);
                ctx->SetS32(3, 1476395008);
                ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
                ctx->SetS32(4, 1342177280);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2092u, ctx->GetU32(4));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4673916ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2088u, ctx->GetU32(5));
                sub_00475A78(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 2);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2152u));
                ctx->SetS32(16, 4849664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                // In this branch register 16 becomes 4849664 + 19264 = 4868928, which is the value
                // masked and stored at 268481552 below.
                ctx->SetS32(16, ctx->GetS32(16) + 19264);
                ctx->SetU64(31, 4673952ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0046CC78(ctx, ram);
                ctx->SetU64(31, 4673960ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00475A78(ctx, ram);
                ctx->SetS32(2, 268435456);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
                ctx->SetU64(31, 4673980ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                sub_00475A78(ctx, ram);
                ctx->SetU64(31, 4673988ul);
                sub_004894F0(ctx, ram);
                ctx->SetS32(3, 268369920);
                ctx->SetS32(4, 268435456);
                ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                ctx->SetU64(4, ctx->GetU64(4) | 46096ul);
                ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(3));
                ctx->SetS32(5, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(16));
                ctx->SetU64(5, ctx->GetU64(5) | 46112ul);
                ctx->SetS32(4, 4);
                ctx->SetS32(3, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                ctx->SetU64(3, ctx->GetU64(3) | 46080ul);
                ctx->SetS32(4, 257);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                // The test must read register 2 before it is overwritten with 1476395008. The
                // value is set again after sub_00489540 because that call can replace register 2.
                bool secondStatusClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1476395008);
                if (!(secondStatusClear))
                {
                    ctx->SetU64(31, 4674060ul);
                    sub_00489540(ctx, ram);
                    ctx->SetS32(2, 1476395008);
                }
                ctx->SetS32(3, 1342177280);
                ctx->SetS32(1, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 8192u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2092u, ctx->GetU32(3));
                ctx->SetU64(31, 4674096ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2088u, ctx->GetU32(2));
                sub_00475A78(ctx, ram);
                ctx->SetS32(2, 3);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2152u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetU64(31, 4674116ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0046CC78(ctx, ram);
            }
            // Both paths meet here: sub_004758A8 runs on the object, then sub_00474CA8 receives
            // the word at offset 2152 in register 4.
            ctx->SetU64(31, 4674124ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_004758A8(ctx, ram);
            ctx->SetU64(31, 4674132ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2152u));
            sub_00474CA8(ctx, ram);
            // Saved registers are reloaded from the same frame slots, and the 96 bytes are
            // released before control returns through register 31.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears offset 252, sets offset 2148 to 1 and sets offset 2140 to one more than offset
        /// 2144. For example, 7 at 2144 gives 8 at 2140. It then makes nine calls to sub_00473738
        /// and keeps only the last two results.
        /// </summary>
        public static unsafe void sub_00475270(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00475270, ctx, ram)) return;
            // This sets up a 32-bit frame holding register 16 at offset 0 and register 31 at
            // offset 16. Register 16 keeps the object pointer across the calls.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 1);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
            ctx->SetS32(5, 1);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 252u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2144u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2148u, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 4674208ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2140u, ctx->GetU32(2));
            // The first call uses the incoming register 4 directly, which equals register 16, with
            // the count 1 set earlier. The next six calls use counts 5, 6, 1, 6, 6 and 1, and
            // their register-2 results are not stored.
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674220ul);
            ctx->SetS32(5, 5);
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674232ul);
            ctx->SetS32(5, 6);
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674244ul);
            ctx->SetS32(5, 1);
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674256ul);
            ctx->SetS32(5, 6);
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674268ul);
            ctx->SetS32(5, 6);
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674280ul);
            ctx->SetS32(5, 1);
            sub_00473738(ctx, ram);
            // The seventh result goes to offset 436 and the eighth, with count 1, goes to offset
            // 440.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674296ul);
            ctx->SetS32(5, 1);
            sub_00473738(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 440u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The frame is restored and released before sub_004758A8 is called. This method never
            // calls OnReturn, so register 31 already holds this routine's caller's address while
            // sub_004758A8 runs.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            sub_004758A8(ctx, ram);
        }

        /// <summary>
        /// Reads a 10-bit value kept in register 17 and a 3-bit mode stored at offset 352. Further
        /// fields are read depending on that mode, then it repeatedly calls sub_00475AB0 while
        /// one-bit reads are nonzero. Finally it derives offset 444 from offset 2140 and raises
        /// offset 2144 to at least that value.
        /// </summary>
        public static unsafe void sub_00475310(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00475310, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(5, 10);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            ctx->SetU64(31, 4674348ul);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00473738(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674364ul);
            ctx->SetS32(5, 3);
            sub_00473738(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4674380ul);
            ctx->SetS32(5, 16);
            sub_00473738(ctx, ram);
            // The result of the 16-bit read is not kept. Subtracting 2 and testing for unsigned
            // less than 2 is true only for modes 2 and 3, because 0 and 1 wrap to huge values.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u));
            ctx->SetS32(2, ctx->GetS32(3) + -2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2u ? 1 : 0));
            bool modeOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Modes 2 and 3 read fields of 1 and 3 bits into offsets 356 and 360. Register 3 is
            // reloaded from offset 352 so the next test sees the stored mode.
            if (!(modeOutOfRange))
            {
                ctx->SetU64(31, 4674408ul);
                ctx->SetS32(5, 1);
                sub_00473738(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4674424ul);
                ctx->SetS32(5, 3);
                sub_00473738(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 360u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u));
            }
            ctx->SetS32(2, 3);
            bool isNotModeThree = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Only mode 3 reads the additional 1-bit and 3-bit fields at offsets 364 and 368.
            if (!isNotModeThree)
            {
                ctx->SetU64(31, 4674452ul);
                ctx->SetS32(5, 1);
                sub_00473738(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 364u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4674468ul);
                ctx->SetS32(5, 3);
                sub_00473738(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 368u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // The loop reads one bit per pass and calls sub_00475AB0 with count 8 after every 1
            // bit. The first 0 bit ends it, so an immediate 0 runs it zero times.
            while (true)
            {
                ctx->SetU64(31, 4674500ul);
                ctx->SetS32(5, 1);
                sub_00473738(ctx, ram);
                bool hasMore = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!hasMore) break;
                ctx->SetU64(31, 4674488ul);
                ctx->SetS32(5, 8);
                sub_00475AB0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 4674516ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_004758A8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u));
            // Registers 5 and 4 start at zero. They change only when the mode is not 3 and
            // register 17 is nonzero, and in every case where they change, offset 2148 is cleared.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, 3);
            bool isModeThree = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(isModeThree))
            {
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    if (!(ctx->GetS64(17) < 0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2148u, ctx->GetU32(0));
                    }
                    else
                    {
                        // When register 17 is negative as a signed value, register 5 becomes 1
                        // only if offset 2148 held 0, by unsigned compare, before it is cleared.
                        // Register 4 then takes register 17's value.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2148u));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(2) < 1u ? 1 : 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2148u, ctx->GetU32(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // Offset 444 becomes offset 2140 plus register 17. For example, 100 plus 5 gives 105.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2140u));
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(17));
            bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetU32(3));
            if (!(flagClear))
            {
                // Register 5 is nonzero only on the negative path, where register 4 was set equal
                // to register 17. The compare is therefore always false, and 1024 is always added.
                // For example, 100 + (-3) = 97 becomes 1121.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(17) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, ctx->GetS32(3) + 1024);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetU32(2));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2144u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 444u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            // This keeps the signed larger of offsets 2144 and 444 in offset 2144. For example, 50
            // and 1121 store 1121, while 2000 and 1121 keep 2000.
            ctx->SetU64(3, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            if (ctx->GetU64(3) != 0ul)
            {
                ctx->SetU64(2, ctx->GetU64(4));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2144u, ctx->GetU32(2));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);

            // After the saved registers and the 48-byte frame are restored, OnReturn receives the
            // restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
