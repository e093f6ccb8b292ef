/*
 * Reads a vector of three 32-bit values from a 3-D grid owned by the object in r5 and writes it to
 * the 12-byte buffer whose address is in r4. When a coordinate lies outside the grid, it extends
 * the grid past that edge instead of only clamping. The coordinates in r7, r8 and r9 are clamped
 * into [0, dim-1] against the sizes at object offsets 132, 136 and 140. The entry is then read at
 * element index (cx*dimY + cy)*dimZ + cz from a data pointer fetched at [obj+148] + r6*12. If
 * nothing was clamped, that entry is written out at once. Otherwise, for each out-of-range axis,
 * the function calls itself on two or three grid points stepping inward from the clamped edge (P0,
 * P1, P2), keeping the other two coordinates as passed, and adds a correction built from their
 * differences: P0 - P1 directly, or, with three points, a vector that sub_003CA280 produces from
 * P0 - P1 and P1 - P2. All guest state lives in ctx registers and a 304-byte frame in ram.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry r4 is the output pointer, r5 the grid object, r6 a selector into the table at
    /// obj+148, and r7, r8, r9 the coordinates that the local names call x, y and z. Frame slots
    /// used below: sp+0..8 hold the running result; sp+16..24, 32..40 and 48..56 hold P0, P1 and
    /// P2; sp+64..72 is the buffer that nested calls and sub_003CA280 fill; sp+80..88 and
    /// sp+96..104 (sp+112..120 in the upper-x case) hold the differences; sp+128 holds the output
    /// pointer; sp+144 holds the saved r31.
    /// </summary>
    public static void sub_003CA460(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely: no frame
        // is reserved, no register is saved and the output buffer is not written.
        if (RuntimeDispatcher.CheckEntry(0x003CA460u, ctx, ram)) return;
        // Each nested call of this function reserves its own 304 bytes below this frame. A nested
        // call therefore reaches this frame's slots only through the sp+64 pointer it receives in
        // r4.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        // r10 = -1 is the lower bound for the "greater than -1" tests below, so a coordinate of
        // exactly 0 counts as non-negative and is left unchanged.
        ctx->SetS32(10, -1);
        // The callee-saved registers r16-r23 and r30 are stored in full 128 bits and r31 in 64
        // bits. Each store happens before its register is first overwritten, even though the
        // stores are interleaved with the argument moves.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        // r16 holds the grid object for the whole call. It is the r5 handed to every nested call
        // and to sub_003CA280, and the base for every re-read of the three sizes.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        // r18 starts at 0, which is what the first coordinate clamps to when it is negative. It is
        // replaced by the coordinate itself only when the coordinate is greater than -1.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        // r19 keeps the table selector. It is passed unchanged to every nested call, so the whole
        // recursion reads from the same grid.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        // r20 and r21 keep the second and first coordinates exactly as passed. They are compared
        // with their clamped copies later and are forwarded unchanged to the nested calls of the
        // other axes.
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
        // r3 = 1 when x > -1, that is x >= 0. In that case r18 takes x; otherwise r18 stays 0.
        // Example: x = -3 leaves r18 = 0, and x = 2 gives r18 = 2.
        ctx->SetU64(3, (ulong)(ctx->GetS64(10) < ctx->GetS64(21) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
        if (ctx->GetU64(3) != 0) { ctx->SetU64(18, ctx->GetU64(21)); }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        // r30 = 0 is the lower clamp default for the second coordinate, in the same way r18 = 0 is
        // for the first.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        // Only the low 64 bits of r31 are saved. They are restored just before
        // RuntimeDispatcher.OnReturn, because each nested call loads r31 with its own value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        // The third coordinate is kept twice. r22 stays as passed, while r23 is clamped below, so
        // comparing the two shows whether z was clamped.
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(23) + ctx->GetU64(0));
        // r6 = 12 is the size in bytes of one grid entry (three 4-byte words). It scales both the
        // selector and the element index.
        ctx->SetS32(6, 12);
        // The sizes are read from the object at offset 132 (first axis), 136 (second axis) and 140
        // (third axis), and r2 becomes dimX - 1, the upper bound for x.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
        // Upper clamp for x: if dimX - 1 < r18, then r18 = dimX - 1. Example: with dimX = 4, x = 5
        // gives r18 = 3, and x = -3 stays at 0.
        ctx->SetU64(3, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
        if (ctx->GetU64(3) != 0) { ctx->SetU64(18, ctx->GetU64(2)); }
        // r2 = 1 when y >= 0. The multiply after this line forms cx*dimZ in r5. Like every
        // multiply here, it also sets LO and HI, and only the low 32 bits of the product are kept,
        // so large products wrap.
        ctx->SetU64(2, (ulong)(ctx->GetS64(10) < ctx->GetS64(20) ? 1 : 0));
        { long __r = (long)ctx->GetS32(18) * (long)ctx->GetS32(7); ctx->LO = unchecked((ulong)(int)__r); ctx->HI = unchecked((ulong)(int)(__r >> 32)); ctx->SetS32(5, unchecked((int)__r)); }
        // r3 = dimY - 1, the upper bound for the second coordinate.
        ctx->SetS32(3, ctx->GetS32(8) + -1);
        // Lower then upper clamp for y: r30 becomes y when y >= 0, and dimY - 1 when that is
        // smaller. Example: dimY = 5 and y = 9 give r30 = 4.
        if (ctx->GetU64(2) != 0) { ctx->SetU64(30, ctx->GetU64(20)); }
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(30) ? 1 : 0));
        // r10 is reused for the z >= 0 test, because its -1 bound is no longer needed after this
        // comparison.
        ctx->SetU64(10, (ulong)(ctx->GetS64(10) < ctx->GetS64(23) ? 1 : 0));
        if (ctx->GetU64(2) != 0) { ctx->SetU64(30, ctx->GetU64(3)); }
        // A negative z clamps r23 to 0. The two multiplies after this line give cx*dimZ*dimY in r5
        // and cy*dimZ in r9.
        if (ctx->GetU64(10) == 0) { ctx->SetU64(23, ctx->GetU64(0)); }
        { long __r = (long)ctx->GetS32(5) * (long)ctx->GetS32(8); ctx->LO = unchecked((ulong)(int)__r); ctx->HI = unchecked((ulong)(int)(__r >> 32)); ctx->SetS32(5, unchecked((int)__r)); }
        { long __r = (long)ctx->GetS32(30) * (long)ctx->GetS32(7); ctx->LO = unchecked((ulong)(int)__r); ctx->HI = unchecked((ulong)(int)(__r >> 32)); ctx->SetS32(9, unchecked((int)__r)); }
        // r7 = dimZ - 1, the upper bound for the third coordinate. The first argument register is
        // no longer needed after this point.
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        // r3 receives the table pointer stored at obj+148. The selector offset is added to it a
        // few steps later.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        // If dimZ - 1 < r23, then r23 = dimZ - 1. The multiply after this line gives r8 = r19*12,
        // the byte offset of the selected 12-byte record.
        ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(23) ? 1 : 0));
        { long __r = (long)ctx->GetS32(19) * (long)ctx->GetS32(6); ctx->LO = unchecked((ulong)(int)__r); ctx->HI = unchecked((ulong)(int)(__r >> 32)); ctx->SetS32(8, unchecked((int)__r)); }
        if (ctx->GetU64(2) != 0) { ctx->SetU64(23, ctx->GetU64(7)); }
        // The output pointer is parked at sp+128 because r4 is reused as the argument for nested
        // calls and for sub_003CA280.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
        // r5 = cx*dimZ*dimY + cy*dimZ + cz, with x outermost and z varying fastest. Example: dims
        // (4,5,6) and clamped (2,3,1) give 2*30 + 3*6 + 1 = 79. The multiply that follows turns
        // this into a byte offset: 79*12 = 948.
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(9));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(23));
        { long __r = (long)ctx->GetS32(5) * (long)ctx->GetS32(6); ctx->LO = unchecked((ulong)(int)__r); ctx->HI = unchecked((ulong)(int)(__r >> 32)); ctx->SetS32(5, unchecked((int)__r)); }
        // r3 = [obj+148] + r19*12 addresses the selected record. The first word of that record is
        // the base address of this grid's entries.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
        // r2 = entry base + index*12, the address of the entry at the fully clamped coordinates.
        // With the example above, this is the base + 948.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        // The three words of the entry are copied into sp+0..8 through the FPU registers. This
        // copy is the running result that every correction block adds to.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // The first coordinate counts as clamped when r21 (as passed) differs from r18 (clamped).
        // Equality means it already lay within [0, dimX-1].
        bool xClamped = !(ctx->GetU64(21) == ctx->GetU64(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        // Fast path: only when none of the three coordinates was changed by clamping does control
        // go straight to L7 and write the entry as read. Any clamped axis goes to L0.
        if (!xClamped)
        {
            bool yClamped = !(ctx->GetU64(20) == ctx->GetU64(30));
            // f0 is loaded before the y test so that both targets, L0 and L7, find the first
            // component already in f0.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (yClamped) goto L0;
            bool zInRange = ctx->GetU64(22) == ctx->GetU64(23);
            // r2 takes the output pointer that L7 writes through. On this path the slow-path
            // reload at L6 is skipped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            if (zInRange) goto L7;
        }
        // A clamped first coordinate arrives here without f0 loaded, so it is loaded before
        // falling into L0.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        L0: ;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // The result is copied into the P0 slot. Each correction block that runs overwrites this
        // slot with its own first neighbour before reading it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        // A negative first coordinate selects the lower-x block. Here r18 = 0, and the neighbours
        // are taken at 0, 1 and 2.
        bool xNonNegative = ctx->GetS64(21) >= 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
        if (!xNonNegative)
        {
            // r17 = sp+64 is kept in a callee-saved register so that r4 can be reset after each
            // nested call. A nested call can leave r2-r11 and the FPU registers changed, while it
            // restores r16-r23 and r30.
            ctx->SetS32(17, ctx->GetS32(29) + 64);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            // The nested call receives the clamped first coordinate but the second and third
            // coordinates as passed, so it applies any y or z correction itself and returns P0 at
            // sp+64.
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            // r31 is loaded as the link value for the nested call, which hands it to
            // RuntimeDispatcher.OnReturn. This call's own r31 is already saved at sp+144.
            ctx->SetU64(31, 3974548ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            // The left/right doubleword pair moves the first 8 bytes of the nested result into r2,
            // and the following word load takes bytes 8..11. Together they copy the 12-byte P0
            // from sp+64 to sp+16..24.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
            // P1 is requested one step inward, at cx + 1 = 1. The second and third coordinates are
            // still as passed.
            ctx->SetS32(7, ctx->GetS32(18) + 1);
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3974600ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            // dimX is read again from the object because r2 was overwritten by the copies and by
            // the nested call. It decides between the two-point and three-point paths.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
            // P1 is copied from sp+64 to sp+32..40 in the same 8-plus-4-byte way.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(4));
            // With fewer than three points on this axis, only P0 and P1 exist, so the two-point
            // path is taken. Example: dimX = 2 skips the third nested call and sub_003CA280.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
            bool fewerThanThree = !(ctx->GetU64(2) == 0);
            // This load runs on both paths. The two-point code uses it as P1's first component,
            // and the three-point code reloads it.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!fewerThanThree)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                // P2 is requested at cx + 2 = 2. The three-point path needs dimX >= 3, which the
                // test above ensured.
                ctx->SetS32(7, ctx->GetS32(18) + 2);
                ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 3974668ul);
                ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                sub_003CA460(ctx, ram);
                // P2 is copied from sp+64 to sp+48..56, after which the sp+64 buffer is free for
                // sub_003CA280.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 64u);
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(11));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003CA280 receives r4 = sp+64 for its result, r5 = the grid object, r6 =
                // sp+80 and r7 = sp+96, where the two difference vectors are built next.
                ctx->SetS32(6, ctx->GetS32(29) + 80);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                // Component by component, this forms D0 = P0 - P1 in f0..f2 and D1 = P1 - P2 in
                // f5, f3, f4. Example: P0 = 1, P1 = 4, P2 = 9 give D0 = -3 and D1 = -5.
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[8]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                // D0 is stored at sp+80..88 and D1 at sp+96..104. These are the buffers r6 and r7
                // point at.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                ctx->SetU64(31, 3974796ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(4));
                // After sub_003CA280 returns, this code reads its output from sp+64..72 as the
                // correction vector to add.
                sub_003CA280(ctx, ram);
                // The result at sp+0..8 gains the vector from sp+64..72 one component at a time.
                // Each addition goes through Ps2Float.Add instead of the host float operator.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                // After the third component is stored, the jump to L1 is always taken, so the
                // two-point code below runs only when dimX < 3.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                { int __cond = (1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2)); if (__cond != 0) goto L1; }
            }
            // Two-point path: result += P0 - P1. Example: dimX = 2, raw entry (1,2,3), P0 =
            // (1,2,3), P1 = (4,6,8) give (-2,-2,-2). The correction does not scale with distance,
            // so x = -1 and x = -5 give the same value.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            // The difference P0 - P1 is also stored at sp+64..72, beside the updated result at
            // sp+0..8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
        }
        L1: ;
        // dimX - 1 is recomputed from the object because r2 no longer holds it after the lower-x
        // block or the earlier branches.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // r2 = 1 when dimX - 1 < x, that is when the first coordinate lies past the upper edge.
        // Example: dimX = 4 and x = 7 give 3 < 7, so this block runs with cx = 3.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(21) ? 1 : 0));
        bool xWithinUpper = ctx->GetU64(2) == 0;
        // r17 is set to sp+64 before the test, so the block below can reset r4 after each nested
        // call just as the lower block does.
        ctx->SetS32(17, ctx->GetS32(29) + 64);
        if (!xWithinUpper)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            // P0 is taken at cx = dimX - 1, with the second and third coordinates as passed.
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3974976ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 64u);
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            // P0 is copied into sp+16..24 from the sp+64 buffer filled by the nested call.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(11));
            // P1 lies one step inward from the upper edge, at cx - 1. Example: dimX = 4 gives
            // index 2.
            ctx->SetS32(7, ctx->GetS32(18) + -1);
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3975028ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            // dimX is re-read so the three-point test matches the lower-x block's rule.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
            bool fewerThanThree = !(ctx->GetU64(2) == 0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!fewerThanThree)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // P2 is at cx - 2, two steps inward. Example: dimX = 4 gives index 1, which exists
                // because dimX >= 3.
                ctx->SetS32(7, ctx->GetS32(18) + -2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 3975096ul);
                ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                sub_003CA460(ctx, ram);
                // P2 is moved from sp+64 to sp+48..56 through r11 and r2.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 64u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // In this block r7 points at sp+112 instead of sp+96, so D1 = P1 - P2 is written
                // to sp+112..120. The r6 buffer at sp+80 is the same as in the other blocks.
                ctx->SetS32(6, ctx->GetS32(29) + 80);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(7, ctx->GetS32(29) + 112);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                // D0 = P0 - P1 and D1 = P1 - P2 are formed here with the inward neighbours. At the
                // upper edge, P1 lies at a lower index than P0.
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[8]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                // D1 goes to sp+112..120, the address passed in r7 for this call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(3));
                ctx->SetU64(31, 3975224ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(4));
                // The correction vector is again read back from sp+64..72 after this call and
                // added to sp+0..8.
                sub_003CA280(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                // The three sums overwrite the running result in place. Any y or z block below
                // adds on top of this value.
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                { int __cond = (1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2)); if (__cond != 0) goto L2; }
            }
            // Two-point path for the upper edge: result += P0 - P1, with P1 = the value at cx - 1.
            // Example: dimX = 2, x = 4 gives cx = 1, P0 at index 1 and P1 at index 0.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            // As in the lower-x block, the difference is also left in sp+64..72.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
        }
        L2: ;
        // When y >= 0 there is no lower-y block. dimY is loaded into r2 only so that the shared
        // upper-bound test after this if/else can subtract 1 from it.
        if (!(ctx->GetS64(20) < 0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
        }
        else
        {
            // Lower-y block: the nested calls take x as passed (r21), the clamped y from r30 (0
            // here) and z as passed (r22). Each call therefore applies any x or z correction
            // itself.
            ctx->SetS32(17, ctx->GetS32(29) + 64);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            // r8 carries the clamped second coordinate. The first and third coordinates are the
            // originals, so this axis is the one resolved here.
            ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 3975396ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 64u);
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(11));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            // P1 is at cy + 1 = 1 along the second axis.
            ctx->SetS32(8, ctx->GetS32(30) + 1);
            ctx->SetU64(31, 3975448ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            // dimY, from offset 136, decides between two and three points for this axis.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
            // Example: dimY = 2 takes the two-point path, and dimY = 5 takes the three-point path
            // through sub_003CA280.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
            bool fewerThanThree = !(ctx->GetU64(2) == 0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!fewerThanThree)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                // P2 is at cy + 2 = 2.
                ctx->SetS32(8, ctx->GetS32(30) + 2);
                ctx->SetU64(31, 3975516ul);
                ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                sub_003CA460(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 64u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Both difference buffers are the same as in the lower-x block: sp+80 for D0 and
                // sp+96 for D1.
                ctx->SetS32(6, ctx->GetS32(29) + 80);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[8]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                ctx->SetU64(31, 3975644ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(4));
                // The vector read back from sp+64 after this call becomes the y correction added
                // to the running result.
                sub_003CA280(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                { int __cond = (1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2)); if (__cond != 0) goto L3; }
            }
            // Two-point y correction: result += P0 - P1, where both points are taken along the
            // second axis with x and z as passed.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
            // Both the two-point path and the jump from the three-point path join here. dimY is
            // re-read because r2 was overwritten on both routes.
            L3: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
        }
        // Upper-y test: the block below runs when dimY - 1 < y. Example: dimY = 5 and y = 6 give
        // cy = 4.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(20) ? 1 : 0));
        bool yWithinUpper = ctx->GetU64(2) == 0;
        // r17 is set again even though it already holds sp+64. Every axis test is preceded by this
        // same setup.
        ctx->SetS32(17, ctx->GetS32(29) + 64);
        if (!yWithinUpper)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            // Upper-y nested calls keep x (r21) and z (r22) as passed and vary only the second
            // coordinate, starting at cy = dimY - 1.
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 3975824ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 64u);
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(11));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            // P1 is at cy - 1, one step inward from the upper edge.
            ctx->SetS32(8, ctx->GetS32(30) + -1);
            ctx->SetU64(31, 3975876ul);
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            // dimY is fetched from offset 136 for the three-point test after the second nested
            // call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
            bool fewerThanThree = !(ctx->GetU64(2) == 0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!fewerThanThree)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // P2 is at cy - 2. Example: dimY = 5 gives index 2.
                ctx->SetS32(8, ctx->GetS32(30) + -2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3975944ul);
                ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                sub_003CA460(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 64u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Unlike the upper-x block, this block passes sp+96 for D1.
                ctx->SetS32(6, ctx->GetS32(29) + 80);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[8]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                ctx->SetU64(31, 3976072ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(4));
                // The correction for the upper y edge comes back in sp+64..72.
                sub_003CA280(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                { int __cond = (1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2)); if (__cond != 0) goto L4; }
            }
            // Two-point path: the result gains P0 - P1, with P1 taken one step below the top edge.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
        }
        L4: ;
        // When z >= 0 there is no lower-z block, and dimZ is loaded only for the upper test that
        // follows.
        if (!(ctx->GetS64(22) < 0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        }
        else
        {
            // Lower-z block: nested calls take x (r21) and y (r20) as passed and the clamped z
            // from r23, which is 0 here.
            ctx->SetS32(17, ctx->GetS32(29) + 64);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3976244ul);
            // r9 is the only coordinate taken from a clamped copy. r22 still holds the original
            // third coordinate.
            ctx->SetU64(9, ctx->GetU64(23) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 64u);
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(11));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3976296ul);
            // P1 is at cz + 1. The order of the r31 and r9 setup does not matter, because both are
            // set before the call.
            ctx->SetS32(9, ctx->GetS32(23) + 1);
            sub_003CA460(ctx, ram);
            // dimZ comes from offset 140. It chooses between two and three neighbours along the
            // third axis.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
            bool fewerThanThree = !(ctx->GetU64(2) == 0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!fewerThanThree)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 3976364ul);
                // P2 is at cz + 2, requested only when dimZ >= 3.
                ctx->SetS32(9, ctx->GetS32(23) + 2);
                sub_003CA460(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 64u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The same sp+80 and sp+96 buffers hold D0 and D1 for the third axis.
                ctx->SetS32(6, ctx->GetS32(29) + 80);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[8]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                ctx->SetU64(31, 3976492ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(4));
                // The returned vector at sp+64 is added to the running result as the z correction.
                sub_003CA280(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                { int __cond = (1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2)); if (__cond != 0) goto L5; }
            }
            // Two-point z correction: result += P0 - P1, computed with Ps2Float arithmetic.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
            // Both z paths meet here. dimZ is reloaded for the upper-z test because r2 was
            // overwritten.
            L5: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        }
        // Upper-z test: the block below runs when dimZ - 1 < z. Example: dimZ = 6 and z = 8 give
        // cz = 5.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(22) ? 1 : 0));
        bool zWithinUpper = ctx->GetU64(2) == 0;
        // r17 is again set to sp+64 ahead of the possible nested calls.
        ctx->SetS32(17, ctx->GetS32(29) + 64);
        if (!zWithinUpper)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3976672ul);
            // P0 is at cz = dimZ - 1, with the first and second coordinates as passed.
            ctx->SetU64(9, ctx->GetU64(23) + ctx->GetU64(0));
            sub_003CA460(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 64u);
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(11));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3976724ul);
            // P1 is at cz - 1.
            ctx->SetS32(9, ctx->GetS32(23) + -1);
            sub_003CA460(ctx, ram);
            // dimZ is re-read for the three-point test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
            bool fewerThanThree = !(ctx->GetU64(2) == 0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!fewerThanThree)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                // P2 is at cz - 2. The r5 argument is set last in this block, just before the
                // call.
                ctx->SetS32(9, ctx->GetS32(23) + -2);
                ctx->SetU64(31, 3976792ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003CA460(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 64u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 80);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                // As in the y blocks, sp+96 receives D1 here.
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[8]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                ctx->SetU64(31, 3976920ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(4));
                // This call's output at sp+64 is added as the upper-z correction.
                sub_003CA280(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                { int __cond = (1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2)); if (__cond != 0) goto L6; }
            }
            // Two-point upper-z correction: result += P0 - P1.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
        }
        // Every slow path ends here. The output pointer and the first result component are
        // reloaded because the correction blocks overwrote r2 and f0.
        L6: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The fast path joins here with f0 and r2 already loaded from the entry copy and from
        // sp+128.
        L7: ;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // The first component is stored before the register restores. The other two are stored
        // after r5 receives the output pointer again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
        // The saved registers are restored from their frame slots. This keeps r16-r23, r30 and r31
        // unchanged for the caller, and the caller may itself be an outer level of this recursion
        // relying on r16-r23.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        // r2 still holds the output pointer at this point, but it is fetched again into r5 for the
        // last two stores. r5 is not among the restored registers.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        // The second and third components go to output+4 and output+8, completing the 12-byte
        // result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(2));
        // Releases the 304-byte frame, so the caller's sp is the same as on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        // Control returns through the dispatcher using the r31 value restored from sp+144.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
