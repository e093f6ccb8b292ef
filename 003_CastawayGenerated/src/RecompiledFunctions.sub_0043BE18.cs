/*
 * Computes a three-float result at the address passed in a0 from a 4×4×4 block of points reached
 * through a pointer table at a1+152. The three floats at a2 act as parameters, and the bytes of a3
 * act as start indices. When the table pointer is zero, the result is three zero words. Otherwise
 * each of the 16 row/column cells turns four 6-byte records of signed 16-bit triples into scaled
 * floats and reduces them with sub_0043BC68 using the third float of a2. Those 16 results are
 * reduced four at a time with the second float, and the final four with the first. Callee-saved
 * registers, ra and f20 live in a 480-byte frame for the duration.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0043be18
    public static unsafe void sub_0043BE18(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once, so no frame is pushed and
        // OnReturn is not called here.
        if (RuntimeDispatcher.CheckEntry(4439576u, ctx, ram)) return;
        // Opens a 480-byte stack frame. sp+0..11 will hold the result, sp+16..24 a copy of the a2
        // floats, sp+32..223 a 4×4 grid of 12-byte vectors, sp+224..271 four input vectors,
        // sp+272..280 the callee's output slot, and sp+288..300 saved indices and pointers.
        ctx->SetS32(29, ((ctx->GetS32(29) + -480)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(21));
        // s1 keeps the a1 structure for the whole body, because a1 itself is reused as a call
        // argument and as a scratch register.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(16));
        // s5 keeps the destination pointer from a0; it is written at the end and also returned in
        // v0.
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetU64(31));
        // f20 is callee-saved, and it is overwritten below with the scale constant, so its bits
        // are spilled too.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetFpuBits(20));
        // This word is the table base. A zero value selects the all-zero result branch.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u))));
        // Zeroes sp+0..11. The zero branch copies these words out as float bits, while the other
        // branch later overwrites them with the final result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // The zero branch writes the same zero word to all three output components (offsets 8,
            // 0, 4).
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetFpuBits(0));
        }
        else
        {
            // The three floats at a2 are copied to sp+16, sp+20 and sp+24. They serve as the
            // reduction parameters in reverse order: the third float is used first, the first
            // float last.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            // The low byte of a3 is the starting record index inside each record array. It is
            // spilled to sp+300 because a3 and a1 are reused.
            ctx->SetU64(2, (ctx->GetU64(7) & 255ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 300u, ctx->GetU32(2));
            ctx->SetS32(4, ((ctx->GetS32(29) + 32)));
            ctx->SetS32(3, ((ctx->GetS32(29) + 224)));
            ctx->SetS32(5, (ctx->GetS32(7) >> 24));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, 3);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(7, (ctx->GetS32(7) >> 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 292u, ctx->GetU32(4));
            // s7 points to the 12-byte scratch slot at sp+272, which is passed as a0 to every
            // sub_0043BC68 call.
            ctx->SetS32(23, ((ctx->GetS32(29) + 272)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
            ctx->SetS32(4, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
            // sp+292 holds the grid start (sp+32) and sp+296 holds the four-vector buffer
            // (sp+224), so both addresses survive the calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetU32(3));
            ctx->SetS32(3, ((ctx->GetS32(2) + -1)));
            // These nested loops only count v0 and v1 down from 2 to -1 and read or write no
            // memory. On exit, v0 is -1 and v1 is -2.
            while(true)
            {
                ctx->SetS32(2, 3);
                ctx->SetS32(2, ((ctx->GetS32(2) + -1)));
                while(true)
                {
                    bool repeatInner = (ctx->GetU64(2) != ctx->GetU64(4));
                    ctx->SetS32(2, ((ctx->GetS32(2) + -1)));
                    if (!repeatInner)                     break;
                }
                ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                bool repeatOuter = (ctx->GetU64(2) != ctx->GetU64(4));
                ctx->SetS32(3, ((ctx->GetS32(2) + -1)));
                if (!repeatOuter)                 break;
            }
            ctx->SetU64(5, (ctx->GetU64(5) & 255ul));
            ctx->SetU64(30, (ctx->GetU64(7) & 255ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU32(5));
            // Another register-only countdown, also running four passes with v0 = 2, 1, 0 and -1.
            ctx->SetS32(2, 3);
            ctx->SetS32(3, -1);
            ctx->SetS32(2, ((ctx->GetS32(2) + -1)));
            while(true)
            {
                bool repeatCount = (ctx->GetU64(2) != ctx->GetU64(3));
                ctx->SetS32(2, ((ctx->GetS32(2) + -1)));
                if (!repeatCount)                 break;
            }
            // This fixed bit pattern becomes f20, the factor that every converted 16-bit
            // coordinate is multiplied by.
            ctx->SetS32(1, 964689920);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // v1 is the row counter r, which runs from 0 to 3. v0 is preset to 48, the byte size
            // of one grid row of four 12-byte vectors.
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, 48);
            while(true)
            {
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u))));
                {var _mt=(long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = unchecked((ulong)(int)_mt); ctx->HI = unchecked((ulong)(int)(_mt >> 32)); ctx->SetS32(2, unchecked((int)(_mt)));};
                // t1 is the column counter c, which runs from 0 to 3. s6 holds r+1 for the row
                // test at the end.
                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(22, ((ctx->GetS32(3) + 1)));
                // s4 = sp + r*48. Adding 32 later gives the start of grid row r.
                ctx->SetS32(20, ((ctx->GetS32(2) + ctx->GetS32(29))));
                ctx->SetS32(2, ((ctx->GetS32(3) + ctx->GetS32(4))));
                // s3 = (topByte + r)*4 is the byte offset of row entry r in the pointer table. For
                // example, top byte 5 and r = 0 give offset 20.
                ctx->SetS32(19, (unchecked((int)(ctx->GetU32(2)) << 2)));
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 300u))));
                while(true)
                {
                    ctx->SetS32(2, 6);
                    ctx->SetS32(18, ((ctx->GetS32(9) + 1)));
                    // a2 walks the four-vector buffer at sp+224 in 12-byte steps while a point is
                    // written.
                    ctx->SetS32(6, ((ctx->GetS32(29) + 224)));
                    {var _mt=(long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = unchecked((ulong)(int)_mt); ctx->HI = unchecked((ulong)(int)(_mt >> 32)); ctx->SetS32(7, unchecked((int)(_mt)));};
                    // t0 starts at 3 and is decremented before the test, so the point loop runs
                    // exactly four times.
                    ctx->SetS32(8, 3);
                    ctx->SetS32(2, ((ctx->GetS32(9) + ctx->GetS32(30))));
                    ctx->SetS32(10, (unchecked((int)(ctx->GetU32(2)) << 2)));
                    while(true)
                    {
                        // The table base is reloaded from a1+152 for every point rather than kept
                        // in a register.
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u))));
                        ctx->SetS32(8, ((ctx->GetS32(8) + -1)));
                        ctx->SetS32(3, ((ctx->GetS32(19) + ctx->GetS32(3))));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
                        // Row pointer plus (colByte + c)*4 selects the column entry. That entry
                        // holds the address of a record array.
                        ctx->SetS32(2, ((ctx->GetS32(10) + ctx->GetS32(2))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
                        ctx->SetS32(3, ((ctx->GetS32(7) + ctx->GetS32(3))));
                        // Each record holds three signed 16-bit values at +0, +2 and +4. They are
                        // sign-extended here, then converted to float and multiplied by f20.
                        ctx->SetS32(5, (short)unchecked((int)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u))));
                        ctx->SetS32(7, ((ctx->GetS32(7) + 6)));
                        ctx->SetS32(2, (short)unchecked((int)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)))));
                        ctx->SetS32(4, (short)unchecked((int)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u))));
                        ctx->SetFpuBits(0, ctx->GetU32(5));
                        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(1, ctx->GetU32(2));
                        ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                        ctx->SetFpuBits(2, ctx->GetU32(4));
                        ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                        // The value from +4 goes to sp+280 and the values from +0 and +2 go to
                        // sp+272 and sp+276. This forms a 12-byte vector in component order.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetFpuBits(2));
                        // The paired left/right double loads and stores move the first 8 bytes
                        // through v1 without needing 8-byte alignment. The word at +8 follows
                        // separately.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 279u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 272u);
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(4));
                        bool morePoints = ctx->GetS64(8) >= 0;
                        ctx->SetS32(6, ((ctx->GetS32(6) + 12)));
                        if (morePoints)                         continue;
                        break;
                    }
                    // v0 becomes c*12, and a1 is reloaded with the four-vector buffer as the
                    // callee's input.
                    ctx->SetS32(2, 12);
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u))));
                    {var _mt=(long)ctx->GetS32(9) * (long)ctx->GetS32(2); ctx->LO = unchecked((ulong)(int)_mt); ctx->HI = unchecked((ulong)(int)(_mt >> 32)); ctx->SetS32(2, unchecked((int)(_mt)));};
                    // f12 receives the third float of a2. f13–f16 receive the four floats at
                    // s1+204..216, which are passed unchanged to every call.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u));
                    ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                    ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 216u));
                    // ra is set to a return-site constant before each call, and OnReturn inside
                    // the callee uses it.
                    ctx->SetU64(31, 4440100ul);
                    // s0 = sp + r*48 + c*12. Adding 32 below gives grid cell (r, c).
                    ctx->SetS32(16, ((ctx->GetS32(2) + ctx->GetS32(20))));
                    sub_0043BC68(ctx, ram);
                    ctx->SetU64(9, (ctx->GetU64(18) + ctx->GetU64(0)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 279u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 272u);
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u))));
                    // The 12 bytes left at sp+272 by the call are copied into grid cell (r, c) at
                    // s0+32.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(4));
                    // The column loop stops after c = 3, having filled four cells of the row.
                    ctx->SetU64(2, (unchecked((ctx->GetS64(9) < 4L ? 1UL : 0UL))));
                    bool moreColumns = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 300u))));
                    if (moreColumns)                     continue;
                    break;
                }
                // The row loop stops after r = 3, so all 16 grid cells are filled.
                ctx->SetU64(3, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(2, (unchecked((ctx->GetS64(3) < 4L ? 1UL : 0UL))));
                bool moreRows = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, 48);
                if (moreRows)                 continue;
                break;
            }
            // Second pass: s0 walks the grid rows from sp+32, and s2 walks the four-vector buffer
            // from sp+224. The buffer's point data is no longer needed at this stage.
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 292u))));
            ctx->SetS32(18, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u))));
            // s3 is the grid end (sp+224). The loop reduces each 48-byte row, so it runs four
            // times.
            ctx->SetS32(19, ((ctx->GetS32(16) + 192)));
            while(true)
            {
                // This pass uses the second float of a2 as f12, with the current grid row passed
                // in a1.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u));
                // s0 is advanced only after its old value has been copied into a1, so each call
                // sees the row it was meant for.
                ctx->SetS32(16, ((ctx->GetS32(16) + 48)));
                ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                ctx->SetU64(31, 4440204ul);
                ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 216u));
                sub_0043BC68(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 279u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 272u);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u))));
                // The result of each row reduction becomes the next 12-byte vector in the buffer
                // at sp+224.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(4));
                ctx->SetU64(2, (unchecked((ctx->GetS64(16) < ctx->GetS64(19) ? 1UL : 0UL))));
                ctx->SetS32(18, ((ctx->GetS32(18) + 12)));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))                 continue;
                break;
            }
            // Final reduction: the four vectors from the second pass are combined using the first
            // float of a2.
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u))));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 216u));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u));
            ctx->SetU64(31, 4440272ul);
            ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
            sub_0043BC68(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 279u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 272u);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u))));
            // This result overwrites the zeroed words at sp+0..11.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // The three result words are copied to the destination held in s5, which is the same
            // step the zero branch performs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetFpuBits(2));
        }
        // v0 returns the destination pointer.
        ctx->SetU64(2, (ctx->GetU64(21) + ctx->GetU64(0)));
        // The saved registers are restored from the same offsets they were stored to on entry.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448u)));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u)));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u)));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u)));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u)));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u)));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u)));
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u)));
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 304u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 464u));
        // The stack frame is popped before control goes back through the restored ra.
        ctx->SetS32(29, ((ctx->GetS32(29) + 480)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
