/*
 * Runs one guest routine against the register state in ctx and the guest memory in ram, working on
 * the object whose pointer arrives in register 4. It first passes a pointer returned by
 * sub_00344028 through a fixed sequence of calls. It then writes float pairs at fixed offsets of
 * the object and calls sub_0029D880 up to four times on small stack records, each call taking as
 * its register 4 the record given as register 7 to the call before it. Finally it stores a result
 * from sub_003582F0 and an integer-converted float in the object. Register 29 acts as the stack
 * pointer and register 31 as the link value, and the 128-bit registers 16 to 23, register 31 and
 * float registers 20 and 21 are saved on entry and restored before leaving.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0029CD40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this function's address, the whole body is skipped, so
        // neither the frame nor the object is touched.
        if (RuntimeDispatcher.CheckEntry(0x0029CD40u, ctx, ram)) return;
        // Opens a 288-byte frame. The restore block at the end reads the same slots and adds the
        // same 288 back, so both must change together. Slots 144 to 256 hold the 128-bit registers
        // 16 to 23, slot 128 the return address, and slots 272 and 280 float registers 20 and 21.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(18));
        // Register 18 keeps the incoming object pointer for the whole routine. Register 0 always
        // reads zero on this architecture, so adding it is a plain copy, the idiom used for every
        // register move below.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(19));
        // 8192 is the only argument to sub_00344028, and its register 2 result becomes the pointer
        // handed to the following calls.
        ctx->SetS32(4, 8192);
        Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(20));
        // Registers 19, 20 and 23 become fixed pointers to object offsets 284, 252 and 408. They
        // keep their values across the calls because their entry values are saved and restored by
        // this routine.
        ctx->SetS32(19, ctx->GetS32(18) + 284);
        Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(22));
        ctx->SetS32(20, ctx->GetS32(18) + 252);
        Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(23));
        Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(17));
        ctx->SetS32(23, ctx->GetS32(18) + 408);
        Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(21));
        // The return address must be saved here because each call below reloads register 31.
        Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(31));
        Write32(ctx, ram, (ctx->GetU32(29) + 280u), ctx->GetFpuBits(21));
        // Before every call, register 31 is loaded with the address the call returns to, since the
        // callees and OnReturn read the link value from there.
        ctx->SetU64(31, 2739592u);
        Write32(ctx, ram, (ctx->GetU32(29) + 272u), ctx->GetFpuBits(20));
        sub_00344028(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 2739608u);
        // Clears the first halfword at the pointer returned by sub_00344028 before that pointer is
        // handed to the next calls.
        Write16(ctx, ram, (ctx->GetU32(16)), ((ushort)(ctx->GetU32(0))));
        // sub_00261C50 runs on object offset 284. Its result becomes register 5 for sub_003DFCA0,
        // which gets the returned pointer in register 4.
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2739620u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 2739628u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 2739636u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 2739644u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2739656u);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // The argument order is reversed here: object offset 284 goes in register 4 and the
        // pointer from sub_00344028 in register 5.
        sub_00261A70(ctx, ram);
        ctx->SetU64(31, 2739664u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // This is the last use of that pointer; register 16 is not read again until it is
        // reassigned as a stack record address.
        sub_00344060(ctx, ram);
        // Float constants are built by loading their bit pattern into register 1 and moving it to
        // a float register. Registers 2 and 22 point at stack offset 16, an eight-byte scratch
        // pair used for the rest of the routine.
        ctx->SetS32(1, unchecked((int)1134559232));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(29) + 16);
        ctx->SetS32(1, unchecked((int)1130364928));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
        Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
        // Zeroes stack words 0 and 4. Later this pair is copied as the first pair of the records
        // at 32, 64 and 96.
        Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
        Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
        Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
        ctx->SetS32(1, unchecked((int)1133248512));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The left and right loads together read the eight bytes at stack offsets 16 to 23
        // whatever their alignment. The matching stores write them to object offsets 244 to 251,
        // copying the float pair just written.
        LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 23u));
        LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 16u));
        StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(18) + 251u));
        StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(18) + 244u));
        ctx->SetS32(1, unchecked((int)1128792064));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The stack pair now holds the second constant pair, copied to object offset 252 below,
        // while F0 is already reloaded with the next first value.
        Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
        Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
        ctx->SetS32(1, unchecked((int)1132462080));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 23u));
        LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 16u));
        StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(18) + 259u));
        StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(18) + 252u));
        // After this, offset 252 is duplicated to 408. The stack pair, now holding the newest
        // first value and the same second value, is copied to 236.
        Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
        Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
        LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(18) + 259u));
        LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(18) + 252u));
        StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(18) + 415u));
        StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(18) + 408u));
        LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 23u));
        LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 16u));
        StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(18) + 243u));
        StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(18) + 236u));
        ctx->SetU64(31, 2739816u);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        // sub_0029D6A0 receives only the object pointer. Whatever F0 holds when it returns is
        // stored at offset 232.
        sub_0029D6A0(ctx, ram);
        // Derives a pair from the two pairs set above. With k the constant in F5, the first value
        // is value244 − k·value252 and the second is value248 − k·value256. For example, with k =
        // 2, 244 = 10, 248 = 20, 252 = 4 and 256 = 6, the pair is (2, 8). It is copied to offsets
        // 268 and 416.
        ctx->SetFpuBits(4, Read32(ctx, ram, (ctx->GetU32(18) + 252u)));
        ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(18) + 256u)));
        ctx->SetS32(1, unchecked((int)1056964608));
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(18) + 244u)));
        ctx->F[2] = Mul(ctx->F[2], ctx->F[5]);
        ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(18) + 248u)));
        ctx->F[4] = Mul(ctx->F[4], ctx->F[5]);
        Write32(ctx, ram, (ctx->GetU32(18) + 232u), ctx->GetFpuBits(0));
        // F5 is replaced by a second constant m that widens the pair at 268: offset 276 receives
        // (value268 − m, value272 + m).
        ctx->SetS32(1, unchecked((int)1107296256));
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->F[1] = Sub(ctx->F[1], ctx->F[2]);
        ctx->F[3] = Sub(ctx->F[3], ctx->F[4]);
        Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetFpuBits(1));
        Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(3));
        LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 23u));
        LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 16u));
        StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(18) + 275u));
        StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(18) + 268u));
        LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(18) + 275u));
        LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(18) + 268u));
        StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(18) + 423u));
        StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(18) + 416u));
        ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(18) + 268u)));
        ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(18) + 272u)));
        ctx->F[0] = Sub(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Add(ctx->F[1], ctx->F[5]);
        Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
        Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetFpuBits(1));
        LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23u));
        LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16u));
        StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(18) + 283u));
        StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(18) + 276u));
        // Writes a zero pair to object offset 260.
        Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU32(0));
        Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(0));
        LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 23u));
        LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 16u));
        StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(18) + 267u));
        StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(18) + 260u));
        // The word at offset 208 selects the path. A nonzero word takes the block that derives
        // offsets 252, 260 and 264 from two halfwords; zero takes the shorter path further down.
        // F3 takes stack word 0 for use in the first block.
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(18) + 208u)));
        bool v1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29))));
        if (!v1)
        {
            // The signed halfwords at 222 and 220 become floats. The one from 222 is stored at 260
            // and, after a constant c is added, is subtracted from the value at 252. The one from
            // 220 goes to 264. For example, halfword 222 = 3 and value252 = 50 give 260 = 3.0 and
            // 252 = 50 − (3 + c).
            ctx->SetS32(2, (int)((short)Read16(ctx, ram, (ctx->GetU32(18) + 222u))));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(1, unchecked((int)1090519040));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, ctx->GetU32(2));
            ctx->F[2] = CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(18) + 252u)));
            ctx->SetS32(2, (int)((short)Read16(ctx, ram, (ctx->GetU32(18) + 220u))));
            ctx->F[0] = Add(ctx->F[2], ctx->F[0]);
            Write32(ctx, ram, (ctx->GetU32(18) + 260u), ctx->GetFpuBits(2));
            ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            ctx->SetFpuBits(4, ctx->GetU32(2));
            ctx->F[4] = CvtSW((int)ctx->GetFpuBits(4));
            // Fills two stack records for sub_0029D880. Offsets 32 and 36 take stack words 0 and
            // 4, and offsets 48 and 52 take the adjusted value at 252 and the value at 256.
            Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetFpuBits(3));
            ctx->F[1] = Sub(ctx->F[1], ctx->F[0]);
            Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetFpuBits(2));
            Write32(ctx, ram, (ctx->GetU32(18) + 264u), ctx->GetFpuBits(4));
            ctx->SetS32(1, unchecked((int)1094713344));
            // F20 keeps this constant so each later sub_0029D880 call in this block can pass it in
            // F12.
            ctx->SetFpuBits(20, ctx->GetU32(1));
            Write32(ctx, ram, (ctx->GetU32(18) + 252u), ctx->GetFpuBits(1));
            Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(20) + 4u)));
            ctx->SetU64(31, 2740088u);
            Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetFpuBits(0));
            // The result of sub_00261C50 on offset 284 goes in register 6. sub_0029D880 also gets
            // the scratch pair at stack 16, the object, and the records at 32 and 48 in registers
            // 4, 5, 7 and 8.
            sub_00261C50(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            ctx->SetS32(17, ctx->GetS32(29) + 48);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2740124u);
            ctx->SetU64(8, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0029D880(ctx, ram);
            // If the second value of the scratch pair (stack 20) is at most the float at 264, the
            // block ends with F21 set to that float. Otherwise two more chained calls run.
            // Register 21 keeps the record at 32 for both outcomes.
            ctx->SetFpuBits(12, Read32(ctx, ram, (ctx->GetU32(18) + 264u)));
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
            ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[12]);
            bool v2 = !ctx->Cop1Condition;
            ctx->SetU64(21, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!v2)
            {
                ctx->SetFpuBits(21, ctx->GetFpuBits(12));
                goto L_0029DA88;
            }
            ctx->SetU64(31, 2740164u);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // sub_0029D228 runs on the object before the second round. The records at 64/68 (stack
            // words 0 and 4) and 80/84 (values at 252 and 256) are then filled.
            sub_0029D228(ctx, ram);
            ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(20) + 4u)));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(18) + 252u)));
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
            Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(1));
            Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(2));
            ctx->SetU64(31, 2740204u);
            Write32(ctx, ram, (ctx->GetU32(29) + 84u), ctx->GetFpuBits(3));
            sub_00261C50(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 64);
            ctx->SetS32(8, ctx->GetS32(29) + 80);
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2740236u);
            // Register 4 is the record passed as register 7 to the previous call: 32 here, then 64
            // in the next call.
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            sub_0029D880(ctx, ram);
            // The third round uses the pair at 408, the copy made earlier, and calls sub_00261C50
            // on offset 404 instead of 284.
            ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(23) + 4u)));
            ctx->SetS32(4, ctx->GetS32(18) + 404);
            ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(18) + 408u)));
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetFpuBits(0));
            Write32(ctx, ram, (ctx->GetU32(29) + 100u), ctx->GetFpuBits(1));
            Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetFpuBits(2));
            ctx->SetU64(31, 2740276u);
            Write32(ctx, ram, (ctx->GetU32(29) + 116u), ctx->GetFpuBits(3));
            sub_00261C50(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(7, ctx->GetS32(29) + 96);
            ctx->SetU64(31, 2740304u);
            ctx->SetS32(8, ctx->GetS32(29) + 112);
            sub_0029D880(ctx, ram);
            // Ends the block. F0 is stack word 36 plus a constant and is stored at 400. Offset 420
            // gets value272 plus that sum, and F21 becomes the sum plus stack word 68.
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
            ctx->SetS32(1, unchecked((int)1065353216));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(18) + 272u)));
            ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29) + 68u)));
            ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
            Write32(ctx, ram, (ctx->GetU32(18) + 400u), ctx->GetFpuBits(0));
            ctx->F[21] = Add(ctx->F[0], ctx->F[3]);
            Write32(ctx, ram, (ctx->GetU32(18) + 420u), ctx->GetFpuBits(1));
            goto L_0029DA88;
        }
        // On the zero path, the first round runs the same way but without the halfword
        // adjustments, with the F12 constant loaded directly. F21 then takes the second value of
        // the scratch pair at stack 20.
        ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(20) + 4u)));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(18) + 252u)));
        ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29))));
        ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
        Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetFpuBits(0));
        Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetFpuBits(1));
        Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(2));
        ctx->SetU64(31, 2740388u);
        Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetFpuBits(3));
        sub_00261C50(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        ctx->SetS32(17, ctx->GetS32(29) + 48);
        ctx->SetS32(1, unchecked((int)1094713344));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2740428u);
        ctx->SetU64(8, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0029D880(ctx, ram);
        ctx->SetU64(21, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetFpuBits(21, Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        L_0029DA88:
        ctx->SetS32(16, ctx->GetS32(18) + 288);
        Write32(ctx, ram, (ctx->GetU32(18) + 256u), ctx->GetFpuBits(21));
        ctx->SetU64(31, 2740452u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // sub_00261F98 runs on object offset 288. A nonzero result runs one more sub_0029D880
        // round seeded from the pair at 236; a zero result clears that pair instead.
        sub_00261F98(ctx, ram);
        bool v3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        if (!v3)
        {
            ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(18) + 236u)));
            ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(18) + 240u)));
            ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetFpuBits(3));
            Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetFpuBits(0));
            Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(1));
            ctx->SetU64(31, 2740496u);
            Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetFpuBits(2));
            sub_00261C50(ctx, ram);
            // This round passes a different constant in F12 and reuses registers 21 and 17 as the
            // records in registers 7 and 8.
            ctx->SetS32(1, unchecked((int)1096810496));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 2740528u);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0029D880(ctx, ram);
            // The second scratch value plus a constant is converted to an integer and back, and
            // stored at 240. Adding another constant and converting again gives the amount added
            // to both value272 and F21. For example, a sum of 12.7 stores 12.0 at 240 when the
            // conversion drops the fraction.
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
            ctx->SetS32(1, unchecked((int)1103101952));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, unchecked((int)1082130432));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(18) + 272u)));
            ctx->SetFpuBits(1, ((uint)(CvtWS(ctx->F[0]))));
            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[2] = Add(ctx->F[1], ctx->F[2]);
            Write32(ctx, ram, (ctx->GetU32(18) + 240u), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, ((uint)(CvtWS(ctx->F[2]))));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[3] = Add(ctx->F[3], ctx->F[0]);
            ctx->F[21] = Add(ctx->F[21], ctx->F[0]);
            Write32(ctx, ram, (ctx->GetU32(18) + 272u), ctx->GetFpuBits(3));
            goto L_0029DD20;
        }
        // Clears both floats at 236 and 240 by writing the bit pattern of register 0.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        Write32(ctx, ram, (ctx->GetU32(18) + 236u), ctx->GetFpuBits(0));
        Write32(ctx, ram, (ctx->GetU32(18) + 240u), ctx->GetFpuBits(0));
        L_0029DD20:
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(18) + 168u)));
        if (ctx->GetS64(2) > 0)
        {
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(1, unchecked((int)1106247680));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, unchecked((int)1102053376));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
            ctx->F[21] = Add(ctx->F[21], ctx->F[0]);
        }
        // F20 now holds a final offset. sub_003582F0 receives F21 plus that offset in F12, and its
        // register 2 result is stored at offset 224.
        ctx->SetS32(1, unchecked((int)1103101952));
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetU64(31, 2740704u);
        ctx->F[12] = Add(ctx->F[21], ctx->F[20]);
        sub_003582F0(ctx, ram);
        // Offset 228 gets the value stored at 256, not the final F21, plus the same offset, stored
        // as an integer bit pattern.
        ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(18) + 256u)));
        Write32(ctx, ram, (ctx->GetU32(18) + 224u), ctx->GetU32(2));
        ctx->F[0] = Add(ctx->F[0], ctx->F[20]);
        // Restores every register saved on entry from the same slots, then releases the 288-byte
        // frame.
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 256u)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 240u)));
        ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetFpuBits(1, ((uint)(CvtWS(ctx->F[0]))));
        Write32(ctx, ram, (ctx->GetU32(18) + 228u), ctx->GetFpuBits(1));
        ctx->SetVec(20, Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 224u)));
        ctx->SetVec(21, Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(22, Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(23, Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetFpuBits(21, Read32(ctx, ram, (ctx->GetU32(29) + 280u)));
        ctx->SetFpuBits(20, Read32(ctx, ram, (ctx->GetU32(29) + 272u)));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        // Control passes to OnReturn with the restored return address before the method returns.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
}
