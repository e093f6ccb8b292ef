/*
 * Runs an update on an object whose address arrives in register 4 and stays in register 17. It
 * works entirely on emulated PS2 state, with CPU registers in ctx and guest memory in ram. It
 * copies 12 bytes from object+8 to object+20, publishes the word at +92 to a global, runs helper
 * routines on the object, and sets the flags at +68 and +72 from threshold tests on four floats.
 * When sub_002E8BD8 returns zero, it also updates the sub-record at +320, clamps that sub-record's
 * two integers at +32 and +36, passes them to sub_00280180, and writes float copies and a possibly
 * scaled float pair into the object. Callee-saved registers and the return address are spilled to
 * a 144-byte frame and restored before control leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: 0x0016E760
    public static void sub_0016E760(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body is skipped, including
        // frame setup and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x0016E760u, ctx, ram)) return;

        // === Preserved Registers ===
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 2 holds 5963776 as a base; the store below adds 4294936920, which wraps in
        // 32-bit arithmetic to 5963776 - 30376 = 5933400.
        ctx->SetS32(2, 5963776);
        // Registers 16 to 21 are saved as full 128-bit values and register 31 as 64 bits, at frame
        // offsets the epilogue reads back, so the 144-byte frame size and these offsets must
        // change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // Register 0 always reads zero, so adding it is a plain copy; register 17 keeps the object
        // pointer for the whole function while register 4 is reused for call arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The left/right pair forms an unaligned 8-byte load of object+8..+15 into register 3;
        // with the word at +16, these 12 bytes are then copied to object+20..+31.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 27u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 20u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294936920u, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
        // sub_0017BBC0 runs only when the word at object+136 is nonzero.
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
        // Register 31 is set before each call to the address following it, and the calls to
        // sub_0017BBC0, sub_0016EA30 and sub_0017BC60 each receive the object in register 4.
        ctx->SetU64(31, 0x0016E7BCu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0017BBC0(ctx, ram);
        }
        ctx->SetU64(31, 0x0016E7C4u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0016EA30(ctx, ram);
        ctx->SetU64(31, 0x0016E7CCu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0017BC60(ctx, ram);
        // Both flags are cleared first, so each ends as 1 only when its pair of tests below
        // passes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0016E7DCu);
        // The float at +52 is passed in F[12] to sub_0035D6E8, and its result is read back from
        // F[0].
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(2, 5308416);
        // 5308416 + 14712 = 5323128 is the base of a record whose float at +76 is the threshold
        // for all four tests; register 18 keeps 5308416 so that base can be rebuilt later.
        ctx->SetS32(16, ctx->GetS32(2) + 14712);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        // The branch is taken only when the result is below the threshold, and only then is the
        // float at +56 tested.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool branchCond = !ctx->Cop1Condition;
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!branchCond) {
        ctx->SetU64(31, 0x0016E800u);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
        sub_0035D6E8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool innerCond = !ctx->Cop1Condition;
        // Register 2 is set to 1 on both paths, but +68 is written only when the second result is
        // also below the threshold; for example, results 0.2 and 0.4 against a threshold of 0.5
        // set it.
        ctx->SetS32(2, 1);
        if (!innerCond) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(2));
        }
        }
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
        ctx->SetU64(31, 0x0016E824u);
        // Register 16 is rebuilt from register 18 + 14712 so the threshold read after the call
        // uses the same record.
        ctx->SetS32(16, ctx->GetS32(18) + 14712);
        sub_0035D6E8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool branchCond_1 = !ctx->Cop1Condition;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Same pair test for the floats at +60 and +64, this time setting the flag at +72.
        if (!branchCond_1) {
        ctx->SetU64(31, 0x0016E840u);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
        sub_0035D6E8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool innerCond_1 = !ctx->Cop1Condition;
        ctx->SetS32(2, 1);
        if (!innerCond_1) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(2));
        }
        // Register 4 is reloaded with the object after the calls inside this branch; sub_0017BDA8
        // receives it with 20 in register 5.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x0016E864u);
        ctx->SetS32(5, 20);
        sub_0017BDA8(ctx, ram);
        // Registers 16, 19, 20 and 21 now address object+320, +52, +372 and +380, and register 18
        // keeps the sub_0017BDA8 result, which is also stored at +392.
        ctx->SetS32(16, ctx->GetS32(17) + 320);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 392u, ctx->GetU32(18));
        ctx->SetS32(19, ctx->GetS32(17) + 52);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(20, ctx->GetS32(17) + 372);
        ctx->SetU64(31, 0x0016E888u);
        ctx->SetS32(21, ctx->GetS32(17) + 380);
        sub_002E8BD8(ctx, ram);
        // A nonzero result from sub_002E8BD8 skips the sub-record update, the clamping and the
        // writes to +372 and +380, and just reloads +392 for the final test.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 392u));
        } else { Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 59u);
        // Copies the 8 bytes at object+52 to object+364, which is offset +44 in the sub-record.
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 52u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 371u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 364u);
        // The sub_0017BDA8 result is also stored at sub-record +40 (object+360) before
        // sub_0014F1F8 is called on the sub-record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(18));
        ctx->SetU64(31, 0x0016E8ACu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0014F1F8(ctx, ram);
        // The code below clamps the signed word at +32 to the range from +16 to +20, and the word
        // at +36 to the range from +24 to +28; if both are already in range, skipClamp is set and
        // nothing is written.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
        bool storeLimit = false;
        bool skipClamp = false;
        bool branchCond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        if (!branchCond_2) {
        ctx->SetU64(3, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        bool branchCond_3 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // storeLimit here means the word at +32 is above the maximum at +20, which register 4
        // holds for the store.
        if (branchCond_3) {
        storeLimit = true;
        } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        } else { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        // Reaching a zero here means +32 is in range and +36 is within +24..+28, so all writes are
        // bypassed.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        skipClamp = true;
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        }
        if (!skipClamp) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        }
        }
        }
        // This is also reached when +32 started below +16; the maximum test then fails and
        // register 2 is reloaded with +32.
        if (!storeLimit && !skipClamp) {
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        } else {
        storeLimit = true;
        }
        }
        if (storeLimit) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        }
        // Each bound is applied as maximum first and then minimum, so a minimum above its maximum
        // wins: with +16 = 10, +20 = 5 and +32 = 7, the word becomes 5 and then 10.
        if (!skipClamp) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
        }
        }
        ctx->SetU64(31, 0x0016E950u);
        // sub_002800F0 is called with no argument set here; its result in register 2 becomes the
        // first argument of sub_00280180, followed by the clamped words at +32 and +36.
        sub_002800F0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016E960u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        sub_00280180(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        // The two integers are converted to floats and stored at object+372 and +376.
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // Register 18, the sub_0017BDA8 result, chooses the source for object+380: nonzero copies
        // the float pair at +52 unchanged, while zero scales both floats by the float at
        // object+324 through a stack slot at sp+16.
        bool branchCond_4 = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
        if (!branchCond_4) {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(21) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(21));
        } else {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // For example, floats 2.0 and 3.0 with a factor of 0.5 become 1.0 and 1.5 before being
        // copied.
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(21) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(21));
        }
        // Both paths end with register 2 holding the word at +392 for the next test.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 392u));
        }
        // sub_00280510 receives the sub_002800F0 result plus 11 when the word at +392 is nonzero,
        // or the word at object+96 when it is zero.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetU64(31, 0x0016E9D0u);
        sub_002800F0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016E9DCu);
        ctx->SetS32(5, 11);
        sub_00280510(ctx, ram);
        } else { ctx->SetU64(31, 0x0016E9ECu);
        sub_002800F0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
        ctx->SetU64(31, 0x0016E9F8u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00280510(ctx, ram);
        }
        ctx->SetU64(31, 0x0016EA00u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // These two calls on the object run on every path past the entry check.
        sub_0016F010(ctx, ram);
        ctx->SetU64(31, 0x0016EA08u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0017BD40(ctx, ram);
        // Restores the registers saved in the prologue from the same offsets and releases the
        // 144-byte frame before OnReturn passes control to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
