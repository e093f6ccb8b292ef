/*
 * Implements a group of small routines over an emulated PS2 CPU context and RAM: each takes its
 * arguments from numbered integer and FPU registers in ctx, works on memory through Ps2Memory,
 * leaves its result in register 2 or in memory, and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. Several routines handle boxes stored as two float triples, the first
 * at offsets 0–8 and the second at 12–20: one widens such a box over an array of points, two build
 * one around a point, and one writes out all eight mixed corners. Others store the word 4929248 at
 * the address in register 4, forward to another routine after setting one argument, dispatch
 * through a table reached from an object's first word, or read fields near address 5996752.
 * Routines that make nested calls first save register 31 in a frame below register 29 and reload
 * it before returning, since each call overwrites it.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003D9360(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped and the routine returns at
            // once; every routine below opens with the same check.
            if (RuntimeDispatcher.CheckEntry(4035424, ctx, ram))
                return;
            // Register 3 is the corner index and starts at zero; register 0 is the MIPS zero
            // register, so adding it to itself gives 0 and adding it to another register is a
            // plain copy.
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            do
            {
                // Bit 0 of the index picks the first component: clear reads offset 0 of the source
                // at register 4, set reads offset 12. Bits 1 and 2 do the same for offsets 4/16
                // and 8/20, so index 5 (binary 101) yields the values at offsets 12, 4 and 20.
                ctx->SetU64(2, (ctx->GetU64(3) & 1));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                else
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12)));
                };
                ctx->SetU64(2, (ctx->GetU64(3) & 2));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
                }
                else
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16)));
                };
                ctx->SetU64(2, (ctx->GetU64(3) & 4));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8)));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20)));
                };
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(2));
                // The index is bumped between the stores, so the bound check below sees the next
                // index and the loop runs exactly 8 times, writing 96 bytes as consecutive 12-byte
                // triples starting at register 5.
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), ctx->GetFpuBits(1));
                ctx->SetU64(2, ((ctx->GetS64(3) < 8) ? ((ulong)(1)) : ((ulong)(0))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8), ctx->GetFpuBits(0));
                // Register 5 ends 96 bytes past where it started.
                ctx->SetS32(5, (ctx->GetS32(5) + 12));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D93C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4035528, ctx, ram))
                return;
            // Register 9 keeps the start of the point array (12-byte float triples) and register 6
            // the point count; register 4 points at a box whose first triple is lowered and second
            // triple raised in place, so it must already hold bounds before the call.
            ctx->SetU64(9, (ctx->GetU64(5) + ctx->GetU64(0)));
            // A count of zero or less skips all work and leaves the box unchanged.
            bool bc_3D93E8 = (ctx->GetS64(6) <= 0);
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            if ((bc_3D93E8 == false))
            {
                ctx->SetS32(8, 12);
                // Point i starts at byte offset i*12; the 64-bit product is also split into LO and
                // HI, and its low 32 bits become the offset, 0 on the first pass.
                long tmp_3D9428 = ((long)(ctx->GetS32(3)) * (long)(ctx->GetS32(8)));
                ctx->LO = ((ulong)((int)(tmp_3D9428)));
                ctx->HI = ((ulong)((int)((tmp_3D9428 >> 32))));
                ctx->SetS32(2, ((int)(tmp_3D9428)));
                bool bc_3D9440;
                do
                {
                    // Register 7 counts 2, 1, 0 and the inner loop stops once it goes negative, so
                    // it covers exactly three components.
                    ctx->SetS32(7, 2);
                    // Register 5 walks the components of point i and register 3 the first triple
                    // of the box; register 2 holds i+1 meanwhile.
                    ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(9)));
                    ctx->SetS32(2, (ctx->GetS32(3) + 1));
                    ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
                    do
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // A component below the first triple's value replaces it; only otherwise
                        // is it compared with the matching value 12 bytes on and replaces that if
                        // larger. Example: bounds (0,0,0)-(1,1,1) and point (2,-1,0.5) become
                        // (0,-1,0)-(2,1,1).
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if ((ctx->Cop1Condition == false))
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            if ((ctx->Cop1Condition != false))
                            {
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12), ctx->GetFpuBits(1));
                            }
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                        }
                        ctx->SetS32(3, (ctx->GetS32(3) + 4));
                        ctx->SetS32(7, (ctx->GetS32(7) + -1));
                        ctx->SetS32(5, (ctx->GetS32(5) + 4));
                    } while (!(ctx->GetS64(7) < 0));
                    // Register 3 becomes i+1 and the outer loop repeats while that is below the
                    // count; the next offset is multiplied even on the last pass, so register 2
                    // ends as count*12.
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(6)) ? ((ulong)(1)) : ((ulong)(0))));
                    bc_3D9440 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    long tmp_3D9448 = ((long)(ctx->GetS32(3)) * (long)(ctx->GetS32(8)));
                    ctx->LO = ((ulong)((int)(tmp_3D9448)));
                    ctx->HI = ((ulong)((int)((tmp_3D9448 >> 32))));
                    ctx->SetS32(2, ((int)(tmp_3D9448)));
                } while (bc_3D9440);
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9448(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4035656, ctx, ram))
                return;
            // Builds a box around the triple at register 5 with half-size F[12]: the first triple
            // at register 4 gets each component minus F[12], the second (offsets 12 to 20) each
            // plus F[12]. Example: point (1,2,3) with F[12] = 0.5 gives (0.5,1.5,2.5) and
            // (1.5,2.5,3.5).
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // Register 2 is the base of the second triple, register 4 plus 12, and is left holding
            // that address on return.
            ctx->SetS32(2, (ctx->GetS32(4) + 12));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[12]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetFpuBits(0));
            // The point is read again after the first triple is stored, so if the output starts at
            // the same address as the input these reads see the lowered values.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[12]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetFpuBits(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9498(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4035736, ctx, ram))
                return;
            // Same construction, but the half-size is a fourth float at offset 12 of the source,
            // so the source is a 16-byte record of x, y, z and radius; the radius is read once for
            // each half.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12)));
            ctx->SetS32(2, (ctx->GetS32(4) + 12));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetFpuBits(2));
            // The source is reloaded here, so an output area overlapping the source changes what
            // this half reads.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetFpuBits(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9510(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4035856, ctx, ram))
                return;
            // Reserves a 16-byte frame and saves register 31 there, since the call below replaces
            // it.
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, ((ulong)(4035872)));
            // Register 4 = 4 is the argument to sub_003C03B0, whose result arrives in register 2.
            ctx->SetS32(4, 4);
            sub_003C03B0(ctx, ram);
            // 4915200 + 14048 = 4929248 is stored as the word at the address sub_003C03B0
            // returned; that address also stays in register 2 as this routine's result.
            ctx->SetS32(3, 4915200);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (ctx->GetS32(3) + 14048));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9540(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4035904, ctx, ram))
                return;
            // Stores 4929248 (4915200 + 14048) as the word at register 4, leaving that value in
            // register 2.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, (ctx->GetS32(2) + 14048));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9550(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4035920, ctx, ram))
                return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, ((ulong)(4035936)));
            // Only register 5 is set, to 2; register 4 and the rest pass unchanged to
            // sub_001913A8, and its register 2 result is returned as is.
            ctx->SetS32(5, 2);
            sub_001913A8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9570(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4035952, ctx, ram))
                return;
            ctx->SetS32(2, 4915200);
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetS32(2, (ctx->GetS32(2) + 14048));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Only bit 0 of register 5 is kept, so sub_003C0480 runs only when that bit is set,
            // and then receives 1 in register 5 and the same register 4.
            ctx->SetU64(5, (ctx->GetU64(5) & 1));
            bool bc_3D9598 = (ctx->GetU64(5) == ctx->GetU64(0));
            // The store happens before the branch, so the word 4929248 is written whether or not
            // the call is made; without the call register 2 returns that value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            if ((bc_3D9598 == false))
            {
                ctx->SetU64(31, ((ulong)(4035988)));
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D95A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036000, ctx, ram))
                return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, ((ulong)(4036016)));
            // Passes 40 to sub_003C03B0 and hands its register 2 result straight to sub_003D9748
            // as register 4; what sub_003D9748 leaves in register 2 is returned.
            ctx->SetS32(4, 40);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, ((ulong)(4036024)));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003D9748(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D95C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036040, ctx, ram))
                return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Every argument register goes to sub_003D9748 untouched; the frame only keeps
            // register 31 across the call.
            ctx->SetU64(31, ((ulong)(4036056)));
            sub_003D9748(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D95E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036072, ctx, ram))
                return;
            // Same store as sub_003D9540: the word 4929248 at register 4, also left in register 2.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, (ctx->GetS32(2) + 14048));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D95F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036088, ctx, ram))
                return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            // A zero object address in register 4 skips the call, leaving register 2 as it came
            // in.
            bool bc_3D9618 = (ctx->GetU64(6) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if ((bc_3D9618 == false))
            {
                // The object's first word is a table address; the signed 16-bit value at table+48
                // is added to the object address to form the callee's register 4, and the word at
                // table+52 is the target for CallIndirect. Example: object 4096 with -8 at
                // table+48 calls the target with 4088. Register 5 is fixed at 3.
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52)))));
                uint la_3D9628 = ctx->GetU32(3);
                ctx->SetU64(31, ((ulong)(4036128)));
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(la_3D9628, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9630(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036144, ctx, ram))
                return;
            // Returns the address 5996752 (6029312 - 32560) in register 2; the three readers below
            // use fields 12, 16 and 20 bytes past it.
            ctx->SetS32(2, 6029312);
            ctx->SetS32(2, (ctx->GetS32(2) + -32560));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9640(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036160, ctx, ram))
                return;
            ctx->SetS32(3, 6029312);
            // 6029312 + 4294934748 wraps modulo 2^32 to 6029312 - 32548 = 5996764, the word 12
            // bytes past that address; register 3 is left holding 6029312.
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294934748u)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9650(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036176, ctx, ram))
                return;
            ctx->SetS32(3, 6029312);
            // Wraps to 5996768, 16 bytes past the address from sub_003D9630.
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294934752u)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9660(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036192, ctx, ram))
                return;
            ctx->SetS32(3, 6029312);
            // Wraps to 5996772, 20 bytes past it; unlike sub_003D95F8, which casts its halfword
            // through short, this value goes through uint to SetZ32.
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 4294934756u)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D9698(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036248, ctx, ram))
                return;
            // Sets register 2 to 0 and nothing else.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D96A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036256, ctx, ram))
                return;
            // Same as sub_003D9698: register 2 set to 0.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D96A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036264, ctx, ram))
                return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Forwards every argument register unchanged to sub_003D1760, keeping register 31 in a
            // 16-byte frame across the call.
            ctx->SetU64(31, ((ulong)(4036280)));
            sub_003D1760(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003D96C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4036296, ctx, ram))
                return;
            // A 64-byte frame holds the full 128-bit registers 16 and 17 at offsets 48 and 32,
            // register 31 at 16, and a 32-bit out slot at offset 0.
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
            // Registers 16 and 17 carry the incoming registers 4 and 5 past the call; the caller's
            // values are reloaded from the frame before returning.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
            ctx->SetU64(31, ((ulong)(4036328)));
            // sub_003DE0C0 gets the original register 4 and, in register 5, the address of the out
            // slot at the frame base.
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DE0C0(ctx, ram);
            // The word sub_003DE0C0 left in the out slot is copied to the address the caller
            // passed in register 5, and the caller's register 4 is returned in register 2,
            // replacing whatever the callee left there.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))));
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
