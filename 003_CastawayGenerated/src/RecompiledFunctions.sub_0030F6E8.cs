/*
 * Runs one routine of the emulated program against a CpuContext register file and a flat ram
 * buffer. It opens a 304-byte stack frame, saves registers 16–19, 31 and FPU registers 20–22,
 * copies three 12-byte records into the frame and calls helpers on the object passed in register
 * 4. It then derives a float at object offset 644 from values reached through offset 596. Offset
 * 640 is either computed from two distance magnitudes or set to the incoming f12, depending on
 * register 5. An indirect call's f0 result goes to offset 636, offset 704 is set to 1, and the
 * saved registers are restored before returning through register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0030F6E8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this address, the method returns before lowering
            // the stack pointer, so none of the saves, calls or stores below happen.
            if (RuntimeDispatcher.CheckEntry(0x0030F6E8, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -304));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(19));
            // Register 18 keeps the object pointer for the whole method, and register 19 points 64
            // bytes into it.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 288), ctx->GetFpuBits(22));
            ctx->SetS32(19, (ctx->GetS32(18) + 64));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 280), ctx->GetFpuBits(21));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 272), ctx->GetFpuBits(20));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetU64(31));
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(22, ctx->GetU32(1));
            // Each of the three copies reads 12 bytes from the table reached through object offset
            // 596, as an 8-byte left/right load pair plus one 4-byte word. They go to frame
            // offsets 0, 16 and 32.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 596)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((ctx->GetU32(2) + 1639)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((ctx->GetU32(2) + 1632)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1640)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((ctx->GetU32(2) + 1795)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((ctx->GetU32(2) + 1788)));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1796)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((ctx->GetU32(29) + 23)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(9));
            ctx->SetS32(6, (ctx->GetS32(29) + 16));
            ctx->SetS32(7, (ctx->GetS32(29) + 32));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((ctx->GetU32(2) + 1651)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((ctx->GetU32(2) + 1644)));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1652)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((ctx->GetU32(29) + 39)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 32));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), ctx->GetU32(9));
            // Register 31 gets a return-address value before each call. sub_003C7F50 receives
            // object+64 in register 4 and the three frame records in registers 5, 6 and 7.
            ctx->SetU64(31, (ulong)3209092);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003C7F50(ctx, ram);
            ctx->SetU64(31, (ulong)3209100);
            // Register 4 is rebuilt from register 19 because the previous call may have changed
            // it.
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003C77C0(ctx, ram);
            // The pointer at offset 596 is read again after the calls and kept in register 16 for
            // sub_00308258 and the float reads below.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 596)));
            ctx->SetU64(31, (ulong)3209112);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00308258(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The f0 left by sub_00308258 weights two floats read through that pointer's first
            // word, giving ((+96)·f0 + (+92)·(f22 − f0)) · f4. For example, with f0 = 0 this
            // reduces to (+92)·f22·f4.
            ctx->F[3] = Ps2Float.Sub(ctx->F[22], ctx->F[0]);
            ctx->SetS32(1, (int)1015939072);
            ctx->SetU64(1, (ctx->GetU64(1) | 64054));
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 92)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 96)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 648)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
            bool _d_5 = !(ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 644), ctx->GetFpuBits(1));
            if (!_d_5)
            {
                // sub_0011D0B8 fills frame offset 48 from object+128. sub_003CAFC0 then builds
                // frame offset 112 from object+64, and frame offset 128 from frame offset 48.
                ctx->SetS32(4, (ctx->GetS32(29) + 48));
                ctx->SetU64(31, (ulong)3209180);
                ctx->SetS32(5, (ctx->GetS32(18) + 128));
                sub_0011D0B8(ctx, ram);
                ctx->SetS32(4, (ctx->GetS32(29) + 112));
                ctx->SetU64(31, (ulong)3209192);
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003CAFC0(ctx, ram);
                ctx->SetS32(4, (ctx->GetS32(29) + 128));
                ctx->SetU64(31, (ulong)3209204);
                ctx->SetS32(5, (ctx->GetS32(29) + 48));
                sub_003CAFC0(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 128)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 132)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 116)));
                // The four components at 128–140 are subtracted from those at 112–124, the
                // differences are stored at 144–156, and f4 becomes the square root of their
                // squared sum; differences (3, 4, 0, 0) give 5.
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 136)));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 120)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 124)));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 140)));
                ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetFpuBits(2));
                ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 148), ctx->GetFpuBits(3));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 152), ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 156), ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                ctx->F[4] = Ps2Float.Sqrt(ctx->F[4]);
                // Frame offsets 144–155 are overwritten with 12 bytes from object+112, and frame
                // offsets 160–171 get a copy of frame offsets 96–107. This feeds a second,
                // three-component magnitude.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ((ctx->GetU32(18) + 119)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ((ctx->GetU32(18) + 112)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 120)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ((ctx->GetU32(29) + 151)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 144));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 152), ctx->GetU32(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((ctx->GetU32(29) + 103)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((ctx->GetU32(29) + 96)));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 104)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((ctx->GetU32(29) + 167)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 160));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 168), ctx->GetU32(9));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 160)));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 164)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 148)));
                // Here f0 becomes sqrt of the sum of squared differences of the first three
                // components, with the differences stored at 176–184.
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 152)));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 168)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 180), ctx->GetFpuBits(3));
                ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 184), ctx->GetFpuBits(2));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                // f20 becomes f22 divided by the incoming f12. Offset 640 gets the larger
                // magnitude times f20; magnitudes 5 and 3 with f20 = 2 store 10.
                ctx->F[20] = Ps2Float.Div(ctx->F[22], ctx->F[20]);
                ctx->F[4] = Ps2Float.Max(ctx->F[4], ctx->F[0]);
                // sub_0035D6E8 is passed f12 = object[644] − object[648]. Offset 640 is written
                // first so it can be reread after the call, and the result scaled by f20 only
                // replaces it if larger.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 644)));
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[21]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                ctx->SetU64(31, (ulong)3209472);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 640), ctx->GetFpuBits(4));
                sub_0035D6E8(ctx, ram);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 640)));
                ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 640), ctx->GetFpuBits(0));
            }
            else
            {
                // With register 5 equal to register 0, offset 640 takes the incoming f12
                // unchanged, with no calls or magnitudes.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 640), ctx->GetFpuBits(20));
            }
            // The pointer is read from a fixed address. Register 4 is that pointer plus a signed
            // 16-bit offset from its table at +40, the call target comes from +44, and register 5
            // gets another fixed address.
            ctx->SetS32(2, (int)4849664);
            ctx->SetS32(5, (int)5767168);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656)));
            ctx->SetS32(5, (ctx->GetS32(5) + -19736));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44)));
            uint _d_7 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)3209532);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_d_7, ctx, ram);
            ctx->SetS32(2, (int)1);
            // The f0 left by the indirect call is stored at offset 636, and offset 704 is set to 1
            // on both branch paths.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 636), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 704), ctx->GetU32(2));
            // The saves are restored from the same offsets, and register 29 is raised only after
            // the last frame read, so that no read touches memory outside the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 192)));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 288)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 280)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 272)));
            ctx->SetS32(29, (ctx->GetS32(29) + 304));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

}
