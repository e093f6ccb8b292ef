/*
 * Runs a MIPS routine against the shared CPU context and RAM. It takes pointers in registers 4, 5
 * and 6, and when the word at offset 12 of the first is zero it only saves and restores registers.
 * Otherwise it builds, in a 416-byte stack frame, a normalized direction from two float triples
 * reached through sub_0034A448's result, plus a copy of the third argument scaled by a float at a
 * fixed address. It passes a work area at stack offset 272 through sub_003DB680, sub_003DBDE0 and
 * sub_003DB1D8, makes three indirect calls through a table found at offset 96 of the second
 * argument, and ends with sub_00453E38.
 */
#pragma warning disable CS0219
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// All arguments and results travel in ctx registers and ram. Register 29 is the stack
        /// pointer, register 31 the return address and register 0 reads as zero, so adding it acts
        /// as a plain register copy.
        /// </summary>
        public static unsafe void sub_001635C8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the body is skipped before the stack
            // pointer is moved, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x001635C8u, ctx, ram)) return;
            // Reserves 416 bytes. Offsets 336 to 415 hold the saved registers and the rest is
            // local scratch, all released at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -416);
            // Registers 16 to 19 are saved as full 128-bit values because the body overwrites them
            // to keep values alive across calls.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 400), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 384), ctx->GetVec(17));
            // The three arguments are kept in registers 16, 17 and 18 so they survive the calls
            // below, which may overwrite registers 4 to 6.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 368), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 352), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 336), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
            // A zero word at offset 12 of the first argument skips the whole body and goes
            // straight to the register restore.
            bool eq0x16C7798 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if(!eq0x16C7798)
            {
                // Register 4 keeps the frame base, so the stores at offsets 240 and 244 below land
                // in this frame.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(3));
                // Register 19 holds the address of the work area at frame offset 272, the first
                // argument of the later calls.
                ctx->SetS32(19, ctx->GetS32(29) + 272);
                ctx->SetS32(3, (int)(-1));
                ctx->SetS32(2, (int)(((ctx->GetS32(2))) + (-1)));
                while (true)
                {
                    // Starting at 2, register 2 steps 2, 1, 0, -1 and leaves once it equals
                    // register 3 (-1). The next statement overwrites it.
                    if ((ctx->GetU64(2) == ctx->GetU64(3))) break;
                    ctx->SetS32(2, (int)(((ctx->GetS32(2))) + (-1)));
                }
                ctx->SetS32(2, ctx->GetS32(4) + 112);
                ctx->SetS32(3, (int)(3));
                ctx->SetS32(5, (int)(-1));
                bool ne0x16C76EC;
                // Runs four times as register 3 goes 3, 2, 1, 0 and stops at -1. Each pass zeroes
                // the words at +12 and +28 of a 32-byte slot, clearing frame offsets 124, 140, 156
                // up to 236.
                do
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 12), ctx->GetU32(0));
                    ctx->SetS32(3, (int)(((ctx->GetS32(3))) + (-1)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 28), ctx->GetU32(0));
                    ne0x16C76EC = (ctx->GetU64(3) != ctx->GetU64(5));
                    ctx->SetS32(2, (int)(((ctx->GetS32(2))) + (32)));
                } while(ne0x16C76EC);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 244), ctx->GetU32(0));
                ctx->SetS32(2, (int)(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 240), ctx->GetU32(0));
                ctx->SetS32(4, (int)(5308416));
                // Offset 240 is written with 0 and then with 1, so the final frame state is 1 at
                // 240 and 0 at 244.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetU32(2));
                ctx->SetS32(4, (int)(((ctx->GetS32(4))) + (19760)));
                ctx->SetU64(31, 1455720ul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 244), ctx->GetU32(0));
                // The argument in register 4 is built from two constants. The call's result in
                // register 2 is the base from which float triples are read at +1632 and +1788.
                sub_0034A448(ctx, ram);
                ctx->SetS32(3, (int)(((ctx->GetS32(2))) + (1788)));
                ctx->SetS32(4, (int)(((ctx->GetS32(2))) + (1632)));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1632)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1788)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
                // Subtracts the triple at +1632 from the triple at +1788 component by component,
                // giving x in F0, y in F1 and z in F2. These are stored at frame offsets 256, 260
                // and 264.
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 264), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 260), ctx->GetFpuBits(1));
                // The unaligned left and right doubleword pair and the following word copy the
                // 12-byte difference from offset 256 to offset 28.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 263));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 256));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 264))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 35));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 28));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(3));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 28)));
                // The components are rearranged in place to (-y, x, z) at offsets 28, 32 and 36,
                // while the squares are accumulated for the length.
                ctx->F[4] = Ps2Float.Neg(ctx->F[1]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetFpuBits(5));
                ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28), ctx->GetFpuBits(4));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                // F1 becomes the length sqrt(x*x + y*y + z*z). F0 is then zeroed so the comparison
                // tests for a zero length.
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                bool torf = ctx->Cop1Condition;
                ctx->SetS32(2, (int)(5373952));
                // A zero-length vector is left as is, which avoids dividing by zero. Otherwise
                // each component is multiplied by 1/length, where 1065353216 is the bit pattern of
                // 1.0f. Example: a difference of (3, 0, 4) is stored as (-0, 3, 4), has length 5,
                // and becomes (-0, 0.6, 0.8).
                if(!torf)
                {
                    ctx->SetS32(1, (int)(1065353216));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
                }
                // Register 2 is set to a fixed address, and the float at +24 of that address
                // scales each component of the triple the third argument points to.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
                ctx->SetS32(2, (int)(((ctx->GetS32(2))) + (21344)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                // Before scaling, the raw 12 bytes of the third argument are copied to frame
                // offset 16. The scaled triple then goes through offset 256 and is copied to
                // offset 0.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(18) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(18)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 23));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 16));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(2));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 264), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 260), ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 263));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 256));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 264))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(2));
                ctx->SetU64(31, 1456020ul);
                // Both calls get the work area at offset 272 as their first argument. sub_003DBDE0
                // also receives the first argument in register 5.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DB680(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 1456032ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DBDE0(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))));
                // The word at offset 24 of the first argument selects how F12 is formed from the
                // float f at offset 16 and the float at +152 of the object at offset 12.
                bool eq0x16C7A54 = (ctx->GetU64(3) == ctx->GetU64(0));
                if(eq0x16C7A54)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16)));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // With 1056964608 being 0.5f, F12 = (f + 0.5) * k, where k is the float at
                    // +152. For example, f = 0.5 gives F12 = k.
                    ctx->SetS32(1, (int)(1056964608));
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 152)));
                    ctx->SetU64(31, 1456140ul);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                    // Both branches call sub_003DB1D8 with the work area in registers 4 and 5 and
                    // the scale in F12, then reload the table pointer at offset 96 of the second
                    // argument.
                    sub_003DB1D8(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96))));
                }
                else
                {
                    // 1082130432 is 4.0f, so F12 = k * (f * 4 + 1). For example, f = 0.5 gives F12
                    // = 3k.
                    ctx->SetS32(1, (int)(1082130432));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16)));
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(1, (int)(1065353216));
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 152)));
                    ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                    ctx->SetU64(31, 1456096ul);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                    sub_003DB1D8(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96))));
                }
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // Each indirect call reads a signed halfword and a target word from adjacent table
                // slots. The halfword is added to the second argument to form register 4. Here the
                // slots are +368 and +372, and register 5 points at the frame base.
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 368))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 372))));
                ctx->SetU64(31, 1456164ul);
                uint vf1268 = ((uint)(ctx->GetU32(3)));
                ctx->SetS32(4, ((ctx->GetS32(17))) + ((ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(vf1268, ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96))));
                ctx->SetS32(5, ctx->GetS32(29) + 272);
                ctx->SetS32(6, (int)(1));
                // Second indirect call, through slots +240 and +244, with the work area at offset
                // 272 in register 5 and 1 in register 6.
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 240))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 244))));
                ctx->SetU64(31, 1456192ul);
                uint vf1267 = ((uint)(ctx->GetU32(3)));
                ctx->SetS32(4, ((ctx->GetS32(17))) + ((ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(vf1267, ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))));
                bool eq0x16C7C3C = (ctx->GetU64(2) == ctx->GetU64(0));
                // The same flag at offset 24 is tested again. When it is zero, F12 is f itself;
                // otherwise F12 = 0.5 - f. Both paths then call through slots +616 and +620 and
                // load the object at offset 12 into register 4.
                if(eq0x16C7C3C)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96))));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 616))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 620))));
                    ctx->SetU64(31, 1456268ul);
                    uint vf1270 = ((uint)(ctx->GetU32(3)));
                    ctx->SetS32(4, ((ctx->GetS32(17))) + ((ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(vf1270, ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                }
                else
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96))));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16)));
                    ctx->SetS32(1, (int)(1056964608));
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 616))));
                    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 620))));
                    uint vf1269 = ((uint)(ctx->GetU32(2)));
                    ctx->SetU64(31, 1456240ul);
                    ctx->SetS32(4, ((ctx->GetS32(17))) + ((ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(vf1269, ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                }
                // sub_00453E38 receives the object at offset 12 of the first argument and the
                // second argument.
                ctx->SetU64(31, 1456280ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00453E38(ctx, ram);
            }
            // Restores the four saved registers and register 31 from the same offsets used on
            // entry, then releases the 416 bytes, so the caller sees them unchanged.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 400))));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 384))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 368))));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 352))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 336)));
            ctx->SetS32(29, (int)(((ctx->GetS32(29))) + (416)));
            // Control continues at the address now in register 31, the value that was saved on
            // entry.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
