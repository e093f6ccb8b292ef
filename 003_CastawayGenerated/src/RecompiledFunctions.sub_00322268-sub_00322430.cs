/*
 * Three routines that work on a CpuContext register file and emulated RAM under one convention:
 * register 29 is the stack pointer, register 0 reads as zero, arguments arrive in registers 4 to
 * 7, results return in register 2, and each routine ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. sub_00322268 makes a table-driven indirect call on a global object,
 * then fills a local buffer through a chain of direct calls when two fields of its argument are
 * nonzero. sub_00322338 reads two floats from an indirect call, builds two triples around them for
 * sub_003C5AA0 and copies its 12-byte result to the caller. sub_00322430 is a leaf that advances a
 * float accumulator in a global block, swaps two indices when it passes a limit, and writes an
 * interpolated value and a selected value back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps its register-4 argument in register 17, which the prologue saves and the epilogue
    /// restores, so it survives every call. The second block runs only when the words at offsets
    /// 1948 and 1832 of that object are both nonzero.
    /// </summary>
    public static unsafe void sub_00322268(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, including the
        // stack adjustment, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x00322268, ctx, ram)) return;
        // Reserves a 640-byte frame: saved registers sit at 592, 608 and 624, sp+0 and sp+4 hold
        // two words, and sp+16 starts a local buffer for the callees.
        ctx->SetS32(29, ctx->GetS32(29) + -640);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(17));
        ctx->SetS32(5, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624, ctx->GetVec(16));
        // Adding register 0, which always reads zero, makes this a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 592, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) + -19736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        // Table call: a global slot gives an object, its first word gives a table, the table
        // supplies a signed 16-bit adjustment at +40 and a code address at +44, and the adjusted
        // object pointer becomes the first argument. Register 5, built beforehand from two
        // constants, is the second.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(global::System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        uint _jt_3 = ctx->GetU32(3);
        // Register 31 is set to the resume address before each call, matching how each routine
        // ends by passing register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, (ulong)3285672);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_jt_3, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1948));
        // Despite its name this flag is an integer test of the word at offset 1948 against zero.
        bool _cop1cc = ctx->GetU64(2) == ctx->GetU64(0);
        // Float register 0 from the indirect call is stored to sp+4 before the test, so it happens
        // on both paths.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        if (!_cop1cc)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832));
            bool _cop1cc_0 = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 16 points at the buffer at sp+16, the first argument of five of the direct
            // calls below.
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            if (!_cop1cc_0)
            {
                ctx->SetU64(31, (ulong)3285704);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00146F58(ctx, ram);
                ctx->SetU64(31, (ulong)3285712);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832));
                sub_00145888(ctx, ram);
                // Register 2 is the result of sub_00145888; the same table-call pattern is applied
                // to it, with the table at its offset 816, adjustment at +16 and code address at
                // +20.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 816));
                ctx->SetS32(4, (int)(global::System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint _jt_5 = ctx->GetU32(5);
                ctx->SetU64(31, (ulong)3285732);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jt_5, ctx, ram);
                // The indirect call's result becomes the second argument of sub_00147228;
                // sub_00147138 and sub_00134E78 then get zero instead.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)3285744);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00147228(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)3285756);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00147138(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)3285768);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00134E78(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828));
                // The result of sub_00134E78 is the second argument, and the word at offset 236 of
                // the object at offset 1828 the first.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)3285784);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
                sub_0019E910(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)3285796);
                ctx->SetS32(5, 2);
                sub_00146FA8(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 592));
        ctx->SetS32(29, ctx->GetS32(29) + 640);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Takes a destination pointer in register 4 and an object in register 5, fills three words at
    /// the destination, and returns that pointer in register 2.
    /// </summary>
    public static unsafe void sub_00322338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00322338, ctx, ram)) return;
        // 96-byte frame: register 16 at sp+80, register 31 at sp+64, and 12-byte triples at sp+16,
        // sp+28 and sp+48.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // Register 6 is the frame base, the indirect call's third argument; sp+0 and sp+4 are read
        // back as floats afterwards. Register 5 carries 3.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1828));
        ctx->SetS32(5, 3);
        // Same table-call pattern on the object at offset 1520 of the object at offset 1828, with
        // adjustment at table+224 and code address at table+228.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1520));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (int)(global::System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228));
        uint _jt_3 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)3285868);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_jt_3, ctx, ram);
        // Zeroes the triple at sp+48, which is also the output buffer passed in register 5 to
        // sub_003C5AA0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        // Each left/right doubleword pair moves 8 possibly unaligned bytes, plus a 4-byte word:
        // sp+48..59 goes to sp+28..39 and then to sp+16..27, so both triples start at zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // With x at sp+0, y at sp+4 and c in float register 0, the stores produce (x - c, y - c,
        // 0) at sp+16 and (x + c, y + c, k) at sp+28, with k the pattern built into register 1
        // below.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetFpuBits(4, ctx->GetFpuBits(1));
        // The 32-bit pattern is built as an upper value with the low 16 bits ORed in, then moved
        // unchanged into float register 5.
        ctx->SetS32(1, 1072037888);
        ctx->SetU64(1, ctx->GetU64(1) | 26214);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->SetFpuBits(3, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(5));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(4));
        ctx->SetU64(31, (ulong)3286016);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
        // Receives the triple at sp+16 and the zeroed triple at sp+48; afterwards the three words
        // at sp+48 go to the destination at offsets 0, 4 and 8.
        sub_003C5AA0(ctx, ram);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(1));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// No frame or calls: every address is a constant base plus a 32-bit offset, and large unsigned
    /// offsets wrap, so base + 4294945456 addresses base - 21840.
    /// </summary>
    public static unsafe void sub_00322430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00322430, ctx, ram)) return;
        ctx->SetS32(4, 4849664);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, 4849664);
        // Loads the accumulator at base-21840, a step from base-568 and a limit from base-21872.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294945456));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966728));
        ctx->SetS32(5, 4849664);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945424));
        ctx->SetS32(6, 4849664);
        // The accumulator grows by the step and is stored back; the test is whether twice the
        // limit is below the new value.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool _cop1cc = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945456, ctx->GetFpuBits(0));
        // When 2 * limit < accumulator, the words at base-21836 and base-21832 are swapped and the
        // accumulator reset to zero. With limit 1, step 0.5 and accumulator 1.75, the sum 2.25
        // exceeds 2 and the reset happens.
        if (!_cop1cc)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294945460));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294945464));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294945464, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294945460, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945456, ctx->GetU32(0));
        }
        // The possibly reset accumulator is multiplied by the constant in f0 and divided by the
        // limit, giving a factor t.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294945456));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(4, 4849664);
        // The two words index a table of 4-byte floats at base-21848; shifting left by 2 maps
        // index 1 to base-21844.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294945460));
        ctx->SetS32(4, ctx->GetS32(4) + -21848);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294945464));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(5, 4849664);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // The word at base-21860 grows by the step times the constant in f3 and is written back.
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294945436));
        ctx->SetS32(2, 4849664);
        // With i from base-21836 and j from base-21832, base-21864 receives table[i] + t *
        // (table[j] - table[i]).
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->SetS32(3, ctx->GetS32(5) + -21860);
        ctx->F[3] = Ps2Float.Add(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(4, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294945436, ctx->GetFpuBits(3));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        bool _cop1cc_0 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945432, ctx->GetFpuBits(2));
        // If the difference is at most the updated value, the result is that value when it is at
        // most the constant built in register 1, else the difference; otherwise the result is that
        // constant.
        if (!_cop1cc_0)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[0]);
            bool _cop1cc_1 = !ctx->Cop1Condition;
            ctx->SetFpuBits(1, ctx->GetFpuBits(4));
            if (!_cop1cc_1)
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(3));
            }
        }
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059);
            ctx->SetFpuBits(1, ctx->GetU32(1));
        }
        // Register 3 also holds base-21860, so this replaces the value stored there earlier.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
