using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0044B430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044B430, ctx, ram)) return;
        // The 80-byte frame keeps each 128-bit save on a 16-byte slot, with the return address at
        // 0.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // daddiu r29, r29, -80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq r17, 48(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq r18, 32(r29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu r17, r4, r0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq r19, 16(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq r16, 64(r29)
        ctx->SetS32(19, ctx->GetS32(5) + 36); // daddiu r19, r5, 36
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd r31, 0(r29)
        // The ldl/ldr pair reads 8 bytes whatever their alignment, so the first 12 bytes copy as 8
        // plus 4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7); // ldl r2, 7(r5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5)); // ldr r2, 0(r5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)); // lw r3, 8(r5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7); // sdl r2, 7(r17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17)); // sdr r2, 0(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3)); // sw r3, 8(r17)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 19); // ldl r2, 19(r5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 12); // ldr r2, 12(r5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20)); // lw r3, 20(r5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 19); // sdl r2, 19(r17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 12); // sdr r2, 12(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(3)); // sw r3, 20(r17)
        // Bytes 24 to 33 are copied one at a time with no alignment needs.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 24)); // lbu r2, 24(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 24, (byte)ctx->GetU32(2)); // sb r2, 24(r17)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 25)); // lbu r3, 25(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 25, (byte)ctx->GetU32(3)); // sb r3, 25(r17)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 26)); // lbu r2, 26(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 26, (byte)ctx->GetU32(2)); // sb r2, 26(r17)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 27)); // lbu r3, 27(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 27, (byte)ctx->GetU32(3)); // sb r3, 27(r17)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 28)); // lbu r2, 28(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 28, (byte)ctx->GetU32(2)); // sb r2, 28(r17)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 29)); // lbu r3, 29(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 29, (byte)ctx->GetU32(3)); // sb r3, 29(r17)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 30)); // lbu r2, 30(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 30, (byte)ctx->GetU32(2)); // sb r2, 30(r17)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 31)); // lbu r3, 31(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 31, (byte)ctx->GetU32(3)); // sb r3, 31(r17)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 32)); // lbu r2, 32(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 32, (byte)ctx->GetU32(2)); // sb r2, 32(r17)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 33)); // lbu r3, 33(r5)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 33, (byte)ctx->GetU32(3)); // sb r3, 33(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36)); // lw r4, 36(r5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); // lw r2, 4(r19)
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); // subu r2, r2, r4
        // Element count of the source list, taking 4-byte elements: begin 0x1000 and end 0x100C
        // give 3, and a zero count skips the allocation.
        ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra r2, r2, 2
        {
            bool b = ctx->GetU64(2) == ctx->GetU64(0); // beq r2, r0, ...
            // Sits in the branch delay slot, so r18 (the destination list header at dest+36) is
            // set on both paths.
            ctx->SetS32(18, ctx->GetS32(17) + 36); // daddiu r18, r17, 36
            bool branched = false;
            if (!b)
            {
                // Count turned back into a byte size (3 elements give 12) and kept in r16 for the
                // capacity end.
                ctx->SetS32(16, (int)ctx->GetU32(2) << 2); // sll r16, r2, 2
                ctx->SetS32(5, 5242880); // lui r5, 80
                ctx->SetS32(8, 5242880); // lui r8, 80
                ctx->SetS32(5, ctx->GetS32(5) + 18544); // daddiu r5, r5, 18544
                ctx->SetS32(8, ctx->GetS32(8) + 18552); // daddiu r8, r8, 18552
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu r4, r16, r0
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu r6, r0, r0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu r7, r0, r0
                ctx->SetU64(31, 0x0044B510ul); // jal 0x003C0748
                // Delay-slot argument for the allocation call, so it must be set before the call.
                ctx->SetS32(9, 209); // daddiu r9, r0, 209
                {
                    sub_003C0748(ctx, ram);
                    int c = 1;
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu r3, r2, r0
                    // Always true here, so the zeroing below runs only for an empty source list.
                    if (c != 0) { branched = true; }
                }
            }
            if (!branched)
            {
                // With an empty list the destination gets begin, end and capacity end all 0.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // addu r3, r0, r0
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu r16, r0, r0
            }
        }
        // Capacity end is the buffer plus the byte size; begin and end both start at the buffer.
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16)); // daddu r2, r3, r16
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3)); // sw r3, 0(r18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3)); // sw r3, 4(r18)
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // addu r4, r3, r0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2)); // sw r2, 8(r18)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw r5, 0(r19)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); // lw r16, 4(r19)
        // Byte span of the source list, used as the copy length; it is 0 for an empty list and the
        // copy still runs.
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5)); // subu r16, r16, r5
        ctx->SetU64(31, 0x0044B548ul); // jal 0x00463750
        // Delay-slot argument, so it must be set before the copy call.
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu r6, r16, r0
        sub_00463750(ctx, ram);
        // The list's end is the copy call's return value plus the byte span.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16)); // daddu r2, r2, r16
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq r19, 16(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2)); // sw r2, 4(r18)
        // The destination record pointer is returned in r2.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // addu r2, r17, r0
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq r16, 64(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq r17, 48(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq r18, 32(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld r31, 0(r29)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // daddiu r29, r29, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr r31
    }
}
