/*
 * Runs one guest routine against the emulated register file and memory, taking an object pointer
 * in register 4. It first fills two cached handles at offsets 120 and 124 of that object when they
 * are zero. It then derives a flag from the structure whose pointer sits at offset 10500 of a
 * fixed block. A nonzero flag leads to a bit-state update and calls to sub_00270428 and
 * sub_0026EDC8. A zero flag adds to a stored float, runs a chain of helper calls and, when the
 * tracked word at offset 10504 becomes 1, makes three table-dispatched calls. Registers 16 to 19
 * and 31 go to a 112-byte stack frame after the entry check and are restored on every later path
 * before OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00270F08(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true the routine returns at once, before any
        // frame is built, so no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(2559752, ctx, ram))
        {
            return;
        }
        // Register 29 is the stack pointer. It drops by 112, and the frame holds 128-bit saves at
        // offsets 48, 64, 80 and 96 and the 64-bit register 31 at offset 32. Offsets 0 to 31 stay
        // free as a scratch buffer for the later sub_004315C8 call.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
        // Register 17 keeps the incoming object pointer for the whole routine, because register 4
        // is reused as the argument to every call.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
        // The handle at offset 120 is created only when it reads as zero. sub_0040D9C0 returns it
        // in register 2, and it is stored back so later runs skip the call.
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
        }

        else
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 2136604672);
            ctx->SetS32(4, (ctx->GetS32(4) + -6384));
            // Register 31 is loaded before each call with the value the callee returns through,
            // the usual MIPS link-register convention.
            ctx->SetU64(31, 2559812);
            ctx->SetU64(5, (ctx->GetU64(5) | 48173));
            sub_0040D9C0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 120), ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
        }

        var tmp0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(2, 4784128);
        // The handle at offset 124 is also built lazily: sub_00349CB8's result becomes the second
        // argument to sub_0040D9C0, with register 16 as the first.
        if (!tmp0)
        {
            ctx->SetS32(16, 5832704);
            ctx->SetS32(4, 5308416);
            ctx->SetS32(16, (ctx->GetS32(16) + -6384));
            ctx->SetU64(31, 2559848);
            ctx->SetS32(4, (ctx->GetS32(4) + 19376));
            sub_00349CB8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2559860);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0040D9C0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 124), ctx->GetU32(2));
            ctx->SetS32(2, 4784128);
        }

        // Register 19 keeps the block base so offset 10500 can be reread after the calls below
        // overwrite register 2.
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 10500)));
        // The flag ends up in register 2. It is 0 when the pointer at offset 10500 is null. It is
        // also 0 when the pointer at offset 60 is non-null and points to a zero word and offset
        // 132 is zero. In every other case it is 1. A null pointer at offset 60 becomes -1, which
        // counts as nonzero.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }

        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60)));
            var tmp1 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!tmp1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                goto L0;
            }

            ctx->SetS32(3, -1);
            L0:
            if ((ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }

            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 132)));
                var tmp3 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                // On this exit register 4 is still 0, so register 2 is already 0 when L1 is
                // reached.
                if (tmp3) { goto L1; }
                ctx->SetS32(4, 1);
            }

            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }

        L1:
        var tmp4 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        // With the flag set, the word at offset 212 is tested. Only bit 2 set with bits 3 and 1
        // clear, for example 0x4, reaches the indirect call and the float comparison.
        if (!tmp4)
        {
            ctx->SetS32(16, (ctx->GetS32(2) + 19376));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 212)));
            ctx->SetS32(2, (ctx->GetS32(3) >> 2));
            ctx->SetU64(2, (ctx->GetU64(2) & 1));
            var tmp5 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(3) >> 3));
            if (!tmp5)
            {
                ctx->SetU64(2, (ctx->GetU64(2) & 1));
                var tmp6 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(3) >> 1));
                if (tmp6)
                {
                    ctx->SetU64(2, (ctx->GetU64(2) & 1));
                    var tmp7 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 4849664);
                    if (tmp7)
                    {
                        ctx->SetS32(5, 5767168);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656)));
                        ctx->SetS32(5, (ctx->GetS32(5) + -19736));
                        // The object's first word points to a table. The halfword at +40 is a
                        // signed offset added to the object pointer to form register 4, and the
                        // word at +44 is the call target.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44)));
                        uint callvar0 = ctx->GetU32(3);
                        ctx->SetU64(31, 2560024);
                        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callvar0, ctx, ram);
                        // F[0] holds the called routine's float result. The float at offset 220 is
                        // subtracted from it, and register 2 becomes 1 only when the constant in
                        // F[1] is less than the difference.
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 220)));
                        ctx->SetS32(1, 1084227584);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        var tmp8 = ctx->Cop1Condition;
                        ctx->SetS32(2, 1);
                        if (!tmp8)
                        {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }

                        if ((ctx->GetU64(2) != ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 212)));
                            // The mask is -65536 | 65522, so its low 16 bits are 0xFFF2. This
                            // clears bits 0, 2 and 3, and the OR then sets bit 1. For example 0x5
                            // becomes 0x2.
                            ctx->SetS32(2, -65536);
                            ctx->SetU64(2, (ctx->GetU64(2) | 65522));
                            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                            ctx->SetU64(3, (ctx->GetU64(3) | 2));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 212), ctx->GetU32(3));
                        }
                    }
                }
            }

            ctx->SetU64(31, 2560100);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 10500)));
            sub_00270428(ctx, ram);
            var tmp9 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 is set to 8 before the branch, so it serves as the second argument to
            // sub_0026EDC8, and on the jump to L2 it is simply discarded.
            ctx->SetS32(5, 8);
            if (tmp9) { goto L2; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)));
            // Reading register 0 puts zero bits into F12, which the call receives alongside
            // register 4.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(31, 2560124);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
            sub_0026EDC8(ctx, ram);
            // Register 16 is restored here because the jump to L3 passes over the restore at L2.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            goto L3;
        }

        ctx->SetS32(18, 5308416);
        ctx->SetS32(2, 4849664);
        // The float at offset 52 of the object pointed to by offset 4888 is increased by a
        // constant read from memory and written back before the helper chain runs.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4888)));
        ctx->SetS32(3, 4849664);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 572)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 52)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1664)));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 2560176);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 52), ctx->GetFpuBits(0));
        sub_00411190(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, -65536);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2560196);
        // ORing 65535 into -65536 yields -1 in register 5, the second argument for both
        // sub_00463330 and sub_004631D0.
        ctx->SetU64(5, (ctx->GetU64(5) | 65535));
        sub_00463330(ctx, ram);
        ctx->SetS32(5, -65536);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2560216);
        ctx->SetU64(5, (ctx->GetU64(5) | 65535));
        sub_004631D0(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 43);
        ctx->SetU64(31, 2560240);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_00462BB8 receives the first result as register 4, 43 as register 5, the next two
        // results as registers 6 and 7, and 0 as register 8.
        sub_00462BB8(ctx, ram);
        var tmp11 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, 4784128);
        // A nonzero result writes 1 to offset 10504 only when the constant in F[1] is less than or
        // equal to the reread float at offset 52.
        if (!tmp11)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4888)));
            ctx->SetS32(1, 1082130432);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52)));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            var tmp12 = !ctx->Cop1Condition;
            ctx->SetS32(2, 1);
            if (!tmp12)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 10504), ctx->GetU32(2));
            }
        }

        ctx->SetS32(6, 4784128);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 10504)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 10508)));
        // If offsets 10504 and 10508 match, nothing more happens. If they differ and 10504 is not
        // 1, the routine exits through L3 after restoring register 16.
        var tmp13 = (ctx->GetU64(4) == ctx->GetU64(5));
        ctx->SetS32(2, 1);
        if (!tmp13)
        {
            var tmp14 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            if (tmp14) { goto L3; }
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            // The old value at offset 10508 moves to 10512 before 10508 takes the new value, so
            // both the previous and current values stay available.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10512), ctx->GetU32(5));
            var tmp15 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 10508), ctx->GetU32(4));
            // The object at offset 10540 is created once, from sub_003C03B0 with 140 and then
            // sub_00273678, and is reused on later calls.
            if (!tmp15)
            {
                ctx->SetU64(31, 2560344);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2560352);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), ctx->GetU32(2));
            }

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            ctx->SetS32(5, 927662080);
            ctx->SetU64(5, (ctx->GetU64(5) | 56554));
            ctx->SetU64(31, 2560376);
            ctx->SetS32(18, 4849664);
            sub_002737C8(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1648)));
            ctx->SetS32(5, 4980736);
            // Both sub_004315C8 and the following indirect call get the stack pointer as an
            // argument, so they share the 32-byte scratch area at the bottom of the frame.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(5, (ctx->GetS32(5) + -5696));
            // The table entry at +64 gives a signed this-style offset and +68 the target, read as
            // +4 after register 16 advances by 64.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 64)));
            ctx->SetS32(16, (ctx->GetS32(16) + 64));
            ctx->SetU64(31, 2560416);
            ctx->SetS32(17, (ctx->GetS32(17) + ctx->GetS32(2)));
            sub_004315C8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            uint callvar1 = ctx->GetU32(3);
            ctx->SetU64(31, 2560432);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(callvar1, ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1648)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20264)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
            // A signed byte at offset 33 is converted to float and scaled by the constant in F[0].
            // The result goes in F12 as the float argument of the table call through entries +112
            // and +116.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 33)));
            ctx->SetS32(1, 1028390912);
            ctx->SetU64(1, (ctx->GetU64(1) | 52429));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(12, ctx->GetU32(2));
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 112)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 116)));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            uint callvar2 = ctx->GetU32(2);
            ctx->SetU64(31, 2560496);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            RuntimeDispatcher.CallIndirect(callvar2, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 10500)));
            var tmp16 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_0026A170 is called with zeros in registers 5 and 6, and only when the pointer at
            // offset 10500 is still non-null.
            if (!tmp16)
            {
                ctx->SetU64(31, 2560516);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0026A170(ctx, ram);
            }
        }

        // L2 restores register 16. L3 is entered directly by paths that already restored it, and
        // both then unwind the frame in reverse.
        L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        L3:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
