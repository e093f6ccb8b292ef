/*
 * Two translated routines that run on an emulated CPU context and a flat RAM buffer. Each opens
 * with a RuntimeDispatcher.CheckEntry gate and ends with OnReturn to the address in register 31.
 * sub_0033EE38 clamps the magnitude of a signed input to 999999 and uses a selector and the size
 * of that value to choose a key. It resolves the key through sub_00455030 and sub_00455140, and,
 * when a non-zero entry word results, splits the value by 1000 and passes both parts through
 * sub_003DFED0 and sub_0033E870 around a shared buffer. sub_0033F180 fills a table at a fixed RAM
 * address with 32-bit float bit patterns and returns register 4 in register 2.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are register 4 (a signed value), register 5 (kept in register 22 and passed as the
    /// fourth argument to both sub_0033E870 calls) and register 6 (a selector). Register 23 becomes
    /// 1 only when register 4 was negative. It later enables the extra sub_003DFF48 and
    /// sub_00263210 calls.
    /// </summary>
    public static void sub_0033EE38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any frame is allocated or any
        // register changes.
        if (RuntimeDispatcher.CheckEntry(0x0033EE38, ctx, ram)) return;
        // Allocates a 0x8A0-byte frame. Registers 16 to 23 are saved as 128-bit values at 0x820 to
        // 0x890 and register 31 at 0x810. Callees later receive the frame base, base | 8 and base
        // + 528 as working areas below those saves.
        ctx->SetS32(29, ctx->GetS32(29) + -0x8A0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x860, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x830, ctx->GetVec(22));
        // Register 19 takes the input, register 22 keeps register 5 and register 23 starts at 0,
        // so all three survive the calls below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x820, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x890, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x880, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x870, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x850, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x840, ctx->GetVec(21));
        // The sign test reads the whole 64-bit register, so any value with bit 63 set takes the
        // negation path.
        bool _br_0x0033EFB0 = ctx->GetS64(19) >= 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x810, ctx->GetU64(31));
        if (!_br_0x0033EFB0) {
            // Negation is 32-bit and sign-extended, so -42 becomes 42. -2147483648 stays negative,
            // falls to the label that sets the magnitude to 0, and still has register 23 set to 1.
            if (ctx->GetS64(19) < 0) ctx->SetS32(19, ctx->GetS32(0) - ctx->GetS32(19));
            {
                bool _br_0x0033EFD8 = ctx->GetS64(19) < 0;
                ctx->SetS32(23, 1);
                if (_br_0x0033EFD8) goto L_0x0033EFF4;
            }
        }
        // 983040 | 16959 builds 999999, and the compare plus conditional move leave register 3 =
        // min(register 19, 999999). For example, 1234567 becomes 999999 and 4321 stays 4321.
        ctx->SetS32(2, 983040);
        ctx->SetU64(2, ctx->GetU64(2) | 16959);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(19) ? 1u : 0u);
        if (ctx->GetU64(2) == 0) ctx->SetU64(3, ctx->GetU64(19));
        if (true) goto L_0x0033F000;
    L_0x0033EFF4:
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
    L_0x0033F000:
        ctx->SetS32(2, 1);
        // The selector picks a pair of key constants: 0 picks one pair, 2 another, and every other
        // value (1, negatives, 3 and up) a third. Register 2 records whether the clamped value is
        // below 1000, which picks the member of the pair.
        bool _br_0x0033F00C = ctx->GetU64(6) == ctx->GetU64(2);
        // From here on, register 19 holds the clamped magnitude that the later division by 1000
        // uses.
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        if (!_br_0x0033F00C) {
            ctx->SetU64(2, ctx->GetS64(6) < 2 ? 1u : 0u);
            bool _br_0x0033F038 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!_br_0x0033F038) {
                bool _br_0x0033F044 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(3) < 1000 ? 1u : 0u);
                if (_br_0x0033F044) goto L_0x0033F128;
                goto L_0x0033F078;
            }
            {
                bool _br_0x0033F068 = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(19) < 1000 ? 1u : 0u);
                if (_br_0x0033F068) goto L_0x0033F2B4;
            }
        }
        ctx->SetU64(2, ctx->GetS64(3) < 1000 ? 1u : 0u);
    // Below 1000 selects 5111808 - 24136 and 1000 or more selects 5111808 - 24112. Register 17 is
    // set to 5308416 + 19760 on every path, and its word at +0x198 is the first argument of each
    // lookup call.
    L_0x0033F078:
        bool _br_0x0033F07C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!_br_0x0033F07C) {
            ctx->SetS32(3, 5111808);
            ctx->SetS32(17, ctx->GetS32(2) + 19760);
            if (true) {
                ctx->SetS32(18, ctx->GetS32(3) + -24136);
                goto L_0x0033F1EC;
            }
        } else {
            ctx->SetS32(3, 5111808);
            ctx->SetS32(17, ctx->GetS32(2) + 19760);
            if (true) {
                ctx->SetS32(18, ctx->GetS32(3) + -24112);
                goto L_0x0033F1EC;
            }
        }
    // Selector 0 uses 5111808 - 24088 below 1000 and 5111808 - 24056 otherwise.
    L_0x0033F128:
        ctx->SetU64(2, ctx->GetS64(19) < 1000 ? 1u : 0u);
        bool _br_0x0033F130 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!_br_0x0033F130) {
            ctx->SetS32(3, 5111808);
            ctx->SetS32(17, ctx->GetS32(2) + 19760);
            if (true) {
                ctx->SetS32(18, ctx->GetS32(3) + -24088);
                goto L_0x0033F1EC;
            }
        } else {
            ctx->SetS32(3, 5111808);
            ctx->SetS32(17, ctx->GetS32(2) + 19760);
            if (true) {
                ctx->SetS32(18, ctx->GetS32(3) + -24056);
                goto L_0x0033F1EC;
            }
        }
    // For selector 2, a value below 1000 joins the shared lookup with 5111808 - 24016. A value of
    // 1000 or more goes to the duplicate lookup at L_0x0033F1E0 with 5111808 - 23976.
    L_0x0033F2B4:
        bool _br_0x0033F2B8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (_br_0x0033F2B8) goto L_0x0033F1E0;
        ctx->SetS32(3, 5111808);
        ctx->SetS32(17, ctx->GetS32(2) + 19760);
        ctx->SetS32(18, ctx->GetS32(3) + -24016);
    // sub_00455030 receives the word at register 17 + 0x198 and 5111808 - 25464, and its result is
    // kept in register 16. sub_00455140 then gets that word, register 16 and the key in register
    // 18. A non-zero result is dereferenced. Otherwise the query is repeated with 5111808 - 25448
    // in place of the key, and a second zero falls back to a fixed word near 5439488.
    L_0x0033F1EC:
        bool _br_0x0033F1F0 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(5, 5111808);
        // A zero key skips both calls and goes straight to the fallback read.
        if (_br_0x0033F1F0) goto L_0x0033F2A0;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x198));
        // Register 31 is loaded with a resume address before each call. The caller's own value was
        // saved in the prologue and is reloaded before OnReturn.
        ctx->SetU64(31, 0x0033EF4C);
        ctx->SetS32(5, ctx->GetS32(5) + -25464);
        sub_00455030(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x198));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033EF60);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00455140(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            goto L_0x0033F488;
        }
        ctx->SetS32(6, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x198));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033EF7C);
        ctx->SetS32(6, ctx->GetS32(6) + -25448);
        sub_00455140(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            goto L_0x0033F488;
        }
        if (true) {
            ctx->SetS32(2, 5439488);
            goto L_0x0033F41C;
        }
    // This repeats the L_0x0033F1EC lookup with the key 5111808 - 23976. Register 2 still holds
    // 5308416 from the selector-2 branch, and register 17 is built from it.
    L_0x0033F1E0:
        ctx->SetS32(3, 5111808);
        ctx->SetS32(18, ctx->GetS32(3) + -23976);
        bool _br_0x0033F1F0_2 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(2) + 19760);
        if (!_br_0x0033F1F0_2) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x198));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(31, 0x0033EFAC);
            ctx->SetS32(5, ctx->GetS32(5) + -25464);
            sub_00455030(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x198));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EFC0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00455140(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                goto L_0x0033F488;
            }
            ctx->SetS32(6, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x198));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EFDC);
            ctx->SetS32(6, ctx->GetS32(6) + -25448);
            sub_00455140(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 5439488);
                goto L_0x0033F41C;
            }
            if (true) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                goto L_0x0033F488;
            }
        }
    L_0x0033F2A0:
        ctx->SetS32(2, 5439488);
    // Adding 0xFFFF94A8 to a 32-bit address wraps, so this reads the word 0x6B58 bytes below
    // 5439488.
    L_0x0033F41C:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF94A8));
    // Register 2 now points at an entry whose first word becomes register 17. A null entry pointer
    // or a zero word skips all output and goes to the epilogue.
    L_0x0033F488:
        bool _br_0x0033F48C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_br_0x0033F48C) ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool _br_0x0033F538 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, 1000);
        if (!_br_0x0033F538) {
            // Signed division of the clamped magnitude by 1000 puts the quotient in LO and the
            // remainder in HI. With this constant divisor, the zero and overflow arms are not
            // taken. For example, 123456 gives 123 and 456, and 999 gives 0 and 999.
            ctx->SetS32(3, 5439488);
            int _di_a1 = ctx->GetS32(19);
            int _di_a2 = ctx->GetS32(2);
            if (_di_a2 == 0) { ctx->LO = _di_a1 < 0 ? 1UL : ulong.MaxValue; ctx->HI = (ulong)_di_a1; }
            else if (_di_a1 == int.MinValue && _di_a2 == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(_di_a1 / _di_a2); ctx->HI = (ulong)(_di_a1 % _di_a2); }
            if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
            // Register 19 is repointed to the buffer at 5439488 - 27448, and register 21 keeps
            // 5439488. Each sub_0033E870 call is preceded and followed by clearing the halfword
            // 0x6B38 bytes below 5439488.
            ctx->SetS32(19, ctx->GetS32(3) + -27448);
            ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 32);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0xFFFF94C8, (ushort)ctx->GetU32(0));
            ctx->SetU64(20, ctx->LO);
            ctx->SetU64(18, ctx->HI);
            ctx->SetU64(31, 0x0033F044);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // The first sub_003DFED0 call gets the quotient, the buffer, 32 and 0.
            sub_003DFED0(ctx, ram);
            // sub_002631B0 gets the frame base, base | 8 and 256, then sub_00263200 gets the frame
            // base. The later sub_00263210 and sub_00263310 calls also pass the frame base first,
            // after this setup.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) | 8);
            ctx->SetU64(31, 0x0033F054);
            ctx->SetS32(6, 256);
            sub_002631B0(ctx, ram);
            ctx->SetU64(31, 0x0033F05C);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00263200(ctx, ram);
            // Only a negative input adds this step. sub_003DFF48 receives 5111808 - 23936, the
            // area at frame + 528 and 32, and that area then goes to sub_00263210 with -1 ahead of
            // the entry word.
            bool _br_0x0033F58C = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 528);
            if (!_br_0x0033F58C) {
                ctx->SetS32(4, 5111808);
                ctx->SetS32(4, ctx->GetS32(4) + -23936);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0033F078);
                ctx->SetS32(6, 32);
                sub_003DFF48(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0033F088);
                ctx->SetS32(6, -1);
                sub_00263210(ctx, ram);
            }
            // The entry word from the lookup is passed to sub_00263210 with -1.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033F098);
            ctx->SetS32(6, -1);
            sub_00263210(ctx, ram);
            ctx->SetU64(31, 0x0033F0A0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_00263310's result is held in register 16 across sub_00261C50. sub_0033E870 then
            // receives both results, the buffer and the saved register 5 value.
            sub_00263310(ctx, ram);
            ctx->SetS32(4, 5373952);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033F0B0);
            ctx->SetS32(4, ctx->GetS32(4) + 21504);
            sub_00261C50(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033F0C4);
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            sub_0033E870(ctx, ram);
            // The fourth argument for the remainder call depends on the quotient. A non-zero
            // quotient gives 3. A zero quotient gives 1 for remainders below 10, 2 below 100 and 3
            // otherwise. For example, 1045 gives 3, 450 gives 3, 45 gives 2 and 7 gives 1.
            bool _br_0x0033F67C_l = !(ctx->GetU64(20) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 0xFFFF94C8, (ushort)ctx->GetU32(0));
            if (!_br_0x0033F67C_l) {
                ctx->SetU64(2, ctx->GetS64(18) < 100 ? 1u : 0u);
                bool _br_0x0033F6B0_l = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(18) < 10 ? 1u : 0u);
                if (_br_0x0033F6B0_l) goto L_0x0033F6F4;
            }
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 32);
            ctx->SetU64(31, 0x0033F0EC);
            ctx->SetS32(7, 3);
            sub_003DFED0(ctx, ram);
            goto L_0x0033F6FC;
        L_0x0033F6F4:
            {
                bool _br_0x0033F6F4_l = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!_br_0x0033F6F4_l) {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(6, 32);
                    ctx->SetU64(31, 0x0033F10C);
                    ctx->SetS32(7, 2);
                    sub_003DFED0(ctx, ram);
                } else {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(6, 32);
                    ctx->SetU64(31, 0x0033F124);
                    ctx->SetS32(7, 1);
                    sub_003DFED0(ctx, ram);
                }
            }
        // This second pass mirrors the first with 5373952 + 21512 for sub_00261C50. Register 6 is
        // rebuilt as register 21 - 27448, the same buffer address register 19 holds.
        L_0x0033F6FC:
            ctx->SetU64(31, 0x0033F12C);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00263310(ctx, ram);
            ctx->SetS32(4, 5373952);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033F13C);
            ctx->SetS32(4, ctx->GetS32(4) + 21512);
            sub_00261C50(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033F150);
            ctx->SetS32(6, ctx->GetS32(21) + -27448);
            sub_0033E870(ctx, ram);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 0xFFFF94C8, (ushort)ctx->GetU32(0));
        }
        // The epilogue reloads registers 16 to 23 and 31 from the frame and releases the 0x8A0
        // bytes before returning to the reloaded register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x890));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x880));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x870));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x860));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x850));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x840));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x830));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x820));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x810));
        ctx->SetS32(29, ctx->GetS32(29) + 0x8A0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// A leaf routine: it makes no calls, uses no stack frame, and copies register 4 into register
    /// 2 unchanged.
    /// </summary>
    public static void sub_0033F180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033F180, ctx, ram)) return;
        ctx->SetS32(9, 4849664);
        ctx->SetS32(2, 4849664);
        // Each 4849664 base plus a 0xFFFFAFxx offset wraps to an address just below 4849664. Seven
        // words go into FPU registers 0, 1, 2, 3, 5, 6 and 7 as raw bits, with no conversion.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0xFFFFAF14));
        ctx->SetS32(10, 4849664);
        ctx->SetS32(5, 4849664);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(7, 4849664);
        ctx->SetS32(8, 4849664);
        // Register 3 becomes the table base, 5373952 + 21872, and every store below is relative to
        // it.
        ctx->SetS32(3, 5373952);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFAF34));
        ctx->SetS32(3, ctx->GetS32(3) + 21872);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFAF30));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xFFFFAF64));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0xFFFFAF60));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFAF10));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFAF18));
        // Register 1 serves as scratch to move three immediate bit patterns into FPU registers 8,
        // 4 and 1.
        ctx->SetS32(1, 1117126656);
        ctx->SetFpuBits(8, ctx->GetU32(1));
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // FPU register 1 is stored to 0xA4 before being overwritten just below. As a result, 0xA4
        // receives the loaded word, while 0x17C and 0x164 receive the immediate pattern. Moving
        // this store later would change 0xA4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xA4, ctx->GetFpuBits(1));
        ctx->SetS32(1, 1118437376);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Each of the 32 offsets is written exactly once, but a few values fill many slots. For
        // example, FPU register 2 goes to 0x11C, 0x2C, 0x5C, 0x8C, 0xBC and 0xEC, and FPU register
        // 0 goes to 0x24, 0x54, 0x84, 0xB4, 0xE4, 0x174 and 0x144.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x74, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x9C, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x104, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x11C, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x114, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x14, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xC, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x2C, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x24, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x44, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x3C, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x5C, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x54, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x6C, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x8C, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x84, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xBC, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xB4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xD4, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xCC, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xEC, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xE4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFC, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x134, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x12C, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x14C, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x174, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x15C, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x17C, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x144, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x164, ctx->GetFpuBits(1));
        // Returns through the dispatcher to register 31, with no frame to release and no saved
        // register to reload.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
