/*
 * Two routines that each take an object pointer in register 4 and keep it in register 16. Each
 * clamps float register 12 to a range whose lower end is zero, then derives object fields from
 * float registers 12 and 13. On some paths each then runs the same tail. The tail writes a byte,
 * calls sub_00411190 with a word read from a fixed base address, and makes an indirect call
 * through a table that the result points at. When that call returns nonzero and sub_00479FD0
 * returns 1, the tail copies bytes from object offset 55 to offset 61. Each routine saves
 * registers 16, 17 and 31 in a 48-byte stack frame and restores them before returning through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions. Each method corresponds to a single
/// PS2 function and operates on a CpuContext carrying all register state.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // 00459b38

    public static void sub_00459B38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped before any stack frame is built,
        // so nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00459B38, ctx, ram)) return;
        // Register 0 always reads as zero, so F0 starts as the bit pattern 0 (+0.0), which serves
        // as the lower bound in the comparison below.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Registers 16 and 17 are saved as full 128-bit values and register 31 as 64 bits. The
        // epilogue reloads them from these same offsets, so the two layouts must stay in step.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0x0], ref ctx->F[0xc]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        bool _clampScale = ctx->Cop1Condition;
        // Register 16 keeps the object pointer from register 4 for the whole routine, since
        // register 4 is reused as a call argument later.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // When 0 <= F12, F12 becomes Ps2Float.Min of F12 and the constant loaded into F0.
        // Otherwise F12 is replaced by the zero still in F0. The constant is built in integer
        // register 1 and moved across as raw bits.
        if (_clampScale)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0xc] = Ps2Float.Min(ref ctx->F[0xc], ref ctx->F[0x0]);
        }
        else
        {
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        }
        // The byte at offset 55 selects the early-exit path below. The tail rewrites this same
        // byte to 1 or 0 from the sign of F12.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 55u));
        bool _handled = false;
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0x1], ref ctx->F[0xc]);
            // The early exit is taken only when the byte was nonzero and F12 > 0. Unless F13
            // equals a constant, offset 0 receives Ps2Float.Min(F13, second constant) for F13 >=
            // 0, or 0.0 from F1 for negative F13. No other field is written, and the tail is
            // skipped.
            if (ctx->Cop1Condition)
            {
                _handled = true;
                // The 32-bit constant is formed in two steps: the first assignment supplies the
                // upper bits and the OR fills in the low 12 bits.
                ctx->SetS32(1, -1068957696);
                ctx->SetU64(1, ctx->GetU64(1) | 0xE56UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0xd], ref ctx->F[0x0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0x1], ref ctx->F[0xd]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, 1092616192);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[0x0] = Ps2Float.Min(ref ctx->F[0xd], ref ctx->F[0x0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(0));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(1));
                    }
                }
            }
        }
        // This path is reached when the byte at offset 55 was zero or when F12 was not greater
        // than zero.
        if (!_handled)
        {
            ctx->SetS32(1, -1068957696);
            ctx->SetU64(1, ctx->GetU64(1) | 0xE56UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0xd], ref ctx->F[0x0]);
            bool _isDefault = ctx->Cop1Condition;
            // The clamped F12 is stored at offset 4 before F13 is examined.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(12));
            // Offset 0 gets F13 limited as above when F13 differs from the constant, or 0.0 when
            // F13 is negative. When F13 equals the constant, offset 0 gets the constant itself,
            // because F0 still holds it.
            if (!_isDefault)
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0x0], ref ctx->F[0xd]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1092616192);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0x0] = Ps2Float.Min(ref ctx->F[0xd], ref ctx->F[0x0]);
                }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0x0], ref ctx->F[0xc]);
            bool _positive = ctx->Cop1Condition;
            // The byte at offset 55 becomes 1 when F12 > 0 and 0 otherwise, since 0 + 0 comes from
            // register 0. For example, F12 = 0.0 after a negative input was clamped gives 0.
            ctx->SetS32(2, 1);
            if (!_positive)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 55u, (byte)ctx->GetU32(2));
            // Register 2 holds a fixed base address. The word at base+1664 and the byte at object
            // offset 52 are the two arguments to sub_00411190, and register 31 is set to a return
            // address first.
            ctx->SetS32(2, 4849664);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52u));
            ctx->SetU64(31, 4562004u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664u));
            sub_00411190(ctx, ram);
            // Register 2 now holds what sub_00411190 left there. A table pointer is read at +520,
            // and its entry supplies a sign-extended 16-bit adjustment at +24 and a call target at
            // +28. The first argument is register 2 plus the adjustment; for example, 0x1000 and a
            // halfword of 0xFFF8 give 0xFF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 520u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint _callTarget0 = ctx->GetU32(5);
            ctx->SetU64(31, 4562024u);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_callTarget0, ctx, ram);
            // A zero result from the indirect call ends the routine. Register 17 is set to
            // object+55 either way, as the source pointer for the later steps.
            bool _noResult = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(16) + 55);
            if (!_noResult)
            {
                // sub_00479FD0 receives the bytes at offsets 52 and 53 and the pointer object+55.
                // Only a return value of exactly 1 leads to the copy.
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52u));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53u));
                ctx->SetU64(31, 4562048u);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00479FD0(ctx, ram);
                ctx->SetS32(3, 1);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    // The destination is object+61, and register 3 holds the remaining count.
                    ctx->SetS32(4, ctx->GetS32(16) + 61);
                    ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(17));
                    ctx->SetU64(2, ctx->GetU64(2) | 6UL);
                    ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                    bool _notAligned = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, 6);
                    if (!_notAligned)
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, 1);
                        bool _more;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU32(2));
                            _more = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                        } while (_more);
                    }
                    else
                    {
                        // Copies one byte per pass from object+55 onward to object+61 onward,
                        // counting register 3 down from 6 to 0, so offsets 55..60 land in 61..66.
                        // The do-while runs at least once, and the pointer advance after the test
                        // still happens on the last pass.
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        bool _more;
                        do
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0u));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                            _more = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        } while (_more);
                    }
                }
            }
        }
        // Reloads the saved registers from the prologue's offsets and releases the 48-byte frame,
        // then returns through the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 00459d08

    public static void sub_00459D08(CpuContext* ctx, byte* ram)
    {
        // Entry check, frame setup and the F12 clamp match sub_00459B38; only the field logic
        // after the clamp differs.
        if (RuntimeDispatcher.CheckEntry(0x00459D08, ctx, ram)) return;
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0x0], ref ctx->F[0xc]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        bool _clampScale = ctx->Cop1Condition;
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (_clampScale)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0xc] = Ps2Float.Min(ref ctx->F[0xc], ref ctx->F[0x0]);
        }
        else
        {
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        }
        // Offset 28 holds the F12 value that the other branch stores. When the newly clamped F12
        // equals it, only offset 24 may change and the tail is skipped.
        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0x0], ref ctx->F[0xc]);
        bool _handled = ctx->Cop1Condition;
        if (_handled)
        {
            ctx->SetS32(1, -1068957696);
            ctx->SetU64(1, ctx->GetU64(1) | 0xE56UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0xd], ref ctx->F[0x0]);
            // Unless F13 equals the constant, offset 24 receives Ps2Float.Min(F13, second
            // constant) for F13 >= 0, or 0.0 for negative F13. When F13 equals the constant,
            // nothing is written.
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0x0], ref ctx->F[0xd]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1092616192);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0x0] = Ps2Float.Min(ref ctx->F[0xd], ref ctx->F[0x0]);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(0));
            }
        }
        else
        {
            // F12 is scaled by one constant and, when F12 > 0, offset by another before being
            // converted to a 32-bit integer in register 2.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetS32(1, 1130102784);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0x0], ref ctx->F[0xc]);
            bool _positive = ctx->Cop1Condition;
            ctx->F[0x1] = Ps2Float.Mul(ref ctx->F[0xc], ref ctx->F[0x1]);
            if (_positive)
            {
                ctx->SetS32(1, 1108082688);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0x0] = Ps2Float.Add(ref ctx->F[0x1], ref ctx->F[0x0]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0x0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                // Masking with 0xFF keeps only the low byte, so a converted value of 300 is stored
                // as 44.
                ctx->SetU64(2, ctx->GetU64(2) & 0xFFUL);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ref ctx->F[0x1]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                ctx->SetU64(2, ctx->GetU64(2) & 0xFFUL);
            }
            ctx->SetS32(1, -1068957696);
            ctx->SetU64(1, ctx->GetU64(1) | 0xE56UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0xd], ref ctx->F[0x0]);
            // Offset 28 is updated to the new F12 only when F13 differs from the constant. In that
            // case F0 becomes F13 limited as in the other branch; otherwise F0 keeps the constant.
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(12));
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0x0], ref ctx->F[0xd]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1092616192);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0x0] = Ps2Float.Min(ref ctx->F[0xd], ref ctx->F[0x0]);
                }
            }
            // The byte derived from F12 goes to offset 56. F0 is written to offset 24 after the
            // argument loads but before sub_00411190 runs.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 56u, (byte)ctx->GetU32(2));
            // From here on the call chain and copy tail repeat sub_00459B38, with their own return
            // addresses written to register 31.
            ctx->SetS32(2, 4849664);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664u));
            ctx->SetU64(31, 4562464u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(0));
            sub_00411190(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 520u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint _callTarget0 = ctx->GetU32(5);
            ctx->SetU64(31, 4562484u);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_callTarget0, ctx, ram);
            bool _noResult = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(16) + 55);
            if (!_noResult)
            {
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52u));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53u));
                ctx->SetU64(31, 4562508u);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00479FD0(ctx, ram);
                ctx->SetS32(3, 1);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetS32(4, ctx->GetS32(16) + 61);
                    ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(17));
                    ctx->SetU64(2, ctx->GetU64(2) | 6UL);
                    ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                    bool _notAligned = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, 6);
                    if (!_notAligned)
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, 1);
                        bool _more;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU32(2));
                            _more = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                        } while (_more);
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        bool _more;
                        do
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0u));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                            _more = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        } while (_more);
                    }
                }
            }
        }
        // Restores registers 16, 17 and 31 from the prologue's offsets, pops the 48-byte frame and
        // returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
