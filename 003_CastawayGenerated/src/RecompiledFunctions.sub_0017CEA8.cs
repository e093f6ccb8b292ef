/*
 * Builds three floats at the address in register 5 from the record in register 4, using the signed
 * low 16 bits of register 6 as a selector; a negative selector leaves the output untouched.
 * Otherwise an entry in a 184-byte-stride table gives an index through sub_00195048, and the
 * vector comes either from a scaled 32-byte slot or from sub_0017D0A0 or sub_0017CD08. The third
 * component is then offset by a constant, the vector is rescaled by a constant over its length,
 * and a third component equal to zero is replaced. Registers 16 to 19 and 31 live in a 112-byte
 * stack frame until the exit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6 and the return address in register 31; registers 16
    /// to 19 and the stack pointer come back unchanged on every path past the entry check.
    /// </summary>
    public static unsafe void sub_0017CEA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true, the method exits before any frame is built, so nothing
        // needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x17CEA8, ctx, ram)) return;
        // Offsets 0 to 24 hold scratch floats, 32 the return address, and 48 to 96 the saved
        // 128-bit registers.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Shifting left and then arithmetic-right by 16 sign-extends the low half: 0x0000FFFF
        // becomes -1 and skips all work, while 0x00000003 becomes 3.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Registers 17 (record) and 18 (output) survive the calls below because they are saved and
        // restored.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetS32(19, ctx->GetS32(6) >> 16);
        // The sign test happens before the return address is saved, but that save runs on both
        // paths, so the final restore is valid either way.
        var doIf = !(ctx->GetS64(19) < 0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        if (doIf)
        {
            ctx->SetS32(2, (int)184);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            // Entry address = word at record+28 + selector*184 + 24628; for selector 2 that is
            // base + 368 + 24628. LO and HI hold the split product as a multiply leaves them.
            var temp_t = ctx->GetS32(19) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(int)temp_t;
            ctx->HI = (ulong)(int)(temp_t >> 32);
            ctx->SetS32(2, (int)temp_t);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(16, ctx->GetS32(3) + (int)24628);
            ctx->SetU64(31, (ulong)(int)1560304);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00195048(ctx, ram);
            // The index is tested before it is shifted, so the 32-byte scaling never changes which
            // branch runs.
            var doIf_1 = !(ctx->GetS64(2) < 0);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
            if (doIf_1)
            {
                // The slot at entry + index*32 + 32 holds three floats, each multiplied by the
                // float at offset 144 of the object whose address sits at entry + index*32 + 60.
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(2, ctx->GetS32(2) + (int)32);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
                // The left/right pair moves the first two products as one unaligned 8-byte copy;
                // the third follows as a separate word.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(3));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            }
            else
            {
                // Sums the float triples at record+84 and record+96. The sums go to sp+16..24,
                // while sp+0..8 gets the first two sums times a constant and a zero third word.
                ctx->SetS32(2, ctx->GetS32(17) + (int)84);
                ctx->SetS32(3, ctx->GetS32(17) + (int)96);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                ctx->SetS32(1, (int)1056964608);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                // A nonzero word at record+36 selects sub_0017D0A0, zero selects sub_0017CD08;
                // both get record, the sp scratch vector, the output pointer and the selector in
                // registers 4 to 7.
                var doIf_2 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(1));
                if (!doIf_2)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(int)1560508);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0017D0A0(ctx, ram);
                    // The third output component is reloaded because the helper may have written
                    // it.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(int)1560536);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0017CD08(ctx, ram);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                }
            }
            // The upper 16 bits are set first and the lower 16 ORed in, forming the constant's
            // full bit pattern.
            ctx->SetS32(1, (int)1061945344);
            ctx->SetU64(1, ctx->GetU64(1) | (ulong)(int)52429);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            // The adjusted third component is stored before the length check, so it is kept even
            // if rescaling is skipped.
            ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetFpuBits(3));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // Register 0 is always zero, so f6 holds the zero value used by both equality tests.
            ctx->SetFpuBits(6, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
            // A zero length skips the division, which would otherwise divide by zero.
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            }
            else
            {
                ctx->SetS32(1, (int)1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Each component is multiplied by the constant over the length; f0 then carries
                // the new third component to the next test.
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            }
            // Only a third component that compares equal to zero is replaced; any other value is
            // left as is.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[6]);
            var doIf_3 = !ctx->Cop1Condition;
            // Register 16 is restored before the branch, so both outcomes have it back.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            if (!doIf_3)
            {
                // Another constant is built the same upper-then-lower way and stored as the third
                // component.
                ctx->SetS32(1, -1102315520);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)(int)52429);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetFpuBits(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
        }
        else
        {
            // A negative selector restores only register 16 here; the others come back below on
            // every path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // The frame is popped before OnReturn resumes at the saved return address.
        ctx->SetS32(29, ctx->GetS32(29) + (int)112);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
