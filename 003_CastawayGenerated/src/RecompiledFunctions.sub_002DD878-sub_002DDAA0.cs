/*
 * Two routines that each take a structure pointer in register 4 and a value in register 5, and
 * pass that value with a series of fixed addresses to sub_0047C808; the first call that returns
 * zero selects a branch. Both check with RuntimeDispatcher on entry, save the registers they reuse
 * in a stack frame, restore them on every path, and hand the return address in register 31 to
 * OnReturn. They share fields of the structure: a word at +1348 that gates all work, a count at
 * +1344 that both adjust before calling sub_002DDFA0, and a halfword area starting at +320.
 * sub_002DDAA0 also gets an address from sub_00344028, fills it through sub_0047C954 and
 * sub_0047CA6C, and returns it in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 002DD878
    public static unsafe void sub_002DD878(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own address, the decimal form of the label above.
        // When it returns true the body is skipped entirely, so no frame is pushed and nothing
        // needs restoring.
        if (RuntimeDispatcher.CheckEntry(3004536u, ctx, ram)) return;
        // Reserves a 656-byte frame, with register 29 as the stack pointer. Offsets 528 to 655
        // hold saved registers. Below them, offset 0 is a 4-byte scratch area and offset 16 starts
        // a 512-byte halfword buffer.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -656));
        // Registers 16 to 22 and the return address in 31 are saved here and read back from the
        // same slots before the return. Register 0 always reads as zero, so adding it is a plain
        // copy.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetVec(17));
        // The incoming register 5 is kept in register 16 for the later sub_0047C808 tests. The
        // structure pointer goes to register 20 and register 6 goes to register 17.
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(18));
        ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
        // A zero word at +1348 sends control straight to L2, which returns without making any
        // call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1348u));
        bool b_t0000 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
        if (!b_t0000)
        {
            // Builds the first of four fixed addresses: base 5046272 plus 12296, 12304, 12320 and
            // 12336. A zero result from sub_0047C808 selects that branch, which then ends the
            // method; a nonzero result falls through to the next test. Register 4 is reset to the
            // base after each call because the next offset is added to it.
            ctx->SetS32(4, (int)5046272);
            // Register 31 is loaded with the resume address before each call, the same convention
            // this method follows when it hands register 31 to OnReturn at the end.
            ctx->SetU64(31, (ulong)3004604u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12296));
            sub_0047C808(ctx, ram);
            bool b_t0001 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetS32(4, (int)5046272);
            if (!b_t0001)
            {
                // In the first branch, register 21 keeps the address of the +320 halfword area for
                // later calls. sub_003DFC40 is called on that area and its result is compared with
                // the word at +304.
                ctx->SetS32(4, (int)((int)ctx->GetS32(20) + 320));
                ctx->SetU64(31, (ulong)3004624u);
                ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
                sub_003DFC40(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 304u));
                // This is a signed result < field(+304) test; when the result is not smaller, the
                // branch leaves through L2 with nothing changed. For example, a result of 7 with
                // +304 holding 7 gives 0 and returns.
                ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < (long)ctx->GetS64(3) ? 1 : 0)));
                bool b_t0002 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (b_t0002) goto L2;
                // sub_0047C480 is called with the frame base, 0 and 4, which covers the 4-byte
                // scratch area later passed to sub_003DFE60.
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3004652u);
                ctx->SetS32(6, (int)4);
                sub_0047C480(ctx, ram);
                // Register 18 = 255 is the countdown for the clearing loop below.
                ctx->SetS32(18, (int)255);
                // sub_003444A8 receives the entry value of register 6 (kept in 17), the value 1
                // and the frame base.
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3004672u);
                ctx->SetS32(5, (int)1);
                sub_003444A8(ctx, ram);
                // Register 22 keeps the start of the 512-byte buffer at frame offset 16, which is
                // passed with 0 and 512 to sub_0047C480.
                ctx->SetS32(4, (int)((int)ctx->GetS32(29) + 16));
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(22, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3004692u);
                ctx->SetS32(6, (int)512);
                sub_0047C480(ctx, ram);
                // Clears the same 512 bytes one halfword at a time, from offset 526 downward. The
                // count starts at 255 and the loop stops once it drops below 0, so it runs 256
                // times. The last store, when the count goes from 0 to -1, lands at 526 - 2*255 =
                // offset 16.
                ctx->SetS32(2, (int)((int)ctx->GetS32(29) + 526));
                while (true)
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(0)));
                    ctx->SetS32(18, (int)((int)ctx->GetS32(18) + -1));
                    bool b0003 = ((ulong)((long)ctx->GetS64(18) >= 0L ? 1 : 0)) != 0;
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -2));
                    if (!b0003) break;
                }
                // Register 19 becomes a read cursor into the +320 area. sub_003DFC40 is called on
                // that area again, and its result goes to register 16 as the copy limit.
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3004732u);
                ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));
                sub_003DFC40(ctx, ram);
                // Register 17 becomes the write cursor into the frame buffer, and register 18
                // counts copied halfwords from 0.
                ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                bool b_t0003 = ((ulong)((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (!b_t0003)
                {
                    // Copying happens only when both the result and the count at +1344 are
                    // positive. Otherwise control goes to L0 with the write cursor still at the
                    // buffer start and nothing copied.
                    bool b_t0004 = ((ulong)((long)ctx->GetS64(16) <= 0L ? 1 : 0)) != 0;
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                    if (b_t0004) goto L0;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1344u));
                    if (!((long)ctx->GetS64(3) > 0L)) goto L0;
                    // Copies halfwords from the +320 area into the frame buffer, advancing both
                    // cursors by 2, until the copied count reaches the smaller of the result and
                    // the +1344 count. For example, a result of 5 with +1344 holding 3 copies 3
                    // halfwords, leaving the read cursor at +326 and the write cursor at frame
                    // offset 22.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));
                    while (true)
                    {
                        ctx->SetS32(18, (int)((int)ctx->GetS32(18) + 1));
                        ctx->SetS32(19, (int)((int)ctx->GetS32(19) + 2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)(ctx->GetU32(2)));
                        bool b0005 = ((ulong)((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                        ctx->SetS32(17, (int)((int)ctx->GetS32(17) + 2));
                        if (b0005) break;
                        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(18) < (long)ctx->GetS64(16) ? 1 : 0)));
                        bool b0006 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(18) < (long)ctx->GetS64(3) ? 1 : 0)));
                        if (b0006 || (ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0) != 0) break;
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));
                    }
                }
                // The write cursor, now just past the copied halfwords, is the first argument to
                // sub_003DFE60 at L0.
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            L0:
                ctx->SetU64(31, (ulong)3004828u);
                // sub_003DFE60 receives the write cursor and the 4-byte scratch area at frame
                // offset 0.
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                sub_003DFE60(ctx, ram);
                // If fewer halfwords were copied than the result (signed compare), sub_003DFE60 is
                // called again with the read cursor as its second argument. For example, copying 3
                // of 5 makes the call with the cursor at +326. If the +1344 count was not positive
                // but the result was, nothing was copied and the call uses +320.
                ctx->SetU64(3, (ulong)(((long)ctx->GetS64(18) < (long)ctx->GetS64(16) ? 1 : 0)));
                bool b_t0007 = ((ulong)((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                if (b_t0007)
                {
                    ctx->SetU64(31, (ulong)3004848u);
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                    sub_003DFE60(ctx, ram);
                }
                // sub_003DFCA0 receives the +320 area and the start of the frame buffer.
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3004860u);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
                sub_003DFCA0(ctx, ram);
                // Increments the count at +1344 by one, then passes the structure pointer to
                // sub_002DDFA0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1344u));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 1));
                ctx->SetU64(31, (ulong)3004880u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 1344u, (uint)(ctx->GetU32(3)));
                sub_002DDFA0(ctx, ram);
                // The flag is always 1, so the jump to L3 is always taken. Register 16 is restored
                // first because L3 restores only registers 17 to 22 and 31; the same pattern
                // precedes every other goto L3.
                int lf0000 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
                if (lf0000 != 0) goto L3;
            }
            // Second test: on a zero result, sub_002EADE0 receives the structure pointer and the
            // method returns.
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3004900u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12304));
            sub_0047C808(ctx, ram);
            bool b_t0008 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetS32(4, (int)5046272);
            if (!b_t0008)
            {
                ctx->SetU64(31, (ulong)3004916u);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                sub_002EADE0(ctx, ram);
                int lf0001 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
                if (lf0001 != 0) goto L3;
            }
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3004936u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12320));
            sub_0047C808(ctx, ram);
            bool b_t0009 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetS32(4, (int)5046272);
            if (!b_t0009)
            {
                // Third test: the word at +316 is treated as a code address. When it is nonzero,
                // it is called through CallIndirect with the +320 area as its argument.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 316u));
                bool b_t0010 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                ctx->SetS32(16, (int)((int)ctx->GetS32(20) + 320));
                if (!b_t0010)
                {
                    uint ind_addr_t0011 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)3004964u);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    RuntimeDispatcher.CallIndirect(ind_addr_t0011, ctx, ram);
                    bool b_t0012 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
                    // A nonzero result from the indirect call passes the word at +308 and the +320
                    // area to sub_003DFCA0. It then calls sub_002EAD98 with the structure and
                    // stores 1 at +1364 through L1.
                    if (b_t0012)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 308u));
                        ctx->SetU64(31, (ulong)3004984u);
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        sub_003DFCA0(ctx, ram);
                        ctx->SetU64(31, (ulong)3004992u);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                        sub_002EAD98(ctx, ram);
                        int lf0002 = 1;
                        ctx->SetS32(2, (int)1);
                        if (lf0002 != 0) goto L1;
                    }
                }
                // This path is reached when +316 is zero or the indirect call returned zero.
                // sub_002EAE28 receives the structure pointer and the method returns without
                // touching +1364.
                ctx->SetU64(31, (ulong)3005008u);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                sub_002EAE28(ctx, ram);
                int lf0003 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
                if (lf0003 != 0) goto L3;
            }
            // Fourth test: a zero result stores 1 at +1364 through L1, and a nonzero result
            // returns. Register 16 is restored before the test so the nonzero path can jump to L3;
            // the zero path restores it again from the same slot at L2.
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3005028u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12336));
            sub_0047C808(ctx, ram);
            bool b_t0013 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
            if (b_t0013) goto L3;
            ctx->SetS32(2, (int)1);
        // L1 is shared by the third and fourth tests, and register 2 holds 1 on both paths.
        L1:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 1364u, (uint)(ctx->GetU32(2)));
        }
    // L2 is reached from the +1348 gate, from the +304 check and after the +1364 store. It
    // restores register 16 before the common restore at L3.
    L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
    // L3 restores the remaining saved registers and the return address, releases the 656-byte
    // frame and hands register 31 to OnReturn.
    L3:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 656));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // 002DDAA0
    public static unsafe void sub_002DDAA0(CpuContext* ctx, byte* ram)
    {
        // Uses the same entry check as above, with this routine's own address.
        if (RuntimeDispatcher.CheckEntry(3005088u, ctx, ram)) return;
        // A 64-byte frame holds registers 16 to 18 at offsets 48, 32 and 16, and the return
        // address at offset 0.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 keeps the structure pointer and register 17 keeps the register 5 value
        // tested below.
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)3005124u);
        // sub_00344028 is called with 32, and the address it returns is kept in register 18. Its
        // first byte is then set to zero. That address is the method's result in register 2 on
        // every path, including when the +1348 gate is zero.
        ctx->SetS32(4, (int)32);
        sub_00344028(ctx, ram);
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18), (byte)(ctx->GetU32(0)));
        // As in sub_002DD878, a zero word at +1348 skips every test; the returned address then has
        // only its zero byte written.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1348u));
        bool b_t0015 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        if (!b_t0015)
        {
            // Tests the value against base 5046272 plus 12224, 12256, 12272, 12288, 12240, 12192
            // and 12208, in that order. Each branch calls sub_0047C954 with the buffer and
            // base-968, base-984 or base-840. The one exception is when the last two tests both
            // return nonzero, which skips that call. sub_0047CA6C then receives the buffer in all
            // cases.
            ctx->SetS32(4, (int)5046272);
            ctx->SetU64(31, (ulong)3005156u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12224));
            sub_0047C808(ctx, ram);
            bool b_t0016 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetS32(4, (int)5046272);
            if (b_t0016) goto L2;
            ctx->SetU64(31, (ulong)3005172u);
            // First test: the sub_003DFC40 result on the +320 area is compared for equality with
            // the word at +304. Equal selects base-984 at L7; unequal selects base-968 through L0
            // and L1.
            ctx->SetS32(4, (int)((int)ctx->GetS32(16) + 320));
            sub_003DFC40(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 304u));
            bool b_t0017 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(3) ? 1 : 0)) != 0;
            ctx->SetS32(2, (int)5046272);
            if (b_t0017) goto L7;
        // L0 and L1 lead to L8 with base-968 in register 5. L1 expects register 2 to already hold
        // the base.
        L0:
            ctx->SetS32(2, (int)5046272);
        L1:
            int lf0005 = 1;
            ctx->SetS32(5, (int)((int)ctx->GetS32(2) + -968));
            if (lf0005 != 0) goto L8;
        L2:
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3005208u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12256));
            sub_0047C808(ctx, ram);
            bool b_t0018 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            if (b_t0018)
            {
                ctx->SetS32(4, (int)5046272);
                goto L6;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1344u));
            bool b_t0032 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
            // From here register 17 is reused as a flag, since the tested value is no longer
            // needed on this path.
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            if (b_t0032) goto L5;
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        L3:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1344u, (uint)(ctx->GetU32(2)));
            ctx->SetS32(17, (int)1);
        L4:
            ctx->SetU64(31, (ulong)3005252u);
            sub_002DDFA0(ctx, ram);
        L5:
            bool b_t0033 = ((ulong)((ulong)ctx->GetU64(17) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetS32(2, (int)5046272);
            if (b_t0033) goto L1;
            int lf0012 = 1;
            ctx->SetS32(2, (int)5046272);
            if (lf0012 != 0) goto L7;
        L6:
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3005280u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12272));
            sub_0047C808(ctx, ram);
            bool b_t0019 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetS32(4, (int)5046272);
            if (!b_t0019)
            {
                ctx->SetS32(4, (int)((int)ctx->GetS32(16) + 320));
                ctx->SetU64(31, (ulong)3005300u);
                ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                sub_003DFC40(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1344u));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(2) ? 1 : 0));
                bool b_t0020 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                // Register 2 already holds count + 1 before the branch, so L3 can store it
                // directly.
                ctx->SetS32(2, (int)((int)ctx->GetS32(3) + 1));
                if (b_t0020) goto L5;
                int lf0006 = 1;
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                if (lf0006 != 0) goto L3;
            }
            // Fourth test: a zero result from sub_003DFC40 on the +320 area selects base-984 with
            // no other change.
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3005336u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12288));
            sub_0047C808(ctx, ram);
            bool b_t0021 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            ctx->SetS32(4, (int)5046272);
            if (!b_t0021)
            {
                ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3005356u);
                ctx->SetS32(4, (int)((int)ctx->GetS32(16) + 320));
                sub_003DFC40(ctx, ram);
                bool b_t0022 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                ctx->SetS32(2, (int)255);
                if (b_t0022) goto L5;
                // With a nonzero count c, sub_003DFCD0 receives the structure plus 318 + 2c, the
                // structure plus 320 + 2c, and 255 - c in register 6. For example, c = 3 gives
                // offsets 324 and 326 and a third argument of 252.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1344u));
                bool b_t0023 = ((ulong)((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                ctx->SetS32(6, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(4)));
                if (!b_t0023)
                {
                    ctx->SetS32(4, (int)((int)ctx->GetU32(4) << 1));
                    ctx->SetS32(5, (int)((int)ctx->GetS32(4) + 320));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 318));
                    ctx->SetS32(5, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(5)));
                    ctx->SetU64(31, (ulong)3005400u);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));
                    sub_003DFCD0(ctx, ram);
                }
                // The count is read again and decremented if nonzero, and the flag is set to 1. L4
                // then calls sub_002DDFA0, so this path always ends at base-968.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1344u));
                bool b_t0024 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
                ctx->SetS32(17, (int)1);
                if (!b_t0024)
                {
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1344u, (uint)(ctx->GetU32(2)));
                }
                int lf0007 = 1;
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                if (lf0007 != 0) goto L4;
            }
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3005440u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12240));
            sub_0047C808(ctx, ram);
            bool b_t0025 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
            if (b_t0025)
            {
                ctx->SetS32(4, (int)5046272);
                goto L9;
            }
            // Both reads use the structure pointer before register 16 is overwritten with the word
            // at +304, which becomes the expected value. Register 17 now holds the +320 area.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1356u));
            ctx->SetS32(17, (int)((int)ctx->GetS32(16) + 320));
            bool b_t0026 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 304u));
            // When the word at +1356 is nonzero, the expected value becomes 8, or the sub_003DFC40
            // result on the area when that result is nonzero.
            if (!b_t0026)
            {
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3005476u);
                ctx->SetS32(16, (int)8);
                sub_003DFC40(ctx, ram);
                bool b0027 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
                if (b0027)
                {
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2)));
                }
            }
            // sub_003DFC40 is called on the area again and its result is compared with the
            // expected value. Equal selects base-968 through L0; unequal falls into L7 with
            // base-984.
            ctx->SetU64(31, (ulong)3005488u);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            sub_003DFC40(ctx, ram);
            bool b_t0028 = ((ulong)((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(2) ? 1 : 0)) != 0;
            ctx->SetS32(2, (int)5046272);
            if (b_t0028) goto L0;
        // L7 derives base-984 from register 2, which every jump here has set to the base.
        L7:
            ctx->SetS32(5, (int)((int)ctx->GetS32(2) + -984));
        // L8 passes the buffer and the chosen address to sub_0047C954, then jumps past the L9
        // tests.
        L8:
            ctx->SetU64(31, (ulong)3005508u);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            sub_0047C954(ctx, ram);
            goto L10;
        L9:
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3005528u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12192));
            sub_0047C808(ctx, ram);
            bool b_t0030 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) != 0;
            // Register 5 is set to the base after each call, so the subtraction of 840 before
            // sub_0047C954 yields base-840.
            ctx->SetS32(5, (int)5046272);
            if (!b_t0030)
            {
                ctx->SetS32(4, (int)5046272);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3005552u);
                ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 12208));
                sub_0047C808(ctx, ram);
                bool b_t0031 = ((ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0)) == 0;
                ctx->SetS32(5, (int)5046272);
                if (b_t0031) goto L10;
            }
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3005572u);
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + -840));
            sub_0047C954(ctx, ram);
        // Every path inside the gated block reaches L10, where sub_0047CA6C receives the buffer.
        L10:
            ctx->SetU64(31, (ulong)3005580u);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            sub_0047CA6C(ctx, ram);
        }
        // The address from sub_00344028 is returned in register 2. The saved registers are then
        // restored, the 64-byte frame is released and control passes to OnReturn.
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
