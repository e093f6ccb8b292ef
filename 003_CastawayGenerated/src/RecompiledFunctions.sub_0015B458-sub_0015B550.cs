/*
 * Two routines act on emulated CPU state (registers in CpuContext, memory in ram) and share a
 * record at +0x1B0..+0x1C0 of the object whose address arrives in register 4. sub_0015B550 sets up
 * such an object: it calls helpers on the object and on blocks at +0x190 and +0x1DC, zeroes the
 * +0x1B0 record, sets the flag at +0x1C0 to 1, seeds +0x1BC from the word at 0x004B01B0, fills
 * fields up to +0x21C and returns the object in register 2. sub_0015B458 then updates that record
 * while the flag is nonzero. It either keeps a midpoint taken from the structure register 5 points
 * to, when that midpoint is closer, or, with register 5 zero, reloads the record from the object's
 * own words. Each routine starts with RuntimeDispatcher.CheckEntry and ends by passing register 31
 * to RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Leaf routine: it reserves 0x20 bytes of stack as scratch and never saves register 31.
    /// </summary>
    public static void sub_0015B458(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the stack adjustment,
        // so the stack stays balanced.
        if (RuntimeDispatcher.CheckEntry(0x0015B458u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0x1C0u));
        // A zero flag at +0x1C0 leaves the record untouched.
        bool isInactive = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        if (!isInactive) {
            bool hasNoSource = (ctx->GetU64(5) == ctx->GetU64(0));
            // Register 2 is preloaded with 0x004B0000 so the register-5-zero branch can read the
            // word at 0x004B01AC.
            ctx->SetS32(2, 0x004B0000);
            if (!hasNoSource) {
                // Register 5 points at a word holding the address of two float triples, at
                // +0x0..+0x8 and +0xC..+0x14.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5)));
                // 0x3F000000 is the IEEE 754 single-precision pattern for 0.5, so F6 halves the
                // sums below.
                ctx->SetS32(1, 0x3F000000);
                ctx->SetFpuBits(6, (uint)ctx->GetS32(1));
                ctx->SetS32(3, ctx->GetS32(2) + 0xC);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 0xCu));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0x8u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0xCu));
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 8u));
                ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 8u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x10u, ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x14u, ctx->GetFpuBits(1));
                // F4 and F5 are the midpoint minus the object's floats at +0x8 and +0xC; only
                // these two axes enter the distance.
                ctx->F[4] = Ps2Float.Sub(ctx->F[7], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetFpuBits(7));
                ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 4u, ctx->GetFpuBits(3));
                ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0x1BCu));
                ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x18u, ctx->GetFpuBits(2));
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, ctx->GetFpuBits(6));
                // F7 is the squared planar distance, with no square root. Example: triples
                // starting (0,0) and (4,2) give midpoint (2,1); an object at (2,4) gives 0² +
                // (1−4)² = 9.
                ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 0x14u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x10u, ctx->GetFpuBits(4));
                // This store replaces the halved third coordinate at stack +8 with the raw word at
                // +0x14, and that is the value later copied to +0x1B8.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, ctx->GetFpuBits(1));
                // The condition holds only when the new value is strictly below +0x1BC, so a tie
                // keeps the old record.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x14u, ctx->GetFpuBits(5));
                bool r = (!ctx->Cop1Condition);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x18u, ctx->GetU32(0));
                // Continuing the example, 9 against a stored 10 replaces the record and sets
                // +0x1BC to 9; against a stored 9 nothing changes.
                if (!r) {
                    // The left/right doubleword pairs move stack +0..+7, the two midpoint floats,
                    // into +0x1B0..+0x1B7 as one unaligned 64-bit value.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(4) + 0x1B7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(4) + 0x1B0u);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x1B8u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x1BCu, ctx->GetFpuBits(7));
                }
            } else {
                // With register 5 zero, the object's words at +0x8..+0x13 are copied to
                // +0x1B0..+0x1BB through registers 7 and 3.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(4) + 0xFu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(4) + 0x8u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0x10u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(4) + 0x1B7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(4) + 0x1B0u);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x1B8u, ctx->GetU32(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 0x1ACu));
                // Register 0 is the MIPS zero register, so this clears +0x1B8 right after the
                // copy.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x1B8u, ctx->GetU32(0));
                // The threshold is reset from the word at 0x004B01AC rather than from a computed
                // distance.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x1BCu, ctx->GetFpuBits(0));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Saves registers 16, 17 and 31 because it calls four helpers.
    /// </summary>
    public static void sub_0015B550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0015B550u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetU64(31));
        // Register 31 is set to the address just after each call before the call is made; the copy
        // saved on the stack is the one restored for OnReturn.
        ctx->SetU64(31, 0x0015B568ul);
        // Register 16 keeps the object address across the calls, since register 4 is reused for
        // arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0016E410(ctx, ram);
        // Register 17 holds 1, which is written to the flags at +0x1C0, +0x1D0 and +0x1EC.
        ctx->SetS32(17, 0x00000001);
        ctx->SetS32(3, 0x004B0000);
        ctx->SetS32(4, ctx->GetS32(16) + 0x190);
        ctx->SetS32(3, ctx->GetS32(3) + 0x1170);
        ctx->SetU64(31, 0x0015B580ul);
        // +0x68 gets 0x004B1170 before sub_00179608 runs on the block at +0x190, and is rewritten
        // with 0x004B1060 after the later calls.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x68u, ctx->GetU32(3));
        sub_00179608(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(16) + 0x1B0);
        ctx->SetS32(7, 0x004B0000);
        // Zeroes the +0x1B0..+0x1B8 record that sub_0015B458 compares against and updates.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + 0x4u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(16) + 0x1C4);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + 0x8u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 0x1DC);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1B0u, ctx->GetU32(0));
        ctx->SetS32(5, unchecked((int)0xFFFFFFFF));
        ctx->SetS32(6, unchecked((int)0xFFFFFFFF));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 0x1B0u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1C0u, ctx->GetU32(17));
        // Seeds the threshold at +0x1BC from the word at 0x004B01B0, so a first candidate must
        // come closer than that value.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1BCu, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 0x4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 0x8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1D0u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1C4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1D4u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0015B5CCul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1D8u, ctx->GetU32(0));
        // Called with the block at +0x1DC in register 4 and -1 in registers 5 and 6.
        sub_00175800(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1ECu, ctx->GetU32(17));
        ctx->SetS32(4, 0x00510000);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1E8u, ctx->GetU32(0));
        // The sign-extended add gives 0x00510000 − 0x53F0 = 0x0050AC10 as the first argument, with
        // 0 and 0x18 in registers 5 and 6.
        ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0xFFFFAC10));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0015B5E8ul);
        ctx->SetS32(6, 0x00000018);
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, 0x004B0000);
        ctx->SetS32(2, 0x004B0000);
        ctx->SetS32(3, ctx->GetS32(3) + 0x1060);
        ctx->SetS32(4, ctx->GetS32(16) + 0x1F0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x68u, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 0x1140);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x10u, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(16) + 0x214);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x20u, ctx->GetU32(0));
        ctx->SetS32(6, 0x00000003);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x14u, ctx->GetU32(0));
        ctx->SetS32(5, 0x00000002);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x18u, ctx->GetU32(0));
        // Register 2 returns the object address to the caller.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x1Cu, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + 0x4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + 0x8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x1F0u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x5Cu, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0x214u, ctx->GetU32(0));
        // Restores registers 16, 17 and 31 before the 0x30-byte frame is released, so the caller
        // sees them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
