/*
 * Each method works on a shared CpuContext register file and a RAM byte array: arguments arrive in
 * registers 4 to 8, results leave in register 2 (or F0 for floats), register 29 is the stack
 * pointer, and register 31 holds the return address that OnReturn passes to RuntimeDispatcher.
 * Every method first calls RuntimeDispatcher.CheckEntry and returns at once when it yields true.
 * Several routines share one object layout: a mode word at +240, floats at +244 to +256, a flag
 * word at +260 and a pointer at +180. sub_00149E48 writes fields that sub_00149D38 later reads.
 * Routines that call others save register 31, and register 16 when it carries a value across a
 * call, in a stack frame and restore them before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

using static Ps2Float;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_00149CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149CF8, ctx, ram)) return;
        // Register 4 holds the object. The mode word at +240 decides the result: 5 gives 1, 4
        // gives bit 0 of the flag word at +260, and any other mode gives 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 240));
        ctx->SetS32(2, 5);
        bool isFive = ctx->GetU64(3) == ctx->GetU64(2);
        // Register 2 is reloaded with 4 before the branch, so the second comparison can reuse it
        // whether or not the mode was 5.
        ctx->SetS32(2, 4);
        if (isFive)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        bool isFour = ctx->GetU64(3) == ctx->GetU64(2);
        // This sets the default result to 0 before the mode-4 test. The copy from register 0 is
        // used as zero throughout.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (isFour)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 260));
            ctx->SetU64(3, ctx->GetU64(3) & 1);
            bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
            // The result is preset to 1 and replaced with 0 only when bit 0 of the flag word is
            // clear.
            ctx->SetS32(2, 1);
            if (flagClear)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149D38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149D38, ctx, ram)) return;
        // F0 returns a float chosen by the mode at +240 and the flag word at +260 (reached as +248
        // then +12). Bits 0, 1 and 2 are tested in that order, and the first set bit wins.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 240));
        ctx->SetS32(3, 5);
        bool isFive = ctx->GetU64(2) == ctx->GetU64(3);
        // Register 5 points at the float block starting at +248, so +4, +8 and +12 below are the
        // object's +252, +256 and +260.
        ctx->SetS32(5, ctx->GetS32(4) + 248);
        if (isFive)
        {
            // In mode 5 the flag word is never read. F0 takes the bit pattern loaded into register
            // 1.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        ctx->SetU64(2, ctx->GetU64(3) & 1);
        bool bit0Clear = ctx->GetU64(2) == ctx->GetU64(0);
        // Bit 1 is isolated here, before the bit-0 branch is taken, so it is ready if that branch
        // is not taken.
        ctx->SetU64(2, ctx->GetU64(3) & 2);
        if (!bit0Clear)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 248));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // With bit 0 set, F0 = (f248 - f256) * f252. Right after sub_00149E48 writes equal
            // values to +248 and +256, this yields 0.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        bool bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) & 4);
        if (!bit1Clear)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            // With only bit 1 set, F0 = f256 * f252. Field +248 is ignored.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        // The zero bit pattern is the fallback. It is replaced by the same constant as mode 5 only
        // when bit 2 is set.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149DB8, ctx, ram)) return;
        // A 32-byte frame keeps register 16, which holds the object across the indirect call, and
        // the return address.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The callee address comes from the word at +76 of the structure pointed to by the
        // object's first word. Its argument is the object plus the signed halfword at +72 of that
        // structure.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        uint _target = ctx->GetU32(2);
        ctx->SetU64(31, 1351132L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240));
        ctx->SetS32(5, 24);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(3, 4915200);
        // The call's result and the mode at +240 index a table of 24-byte rows at 4894944 (4915200
        // - 20256). For example, mode 2 and result 3 give 4894944 + 48 + 12 = 4895004. HI and LO
        // receive the product's halves, as a multiply sets them.
        long _hiLo = (long)ctx->GetS32(4) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)_hiLo;
        ctx->HI = (ulong)(int)(_hiLo >> 32);
        ctx->SetS32(4, (int)_hiLo);
        ctx->SetS32(3, ctx->GetS32(3) + -20256);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // The comparison is unsigned on the sign-extended value, so a negative word falls into the
        // out-of-range path along with anything from 11 up. That path returns 0.
        ctx->SetU64(2, ctx->GetU64(3) < 11 ? 1u : 0u);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (outOfRange)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            // Values 0 to 10 select a 4-byte entry from a target table at 4913040 (4915200 -
            // 2160).
            ctx->SetS32(2, ctx->GetS32(2) + -2160);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint _t = ctx->GetU32(4);
            switch (_t)
            {
                // Three known targets map straight to results 53, 45 and 0. Any other target is
                // handed to RuntimeDispatcher.JumpIndirect, which returns without restoring this
                // frame.
                case 1351204:
                    ctx->SetS32(2, 53);
                    break;
                case 1351212:
                    ctx->SetS32(2, 45);
                    break;
                case 1351220:
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(_t, ctx, ram); return;
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149E48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149E48, ctx, ram)) return;
        // Register 5 keeps the object. The float at table 4894768 (4915200 - 20432) indexed by the
        // mode at +240 is reduced by the constant in F2, then compared with the float at +244.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 240));
        ctx->SetS32(3, ctx->GetS32(3) + -20432);
        ctx->SetS32(1, 1061158912);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 244));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        // Register 4 is set to object + 248 after the compare but before the branch, so both paths
        // leave it that way.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool condition = ctx->Cop1Condition;
        ctx->SetS32(4, ctx->GetS32(5) + 248);
        if (condition)
        {
            ctx->SetS32(3, -65536);
            // When the compare holds, F2 is written to both +256 and +248, and a second constant,
            // built from two halves in register 1, is written to +252.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(2));
            // The mask -65536 | 65521 clears bits 1 to 3 of the flag word at +260. Bit 0 is then
            // set, which selects the bit-0 formula in sub_00149D38.
            ctx->SetU64(3, ctx->GetU64(3) | 65521);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 248, ctx->GetFpuBits(2));
            ctx->SetS32(1, 1068105728);
            ctx->SetU64(1, ctx->GetU64(1) | 43691);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(0));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) | 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149EC0, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        // This returns the fixed address 4895240 (4915200 - 19960) in register 2.
        ctx->SetS32(2, ctx->GetS32(2) + -19960);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149ED0, ctx, ram)) return;
        ctx->SetS32(3, 4915200);
        // The uint addition wraps modulo 2^32, so 4915200 + 4294947344 reads the word at 4895248,
        // that is 4915200 - 19952.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294947344u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149EE0, ctx, ram)) return;
        // This always returns 1.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149EE8, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        // This returns the fixed address 4887816 (4915200 - 27384).
        ctx->SetS32(2, ctx->GetS32(2) + -27384);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149EF8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1351436L);
        // Register 16 keeps the object pointer across sub_001289F8 so the stores below reach the
        // same object.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001289F8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + -19672);
        ctx->SetS32(4, ctx->GetS32(4) + -19888);
        // After the call, addresses 4895528 and 4895312 are stored at +8 and +0. The pointers at
        // +176 and +180 are cleared, and +180 is the pointer sub_00149FC0 tests before writing.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        // The object pointer is returned in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149F40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, ctx->GetS32(4) + 72);
        // Register 16 is saved before it is overwritten with the pointer loaded from 5285540
        // (5308416 - 22876 after wrap).
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 1351520L);
        // sub_001E3138 receives the stack buffer at register 29 and the caller's object + 72. The
        // same buffer is then passed with the loaded pointer to sub_00353288.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E3138(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1351532L);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00353288(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // Bit 7 is set in the word at +76 of the loaded pointer. The other bits are kept.
        ctx->SetU64(2, ctx->GetU64(2) | 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149F88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149F88, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // A zero pointer in register 5 skips the call and returns 0. Otherwise sub_00463750 gets
        // that pointer, address 5286672 and 48, and the result is 1 regardless of what the call
        // returns.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isNull)
        {
            ctx->SetS32(5, 5308416);
            ctx->SetS32(6, 48);
            ctx->SetU64(31, 1351592L);
            ctx->SetS32(5, ctx->GetS32(5) + -21744);
            sub_00463750(ctx, ram);
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); return;
    }
    public static unsafe void sub_00149FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149FC0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // If the pointer at +180 is nonzero, F14, F12 and F13 are stored at +76, +0 and +72 of
            // the pointed-to block. A zero pointer leaves memory untouched.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76, ctx->GetFpuBits(14));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72, ctx->GetFpuBits(13));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_00149FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00149FE8, ctx, ram)) return;
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(2, 4915200);
        // Shifting left then arithmetically right by 16 sign-extends the low halfword of register
        // 7. For example, 0x0001FFFF becomes -1.
        ctx->SetS32(8, (int)ctx->GetU32(7) << 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -2024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        // The three-word record at the stack pointer holds address 4913176 (4915200 - 2024), the
        // caller's register 4 and its register 6. Register 4 points past it, at sp + 16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 1351720L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF118(ctx, ram);
        // The result of sub_001DF118 is held in register 16 across sub_001DF498(record, 2) and
        // returned in register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1351736L);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_0014A050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014A050, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
        // The halfword is zero-extended, so bit positions 16 to 31 yield 0. For example, halfword
        // 8 with register 5 = 3 gives 1.
        ctx->SetS32(2, (int)ctx->GetS32(2) >> ((int)(ctx->GetU32(5) & 31)));
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_0014A060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014A060, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1351792L);
        // Arguments pass through unchanged. Only register 31 is saved around the call.
        sub_001DF498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_0014A080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014A080, ctx, ram)) return;
        // This builds the same three-word record as sub_00149FE8, keeping the caller's register 6
        // in register 8 as well. sub_001DF350 then receives sp + 16, the record and the caller's
        // register 5.
        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -2024);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        ctx->SetU64(31, 1351860L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(8));
        sub_001DF350(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1351872L);
        ctx->SetS32(5, 2);
        // Register 2 on return is whatever sub_001DF498 leaves there, since nothing saves the
        // earlier result.
        sub_001DF498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_0014A0D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014A0D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1351904L);
        // The word at +4 of the object in register 4 becomes the sole argument to sub_0021FBD0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        sub_0021FBD0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_0014A0F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014A0F0, ctx, ram)) return;
        // This returns the word at +8 of the object in register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_0014A0F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014A0F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1351948L);
        // sub_001415E0 is called with arguments 1 and 65535. OR-ing with register 0 loads 65535
        // without sign extension.
        ctx->SetU64(5, ctx->GetU64(0) | 65535);
        sub_001415E0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
