/*
 * Updates a pairing between an object and another object resolved from a byte argument, using four
 * words at offsets 292 to 304: the paired object, a float accumulator, a flag, and a snapshot of a
 * global word. sub_00255E60 turns the byte into two halfwords, sub_00235968 turns those into a
 * third, and sub_00255750 resolves that halfword to the other object. The result is -1 when there
 * is no other object, 1 when the two objects point at each other or the accumulator reaches a
 * fixed constant, and 2 otherwise.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>C# recompilation of MIPS function sub_00214C50 (size: 0x198).</summary>
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00214C50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00214C50u, ctx, ram)) return;
            // A 64-byte frame is reserved. The second argument is sign-extended from its low byte
            // by shifting left and then arithmetically right by 24, and it is masked back to 0 to
            // 255 before the first call.
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + -64);
            ctx->SetS32(5, (int)((ctx->GetU32(5)) << (24)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetS32(5, (int)(ctx->GetS32(5)) >> 24);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 keeps the object and register 17 the optional float pointer from the
            // third argument for use after the calls.
            ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            ctx->SetU64(17, (ctx->GetU64(6)) + (ctx->GetU64(0)));
            var b = (ctx->GetU64(17)) == (ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // A nonzero output pointer is cleared first, so it holds 0 unless the
            // completed-pairing path below stores a value.
            if (!b)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            }

            // The OR with 2 equals adding 2 while those low bits of the stack pointer are clear.
            // The halfword at offset 4 is zeroed because its address goes to sub_00235968 in
            // register 9 and is read back afterwards.
            ctx->SetU64(6, (ctx->GetU64(29)) + (ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(29)) | (2UL));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, (ushort)(ctx->GetU32(0)));
            ctx->SetU64(5, (ctx->GetU64(5)) & (255UL));
            ctx->SetU64(31, 2182288u);
            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            sub_00255E60(ctx, ram);
            // The two halfwords are reloaded sign-extended and passed with zeros in registers 7, 8
            // and 10.
            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2)));
            ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)))));
            ctx->SetU64(9, (ctx->GetU64(29)) | (4UL));
            ctx->SetS32(6, (int)((ctx->GetU32(6)) << (16)));
            ctx->SetU64(10, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2182328u);
            ctx->SetS32(6, (int)(ctx->GetS32(6)) >> 16);
            sub_00235968(ctx, ram);
            ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4)));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u)));
            ctx->SetS32(5, (int)((ctx->GetU32(5)) << (16)));
            ctx->SetU64(31, 2182352u);
            ctx->SetS32(5, (int)(ctx->GetS32(5)) >> 16);
            sub_00255750(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            // A result of 0, or the object itself, clears the pairing fields, snapshots the global
            // word at offset 304 and returns -1 through L_3.
            var c = (ctx->GetU64(5)) == (ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            if (!c)
            {
                if (!((ctx->GetU64(5)) == (ctx->GetU64(16))))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292u)));
                    goto L_0;
                }

                ctx->SetS32(2, 4849664);
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, ctx->GetU32(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u)));
            ctx->SetS32(2, (int)(-1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 304u, ctx->GetU32(3));
            var d = 1;

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
            if (d != 0)
                goto L_3;
            L_0:;
            // A different object from the one stored at 292 replaces it, sets the flag at 300 to
            // 1, clears the accumulator, snapshots the global word, and skips the increment.
            var e = (ctx->GetU64(2)) == (ctx->GetU64(5));
            ctx->SetS32(2, 4849664);
            if (!e)
            {
                ctx->SetS32(3, 1);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 304u, ctx->GetU32(4));
                var f = 1;

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(0));
                if (f != 0)
                    goto L_1;
            }

            // When the object is the same as last time, the global float at base 4849664 is added
            // to the accumulator at 296.
            ctx->SetS32(2, 4849664);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetFpuBits(0));
            L_1:;
            // If the paired object's own field at 292 points back here, the pairing is complete;
            // otherwise the accumulator goes to FPU register 1 for the threshold test.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 292u)));
            if (!((ctx->GetU64(2)) == (ctx->GetU64(16))))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296u));
            }
            else
            {
                // A complete pairing clears this object's accumulator and flag, and every branch
                // below returns 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 300u)));
                // If the partner's flag at 300 is still set, only its snapshot at 304 is refreshed
                // from the global word.
                var g = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(2, 4849664);
                if (!g)
                {
                    // With the partner's flag clear, both links are broken. If there is an output
                    // pointer and the global word has changed, the change since this object's
                    // snapshot is converted to float, multiplied by the same global float, and
                    // stored. Example: snapshot 100 and current 130 give 30 times that float.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 292u, ctx->GetU32(0));
                    var h = (ctx->GetU64(17)) == (ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, ctx->GetU32(0));
                    if (h)
                        goto L_2;
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 304u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u)));
                    var i = (ctx->GetU64(2)) == (ctx->GetU64(4));
                    ctx->SetS32(2, (int)((ctx->GetU32(2)) - ((int)(ctx->GetS32(4)))));
                    if (i)
                        goto L_2;
                    ctx->SetS32(3, 4849664);
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    var j = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                    if (j != 0)
                        goto L_2;
                }

                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 304u, ctx->GetU32(3));
                L_2:;
                var k = 1;

                ctx->SetS32(2, 1);
                if (k != 0)
                    goto L_3;
            }

            // The constant bits are moved into FPU register 0 through register 1. When the
            // constant is less than or equal to the accumulator, the flag and accumulator are
            // cleared and 1 is returned; otherwise 2 is returned and the fields are left
            // unchanged.
            ctx->SetS32(1, 1077936128);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
            }
            else
            {
                var l = 1;

                ctx->SetS32(2, 2);
                if (l != 0)
                    goto L_3;
            }

            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(0));
            L_3:;
            // Registers 16 and 17 and the return address are restored, and the 64-byte frame is
            // released before returning through the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (int)((ctx->GetU32(29)) + (64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
