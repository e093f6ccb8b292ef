/*
 * Routines that run guest code against the register file in CpuContext and the byte RAM, using
 * MIPS conventions: register 29 is the stack pointer, 31 the return address, 4 to 8 carry
 * arguments, 2 the result, 0 reads as zero and 16 is preserved across calls. They repeat four
 * patterns for several object kinds. A setup routine initializes an object through sub_002CA190
 * and stores two address words at offsets 136 and 132. It then runs a per-kind helper and
 * sub_002CBB80, may call sub_0027A1D0, and returns the object. A second routine rewrites the same
 * two words and calls sub_002CAD00. A third passes fixed addresses to sub_0034A810, and a fourth
 * builds a small halfword record on the stack for sub_002C9EA8. Each routine first lets
 * RuntimeDispatcher.CheckEntry skip its body and ends by passing the restored return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object address in register 4 and returns the same address in register 2, after base
    /// setup, the two address-word stores, sub_002E3050, sub_002CBB80 and a conditional call to
    /// sub_0027A1D0.
    /// </summary>
    public static void sub_002E2F70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the whole body is skipped, leaving
        // registers and memory as the check left them.
        if (RuntimeDispatcher.CheckEntry(0x002E2F70, ctx, ram)) return;
        // Opens a 32-byte frame: the return address goes at sp+0 (sp being register 29) and the
        // full 128-bit register 16 at sp+16, so both can be restored after the nested calls
        // overwrite them.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with the guest address after the call so the callee can save it
        // and pass it to OnReturn; each call below gets its own value set just before it.
        ctx->SetU64(31, 0x002E2F84);
        // Adding register 0, which reads as zero, copies the object pointer into register 16,
        // where it survives the calls that overwrite register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002CA190(ctx, ram);
        // Each address is a base plus an offset: 5046272 + 14400 = 5060672 is stored at offset 136
        // and 5046272 + 14320 = 5060592 at offset 132.
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(3) + 14400);
        ctx->SetS32(2, ctx->GetS32(2) + 14320);
        // These stores run after sub_002CA190 returns, so they replace any value that call left at
        // offsets 136 and 132.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E2FA4);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
        sub_002E3050(ctx, ram);
        ctx->SetU64(31, 0x002E2FAC);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002CBB80(ctx, ram);
        ctx->SetS32(2, 5046272);
        // The word at the object's offset 0 gates the call to sub_0027A1D0: zero skips straight to
        // the epilogue.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        bool b_002e2fd0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 5 is set before the test, so it holds 5046272 + 3912 = 5050184 on both paths;
        // only the call below reads it.
        ctx->SetS32(5, ctx->GetS32(2) + 3912);
        if (!b_002e2fd0)
        {
        // Second gate: the word at offset 28 must be nonzero, and it also becomes the first
        // argument to sub_0027A1D0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
        bool b_002e2fdc = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!b_002e2fdc)
        {
        // The constant's low 16 bits are zero, so the OR just fills them: -119603200 | 7216 =
        // -119595984. Register 7 carries the word at offset 124 and register 8 is zeroed, so
        // sub_0027A1D0 gets registers 4 to 8 set.
        ctx->SetS32(6, -119603200);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
        ctx->SetU64(6, ctx->GetU64(6) | 7216);
        ctx->SetU64(31, 0x002E2FDC);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        }
        }
        // Register 2 returns the object pointer on every path. Registers 31 and 16 are reloaded
        // before register 29 moves back, because the frame lies below the restored stack pointer.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // Adding back exactly the 32 subtracted on entry keeps the caller's stack balanced; any
        // mismatch would shift every later frame.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and rewrites its offset-136 and offset-132 words with the
    /// values sub_002E2F70 stores, 5060672 and 5060592. It then calls sub_002CAD00 with register 4
    /// still holding the object.
    /// </summary>
    public static void sub_002E2FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2FF0, ctx, ram)) return;
        // Only the return address is saved, in a 16-byte frame, because register 16 is not touched
        // here.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 14400);
        ctx->SetS32(3, ctx->GetS32(3) + 14320);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136), ctx->GetU32(2));
        // The second store runs after register 31 is set but before the call, so sub_002CAD00 sees
        // both fields already written.
        ctx->SetU64(31, 0x002E3014);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 132), ctx->GetU32(3));
        sub_002CAD00(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Ignores its incoming arguments and calls sub_0034A810 with register 4 = 5308416 + 19760 =
    /// 5328176, register 5 = 5046272 + 3928 = 5050200 and register 6 = 0.
    /// </summary>
    public static void sub_002E3020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3020, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + 3928);
        ctx->SetU64(31, 0x002E3040);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Called from sub_002E2F70 with the object in register 4; fills a 16-byte stack buffer and
    /// passes it, with the address of the object's offset-356 field, to sub_002C9EA8.
    /// </summary>
    public static void sub_002E3050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3050, ctx, ram)) return;
        // The 48-byte frame holds the buffer at sp+0 to sp+15, the return address at sp+16 and
        // register 16 at sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E3068);
        // sub_002E9098 receives the buffer address and runs before the halfword stores, so those
        // stores replace whatever it left at sp+0, sp+2 and sp+4.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002E9098(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, 8);
        // The uint addition wraps modulo 2^32: 4849664 + 4294941360 = 4823728, the address of the
        // halfword read here, which is zero-extended into register 6.
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294941360))));
        ctx->SetS32(2, 1);
        // After these stores the buffer holds 1 at sp+0, the loaded halfword at sp+2 and 8 at
        // sp+4; only the low 16 bits of each register are written.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 4), (ushort)ctx->GetU32(5));
        // Register 4 becomes the object address plus 356, taken from the copy kept in register 16
        // because sub_002E9098 was handed a different register 4.
        ctx->SetS32(4, ctx->GetS32(16) + 356);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29)), (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E3090);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 2), (ushort)ctx->GetU32(6));
        sub_002C9EA8(ctx, ram);
        // Register 16 is reloaded before the stack pointer moves back so the caller gets its value
        // unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_002E2F70, but the offset-132 word is 5046272 + 14240 = 5060512, the
    /// helper is sub_002E3180 and register 6 differs for sub_0027A1D0.
    /// </summary>
    public static void sub_002E30A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E30A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E30B4);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002CA190(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(3) + 14400);
        ctx->SetS32(2, ctx->GetS32(2) + 14240);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E30D4);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
        sub_002E3180(ctx, ram);
        ctx->SetU64(31, 0x002E30DC);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002CBB80(ctx, ram);
        ctx->SetS32(2, 5046272);
        // As in sub_002E2F70, a zero word at offset 0 or at offset 28 skips sub_0027A1D0, and
        // register 2 still returns the object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        bool b_002e3120 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3912);
        if (!b_002e3120)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
        bool b_002e312c = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!b_002e312c)
        {
        // The low half of this constant is zero, so -2111766528 | 52342 = -2111714186 reaches
        // sub_0027A1D0 in register 6.
        ctx->SetS32(6, -2111766528);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
        ctx->SetU64(6, ctx->GetU64(6) | 52342);
        ctx->SetU64(31, 0x002E310C);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        }
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the words sub_002E30A0 stores, 5060672 at offset 136 and 5060512 at offset 132, then
    /// calls sub_002CAD00 with the object still in register 4.
    /// </summary>
    public static void sub_002E3120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3120, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 14400);
        ctx->SetS32(3, ctx->GetS32(3) + 14240);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136), ctx->GetU32(2));
        ctx->SetU64(31, 0x002E3144);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 132), ctx->GetU32(3));
        sub_002CAD00(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Matches sub_002E3020 except that register 5 = 5046272 + 3944 = 5050216.
    /// </summary>
    public static void sub_002E3150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3150, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + 3944);
        ctx->SetU64(31, 0x002E3170);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds the same stack record as sub_002E3050 for the offset-356 field, except that the
    /// halfword at sp+0 is 2 instead of 1.
    /// </summary>
    public static void sub_002E3180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3180, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E3198);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002E9098(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, 8);
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294941360))));
        ctx->SetS32(2, 2);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 4), (ushort)ctx->GetU32(5));
        ctx->SetS32(4, ctx->GetS32(16) + 356);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29)), (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E31C0);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 2), (ushort)ctx->GetU32(6));
        sub_002C9EA8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the sub_002E2F70 pattern with the offset-132 word 5046272 + 14160 = 5060432. It also
    /// stores 3 at offset 352 before its helper sub_002E32B8 runs.
    /// </summary>
    public static void sub_002E31D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E31D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E31E4);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002CA190(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(3) + 14400);
        ctx->SetS32(2, ctx->GetS32(2) + 14160);
        // Register 5 still holds 3 when sub_002E32B8 is entered, and is only set to 8 in that
        // helper after its sub_002E9098 call.
        ctx->SetS32(5, 3);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E320C);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 352), ctx->GetU32(5));
        sub_002E32B8(ctx, ram);
        ctx->SetU64(31, 0x002E3214);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002CBB80(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        bool b_002e3250 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3912);
        if (!b_002e3250)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
        bool b_002e325c = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!b_002e325c)
        {
        // -1210253312 has a zero low half, so ORing 15940 gives -1210237372 as register 6 for
        // sub_0027A1D0.
        ctx->SetS32(6, -1210253312);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
        ctx->SetU64(6, ctx->GetU64(6) | 15940);
        ctx->SetU64(31, 0x002E3244);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        }
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 5060672 at offset 136 and 5060432 at offset 132, the values sub_002E31D0 writes, then
    /// calls sub_002CAD00.
    /// </summary>
    public static void sub_002E3258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3258, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 14400);
        ctx->SetS32(3, ctx->GetS32(3) + 14160);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136), ctx->GetU32(2));
        ctx->SetU64(31, 0x002E327C);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 132), ctx->GetU32(3));
        sub_002CAD00(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Matches sub_002E3020 except that register 5 = 5046272 + 3960 = 5050232.
    /// </summary>
    public static void sub_002E3288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3288, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + 3960);
        ctx->SetU64(31, 0x002E32A8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same record build as sub_002E3050 except that the halfword at sp+0 is 4.
    /// </summary>
    public static void sub_002E32B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E32B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E32D0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002E9098(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, 8);
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294941360))));
        ctx->SetS32(2, 4);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 4), (ushort)ctx->GetU32(5));
        ctx->SetS32(4, ctx->GetS32(16) + 356);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29)), (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E32F8);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 2), (ushort)ctx->GetU32(6));
        sub_002C9EA8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the sub_002E2F70 pattern with the offset-132 word 5046272 + 14080 = 5060352. It also
    /// zeroes offset 344 from register 0 and stores 1 at offset 348 before its helper sub_002E33F0
    /// runs.
    /// </summary>
    public static void sub_002E3308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3308, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E331C);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002CA190(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(3) + 14400);
        ctx->SetS32(2, ctx->GetS32(2) + 14080);
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 344), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
        ctx->SetU64(31, 0x002E3348);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 348), ctx->GetU32(5));
        sub_002E33F0(ctx, ram);
        ctx->SetU64(31, 0x002E3350);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002CBB80(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        bool b_002e3398 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3912);
        if (!b_002e3398)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
        bool b_002e33a4 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 6 gets its high half before the inner test, so it is written whether or not
            // the call follows, but only the call reads it: 864813056 | 22050 = 864835106.
            ctx->SetS32(6, 864813056);
        if (!b_002e33a4)
        {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
        ctx->SetU64(6, ctx->GetU64(6) | 22050);
        ctx->SetU64(31, 0x002E337C);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        }
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 5060672 at offset 136 and 5060352 at offset 132, matching sub_002E3308, then calls
    /// sub_002CAD00 with the object in register 4.
    /// </summary>
    public static void sub_002E3390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3390, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 14400);
        ctx->SetS32(3, ctx->GetS32(3) + 14080);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136), ctx->GetU32(2));
        ctx->SetU64(31, 0x002E33B4);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 132), ctx->GetU32(3));
        sub_002CAD00(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
