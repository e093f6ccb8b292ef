using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS-to-C# static recompilation output.
/// </summary>
public static partial class RecompiledFunctions
{
    // sub_00434D68 @ 0x00434D68 (776 bytes)
    public static unsafe void sub_00434D68(CpuContext* ctx, byte* ram)
    {
        // Entry check first: the constant is this routine's own address 0x00434D68. When
        // CheckEntry returns true, the body is skipped and nothing here touches ctx or ram. The
        // body forms (F12 + F0 + F3 - 3.0f) * 16.0f; the r1 bit patterns are 0xC0400000 = -3.0f
        // and 0x41800000 = 16.0f. F0 is the float at r4 + r5*4 + 532 and F3 is the float at
        // r4+1524. The result is converted to an integer, clamped to [-2048, 2047] and stored at
        // r4 + r5*160 + 148. Bit (r5 & 31) is then set in the word at r4+512. Example: F12+F0+F3 =
        // 10.5 gives 7.5*16 = 120; a sum of 200 gives 3152, clamped to 2047.
        if (RuntimeDispatcher.CheckEntry(4410728u, ctx, ram))
        {
            return;
        }
        // [00434D68] daddu (1 cycles)
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // [00434D6C] sll (1 cycles)
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        // [00434D70] addu (1 cycles)
        ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
        // [00434D74] lw (3 cycles)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 1524u));
        // [00434D78] lw (3 cycles)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 532u));
        // [00434D7C] lui (1 cycles)
        ctx->SetS32(1, -1069547520);
        // [00434D80] mtc1 (1 cycles)
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // [00434D84] adda.s (1 cycles)
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
        // [00434D88] lui (1 cycles)
        ctx->SetS32(1, 1098907648);
        // [00434D8C] mtc1 (1 cycles)
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // [00434D90] adda.s (1 cycles)
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[3]);
        // [00434D94] adda.s (1 cycles)
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[2]);
        // [00434D98] mula.s (1 cycles)
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        // [00434D9C] cvt.w.s (1 cycles)
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));
        // [00434DA0] mfc1 (1 cycles)
        ctx->SetS32(6, (int)ctx->GetFpuBits(0));
        // [00434DA4] slti (1 cycles)
        ctx->SetU64(2, ctx->GetS64(6) < (long)2048 ? 1UL : 0);
        // [00434DA8] bne (1 cycles)
        bool branchTaken = ctx->GetU64(2) != ctx->GetU64(0);
        // This came from the branch delay slot, so it runs on both paths. On the else path, -2049
        // is the lower bound tested by slt.
        ctx->SetS32(2, -2049);
        // Not taken means r6 >= 2048, so r6 is clamped to the top of the range.
        if (!branchTaken)
        {
            ctx->SetS32(6, 2047);
        }
        else
        {
            // [00434DAC] lui (1 cycles)
            ctx->SetS32(3, -2048);
            // [00434DB0] slt (1 cycles)
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0);
            // [00434DB4] beqzl (1 cycles)
            if (ctx->GetU64(2) == 0)
            {
                // Runs only when r6 <= -2049, because the likely-branch slot is annulled
                // otherwise. It raises r6 to the -2048 held in r3.
                ctx->SetU64(6, ctx->GetU64(3));
            }
        }

        // [00434DB8] sll (1 cycles)
        ctx->SetS32(2, 160);
        // [00434DBC] ori (1 cycles)
        ctx->SetS32(4, 1);
        // [00434DC0] mult (3 cycles)
        {
            // Widened to 64 bits so HI gets the upper word of the signed product. r5*160 is the
            // byte offset of entry r5, e.g. r5 = 3 gives 480.
            long mult_result = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_result;
            ctx->HI = (ulong)(int)(mult_result >> 32);
            // This mult form also writes the low word to r3, and the address sum below reads it
            // from there.
            ctx->SetS32(3, (int)mult_result);
        }
        // [00434DC4] sllv (1 cycles)
        ctx->SetS32(4, (int)ctx->GetU32(4) << (int)(ctx->GetU32(5) & 31));
        // [00434DC8] addu (1 cycles)
        ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(7)));
        // [00434DCC] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 148u, ctx->GetU32(6));
        // [00434DD0] lw (3 cycles)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 512u));
        // [00434DD4] or (1 cycles)
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        // [00434DD8] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 512u, ctx->GetU32(3));

        // No frame was built, so r31 is still the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434DF0 @ 0x00434DF0 (72 bytes)
    public static unsafe void sub_00434DF0(CpuContext* ctx, byte* ram)
    {
        // Calls sub_0047AD40 twice, first with the caller's F12 and then with 2.0f (bits
        // 0x40000000). It stores -first/second at r4+1524, the float sub_00434D68 reads as F3.
        // Example: results 3.0 and 1.5 store -2.0. r16, r31 and F20 are kept in a 48-byte frame.
        if (RuntimeDispatcher.CheckEntry(4410864u, ctx, ram))
        {
            return;
        }
        // [00434DF0] addiu (1 cycles)
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // [00434DF4] sq (1 cycles)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // [00434DF8] daddu (1 cycles)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // [00434DFC] sd (1 cycles)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // [00434E00] jal (1 cycles)
        ctx->SetU64(31, 4410888UL);
        // [00434E04] swc1 (1 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        // F20 is saved before this call because the next jal's delay slot overwrites it with this
        // call's F0 result.
        sub_0047AD40(ctx, ram);
        // [00434E08] lui (1 cycles)
        ctx->SetS32(1, 1073741824);
        // [00434E0C] mtc1 (1 cycles)
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // [00434E10] jal (1 cycles)
        ctx->SetU64(31, 4410904UL);
        // [00434E14] mov.s (1 cycles)
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        // F20 now holds the first result, and this call's F0 becomes the divisor.
        sub_0047AD40(ctx, ram);
        // [00434E18] neg.s (1 cycles)
        ctx->F[20] = Ps2Float.Neg(ctx->F[20]);
        // [00434E1C] ld (3 cycles)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [00434E20] div.s (1 cycles)
        ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
        // [00434E24] swc1 (1 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1524u, ctx->GetFpuBits(20));
        // [00434E28] lq (3 cycles)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // [00434E2C] jr (1 cycles)
        // [00434E30] lwc1 (3 cycles)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // The F20 reload was the jr delay slot, and it must read sp+32 before the 48-byte frame is
        // released.
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // r31 was reloaded from sp+0 because both jal instructions overwrote it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434E38 @ 0x00434E38 (8 bytes)
    public static unsafe void sub_00434E38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4410936u, ctx, ram))
        {
            return;
        }
        // [00434E38] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434E40 @ 0x00434E40 (8 bytes)
    public static unsafe void sub_00434E40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4410944u, ctx, ram))
        {
            return;
        }
        // [00434E40] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434E48 @ 0x00434E48 (8 bytes)
    public static unsafe void sub_00434E48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4410952u, ctx, ram))
        {
            return;
        }
        // [00434E48] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434E50 @ 0x00434E50 (8 bytes)
    public static unsafe void sub_00434E50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4410960u, ctx, ram))
        {
            return;
        }
        // [00434E50] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434E58 @ 0x00434E58 (16 bytes)
    public static unsafe void sub_00434E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4410968u, ctx, ram))
        {
            return;
        }
        // [00434E58] sw (0 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetU32(6));
        // [00434E5C] jr (1 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(5));
        // The +56 store came from the jr delay slot, so both fields (+56 from r5, +60 from r6) are
        // written before control returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434E68 @ 0x00434E68 (8 bytes)
    public static unsafe void sub_00434E68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4410984u, ctx, ram))
        {
            return;
        }
        // [00434E68] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434E70 @ 0x00434E70 (232 bytes)
    public static unsafe void sub_00434E70(CpuContext* ctx, byte* ram)
    {
        // Appends two 16-byte records at the cursor in r4+1572 and advances it by 16 after each,
        // so each call uses 32 bytes. That is why 32 is added to cursor minus base (+1568) before
        // the room check. When that sum is 16337 or more, sub_0041D198 runs first. Then +1568 and
        // +1572 are reset to 0x70000000, +1576 to 16368 and +1580 to 1. Example: base + 16300
        // gives 16332 and appends in place; base + 16310 gives 16342 and resets first. The second
        // record's first word goes through old cursor + 16, which equals the advanced cursor. Its
        // last word is (word at 0x4A0000+16496 >> 3) | 0x14000000, e.g. 0x800 becomes 0x14000100.
        if (RuntimeDispatcher.CheckEntry(4410992u, ctx, ram))
        {
            return;
        }
        // [00434E70] addiu (1 cycles)
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // [00434E74] sq (1 cycles)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // [00434E78] sd (1 cycles)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // [00434E7C] daddu (1 cycles)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // [00434E80] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434E84] lw (3 cycles)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u));
        // [00434E88] subu (1 cycles)
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        // [00434E8C] addiu (1 cycles)
        ctx->SetS32(2, (ctx->GetS32(2) + 32));
        // [00434E90] slti (1 cycles)
        ctx->SetU64(2, ctx->GetS64(2) < (long)16337 ? 1UL : 0);
        // [00434E94] beqzl (1 cycles)
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // [00434E98] lw (3 cycles)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        }
        else
        {
            // [00434E9C] jal (1 cycles)
            ctx->SetU64(31, 4411044UL);
            // r4 is still the object pointer here; it was copied to r16 but not changed.
            sub_0041D198(ctx, ram);
            // [00434EA0] lui (1 cycles)
            ctx->SetS32(2, 1879048192);
            // [00434EA4] ori (1 cycles)
            ctx->SetS32(3, 1);
            // [00434EA8] lui (1 cycles)
            ctx->SetS32(4, 16368);
            // [00434EAC] sw (3 cycles)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
            // [00434EB0] sw (3 cycles)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
            // [00434EB4] sw (3 cycles)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
            // [00434EB8] sw (0 cycles)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            // [00434EBC] lw (3 cycles)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        }

        // [00434EC0] lui (1 cycles)
        ctx->SetS32(2, 805306368);
        // [00434EC4] ori (1 cycles)
        ctx->SetU64(2, ctx->GetU64(2) | 4UL);
        // [00434EC8] lui (1 cycles)
        ctx->SetS32(3, 5767168);
        // [00434ECC] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // [00434ED0] addiu (1 cycles)
        ctx->SetS32(3, ctx->GetS32(3) + -20272);
        // [00434ED4] lui (1 cycles)
        ctx->SetS32(4, 1812201472);
        // [00434ED8] lui (1 cycles)
        ctx->SetS32(7, 4849664);
        // [00434EDC] lw (3 cycles)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434EE0] ori (1 cycles)
        ctx->SetU64(4, ctx->GetU64(4) | 32768UL);
        // [00434EE4] lui (1 cycles)
        ctx->SetS32(8, 268435456);
        // [00434EE8] lui (1 cycles)
        ctx->SetS32(9, 335544320);
        // [00434EEC] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(3));
        // [00434EF0] ld (3 cycles)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [00434EF4] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434EF8] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        // [00434EFC] lw (3 cycles)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434F00] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
        // [00434F04] lw (3 cycles)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434F08] lw (3 cycles)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16496u));
        // [00434F0C] addiu (1 cycles)
        ctx->SetS32(2, (ctx->GetS32(6) + 16));
        // [00434F10] sw (0 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
        // [00434F14] srl (1 cycles)
        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 3));
        // [00434F18] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetU32(8));
        // [00434F1C] or (1 cycles)
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(9));
        // [00434F20] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434F24] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        // [00434F28] lw (3 cycles)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434F2C] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        // [00434F30] lw (3 cycles)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434F34] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(5));
        // [00434F38] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        // [00434F3C] addiu (1 cycles)
        ctx->SetS32(2, (ctx->GetS32(2) + 16));
        // [00434F40] sw (0 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
        // [00434F44] lq (3 cycles)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // [00434F48] jr (1 cycles)
        // [00434F4C] addiu (1 cycles)
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        // r16 and r31 were reloaded from the frame above, and +1572 now sits 32 bytes past its
        // start, measured after any reset.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434F58 @ 0x00434F58 (8 bytes)
    public static unsafe void sub_00434F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4411224u, ctx, ram))
        {
            return;
        }
        // [00434F58] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434F68 @ 0x00434F68 (80 bytes)
    public static unsafe void sub_00434F68(CpuContext* ctx, byte* ram)
    {
        // Bump allocation over a window of 786432 (0xC0000) bytes starting at the word in r4+1644,
        // with the next free address in r4+1648. The size in r5 is rounded up to a multiple of
        // 128: 200 becomes 256, 128 stays 128, 0 stays 0. The counter at 0x4A0000+6996 is
        // incremented on every call, whether or not the window wraps.
        if (RuntimeDispatcher.CheckEntry(4411240u, ctx, ram))
        {
            return;
        }
        // [00434F68] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1648u));
        // [00434F6C] lui (1 cycles)
        ctx->SetS32(3, -128);
        // [00434F70] lw (3 cycles)
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1644u));
        // [00434F74] addiu (1 cycles)
        ctx->SetS32(5, (ctx->GetS32(5) + 127));
        // [00434F78] and (1 cycles)
        ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));
        // [00434F7C] lui (1 cycles)
        ctx->SetS32(8, 4849664);
        // [00434F80] lui (1 cycles)
        ctx->SetS32(6, 786432);
        // [00434F84] lw (3 cycles)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 6996u));
        // [00434F88] addu (1 cycles)
        ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(5)));
        // [00434F8C] addu (1 cycles)
        ctx->SetS32(6, (ctx->GetS32(9) + ctx->GetS32(6)));
        // [00434F90] sltu (1 cycles)
        ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0);
        // [00434F94] addiu (1 cycles)
        ctx->SetS32(7, (ctx->GetS32(7) + 1));
        // [00434F98] beqz (1 cycles)
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Wrap rule: a rounded block that would end at or past base + 786432 (unsigned
            // compare) starts over at the base held in +1644. Example with base B and +1648 =
            // B+786300: a request of 100 rounds to 128, ends at B+786428 and is served in place. A
            // request of 200 rounds to 256 and would end at B+786556, so B is returned and +1648
            // becomes B+256.
            ctx->SetU64(2, ctx->GetU64(9));
        }
        // [00434F9C] sw (3 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 6996u, ctx->GetU32(7));
        // [00434FA0] addu (1 cycles)
        ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(5)));
        // [00434FA4] sw (0 cycles)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1648u, ctx->GetU32(5));
        // r2 holds the block start on return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434FB8 @ 0x00434FB8 (8 bytes)
    public static unsafe void sub_00434FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4411320u, ctx, ram))
        {
            return;
        }
        // [00434FB8] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00434FC0 @ 0x00434FC0 (200 bytes)
    public static unsafe void sub_00434FC0(CpuContext* ctx, byte* ram)
    {
        // r4 is loaded from 0x4A0000 + 4294966704, which wraps to 0x4A0000 - 592 = 0x49FDB0. Work
        // is done only when four checks pass: sub_003E24E0 returns non-zero in r2, the word at
        // r4+0 is non-zero, the word at +1580 is non-zero, and +1572 differs from +1568. It then
        // appends one record (0x10000000, 0, 0x11000000, 0) and calls sub_0041D198 and
        // sub_004285D8. Finally it ORs 32 into +512, zeroes +556 and +568, and resets +1568,
        // +1572, +1576 and +1580 to the values sub_00434E70 uses on overflow.
        if (RuntimeDispatcher.CheckEntry(4411328u, ctx, ram))
        {
            return;
        }
        // [00434FC0] addiu (1 cycles)
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // [00434FC4] lui (1 cycles)
        ctx->SetS32(2, 4849664);
        // [00434FC8] sq (1 cycles)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // [00434FCC] daddu (1 cycles)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // [00434FD0] sd (1 cycles)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // [00434FD4] lw (3 cycles)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u));
        // [00434FD8] jal (1 cycles)
        ctx->SetU64(31, 4411356UL);
        // The loaded word is the argument, and the result tested next comes back in r2.
        sub_003E24E0(ctx, ram);
        // [00434FDC] beqzl (1 cycles)
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Each early exit restores r16 from sp+16 in the likely-branch delay slot before the
            // shared epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            // [00434FE0] lw (3 cycles)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // [00434FE4] beqzl (1 cycles)
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                // [00434FE8] lw (3 cycles)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1580u));
                // [00434FEC] beqzl (1 cycles)
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                }
                else
                {
                    // [00434FF4] lw (3 cycles)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u));
                    // [00434FF8] lw (3 cycles)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                    // [00434FFC] beq (1 cycles)
                    bool sameAddress = ctx->GetU64(2) == ctx->GetU64(3);
                    // [00435000] lui (1 cycles)
                    ctx->SetS32(2, 268435456);
                    // Equal cursor and base means nothing was appended since the last reset, so
                    // the record, both calls and the reset are all skipped.
                    if (!sameAddress)
                    {
                        // [00435004] lui (1 cycles)
                        ctx->SetS32(5, 285212672);
                        // [00435008] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        // [0043500C] daddu (1 cycles)
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // [00435010] lw (3 cycles)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                        // [00435014] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                        // [00435018] lw (3 cycles)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                        // [0043501C] addiu (1 cycles)
                        ctx->SetS32(2, (ctx->GetS32(3) + 16));
                        // [00435020] sw (0 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
                        // [00435024] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
                        // [00435028] jal (1 cycles)
                        ctx->SetU64(31, 4411448UL);
                        // [0043502C] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
                        // The +12 store came from the jal delay slot, so the record is complete
                        // before this call. r3 still holds the cursor from before the advance, so
                        // the +8 and +12 stores land in the same record even though +1572 has
                        // moved on.
                        sub_0041D198(ctx, ram);
                        // [00435030] lui (1 cycles)
                        ctx->SetS32(4, 5832704);
                        // [00435034] jal (1 cycles)
                        ctx->SetU64(31, 4411460UL);
                        // [00435038] addiu (1 cycles)
                        ctx->SetS32(4, (ctx->GetS32(4) + 27984));
                        sub_004285D8(ctx, ram);
                        // [0043503C] lw (3 cycles)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
                        // [00435040] lui (1 cycles)
                        ctx->SetS32(5, 1879048192);
                        // [00435044] ori (1 cycles)
                        ctx->SetS32(4, 1);
                        // [00435048] lui (1 cycles)
                        ctx->SetS32(3, 16368);
                        // [0043504C] ori (1 cycles)
                        ctx->SetU64(2, ctx->GetU64(2) | 32UL);
                        // [00435050] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(3));
                        // [00435054] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(2));
                        // [00435058] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(4));
                        // [0043505C] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(5));
                        // [00435060] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 556u, ctx->GetU32(0));
                        // [00435064] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 568u, ctx->GetU32(0));
                        // [00435068] sw (3 cycles)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(5));
                    }
                    // Restores r16 on the path that reached the cursor comparison, matching the
                    // early exits.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                }
            }
        }

        // [0043506C] ld (3 cycles)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [00435070] addiu (1 cycles)
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        // [00435074] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00435088 @ 0x00435088 (32 bytes)
    public static unsafe void sub_00435088(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00482590 with the word at r4+16, not r4 itself. The load sits in the jal delay
        // slot, so it runs before the call.
        if (RuntimeDispatcher.CheckEntry(4411528u, ctx, ram))
        {
            return;
        }
        // [00435088] addiu (1 cycles)
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // [0043508C] sd (1 cycles)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // [00435090] jal (1 cycles)
        ctx->SetU64(31, 4411544UL);
        // [00435094] lw (3 cycles)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        sub_00482590(ctx, ram);
        // [00435098] ld (3 cycles)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [0043509C] jr (1 cycles)
        // [004350A0] addiu (1 cycles)
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        // r31 was reloaded from the 16-byte frame because the jal overwrote it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_004350A8 @ 0x004350A8 (16 bytes)
    public static unsafe void sub_004350A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4411560u, ctx, ram))
        {
            return;
        }
        // [004350A8] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_004350B8 @ 0x004350B8 (16 bytes)
    public static unsafe void sub_004350B8(CpuContext* ctx, byte* ram)
    {
        // Returns the word at r4+24 in r2.
        if (RuntimeDispatcher.CheckEntry(4411576u, ctx, ram))
        {
            return;
        }
        // [004350B8] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        // [004350BC] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_004350C8 @ 0x004350C8 (8 bytes)
    public static unsafe void sub_004350C8(CpuContext* ctx, byte* ram)
    {
        // Returns the word at r4+28 in r2.
        if (RuntimeDispatcher.CheckEntry(4411592u, ctx, ram))
        {
            return;
        }
        // [004350C8] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
        // [004350CC] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_004350D0 @ 0x004350D0 (8 bytes)
    public static unsafe void sub_004350D0(CpuContext* ctx, byte* ram)
    {
        // Returns the word at r4+32 in r2.
        if (RuntimeDispatcher.CheckEntry(4411600u, ctx, ram))
        {
            return;
        }
        // [004350D0] lw (3 cycles)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        // [004350D4] jr (1 cycles)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
