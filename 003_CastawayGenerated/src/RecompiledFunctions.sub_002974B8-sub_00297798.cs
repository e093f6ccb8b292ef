/*
 * Three routines that run on a shared CpuContext and emulated RAM using MIPS register conventions:
 * register 29 is the stack pointer, 31 the return address, 4 to 8 and 12 (float) carry arguments,
 * 2 carries results, and register 0 reads as zero, so adding it copies a value. sub_002974B8 takes
 * an object in register 4 and an optional record in register 5, feeds the record to sub_002B9570,
 * and, when the object's word at offset 168 differs from a flag taken from the record, scans five
 * table entries, touches a lazily created global object and stores the flag back. It then calls
 * sub_002B9660 and sub_00297630 on the same object. sub_00297630 drives calls on the sub-object at
 * offset 192, using an integer derived from a float that sub_00297798 writes into the caller's
 * frame. Each routine saves the registers it overwrites, restores them before
 * RuntimeDispatcher.OnReturn, and returns at once when RuntimeDispatcher.CheckEntry reports true.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects the object in register 4, an optional record pointer in register 5 and an extra
        /// value in register 6, which is later passed to sub_002B9660.
        /// </summary>
        public static unsafe void sub_002974B8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address, the whole body, including the frame
            // setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x2974B8, ctx, ram))
                return;

            // Reserves 144 bytes; eight 128-bit register saves fill offsets 16 to 128, and the
            // return address sits at offset 0.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -144)));
            // The record moves to register 3, the object to 17 and register 6 to 23, so they
            // survive the calls below; register 21 starts as the flag value zero.
            ctx->SetU64(3, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(21));
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(23));
            ctx->SetU64(21, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(16));
            ctx->SetU64(23, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(22));
            // The test is taken before the return-address store so that the branch sees the record
            // pointer as it was on entry.
            bool jumpZero2974E8 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
            if (jumpZero2974E8 == false)
            {
                // On every path the result ends as the record's word at offset 12; the only other
                // effect is writing 1 to object offset 152 when object offset 156 is nonzero and
                // the record's first word is zero.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 156u)))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12u)))));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))))));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12u)))));
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 152u), ctx->GetU32(2));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12u)))));
                    }
                }
                // sub_002B9570 receives the object plus the record's words at offsets 0, 4 and 8
                // as its second to fourth arguments.
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)))));
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))))));
                // The unsigned test 0 < value sets the flag to 1 exactly when the record's word at
                // offset 12 is nonzero; a negative word also counts, since it compares as a large
                // unsigned number.
                ctx->SetU64(21, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                ctx->SetU64(31, 2716976UL);
                ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)))));
                sub_002B9570(ctx, ram);
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 168u)))));
            }
            else
            {
                // Without a record, sub_002B9570 gets zero, zero and -1, and the flag stays zero.
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 2717004UL);
                ctx->SetS32(7, -1);
                sub_002B9570(ctx, ram);
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 168u)))));
            }
            // Register 2 is overwritten on both paths, so the comparison is captured first; the
            // block runs only when field 168 differs from the flag.
            bool jumpZero297550 = ctx->GetU64(2) == ctx->GetU64(21);
            ctx->SetS32(2, 5046272);
            if (jumpZero297550 == false)
            {
                ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // Register 18 is a table base, register 20 a second table 200 bytes further on,
                // and register 22 the row stride of 20 bytes.
                ctx->SetS32(18, unchecked((int)(ctx->GetS32(2) + -6072)));
                ctx->SetS32(22, 20);
                ctx->SetS32(20, unchecked((int)(ctx->GetS32(18) + 200)));
                ctx->SetS32(19, 5046272);
                ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 180u)))));
                // Register 16 counts columns 0 to 4; the row is the object's word at offset 180.
                // With row 2 and column 3 the offset is 3*4 + 2*20 = 52, so the word at table+52
                // is compared with the one at table+252.
                while (true)
                {
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(16) << 2)));
                    // The full 64-bit product is also split into LO and HI, as a MIPS multiply
                    // does, though only its low word is used here.
                    long producttemp2974D8 = unchecked(((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(22))));
                    ctx->LO = unchecked((ulong)(int)(producttemp2974D8));
                    ctx->HI = unchecked((ulong)(int)((ulong)producttemp2974D8 >> 32));
                    ctx->SetS32(3, unchecked((int)(producttemp2974D8)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(20))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(18))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                    // When the two table words differ, sub_002B9A10 gets the object, the column,
                    // the row and a fixed pointer; register 4 is set to the object on both paths.
                    bool jumpZero2975E8 = ctx->GetU64(4) == ctx->GetU64(3);
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    if (jumpZero2975E8 == false)
                    {
                        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2717088UL);
                        ctx->SetS32(7, unchecked((int)(ctx->GetS32(19) + -26032)));
                        sub_002B9A10(ctx, ram);
                    }
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 1)));
                    // A signed test against 5 ends the loop after five passes.
                    ctx->SetU64(2, ctx->GetS64(16) < 5L ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // The row is reread from the object on each pass rather than kept in register
                    // 6 across the call.
                    ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 180u)))));
                }
                // Field 168 is reread after the loop, so any change made by the calls inside it
                // decides the next step.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 168u)))));
                bool jumpZero2975E0 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 16 is a global base; the word at offset 10540 from it caches an object
                // pointer.
                ctx->SetS32(16, 4784128);
                if (jumpZero2975E0 == false)
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u)))));
                    // On first use the cache is empty, so sub_003C03B0 is called with 140, its
                    // result passes through sub_00273678, and that result is stored in the cache
                    // for later calls.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 2717136UL);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2717144UL);
                        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u), ctx->GetU32(2));
                    }
                    // The second argument is built from an upper constant with 43469 ORed into its
                    // low bits and goes with the cached pointer to sub_002737C8.
                    ctx->SetS32(5, -2132738048);
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u)))));
                    ctx->SetU64(31, 2717164UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(5) | 43469uL));
                    sub_002737C8(ctx, ram);
                }
                // Storing the flag into field 168 means a later call repeats the block only if the
                // flag has changed.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 168u), ctx->GetU32(21));
            }
            // sub_002B9660 gets the object and the value saved from register 6 on entry;
            // sub_00297630 then gets the object.
            ctx->SetU64(5, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717180UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_002B9660(ctx, ram);
            ctx->SetU64(31, 2717188UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00297630(ctx, ram);
            // The saved registers come back from the same offsets they were stored to, and the
            // frame is released only after all reads.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 144)));
            // Control goes back through the dispatcher using the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes the object in register 4, works on its sub-object at offset 192 and uses a
        /// temporary 8192-byte buffer.
        /// </summary>
        public static unsafe void sub_00297630(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x297630, ctx, ram))
                return;

            // Reserves 112 bytes and saves registers 16 to 18 plus the return address, which sits
            // at offset 48.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -112)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(16));
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            // Register 16 holds the sub-object, the first argument of every sub_0027 call below.
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(18) + 192)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU64(31));
            ctx->SetU64(31, 2717268UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717284UL);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -26248)));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, 12);
            ctx->SetU64(31, 2717296UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027E458(ctx, ram);
            ctx->SetU64(31, 2717304UL);
            // The result of sub_00344028 is kept in register 17; its first halfword is cleared
            // before it goes with the object to sub_002978E0.
            ctx->SetS32(4, 8192);
            sub_00344028(ctx, ram);
            ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(17)), (ushort)(ctx->GetU32(0)));
            ctx->SetU64(31, 2717324UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_002978E0(ctx, ram);
            // Float constants are loaded through their bit patterns in register 1. The call below
            // gets its own frame as output, the object, the buffer, frame+16 holding two zero
            // words, frame+32 holding two floats, and a float in register 12.
            ctx->SetS32(1, 1142947840);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(29) + 32)));
            ctx->SetS32(1, 1140064256);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetFpuBits(0));
            ctx->SetU64(8, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(0));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 20u), ctx->GetU32(0));
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(29) + 16)));
            ctx->SetS32(1, 1096810496);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717392UL);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
            sub_00297798(ctx, ram);
            // Reads the first word sub_00297798 wrote at frame offset 0, multiplies it by a
            // constant and converts it to an integer in register 18.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(18, unchecked((int)(ctx->GetFpuBits(1))));
            ctx->SetU64(31, 2717424UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            // The buffer goes to sub_00344060 before register 17 is reused.
            sub_00344060(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -26024)));
            ctx->SetU64(31, 2717444UL);
            // Register 17 becomes (value + 8) * 2. With value 40 it is 96, so the later
            // sub_0027DB58 calls get 142 and then 198.
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(18) + 8)));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(17, unchecked((int)(ctx->GetU32(17) << 1)));
            // Copying register 0 gives the float register all-zero bits, which is 0.0f.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(31, 2717460UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027E130(ctx, ram);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(18) + 102)));
            ctx->SetU64(31, 2717472UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027DB58(ctx, ram);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717484UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027DE40(ctx, ram);
            // A second constant replaces the zero in the float argument before sub_0027E130 runs
            // again.
            ctx->SetS32(1, 1119092736);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 2717500UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027E130(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717516UL);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -26000)));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(17) + 102)));
            ctx->SetU64(31, 2717528UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027DB58(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717544UL);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -25976)));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717556UL);
            ctx->SetS32(5, 12);
            // The sequence ends with sub_0027E458 given 12, as at the start, then sub_0027D910.
            sub_0027E458(ctx, ram);
            ctx->SetU64(31, 2717564UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D910(ctx, ram);
            // Restores the saved registers and the return address, then releases the 112-byte
            // frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 112)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes an output pointer in register 4, the buffer in 6, a two-word block in 7, a float
        /// pair in 8 and a float in register 12; it writes two words to the output and returns the
        /// output pointer in register 2.
        /// </summary>
        public static unsafe void sub_00297798(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x297798, ctx, ram))
                return;

            // Reserves 224 bytes; the area below offset 96 serves as a local block whose address
            // is passed to later calls.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -224)));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(17));
            // Register 17 holds a fixed pointer stored at frame offset 56; register 16 points to a
            // four-word float block at frame offset 64.
            ctx->SetS32(17, 5046272);
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(16));
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + -6752)));
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 64)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(19));
            // Registers 18 to 21 keep the incoming arguments across the calls below.
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(20));
            ctx->SetU64(19, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(21));
            ctx->SetU64(20, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetU64(31));
            ctx->SetU64(21, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
            // Float register 20 is saved because it carries the register 12 argument across the
            // first two calls.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetU32(17));
            // Local block word 0 is cleared; the constant also goes to block word 4.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetFpuBits(0));
            // The left and right load pair gathers bytes 64 to 71 into register 2 and the store
            // pair writes them to 4 to 11, a copy that does not depend on alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 71u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 64u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 11u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 4u));
            // Words 64 and 68 are cleared and the same 8 bytes are copied to offsets 44 to 51.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 68u), ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 71u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 64u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 51u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 44u));
            ctx->SetU64(31, 2717728UL);
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            // The result of sub_003BD250 goes to sub_003BFC60 with 16, 16, 0 and 0; the returned
            // value is kept at frame offset 12.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, 16);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717752UL);
            ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003BFC60(ctx, ram);
            // The float block gets a constant at offsets 4, 8 and 12, while offset 0 stays zero;
            // register 12 gets its saved float back.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(2));
            // sub_003045D8 receives the local block, the two-word block, the float pair, the float
            // block, zero, the buffer and the float argument.
            ctx->SetU64(9, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
            ctx->SetU64(6, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 36u), ctx->GetU32(0));
            ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetFpuBits(0));
            ctx->SetU64(31, 2717816UL);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetFpuBits(0));
            sub_003045D8(ctx, ram);
            // The words at local offsets 36 and 48 are read after the call and copied to the
            // output and to offsets 80 and 84 before sub_003448A8 gets the local block.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 4u), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(1));
            ctx->SetU64(31, 2717852UL);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(0));
            sub_003448A8(ctx, ram);
            ctx->SetU64(31, 2717860UL);
            // The value saved at offset 12 is reloaded, sub_003BD250 is called again, and both go
            // to sub_003BFF60.
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 12u)))));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 2717872UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            // The output pointer is returned in register 2.
            ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            // Float register 20 is restored along with the others before the frame is released.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 224)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
