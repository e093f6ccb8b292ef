/*
 * Implements routines that run on a MIPS-style register file in CpuContext and a flat RAM buffer.
 * Register 29 is the stack pointer, 31 the return address, 4 to 6 carry arguments, 2 the result,
 * and 0 is a constant zero. Several routines read or change a state word at offset 332 of an
 * object, together with words at offsets 312 and 200: sub_002BB428 moves state 5 to 6, while
 * sub_002BB4A0 and sub_002BB5E0 can move state 3 to 4. The last three routines each turn a small
 * descriptor into a callee and a first argument, then call through RuntimeDispatcher.CallIndirect.
 * Every routine opens with RuntimeDispatcher.CheckEntry, and normal exits pass register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Works on field 312 of the object in register 4, making one of three calls to sub_002BAE68
    /// depending on fields 312 and 200. When both are set, it also calls through the block that
    /// field 312 points to.
    /// </summary>
    public static void sub_002BB3A8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the whole body is skipped and the routine returns at once;
        // the same guard opens every routine here.
        if (RuntimeDispatcher.CheckEntry(0x002BB3A8, ctx, ram)) return;

        // Opens a 32-byte frame: register 16 is saved as a 128-bit value at sp+16 and register 31
        // at sp+0. Both are restored at the end, so the caller sees them unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31));
        // Register 16 keeps the object pointer because register 4 is overwritten with each call's
        // argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312u));
        // When field 312 is zero, only sub_002BAE68 is called, with the address 5046272 - 21920,
        // and nothing is written.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 5046272);
            // Register 31 gets the return address this call site hands to the callee's OnReturn;
            // it is set before each call below for the same reason.
            ctx->SetU64(31, 0x002BB410UL);
            ctx->SetS32(4, ctx->GetS32(4) + -21920);
            sub_002BAE68(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            // When field 312 is set but field 200 is zero, sub_002BAE68 is called with 5046272 -
            // 22008, then field 312 is cleared without calling through it.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 0x002BB400UL);
                ctx->SetS32(4, ctx->GetS32(4) + -22008);
                sub_002BAE68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 0x002BB3DCUL);
                ctx->SetS32(4, ctx->GetS32(4) + -22072);
                sub_002BAE68(ctx, ram);
                // The old field 312 value is read before the field is cleared, so the indirect
                // call below still gets it, while the callee already sees the field empty.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(0));
                // Word 12 of the referenced block is the callee address; it is invoked through
                // CallIndirect with register 4 set to the block pointer itself.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                { uint _callee = ctx->GetU32(2); ctx->SetU64(31, 0x002BB3F0UL); ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); RuntimeDispatcher.CallIndirect(_callee, ctx, ram); }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 48 to the stack pointer and continues directly into sub_002BB428 without its own
    /// OnReturn, so sub_002BB428's exit returns for both. Since sub_002BB428 subtracts and restores
    /// 32, register 29 ends 48 higher than on entry.
    /// </summary>
    public static void sub_002BB420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB420, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_002BB428(ctx, ram);
    }

    public static void sub_002BB428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB428, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 3 holds 5, the only state value at offset 332 that triggers the work below; any
        // other value leaves memory unchanged.
        ctx->SetS32(3, 5);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 332u));
        // For any state other than 5, only register 16 is reloaded here, and the common tail
        // restores register 31 and the frame.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetS32(2, 6);
            ctx->SetS32(3, 5308416);
            // State 6 is written before the calls, so a repeated call afterwards finds 6 and does
            // nothing unless something resets the field.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332u, ctx->GetU32(2));
            ctx->SetS32(5, 54);
            ctx->SetU64(31, 0x002BB460UL);
            // The first call gets the word at 5308416 + 20256 in register 4 and 54 in register 5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20256u));
            sub_00277398(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(31, 0x002BB46CUL);
            // Clears the word at 5308416 + 19560 after sub_00277398 returns and before
            // sub_002800F0 runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 19560u, ctx->GetU32(0));
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            // The result of sub_002800F0 in register 2 becomes the first argument of sub_002803B0.
            // The object address plus 128 is the second argument and 5046272 - 21088 the third.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            ctx->SetU64(31, 0x002BB480UL);
            ctx->SetS32(6, ctx->GetS32(6) + -21088);
            sub_002803B0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the word at offset 168 of the object in register 4 is nonzero,
    /// and 0 otherwise; it uses no stack and writes no memory.
    /// </summary>
    public static void sub_002BB490(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB490, ctx, ram)) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 168u));
        // The load sign-extends, so any nonzero word compares above zero as unsigned: 0 gives 0, 7
        // gives 1 and 0xFFFFFFFF gives 1.
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Computes a 0 or 1 answer from the state word at offset 332 and the word at offset 160 of the
    /// object in register 4. Along the way it may advance the state from 3 to 4 or call
    /// sub_002BAE68.
    /// </summary>
    public static void sub_002BB4A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB4A0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 332u));
        // The bounds check is unsigned on the sign-extended value, so negative states also fail
        // it; out-of-range states keep register 4 at 0.
        ctx->SetU64(2, ctx->GetU64(3) < 7UL ? 1UL : 0);
        bool _inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (_inRange)
        {
            // An in-range state indexes a table of 4-byte code addresses at 5046272 - 6368; for
            // example, state 2 reads the word at that base plus 8.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -6368);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint _target = ctx->GetU32(4);
            // Known table targets are handled inline by address. Any other address goes to
            // JumpIndirect, and the routine returns without running the tail below or restoring
            // register 16, register 31 or the stack pointer.
            switch (_target)
            {
                case 0x002BB4DC:
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                case 0x002BB4E4:
                    // Re-reads the state and treats 3 specially: 3 becomes 4, while any other
                    // value calls sub_002BAE68 with 5046272 - 22280 and leaves the state as is.
                    // Both paths yield 1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 332u));
                    ctx->SetS32(2, 3);
                    bool _isThree = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(4, 5046272);
                    if (!_isThree)
                    {
                        ctx->SetU64(31, 0x002BB4FCUL);
                        ctx->SetS32(4, ctx->GetS32(4) + -22280);
                        sub_002BAE68(ctx, ram);
                        // Set after the call because the call uses register 4 for its argument.
                        ctx->SetS32(4, 1);
                    }
                    else
                    {
                        ctx->SetS32(2, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332u, ctx->GetU32(2));
                        ctx->SetS32(4, 1);
                    }
                    break;
                case 0x002BB50C:
                    ctx->SetS32(4, 1);
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(_target, ctx, ram);
                    return;
            }
        }
        // Any nonzero word at offset 160 forces the result to 1; only when it is zero does the
        // value built in register 4 become the result. For example, state 9 with that word zero
        // returns 0, and with it nonzero returns 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
        ctx->SetS32(2, 1);
        // Registers 16 and 31 are restored only after the offset-160 read, which still needs the
        // object pointer in register 16.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0));
        if (ctx->GetU64(3) == 0UL)
        {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the address 5046272 - 6512 at offset 144 of the object in register 4 and calls
    /// sub_00261698 with argument 2 on five consecutive 4-byte fields. It then calls sub_003C0480
    /// on the object when bit 0 of register 5 is set.
    /// </summary>
    public static void sub_002BB530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB530, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Registers 16 and 17 hold the flag word and the object because registers 4 and 5 are
        // reloaded for each call; both are saved first and restored before returning.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(2));
        // Field offsets run downward through 60, 56, 52, 48 and 44, each call having register 5
        // set to 2.
        ctx->SetS32(4, ctx->GetS32(17) + 60);
        ctx->SetU64(31, 0x002BB560UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 56);
        ctx->SetU64(31, 0x002BB56CUL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 52);
        ctx->SetU64(31, 0x002BB578UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 48);
        ctx->SetU64(31, 0x002BB584UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 44);
        ctx->SetU64(31, 0x002BB590UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // Only bit 0 of the original register 5 counts: a value of 3 triggers the call, while 2
        // does not.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool _flagSet = ctx->GetU64(16) != ctx->GetU64(0);
        // Register 16 is restored before the conditional call because the flag is already held in
        // a C# local.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (_flagSet)
        {
            ctx->SetU64(31, 0x002BB5A4UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes its register 4 argument as the second argument of sub_0029C9E0, with the word at
    /// 5308416 + 20252 as the first. The 16-byte frame saves only register 31.
    /// </summary>
    public static void sub_002BB5B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB5B8, ctx, ram)) return;

        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20252u));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x002BB5D4UL);
        sub_0029C9E0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0025EC88 with arguments 0 and -1 on the fields at offsets 44, 52, 56 and 60 of the
    /// object in register 4. It then updates the object whose pointer is the word at 5308416 +
    /// 20252, according to that object's state word at offset 332.
    /// </summary>
    public static void sub_002BB5E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB5E0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // -65536 sign-extended and OR'd with 65535 sets all 64 bits, giving -1. Registers 5 and 6
        // are rebuilt before each call because argument registers are not preserved across calls.
        ctx->SetS32(6, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        ctx->SetU64(31, 0x002BB604UL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(16) + 52);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BB618UL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(16) + 56);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BB62CUL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(16) + 60);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BB640UL);
        ctx->SetU64(6, ctx->GetU64(6) | 65535);
        sub_0025EC88(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, 3);
        // This is the same global word that sub_002BB5B8 passes to sub_0029C9E0; the offsets 332,
        // 312 and 200 read from it match those sub_002BB3A8 and sub_002BB4A0 use on their
        // argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20252u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332u));
        bool _isThree = ctx->GetU64(2) == ctx->GetU64(4);
        ctx->SetS32(4, 5046272);
        // Any state other than 3 only calls sub_002BAE68 with 5046272 - 22344 and changes nothing.
        if (!_isThree)
        {
            ctx->SetU64(31, 0x002BB660UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22344);
            sub_002BAE68(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200u));
            // In state 3, offset 312 is cleared only when offset 200 is zero; offsets 304 and 308
            // are always cleared and the state becomes 4.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 312u, ctx->GetU32(0));
            }
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 304u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 332u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 308u, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Turns the descriptor at register 4 into a callee and a first argument, then calls it. Signed
    /// halfword +0 is an adjustment, signed halfword +2 selects the mode, +4 is either a table
    /// offset or a direct callee, and the word at +8 is the base pointer.
    /// </summary>
    public static void sub_002BB698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB698, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        // A negative halfword +2 selects direct mode: the callee is the word at +4, and the
        // argument is the base plus halfword +0.
        if (ctx->GetS64(7) >= 0)
        {
            // In table mode, the table pointer is the word at base plus halfword +4, and entry n
            // is the 8 bytes ending at table + 8n, so n counts from 1.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The 8 bytes are copied to sp+0 with left/right unaligned loads and stores, so the
            // entry need not be 8-byte aligned. Its halfword +0 is an extra adjustment and its
            // word +4 the callee; for example, index 2 with table T reads bytes T+8 to T+15, with
            // the adjustment at T+8 and the callee at T+12.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u); Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        // The argument is the base plus halfword +0, plus the entry's halfword in table mode; for
        // example, base 0x1000, +0 = 4 and an entry halfword of 16 give 0x1014.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        { uint _callee = ctx->GetU32(3); ctx->SetU64(31, 0x002BB700UL); ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2)); RuntimeDispatcher.CallIndirect(_callee, ctx, ram); }
        // Register 31 was saved at sp+16 because sp+0 to sp+7 hold the copied entry.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same descriptor call as sub_002BB698, with the descriptor in register 7 and the base in
    /// register 9 instead of 6 and 8, and its own return address.
    /// </summary>
    public static void sub_002BB710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB710, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        if (ctx->GetS64(8) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(8) << 3));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Copies the 8-byte table entry to sp+0 as in sub_002BB698, leaving the callee address
            // at sp+4.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u); Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0u));
        if (ctx->GetS64(8) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        { uint _callee = ctx->GetU32(3); ctx->SetU64(31, 0x002BB778UL); ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2)); RuntimeDispatcher.CallIndirect(_callee, ctx, ram); }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A third copy of the descriptor call in sub_002BB698, using the same registers but a
    /// different return address.
    /// </summary>
    public static void sub_002BB788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BB788, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u); Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Direct mode uses halfword +0 alone as the adjustment to the base in register 8.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        { uint _callee = ctx->GetU32(3); ctx->SetU64(31, 0x002BB7F0UL); ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2)); RuntimeDispatcher.CallIndirect(_callee, ctx, ram); }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
