/*
 * Both routines work on a structure whose word at offset 0 is a count n and whose word at offset 8
 * addresses an array of object addresses that is used as a stack. sub_0036CAC0 reads the top three
 * entries and derives values from them. It takes an object from a global chain or from two calls
 * and sets that object's counted reference at offset 12. It then calls a table routine on each old
 * entry, pops those three and pushes the object. sub_0036CE68 pops one entry when n exceeds the
 * limit at offset 88, and when n is 1 it calls sub_003B35D8 on a global list if that list is
 * non-empty.
 */
using System.Numerics;
using Castaway.Core;
#pragma warning disable CS0219
#pragma warning disable CS0162
#pragma warning disable CS1717

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: 0x36CAC0 (frame 160, saved: ra s0 s1 s2 s3 s4 s5 s6)
        public static void sub_0036CAC0(CpuContext* ctx, byte* ram)
        {
            // Returns at once when RuntimeDispatcher.CheckEntry reports true, before the frame is
            // built, so nothing else in the body runs.
            if (RuntimeDispatcher.CheckEntry(0x36CAC0, ctx, ram)) return;
            // Register 29 serves as the stack pointer. The 160-byte frame stores registers 16
            // through 22 whole as 128-bit values, plus register 31, so all of them can be restored
            // exactly before OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
            // Register 17, and later register 22, hold 4849664. Subtracting 2520 from it addresses
            // a counted object that is retained below. Subtracting 2496 addresses the head of a
            // chain of reusable objects.
            ctx->SetS32(17, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
            // Register 20 keeps the first argument for the whole routine, and adding register 0 is
            // a plain copy. The word at its offset 0 is the count n, and the word at offset 8 is
            // the array base.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            // These steps compute the addresses of the top three slots. With n = 5 and base B,
            // register 5 becomes B+20, register 2 becomes B+16 and register 3 becomes B+12. Each
            // read below subtracts 4, because 4294967292 wraps to -4 in 32 bits, which gives
            // entries 4, 3 and 2.
            ctx->SetS32(3, ctx->GetS32(2) + -2);
            ctx->SetS32(5, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // Entry n-1 goes to register 4 as the argument of the first sub_003A8700 call. Entry
            // n-3 is kept in register 18, and entry n-2 in register 16 for the second call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967292));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
            // Register 31 is set before each direct call. It is the same register that is saved on
            // entry and handed to OnReturn at the end.
            ctx->SetU64(31, 3590952);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            sub_003A8700(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3590964);
            // The first result is kept in register 21. Later it chooses among three ways of
            // filling the object's field at offset 12: zero, negative or positive.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            // The second result minus one goes into register 19. The compare against -1 and the
            // conditional below turn any negative value into 0: a result of 0 gives -1 and then 0,
            // while a result of 4 gives 3.
            ctx->SetS32(19, ctx->GetS32(2) + -1);
            // Retains the global counted object. Its 16-bit count at offset 0 is read, incremented
            // and written back, and its address is stored in the stack slot at offset 0.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4294964776));
            ctx->SetS32(4, ctx->GetS32(17) + -2520);
            ctx->SetS32(2, -1);
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(19) ? 1UL : 0UL);
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(4));
            if (ctx->GetU64(2) == 0) { ctx->SetU64(19, ctx->GetU64(0)); }
            // The write keeps only 16 bits, so a count of 65535 becomes 0.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4294964776, (ushort)ctx->GetU32(3));
            // sub_003A8AC8 receives entry n-3 and the address of the stack slot at offset 0.
            // Whatever that slot holds at the end of the routine is what gets released there.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3591012);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003A8AC8(ctx, ram);
            ctx->SetS32(7, 4849664);
            // This reads the head of the reusable chain. A zero head sends control to the else
            // branch, which obtains an object through calls instead.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800));
            ctx->SetS32(3, 4849664);
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // Unlinks the head, since the chain continues through the word at offset 16. It
                // then sets the bit of value 4 in the flag word at offset 0 before trying to
                // record the object in the list addressed by the word at 4849664 minus 8332.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                // That list keeps a capacity at offset 0, a count at offset 4 and an array at
                // offset 8. The object is appended only while count < capacity: with capacity 8
                // and count 7, it is stored at index 7 and the count becomes 8.
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                }
                else
                {
                    // When the list is full, the flag word is rewritten with the bit of value 4
                    // cleared, because -5 has every bit set except that one. As a result, the bit
                    // stays set only on objects that were appended.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
                }
                // The address of the reused object's field at offset 12 is passed to sub_00364250.
                // Only a zero result leads to sub_003B3B98, which gets the same address and a zero
                // second argument.
                ctx->SetS32(17, ctx->GetS32(16) + 12);
                ctx->SetU64(31, 3591120);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00364250(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3591140);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003B3B98(ctx, ram);
                }
                // From here on, register 17 holds the object that will be pushed, whichever branch
                // supplied it.
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // With no reusable object, sub_003AD6B8 is called with the word at 5439488 minus
                // 26344 and the value 20. Its result passes through sub_003A4BC0, whose result
                // becomes the object. Every release below uses that same first word.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 20);
                ctx->SetU64(31, 3591164);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3591172);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // When the first result is zero, the object's reference at offset 12 is released and
            // replaced by the global counted object. That object receives one more count for this
            // field.
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                // This is the release pattern used throughout. It decrements the 16-bit count at
                // offset 0 and tests the masked 16-bit result. Only on zero does it pass the
                // object to sub_003AD7F8 along with its 16-bit value at offset 4 plus 9; for
                // example, a value of 11 gives 20.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    ctx->SetU64(31, 3591228);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(3, ctx->GetS32(22) + -2520);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4294964776));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(22) + 4294964776, (ushort)ctx->GetU32(2));
            }
            else
            {
                // For a non-zero first result, register 5 gets the address of the held reference
                // slot and register 6 the clamped value. A negative result calls sub_003B4630. A
                // positive one calls sub_003B4700, which also receives the result. In both cases a
                // reference is then read from the stack slot at offset 16.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (!(ctx->GetS64(21) >= 0))
                {
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 3591272);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    sub_003B4630(ctx, ram);
                    // The new reference is retained before the old one at offset 12 is released.
                    // So if both are the same object, its count never reaches zero in between.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                        ctx->SetU64(31, 3591332);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    // After the new reference is stored in the field, the temporary in the stack
                    // slot is released, which leaves the field holding one count of its own.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                        ctx->SetU64(31, 3591384);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                }
                else
                {
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 3591408);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    sub_003B4700(ctx, ram);
                    // This does the same retain-before-release sequence as the negative branch,
                    // using the reference produced by sub_003B4700.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                        ctx->SetU64(31, 3591468);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    // This does the same store and temporary release as the negative branch.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                        ctx->SetU64(31, 3591520);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                }
            }
            // Three entries are popped only when the count is at least 3. Register 22 holds the
            // loop bound 3, and registers 18, 19 and 21 hold 5111808, the base for the constant
            // arguments of the table calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0));
            ctx->SetS32(22, 3);
            ctx->SetS32(18, 5111808);
            ctx->SetU64(2, ctx->GetS64(2) < 3 ? 1UL : 0UL);
            ctx->SetS32(21, 5111808);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, 1);
                ctx->SetS32(19, 5111808);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0));
                bool again;
                do
                {
                    // The loop counter i in register 16 runs 1, 2, 3, and each pass takes entry
                    // n-i. With n = 5 that is entries 4, 3 and 2, the same three read at the
                    // start. The count is read again from memory on every pass.
                    ctx->SetS32(5, ctx->GetS32(19) + -6224);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                    ctx->SetS32(6, ctx->GetS32(18) + -6424);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(7, 180);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // Each entry's word at offset 8 points to a table. The signed 16-bit value at
                    // offset 16 of that table is added to the entry's address to form the first
                    // argument. The word at offset 20 is the routine called, with 5111808 minus
                    // 6224, 5111808 minus 6424 and 180 as the other arguments.
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    {
                        uint t9 = ctx->GetU32(8);
                        ctx->SetU64(31, 3591616);
                        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                    }
                    // The loop continues while i is at most 3.
                    ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(16) ? 1UL : 0UL);
                    again = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0));
                } while (again);
                // The count is lowered by 3 after the loop, using the value reloaded after the
                // last call.
                ctx->SetS32(2, ctx->GetS32(2) + -3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0, ctx->GetU32(2));
            }
            // Pushes the object in register 17: it is written at index n of the array, and the
            // count becomes n+1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0));
            ctx->SetS32(5, ctx->GetS32(21) + -6480);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetS32(6, ctx->GetS32(18) + -6424);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(7, 138);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0, ctx->GetU32(3));
            // The pushed object's own table is then used the same way, but with the adjustment at
            // offset 8 and the routine at offset 12. The other arguments are 5111808 minus 6480,
            // 5111808 minus 6424 and 138.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            {
                uint t9 = ctx->GetU32(3);
                ctx->SetU64(31, 3591696);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            }
            // Releases the reference held in the stack slot at offset 0, as that slot stands after
            // sub_003A8AC8 was called.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                ctx->SetU64(31, 3591740);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // Restores registers 16 through 22 and 31 from the frame, then removes the 160 bytes
            // before OnReturn receives register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: 0x36CE68 (frame 48, saved: ra s0 s1)
        public static void sub_0036CE68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x36CE68, ctx, ram)) return;
            // Builds a 48-byte frame that saves registers 16, 17 and 31. Register 16 keeps the
            // structure address, and register 17 keeps the count n read on entry.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            // The word at offset 88 is a limit. Nothing is popped when n is at most the limit, for
            // example n = 4 with a limit of 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(17) ? 1UL : 0UL);
            bool withinLimit = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!withinLimit)
            {
                // Above the limit, an empty stack (n <= 0) still skips the pop. Otherwise the top
                // entry n-1 is read through base + n*4 - 4.
                bool empty = ctx->GetS64(17) <= 0;
                ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 2));
                if (!empty)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, 5111808);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(5, ctx->GetS32(5) + -6264);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                    ctx->SetS32(6, ctx->GetS32(6) + -6424);
                    ctx->SetS32(7, 160);
                    // The top entry is passed to the routine at offset 20 of its table. Its
                    // address is adjusted by the signed 16-bit value at offset 16, and the other
                    // arguments are 5111808 minus 6264, 5111808 minus 6424 and 160.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    {
                        uint t9 = ctx->GetU32(3);
                        ctx->SetU64(31, 3591884);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                    }
                    // The count is reloaded after the call and lowered by one.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
                }
                ctx->SetS32(2, 1);
            }
            // This compares the count read on entry, not the lowered one, against 1. So n = 1
            // qualifies whether or not an entry was popped, while n = 2 with a limit of 1 pops
            // down to 1 but does not qualify.
            bool single = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            if (single)
            {
                // This is the same list that sub_0036CAC0 reads through 4849664 minus 8332.
                // sub_003B35D8 is called with it only when its count at offset 4 is non-zero.
                ctx->SetS32(2, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                bool none = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                if (!none)
                {
                    ctx->SetU64(31, 3591936);
                    sub_003B35D8(ctx, ram);
                    // Registers 16 and 17 are reloaded after the call, so the caller sees them as
                    // they were on entry.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                }
            }
            else
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            // On every path, register 31 is reloaded and the frame removed before OnReturn.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
