/*
 * Runs a block of guest MIPS routines as C# methods that act directly on the register file in ctx
 * and on guest memory in ram, using the usual MIPS register numbers (2–3 results, 4–9 arguments,
 * 16–18 saved, 29 stack pointer, 31 return address). Each method first asks
 * RuntimeDispatcher.CheckEntry whether to run at all, sets ra before every direct or indirect
 * call, and most end by passing ra to OnReturn. Methods that make calls build a stack frame, save
 * the saved registers and ra in it, and restore them before returning. Several routines share
 * guest globals near 0x4A0720 and 0x596D50. sub_004336B0 and sub_00433740 also share a pointer
 * stored at object offset 692 and a function table reached through offset 96.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills a record at a1: byte 1 at +36, byte 21 at +37, the constant 0x500000 + 10000 =
    /// 0x502710 at +0, the word read from a0+72 at +4, and at +8 that word plus the global at
    /// 0x500000 + 11360 = 0x502C60 shifted right by 10. The shift is logical, so the global is
    /// treated as unsigned: a global of 5120 and an a0+72 value of 100 give 100 at +4 and 100 + 5 =
    /// 105 at +8. v0 is left holding that sum, and v1, a2 and a3 are overwritten.
    /// </summary>
    public static unsafe void sub_00433418(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body, including the OnReturn call, is skipped; each
        // method opens with this check against its own entry address.
        if (RuntimeDispatcher.CheckEntry(0x433418, ctx, ram)) return;

        // LI $v0, 1 (0x00433424)
        ctx->SetS32(2, unchecked((int)(1)));
        // LUI $v1, 80 (0x00433428)
        ctx->SetS32(3, unchecked((int)(5242880)));
        // LI $a3, 21 (0x0043342c)
        ctx->SetS32(7, unchecked((int)(21)));
        // SB $v0, 36($a1) (0x00433430)
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(5) + (int)(36))), (byte)ctx->GetU32(2));
        // ADDIU $v1, $v1, 10000 (0x00433434)
        ctx->SetS32(3, unchecked((int)(unchecked(ctx->GetS32(3) + unchecked((int)(10000))))));
        // SB $a3, 37($a1) (0x00433438)
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(5) + (int)(37))), (byte)ctx->GetU32(7));
        // LUI $a2, 80 (0x0043343c)
        ctx->SetS32(6, unchecked((int)(5242880)));
        // SW $v1, 0($a1) (0x00433440)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), (uint)ctx->GetU32(3));
        // LW $v0, 11360($a2) (0x00433444)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + unchecked((int)(11360))))))));
        // LW $v1, 72($a0) (0x00433448)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + (int)(72)))))));
        // SRL $v0, $v0, 10 (0x0043344c)
        ctx->SetS32(2, unchecked((int)(unchecked((int)((uint)ctx->GetU32(2) >> 10)))));
        // ADDU $v0, $v1, $v0 (0x00433450)
        ctx->SetS32(2, unchecked((int)(unchecked(ctx->GetS32(3) + ctx->GetS32(2)))));
        // SW $v1, 4($a1) (0x00433454)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + (int)(4))), (uint)ctx->GetU32(3));
        // SW $v0, 8($a1) (0x00433458)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + (int)(8))), (uint)ctx->GetU32(2));
        // JR $ra (0x00433464) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores zero (register 0 is read as the zero source throughout) in the words at 0x4A0000 +
    /// 6992 = 0x4A1B50 and 0x4A0000 + 16236 = 0x4A3F6C; v0 and v1 are left holding 0x4A0000.
    /// </summary>
    public static unsafe void sub_00433458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x433458, ctx, ram)) return;

        // LUI $v0, 74 (0x00433468)
        ctx->SetS32(2, unchecked((int)(4849664)));
        // LUI $v1, 74 (0x0043346c)
        ctx->SetS32(3, unchecked((int)(4849664)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + unchecked((int)(6992)))), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(16236)))), (uint)ctx->GetU32(0));
        // JR $ra (0x00433478) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Runs a one-time setup guarded by the flag word at 0x4A0000 + 1828 = 0x4A0724 and then spins
    /// forever. No path after the entry check reaches OnReturn, so the caller never resumes, and
    /// the 48-byte frame, the saved s0 and the saved ra are never restored.
    /// </summary>
    public static unsafe void sub_00433470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x433470, ctx, ram)) return;

        ctx->SetS32(3, unchecked((int)(4849664)));
        // The frame keeps ra at sp+16 and s0 at sp+32, leaving sp+0 upward as the scratch buffer
        // that the polling loop below passes to sub_0047A630.
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-48))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(1828))))))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(32))), ctx->GetVec(16));
        // The setup runs only while the flag is still zero; a nonzero flag goes straight to the
        // endless loop. Because the flag is set to 1 before the first call, a second entry skips
        // the setup.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16))), ctx->GetU64(31));
        if (isZero) {
        ctx->SetS32(2, unchecked((int)(1)));
        ctx->SetS32(4, unchecked((int)(5242880)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(1828)))), (uint)ctx->GetU32(2));
        ctx->SetU64(31, unchecked((uint)(4404380)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(9752))))));
        sub_00489128(ctx, ram);
        // A result below zero, read as signed 64-bit, skips the call to sub_00488528 with a0 =
        // 0x500000 + 10016 = 0x502720, a1 = 20483 and a2, a3, t0 and t1 cleared. a1 is written on
        // both paths but used only on the success path.
        bool failed = ctx->GetS64(2) < 0L;
        ctx->SetS32(5, unchecked((int)(20483)));
        if (!failed) {
        ctx->SetS32(4, unchecked((int)(5242880)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(10016))))));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404416)));
        ctx->SetU64(9, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00488528(ctx, ram);
        }
        ctx->SetS32(4, unchecked((int)(5242880)));
        ctx->SetU64(31, unchecked((uint)(4404428)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(9728))))));
        // The second call to sub_00489128 uses a0 = 0x500000 + 9728 = 0x502600 and runs whether or
        // not the first one failed; its result alone decides whether the retry loop runs.
        sub_00489128(ctx, ram);
        if (!(ctx->GetS64(2) < 0L)) {
        // s0 holds 0x500000 so that a0 = 0x502728 can be rebuilt after each call, which relies on
        // s0 surviving sub_00488528 while a0 may not.
        ctx->SetS32(16, unchecked((int)(5242880)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(16) + unchecked((int)(10024))))));
        bool retry;
        // Calls sub_00488528 with a1 = 17410 and a2, a3, t0 and t1 zeroed until it returns a value
        // that is not negative. There is no retry limit, so a callee that always fails keeps
        // execution here.
        do {
        ctx->SetS32(5, unchecked((int)(17410)));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404472)));
        ctx->SetU64(9, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00488528(ctx, ram);
        retry = ctx->GetS64(2) < 0L;
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(16) + unchecked((int)(10024))))));
        } while (retry);
        }
        bool pending;
        // Polls sub_0047A630 with a0 = sp. The loop ends only when the call returns nonzero and
        // the word it left at sp+0 is zero; a zero return, or a nonzero word at sp+0, repeats the
        // call.
        do {
        ctx->SetU64(31, unchecked((uint)(4404488)));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_0047A630(ctx, ram);
        pending = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))))));
        } while (pending || !(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // HALT (Infinite Loop) (0x00433524)
        while (true) {
        }
    }

    /// <summary>
    /// Wraps one call: sub_0035C488 receives a0 = 4456448 − 24440 = 4432008 (the ADDIU immediate is
    /// negative) and a1 = 0x4A0000 + 1824 = 0x4A0720, the word just below the flag that
    /// sub_00433470 tests. ra is kept in a 16-byte frame because loading ra for the call overwrites
    /// the caller's return address.
    /// </summary>
    public static unsafe void sub_00433538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x433538, ctx, ram)) return;

        // ADDIU $sp, $sp, -16 (0x00433554)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-16))))));
        // LUI $a0, 70 (0x00433558)
        ctx->SetS32(4, unchecked((int)(4456448)));
        // LUI $a1, 74 (0x0043355c)
        ctx->SetS32(5, unchecked((int)(4849664)));
        // SD $ra, 0($sp) (0x00433560)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0))), ctx->GetU64(31));
        // ADDIU $a0, $a0, -24440 (0x00433564)
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(-24440))))));
        // ADDIU $a1, $a1, 1824 (0x00433570)
        ctx->SetU64(31, unchecked((uint)(4404564)));
        ctx->SetS32(5, unchecked((int)(unchecked(ctx->GetS32(5) + unchecked((int)(1824))))));
        sub_0035C488(ctx, ram);
        // LD $ra, 0($sp) (0x00433574)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))));
        // JR $ra (0x00433578) [Virtual Return via ra]
        // ADDIU $sp, $sp, 16 (0x0043357c)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(16))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Clears the words at 0x4A0000 + 6988 = 0x4A1B4C and 0x4A0000 + 16232 = 0x4A3F68, each four
    /// bytes below a word that sub_00433458 clears. It then calls sub_003E2D98 with the incoming a0
    /// to a3 left untouched.
    /// </summary>
    public static unsafe void sub_00433560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x433560, ctx, ram)) return;

        // ADDIU $sp, $sp, -16 (0x00433580)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-16))))));
        ctx->SetS32(2, unchecked((int)(4849664)));
        // LUI $v1, 74 (0x00433590)
        ctx->SetS32(3, unchecked((int)(4849664)));
        // SD $ra, 0($sp) (0x00433594)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0))), ctx->GetU64(31));
        // SW $zero, 6988($v0) (0x0043358c)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + unchecked((int)(6988)))), (uint)ctx->GetU32(0));
        // ra is loaded for the call between the two stores; its old value is already saved at
        // sp+0, and neither store reads ra.
        ctx->SetU64(31, unchecked((uint)(4404604)));
        // SW $zero, 16232($v1) (0x0043359c)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(16232)))), (uint)ctx->GetU32(0));
        sub_003E2D98(ctx, ram);
        // LD $ra, 0($sp) (0x004335a0)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))));
        // JR $ra (0x004335a4) [Virtual Return via ra]
        // ADDIU $sp, $sp, 16 (0x004335a8)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(16))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns zero in v0 by adding register 0 to itself in 64 bits, so all of v0 is cleared;
    /// nothing else changes.
    /// </summary>
    public static unsafe void sub_004335A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4335a0, ctx, ram)) return;

        // ADD $v0, $zero, $zero (0x004335b4)
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // JR $ra (0x004335b8) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This method and the similar bodies below it do nothing beyond the entry check and the
    /// return, leaving registers and memory as they were.
    /// </summary>
    public static unsafe void sub_004335A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4335a8, ctx, ram)) return;

        // JR $ra (0x004335c4) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_004335B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4335b0, ctx, ram)) return;

        // JR $ra (0x004335d4) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_004335B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4335b8, ctx, ram)) return;

        // JR $ra (0x004335f0) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in v0 the word at a0+44; a0 itself is not changed.
    /// </summary>
    public static unsafe void sub_004335C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4335c8, ctx, ram)) return;

        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + (int)(44)))))));
        // JR $ra (0x00433610) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_004335D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4335d0, ctx, ram)) return;

        // JR $ra (0x0043361c) [return]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Prepares the object at a0, which is kept in s1, with the second argument kept in s2. It
    /// writes 0x500000 + 14704 = 0x503970 into the object's first word, passes the word at +724 to
    /// sub_00433D58 when that word is set, and records the object in the global at 0x4A0000 + 1832
    /// = 0x4A0728. It then makes a series of calls on parts of the object and finishes with
    /// sub_00405918(object, a1).
    /// </summary>
    public static unsafe void sub_004335D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4335d8, ctx, ram)) return;

        // ADDIU $sp, $sp, -64 (0x00433620)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-64))))));
        // LUI $v0, 80 (0x00433624)
        ctx->SetS32(2, unchecked((int)(5242880)));
        // s0, s1 and s2 are saved as full 128-bit values at sp+48, sp+32 and sp+16, with ra at
        // sp+0, and are restored from the same slots before returning.
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(32))), ctx->GetVec(17));
        // ADDIU $v0, $v0, 14704 (0x0043362c)
        ctx->SetS32(2, unchecked((int)(unchecked(ctx->GetS32(2) + unchecked((int)(14704))))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16))), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(48))), ctx->GetVec(16));
        // SD $ra, 0($sp) (0x0043363c)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0))), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), (uint)ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(724))))))));
        bool isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // A zero at +724 skips the call. Otherwise sub_00433D58 gets a0 = the object (a0 has not
        // changed yet) and a1 = that word, and the field is zeroed afterward. A second run of this
        // method therefore skips the call unless something sets +724 again.
        if (!isZero) {
        ctx->SetU64(31, unchecked((uint)(4404752)));
        ctx->SetU64(5, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
        sub_00433D58(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(724)))), (uint)ctx->GetU32(0));
        }
        ctx->SetS32(2, unchecked((int)(4849664)));
        // s0 = object + 736 is the a0 for most of the following calls; it lives in s0 so it can be
        // reloaded after each call.
        ctx->SetS32(16, unchecked((int)(unchecked(ctx->GetS32(17) + unchecked((int)(736))))));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(840))))))));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + unchecked((int)(1832)))), (uint)ctx->GetU32(17));
        ctx->SetU64(31, unchecked((uint)(4404784)));
        ctx->SetS32(6, unchecked((int)(1)));
        // These five calls follow one pattern: a0 = object + 736, a2 = 1, and a1 taken in address
        // order from the words at +840, +844, +848, +852 and +856.
        sub_0042D400(ctx, ram);
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(844))))))));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404800)));
        ctx->SetS32(6, unchecked((int)(1)));
        sub_0042D400(ctx, ram);
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(848))))))));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404816)));
        ctx->SetS32(6, unchecked((int)(1)));
        sub_0042D400(ctx, ram);
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(852))))))));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404832)));
        ctx->SetS32(6, unchecked((int)(1)));
        sub_0042D400(ctx, ram);
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(856))))))));
        ctx->SetS32(6, unchecked((int)(1)));
        ctx->SetU64(31, unchecked((uint)(4404848)));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0042D400(ctx, ram);
        // sub_003DC908 gets a0 = object + 928 and a1 = 2; sub_00438600 then gets a0 = object + 736
        // and a1 = 2.
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(17) + unchecked((int)(928))))));
        ctx->SetU64(31, unchecked((uint)(4404860)));
        ctx->SetS32(5, unchecked((int)(2)));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404872)));
        ctx->SetS32(5, unchecked((int)(2)));
        sub_00438600(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404884)));
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        // The final call receives the original a0 and a1, kept in s1 and s2 since entry; the
        // restore sequence below does not touch whatever it leaves in v0.
        sub_00405918(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(48)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(32)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))));
        // JR $ra (0x004336cc) [Virtual Return via ra]
        // ADDIU $sp, $sp, 64 (0x004336d0)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(64))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in v0 an object pointer chosen by a1. With a1 nonzero it calls sub_004374F0 with a0
    /// = 1568, treats the result as a new object, initializes it and returns it. With a1 zero it
    /// uses the fixed address 0x590000 + 21584 = 0x595450, passes it to sub_00434408, and stores it
    /// at (a0)+692, where sub_00433740 later compares against it.
    /// </summary>
    public static unsafe void sub_004336B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4336b0, ctx, ram)) return;

        // ADDIU $sp, $sp, -48 (0x004336d8)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-48))))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(32))), ctx->GetVec(16));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // The test compares all 64 bits of a1 with zero.
        bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0))), ctx->GetU64(31));
        if (!isNull) {
        ctx->SetU64(31, unchecked((uint)(4404944)));
        ctx->SetS32(4, unchecked((int)(1568)));
        // s0 takes the returned pointer and is read after sub_004067B8 returns, so it must survive
        // that call.
        sub_004374F0(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)(4404956)));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_004067B8(ctx, ram);
        ctx->SetS32(3, unchecked((int)(5242880)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + (int)(512))), (uint)ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)(unchecked(ctx->GetS32(3) + unchecked((int)(15280))))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + (int)(572))), (uint)ctx->GetU32(0));
        // After +512 and +572 are zeroed, the object's word at +96 is set to 0x500000 + 15280 =
        // 0x503BB0. sub_00433740 reads that word as the base of a table whose entries hold a
        // signed 16-bit offset followed by a function address.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + (int)(96))), (uint)ctx->GetU32(3));
        ctx->SetS32(5, unchecked((int)(1)));
        // The entry at table+688 supplies the offset (a sign-extended halfword at 0x503E60) and
        // the function (the word at 0x503E64). The function is called with a0 = object + offset
        // and a1 = 1; for example, an offset of −8 passes the address eight bytes before the
        // object.
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(688))))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(692))))))));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((uint)(4404996)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(16) + ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The value returned is s0, not whatever the indirect call left in v0.
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        } else {
        ctx->SetS32(16, unchecked((int)(5832704)));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(16, unchecked((int)(unchecked(ctx->GetS32(16) + unchecked((int)(21584))))));
        ctx->SetU64(31, unchecked((uint)(4405024)));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00434408(ctx, ram);
        // The fixed address is stored at offset 692 of the original a0, kept in s1; the nonzero
        // branch never writes that field.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(692)))), (uint)ctx->GetU32(16));
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(32)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))));
        // JR $ra (0x00433760) [Virtual Return via ra]
        // ADDIU $sp, $sp, 48 (0x00433764)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(48))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Compares a1 with the pointer stored at (a0)+692. On a mismatch it calls two entries from
    /// a1's function table and sub_003F5820, then returns a1's first word. On a match it clears
    /// +692, calls sub_004344F8 on 0x595450 and an entry from a0's own table, and returns zero. A
    /// match is the state that sub_004336B0 leaves when its a1 was zero.
    /// </summary>
    public static unsafe void sub_00433740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x433740, ctx, ram)) return;

        // ADDIU $sp, $sp, -48 (0x0043376c)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-48))))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(32))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16))), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // SD $ra, 0($sp) (0x0043377c)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0))), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(692))))))));
        if (!(ctx->GetU64(16) == ctx->GetU64(2))) {
        // The table at (a1)+96 is the one sub_004336B0 stores. Entry +696 gives a signed halfword
        // offset and entry +700 the function, which is called with a0 = a1 + offset and the other
        // argument registers as they stand.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + unchecked((int)(96))))))));
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + unchecked((int)(696))))))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + unchecked((int)(700))))))));
        uint handler = ctx->GetU32(3);
        // The return address works out to 5025160 − 619992 = 4405168, the same value that is
        // loaded again before the next call.
        ctx->SetU64(31, unchecked((uint)(5025160 - 619992)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(16) + ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
        ctx->SetU64(31, unchecked((uint)(4405168)));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + (int)(0)))))));
        sub_003F5820(ctx, ram);
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        // s1 is reloaded from a1+0 after sub_003F5820 returns, so it holds that word as it stands
        // after the call.
        ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + (int)(0)))))));
        // When a1 is nonzero, the function at table+12 is called with a0 = a1 + the halfword
        // offset at table+8 and a1 = 3; the table pointer is read again from +96 after the earlier
        // calls.
        if (!isNull) {
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + unchecked((int)(96))))))));
        ctx->SetS32(5, unchecked((int)(3)));
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + unchecked((int)(8))))))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + unchecked((int)(12))))))));
        uint release = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((uint)(4405200)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(16) + ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(release, ctx, ram);
        }
        // Returns the first word of a1 as read after sub_003F5820; this is the value saved before
        // the call through the +8/+12 entry.
        ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        } else {
        // Clearing +692 first means a later call with the same a1 takes the mismatch branch.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(692)))), (uint)ctx->GetU32(0));
        ctx->SetS32(4, unchecked((int)(5832704)));
        ctx->SetU64(31, unchecked((uint)(4405108)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(21584))))));
        // sub_004344F8 receives a0 = 0x595450, the same address that sub_004336B0 passes to
        // sub_00434408.
        sub_004344F8(ctx, ram);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + unchecked((int)(0))))))));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(6, unchecked((int)(1)));
        // This indirect call uses a0's own table, found at its first word: the offset is at +176
        // and the function at +180. It is called with a0 = object + offset, a1 = 0 and a2 = 1, and
        // v0 is then forced to zero whatever the call returned.
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(176))))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + unchecked((int)(180))))))));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((uint)(4405136)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(17) + ctx->GetS32(4)))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(32)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))));
        // JR $ra (0x00433814) [Virtual Return via ra]
        // ADDIU $sp, $sp, 48 (0x00433818)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(48))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 in v0 only when sub_00405970 (called with the incoming arguments) and later
    /// sub_00438010 both return nonzero, and 0 otherwise. After the first success it sets bit 2 and
    /// clears bit 0 of the word at 0x10003010, then runs a fixed sequence of calls. sub_00437B18
    /// and sub_00419D78(a0) run only if sub_00438010 also succeeds.
    /// </summary>
    public static unsafe void sub_004337E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4337e8, ctx, ram)) return;

        // ADDIU $sp, $sp, -32 (0x00433820)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-32))))));
        // SQ $s0, 16($sp) (0x00433824)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16))), ctx->GetVec(16));
        // SD $ra, 0($sp) (0x00433828)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0))), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((uint)(4405244)));
        // ADDU $s0, $a0, $zero (0x00433830)
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_00405970(ctx, ram);
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // v1 becomes 0x10000000 | 12304 = 0x10003010; the OR is enough because the lower half of
        // v1 is zero after the constant load.
        ctx->SetS32(3, unchecked((int)(268435456)));
        if (!isZero) {
        // a3 = −65536 | 65534 gives a mask whose low word is 0xFFFFFFFE, every bit set except bit
        // 0, so the AND clears only bit 0.
        ctx->SetS32(7, unchecked((int)(-65536)));
        ctx->SetU64(3, unchecked(ctx->GetU64(3) | 12304ul));
        ctx->SetU64(7, unchecked(ctx->GetU64(7) | 65534ul));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + (int)(0)))))));
        ctx->SetS32(6, unchecked((int)(4194304)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(16) + unchecked((int)(736))))));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // This is a read-modify-write: an old value of 0x3 becomes 0x3 | 4 = 0x7, then 0x7 &
        // 0xFFFFFFFE = 0x6, which is written back to the same address.
        ctx->SetU64(2, unchecked(ctx->GetU64(2) | 4ul));
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(7)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + (int)(0))), (uint)ctx->GetU32(2));
        ctx->SetU64(31, unchecked((uint)(4405300)));
        // sub_0042CC68 gets a0 = a0 + 736 (from s0), a1 = 0 and a2 = 4194304 (0x400000). All three
        // are set before the store above, which does not touch them.
        sub_0042CC68(ctx, ram);
        ctx->SetS32(5, unchecked((int)(1)));
        ctx->SetU64(31, unchecked((uint)(4405312)));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0041A348(ctx, ram);
        ctx->SetS32(4, unchecked((int)(5832704)));
        ctx->SetU64(31, unchecked((uint)(4405324)));
        // sub_00427620 gets 0x590000 + 27984 = 0x596D50, and sub_0042DAF8 next gets 0x590000 +
        // 28296 = 0x596E88, which is 312 bytes higher.
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(27984))))));
        sub_00427620(ctx, ram);
        ctx->SetS32(4, unchecked((int)(5832704)));
        ctx->SetU64(31, unchecked((uint)(4405336)));
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(28296))))));
        sub_0042DAF8(ctx, ram);
        ctx->SetU64(31, unchecked((uint)(4405344)));
        sub_00438010(ctx, ram);
        // v0 is zeroed before the test. On the success path it is overwritten with 1 after the
        // last call; otherwise the zero is returned.
        bool notReady = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!notReady) {
        ctx->SetU64(31, unchecked((uint)(4405360)));
        sub_00437B18(ctx, ram);
        ctx->SetU64(31, unchecked((uint)(4405368)));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00419D78(ctx, ram);
        ctx->SetS32(2, unchecked((int)(1)));
        }
        } else {
        // When sub_00405970 returned zero, the result is also zero, and neither the later calls
        // nor the update of the word at 0x10003010 take place.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (int)(16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))));
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(32))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_004363D8 with a0 = 0x590000 + 27984 = 0x596D50, the same address that sub_004337E8
    /// passes to sub_00427620, keeping ra in a 16-byte frame around the call.
    /// </summary>
    public static unsafe void sub_00433898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x433898, ctx, ram)) return;

        // ADDIU $sp, $sp, -16 (0x004338b8)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(-16))))));
        // LUI $a0, 88 (0x004338bc)
        ctx->SetS32(4, unchecked((int)(5832704)));
        // SD $ra, 0($sp) (0x004338c0)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0))), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((uint)(4405420)));
        // ADDIU $a0, $a0, 27984 (0x004338c8)
        ctx->SetS32(4, unchecked((int)(unchecked(ctx->GetS32(4) + unchecked((int)(27984))))));
        sub_004363D8(ctx, ram);
        // LD $ra, 0($sp) (0x004338cc)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (int)(0)))));
        // JR $ra (0x004338d0) [Virtual Return via ra]
        // ADDIU $sp, $sp, 16 (0x004338d4)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29) + unchecked((int)(16))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
