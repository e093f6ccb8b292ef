/*
 * Walks a counted list of 12-byte records held inside the object passed in register 4, and for
 * each record drives a fixed series of calls on other objects. It first saves the callee-saved
 * general and FPU registers in a 592-byte stack frame. For each record it reads two float corner
 * pairs, clamps them to a range from 0 up to a constant, and scales them by the owner's integer
 * width and height. It then fills stack blocks that it passes by pointer to table-dispatched
 * calls, mostly on the object from register 5. Next it splits the rectangle into a grid of columns
 * by rows, each count clamped to at least 2 and at most a limit in the owner, and makes one call
 * per cell. Afterwards it zeroes the record count, restores the saved registers and returns
 * through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Inputs come in guest registers: register 4 is the record owner (copied to r22), register 5 is
/// the object that receives most calls (copied to r18), register 29 is the stack pointer and
/// register 31 the return address; both pointer inputs stay live in callee-saved registers for the
/// whole body.
/// </summary>
public static unsafe void sub_0041BE58(CpuContext* ctx, byte* ram)
{
    // When the dispatcher reports that it handled this entry, the method returns at once, before
    // the frame is built, so no register or stack state is touched here.
    if (RuntimeDispatcher.CheckEntry(0x41BE58, ctx, ram)) return;
    // Opens a 592-byte frame. Offsets 0–332 are scratch blocks and spilled values for the body,
    // and 336–584 hold the saved registers; every offset below is relative to this lowered r29.
    ctx->SetS32(29, ctx->GetS32(29) + -592);
    // Callee-saved vector registers r16–r23 and r30 are saved whole at 352–480, and r31 at 336.
    // The same offsets are read back at the end, so any extra callee-saved register the body
    // starts using must be added both here and in the restore block.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(19));
    // Adding register 0, which reads as zero on MIPS, makes this a plain 64-bit copy; r18 keeps
    // the register-5 object for all later calls.
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(16));
    // r22 keeps the record owner; the record count, record array, width, height and grid limit are
    // all read relative to it.
    ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400, ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(23));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(30));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 336, ctx->GetU64(31));
    // FPU registers F20–F31 are saved one per 8-byte slot from 496 to 584, because the body uses
    // F20–F31 as long-lived working values across calls.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 584, ctx->GetFpuBits(31));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 576, ctx->GetFpuBits(30));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 568, ctx->GetFpuBits(29));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 560, ctx->GetFpuBits(28));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 552, ctx->GetFpuBits(27));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 544, ctx->GetFpuBits(26));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 536, ctx->GetFpuBits(25));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528, ctx->GetFpuBits(24));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 520, ctx->GetFpuBits(23));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 512, ctx->GetFpuBits(22));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 504, ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 496, ctx->GetFpuBits(20));
    // The record count lives at owner offset 676; a count of zero or less skips the whole loop but
    // still reaches the clearing store after it.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 676));
    bool c_cond0 = ctx->GetS64(2) <= 0L;
    // r19 is the record index, set to 0 before the count test; it is reused later as a multiplier,
    // so its current value is parked at frame offset 332 during the grid.
    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
    if (!(c_cond0))
    {
        // Addresses of three stack blocks (sp+96, sp+128, sp+144) are stored at 308, 312 and 320.
        // The argument registers are overwritten by every call, so the addresses are re-read from
        // these slots each time they are needed.
        ctx->SetS32(2, ctx->GetS32(29) + 96);
        ctx->SetS32(3, ctx->GetS32(29) + 128);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 308, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320, ctx->GetU32(4));
        ctx->SetS32(2, 12);
        while (true)
        {
            // F0 is loaded from the zero register's bits, giving 0.0 as the lower bound for the
            // clamp below.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // Mirrors the MIPS signed multiply: the 64-bit product is split into LO (low word) and
            // HI (high word), and only the low 32 bits are used as the byte offset. For example,
            // index 3 gives 36, so the record is at owner+36.
            long _t1 = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)unchecked((int)_t1);
            ctx->HI = (ulong)unchecked((int)(_t1 >> 32));
            ctx->SetS32(3, (int)_t1);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(22));
            // The float at record+236 is the per-record value that is later passed in F12 to each
            // per-cell call.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
            // Clamps that value into the range 0 to the constant in F0 and stores it at sp+304. If
            // 0 ≤ v, it stores min(v, constant); otherwise, including when the comparison fails,
            // it stores 0.0.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
            if (ctx->Cop1Condition == false)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetFpuBits(0));
            }

            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[12] = Ps2Float.Min(ctx->F[12], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetFpuBits(12));
            }

            ctx->SetS32(2, 12);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24));
            ctx->F[8] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(8)));
            long _t2 = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)unchecked((int)_t2);
            ctx->HI = (ulong)unchecked((int)(_t2 >> 32));
            ctx->SetS32(2, (int)_t2);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
            ctx->F[5] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(5)));
            // F10 holds a constant that acts as the largest allowed scaled span on each axis
            // (tested at 103 and 126).
            ctx->SetS32(1, 1124073472);
            ctx->SetFpuBits(10, ctx->GetU32(1));
            // r3 and r5 both come out as the record address (r5 is then advanced to +420), so F2
            // and F0 both load the float at record+420.
            ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(2));
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(22));
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            // Each record holds two float pairs: A at record+228/+232 and B at record+420/+424.
            // Only stack copies are changed from here on; the record itself is never written.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 420));
            ctx->SetS32(5, ctx->GetS32(5) + 420);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(22));
            // F3 = B.x − A.x and F1 = A.x + B.x; the difference becomes the scaled x span and the
            // sum the centre value used when the span is clamped.
            ctx->F[3] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
            ctx->SetS32(6, ctx->GetS32(6) + 228);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            // Working copies go to the frame: sp+0 = B.x, sp+4 = B.y, sp+16 = A.x, sp+20 = A.y.
            // The later clamps rewrite these slots, and every following step reads the clamped
            // values from them.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 232));
            // F9 = (B.x − A.x) × width, the x span in scaled units.
            ctx->F[9] = Ps2Float.Mul(ctx->F[3], ctx->F[8]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // F6 = (A.x + B.x) times a constant; it is the point the x range is rebuilt around
            // when the span is too large.
            ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424));
            // The comparison result is captured into c_cond8 only at 113, after more loads;
            // nothing in between writes Cop1Condition, so the captured value still refers to F10 <
            // F9.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[10], ctx->F[9]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(4));
            ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            // F7 = (B.y − A.y) × height is the y span, and F3 = (A.y + B.y) times the same kind of
            // constant is the y point to rebuild around.
            ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            bool c_cond8 = ctx->Cop1Condition == false;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(2));
            // When the scaled x span exceeds F10, A.x and B.x are rewritten as F6 ∓ F10/(2·width),
            // so (B.x − A.x)·width becomes exactly F10, and F9 is set to F10 to match. For
            // example, if F10 were 100 and width 200, the half-span would be 0.25.
            if (!(c_cond8))
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[8], ctx->F[8]);
                ctx->SetFpuBits(9, ctx->GetFpuBits(10));
                ctx->F[0] = Ps2Float.Div(ctx->F[9], ctx->F[0]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            }

            // Same span limit on y, using owner+28 for height, F3 as the point to rebuild around
            // and F7 as the span, writing sp+20 and sp+4.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[10], ctx->F[7]);
            bool c_cond9 = ctx->Cop1Condition == false;
            // F0 is loaded with B.y whether or not the branch runs; inside the branch it is
            // reloaded after the store, so the next test always sees the possibly rebuilt B.y.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (!(c_cond9))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
                ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                ctx->SetFpuBits(7, ctx->GetFpuBits(10));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                ctx->F[0] = Ps2Float.Div(ctx->F[7], ctx->F[0]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }

            // F21 holds the upper bound constant, and it stays in F21 for the fill values passed
            // later. If B.y exceeds it, B.y is set to the bound and the y span F7 is recomputed as
            // (bound − A.y) × height.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
            bool c_cond10 = ctx->Cop1Condition == false;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            if (!(c_cond10))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
                ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(21));
                ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
                ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            }

            // Same upper clamp for B.x: it is set to F21, and F9 becomes (F21 − A.x) × width.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
            bool c_cond11 = ctx->Cop1Condition == false;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!(c_cond11))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24));
                ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(21));
                ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
                ctx->F[9] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            }

            // F20 = 0.0 becomes the lower bound and is reused from here as a zero fill value. If
            // A.y < 0, A.y is set to 0 and F7 becomes B.y × height.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            bool c_cond12 = ctx->Cop1Condition == false;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (!(c_cond12))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
                ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(20));
                ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            }

            // Lower clamp for A.x: it is set to 0, and F9 becomes B.x × width.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            bool c_cond13 = ctx->Cop1Condition == false;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!(c_cond13))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24));
                ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(20));
                ctx->F[9] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            }

            // Turns the clamped corners into scaled values: x by width and y by height, each then
            // multiplied by the constant in F6 (set at 212).
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24));
            ctx->F[4] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(4)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
            ctx->F[6] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(6)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // 64 is first written to sp+100 and sp+96; the stores at 251–252 later replace both
            // with 128.
            ctx->SetS32(3, 64);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
            // F5 is a second constant; the spans times F5 go to sp+80 (x) and sp+84 (y), while
            // sp+64 and sp+68 are set to 0. The pairs at 64 and 80 give the origin and extent of a
            // second coordinate range, which the grid below steps through.
            ctx->SetS32(1, 1006632960);
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
            ctx->SetS32(1, 981467136);
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[5]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[9], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(20));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->SetS32(10, 1);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(4));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(5));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            // sp+32/36 hold A and sp+48/52 hold B in the scaled units; these blocks are passed by
            // address to the slot-408 call at 381.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
            ctx->SetS32(6, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(2));
            ctx->SetS32(8, 266);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(3));
            ctx->SetS32(4, 128);
            // Builds a block at sp+96 through r5 and r9, which both point there. Its final
            // contents are 128, 128, 266, then twelve zero bytes at +12..+23, then 1 and 1 at +24
            // and +28. It is the argument to the first table call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(3));
            ctx->SetS32(2, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
            ctx->SetS32(7, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(3));
            ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 24, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 28, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20));
            // The unaligned doubleword load-left/right pair reads the eight zero bytes at
            // sp+128..135 into r3, and the store pair writes them to sp+108..115; together with
            // the word at +136 copied to +116, this clears the twelve bytes at sp+108..119.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 115);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 108);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetU32(6));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20));
            // r6 gets an object pointer from a fixed address (base 4849664 plus 1832); the same
            // pointer is fetched again at 728 for the matching call after the grid.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 135);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 128);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 115);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 108);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetU32(8));
            // r16 gets an object pointer from another fixed address below the same base; it is
            // used for the call at 393.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 456));
            // Every indirect call in this method uses one slot layout: an 8-byte table entry
            // holding a signed 16-bit adjustment at the slot and a function address at slot+4. The
            // adjustment is added to the object pointer to form the r4 argument, and r31 is loaded
            // with the guest return address just before the jump.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
            uint ra6_0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C1F4ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra6_0, ctx, ram);
            // The first call's result in r2 is saved at sp+316 because r2 is overwritten at once.
            // It is passed again at 280, used as an object at 394, and passed at 727.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
            ctx->SetU64(31, 0x41C200ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 316, ctx->GetU32(2));
            // Three direct calls share the block at sp+144 as r4: the first takes only that, the
            // second adds the saved result and 5, and the third adds the register-5 object from
            // r18.
            sub_003FE098(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
            ctx->SetS32(6, 5);
            ctx->SetU64(31, 0x41C210ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 316));
            sub_0040B690(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
            ctx->SetU64(31, 0x41C21Cul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003FE168(ctx, ram);
            // Calls the owner's own table (at owner+0) at slot 160 with r5 = 5; its result in r2
            // becomes r5 for the next call, on the register-5 object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, 5);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164));
            uint ra8_1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C234ul);
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra8_1, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300));
            uint ra9_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C250ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra9_2, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 320));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 324));
            uint ra10_3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C268ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra10_3, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(5, 16);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 344));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348));
            uint ra11_4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C284ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra11_4, ctx, ram);
            // Slot 552 takes 2, 2, 2, 1 and 0 in r5–r9 and F12 = 0.0 from F20.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 1);
            ctx->SetS32(5, 2);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 552));
            ctx->SetS32(6, 2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 556));
            ctx->SetS32(7, 2);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            uint ra13_5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C2B0ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            RuntimeDispatcher.CallIndirect(ra13_5, ctx, ram);
            // Slot 480 takes 0, 5 and 0 in r5–r7 and F12 set to a constant.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 480));
            ctx->SetS32(6, 5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 484));
            uint ra12_6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C2D8ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra12_6, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532));
            uint ra17_7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C2F4ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra17_7, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 1);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476));
            uint ra18_8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C318ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra18_8, ctx, ram);
            // Slot 408 receives the address of the zero origin pair (sp+64), the extent pair
            // (sp+80), the scaled A (sp+32), the scaled B (sp+48), and sp+128, which now holds
            // four copies of F21. F12 is also F21.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(7, ctx->GetS32(29) + 32);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312));
            ctx->SetS32(5, ctx->GetS32(29) + 64);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));
            ctx->SetS32(6, ctx->GetS32(29) + 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(21));
            ctx->SetS32(8, ctx->GetS32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(21));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(21));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));
            uint ra22_12 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C358ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra22_12, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
            ctx->SetU64(31, 0x41C364ul);
            ctx->SetS32(5, 2);
            // Direct call with the sp+144 block and 2.
            sub_0040B620(ctx, ram);
            // Calls the fixed-address object from 264 through the table found at its offset 156,
            // slot 16, passing the register-5 object as r5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint ra23_13 = ctx->GetU32(3);
            ctx->SetU64(31, 0x41C37Cul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra23_13, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 316));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 316));
            ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 296));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88));
            ctx->SetS32(16, ctx->GetS32(16) + 296);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92));
            ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
            uint ra24_14 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C3A8ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra24_14, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            uint ra25_15 = ctx->GetU32(3);
            ctx->SetU64(31, 0x41C3BCul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(ra25_15, ctx, ram);
            // Repeats the call series 320, 344, 552 and 480 with the same arguments as the first
            // round. The 528 call at 456 passes 0 instead of 1, and the 472 call at 465 passes 2
            // instead of 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 320));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 324));
            uint ra26_16 = ctx->GetU32(3);
            ctx->SetU64(31, 0x41C3D4ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra26_16, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(5, 16);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 344));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 348));
            uint ra27_17 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C3F0ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra27_17, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(8, 1);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 552));
            ctx->SetS32(6, 2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 556));
            ctx->SetS32(7, 2);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            uint ra28_18 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C41Cul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            RuntimeDispatcher.CallIndirect(ra28_18, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 480));
            ctx->SetS32(6, 5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 484));
            uint ra29_19 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C444ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra29_19, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532));
            uint ra30_20 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C460ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra30_20, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 2);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476));
            uint ra31_21 = ctx->GetU32(2);
            ctx->SetU64(31, 0x41C484ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra31_21, ctx, ram);
            // A.y is parked at sp+324 because F0 is reused for every load here; the grid code
            // reads it back at 489 and 582.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetFpuBits(30, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 324, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // The absolute spans |B.x − A.x| and |B.y − A.y| are formed by negating a negative
            // difference. For example, B.x = 0.2 and A.x = 0.5 give −0.3, which becomes 0.3.
            ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[30]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
            bool c_cond14 = ctx->Cop1Condition;
            if (c_cond14)
            {
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
            }

            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 324));
            ctx->F[2] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
            bool c_cond15 = ctx->Cop1Condition == false;
            ctx->SetFpuBits(6, ctx->GetFpuBits(0));
            if (!(c_cond15))
            {
                ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
            }

            // Both absolute spans are multiplied by a constant and converted to integers: r20 is
            // the column count and r21 the row count.
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(20, unchecked((int)ctx->GetFpuBits(2)));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(21, unchecked((int)ctx->GetFpuBits(1)));
            // Each count is clamped: below 2 it becomes 2 without consulting the limit; otherwise
            // it is capped at the integer at owner+952. For example, 1 → 2, 10 with limit 6 → 6,
            // and 5 with limit 6 → 5.
            ctx->SetU64(2, (ctx->GetS64(20) < 2) ? 1UL : 0);
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 952));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(20)) ? 1UL : 0);
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(20, ctx->GetU64(3));
                }
            }
            else
            {
                ctx->SetS32(20, 2);
            }

            ctx->SetU64(2, (ctx->GetS64(21) < 2) ? 1UL : 0);
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 952));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(21)) ? 1UL : 0);
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(21, ctx->GetU64(3));
                }
            }
            else
            {
                ctx->SetS32(21, 2);
            }

            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(5, ctx->GetU32(20));
            ctx->F[5] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(5)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(4, ctx->GetU32(21));
            ctx->F[4] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(4)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            // The cell steps use signed differences, not the absolute values: F23 = (B.x −
            // A.x)/columns and F26 = (B.y − A.y)/rows. They can be negative, and the grid then
            // walks backwards from A.
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetFpuBits(31, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            ctx->F[2] = Ps2Float.Sub(ctx->F[6], ctx->F[2]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
            // F22 and F25 are the matching steps through the second range: (sp+80 − sp+64)/columns
            // and (sp+84 − sp+68)/rows, from origin F27/F31.
            ctx->F[23] = Ps2Float.Div(ctx->F[3], ctx->F[5]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[27]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[31]);
            ctx->F[26] = Ps2Float.Div(ctx->F[2], ctx->F[4]);
            ctx->F[22] = Ps2Float.Div(ctx->F[1], ctx->F[5]);
            ctx->F[25] = Ps2Float.Div(ctx->F[0], ctx->F[4]);
            // Rows run only when the row count is positive. r3 holds the current row and starts at
            // 0; r2 = row+1 is stored at sp+328 and becomes the next row at 715.
            bool c_cond16 = ctx->GetS64(21) <= 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 332, ctx->GetU32(19));
            if (!(c_cond16))
            {
                ctx->SetS32(2, ctx->GetS32(3) + 1);
                while (true)
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    bool c_cond17 = ctx->GetS64(20) <= 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328, ctx->GetU32(2));
                    if (!(c_cond17))
                    {
                        // Per-row setup. r19 and r30 get constants for the integer mixing step,
                        // F24 a fill constant, and r23/r16 point at the sp+192 and sp+208 blocks
                        // passed to each cell call.
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                        ctx->SetS32(19, 1103495168);
                        ctx->SetS32(1, 1069547520);
                        ctx->SetFpuBits(24, ctx->GetU32(1));
                        ctx->SetU64(19, ctx->GetU64(19) | 20077);
                        ctx->SetU64(30, ctx->GetU64(0) | 65535);
                        ctx->SetS32(23, ctx->GetS32(29) + 192);
                        // Row bounds: F20 = A.y + row·F26 and F28 = F20 + F26 in the first range,
                        // F21 = F31 + row·F25 and F29 = F21 + F25 in the second. For example, with
                        // A.y = 0.2, F26 = 0.1 and row 3: 0.5 and 0.6.
                        ctx->F[1] = Ps2Float.Mul(ctx->F[25], ctx->F[0]);
                        ctx->SetS32(16, ctx->GetS32(29) + 208);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[26], ctx->F[0]);
                        ctx->F[21] = Ps2Float.Add(ctx->F[31], ctx->F[1]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 324));
                        ctx->F[20] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        ctx->F[29] = Ps2Float.Add(ctx->F[21], ctx->F[25]);
                        ctx->F[28] = Ps2Float.Add(ctx->F[20], ctx->F[26]);
                        while (true)
                        {
                            // Column loop. r17 is converted for this cell and then incremented, so
                            // the exit test at 707 compares the next column with the count.
                            ctx->SetFpuBits(0, ctx->GetU32(17));
                            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                            ctx->SetS32(2, 4849664);
                            // Calls slot 40 of the object read from base+1656, with r5 set to a
                            // fixed address; it is made before any cell corner is read back.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            // Cell corners in the first range: sp+128/132 = (A.x + col·F23, F20)
                            // and sp+144/148 = that plus (F23, F26 step) (F28). In the second
                            // range: sp+160/164 and sp+176/180 from F27/F21 and F22/F29.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(20));
                            ctx->SetS32(2, 5767168);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(28));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[23], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(21));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180, ctx->GetFpuBits(29));
                            ctx->SetS32(5, ctx->GetS32(2) + -19736);
                            ctx->F[1] = Ps2Float.Add(ctx->F[27], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[30], ctx->F[0]);
                            ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[22]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(1));
                            ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                            uint ra19_9 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x41C66Cul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ra19_9, ctx, ram);
                            // The float returned in F0 by the slot-40 call is multiplied by a
                            // constant and converted to an integer in r4, which starts the integer
                            // mixing below.
                            ctx->SetS32(1, 1148846080);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->SetS32(13, -1);
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
                            ctx->SetS32(5, ctx->GetS32(29) + 128);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
                            ctx->SetS32(6, ctx->GetS32(29) + 144);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));
                            ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            ctx->SetS32(4, unchecked((int)ctx->GetFpuBits(1)));
                            ctx->SetS32(1, 939524096);
                            ctx->SetFpuBits(6, ctx->GetU32(1));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
                            ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
                            // Two chained steps, each keeping the low 32 bits: first r4 = r4·r19 +
                            // 12345, then r3 = r4·r19 + 12345 (the +12345 for r3 is at 654). Each
                            // result then gives one factor.
                            long _t3 = (long)ctx->GetS32(4) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)unchecked((int)_t3);
                            ctx->HI = (ulong)unchecked((int)(_t3 >> 32));
                            ctx->SetS32(2, (int)_t3);
                            ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(2) + 12345);
                            long _t4 = (long)ctx->GetS32(4) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)unchecked((int)_t4);
                            ctx->HI = (ulong)unchecked((int)(_t4 >> 32));
                            ctx->SetS32(3, (int)_t4);
                            // Signed division by 65536 rounding toward zero: a negative value gets
                            // 65535 added before the arithmetic shift. For example, −70000 becomes
                            // −4465, and the shift gives −1, the same as −70000/65536 truncated.
                            ctx->SetU64(2, (ctx->GetS64(13) < ctx->GetS64(4)) ? 1UL : 0);
                            ctx->SetS32(12, ctx->GetS32(4) + ctx->GetS32(30));
                            if (ctx->GetU64(2) != 0)
                            {
                                ctx->SetU64(12, ctx->GetU64(4));
                            }

                            ctx->SetS32(12, ctx->GetS32(12) >> 16);
                            ctx->SetS32(3, ctx->GetS32(3) + 12345);
                            ctx->SetU64(10, (ctx->GetS64(13) < ctx->GetS64(12)) ? 1UL : 0);
                            ctx->SetU64(2, (ctx->GetS64(13) < ctx->GetS64(3)) ? 1UL : 0);
                            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(30));
                            if (ctx->GetU64(2) == 0)
                            {
                                ctx->SetU64(3, ctx->GetU64(4));
                            }

                            // Signed remainder by 32768 that keeps the dividend's sign: 32767 is
                            // added for negatives, then the value is shifted right and left by 15
                            // and subtracted. For example, 40000 − 32768 = 7232, and −1 stays −1.
                            ctx->SetS32(11, ctx->GetS32(12) + 32767);
                            ctx->SetS32(3, ctx->GetS32(3) >> 16);
                            if (ctx->GetU64(10) != 0)
                            {
                                ctx->SetU64(11, ctx->GetU64(12));
                            }

                            ctx->SetU64(13, (ctx->GetS64(13) < ctx->GetS64(3)) ? 1UL : 0);
                            ctx->SetS32(2, ctx->GetS32(3) + 32767);
                            if (ctx->GetU64(13) != 0)
                            {
                                ctx->SetU64(2, ctx->GetU64(3));
                            }

                            ctx->SetS32(11, ctx->GetS32(11) >> 15);
                            ctx->SetS32(2, ctx->GetS32(2) >> 15);
                            ctx->SetS32(11, (int)((uint)ctx->GetU32(11) << 15));
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 15));
                            ctx->SetS32(12, ctx->GetS32(12) - ctx->GetS32(11));
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                            // Both remainders become floats and are scaled by the constant in F6;
                            // they act as per-cell factors k and m.
                            ctx->SetFpuBits(0, ctx->GetU32(12));
                            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                            ctx->SetFpuBits(1, ctx->GetU32(3));
                            ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                            // The point inside the cell of the second range is u0 + (u1 − u0)·k
                            // and v0 + (v1 − v0)·m, stored at sp+192/196.
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[3]);
                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                            // sp+208 gets F24 three times and then the constant from F2 at +12.
                            ctx->SetS32(1, 1073741824);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196, ctx->GetFpuBits(4));
                            // Per-cell call to slot 408 of the register-5 object. It passes the
                            // first-range corners (sp+128, sp+144), the point at sp+192 twice (r7
                            // and r8), the block at sp+208, and F12 = the clamped record value
                            // from sp+304.
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(14) + 408));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetFpuBits(24));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(24));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(24));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 412));
                            uint ra20_10 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x41C780ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ra20_10, ctx, ram);
                            // The column loop ends once the incremented column is no longer below
                            // the column count.
                            ctx->SetU64(3, (ctx->GetS64(17) < ctx->GetS64(20)) ? 1UL : 0);
                            if (ctx->GetU64(3) == 0)
                            {
                                break;
                            }
                        }
                    }

                    // The next row number comes back from sp+328, and the row loop ends when it
                    // reaches the row count; otherwise it becomes r3 and r2 is set one higher.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(21)) ? 1UL : 0);
                    if (ctx->GetU64(2) == 0)
                    {
                        break;
                    }

                    ctx->SetS32(2, ctx->GetS32(3) + 1);
                }
            }

            // After the grid, slot 232 of the object at base+1832 is called with the result saved
            // at sp+316 as r5.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 316));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 332));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 232));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
            uint ra21_11 = ctx->GetU32(3);
            ctx->SetU64(31, 0x41C7C0ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra21_11, ctx, ram);
            // The count is re-read from owner+676 after all the calls rather than kept in a
            // register, and compared with the restored, already advanced index.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 676));
            ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0);
            bool c_loop = ctx->GetU64(2) != 0;
            ctx->SetS32(2, 12);
            if (!c_loop)
            {
                break;
            }
        }
    }

    // Zeroes the record count. This also happens when the count was zero or negative and no record
    // was processed.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 676, ctx->GetU32(0));
    // Restores the registers saved at entry from the same frame offsets; r31 gets back the
    // caller's return address, which the calls above had overwritten.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 336));
    ctx->SetFpuBits(31, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 584));
    ctx->SetFpuBits(30, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576));
    ctx->SetFpuBits(29, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568));
    ctx->SetFpuBits(28, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 560));
    ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 552));
    ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544));
    ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 536));
    ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 528));
    ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 520));
    ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 512));
    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 504));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 496));
    // Pops the 592-byte frame and hands control back through the dispatcher using the restored
    // return address.
    ctx->SetS32(29, ctx->GetS32(29) + 592);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
