/*
 * Builds a small polygon of float points in a stack buffer, then walks it row by row and hands
 * each row's integer span to sub_001A26F0. Register 5 decides how many points are generated,
 * starting from an angle taken from register 7. Registers 8 and 9 give the centre, and register 6
 * scales the offsets. Registers 4 and 10 are passed through to every sub_001A26F0 call. Points are
 * stored as (x, y) float pairs from the stack pointer upward, with the point count at sp+48. When
 * register 6 is not positive, one call covers the centre alone; otherwise a left index moving
 * forward and a right index moving backward trace the outline from its lowest point.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS8981, IDE1006, CS0078, CS0162

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
	public static unsafe void sub_001A2888(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method exits before the stack pointer is touched, so no
        // frame exists and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x001A2888u, ctx, ram))
            return;

        bool branch;

        // Allocates the 288-byte frame; every spill and reload below is addressed from this new
        // register 29, and the +288 at the end must stay matched with it.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // FPU registers 20 to 27 are saved at offsets 224 to 280, and registers 16 to 23 and 30 as
        // 128-bit values at 80 to 208. The saves are interleaved with argument copies, but each
        // one reads its register before that register is reassigned.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetFpuBits(23));
        // Register 2 points at sp+48, the word that will hold the point count; the pointer itself
        // is kept at sp+52 and reloaded before the count is written.
        ctx->SetS32(2, ctx->GetS32(29) + 48);
        // Moving register 0 into FPU 23 zeroes it; FPU 24, 27 and 26 are copied from it below, so
        // both x positions and both slopes start as zero bits.
        ctx->SetFpuBits(23, ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        // Adding register 0 is a plain 64-bit move. Register 17 takes the angle from register 7,
        // and the following lines copy registers 4, 8, 9, 6 and 10 into 23, 20, 21, 22 and 30, so
        // the inputs remain after the argument registers are reused.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(24));
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        ctx->SetFpuBits(24, ctx->GetFpuBits(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        // Register 4 becomes the buffer base at sp+0; each point's address is derived from it as
        // base + index*8.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        // Register 19, the running point count, and register 18, the number of angled points, both
        // start at 0.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetFpuBits(27));
        ctx->SetU64(30, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetFpuBits(26));
        ctx->SetFpuBits(27, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
        ctx->SetFpuBits(26, ctx->GetFpuBits(24));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // Only angles of 360 or more are reduced; a negative register 7 skips the division and
        // keeps its value.
        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 360L ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetFpuBits(21));
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(20));
        if (!branch)
        {
            ctx->SetS32(2, 360);
            int dividend = ctx->GetS32(17);
            int divisor = ctx->GetS32(2);
            if (divisor == 0)
            {
                ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                ctx->HI = (ulong)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000ul;
                ctx->HI = 0ul;
            }
            else
            {
                ctx->LO = (ulong)(dividend / divisor);
                ctx->HI = (ulong)(dividend % divisor);
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
                RuntimeDispatcher.Break(ctx, ram, 7u);
            // The signed remainder from HI replaces the angle: 400 gives 40, and 720 gives 0.
            ctx->SetU64(3, ctx->HI);
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        }

        ctx->SetS32(2, 30);
        // Register 3 records whether register 5 is below 3. It decides whether a centre point is
        // added and which branch of the count selection below is taken.
        ctx->SetU64(3, (ulong)(ctx->GetS64(5) < 3L ? 1 : 0));
        // The angle advances by 30 per unit of register 5, using the low 32 bits of the product.
        // For example, angle 40 with register 5 equal to 2 becomes 40 + 60 = 100.
        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(6, (int)product);
        branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(6) + ctx->GetS32(17));
        if (!branch)
        {
            // For register 5 below 3, the centre is stored as point 0, as float(register 8) + 0.5
            // and float(register 9) + 0.5. The count becomes 1, so angled points start at sp+8.
            ctx->SetFpuBits(0, ctx->GetU32(20));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            // 0x3F000000 is the single-precision bit pattern of 0.5.
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(1, ctx->GetU32(21));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(19, 1);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        }

        // Angled point count from register 5: 2 gives 3, 1 gives 2, 3 gives 4 and 6 gives 6.
        // Anything else, such as 0, negatives, 4, 5 or 7, leaves 0. With the centre added, the
        // buffer never holds more than 6 pairs, exactly the 48 bytes below the count word.
        ctx->SetS32(2, 2);
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            ctx->SetS32(18, 3);
        }
        else
        {
            branch = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!branch)
            {
                if (ctx->GetU64(5) == ctx->GetU64(2))
                    ctx->SetS32(18, 2);
            }
            else
            {
                ctx->SetS32(2, 3);
                branch = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 6);
                if (!branch)
                {
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                        ctx->SetS32(18, 6);
                }
                else
                {
                    ctx->SetS32(18, 4);
                }
            }
        }

        branch = ctx->GetU64(18) == ctx->GetU64(0);
        // Register 2 is count*8, the byte offset of the next free pair; register 16 adds it to the
        // buffer base.
        ctx->SetS32(2, (int)ctx->GetU32(19) << 3);
        if (!branch)
        {
            // The constant is built in two halves, the upper half loaded here and the lower half
            // ORed in next, before moving to FPU 25. It multiplies each integer angle before the
            // two calls.
            ctx->SetS32(1, 0x3C8E0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xFA2Eul);
            ctx->SetFpuBits(25, ctx->GetU32(1));
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(22, ctx->GetU32(1));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
            do
            {
                // Each pass converts the angle, scales it by FPU 25 and passes it in FPU 12 to
                // sub_0035D600, then to sub_0035D7F0. Each result in FPU 0 is multiplied by
                // float(register 22), offset by the centre coordinate plus 0.5, and stored as x
                // and then y. The angle drops by 60 per point, so 100 yields 100, 40 and -20 for
                // three points.
                ctx->SetFpuBits(21, ctx->GetU32(17));
                ctx->F[21] = Ps2Float.CvtSW((int)ctx->GetFpuBits(21));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetFpuBits(20, ctx->GetU32(22));
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                ctx->SetS32(17, ctx->GetS32(17) + -60);
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[25]);
                // Register 31 is set to the point after the call, so the callee's OnReturn
                // receives a return address.
                ctx->SetU64(31, 0x1A2A10ul);
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                sub_0035D600(ctx, ram);
                ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                ctx->SetFpuBits(1, ctx->GetU32(20));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
                ctx->SetU64(31, 0x1A2A34ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                sub_0035D7F0(ctx, ram);
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                ctx->SetFpuBits(0, ctx->GetU32(21));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
                branch = ctx->GetU64(18) != ctx->GetU64(0);
                // Register 16 advances one pair. The loop ends when register 18 reaches 0, by
                // which time register 19 has been bumped once per point and equals the final
                // count.
                ctx->SetS32(16, ctx->GetS32(16) + 8);
            } while (branch);
        }

        // The count in register 19 is stored at sp+48 through the pointer saved at sp+52.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        branch = ctx->GetS64(22) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
        if (!branch)
        {
            // With register 22 at zero or below, sub_001A26F0 is called once. Registers 5 and 6
            // both carry the centre x from register 20, register 7 the centre y from register 21,
            // and registers 4 and 8 the pass-through values.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1A2A7Cul);
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            sub_001A26F0(ctx, ram);
            // Register 16 is reloaded inside each branch rather than with the other saved
            // registers at the end, so any new path must restore it too.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        }
        else
        {
            // Finds the point with the smallest y. Register 21 holds the best index, starting at
            // 0, and a later point replaces it only when strictly smaller, so ties keep the
            // earliest. With fewer than two points the search is skipped and index 0 is used.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(4, 1);
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 20 is reused as sp+4, the base of the y values, so y of point i lies at
            // register 20 + i*8 and x at sp + i*8.
            ctx->SetS32(20, ctx->GetS32(29) + 4);
            if (!branch)
            {
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(29) + 12);
                do
                {
                    ctx->SetS32(2, (int)ctx->GetU32(21) << 3);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
                    branch = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (branch);
            }

            // The lowest point seeds the right chain in registers 19 and 17 and the left chain in
            // register 16. Register 18, the current row, is its y converted with CvtWS.
            ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(19) << 3);
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(18, (int)ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)ctx->GetU32(16) << 3);

            bool done = false;
            // Each pass emits one row. When the current row equals a chain's vertex y, that chain
            // moves to its next edge. The span is then passed on and both x values step by their
            // slopes.
            while (true)
            {
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                branch = ctx->GetU64(18) != ctx->GetU64(3);
                ctx->SetS32(2, (int)ctx->GetU32(17) << 3);
                if (!branch)
                {
                    do
                    {
                        // The left chain moves forward: register 21 keeps the edge start, and
                        // register 16 goes to the next index, wrapping to 0 when it equals the
                        // count, so with 4 points index 3 goes to 0. Vertices whose integer y
                        // still equals the current row are passed over.
                        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->SetS32(16, ctx->GetS32(21) + 1);
                        ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                        if (ctx->GetU64(2) == 0ul)
                            ctx->SetU64(16, ctx->GetU64(0));
                        // Reaching register 19, the right chain's current start index, means the
                        // chains have met, and the whole scan ends.
                        done = ctx->GetU64(16) == ctx->GetU64(19);
                        ctx->SetS32(4, (int)ctx->GetU32(16) << 3);
                        if (done)
                            break;
                        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(4));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                        branch = ctx->GetU64(18) == ctx->GetU64(3);
                        ctx->SetS32(3, (int)ctx->GetU32(21) << 3);
                    } while (branch);
                    if (done)
                        break;
                    // For the left edge from register 21 to register 16, FPU 23 takes the start x
                    // and FPU 27 the slope (x_new - x_start) / (y_new - y_start), using the y
                    // already in FPU 2. From (10, 0) to (16, 3), x starts at 10 and steps 2 per
                    // row.
                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
                    ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(3));
                    ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[23]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                    ctx->F[27] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                    ctx->SetS32(2, (int)ctx->GetU32(17) << 3);
                }

                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                if (ctx->GetU64(18) == ctx->GetU64(3))
                {
                    do
                    {
                        // The right chain mirrors the left one backward. Register 17 drops by one
                        // and wraps from -1 to count-1, and the scan ends when it meets register
                        // 21, the left edge's start.
                        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(19) + -1);
                        branch = ctx->GetS64(17) >= 0L;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        if (!branch)
                            ctx->SetS32(17, ctx->GetS32(2) + -1);
                        done = ctx->GetU64(17) == ctx->GetU64(21);
                        ctx->SetS32(4, (int)ctx->GetU32(17) << 3);
                        if (done)
                            break;
                        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(4));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                        branch = ctx->GetU64(18) == ctx->GetU64(3);
                        ctx->SetS32(3, (int)ctx->GetU32(19) << 3);
                    } while (branch);
                    if (done)
                        break;
                    // FPU 24 and FPU 26 take the right edge's start x and slope in the same way.
                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
                    ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(3));
                    ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[24]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                    ctx->F[26] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                }

                // Both x values are converted into registers 5 and 6 before being stepped, and the
                // row is copied into register 7 before register 18 increments. So this call gets
                // the current positions, and the next row gets the stepped ones.
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[23]));
                ctx->SetS32(5, (int)ctx->GetFpuBits(0));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[24]));
                ctx->SetS32(6, (int)ctx->GetFpuBits(0));
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->F[23] = Ps2Float.Add(ctx->F[23], ctx->F[27]);
                ctx->F[24] = Ps2Float.Add(ctx->F[24], ctx->F[26]);
                ctx->SetU64(31, 0x1A2C50ul);
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                sub_001A26F0(ctx, ram);
                ctx->SetS32(2, (int)ctx->GetU32(16) << 3);
            }

            // After the chains meet, one last span is passed for the current row, with x values as
            // they stand and no stepping.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[23]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));

            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[24]));
            ctx->SetS32(6, (int)ctx->GetFpuBits(0));
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1A2AB4ul);
            ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
            sub_001A26F0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        }

        // These reloads mirror the spills at the top offset for offset; register 16 is absent
        // because each branch already reloaded it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
        // The frame is released before OnReturn receives the restored return address in register
        // 31.
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
