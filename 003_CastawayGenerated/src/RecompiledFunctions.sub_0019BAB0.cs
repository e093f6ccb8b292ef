/*
 * Inserts one 4-byte value at a given position in a growable array, working on emulated registers
 * and RAM. The array is described by a three-word header holding the begin, end and capacity-end
 * pointers. When end is below capacity, the last element is copied one slot up, the rest of the
 * tail is handed to sub_0047C384, and the value is stored at the position. When the array is full,
 * a new block is obtained from sub_003C0748 and the bytes around the position are passed to
 * sub_00463750 with that block as target. The old block then goes to sub_003C0540 if it is
 * non-null, and the header is rewritten.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// On entry r4 points to the header (begin at +0, end at +4, capacity end at +8), r5 is the
        /// insert position and r6 points to the value. r16–r21 and r31 are spilled into a 0x70-byte
        /// frame.
        /// </summary>
        public static unsafe void sub_0019BAB0(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry reports true for this guest address, the whole body is skipped,
            // including the stack adjustment.
            if (RuntimeDispatcher.CheckEntry(0x19BAB0u, ctx, ram))
            {
                // Nothing has been pushed yet, so there is no frame to unwind.
                return;
            }

            // addiu r29,r29,-0x70
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // sq r17,0x50(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
            // sq r18,0x40(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
            // addu r17,r4,r0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // sq r19,0x30(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
            // addu r18,r5,r0
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // sq r16,0x60(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
            // sq r20,0x20(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
            // sq r21,0x10(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
            // sd r31,0x0(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            // lw r3,0x4(r17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
            // lw r2,0x8(r17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            // The array has no spare slot when end equals capacity end, and only then does the
            // reallocating branch run.
            bool full = ctx->GetU64(3) == ctx->GetU64(2);
            // addu r19,r6,r0
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            // Spare capacity path: elements from the position onward move up by 4 bytes in place.
            if (!full)
            {
                // sltu r2,r19,r18
                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1UL : 0UL);
                // r16 is the address the value will finally be read from. It starts as the value
                // pointer.
                bool valueBeforePosition = ctx->GetU64(2) != ctx->GetU64(0);
                // addu r16,r19,r0
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                // A value pointer at or past the position but below end refers to an element that
                // is about to move up one slot.
                if (!valueBeforePosition)
                {
                    // sltu r2,r19,r3
                    ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1UL : 0UL);
                    // addiu r16,r19,0x4
                    ctx->SetS32(16, ctx->GetS32(19) + 4);
                    // The +4 is applied unconditionally and then undone when the value lies at or
                    // beyond end. Example: pos 0x100, end 0x110, value 0x108 gives r16 0x10C,
                    // which is where that element lands.
                    if (ctx->GetU64(2) == 0UL) {
                        // addu r16,r19,r0
                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
                // lwc1 $f0,-0x4(r3)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292U));
                // addu r5,r18,r0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // swc1 $f0,0x0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                // lw r4,0x4(r17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                // addiu r6,r4,-0x4
                ctx->SetS32(6, ctx->GetS32(4) + -4);
                // subu r6,r6,r18
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
                // r31 receives the guest return address of the call, so the callee's return
                // resumes after it.
                ctx->SetU64(31, 1686304UL);
                // subu r4,r4,r6
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
                // The call receives r4 = pos+4, r5 = pos and r6 = end-4-pos. This is the byte span
                // between the position and the slot that was just copied to end.
                sub_0047C384(ctx, ram);
                // lwc1 $f0,0x0(r16)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));
                // swc1 $f0,0x0(r18)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
                // lw r2,0x4(r17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                // addiu r2,r2,0x4
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                // sw r2,0x4(r17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(2));
            }
            else
            {
                // lw r2,0x0(r17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
                // addiu r4,r0,0x1
                ctx->SetS32(4, 1);
                // subu r2,r3,r2
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                // sra r2,r2,0x2
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // sll r3,r2,0x1
                ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << 1));
                // r4 becomes twice the element count, or stays 1 when the array is empty. Example:
                // begin 0x200 and end 0x20C give 3 elements, so r4 = 6, and the shift below makes
                // r2 = 24 bytes.
                if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));
                // noCapacity is true only when the doubled count is zero. In that case the code
                // uses no new block and sets base and size to zero.
                bool noCapacity = ctx->GetU64(4) == ctx->GetU64(0);
                // sll r2,r4,0x2
                ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 2));
                // r2 already holds the new block's byte size, which becomes both the request size
                // and the capacity in bytes kept in r21.
                if (!noCapacity)
                {
                    // r5 and r8 are each assembled from a high constant and a low OR. They are
                    // passed to sub_003C0748 unchanged, alongside r6 = r7 = 0 and r9 = 209.
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, ctx->GetS32(5) | 14336);
                    ctx->SetS32(8, ctx->GetS32(8) | 14344);
                    // addu r4,r2,r0
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // move r6,r0
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // move r7,r0
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // addiu r9,r0,0xd1
                    ctx->SetS32(9, 209);
                    // Return address for the block request.
                    ctx->SetU64(31, 1686400UL);
                    // addu r21,r2,r0
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    // The returned r2 is kept in r20 as the base of the new storage.
                    sub_003C0748(ctx, ram);
                    // addu r20,r2,r0
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // move r20,r0
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    // move r21,r0
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // lw r5,0x0(r17)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
                // addu r4,r20,r0
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // subu r16,r18,r5
                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
                // r16 holds the byte offset of the position from the old begin. It is reused to
                // place the value after the first call.
                ctx->SetU64(31, 1686436UL);
                // addu r6,r16,r0
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // Arguments: new base, old begin, and the byte count before the position. The
                // returned r2 plus that offset is where the value is written.
                sub_00463750(ctx, ram);
                // lwc1 $f0,0x0(r19)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0U));
                // addu r2,r2,r16
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                // addiu r4,r2,0x4
                ctx->SetS32(4, ctx->GetS32(2) + 4);
                // addu r5,r18,r0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // swc1 $f0,0x0(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                // lw r16,0x4(r17)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                // subu r16,r16,r18
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
                // The second call covers from the position up to the old end. Its target is the
                // slot after the stored value.
                ctx->SetU64(31, 1686472UL);
                // addu r6,r16,r0
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // The return value plus the tail byte count gives the new end pointer in r16.
                sub_00463750(ctx, ram);
                // lw r4,0x4(r17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                // addu r16,r2,r16
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
                // lw r3,0x0(r17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
                // sltu r2,r3,r4
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                // r3 walks from the old begin to the old end in 4-byte steps, without reading or
                // writing memory.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // addiu r3,r3,0x4
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    // sltu r2,r3,r4
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                    // The loop stops at the first address not below the old end.
                    while (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // addiu r3,r3,0x4
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        // sltu r2,r3,r4
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                    }
                }
                // lw r4,0x0(r17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
                // A null old begin means no previous block exists, so sub_003C0540 is not called.
                bool noOldStore = ctx->GetU64(4) == ctx->GetU64(0);
                // addu r2,r20,r21
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                // The value was already read through r19 before this point, so reading it does not
                // depend on the old block after release.
                if (!noOldStore)
                {
                    // Return address for the release call.
                    ctx->SetU64(31, 1686548UL);
                    // r2 is recomputed afterwards because the call may have overwritten it.
                    sub_003C0540(ctx, ram);
                    // addu r2,r20,r21
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                }
                // sw r16,0x4(r17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(16));
                // sw r2,0x8(r17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                // sw r20,0x0(r17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0U, ctx->GetU32(20));
            }
            // lq r16,0x60(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            // lq r17,0x50(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            // lq r18,0x40(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            // lq r19,0x30(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            // lq r20,0x20(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            // lq r21,0x10(r29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            // ld r31,0x0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            // jr r31
            // addiu r29,r29,0x70
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // Control returns through the dispatcher with the restored r31 rather than a plain
            // jump.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // The saved registers and r29 are restored by this point, so the caller sees its own
            // frame.
            return;
        }
    }
}
