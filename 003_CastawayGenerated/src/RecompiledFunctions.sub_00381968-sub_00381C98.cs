/*
 * Five routines operate on a MIPS-style register set held in CpuContext and on byte-addressed RAM.
 * Each one first calls RuntimeDispatcher.CheckEntry, which can skip the body. It then builds a
 * stack frame by lowering register 29 and saving registers 16 and up plus register 31, and ends by
 * restoring them and passing register 31 to RuntimeDispatcher.OnReturn. The first two routines run
 * sub_003A3BA0/sub_003A3D68 before their main call and sub_003A3BF0 after it when register 7 is
 * nonzero, and choose that call from a word read through register 4. sub_00381AA8 fills an object
 * at register 4, sub_00381C00 works on the same field offsets (+8, +12, +20, +36, +44), and
 * sub_00381C98 forwards the +36 field; arguments arrive in registers 4 to 7 and results come back
 * in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps its arguments as 4→18, 5→17, 6→19, 7→16. Only when the word at register 4 equals 1 is
    /// there an indirect call, which receives the word at register 4 + 24 and the register-6
    /// argument.
    /// </summary>
    public static unsafe void sub_00381968(CpuContext* ctx, byte* ram)
    {
        // CheckEntry runs before the stack pointer moves, so returning here leaves the frame and
        // saved registers untouched.
        if (RuntimeDispatcher.CheckEntry(3676520u, ctx, ram)) return;
        // The frame is 80 bytes: registers 16–19 go to offsets 64, 48, 32 and 16 as 128-bit
        // values, and register 31 goes to offset 0. The epilogue reads back from the same offsets,
        // so the two lists must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Under the MIPS convention register 0 reads as zero, so each addition of register 0 is a
        // plain copy; the argument copies are interleaved with the saves.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The same zero test is made again after the dispatch, pairing sub_003A3BF0 with the
        // earlier sub_003A3BA0 whenever register 16 is nonzero.
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b) {
            // Register 31 is set before each call because callees return through it. sub_003A3D68
            // receives the register-5 argument first and the register-7 argument second.
            ctx->SetU64(31, 3676572ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003A3BA0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3676584ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A3D68(ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, 1);
        // c is true when the first word differs from 1, so only a stored 1 reaches the indirect
        // call; 0 or any other value skips it.
        bool c = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 5439488);
        if (!c) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
            // The call target is a word in fixed RAM: 5439488 + 4294940832 wraps in 32 bits to
            // 5439488 − 26464 = 5413024.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940832u));
            uint d = ctx->GetU32(3);
            ctx->SetU64(31, 3676616ul);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(d, ctx, ram);
        }
        // e is computed before register 16 is restored from the frame, because that restore
        // replaces the value the test needs.
        bool e = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (!e) {
            ctx->SetU64(31, 3676632ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003A3BF0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // OnReturn receives the restored register 31, the value the caller stored before entering.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same frame and opening/closing calls as sub_00381968, but maps arguments as 4→17,
    /// 5→16, 6→19, 7→18. It calls sub_003A3DA8 only when the word at register 4 is 10 or 1, passing
    /// the register-5 argument, the register-6 argument and register 4 + 8.
    /// </summary>
    public static unsafe void sub_003819F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3676664u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // This zero test on the register-7 argument gates both the opening calls and the closing
        // sub_003A3BF0.
        bool b = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b) {
            ctx->SetU64(31, 3676716ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A3BA0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3676728ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003A3D68(ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, 10);
        bool c = ctx->GetU64(3) == ctx->GetU64(2);
        // c tests for 10, and register 2 becomes 1 when the word is signed less than 11. Traced:
        // 10 takes the else branch; 1 passes both the less-than-11 test and the equality with 1; 5
        // and 12 make no call.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 11L ? 1 : 0));
        if (!c) {
            bool d = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!d) {
                // Register 2 was reloaded with 1 just above, so e compares the word with 1.
                bool e = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                if (!e) {
                    ctx->SetS32(6, ctx->GetS32(17) + 8);
                    ctx->SetU64(31, 3676772ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003A3DA8(ctx, ram);
                }
            }
        }
        else {
            // Both call sites pass identical arguments; only the value placed in register 31
            // differs.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(17) + 8);
            ctx->SetU64(31, 3676796ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A3DA8(ctx, ram);
        }
        // Unlike sub_00381968, this test reads register 18 directly, and the frame reload of
        // register 16 is repeated in both arms.
        if (ctx->GetU64(18) == ctx->GetU64(0))
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        else {
            ctx->SetU64(31, 3676812ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A3BF0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Fills the object whose address arrives in register 4 (kept in 17) and returns that address
    /// in register 2. Offsets 0 and 24 get −1 and offset 20 gets 5121832. Offsets 8, 16, 32, 40 and
    /// 44 get zero. Offset 12 is zeroed, then overwritten with sub_003A2418's result, and offset 28
    /// is masked. The field at +36 goes to sub_00394590.
    /// </summary>
    public static unsafe void sub_00381AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3676840u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 2 becomes 5111808 + 10024 = 5121832, the value stored at offset 20.
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 10024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 holds −1, the value written at offsets 0 and 24, until it is reused after
        // the indirect call.
        ctx->SetS32(16, -1);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(17) + 36);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        ctx->SetU64(31, 3676904ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));
        sub_00394590(ctx, ram);
        // The word at offset 28 is rewritten with four masks. AND 0xFEFFFFFF clears bit 24, OR
        // 0x02000000 sets bit 25, AND 0xF3FFFFFF clears bits 26–27, and AND 0xFF000000 drops the
        // low 24 bits. For example, 0xFFFFFFFF becomes 0xF2000000.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        ctx->SetS32(2, -16842752);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        ctx->SetS32(4, 33554432);
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(2));
        ctx->SetS32(3, -201392128);
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(4));
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
        ctx->SetS32(2, -16777216);
        ctx->SetS32(3, 5439488);
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(2));
        // The first argument to sub_003AD6B8 is the word at 5439488 − 26344 = 5413144, the same
        // word sub_00381C00 passes to sub_003AD7F8; the second argument is 20.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940952u));
        ctx->SetS32(5, 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
        ctx->SetU64(31, 3676976ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(6));
        sub_003AD6B8(ctx, ram);
        // sub_003AD6B8's result becomes the first argument to sub_003A2418, with 8 as the second.
        // sub_003A2418's result is what lands at offset 12.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 3676988ul);
        ctx->SetS32(5, 8);
        sub_003A2418(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, 5439488);
        // Register 4 is loaded from 4849664 − 2612 = 4847052 and then advanced by 12. Register 5
        // ends as 5439488 − 21480 + 376 = 5418384. Both are arguments to sub_003A2AB8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294964684u));
        ctx->SetS32(5, ctx->GetS32(5) + -21480);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(16));
        ctx->SetS32(5, ctx->GetS32(5) + 376);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 12);
        ctx->SetU64(31, 3677028ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
        sub_003A2AB8(ctx, ram);
        // The word at result + 8 points to an entry whose signed 16-bit half at +32 is added to
        // the result to form register 4. The entry's word at +36 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint b = ctx->GetU32(5);
        ctx->SetU64(31, 3677048ul);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // Register 16 is refilled from offset 12 of whatever register 2 holds after the indirect
        // call. Register 18 gets the value stored at the object's offset 12.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        bool c = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        if (!c) {
            // When that pointer is nonzero, the same entry pattern is used with +8 as the
            // adjustment and +12 as the target, and the arguments are 5117704, 5117752 and 80.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + 5896);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(6, ctx->GetS32(6) + 5944);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(7, 80);
            uint d = ctx->GetU32(2);
            ctx->SetU64(31, 3677100ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(d, ctx, ram);
        }
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        bool e = ctx->GetU64(8) == ctx->GetU64(0);
        // 5111808 is loaded before the branch, so the branch only adds 5896. The call mirrors the
        // one above, with entry offsets +16/+20 and 81 in register 7.
        ctx->SetS32(5, 5111808);
        if (!e) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + 5896);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(6, ctx->GetS32(6) + 5944);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            ctx->SetS32(7, 81);
            uint f = ctx->GetU32(2);
            ctx->SetU64(31, 3677148ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
        }
        // Runs on both paths, so offset 8 of the structure in register 18 receives register 16
        // even when it is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(16));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Works on the object laid out by sub_00381AA8 (register 4, kept in 16) with a flags argument
    /// in register 5 (kept in 17). Offset 20 is set to 5121832, then to 5111808 + 10064 = 5121872
    /// after sub_003945D0.
    /// </summary>
    public static unsafe void sub_00381C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3677184u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 10024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        // sub_003AD7F8 runs only when offset 44 holds exactly 1. It receives the word at 5413144,
        // the object's offset-8 field and 64.
        bool b = !(ctx->GetU64(4) == ctx->GetU64(3));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b) {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3677252ul);
            ctx->SetS32(6, 64);
            sub_003AD7F8(ctx, ram);
        }
        // The address of offset 36 goes to sub_003945D0 with 2, matching its use with sub_00394590
        // and sub_00394E78 in the neighbouring routines.
        ctx->SetS32(4, ctx->GetS32(16) + 36);
        ctx->SetU64(31, 3677264ul);
        ctx->SetS32(5, 2);
        sub_003945D0(ctx, ram);
        ctx->SetS32(2, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(2, ctx->GetS32(2) + 10064);
        // The offset-12 field is passed to sub_003A2478 with 3 only when it is nonzero.
        bool c = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        if (!c) {
            ctx->SetU64(31, 3677292ul);
            ctx->SetS32(5, 3);
            sub_003A2478(ctx, ram);
        }
        // Bit 0 of the register-5 argument decides whether sub_003C0480 receives the object; for
        // example, 3 calls it and 2 does not.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        else {
            ctx->SetU64(31, 3677312ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes register 4 + 36 to sub_00394E78 inside a 16-byte frame that saves only register 31.
    /// The other argument registers pass through unchanged.
    /// </summary>
    public static unsafe void sub_00381C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3677336u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3677352ul);
        ctx->SetS32(4, ctx->GetS32(4) + 36);
        sub_00394E78(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
