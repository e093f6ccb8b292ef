/*
 * sub_001165F0 works on an object whose pointer arrives in register 4 and is kept in register 17
 * throughout. The word at offset 436 of that object selects a flag mask and a float field. When
 * that flag bit in the word at offset 224 is clear, the method runs a setup chain. The chain
 * obtains a code from sub_001210E8, resolves it through sub_001C0238 and sub_004127D8 and, if a
 * record comes back, either may rescale a value into the chosen field or passes the record to
 * sub_0040DFA0, then sets the bit. A 416-byte stack frame holds the saved registers and scratch
 * buffers shared with the callees. Every path ends with sub_00124A28 and sub_003DD8C0, releases
 * the stack slot at offset 156 if it is nonzero, and restores the frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001165F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once: no frame is built and OnReturn
        // is not reached from here.
        if (RuntimeDispatcher.CheckEntry(0x1165F0u, ctx, ram)) return;

        // The frame is 416 bytes. Registers 16–23 are saved as full 128-bit values at offsets
        // 272–384, register 31 at 256 and FPU register 20 at 400. Offsets below 256 are scratch.
        // The epilogue reloads each value from the same offset, so any added save needs a matching
        // restore.
        ctx->SetS32(29, ctx->GetS32(29) + -416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(22));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(18));
        // Register 22 keeps the address of the stack buffer at offset 16. The same address is
        // later the second argument of both sub_003F0CF8 and sub_003F1188.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31));
        // Each value put in register 31 before a call is the return address handed to the callee.
        ctx->SetU64(31, 0x11662C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 400, (uint)ctx->GetFpuBits(20));
        sub_003ED010(ctx, ram);
        // The word at offset 436 chooses a mask for register 21 and a field address for register
        // 20. Value 3 gives mask 4 and offset 340, value 4 gives mask 8 and offset 344, values 1,
        // 2 or 9 give mask 2 and offset 324, and any other value gives mask 1 and offset 320.
        // Register 2 is loaded with each next constant before its test.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 436u));
        ctx->SetS32(2, 3);
        bool cond1 = !(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2)));
        ctx->SetS32(2, 4);
        if (!cond1)
        {
            ctx->SetS32(20, ctx->GetS32(17) + 340);
            int taken1 = 1;
            ctx->SetS32(21, 4);
            if (taken1 != 0) { goto L1; }
        }
        bool cond2 = !(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2)));
        ctx->SetS32(2, 1);
        if (!cond2)
        {
            ctx->SetS32(20, ctx->GetS32(17) + 344);
            int taken2 = 1;
            ctx->SetS32(21, 8);
            if (taken2 != 0) { goto L1; }
        }
        bool cond3 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2));
        ctx->SetS32(2, 9);
        if (!cond3)
        {
            bool cond4 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2));
            ctx->SetS32(2, 2);
            if (!cond4)
            {
                bool cond5 = !(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2)));
                ctx->SetS32(20, ctx->GetS32(17) + 320);
                if (cond5) { goto L0; }
            }
        }
        ctx->SetS32(20, ctx->GetS32(17) + 324);
        int taken3 = 1;
        ctx->SetS32(21, 2);
        if (taken3 != 0) { goto L1; }
    L0:
        ctx->SetS32(21, 1);
    L1:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(21));
        bool cond6 = !(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)));
        ctx->SetS32(18, ctx->GetS32(29) + 172);
        if (!cond6)
        {
            // The setup branches on the same word again, grouped as 3, 4, then 1/2/9, with
            // everything else going to L2. Registers 18 and 19 point at stack words 240 and 244,
            // the last two arguments of sub_001C0238. Word 244 is zeroed first.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 436u));
            ctx->SetS32(18, ctx->GetS32(29) + 240);
            ctx->SetS32(19, ctx->GetS32(29) + 244);
            ctx->SetS32(2, 3);
            bool cond7 = !(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244, (uint)ctx->GetU32(0));
            if (!cond7)
            {
                // Register 2 becomes a 0/1 test, repeated in each branch. It is 0 when the signed
                // halfword at offset 1376 of the record at offset 144 is 0. Otherwise it is bit 2
                // of the halfword at offset 192 of the pointer stored at 1424. For example,
                // halfword 6 gives 6>>2 = 1, then &1 = 1, while 3 gives 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
                if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 2));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                }
                bool cond8 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // For value 3, a test of 1 calls sub_001210E8 with code 74 and sends its result in
                // register 2 straight to L5. A test of 0 sends code 18 through L4, which adds the
                // sub_0040D9C0 check. Register 23 gets the constant that L7 offsets by 21856.
                if (!cond8)
                {
                    ctx->SetU64(31, 0x1166DC);
                    ctx->SetS32(5, 74);
                    sub_001210E8(ctx, ram);
                    int taken4 = 1;
                    ctx->SetS32(23, 5767168);
                    if (taken4 != 0) { goto L5; }
                }
                int taken5 = 1;
                ctx->SetS32(5, 18);
                if (taken5 != 0) { goto L4; }
            }
            ctx->SetS32(2, 4);
            bool cond9 = !(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2)));
            // For value 4, a test of 0 goes to L3 with code 59. A test of 1 calls sub_001210E8
            // with code 74 and continues at L5.
            ctx->SetS32(2, 1);
            if (!cond9)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
                if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 2));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                }
                bool cond10 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (cond10) { goto L3; }
                ctx->SetU64(31, 0x116728);
                ctx->SetS32(5, 74);
                sub_001210E8(ctx, ram);
                int taken6 = 1;
                ctx->SetS32(23, 5767168);
                if (taken6 != 0) { goto L5; }
            }
            bool cond11 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2));
            ctx->SetS32(2, 9);
            if (!cond11)
            {
                bool cond12 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2));
                ctx->SetS32(2, 2);
                if (!cond12 && ((ulong)ctx->GetU64(3)) != ((ulong)ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                    goto L2;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
            if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 2));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            }
            bool cond13 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // For values 1, 2 and 9, the code passed to sub_001210E8 is 73 when the test is 1 and
            // 21 when it is 0. Both results go to L5 with no sub_0040D9C0 check.
            if (!cond13)
            {
                ctx->SetU64(31, 0x116778);
                ctx->SetS32(5, 73);
                sub_001210E8(ctx, ram);
                int taken7 = 1;
                ctx->SetS32(23, 5767168);
                if (taken7 != 0) { goto L5; }
            }
            ctx->SetU64(31, 0x116788);
            ctx->SetS32(5, 21);
            sub_001210E8(ctx, ram);
            int taken8 = 1;
            ctx->SetS32(23, 5767168);
            if (taken8 != 0) { goto L5; }
        // For values outside the groups above, a test of 1 gives code 74 at L5. Otherwise the byte
        // at offset 1637 decides: 5 gives code 18 at L4, 9 gives code 59 through L3, and any other
        // byte goes to L6, which uses code 20.
        L2:
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
            if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 2));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            }
            bool cond14 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!cond14)
            {
                ctx->SetU64(31, 0x1167BC);
                ctx->SetS32(5, 74);
                sub_001210E8(ctx, ram);
                int taken9 = 1;
                ctx->SetS32(23, 5767168);
                if (taken9 != 0) { goto L5; }
            }
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1637u));
            ctx->SetS32(2, 5);
            bool cond15 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2));
            ctx->SetS32(2, 9);
            if (!cond15)
            {
                bool cond16 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (cond16) { goto L3; }
                goto L6;
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            int taken10 = 1;
            ctx->SetS32(5, 18);
            if (taken10 != 0) { goto L4; }
        L3:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 59);
        L4:
            ctx->SetU64(31, 0x116800);
            ctx->SetS32(16, 5767168);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x116814);
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001C0238(ctx, ram);
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            // The word at stack offset 240, whose address sub_001C0238 received, is dereferenced
            // for the second argument of sub_0040D9C0. A zero result takes code 20 from
            // sub_001210E8 and runs a second sub_001C0238 call at L5 before L7.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(4, ctx->GetS32(16) + 21856);
            ctx->SetU64(31, 0x116828);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_0040D9C0(ctx, ram);
            bool cond17 = !(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
            if (cond17) { goto L7; }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x11683C);
            ctx->SetS32(5, 20);
            sub_001210E8(ctx, ram);
        // L5 is the shared tail for paths that already have a code. It reloads stack word 240 into
        // register 2 for L7.
        L5:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x116850);
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001C0238(ctx, ram);
            int taken11 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
            if (taken11 != 0) { goto L7; }
        // L6 first gets code 20 and then does the same sub_001C0238 call as L5. It sets register
        // 23 itself because this path never did.
        L6:
            ctx->SetU64(31, 0x116860);
            ctx->SetS32(5, 20);
            sub_001210E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x116874);
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001C0238(ctx, ram);
            ctx->SetS32(23, 5767168);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        L7:
            ctx->SetS32(19, ctx->GetS32(23) + 21856);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x116894);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond18 = ((ulong)ctx->GetU64(16)) == ((ulong)ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(29) + 172);
            if (!cond18)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
                ctx->SetS32(3, ctx->GetS32(2) + -2);
                ctx->SetFpuBits(3, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(2, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[20] = Ps2Float.Div(ctx->F[2], ctx->F[4]);
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[3]);
                bool cond19 = ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // When f20 is nonzero, any value already in stack slot 156 is first passed to
                // sub_004525B8 and cleared. The record in register 16 is then stored there.
                // sub_003F0CF8 is called with the word at offset 148 plus 924 and the buffer at
                // 16.
                if (!cond19)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
                    if (((ulong)ctx->GetU64(4)) == ((ulong)ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x116910);
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, (uint)ctx->GetU32(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                    }
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, (uint)ctx->GetU32(16));
                    ctx->SetU64(31, 0x116928);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    sub_003F0CF8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
                    // Register 2 starts at 0 and becomes -1 after the first pass, so the body runs
                    // exactly once. It advances register 3 (from record offset 52) and register 5
                    // (from stack word 184) by 36 each.
                    bool loopAgain;
                    do
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 36);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        loopAgain = ctx->GetS64(2) >= 0L;
                        ctx->SetS32(5, ctx->GetS32(5) + 36);
                    } while (loopAgain);
                    // The word 12 bytes past the advanced pointer picks a 12-byte triple to copy
                    // to stack offset 0. If it is positive, the triple comes from the table at
                    // record offset 80, at index × 4; for example, 3 gives byte offset 12. If it
                    // is negative, sub_003D2C30 is called with buffer 224 and f12 = n-2, and the
                    // triple is copied from 224. If it is zero, L8 is skipped.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    if (((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                    }
                    else
                    {
                        bool cond20 = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
                        if (!cond20)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            // The left/right doubleword pair reads 8 bytes at any alignment.
                            // Together with the word at +8, it moves 12 bytes to stack offsets
                            // 0–11.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                            int taken12 = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(4));
                            if (taken12 != 0) { goto L8; }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        ctx->SetS32(4, ctx->GetS32(29) + 224);
                        ctx->SetS32(2, ctx->GetS32(2) + -2);
                        ctx->SetFpuBits(12, (uint)ctx->GetU32(2));
                        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                        ctx->SetU64(31, 0x1169A8);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        sub_003D2C30(ctx, ram);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 231u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 224u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(3));
                    // L8 compares the second float of the triple (stack offset 4) with the float
                    // at address 4784128 + 7824. Only when that float is less does the code scale
                    // the value by the float with bit pattern 1098907648, divide it by f20, and
                    // store it in the field chosen by register 20.
                    L8:
                        ctx->SetS32(2, 4784128);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7824u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                        }
                        else
                        {
                            ctx->SetS32(1, 1098907648);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), (uint)ctx->GetFpuBits(1));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                        }
                    }
                    // sub_003F1188 gets the same two arguments as the earlier sub_003F0CF8 call.
                    // Register 2 is then reloaded from offset 224 for L9. The record stays in slot
                    // 156 until the end.
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x116A0C);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    sub_003F1188(ctx, ram);
                    int taken13 = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
                    if (taken13 != 0) { goto L9; }
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x116A20);
                ctx->SetS32(6, 1);
                sub_0040DFA0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
                if (((ulong)ctx->GetU64(4)) == ((ulong)ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, (uint)ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(31, 0x116A34);
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, (uint)ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, (uint)ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
            // OR-ing the mask into offset 224 makes the L1 test skip the setup on later calls with
            // the same selection. This runs only when sub_004127D8 returned a record.
            L9:
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 224u, (uint)ctx->GetU32(2));
            }
        }
        // These two calls run on every path past the entry check, whether or not the setup ran.
        ctx->SetS32(4, ctx->GetS32(29) + 188);
        ctx->SetU64(31, 0x116A54);
        ctx->SetS32(5, 2);
        sub_00124A28(ctx, ram);
        ctx->SetU64(31, 0x116A5C);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DD8C0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
        bool cond21 = ((ulong)ctx->GetU64(4)) == ((ulong)ctx->GetU64(0));
        // Register 16 is reloaded before the branch and again after the call, so it holds the
        // saved value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        if (!cond21)
        {
            ctx->SetU64(31, 0x116A70);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, (uint)ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        // Register 29 must be restored last among the reloads, since every offset here is relative
        // to it. OnReturn then receives the restored return address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetS32(29, ctx->GetS32(29) + 416);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
