/*
 * Updates the object passed in register 4, kept in register 18, from a three-float vector that a
 * table-dispatched call writes into the stack frame. Two global gates come first. A squared length
 * below 0.5 then replaces that vector through three helper calls, and the word at object offset
 * 1860 chooses between two paths. One path stores the vector at object+1788, directly or after
 * adding a scaled difference produced by sub_0045E048/sub_0045E180 and clamping, and may also
 * store it at 1656. The other path range-checks the vector against limits from sub_001E4380 and
 * sub_001E4378. Register 29 addresses a 176-byte frame of saved registers and scratch vectors, and
 * the routine leaves through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs come only through ctx registers: register 4 holds the object pointer and register 29
    /// the stack pointer. The ram pointer is the memory block that every Ps2Memory read and write
    /// indexes. The C# method returns nothing; results reach the caller only through memory writes
    /// and registers, and control passes back through OnReturn with register 31.
    /// </summary>
    public static void sub_0030C698(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns at once, before the stack pointer
        // moves, so this exit has no frame or saved registers to undo.
        if (RuntimeDispatcher.CheckEntry(0x30C698u, ctx, ram)) return;
        // Reserves 176 bytes; the matching +176 is the last register change before OnReturn. Frame
        // use: 0-11 working vector, 16-27 second vector, 32 onward helper buffer, 48-56 and 64-72
        // scaled differences, 80 saved register 31, 96-159 saved registers 19, 18, 17 and 16, 160
        // and 168 saved f20 and f21.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        // Register 3 gets the base 0x510000 (5308416). The same base is later reloaded into
        // registers 2 and 16, and fixed offsets from it address shared globals.
        ctx->SetS32(3, (int)5308416);
        // The body overwrites registers 16-19, 31, f20 and f21, so they are spilled here and
        // reloaded in the epilogue. Saving full 128-bit values keeps the upper halves of the
        // general registers intact.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Register 19 = 0x510000 + 19760 = 5328176. This is the global block whose word at 372
        // gates the routine; register 19 is repointed at base + 14712 on one inner path.
        ctx->SetS32(19, (int)(ctx->GetS32(3) + 19760));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Register 31 must be saved because every helper call below overwrites it with its own
        // resume address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        // A zero word at 372 of that block skips the whole body and goes straight to the epilogue.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)372)));
        // Each branch condition is captured in a local before the next statement runs, and that
        // statement executes on both outcomes. Here register 18 receives the object pointer
        // whether or not the gate passes.
        var branchCond_00310F10 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0))));
        if (!branchCond_00310F10)
        {
            // Before each call, register 31 gets a resume address inside this routine; here it is
            // entry 0x30C698 (3196568) + 60 = 3196628.
            ctx->SetU64(31, (ulong)(3196628u));
            sub_00177FC8(ctx, ram);
            // The register 2 result of sub_00177FC8 becomes the first argument of sub_00177F18,
            // with 0 and -1 as the second and third arguments.
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)(3196644u));
            ctx->SetS32(6, (int)-1);
            sub_00177F18(ctx, ram);
            // A zero result from sub_00177F18 ends the routine. Register 5 = 2 is set on both
            // outcomes and becomes the second argument of the indirect call.
            var branchCond_00310F3C = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)2);
            if (!branchCond_00310F3C)
            {
                // Table dispatch: the object at [[19+372]+1520] holds a table pointer at offset 0.
                // The table's entry at 224 is a signed 16-bit adjustment added to the object
                // address to form register 4, and the entry at 228 is the call target. Register 6
                // = stack pointer, so the callee gets the frame's working vector at offset 0.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)372)));
                ctx->SetU64(6, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)1520)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)0)));
                // The cast to short sign-extends the 16-bit entry, so a negative adjustment moves
                // the object pointer backwards.
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)224)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)228)));
                var offsetValue_00310F80 = ctx->GetU32(3);
                // The resume address is entry + 116 = 3196684, and CallIndirect jumps to the
                // address read from table offset 228.
                ctx->SetU64(31, (ulong)(3196684u));
                ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(offsetValue_00310F80, ctx, ram);
                // The first two floats of the working vector are squared and summed, then compared
                // with 0.5. Example: 0.3 and 0.4 give 0.09 + 0.16 = 0.25, so the replacement block
                // runs; 0.6 and 0.5 give 0.61, so it is skipped.
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                // Integer register 1 stages float constants: the bit pattern goes in through
                // SetS32 and moves unchanged into an FPU register. 1056964608 is the IEEE single
                // pattern of 0.5.
                ctx->SetS32(1, (int)1056964608);
                ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                // Clears the third float of the working vector before f20 reads it back, so f20 is
                // 0.0 for the rest of this block.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                var branchCond_00310F88 = !ctx->Cop1Condition;
                ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                if (!branchCond_00310F88)
                {
                    // Registers 16 and 17 point at frame offsets 32 and 16. sub_00253ED0 receives
                    // buffer 32 and the word at [19+372], and sub_00248A48 receives buffers 16 and
                    // 32. The 12 bytes at 16 are then copied over the working vector, and finally
                    // sub_00248BE0 gets buffer 32 and 2.
                    ctx->SetS32(16, (int)(ctx->GetS32(29) + 32));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)372)));
                    ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
                    ctx->SetU64(31, (ulong)(3196752u));
                    ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_00253ED0(ctx, ram);
                    ctx->SetU64(4, (ulong)((long)(ctx->GetU64(17) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(3196764u));
                    ctx->SetU64(5, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_00248A48(ctx, ram);
                    ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                    // LoadDoubleLeft/Right at +7 and +0 together move 8 bytes without needing
                    // 8-byte alignment. With the Read32 at +8 the triple copies a 12-byte,
                    // three-float vector, and every vector copy below uses the same pattern.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (int)2, ctx->GetU32(29) + (uint)23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (int)2, ctx->GetU32(29) + (uint)16);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (int)2, ctx->GetU32(29) + (uint)7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (int)2, ctx->GetU32(29) + (uint)0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(3));
                    ctx->SetU64(31, (ulong)(3196800u));
                    ctx->SetS32(5, (int)2);
                    sub_00248BE0(ctx, ram);
                    // Zeros the third component again, since the copy from frame offset 16 brought
                    // in a value. f20 still holds 0.0 here.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetFpuBits(20));
                }
                // A nonzero word at object+1860 selects the store/adjust path; zero selects the
                // range-check path in the else branch. Register 16 gets the base on both outcomes,
                // and the else path reads the word at base - 22688 through it.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1860)));
                var branchCond_00310FD8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, (int)5308416);
                if (!branchCond_00310FD8)
                {
                    // Chooses between a direct store (label_00311068) and the adjustment logic.
                    // The direct store happens when the pointer at [19+464] is nonzero and its
                    // word at 688 is neither 0 nor 8, or when the global at base + 19504 is zero.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)464)));
                    var branchCond_00310FF4 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (branchCond_00310FF4)
                    {
                        ctx->SetS32(2, (int)5308416);
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)688)));
                        var branchCond_00310FFC = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 3 is preset to 0 on both outcomes, so a zero field at 688
                        // reaches the test as 0 and falls through. Example: field 8 gives 8 ^ 8 =
                        // 0, so register 3 stays 0; field 5 gives 13, register 3 becomes 1, and
                        // the jump is taken.
                        ctx->SetU64(3, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                        if (!branchCond_00310FFC)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 8UL));
                            ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1L : 0L));
                        }
                        var branchCond_00311008 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)5308416);
                        if (branchCond_00311008)
                        {
                            goto label_00311068;
                        }
                    }
                    // Register 2 holds the base on every path reaching here, so this reads the
                    // global at base + 19504. When it is zero the if below is skipped and control
                    // falls through to label_00311068.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)19504)));
                    var branchCond_00311014 = ctx->GetU64(3) == ctx->GetU64(0);
                    if (!branchCond_00311014)
                    {
                        ctx->SetU64(31, (ulong)(3196876u));
                        // Register 16 = 1 allows the second adjustment (gated by the word at
                        // base+14712+160) to run. The first adjustment leaves register 16 at 0
                        // after storing the vector, so at most one of the two runs.
                        ctx->SetS32(16, (int)1);
                        // Same sub_00177FC8 / sub_00177F18 pair as at entry; a zero result skips
                        // the first adjustment.
                        sub_00177FC8(ctx, ram);
                        ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetU64(5, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(31, (ulong)(3196892u));
                        ctx->SetS32(6, (int)-1);
                        sub_00177F18(ctx, ram);
                        ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
                        var branchCond_00311038 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)5308416);
                        if (!branchCond_00311038)
                        {
                            // Register 19 is repointed to base + 14712 = 5323128. Its word at 44
                            // gates this adjustment, and its float at 168 is the scale factor.
                            ctx->SetS32(19, (int)(ctx->GetS32(2) + 14712));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)44)));
                            var branchCond_00311048 = ctx->GetU64(3) == ctx->GetU64(0);
                            if (!branchCond_00311048)
                            {
                                ctx->SetU64(31, (ulong)(3196928u));
                                ctx->SetS32(16, (int)(ctx->GetS32(18) + 1536));
                                // sub_00177530 receives the pointer returned by sub_00177F18 and
                                // returns an address in register 2. The 12-byte vector there is
                                // copied into the working vector, and the write of register 0
                                // clears its third component.
                                sub_00177530(ctx, ram);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, (int)3, ctx->GetU32(2) + (uint)7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, (int)3, ctx->GetU32(2) + (uint)0);
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, (int)3, ctx->GetU32(29) + (uint)7);
                                Ps2Memory.StoreDoubleRight(ctx, ram, (int)3, ctx->GetU32(29) + (uint)0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(4));
                                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
                                ctx->SetU64(31, (ulong)(3196968u));
                                ctx->SetU64(5, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
                                // sub_0045E048 takes object+1536 and the working vector. Only a
                                // zero result leads to sub_0045E180, and only a nonzero result
                                // from that runs the adjustment. Every exit of this block still
                                // stores the working vector at object+1656.
                                sub_0045E048(ctx, ram);
                                var branchCond_00311094 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                                if (!branchCond_00311094)
                                {
                                    // Copies the working vector to frame offset 16 so sub_0045E180
                                    // can write there while the original at 0 stays available for
                                    // the difference.
                                    ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetFpuBits(1));
                                    ctx->SetU64(31, (ulong)(3197008u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetFpuBits(0));
                                    sub_0045E180(ctx, ram);
                                    var branchCond_000D13D0 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                                    if (!branchCond_000D13D0)
                                    {
                                        ctx->SetS32(16, (int)5308416);
                                        // Adds (working - adjusted) times the scale at [19+168] to
                                        // the vector at object+1788, component by component.
                                        // Example: working (10, 4, 0), adjusted (8, 4, 0) and
                                        // scale 0.5 add 1 to the first component only. The scaled
                                        // differences are also kept at frame 48-56.
                                        ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                                        ctx->SetS32(17, (int)(ctx->GetS32(18) + 1788));
                                        ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                                        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                        ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)168));
                                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
                                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                                        ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1788));
                                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                                        // The uint offset 4294944416 wraps in 32-bit addition, so
                                        // this reads base - 22688 = 5285728. That word is the
                                        // argument to both sub_001E4380 and sub_001E4378.
                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944416)));
                                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                                        // f21 = 1.0 (bit pattern 1065353216), the lower bound of
                                        // both clamps below.
                                        ctx->SetS32(1, (int)1065353216);
                                        ctx->SetFpuBits(21, (uint)ctx->GetU32(1));
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetFpuBits(2));
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)52, ctx->GetFpuBits(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1788, ctx->GetFpuBits(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)56, ctx->GetFpuBits(1));
                                        // Register 17 = object+1788, so offsets 4 and 8 are the
                                        // second and third components of that vector.
                                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
                                        ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));
                                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                        ctx->SetU64(31, (ulong)(3197140u));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetFpuBits(2));
                                        sub_001E4380(ctx, ram);
                                        // The integer result of sub_001E4380 is converted to float
                                        // and reduced by 1.0 to give f20, the upper bound for the
                                        // first component. sub_001E4378 gives f2, the bound for
                                        // the second component, the same way.
                                        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944416)));
                                        ctx->SetU64(31, (ulong)(3197164u));
                                        ctx->F[20] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);
                                        sub_001E4378(ctx, ram);
                                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1788));
                                        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                        // Clamps object+1788 into [1.0, f20]. Example: with f20 =
                                        // 99, 120 stores 99 and 0.4 stores 1.0. If f20 is below
                                        // 1.0, any value at or above 1.0 becomes f20.
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[1]);
                                        var branchCond_00311414 = !ctx->Cop1Condition;
                                        ctx->F[2] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);
                                        if (!branchCond_00311414)
                                        {
                                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[20]);
                                            var branchCond_00311420 = !ctx->Cop1Condition;
                                            ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(20));
                                            if (branchCond_00311420)
                                            {
                                                goto label_00311430;
                                            }
                                            // The flag is always 1, so this goto is unconditional;
                                            // the assignment of f21 before the label runs only for
                                            // values below 1.0.
                                            var branchCond_00311418 = 1;
                                            ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(1));
                                            if (branchCond_00311418 != 0)
                                            {
                                                goto label_00311430;
                                            }
                                        }
                                        ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(21));
                                        label_00311430:
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)0, ctx->GetFpuBits(0));
                                        ctx->SetS32(1, (int)1065353216);
                                        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                                        // Same clamp for object+1792 into [1.0, f2], storing f2
                                        // when the value exceeds it and 1.0 when it is below 1.0.
                                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1792));
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                                        var branchCond_00311444 = !ctx->Cop1Condition;
                                        ctx->SetS32(2, (int)(ctx->GetS32(18) + 1792));
                                        if (!branchCond_00311444)
                                        {
                                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                                            var branchCond_00311450 = !ctx->Cop1Condition;
                                            ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(2));
                                            if (!branchCond_00311450)
                                            {
                                                ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(1));
                                            }
                                        }
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)0, ctx->GetFpuBits(0));
                                    }
                                }
                                // Stores the working vector at object+1656 and clears register 16,
                                // so the second adjustment is skipped.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, (int)7, ctx->GetU32(29) + (uint)7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, (int)7, ctx->GetU32(29) + (uint)0);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, (int)7, ctx->GetU32(18) + (uint)1663);
                                Ps2Memory.StoreDoubleRight(ctx, ram, (int)7, ctx->GetU32(18) + (uint)1656);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1664, ctx->GetU32(2));
                                ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                        }
                        // Register 16 is nonzero here only when the first adjustment block was not
                        // entered.
                        var branchCond_000D155C = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)5308416);
                        if (branchCond_000D155C)
                        {
                            goto label_000D17F0;
                        }
                        ctx->SetS32(17, (int)(ctx->GetS32(2) + 14712));
                        // The word at base+14712+160 gates the second adjustment. Register 16
                        // becomes object+1584, the first argument of sub_0045E048 and sub_0045E180
                        // on this path.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)160)));
                        var branchCond_000D1578 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(16, (int)(ctx->GetS32(18) + 1584));
                        if (branchCond_000D1578)
                        {
                            goto label_000D17F0;
                        }
                        ctx->SetU64(5, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
                        ctx->SetU64(31, (ulong)(3197344u));
                        ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                        // A nonzero sub_0045E048 result skips the update. A zero result calls
                        // sub_0045E180, and the update then proceeds without testing what
                        // sub_0045E180 returned.
                        sub_0045E048(ctx, ram);
                        var branchCond_000D15A8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                        if (!branchCond_000D15A8)
                        {
                            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                            ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetFpuBits(1));
                            ctx->SetU64(31, (ulong)(3197384u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetFpuBits(0));
                            sub_0045E180(ctx, ram);
                            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
                            // The difference working - adjusted is computed per component and
                            // stored at frame 64-72. Its length sqrt(dx² + dy² + dz²) is then
                            // compared with the 0.0 taken from register 0.
                            ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                            ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                            ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetFpuBits(6));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetFpuBits(5));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)72, ctx->GetFpuBits(4));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                            ctx->SetFpuBits(1, (uint)ctx->GetU32(0));
                            // Only a length above 0.0 applies the update. Example: a difference of
                            // (3, 4, 0) has length 5, so each component is multiplied by the float
                            // at base+14712+168 and added to object+1788.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                            var branchCond_000D1800 = !ctx->Cop1Condition;
                            ctx->SetS32(2, (int)(ctx->GetS32(18) + 1788));
                            if (!branchCond_000D1800)
                            {
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)168));
                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1788));
                                // The scaled differences overwrite frame 64-72 (first at 64, third
                                // at 72, second at 68). The third is read back from 72 for the
                                // addition at offset 8.
                                ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
                                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)72, ctx->GetFpuBits(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1788, ctx->GetFpuBits(2));
                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)72));
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetFpuBits(2));
                            }
                        }
                        // Whether or not the update ran, the working vector is stored at
                        // object+1656, and control then goes to sub_003093E8.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, (int)5, ctx->GetU32(29) + (uint)7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, (int)5, ctx->GetU32(29) + (uint)0);
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, (int)5, ctx->GetU32(18) + (uint)1663);
                        Ps2Memory.StoreDoubleRight(ctx, ram, (int)5, ctx->GetU32(18) + (uint)1656);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1664, ctx->GetU32(6));
                        goto label_000D17F0;
                    }
                    // Direct store: the working vector is copied into object+1788..1799 without
                    // scaling or clamping, then sub_003093E8 runs.
                    label_00311068:
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (int)3, ctx->GetU32(29) + (uint)7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (int)3, ctx->GetU32(29) + (uint)0);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (int)3, ctx->GetU32(18) + (uint)1795);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (int)3, ctx->GetU32(18) + (uint)1788);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1796, ctx->GetU32(4));
                }
                else
                {
                    // Range-check path: both integer results have 1 subtracted before conversion,
                    // so f20 = result of sub_001E4380 - 1 and f1 = result of sub_001E4378 - 1.
                    // Both calls receive the word at base - 22688.
                    ctx->SetU64(31, (ulong)(3197628u));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944416)));
                    sub_001E4380(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    ctx->SetFpuBits(20, (uint)ctx->GetU32(2));
                    ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                    ctx->SetU64(31, (ulong)(3197652u));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944416)));
                    sub_001E4378(ctx, ram);
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    ctx->SetS32(1, (int)1065353216);
                    ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
                    ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    // Tests 1.0 <= first <= f20, then 1.0 <= second <= f1. Any failure loads the
                    // word at object+1780 into register 3 and reaches label_000D17A4. Example:
                    // with f20 = 99 and f1 = 49, the vector (50, 60) fails on the second
                    // component.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                    var branchCond_000D16C4 = !ctx->Cop1Condition;
                    if (branchCond_000D16C4)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1780)));
                        goto label_000D17A4;
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                    var branchCond_000D16D0 = !ctx->Cop1Condition;
                    // f0 is reloaded with the second component on both outcomes; the path to
                    // label_000D17A0 does not use it.
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                    if (branchCond_000D16D0)
                    {
                        goto label_000D17A0;
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                    var branchCond_000D16E0 = !ctx->Cop1Condition;
                    if (branchCond_000D16E0)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1780)));
                        goto label_000D17A4;
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                    var branchCond_000D16F0 = !ctx->Cop1Condition;
                    if (branchCond_000D16F0)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1780)));
                        goto label_000D17A4;
                    }
                    // In range: the whole vector is stored at object+1788, then the third
                    // component at 1796 is replaced by the float at 1812 plus a float from the
                    // object at [object+0]. That float comes from offset 140 when the object's
                    // word at 440 equals 1, otherwise from 136.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (int)7, ctx->GetU32(29) + (uint)7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (int)7, ctx->GetU32(29) + (uint)0);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (int)7, ctx->GetU32(18) + (uint)1795);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (int)7, ctx->GetU32(18) + (uint)1788);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1796, ctx->GetU32(2));
                    ctx->SetS32(3, (int)1);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)0)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)440)));
                    var branchCond_000D1780 = ctx->GetU64(2) == ctx->GetU64(3);
                    if (branchCond_000D1780)
                    {
                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)140));
                    }
                    else
                    {
                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)136));
                    }
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1812));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // Always taken: after the store, control goes to sub_003093E8.
                    var jumpCond_000D179C = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1796, ctx->GetFpuBits(0));
                    if (jumpCond_000D179C != 0)
                    {
                        goto label_000D17F0;
                    }
                    // Out of range: when the word at object+1780 equals 1 it is replaced by the
                    // word at 1784. Either way the routine skips sub_003093E8 and jumps into the
                    // epilogue.
                    label_000D17A0:
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1780)));
                    label_000D17A4:
                    ctx->SetS32(2, (int)1);
                    var branchCond_000D17B8 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    // Register 16 is restored here because label_000D17D4 comes after the
                    // epilogue's own restore of register 16.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
                    if (branchCond_000D17B8)
                    {
                        goto label_000D17D4;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1784)));
                    var jumpCond_000D17CC = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1780, ctx->GetU32(2));
                    if (jumpCond_000D17CC != 0)
                    {
                        goto label_000D17D4;
                    }
                }
                // Shared tail for the store paths: sub_003093E8 receives the object pointer.
                label_000D17F0:
                ctx->SetU64(31, (ulong)(3197844u));
                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
                sub_003093E8(ctx, ram);
            }
        }
        // Reached from the two gate exits and after sub_003093E8; the out-of-range path enters at
        // label_000D17D4 below with register 16 already restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        label_000D17D4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)80)));
        ctx->SetFpuBits(21, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)168));
        ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)160));
        // Releasing the frame must come after every frame read; OnReturn then receives the
        // restored return address from register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
