/*
 * Ten routines that work on an emulated register file (ctx) and guest memory (ram), passing
 * arguments in registers 4 and 5 and results in register 2. Each one lowers register 29 to reserve
 * a stack frame and saves register 31 plus any of registers 16-18 it reuses. It restores them
 * before handing register 31 to RuntimeDispatcher.OnReturn. Most are three-way comparators over
 * two object pointers: they return 0 at once for the same pointer, otherwise -1, 1 or the result
 * of sub_003DFC70. The rest pass fixed arguments to a single callee. Values needed after a call
 * are kept in saved registers 16-18, because callees overwrite the argument registers.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_0027A1D0 only when the word at r4+0 and the word at r4+28 are both nonzero;
    /// otherwise it just returns. The call gets the +28 word as first argument, a fixed address and
    /// a composed constant as second and third, the +124 word as fourth and zero as fifth.
    /// </summary>
    public static void sub_002BF370(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, so the stack and registers are
        // left untouched.
        if (RuntimeDispatcher.CheckEntry(2880368, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetS32(2, 5046272);
        // Register 31 is spilled because the call below overwrites it with the point where control
        // resumes.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        // Register 0 reads as zero, so this tests whether the word at r4+0 is zero; r5 is computed
        // on both paths even though only the call uses it.
        bool _condBool0 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (ctx->GetS32(2) + -13112));
        if (!_condBool0) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
        bool _condBool1 = ctx->GetU64(3) == ctx->GetU64(0);
        // r31 is reloaded before the second test so that the early exit to L_r0 can skip the
        // reload below and still restore the stack pointer.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        if (_condBool1) goto L_r0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124));
        // Register 6 is built in two steps: a sign-extended upper value, then its low 16 bits ORed
        // in.
        ctx->SetS32(6, -1617756160);
        // r4 is overwritten only after its +124 field was read, since until then it still held the
        // structure pointer.
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(6) | 65396));
        ctx->SetU64(31, 2880428);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0027A1D0(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
    L_r0:
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        // Control leaves through the dispatcher with the restored return address rather than by an
        // ordinary C# return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps its argument in r16 while it calls sub_00279D38 with a fixed address in r4 and zeros
    /// in r5 through r8. It then clears the word at offset 148 of that argument. r2 is not changed
    /// after the call, so the caller sees whatever the callee left there.
    /// </summary>
    public static void sub_002BF3B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2880440, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // r16 is saved as a full 128-bit value because it holds the argument across the call and
        // must be given back unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (ctx->GetS32(4) + -12088));
        ctx->SetU64(31, 2880484);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00279D38(ctx, ram);
        // The store goes through r16 rather than r4 because r4 was replaced by the fixed address
        // before the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0027EDB8 with the word at a fixed base plus 20256 and the constant 40, then turns
    /// its r2 into a flag: 1 when the callee returned zero, 0 otherwise.
    /// </summary>
    public static void sub_002BF3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2880504, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 2880528);
        ctx->SetS32(5, 40);
        sub_0027EDB8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // An unsigned compare with 1 is a zero test: r2 of 0 gives 1, r2 of 7 gives 0, and a
        // negative r2 read as unsigned is huge, so it also gives 0.
        ctx->SetU64(2, (ctx->GetU64(2) < 1 ? 1UL : 0UL));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Three-way comparison of the objects in r4 and r5. The +20 word of each goes through
    /// sub_001D9E48 and then sub_001D9EA0, and the first words of the two results are compared; the
    /// same pointer returns 0.
    /// </summary>
    public static void sub_002BF420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2880544, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // r5 is copied into r16 because r5 is overwritten before the second object is needed.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        bool _condBool2 = ctx->GetU64(4) == ctx->GetU64(16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!_condBool2) {
        // The first object's lookup result is kept in r16 across the second call, and the second's
        // is kept in r17.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
        ctx->SetU64(31, 2880584);
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001D9E48(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetU64(31, 2880596);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_001D9E48(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2880608);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001D9EA0(ctx, ram);
        // A null result from sub_001D9EA0 leaves r18 at zero, so a missing entry counts as a null
        // value instead of being dereferenced.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        }
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2880628);
        // Copying the first value into r16 keeps it across the next call; r16 and r18 hold the
        // same value from here on.
        ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001D9EA0(ctx, ram);
        bool _condBool3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool3) {
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        }
        // Equal values, including both null, fall through to return 0.
        if (!(ctx->GetU64(16) == ctx->GetU64(6))) goto L_r0;
        }
        {
        // Reached only when the pointers match or both values are equal; r2 becomes 0 and the
        // shared restore at L_r2 runs.
        int _walrus0 = 1;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (_walrus0 != 0) goto L_r2;
        }
    L_r0:
        bool _condBool4 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (!_condBool4) {
        bool _condBool5 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, (ctx->GetS32(6) + 2));
        if (!_condBool5) {
        // Each pointer is advanced by 2 bytes only when its first halfword equals 34. The +2
        // address is computed first and replaced by the original pointer when the XOR with 34 is
        // nonzero.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
        ctx->SetS32(4, (ctx->GetS32(18) + 2));
        ctx->SetU64(3, (ctx->GetU64(3) ^ 34));
        ctx->SetU64(2, (ctx->GetU64(2) ^ 34));
        if (!(ctx->GetU64(3) == 0)) {
        ctx->SetU64(4, ctx->GetU64(18));
        }
        ctx->SetU64(31, 2880704);
        if (!(ctx->GetU64(2) == 0)) {
        ctx->SetU64(5, ctx->GetU64(6));
        }
        // With both values non-null, whatever sub_003DFC70 leaves in r2 becomes this function's
        // result.
        sub_003DFC70(ctx, ram);
        {
        int _walrus1 = 1;
        // r16 is restored here because the jump skips the reload at L_r2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (_walrus1 != 0) goto L_r1;
        }
        }
        ctx->SetS32(2, 1);
        }
    L_r2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    L_r1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Orders two objects by the key sub_002BF8B8 returns for each, compared as signed values. It
    /// returns 0 for the same pointer or equal keys, -1 when the first key is smaller and 1 when it
    /// is larger.
    /// </summary>
    public static void sub_002BF4E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2880744, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        bool _condBool6 = ctx->GetU64(4) == ctx->GetU64(16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!_condBool6) {
        ctx->SetU64(31, 2880776);
        // The first call takes r4 unchanged; its key is moved to r17 before the second call reuses
        // r2.
        sub_002BF8B8(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2880788);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002BF8B8(ctx, ram);
        bool _condBool7 = !(ctx->GetU64(17) == ctx->GetU64(2));
        // The signed less-than flag is computed before the branch so L_r0 can choose the sign:
        // keys 3 and 5 give flag 1 and result -1, keys 9 and 5 give flag 0 and result 1.
        ctx->SetU64(4, (ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL));
        if (_condBool7) goto L_r0;
        }
        {
        int _walrus2 = 1;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (_walrus2 != 0) goto L_r1;
        }
    L_r0:
        ctx->SetS32(3, 1);
        ctx->SetS32(2, -1);
        // r2 starts as -1 and becomes 1 only when the first key is not smaller.
        if (ctx->GetU64(4) == 0) {
        ctx->SetU64(2, ctx->GetU64(3));
        }
    L_r1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares two objects by following each pointer's +20 word, then that record's +8 word, then
    /// the word it points to, and passes both results to sub_003DFC70. The same pointer returns 0
    /// without the call.
    /// </summary>
    public static void sub_002BF548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2880840, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        bool _condBool8 = ctx->GetU64(4) == ctx->GetU64(5);
        // r2 is cleared first so the same-pointer path returns 0.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool8) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        // A zero +8 word yields 0 as the compared value instead of being dereferenced; the second
        // object's +8 word is handled the same way below.
        bool _condBool9 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
        if (!_condBool9) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        bool _condBool10 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool10) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        }
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetU64(31, 2880908);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The callee's r2 is returned unchanged.
        sub_003DFC70(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same steps as sub_002BF548, except that the second hop reads offset +4 instead
    /// of +8.
    /// </summary>
    public static void sub_002BF598(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2880920, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        bool _condBool11 = ctx->GetU64(4) == ctx->GetU64(5);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool11) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        // A zero +4 word gives 0 as the compared value for that side.
        bool _condBool12 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
        if (!_condBool12) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        bool _condBool13 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool13) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        }
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetU64(31, 2880988);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003DFC70(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Orders two objects first by their sub_002BF8B8 keys, giving -1 or 1 when the keys differ as
    /// signed values. Only on a tie does it compare the words reached through +20 and then +4 with
    /// sub_003DFC70. The same pointer returns 0.
    /// </summary>
    public static void sub_002BF5E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2881000, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Both arguments are moved into saved registers because each is needed again after the two
        // key calls.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        bool _condBool14 = !(ctx->GetU64(16) == ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!_condBool14) {
        {
        int _walrus3 = 1;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (_walrus3 != 0) goto L_r0;
        }
        }
        ctx->SetU64(31, 2881048);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002BF8B8(ctx, ram);
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2881060);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002BF8B8(ctx, ram);
        bool _condBool15 = !(ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetU64(4, (ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL));
        // Keys are equal, so the result falls back to the +20/+4 lookup, where a zero +4 word
        // gives 0 as that side's value.
        if (!_condBool15) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        bool _condBool16 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        if (!_condBool16) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        bool _condBool17 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool17) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        ctx->SetU64(31, 2881116);
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        sub_003DFC70(ctx, ram);
        {
        int _walrus4 = 1;
        // r16 is restored here because the jump skips the reload at L_r0.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (_walrus4 != 0) goto L_r2;
        }
        }
        // Keys differ and r4 still holds the signed less-than flag, so 2 against 7 gives -1 and 9
        // against 7 gives 1.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, -1);
        if (ctx->GetU64(4) == 0) {
        ctx->SetU64(2, ctx->GetU64(3));
        }
    L_r0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    L_r2:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same +20, +4 and first-word lookup on both objects as sub_002BF598 and returns
    /// sub_003DFC70's result, or 0 for the same pointer.
    /// </summary>
    public static void sub_002BF688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2881160, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        bool _condBool18 = ctx->GetU64(4) == ctx->GetU64(5);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool18) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        bool _condBool19 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
        if (!_condBool19) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        bool _condBool20 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool20) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        }
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetU64(31, 2881228);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003DFC70(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same ordering as sub_002BF5E8: the sub_002BF8B8 key first, then the +20/+4 lookup
    /// through sub_003DFC70 only to break ties, and 0 for the same pointer.
    /// </summary>
    public static void sub_002BF6D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2881240, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        bool _condBool21 = !(ctx->GetU64(16) == ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!_condBool21) {
        {
        int _walrus5 = 1;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (_walrus5 != 0) goto L_r0;
        }
        }
        ctx->SetU64(31, 2881288);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002BF8B8(ctx, ram);
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2881300);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002BF8B8(ctx, ram);
        bool _condBool22 = !(ctx->GetU64(18) == ctx->GetU64(2));
        // The flag is kept in r4 so the path for differing keys can pick -1 or 1 without comparing
        // again.
        ctx->SetU64(4, (ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL));
        if (!_condBool22) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        bool _condBool23 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        if (!_condBool23) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        bool _condBool24 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_condBool24) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        ctx->SetU64(31, 2881356);
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        sub_003DFC70(ctx, ram);
        {
        int _walrus6 = 1;
        // r16 is restored before the jump because L_r2 skips its reload.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (_walrus6 != 0) goto L_r2;
        }
        }
        ctx->SetS32(3, 1);
        ctx->SetS32(2, -1);
        if (ctx->GetU64(4) == 0) {
        ctx->SetU64(2, ctx->GetU64(3));
        }
    L_r0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    L_r2:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
