/*
 * Runs one MIPS routine as C# over a shared CpuContext and RAM: it takes a base address in
 * register 4 and three floats in FPU registers 12 to 14, and leaves 0 or 1 in register 2. A state
 * word at offset 196 and a flag byte at offset 1636 pick the path. One path tests flag bits of a
 * linked record through sub_003F3B20. The other compares float results from sub_001063A0 and
 * sub_0035D6E8, and otherwise steps a float kept at offset 200 and holds it between two bounds.
 * Several branches, plus a final test of the fields at 424 and 432, feed a float into
 * sub_0035D708, reduce the result to an index in 0..7 and pass it to sub_00215D90; register 17
 * records the 0 or 1 result, and registers 16, 17, 20 to 22 and 31 are saved in an 80-byte stack
 * frame and restored before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Everything passes through ctx registers and ram, so callers must set registers 4 and 12 to
    /// 14 first and read register 2 afterwards.
    /// </summary>
    public static unsafe void sub_001141A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup, so nothing below runs or is restored.
        if (RuntimeDispatcher.CheckEntry(0x1141A0, ctx, ram)) return;
        // PC: 0x1141A0
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 32)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 16)), ctx->GetVec(17));
        // Register 0 always reads zero, so adding it is a plain copy: register 16 keeps the base
        // address from register 4 across every call below.
        ctx->SetU64(16, ((ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 64), ctx->GetFpuBits(22));
        // Register 17 starts at 0 and becomes the result; the branches marked below set it to 1.
        ctx->SetU64(17, ((ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 56), ctx->GetFpuBits(21));
        // The float arguments move into saved FPU registers so they survive the calls: 13 goes to
        // 22, 12 to 21 and, a few lines down, 14 to 20.
        ctx->SetFpuBits(22, (uint)((uint)(ctx->GetFpuBits(13)))); // mov
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48), ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, (uint)((uint)(ctx->GetFpuBits(12)))); // mov
        Ps2Memory.Write64(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 0)), ctx->GetU64(31));
        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 196)))));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + -2));
        // Subtracting 2 and then testing unsigned below 2 holds only for a state of 2 or 3. For
        // example, state 3 gives 1, which is below 2, while state 1 gives -1, which compares as a
        // huge unsigned value and fails.
        ctx->SetU64(2, ((ulong)(((ctx->GetU64(2)) < (0x2UL)) ? 1 : 0)));
        // useObjectPath becomes true only when the state is 2 or 3 and the signed byte at offset
        // 1636 is zero; every other combination takes the float-comparison path.
        bool useObjectPath = false;
        ctx->SetFpuBits(20, (uint)((uint)(ctx->GetFpuBits(14)))); // mov
        if ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)((int)(sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 1636)))));
            if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))
            {
                // Register 2 becomes the linked record address read from offset 148, used below as
                // the base for the block at +924.
                ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, ((uint)((uint)(ctx->GetU32(16)) + 148))))));
                useObjectPath = true;
            }
        }
        if (useObjectPath)
        {
            // The word at +8 of the +924 block is an index, and -1 in register 3 is the empty
            // value it is compared with.
            ctx->SetS32(3, -1);
            ctx->SetS32(5, (int)((int)(ctx->GetS32(2)) + 924));
            ctx->SetS32(6, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 8)))));
            ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
            if ((ulong)(ctx->GetU64(6)) != (ulong)(ctx->GetU64(3)))
            {
                // A valid index selects an entry in a table of 0xD0-byte entries whose base is the
                // word at +76, and the entry's word at +56 is loaded. For index 2, the entry
                // starts 416 bytes past the base.
                ctx->SetS32(2, (int)(0xD0));
                ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 76)))));
                {
                    // The 64-bit product is split into LO and HI as the MIPS multiply does, though
                    // only the low 32 bits feed the address.
                    long result = (long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2));
                    ctx->LO = (ulong)((int)(result));
                    ctx->HI = (ulong)((int)(result >> 32));
                    ctx->SetS32(2, (int)((int)result));
                }
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));
                ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 56)))));
            }
            else
            {
                // An index of -1 gives flags of zero, which skips the whole check below.
                ctx->SetU64(2, ((ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            }
            // Only mask 0xC matters; if neither bit is set, control goes straight to the common
            // tail with register 17 still 0.
            ctx->SetU64(2, ((ulong)(ctx->GetU64(2)) & 0xCUL));
            // Register 4 now points at the +924 block of the linked record, and it is passed with
            // 0xC in register 5 to sub_003F3B20.
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 924));
            if ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)))
            {
                // Each store into register 31 before a call sets the MIPS return point the callee
                // sees; the copy saved on the stack is what this function finally returns through.
                ctx->SetU64(31, ((ulong)((uint)(0x1143D8)))); // PC for return address
                ctx->SetS32(5, (int)(0xC));
                sub_003F3B20(ctx, ram);
                // A zero result from sub_003F3B20 skips the update, but offset 1732 is still set
                // below.
                bool noResult = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
                ctx->SetS32(2, (int)(0x3));
                if (!noResult)
                {
                    // On a nonzero result, the function will report 1 and records the register 13
                    // argument at offset 200. Only a state of exactly 3 then goes on to compute an
                    // index.
                    ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 196)))));
                    ctx->SetS32(17, (int)(0x1));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 200), ctx->GetFpuBits(22));
                    if ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2)))
                    {
                        // Two float constants are built in register 1 from a high half OR-ed with
                        // a low half and moved into FPU 12 and FPU 0. The call argument becomes
                        // (first constant minus the register 13 argument) times the second.
                        ctx->SetS32(1, (int)((int)(0x3EC90000L)));
                        ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xFDBUL));
                        ctx->SetFpuBits(12, (uint)((uint)(ctx->GetU64(1))));
                        ctx->SetS32(1, (int)((int)(0x3FA20000L)));
                        ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xF983UL));
                        ctx->SetFpuBits(0, (uint)((uint)(ctx->GetU64(1))));
                        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[22]);
                        ctx->SetU64(31, ((ulong)((uint)(0x114414)))); // PC for return address
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                        sub_0035D708(ctx, ram);
                        // sub_0035D708 leaves its float in FPU 0, which Ps2Float.CvtWS turns into
                        // an integer.
                        ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
                        ctx->SetS32(6, (int)((int)(ctx->GetFpuBits(1))));
                        // The integer plus 2 is reduced to 0..7 below. A negative value first gets
                        // 8 added until it is not negative, so -5 becomes -3 and then 5.
                        ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 2));
                        ctx->SetS32(3, -1);
                        if ((long)(ctx->GetS64(6)) < 0L)
                        {
                            ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 8));
                            while ((long)(ctx->GetS64(6)) < 0L)
                            {
                                ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 8));
                            }
                            ctx->SetS32(3, -1);
                        }
                        // Register 2 gets r6+7, but when the signed test that -1 is less than r6
                        // holds, it is replaced by r6 itself; after the loop above, r6 is not
                        // negative.
                        ctx->SetS32(2, (int)((int)(ctx->GetS32(6)) + 7));
                        ctx->SetU64(3, ((ulong)(((long)(ctx->GetU64(3)) < (long)(ctx->GetU64(6))) ? 1 : 0)));
                        ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 144)))));
                        if ((ulong)(ctx->GetU64(3)) != (ulong)(0x0UL))
                        {
                            ctx->SetU64(2, ((ulong)(ctx->GetU64(6))));
                        }
                        ctx->SetS32(5, (int)(0x1));
                        // Shifting right then left by 3 clears the low three bits, and the
                        // subtraction leaves r6 mod 8. For example, 5 from the float gives r6 = 7,
                        // which stays 7, while 7 gives 9, and 9 minus 8 is 1.
                        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 3));
                        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 132));
                        ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 3));
                        ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) - (int)(ctx->GetS32(2))));
                        // The shift pair keeps the low 16 bits sign-extended, so a value in 0..7
                        // is unchanged.
                        ctx->SetS32(6, (int)((int)(ctx->GetU32(6)) << 16));
                        ctx->SetU64(31, ((ulong)((uint)(0x11447C)))); // PC for return address
                        ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) >> 16));
                        // sub_00215D90 receives the address 132 bytes into the structure whose
                        // address is at offset 144, the constant 1, and the 0..7 index.
                        sub_00215D90(ctx, ram);
                    }
                }
                // Offset 1732 is set to 1 whenever the 0xC flag check passed, whether or not
                // sub_003F3B20 returned nonzero.
                ctx->SetS32(2, (int)(0x1));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 1732), ctx->GetU32(2));
            }
        }
        else
        {
            // This path passes the base address to sub_001063A0, then scales the saved register 12
            // argument by its FPU 0 result.
            ctx->SetU64(31, ((ulong)((uint)(0x1141F4)))); // PC for return address
            ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            sub_001063A0(ctx, ram);
            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
            ctx->SetU64(31, ((ulong)((uint)(0x114200)))); // PC for return address
            // sub_0035D6E8 receives the register 14 argument. If its result is at most the scaled
            // value, the same index computation as the object path runs.
            ctx->SetFpuBits(12, (uint)((uint)(ctx->GetFpuBits(20)))); // mov
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[21]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, (int)((int)(0x3EC90000L)));
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xFDBUL));
                ctx->SetFpuBits(12, (uint)((uint)(ctx->GetU64(1))));
                ctx->SetS32(1, (int)((int)(0x3FA20000L)));
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xF983UL));
                ctx->SetFpuBits(0, (uint)((uint)(ctx->GetU64(1))));
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[22]);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 200), ctx->GetFpuBits(22));
                ctx->SetU64(31, ((ulong)((uint)(0x114238)))); // PC for return address
                ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                sub_0035D708(ctx, ram);
                ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
                ctx->SetS32(6, (int)((int)(ctx->GetFpuBits(1))));
                ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 2));
                ctx->SetS32(3, -1);
                if ((long)(ctx->GetS64(6)) < 0L)
                {
                    ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 8));
                    while ((long)(ctx->GetS64(6)) < 0L)
                    {
                        ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 8));
                    }
                    ctx->SetS32(3, -1);
                }
                ctx->SetS32(2, (int)((int)(ctx->GetS32(6)) + 7));
                ctx->SetU64(3, ((ulong)(((long)(ctx->GetU64(3)) < (long)(ctx->GetU64(6))) ? 1 : 0)));
                ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 144)))));
                if ((ulong)(ctx->GetU64(3)) != (ulong)(0x0UL))
                {
                    ctx->SetU64(2, ((ulong)(ctx->GetU64(6))));
                }
                ctx->SetS32(5, (int)(0x1));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 3));
                ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 132));
                ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 3));
                // Register 17 is set here without any result check, so this branch always returns
                // 1.
                ctx->SetS32(17, (int)(0x1));
                ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) - (int)(ctx->GetS32(2))));
                ctx->SetS32(6, (int)((int)(ctx->GetU32(6)) << 16));
                ctx->SetU64(31, ((ulong)((uint)(0x1142A0)))); // PC for return address
                ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) >> 16));
                sub_00215D90(ctx, ram);
            }
            else
            {
                // Otherwise the float at offset 200 is stepped instead. Zero bits in FPU 1 give
                // the float zero used for the sign test on the register 14 argument.
                ctx->SetFpuBits(1, (uint)((uint)(ctx->GetU32(0))));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[1]);
                // A zero argument gives a step of zero times the scaled value. A positive one uses
                // 0x3F800000 times it, and a negative one uses the sign-flipped 0xBF800000 times
                // it.
                if (ctx->Cop1Condition)
                {
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                }
                else
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                    ctx->SetS32(1, (int)((int)(0x3F800000)));
                    ctx->SetFpuBits(1, (uint)((uint)(ctx->GetU32(1))));
                    if (!ctx->Cop1Condition)
                    {
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                    }
                    else
                    {
                        ctx->SetS32(1, unchecked((int)(0xBF800000)));
                        ctx->SetFpuBits(1, (uint)((uint)(ctx->GetU32(1))));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                    }
                }
                // The step is added to the float at offset 200, and the sum is written back before
                // the upper bound is tested.
                ctx->SetFpuBits(0, (uint)((uint)(Ps2Memory.Read32(ctx, ram, ((uint)((uint)(ctx->GetU32(16)) + 200))))));
                ctx->SetS32(1, (int)((int)(0x40490000L)));
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xFDBUL));
                ctx->SetFpuBits(2, (uint)((uint)(ctx->GetU64(1))));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 200), ctx->GetFpuBits(0));
                // While the sum exceeds the bound built from 0x40490000|0xFDB, the constant built
                // from 0x40C90000|0xFDB is subtracted; the loop re-tests after each subtraction
                // and writes the result once at the end.
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, (int)((int)(0x40C90000L)));
                    ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xFDBUL));
                    ctx->SetFpuBits(1, (uint)((uint)(ctx->GetU64(1))));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    while (ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]))
                    {
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 200), ctx->GetFpuBits(0));
                }
                // The value is reloaded, and while it is at or below the bound built from
                // 0xC0490000|0xFDB, the 0x40C90000|0xFDB constant is added, with each step written
                // back to offset 200.
                ctx->SetFpuBits(1, (uint)((uint)(Ps2Memory.Read32(ctx, ram, ((uint)((uint)(ctx->GetU32(16)) + 200))))));
                ctx->SetS32(1, unchecked((int)(0xC0490000)));
                ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xFDBUL));
                ctx->SetFpuBits(2, (uint)((uint)(ctx->GetU64(1))));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, (int)((int)(0x40C90000L)));
                    ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xFDBUL));
                    ctx->SetFpuBits(3, (uint)((uint)(ctx->GetU64(1))));
                    do
                    {
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        ctx->SetFpuBits(1, (uint)((uint)(ctx->GetFpuBits(0)))); // mov
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 200), ctx->GetFpuBits(0));
                    }
                    while (ctx->Cop1Condition);
                }
            }
        }
        // All paths meet here. The product of the floats at offsets 424 and 432 is compared with
        // 0x40000000, and when it is at least that, the index computation runs once more on the
        // register 13 argument.
        ctx->SetFpuBits(0, (uint)((uint)(Ps2Memory.Read32(ctx, ram, ((uint)((uint)(ctx->GetU32(16)) + 424))))));
        ctx->SetFpuBits(1, (uint)((uint)(Ps2Memory.Read32(ctx, ram, ((uint)((uint)(ctx->GetU32(16)) + 432))))));
        ctx->SetS32(1, (int)((int)(0x40000000L)));
        ctx->SetFpuBits(2, (uint)((uint)(ctx->GetU64(1))));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
        // Register 2 takes the result now because the branch below may be skipped; inside the
        // branch, register 17 becomes 1 and is copied again after the call, so register 2 reads 1.
        ctx->SetU64(2, ((ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0)))));
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, (int)((int)(0x3EC90000L)));
            ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xFDBUL));
            ctx->SetFpuBits(12, (uint)((uint)(ctx->GetU64(1))));
            ctx->SetS32(1, (int)((int)(0x3FA20000L)));
            ctx->SetU64(1, ((ulong)(ctx->GetU64(1)) | 0xF983UL));
            ctx->SetFpuBits(0, (uint)((uint)(ctx->GetU64(1))));
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[22]);
            // As in the other two copies, the register 13 argument is stored at offset 200 before
            // sub_0035D708 is called.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 200), ctx->GetFpuBits(22));
            ctx->SetU64(31, ((ulong)((uint)(0x1144D0)))); // PC for return address
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            sub_0035D708(ctx, ram);
            ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
            ctx->SetS32(6, (int)((int)(ctx->GetFpuBits(1))));
            ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 2));
            ctx->SetS32(3, -1);
            if ((long)(ctx->GetS64(6)) < 0L)
            {
                ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 8));
                while ((long)(ctx->GetS64(6)) < 0L)
                {
                    ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) + 8));
                }
                ctx->SetS32(3, -1);
            }
            ctx->SetS32(2, (int)((int)(ctx->GetS32(6)) + 7));
            ctx->SetU64(3, ((ulong)(((long)(ctx->GetU64(3)) < (long)(ctx->GetU64(6))) ? 1 : 0)));
            ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 144)))));
            if ((ulong)(ctx->GetU64(3)) != (ulong)(0x0UL))
            {
                ctx->SetU64(2, ((ulong)(ctx->GetU64(6))));
            }
            ctx->SetS32(5, (int)(0x1));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 3));
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + 132));
            ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 3));
            ctx->SetS32(17, (int)(0x1));
            ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) - (int)(ctx->GetS32(2))));
            ctx->SetS32(6, (int)((int)(ctx->GetU32(6)) << 16));
            ctx->SetU64(31, ((ulong)((uint)(0x114538)))); // PC for return address
            ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) >> 16));
            sub_00215D90(ctx, ram);
            ctx->SetU64(2, ((ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0)))));
        }
        // The epilogue reloads the saved registers from the same frame offsets and pops the 80
        // bytes, leaving register 2 holding the 0 or 1 result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 32))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 16))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)))));
        ctx->SetFpuBits(22, (uint)((uint)(Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 64))))));
        ctx->SetFpuBits(21, (uint)((uint)(Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 56))))));
        ctx->SetFpuBits(20, (uint)((uint)(Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetU32(29)) + 48))))));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 80));
        // Control goes back through the dispatcher to the restored register 31 address, not
        // through a C# return value.
        RuntimeDispatcher.OnReturn(ctx, ((uint)((uint)(ctx->GetU64(31)))));
    }
}
