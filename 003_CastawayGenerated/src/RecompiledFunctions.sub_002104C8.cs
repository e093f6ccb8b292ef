/*
 * Runs a fixed sequence of validity tests on the object in register 4 and the request record in
 * register 5. It leaves 1 in register 2 when every test passes and 0 otherwise. Most failures
 * first write a numeric code to the word at 4784128 + 0x2824, but two paths return 0 without
 * writing one. In order, the tests cover strict bounds on the target pair, flag bytes found
 * through sub_00248DB8 and sub_00248DC0, a mode range, objects enumerated with sub_00254C50 and
 * sub_00220208, values read through sub_00215868, a scan of 36-byte entries, a chain walk and a
 * final mask bit. Intermediate results live in callee-saved registers and a 304-byte stack frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219
#pragma warning disable CS1717

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// ctx carries the register file, and ram is the memory image passed to every Ps2Memory call.
    /// Arguments arrive in registers 4 and 5, the result leaves in register 2, and register 29
    /// serves as the stack pointer for every frame access below.
    /// </summary>
    public static void sub_002104C8(CpuContext* ctx, byte* ram)
    {
        // Holds each function address read from a table just before
        // RuntimeDispatcher.CallIndirect, because register 2 or 6 is overwritten while the call's
        // own arguments are prepared.
        uint target;
        // When RuntimeDispatcher.CheckEntry returns true, the method exits before the frame is
        // built, so nothing is spilled or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x002104c8u, ctx, ram)) return;
        // Reserves a 304-byte frame. The epilogue adds the same 304 back, so any new stack slot
        // must stay below that size and clear of the spill area at 0x90 through 0x12F.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        // Register 2 briefly holds the base 5308416. It is copied into register 30 below, and both
        // are later used with the offset 0xffffa6a0, which wraps around and reaches the same
        // global word below the base.
        ctx->SetS32(2, 5308416);
        // Registers 16 to 23 and 30 are spilled as 128-bit values and the return address as 64
        // bits. Every exit reloads them from these exact offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u /* 0xf0 */, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u /* 0xe0 */, ctx->GetVec(20));
        // Register 19 keeps the object from register 4 and register 20 keeps the request record
        // from register 5 for the whole method, because the argument registers are reused by every
        // call.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u /* 0xb0 */, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u /* 0xa0 */, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u /* 0x120 */, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u /* 0x110 */, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u /* 0x100 */, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u /* 0xd0 */, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u /* 0xc0 */, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u /* 0x90 */, ctx->GetU64(31));
        // Register 23 receives a global object. Its words at +16 and +20 act as exclusive limits
        // in the bounds tests, and it is later passed to sub_001C9560 and sub_001E4680. Once
        // loadLimit is reached the register is reused as a bit mask.
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u /* 0xffffa6a0 */));
        // The request's words at +4 and +8, each arithmetic-shifted right by 4, form the target
        // pair used throughout. Only the low byte of each survives in the 3-byte stack records.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
        ctx->SetS32(3, ctx->GetS32(3) >> 4);
        // The third byte of the record at sp+0 is 0 here. That record is rebuilt from the object's
        // own fields before the first flag lookup.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u /* 0x2 */, (byte)ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) >> 4);
        // Shifting left and then arithmetic right by 24 sign-extends the stored byte, so the
        // bounds test sees exactly what the record holds. A shifted value of 200 becomes -56 and
        // fails the greater-than-zero test.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
        ctx->SetS32(4, ctx->GetS32(2) >> 24);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0u /* 0x0 */, (byte)ctx->GetU32(3));
        // Bounds test: register 2 ends as 0 only when 0 < first < limit16 - 1 and 0 < second <
        // limit20 - 1. Any other case, including a value of exactly 0 or limit - 1, leaves it at
        // 1. With limit16 = 10, first values 1 through 8 pass.
        bool cond0 = ctx->GetS64(4) <= 0L;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u /* 0x1 */, (byte)ctx->GetU32(5));
        if (!cond0)
        {
            // The limit word is reduced by 1 before an exclusive signed comparison, so the largest
            // accepted value is limit - 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16u /* 0x10 */));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(5) << 24);
            if (!cond1)
            {
                ctx->SetS32(5, ctx->GetS32(2) >> 24);
                bool cond2 = ctx->GetS64(5) <= 0L;
                // Set before the branch so that a non-positive second value reaches boundsChecked
                // marked as out of range.
                ctx->SetS32(2, 1);
                if (cond2)
                {
                    goto boundsChecked;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 20u /* 0x14 */));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                bool cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Cleared before the branch. Reaching boundsChecked with 0 means both halves
                // passed.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond3)
                {
                    goto boundsChecked;
                }
            }
        }
        // Fallthrough for a failed first-half test, which also marks the pair as out of range.
        ctx->SetS32(2, 1);
        boundsChecked:
        bool cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Code 1 is preset here. failWithCode stores it when the target pair is out of range, and
        // the method returns 0.
        ctx->SetS32(2, 1);
        if (!cond4)
        {
            // This is an indirect call through a table. The object's word at +0x50 points to a
            // record whose signed halfword at +0x10 adjusts the object pointer passed in register
            // 4, and whose word at +0x14 is the call target. Later table calls follow the same
            // shape with +0x70 and +0x74.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u /* 0x50 */));
            ctx->SetS32(21, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u /* 0x10 */));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u /* 0x14 */));
            target = ctx->GetU32(2);
            // Before each call, register 31 is loaded with the address after the call site. This
            // is the same convention this method's epilogue relies on when it hands register 31 to
            // OnReturn.
            ctx->SetU64(31, 2164104ul /* 0x210588 */);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196u /* 0xc4 */));
            // Register 18 keeps the indirect call's result. Its halfword at +0x560 and word at
            // +0x590 feed a 0/1 value below, it is passed to sub_001DD520 and sub_001DD478, and
            // its identity is compared with a global word.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The record at sp+0..2 is rebuilt from the object's own words at +0xc4 and +0xc8,
            // each shifted right by 4. This overwrites the target pair written there for the first
            // bounds test, and sp+0 now holds the own pair.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 200u /* 0xc8 */));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
            ctx->SetS32(6, ctx->GetS32(6) >> 4);
            ctx->SetS32(5, ctx->GetS32(5) >> 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0u /* 0x0 */, (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u /* 0x1 */, (byte)ctx->GetU32(6));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            // sp+16..18 now holds the target pair with third byte 1 (register 21). Register 4
            // already points at this record for the lookup calls.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u /* 0x10 */, (byte)ctx->GetU32(5));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u /* 0x2 */, (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u /* 0x12 */, (byte)ctx->GetU32(21));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u /* 0x11 */, (byte)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944416u /* 0xffffa6a0 */));
            ctx->SetU64(31, 2164180ul /* 0x2105d4 */);
            // Register 17 takes the word at +32 of the global object. Its word at +12 is the base
            // of an array of pointers used by every flag lookup.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u /* 0x20 */));
            // bal: call sub_00248DB8
            sub_00248DB8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2164192ul /* 0x2105e0 */);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            // bal: call sub_00248DC0
            sub_00248DC0(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u /* 0xe8 */));
            // The shift by 2 scales the first lookup result by the 4-byte size of each array slot.
            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u /* 0xc */));
            // The signed halfword at +0x12 of the object's info block (its word at +0xe8) is
            // compared with 2 by xor followed by unsigned less-than 1, giving 1 only for equality.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 18u /* 0x12 */));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(5));
            ctx->SetU64(3, ctx->GetU64(3) ^ 2ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) < 1ul ? 1 : 0));
            // This 0/1 value is saved at sp+0x84 because registers are reused. It is read again at
            // checkStats to choose whether sub_001C3CC8 and the flag-mask tests run.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u /* 0x84 */, (uint)ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            // The flag byte for the target pair under third byte 1 is read here. It is saved at
            // sp+0x80, and every later test of bits 16, 48 or 128 reloads it from there.
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0u));
            bool cond5 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u /* 0x80 */, (uint)ctx->GetU32(4));
            if (!cond5)
            {
                // In the branch taken when the info halfword equals 2, flag bit 16 decides whether
                // the object in register 18 is consulted.
                ctx->SetU64(2, ctx->GetU64(4) & 16ul);
                bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u /* 0x80 */));
                if (!cond6)
                {
                    // Derives a 0/1 value from register 18. It is 0 when the signed halfword at
                    // +0x560 is zero. Otherwise it is bit 2 (value 4) of the unsigned halfword at
                    // +0xc0 of the block that the word at +0x590 points to. The same derivation
                    // fills register 5 for sub_003157A8 further down.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 1376u /* 0x560 */));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1424u /* 0x590 */));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u /* 0xc0 */));
                        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    }
                    bool cond7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u /* 0x80 */));
                    if (!cond7)
                    {
                        // A nonzero word at +0x120 of the object skips the checks on its own pair
                        // and goes straight to the bit-128 test of the saved flag byte.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 288u /* 0x120 */));
                        bool cond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // Computed before the branch so that checkHighBit finds flag & 128 in
                        // register 2 whichever way it is entered.
                        ctx->SetU64(2, ctx->GetU64(3) & 128ul);
                        if (cond8)
                        {
                            goto checkHighBit;
                        }
                        // Repeats the strict bounds test on the own pair at sp+0 and sp+1, using
                        // the same limits as before. An own pair out of range stores code 1.
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0u /* 0x0 */));
                        bool cond9 = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(2, 1);
                        if (!cond9)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16u /* 0x10 */));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                            bool cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u /* 0x1 */));
                            if (!cond10)
                            {
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                ctx->SetS32(3, ctx->GetS32(2) >> 24);
                                bool cond11 = ctx->GetS64(3) <= 0L;
                                ctx->SetS32(2, 1);
                                if (cond11)
                                {
                                    goto targetBoundsChecked;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 20u /* 0x14 */));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                bool cond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (cond12)
                                {
                                    goto targetBoundsChecked;
                                }
                            }
                            ctx->SetS32(2, 1);
                        }
                        targetBoundsChecked:
                        bool cond13 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (cond13)
                        {
                            goto failWithCode;
                        }
                        // Register 4 is the stack pointer itself, so the lookup reads the record
                        // at sp+0 and returns the own pair's flag byte under third byte 0.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 2164396ul /* 0x2106ac */);
                        // Register 17 is reloaded from register 23's word at +32, the same
                        // pointer-array owner as before. This works because registers 23 and 30
                        // were filled from the same global word.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 32u /* 0x20 */));
                        // bal: call sub_00248DB8
                        sub_00248DB8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2164408ul /* 0x2106b8 */);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // bal: call sub_00248DC0
                        sub_00248DC0(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u /* 0xc */));
                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u /* 0x0 */));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u /* 0x0 */));
                        // If bit 16 is also set at the own pair, the mode check runs next with the
                        // request's word at +20 in register 2.
                        ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                            goto checkMode;
                        }
                        ctx->SetU64(31, 2164452ul /* 0x2106e4 */);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // bal: call sub_001DD520
                        sub_001DD520(ctx, ram);
                        bool cond14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (cond14)
                        {
                            goto failWithCode;
                        }
                        ctx->SetU64(31, 2164468ul /* 0x2106f4 */);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // bal: call sub_001DD478
                        sub_001DD478(ctx, ram);
                        bool cond15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (cond15)
                        {
                            goto failWithCode;
                        }
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u /* 0x4ea4 */));
                        bool cond16 = !(ctx->GetU64(3) == ctx->GetU64(18));
                        ctx->SetS32(2, 1);
                        if (cond16)
                        {
                            goto failWithCode;
                        }
                        // The request's words at +8 and +4 are converted from integers to floats
                        // with Ps2Float.CvtSW and multiplied by the float whose bits are the
                        // constant 1031798784. The value from +8 is stored at sp+0x20 and the
                        // value from +4 at sp+0x24, and register 4 points sub_003157A8 at that
                        // pair.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->SetS32(1, 1031798784);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u /* 0x20 */, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u /* 0x24 */, ctx->GetFpuBits(0));
                        // Register 5 receives the same 0/1 value derived from register 18 as
                        // above, and register 6 is set to 1 for the call.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 1376u /* 0x560 */));
                        bool cond17 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        if (!cond17)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1424u /* 0x590 */));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u /* 0xc0 */));
                            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                            ctx->SetU64(5, ctx->GetU64(2) & 1ul);
                            goto flagReady;
                        }
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        flagReady:
                        ctx->SetU64(31, 2164576ul /* 0x210760 */);
                        ctx->SetS32(6, 1);
                        // bal: call sub_003157A8
                        sub_003157A8(ctx, ram);
                        // The xor with 1 turns a result of exactly 1 into zero, so only that
                        // result continues to loadMode. Any other value stores code 1.
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                        bool cond18 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (cond18)
                        {
                            goto loadMode;
                        }
                        ctx->SetS32(3, 4784128);
                        goto storeCode;
                    }
                }
                // This point is reached when flag bit 16 is clear, or when it is set and the
                // register-18 value is 1. In both cases register 3 holds the flag byte reloaded
                // from sp+0x80.
                ctx->SetU64(2, ctx->GetU64(3) & 128ul);
                checkHighBit:
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                    goto checkMode;
                }
                ctx->SetU64(31, 2164616ul /* 0x210788 */);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // bal: call sub_001DD520
                sub_001DD520(ctx, ram);
                bool cond19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0u /* 0x0 */));
                if (!cond19)
                {
                    ctx->SetU64(31, 2164632ul /* 0x210798 */);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // bal: call sub_001DD478
                    sub_001DD478(ctx, ram);
                    bool cond20 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0u /* 0x0 */));
                    if (cond20)
                    {
                        goto loadMode;
                    }
                }
                // Here an own pair outside the limits does not fail: it goes to the mode check.
                // Inside the limits, its flag byte under third byte 0 must have bit 128 set,
                // otherwise code 1 is stored.
                bool cond21 = ctx->GetS64(3) <= 0L;
                ctx->SetS32(2, 1);
                if (!cond21)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16u /* 0x10 */));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    bool cond22 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u /* 0x1 */));
                    if (!cond22)
                    {
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                        ctx->SetS32(3, ctx->GetS32(2) >> 24);
                        bool cond23 = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(2, 1);
                        if (cond23)
                        {
                            goto secondBoundsChecked;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 20u /* 0x14 */));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        bool cond24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (cond24)
                        {
                            goto secondBoundsChecked;
                        }
                    }
                    ctx->SetS32(2, 1);
                }
                secondBoundsChecked:
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                    goto checkMode;
                }
                // Register 4 is the stack pointer, so the own-pair record at sp+0 is looked up
                // again through the same pointer array.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2164728ul /* 0x2107f8 */);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 32u /* 0x20 */));
                // bal: call sub_00248DB8
                sub_00248DB8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2164740ul /* 0x210804 */);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // bal: call sub_00248DC0
                sub_00248DC0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u /* 0xc */));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u /* 0x0 */));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u /* 0x0 */));
                ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                    goto checkMode;
                }
                // Code 1 is stored when the own pair is in range but its flag byte lacks bit 128.
                ctx->SetS32(2, 1);
                goto failWithCode;
            }
            // When the info halfword is not 2, the saved flag byte must have both bits 16 and 32
            // set (mask 48). Flag 0x30 gives 48 and reaches the +0x1c test. Flag 0x10 gives 16 and
            // goes straight to the mode check.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u /* 0x80 */));
            ctx->SetS32(2, 48);
            ctx->SetU64(3, ctx->GetU64(4) & 48ul);
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                goto checkMode;
            }
            // Register 6 still holds the info block pointer read before the first flag lookup.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u /* 0x1c */));
            ctx->SetS32(2, 1079);
            bool cond25 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(3, 4784128);
            // A word at +0x1c other than 1079 stores code 1 from register 21 and returns 0 through
            // restoreFrame, with register 2 already cleared. A value of 1079 continues into
            // loadMode.
            if (!cond25)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10276u /* 0x2824 */, (uint)ctx->GetU32(21));
                goto restoreFrame;
            }
            loadMode:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
            checkMode:
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3ul ? 1 : 0));
            bool cond26 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Set before the branch and copied into register 21. From here, register 21 holds the
            // object's address + 132 as the base for every sub_00215868 lookup.
            ctx->SetS32(4, ctx->GetS32(19) + 132);
            if (!cond26)
            {
                ctx->SetS32(2, 2);
                goto failWithCode;
            }
            // sub_00215868 takes a base in register 4 and a number in register 5 and returns an
            // address whose signed halfword is read. When entry 23 reads 4, it is called once more
            // with 1 before the pair is rebuilt.
            ctx->SetS32(5, 23);
            ctx->SetU64(31, 2164872ul /* 0x210888 */);
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            // bal: call sub_00215868
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
            ctx->SetS32(2, 4);
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 2164900ul /* 0x2108a4 */);
                ctx->SetS32(5, 1);
                // bal: call sub_00215868
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
            }
            // sp+16..18 is rewritten as the target pair plus the mode byte in place of 1.
            // sub_0034B188, sub_00254C50 and sub_001C9560 later receive this record through sp+16.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u /* 0x10 */, (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u /* 0x11 */, (byte)ctx->GetU32(2));
            ctx->SetU64(31, 2164940ul /* 0x2108cc */);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u /* 0x12 */, (byte)ctx->GetU32(5));
            // bal: call sub_00245708
            sub_00245708(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) ^ 14ul);
            bool cond27 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 1);
            if (!cond27)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
                // The record at sp+48..50 holds the target pair with third byte 1. If bit 3 (value
                // 8) of its flag byte is set, code 11 is stored.
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50u /* 0x32 */, (byte)ctx->GetU32(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u /* 0x31 */, (byte)ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u /* 0x30 */, (byte)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944416u /* 0xffffa6a0 */));
                ctx->SetU64(31, 2164996ul /* 0x210904 */);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u /* 0x20 */));
                // bal: call sub_00248DB8
                sub_00248DB8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2165008ul /* 0x210910 */);
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                // bal: call sub_00248DC0
                sub_00248DC0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u /* 0xc */));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u /* 0x0 */));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u /* 0x0 */));
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool cond28 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 11);
                if (cond28)
                {
                    goto failWithCode;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                // For the enumeration the third byte becomes 0. sub_00254C50 receives the output
                // area sp+64 in register 4, the record sp+48 in register 5 and 0 in register 6.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50u /* 0x32 */, (byte)ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u /* 0x30 */, (byte)ctx->GetU32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u /* 0x31 */, (byte)ctx->GetU32(2));
                ctx->SetU64(31, 2165092ul /* 0x210964 */);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // bal: call sub_00254C50
                sub_00254C50(ctx, ram);
                // LoadDoubleLeft/Right and StoreDoubleLeft/Right move 8 bytes that need not be
                // aligned, and one more word follows. Together they copy the 12 bytes at sp+64 to
                // sp+80, the record that sub_00220208 advances.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 71u /* 0x47 */);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 64u /* 0x40 */);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u /* 0x48 */));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87u /* 0x57 */);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80u /* 0x50 */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u /* 0x58 */, (uint)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u /* 0x54 */));
                // The word at +4 of the iterator record is the current element. When it is 0 the
                // enumeration is empty, and the global flag check follows with register 2 set to
                // 4784128.
                bool cond29 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4784128);
                if (cond29)
                {
                    goto loadFlag;
                }
                bool moreNeighbours;
                do
                {
                    ctx->SetU64(31, 2165136ul /* 0x210990 */);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u /* 0x54 */));
                    // bal: call sub_00245708
                    sub_00245708(ctx, ram);
                    // Any enumerated element for which sub_00245708 returns 14 ends the method
                    // with code 11.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 14ul);
                    bool cond30 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 11);
                    if (cond30)
                    {
                        goto failWithCode;
                    }
                    // sub_00220208 advances the record at sp+80, and the loop continues while its
                    // word at +4 (sp+84) is nonzero.
                    ctx->SetU64(31, 2165156ul /* 0x2109a4 */);
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    // bal: call sub_00220208
                    sub_00220208(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u /* 0x54 */));
                    moreNeighbours = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, 4784128);
                } while (moreNeighbours);
                // Register 2 holds 4784128 after the loop, so this reads the same global flag word
                // that loadFlag reads.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10404u /* 0x28a4 */));
                goto checkFlag;
            }
            ctx->SetU64(31, 2165184ul /* 0x2109c0 */);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // bal: call sub_00245708
            sub_00245708(ctx, ram);
            // When the object's result is not 14, a result of 5 goes straight to the query of
            // objects at the target. Other results go through three tests, and the first test that
            // passes also leads to the query.
            ctx->SetU64(2, ctx->GetU64(2) ^ 5ul);
            bool cond31 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!cond31)
            {
                // First test: sub_00245708 gives 8, sub_002456C8 gives 2, and the table call on
                // the object returned by sub_0019ECD0, with 15 in register 5, yields a nonzero low
                // halfword.
                ctx->SetU64(31, 2165204ul /* 0x2109d4 */);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // bal: call sub_00245708
                sub_00245708(ctx, ram);
                ctx->SetS32(3, 8);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 2165224ul /* 0x2109e8 */);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // bal: call sub_002456C8
                    sub_002456C8(ctx, ram);
                    ctx->SetS32(3, 2);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(31, 2165244ul /* 0x2109fc */);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u /* 0xec */));
                        // bal: call sub_0019ECD0
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                        ctx->SetS32(5, 15);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u /* 0x70 */));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u /* 0x74 */));
                        target = ctx->GetU32(6);
                        ctx->SetU64(31, 2165268ul /* 0x210a14 */);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // Shifting left by 16 keeps only the low 16 bits of the call result, so a
                        // result of 0x10000 counts as zero.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        ctx->SetU64(16, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    }
                }
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
                    goto buildQuery;
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2165296ul /* 0x210a30 */);
                // Second test: the same as the first, except that sub_002456C8 must return 1. That
                // 1 becomes the pass mark in register 17.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // bal: call sub_00245708
                sub_00245708(ctx, ram);
                ctx->SetS32(3, 8);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 2165316ul /* 0x210a44 */);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // bal: call sub_002456C8
                    sub_002456C8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetU64(31, 2165340ul /* 0x210a5c */);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u /* 0xec */));
                        // bal: call sub_0019ECD0
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                        ctx->SetS32(5, 15);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u /* 0x70 */));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u /* 0x74 */));
                        target = ctx->GetU32(6);
                        ctx->SetU64(31, 2165364ul /* 0x210a74 */);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(17, ctx->GetU64(16));
                        }
                    }
                }
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
                    goto buildQuery;
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2165392ul /* 0x210a90 */);
                // Third test: sub_00245708 gives 8 and the table call yields a zero low halfword;
                // sub_002456C8 is not consulted here. If none of the three tests passes, the query
                // is skipped and the global flag check follows.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // bal: call sub_00245708
                sub_00245708(ctx, ram);
                ctx->SetS32(3, 8);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 2165412ul /* 0x210aa4 */);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u /* 0xec */));
                    // bal: call sub_0019ECD0
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                    ctx->SetS32(5, 15);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u /* 0x70 */));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u /* 0x74 */));
                    target = ctx->GetU32(6);
                    ctx->SetU64(31, 2165436ul /* 0x210abc */);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
                }
                bool cond32 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 4784128);
                if (cond32)
                {
                    goto loadFlag;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
            buildQuery:
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
            ctx->SetS32(5, ctx->GetS32(29) + 96);
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 98u /* 0x62 */, (byte)ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 96u /* 0x60 */, (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 97u /* 0x61 */, (byte)ctx->GetU32(2));
            ctx->SetU64(31, 2165496ul /* 0x210af8 */);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // bal: call sub_00254C50
            sub_00254C50(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u /* 0x37 */);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u /* 0x30 */);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u /* 0x38 */));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 119u /* 0x77 */);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 112u /* 0x70 */);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u /* 0x78 */, (uint)ctx->GetU32(2));
            // An empty query goes to loadFlag with register 2 set to 4784128.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u /* 0x74 */));
            bool cond33 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4784128);
            if (!cond33)
            {
                // Register 22 holds 8 and register 18 holds 1 as comparison values for the tests
                // repeated inside the loop.
                ctx->SetS32(22, 8);
                ctx->SetS32(18, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u /* 0x74 */));
                bool moreCandidates;
                do
                {
                    // A candidate whose info block (its word at +0xe8) has a zero signed halfword
                    // at +0x14 is skipped without further checks.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232u /* 0xe8 */));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u /* 0x14 */));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 2165568ul /* 0x210b40 */);
                        // The three tests below are run on the object in register 19 for each
                        // candidate, not on the candidate. If the object gives 5, they are skipped
                        // and the owner comparison runs at once. If all three fail, the candidate
                        // is skipped.
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // bal: call sub_00245708
                        sub_00245708(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(2) ^ 5ul);
                        bool cond34 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!cond34)
                        {
                            ctx->SetU64(31, 2165588ul /* 0x210b54 */);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            // bal: call sub_00245708
                            sub_00245708(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(22))
                            {
                                ctx->SetU64(31, 2165604ul /* 0x210b64 */);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                // bal: call sub_002456C8
                                sub_002456C8(ctx, ram);
                                ctx->SetS32(3, 2);
                                if (ctx->GetU64(2) == ctx->GetU64(3))
                                {
                                    ctx->SetU64(31, 2165624ul /* 0x210b78 */);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u /* 0xec */));
                                    // bal: call sub_0019ECD0
                                    sub_0019ECD0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                                    ctx->SetS32(5, 15);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u /* 0x70 */));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u /* 0x74 */));
                                    target = ctx->GetU32(6);
                                    ctx->SetU64(31, 2165648ul /* 0x210b90 */);
                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                    if (ctx->GetU64(2) != 0)
                                    {
                                        ctx->SetU64(16, ctx->GetU64(18));
                                    }
                                }
                            }
                            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 320u /* 0x140 */));
                                goto compareOwner;
                            }
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2165676ul /* 0x210bac */);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            // bal: call sub_00245708
                            sub_00245708(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(22))
                            {
                                ctx->SetU64(31, 2165692ul /* 0x210bbc */);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                // bal: call sub_002456C8
                                sub_002456C8(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(18))
                                {
                                    ctx->SetU64(31, 2165708ul /* 0x210bcc */);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u /* 0xec */));
                                    // bal: call sub_0019ECD0
                                    sub_0019ECD0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                                    ctx->SetS32(5, 15);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u /* 0x70 */));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u /* 0x74 */));
                                    target = ctx->GetU32(6);
                                    ctx->SetU64(31, 2165732ul /* 0x210be4 */);
                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                    if (ctx->GetU64(2) != 0)
                                    {
                                        ctx->SetU64(16, ctx->GetU64(18));
                                    }
                                }
                            }
                            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 320u /* 0x140 */));
                                goto compareOwner;
                            }
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2165760ul /* 0x210c00 */);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            // bal: call sub_00245708
                            sub_00245708(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(22))
                            {
                                ctx->SetU64(31, 2165776ul /* 0x210c10 */);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u /* 0xec */));
                                // bal: call sub_0019ECD0
                                sub_0019ECD0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                                ctx->SetS32(5, 15);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u /* 0x70 */));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u /* 0x74 */));
                                target = ctx->GetU32(6);
                                ctx->SetU64(31, 2165800ul /* 0x210c28 */);
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                if (ctx->GetU64(2) == 0)
                                {
                                    ctx->SetU64(16, ctx->GetU64(18));
                                }
                            }
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                goto nextCandidate;
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 320u /* 0x140 */));
                        compareOwner:
                        bool cond35 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u /* 0x74 */));
                        if (!cond35)
                        {
                            ctx->SetU64(2, ctx->GetU64(19) ^ ctx->GetU64(2));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
                            goto ownerCompared;
                        }
                        ctx->SetS32(2, 1);
                        ownerCompared:
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u /* 0x140 */));
                            bool cond36 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
                            if (!cond36)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
                                goto targetOwnerCompared;
                            }
                            ctx->SetS32(2, 1);
                            targetOwnerCompared:
                            bool cond37 = ctx->GetU64(2) == ctx->GetU64(0);
                            // When both count as 1, the signed halfwords that sub_00215868 returns
                            // for entry 1 of the object and of the candidate are compared. Equal
                            // values store code 11, and different values move on to the next
                            // candidate.
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            if (!cond37)
                            {
                                ctx->SetU64(31, 2165892ul /* 0x210c84 */);
                                ctx->SetS32(5, 1);
                                // bal: call sub_00215868
                                sub_00215868(ctx, ram);
                                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                                ctx->SetS32(4, ctx->GetS32(17) + 132);
                                ctx->SetU64(31, 2165908ul /* 0x210c94 */);
                                ctx->SetS32(5, 1);
                                // bal: call sub_00215868
                                sub_00215868(ctx, ram);
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                                bool cond38 = !(ctx->GetU64(16) == ctx->GetU64(3));
                                ctx->SetS32(2, 11);
                                if (cond38)
                                {
                                    goto nextCandidate;
                                }
                                ctx->SetS32(3, 4784128);
                                goto storeCode;
                            }
                            // This path runs when the object counts as 1 and the candidate does
                            // not. Register 16 takes the object's entry-1 value and register 3 the
                            // candidate's.
                            ctx->SetU64(31, 2165936ul /* 0x210cb0 */);
                            ctx->SetS32(5, 1);
                            // bal: call sub_00215868
                            sub_00215868(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(17) + 132);
                            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                            ctx->SetU64(31, 2165952ul /* 0x210cc0 */);
                            ctx->SetS32(5, 1);
                            // bal: call sub_00215868
                            sub_00215868(ctx, ram);
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                            // Computes (v + 4) % 8 with truncating signed semantics. When v + 4 is
                            // negative, adding 7 before clearing the low three bits rounds toward
                            // zero. For v = 5 the result is 1, and for v = -6 it is -2.
                            ctx->SetS32(4, -1);
                            ctx->SetS32(2, ctx->GetS32(3) + 4);
                            ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                            ctx->SetS32(3, ctx->GetS32(3) + 11);
                            if (ctx->GetU64(4) != 0)
                            {
                                ctx->SetU64(3, ctx->GetU64(2));
                            }
                            ctx->SetS32(3, ctx->GetS32(3) >> 3);
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                            ctx->SetS32(2, ctx->GetS32(2) >> 16);
                            // If the object's entry-1 value equals that remainder, code 11 is
                            // stored. Otherwise the loop moves on.
                            bool cond39 = ctx->GetU64(16) == ctx->GetU64(2);
                            ctx->SetS32(2, 11);
                            if (cond39)
                            {
                                goto failWithCode;
                            }
                        }
                    }
                    nextCandidate:
                    ctx->SetU64(31, 2166012ul /* 0x210cfc */);
                    // Advances the iterator at sp+112. The loop ends when its current element at
                    // sp+116 becomes 0.
                    ctx->SetS32(4, ctx->GetS32(29) + 112);
                    // bal: call sub_00220208
                    sub_00220208(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u /* 0x74 */));
                    moreCandidates = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u /* 0x74 */));
                } while (moreCandidates);
                // Register 2 is reloaded with 4784128 because loadFlag adds 0x28a4 to it.
                ctx->SetS32(2, 4784128);
            }
            loadFlag:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10404u /* 0x28a4 */));
            checkFlag:
            bool cond40 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, 1);
            if (!cond40)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50u /* 0x32 */, (byte)ctx->GetU32(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u /* 0x31 */, (byte)ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u /* 0x30 */, (byte)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944416u /* 0xffffa6a0 */));
                ctx->SetU64(31, 2166084ul /* 0x210d44 */);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u /* 0x20 */));
                // bal: call sub_00248DB8
                sub_00248DB8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2166096ul /* 0x210d50 */);
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                // bal: call sub_00248DC0
                sub_00248DC0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u /* 0xc */));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u /* 0x0 */));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u /* 0x0 */));
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool cond41 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 10);
                if (cond41)
                {
                    goto failWithCode;
                }
            }
            ctx->SetU64(31, 2166144ul /* 0x210d80 */);
            // A nonzero result from sub_001DA268 on the object's word at +0xec skips sub_0034B188
            // and goes to the info-flag test.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u /* 0xec */));
            // bal: call sub_001DA268
            sub_001DA268(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u /* 0xe8 */));
                goto checkInfoFlags;
            }
            // Otherwise an info word at +0x1c equal to 1079 also goes to the info-flag test. Any
            // other value calls sub_0034B188 with the global word at 5308416 + 0xffffa6a8, the
            // record at sp+16 and the object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u /* 0xe8 */));
            ctx->SetS32(4, 1079);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u /* 0x1c */));
            bool cond42 = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetS32(2, 5308416);
            if (cond42)
            {
                goto reloadInfo;
            }
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u /* 0xffffa6a8 */));
            ctx->SetU64(31, 2166188ul /* 0x210dac */);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            // bal: call sub_0034B188
            sub_0034B188(ctx, ram);
            // A zero result from sub_0034B188 skips straight to checkStats. A nonzero result
            // stores code 11.
            bool cond43 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 11);
            if (cond43)
            {
                goto checkStats;
            }
            ctx->SetS32(3, 4784128);
            goto storeCode;
            // storeFound is entered only from the object loop below, with register 5 holding 1.
            // The stored 1 makes checkFound fail with code 11.
            storeFound:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u /* 0x88 */, (uint)ctx->GetU32(5));
            goto loadFound;
            // The info block pointer is reloaded because register 3 was overwritten by the +0x1c
            // comparison.
            reloadInfo:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u /* 0xe8 */));
            checkInfoFlags:
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 182u /* 0xb6 */));
            ctx->SetU64(2, ctx->GetU64(2) & 6ul);
            bool cond44 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            if (cond44)
            {
                goto checkStats;
            }
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2166248ul /* 0x210de8 */);
            // The found flag at sp+0x88 is cleared first because both exits read it back: the
            // empty case here and loadFound after the loop.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u /* 0x88 */, (uint)ctx->GetU32(0));
            // bal: call sub_00254C50
            sub_00254C50(ctx, ram);
            // An empty enumeration reaches checkFound with the cleared flag and so continues to
            // checkStats.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u /* 0x34 */));
            bool cond45 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u /* 0x88 */));
            if (cond45)
            {
                goto checkFound;
            }
            // Register 30 holds 8, register 22 holds 1 and register 18 holds 1079 for the loop.
            // Register 30's earlier base value is not read again before the epilogue restores it.
            ctx->SetS32(30, 8);
            ctx->SetS32(22, 1);
            ctx->SetS32(18, 1079);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u /* 0x34 */));
            bool moreObjects;
            do
            {
                // The object itself is skipped. Another element is exempt when sub_00245708 gives
                // 8 and its table call with 15 yields a zero low halfword. A non-exempt element
                // whose info word at +0x1c is not 1079 sets the found flag.
                bool cond46 = ctx->GetU64(16) == ctx->GetU64(19);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond46)
                {
                    ctx->SetU64(31, 2166296ul /* 0x210e18 */);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // bal: call sub_00245708
                    sub_00245708(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(30))
                    {
                        ctx->SetU64(31, 2166312ul /* 0x210e28 */);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u /* 0xec */));
                        // bal: call sub_0019ECD0
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                        ctx->SetS32(5, 15);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u /* 0x70 */));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u /* 0x74 */));
                        target = ctx->GetU32(6);
                        ctx->SetU64(31, 2166336ul /* 0x210e40 */);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(17, ctx->GetU64(22));
                        }
                    }
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u /* 0xe8 */));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u /* 0x1c */));
                        bool cond47 = !(ctx->GetU64(3) == ctx->GetU64(18));
                        ctx->SetS32(5, 1);
                        if (cond47)
                        {
                            goto storeFound;
                        }
                    }
                }
                // sub_00220208 advances the record at sp+48, and the next element is read from
                // sp+52.
                ctx->SetU64(31, 2166376ul /* 0x210e68 */);
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                // bal: call sub_00220208
                sub_00220208(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u /* 0x34 */));
                moreObjects = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u /* 0x34 */));
            } while (moreObjects);
            loadFound:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u /* 0x88 */));
            checkFound:
            bool cond48 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 11);
            if (cond48)
            {
                goto failWithCode;
            }
            checkStats:
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2166412ul /* 0x210e8c */);
            ctx->SetS32(5, 42);
            // bal: call sub_00215868
            sub_00215868(ctx, ram);
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2166428ul /* 0x210e9c */);
            ctx->SetS32(5, 13);
            // bal: call sub_00215868
            sub_00215868(ctx, ram);
            // The branch below runs only when the info halfword compared earlier was not 2, that
            // is, when sp+0x84 holds 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u /* 0x84 */));
            bool cond49 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
            if (!cond49)
            {
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 2166452ul /* 0x210eb4 */);
                ctx->SetS32(5, 1);
                // bal: call sub_00215868
                sub_00215868(ctx, ram);
                // sub_001C3CC8 receives the request address + 4, the mode word, the entry-1 value
                // and the entry-13 value. A zero result returns 0 without storing any code.
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                ctx->SetS32(4, ctx->GetS32(20) + 4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                ctx->SetU64(31, 2166472ul /* 0x210ec8 */);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                // bal: call sub_001C3CC8
                sub_001C3CC8(ctx, ram);
                bool cond50 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond50)
                {
                    goto restoreFrame;
                }
                // A nonzero word at +12 of the request skips the flag-mask tests and goes to the
                // bit tests on register 16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u /* 0xc */));
                bool cond51 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(16)));
                if (cond51)
                {
                    goto checkFirstBit;
                }
                // When the saved flag byte has bit 128 set, register 16 must share a bit with
                // 6276, otherwise code 27 is stored. A value of 4 passes because 4 & 6276 is 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u /* 0x80 */));
                ctx->SetU64(2, ctx->GetU64(4) & 128ul);
                bool cond52 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) & 6276ul);
                if (!cond52)
                {
                    bool cond53 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(16)));
                    if (cond53)
                    {
                        goto checkFirstBit;
                    }
                    ctx->SetS32(2, 27);
                    goto failWithCode;
                }
                // When flag bit 128 is clear, register 16 must not have bit 4096 set, otherwise
                // code 28 is stored.
                ctx->SetU64(2, ctx->GetU64(16) & 4096ul);
                bool cond54 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 28);
                if (cond54)
                {
                    goto failWithCode;
                }
            }
            // Register 2 becomes the complement of register 16, so masking with 1 tests that bit 0
            // of register 16 is clear.
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(16)));
            checkFirstBit:
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool cond55 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            // When bit 0 is clear, sub_001C9560 on the global object in register 23 and the record
            // at sp+16 must return nonzero, otherwise code 19 is stored.
            if (!cond55)
            {
                ctx->SetU64(31, 2166560ul /* 0x210f20 */);
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                // bal: call sub_001C9560
                sub_001C9560(ctx, ram);
                bool cond56 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(16) & 2ul);
                if (cond56)
                {
                    goto checkSecondBit;
                }
                ctx->SetS32(2, 19);
                goto failWithCode;
            }
            ctx->SetU64(2, ctx->GetU64(16) & 2ul);
            checkSecondBit:
            bool cond57 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (!cond57)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                ctx->SetS32(2, 1);
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(31, 2166616ul /* 0x210f58 */);
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    // bal: call sub_001C9560
                    sub_001C9560(ctx, ram);
                    bool cond58 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 20);
                    if (cond58)
                    {
                        goto failWithCode;
                    }
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                }
            }
            ctx->SetU64(31, 2166636ul /* 0x210f6c */);
            ctx->SetS32(5, 30);
            // bal: call sub_00215868
            sub_00215868(ctx, ram);
            // A nonzero entry-30 value triggers sub_001E4680. It receives the global object, a
            // record at sp+48 holding the target pair and the mode byte, and the mode in register
            // 6.
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
            bool cond59 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            if (!cond59)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u /* 0x4 */));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u /* 0x8 */));
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u /* 0x30 */, (byte)ctx->GetU32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u /* 0x31 */, (byte)ctx->GetU32(2));
                ctx->SetU64(31, 2166688ul /* 0x210fa0 */);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50u /* 0x32 */, (byte)ctx->GetU32(6));
                // bal: call sub_001E4680
                sub_001E4680(ctx, ram);
                // For entry-30 value 1, a zero result stores code 9. For value 2, a nonzero result
                // stores code 10. Any other value, or a passing result, continues to loadLimit.
                // Register 2 is set to 2 before the second comparison so that one compare covers
                // the value-2 case.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 1);
                bool cond60 = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(2, 2);
                if (!cond60)
                {
                    bool cond61 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 9);
                    if (cond61)
                    {
                        goto failWithCode;
                    }
                    ctx->SetS32(2, 2);
                }
                bool cond62 = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                if (cond62)
                {
                    goto loadLimit;
                }
                bool cond63 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 10);
                if (cond63)
                {
                    goto loadLimit;
                }
                ctx->SetS32(3, 4784128);
                goto storeCode;
            }
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            loadLimit:
            ctx->SetU64(31, 2166752ul /* 0x210fe0 */);
            ctx->SetS32(5, 4);
            // bal: call sub_00215868
            sub_00215868(ctx, ram);
            // Register 23 now takes the entry-4 value, replacing the global object pointer. From
            // here on it is the bit mask tested at checkCount.
            ctx->SetS32(23, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u /* 0xc */));
            // With no object at the request's word +12, sub_00211C50 decides, receiving the
            // object, the request address + 4 and the mode. A zero result returns 0 with no code
            // stored. A nonzero result goes to checkCount with register 22 set to 1, so bit 0 of
            // the mask must be set.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u /* 0x10 */));
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u /* 0x14 */));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2166784ul /* 0x211000 */);
                ctx->SetS32(5, ctx->GetS32(20) + 4);
                // bal: call sub_00211C50
                sub_00211C50(ctx, ram);
                bool cond64 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(22, 1);
                if (cond64)
                {
                    goto returnZero;
                }
                goto checkCount;
            }
            // With an object at +12, the request's word at +16 is an index. A negative index
            // leaves register 9 at 0, which stores code 13.
            bool cond65 = ctx->GetS64(4) < 0L;
            ctx->SetS32(3, 954400768);
            if (!cond65)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 240u /* 0xf0 */));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u /* 0xf4 */));
                ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                long product1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product1;
                ctx->HI = (ulong)(int)(product1 >> 32);
                ctx->SetS32(2, (int)product1);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // The entry used is index + 1, so the index must be below count - 1. With 3
                // entries only indices 0 and 1 are accepted, and anything else stores code 13.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                bool cond66 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(4) + 1);
                if (cond66)
                {
                    goto indexEntry;
                }
            }
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            goto checkEntry;
            indexEntry:
            ctx->SetS32(2, 36);
            long product2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product2;
            ctx->HI = (ulong)(int)(product2 >> 32);
            ctx->SetS32(4, (int)product2);
            ctx->SetS32(9, ctx->GetS32(4) + ctx->GetS32(5));
            checkEntry:
            if (!(ctx->GetU64(9) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 4u /* 0x4 */));
            }
            else
            {
                ctx->SetS32(2, 13);
                goto failWithCode;
            }
            // A nonzero signed halfword at +4 of the chosen entry must equal the object's halfword
            // at +0xc0, otherwise code 11 is stored.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u /* 0xc */));
            }
            else
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 192u /* 0xc0 */));
                bool cond67 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 11);
                if (cond67)
                {
                    goto failWithCode;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u /* 0xc */));
            }
            ctx->SetS32(5, 954400768);
            ctx->SetU64(5, ctx->GetU64(5) | 36409ul);
            // Register 22 takes the chosen entry's word at +8. Scanned entries are matched against
            // it, and checkCount uses it to select the mask bit.
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u /* 0x8 */));
            // The entry count is recomputed from the same array, and register 6 starts at count -
            // 2. Register 7 holds (register 6 + 1) * 36 as the byte offset, so the scan visits
            // indices count - 1 down to 1. With 4 entries it visits 3, 2 and 1, and index 0 is
            // never visited.
            ctx->SetS32(7, ctx->GetS32(4) + 240);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 240u /* 0xf0 */));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u /* 0x4 */));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            long product3 = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)product3;
            ctx->HI = (ulong)(int)(product3 >> 32);
            ctx->SetS32(2, (int)product3);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(6, ctx->GetS32(2) + -2);
            // With fewer than 2 entries the scan is skipped and the entry-28 comparison follows.
            bool cond68 = ctx->GetS64(6) < 0L;
            ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
            if (!cond68)
            {
                ctx->SetS32(2, 36);
                ctx->SetS32(8, 954400768);
                long product4 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product4;
                ctx->HI = (ulong)(int)(product4 >> 32);
                ctx->SetS32(2, (int)product4);
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(8) | 36409ul);
                // Registers 12 and 11 hold the result-code base and code 11 for the stores made
                // inside the scan.
                ctx->SetS32(12, 4784128);
                ctx->SetS32(11, 11);
                bool cond69 = ctx->GetS64(6) < 0L;
                ctx->SetS32(7, ctx->GetS32(2) + 36);
                if (cond69)
                {
                    goto noSlot;
                }
                scanLoop:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u /* 0x4 */));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 240u /* 0xf0 */));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                long product5 = (long)ctx->GetS32(2) * (long)ctx->GetS32(8);
                ctx->LO = (ulong)(int)product5;
                ctx->HI = (ulong)(int)(product5 >> 32);
                ctx->SetS32(2, (int)product5);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                bool cond70 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(7));
                if (cond70)
                {
                    goto checkSlot;
                }
                noSlot:
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                checkSlot:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u /* 0x8 */));
                // An entry is passed over when its word at +8 differs from register 22, when its
                // halfword at +4 is zero, or when that halfword equals the object's halfword at
                // +0xc0.
                if (!(ctx->GetU64(2) == ctx->GetU64(22)))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                }
                else
                {
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u /* 0x4 */));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + -1);
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 192u /* 0xc0 */));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + -1);
                        }
                        else
                        {
                            // F[1] receives register 0's bits, giving +0.0 for each
                            // Ps2Float.CompareEq. If the scanned entry has both floats at +24 and
                            // +28 equal to zero, or the chosen entry in register 9 does, code 11
                            // is stored and 0 is returned.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u /* 0x18 */));
                            ctx->SetFpuBits(1, (uint)ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 24u /* 0x18 */));
                            }
                            else
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u /* 0x1c */));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 10276u /* 0x2824 */, ctx->GetU32(11));
                                    goto returnZero;
                                }
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 24u /* 0x18 */));
                            }
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                            bool cond71 = !ctx->Cop1Condition;
                            // Register 6 is decremented here on the float path, just as the skip
                            // paths decrement it, so each pass lowers it exactly once.
                            ctx->SetS32(6, ctx->GetS32(6) + -1);
                            if (!cond71)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 28u /* 0x1c */));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 10276u /* 0x2824 */, ctx->GetU32(11));
                                    goto returnZero;
                                }
                            }
                        }
                    }
                }
                bool cond72 = ctx->GetS64(6) >= 0L;
                // Register 7 steps back 36 bytes to stay in step with register 6. The scan ends
                // once register 6 goes negative.
                ctx->SetS32(7, ctx->GetS32(7) + -36);
                if (cond72)
                {
                    goto scanLoop;
                }
            }
            // The entry-28 value of the array-owning object must not be below the object's own
            // entry-27 value, otherwise code 14 is stored.
            ctx->SetS32(4, ctx->GetS32(10) + 132);
            ctx->SetU64(31, 2167184ul /* 0x211190 */);
            ctx->SetS32(5, 28);
            // bal: call sub_00215868
            sub_00215868(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2167200ul /* 0x2111a0 */);
            ctx->SetS32(5, 27);
            // bal: call sub_00215868
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0u /* 0x0 */));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
            ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
            bool cond73 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 14);
            if (cond73)
            {
                goto failWithCode;
            }
            // Walks a chain that starts at the request's word +12. Reaching the object itself goes
            // to selfFound, and the walk stops when sub_00255750 returns 0.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u /* 0xc */));
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                do
                {
                    bool cond74 = ctx->GetU64(17) == ctx->GetU64(19);
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    if (cond74)
                    {
                        goto selfFound;
                    }
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    goto checkNode;
                    advanceNode:
                    ctx->SetU64(31, 2167256ul /* 0x2111d8 */);
                    ctx->SetS32(5, 14);
                    // bal: call sub_00215868
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 2167276ul /* 0x2111ec */);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // bal: call sub_00253640
                        sub_00253640(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    // From each chain element, sub_00253640 links are followed while the current
                    // node's entry-14 value is zero and the returned link is nonzero. advanceNode
                    // calls sub_00253640 again for the same node to take the step.
                    checkNode:
                    ctx->SetS32(5, 14);
                    ctx->SetU64(31, 2167296ul /* 0x211200 */);
                    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                    // bal: call sub_00215868
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                    bool cond75 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond75)
                    {
                        ctx->SetU64(31, 2167316ul /* 0x211214 */);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // bal: call sub_00253640
                        sub_00253640(ctx, ram);
                    }
                    bool cond76 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    if (cond76)
                    {
                        goto advanceNode;
                    }
                    // Register 18 holds the final node's base (+132). Its entry-26 value is passed
                    // with the element's word at +0xb4 to sub_00255750, whose result is the next
                    // chain element.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 2167336ul /* 0x211228 */);
                    ctx->SetS32(5, 26);
                    // bal: call sub_00215868
                    sub_00215868(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u /* 0xb4 */));
                    ctx->SetU64(31, 2167348ul /* 0x211234 */);
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u /* 0x0 */));
                    // bal: call sub_00255750
                    sub_00255750(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                } while (!(ctx->GetU64(17) == ctx->GetU64(0)));
            }
            checkCount:
            bool cond77 = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetS32(2, 24);
            if (cond77)
            {
                goto failWithCode;
            }
            bool cond78 = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(22) + -1);
            if (cond78)
            {
                goto failWithCode;
            }
            ctx->SetS32(2, 1);
            // Only the low 5 bits of the shift count are used, so register 22 = 33 selects the
            // same bit as 1.
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
            ctx->SetU64(2, ctx->GetU64(23) & ctx->GetU64(2));
            bool cond79 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (cond79)
            {
                goto maskMismatch;
            }
            // On success register 2 is left at 1. Register 16 is restored here before jumping past
            // returnZero, which would otherwise clear the result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u /* 0x120 */));
            goto restoreRest;
            // selfFound: the chain walk reached the object passed in register 4, which stores code
            // 11.
            selfFound:
            ctx->SetS32(2, 11);
            goto failWithCode;
            // maskMismatch: the selected mask bit is clear, which stores code 24.
            maskMismatch:
            ctx->SetS32(2, 24);
        }
        failWithCode:
        ctx->SetS32(3, 4784128);
        storeCode:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10276u /* 0x2824 */, (uint)ctx->GetU32(2));
        // returnZero clears register 2 so the method returns 0. It is also entered directly after
        // the in-scan stores of code 11 and after sub_00211C50 returns 0.
        returnZero:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // restoreFrame is also entered directly by paths that have already set register 2 to 0
        // themselves.
        restoreFrame:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u /* 0x120 */));
        restoreRest:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u /* 0x110 */));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u /* 0x100 */));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u /* 0xf0 */));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u /* 0xe0 */));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u /* 0xd0 */));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u /* 0xc0 */));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u /* 0xb0 */));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u /* 0xa0 */));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u /* 0x90 */));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
