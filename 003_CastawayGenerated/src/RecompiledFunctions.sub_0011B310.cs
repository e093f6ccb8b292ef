/*
 * Emulates a guest routine on CpuContext registers and guest RAM. It reserves a 512-byte frame,
 * saves registers 16–23, 30 and 31 and FPU register 20, then asks sub_00404188 for a count of
 * items tied to the values passed in r5 and r6. For each index below that count, it fetches an
 * item with sub_004041D8 and builds 64-byte blocks in the frame through sub_003F4668, sub_003DB2C8
 * and sub_003F4548. It then copies the last block to the address returned by sub_00404108 and
 * calls itself for that item. The frame block at sp+256 is passed down as the child's r8 input, so
 * each level feeds its result into the next. The saved registers are restored before control
 * returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0011B310(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // at once, before any stack or register change.
        if (RuntimeDispatcher.CheckEntry(0x0011B310u, ctx, ram)) return;
        // r29 acts as the stack pointer. Every save below and every restore at the end is relative
        // to this 512-byte frame, so the offsets must match in both places.
        ctx->SetS32(29, ctx->GetS32(29) + -512);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(22));
        // Incoming r5, r6 and r8 are copied into r18, r22 and r30 so they survive the calls in the
        // loop. r4 and r7 are spilled to sp+320 and sp+324 instead and reloaded from there when
        // needed.
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(30));
        ctx->SetU64(22, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetU32(4));
        ctx->SetU64(30, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(19));
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(21));
        ctx->SetU64(5, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480u, ctx->GetVec(16));
        // r19 is the loop index and starts at zero.
        ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 496u, ctx->GetFpuBits(20));
        // r31 holds the guest return address. It is set before each call to the address that
        // follows that call.
        ctx->SetU64(31, 0x0011B364ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 324u, ctx->GetU32(7));
        sub_00404188(ctx, ram);
        // The count returned in r2 is kept in r21. With a count of zero the loop is skipped and
        // only the restore runs.
        ctx->SetU64(21, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        bool _cond0 = ctx->GetU64(21) == ctx->GetU64(0);
        // r20 holds sp+192, the block filled by sub_003F4548 and later read by a sub_003DB2C8
        // call.
        ctx->SetS32(20, ctx->GetS32(29) + 192);
        if (!_cond0)
        {
            // This bit pattern is moved into FPU register 20 once and stays there for the float
            // comparison in every pass.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetS32(23, ctx->GetS32(29) + 256);
            // r4 is set here and again at the end of each pass, so the first call of every pass
            // sees r18 as its first argument.
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            bool _cond2;
            do
            {
                ctx->SetU64(5, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0011B38Cul);
                ctx->SetU64(6, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                // Gets the item at index r19. It is kept in r17 for the rest of the pass and
                // passed as r6 to the recursive call.
                sub_004041D8(ctx, ram);
                ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0011B3A0ul);
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003F4668(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0011B3B0ul);
                ctx->SetU64(6, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                // The three-argument calls chain blocks: sp and r30 feed sp+64, then sp+64 and the
                // saved r7 feed sp+128, and finally r20's block and sp+128 feed sp+256.
                sub_003DB2C8(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 324u));
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetU64(31, 0x0011B3C0ul);
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                sub_003DB2C8(ctx, ram);
                ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0011B3D0ul);
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003F4548(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0011B3DCul);
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                // The address returned here lands in r16 and receives the 64 bytes at sp+256,
                // copied as four 128-bit moves.
                sub_00404108(ctx, ram);
                ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(4, ctx->GetS32(29) + 256);
                ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0011B3F0ul);
                ctx->SetS32(6, ctx->GetS32(29) + 128);
                sub_003DB2C8(ctx, ram);
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetVec(2));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetVec(3));
                // Reads the float at offset 96 of the r18 object. Only when it differs from FPU
                // register 20 does sub_003DB1D8 run on the destination, with r16 as both
                // arguments.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
                bool _cond1 = ctx->Cop1Condition;
                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                if (!_cond1)
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0011B430ul);
                    ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_003DB1D8(ctx, ram);
                    // The call may change r5, so it is set back to sp, the value it holds on the
                    // equal path, before sub_003C7878 runs with r23 (sp+256).
                    ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                }
                ctx->SetU64(31, 0x0011B43Cul);
                ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                sub_003C7878(ctx, ram);
                // The index is advanced before the recursive call, and the loop condition compares
                // it afterward.
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
                ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(7, ctx->GetS32(29) + 128);
                ctx->SetU64(8, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0011B45Cul);
                ctx->SetU64(9, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                // The child call gets the saved r4, r18, the item in r17, sp+128 in r7, sp+256 in
                // r8 and sp+192 in r9. Example: with a count of 3, indices 0, 1 and 2 each recurse
                // once, then the loop ends.
                sub_0011B310(ctx, ram);
                // An unsigned comparison against r21 decides whether another pass runs.
                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(21) ? 1ul : 0ul);
                _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            } while (_cond2);
        }
        // Restores the saved registers from the same offsets used at entry, then releases the
        // 512-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 496u));
        ctx->SetS32(29, ctx->GetS32(29) + 512);
        // Control returns through the dispatcher using the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
