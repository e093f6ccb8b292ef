/*
 * Two routines that work on a CpuContext register file and the ram byte array. Each moves a stack
 * frame down through register 29, saves the registers it changes there, and restores them before
 * handing control back through RuntimeDispatcher.OnReturn with the address in register 31. Both
 * build three-word groups on the stack and copy them with a LoadDoubleLeft/Right pair plus one
 * Write32, which moves eight bytes that may be unaligned and then a fourth word. sub_0017D510
 * fills two such groups and either passes them to sub_00186D88 or stores them into the object in
 * register 4. sub_0017D638 calls through a table reached from its object, scales stored groups and
 * writes the results through the pointers it was given.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Entered with an object pointer in r4, which is kept in r16 for the whole body.
        /// </summary>
        public static unsafe void sub_0017D510(CpuContext* ctx, byte* ram)
        {
            // Returns at once when RuntimeDispatcher.CheckEntry yields true for 1561872, which is
            // 0x17D510, the address in the method's name.
            if (RuntimeDispatcher.CheckEntry(1561872u, ctx, ram)) return;
            // Reserves an 80-byte frame. The full 128 bits of r16 go at sp+64 and r31 at sp+48,
            // and both are restored at the end. sp+0, sp+12 and sp+32 each hold a three-word
            // group.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Zeroes the group at sp+32..43, then copies it to sp+12 and on to sp+0, so both
            // output groups start as zeros whichever branch runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            // The word at object+196 is compared with r0 below; zero takes the else path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            // The left/right pair reads the eight bytes at sp+32..39 into r3 without needing
            // alignment, and the Read32 picks up the last word at sp+40.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
            bool branchTaken0008 = ctx->GetU64(2) == ctx->GetU64(0);
            // Set before the branch test. Only the else path uses it, as the base sp+32 for its
            // Write32 calls, because the other path overwrites r4.
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            if (!branchTaken0008)
            {
                // Nonzero word at +196: loads F12 from object+192 and calls sub_003D9448 with a0 =
                // sp and a1 = object+176, with the return address 1561976 (0x17D578) inside this
                // routine.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1561976ul);
                ctx->SetS32(5, ctx->GetS32(16) + 176);
                sub_003D9448(ctx, ram);
                // Both branches end by loading the word at object+28, which decides the second
                // branch.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            else
            {
                // Zero word at +196: r2 and r3 get the same base, and the words at base+6680 and
                // base+6684 are read into F0 and F1.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, 4915200);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6680u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 6684u));
                // Writes F0 into all three slots of sp+32 and copies that group to sp+0; the same
                // is then done with F1, and that group is copied to sp+12. Example: if F0's bits
                // are X, sp+0..11 ends as X, X, X.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 19u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 12u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            // A nonzero word from object+28 is passed in r4 to sub_00186D88 together with the
            // object in r5 and sp in r6. A zero word instead copies the group at sp+0 into
            // object+84..95 and the group at sp+12 into object+96..107.
            bool branchTaken00f8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!branchTaken00f8)
            {
                // Return address 1562092 is 0x17D5EC, inside this routine.
                ctx->SetU64(31, 1562092ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00186D88(ctx, ram);
                // r16 is reloaded from sp+64 on each path, before r31 and sp are restored below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 91u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 84u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(6));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 103u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 96u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(4));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            // Restores r31, releases the 80 bytes and lets the dispatcher continue at the restored
            // return address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Entered with an object pointer in r4 (kept in r16) and pointers in r5 (kept in r18), r6
        /// and r8 (kept in r17). r7 is moved into r5 for the indirect call.
        /// </summary>
        public static unsafe void sub_0017D638(CpuContext* ctx, byte* ram)
        {
            // Returns at once when CheckEntry yields true for 1562168, which is 0x17D638.
            if (RuntimeDispatcher.CheckEntry(1562168u, ctx, ram)) return;
            // Reserves 96 bytes. r16, r17 and r18 are saved as 128-bit values at sp+80, +64 and
            // +48, and r31 at sp+32. F1 receives the bit pattern of the constant in r1, not an
            // integer conversion.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(1, 1048576000);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            // Multiplies the word at object+204 by that F1 constant and stores the product at the
            // address in r6.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
            ref var r0053 = ref ctx->F[0];
            r0053 = Ps2Float.Mul(r0053, ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
            // The object's first word points to a table. The signed halfword at +360 is added to
            // the object pointer to form a0, and the word at +364 is the target called through
            // RuntimeDispatcher.CallIndirect, returning to 1562244 (0x17D684).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 360u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u));
            uint calleeAddr0070 = ctx->GetU32(3);
            ctx->SetU64(31, 1562244ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(calleeAddr0070, ctx, ram);
            // After the call, the word at object+144 scales the three words at object+148, +152
            // and +156.
            ctx->SetS32(2, ctx->GetS32(16) + 148);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, ctx->GetS32(16) + 160);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ref var r0098 = ref ctx->F[2];
            r0098 = Ps2Float.Mul(ctx->F[0], r0098);
            ref var r0128 = ref ctx->F[1];
            r0128 = Ps2Float.Mul(ctx->F[0], r0128);
            // F0 holds the scale, so it is overwritten last; multiplying it first would give the
            // other two products the wrong factor.
            ref var r0168 = ref ctx->F[0];
            r0168 = Ps2Float.Mul(r0168, ctx->F[3]);
            // The scaled group is laid out at sp+0..11 and then copied into the three words at
            // r17.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
            // F4 gets the zero register's bits, so the comparisons below test parts against zero.
            ctx->SetFpuBits(4, ctx->GetU32(0));
            // Copies the group at object+160, +164 and +168 to sp+0..11 while testing its parts;
            // r3 was set to object+160 above.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            // When the first part is zero, the second part (by then in F0) is tested, then the
            // third in F1. Only if all three are zero does sp+24 get zero and the scaling below is
            // skipped. reloadF0 is false when the second part is nonzero, because F0 has just been
            // reloaded with the first part.
            bool branchTaken01c4 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            bool skipToEnd = false;
            bool reloadF0 = true;
            if (!branchTaken01c4)
            {
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[4]);
                bool branchTaken01cc = !ctx->Cop1Condition;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                if (branchTaken01cc)
                {
                    reloadF0 = false;
                }
                else
                {
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[4]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                        skipToEnd = true;
                    }
                }
            }
            if (!skipToEnd)
            {
                if (reloadF0)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                }
                // F5, F4 and F3 take the group's three parts. If all three equal the constant now
                // in F1, the scaling is skipped as well.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetFpuBits(5, ctx->GetFpuBits(0));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                bool branchTaken023c = !ctx->Cop1Condition;
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                if (!branchTaken023c)
                {
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                            skipToEnd = true;
                        }
                    }
                }
                if (!skipToEnd)
                {
                    // Otherwise each of r17's three words is multiplied by the matching part: word
                    // 0 by F5, word 1 by F4 and word 2 by F3. The results go back to r17 by way of
                    // sp+16..27.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ref var r02e8 = ref ctx->F[0];
                    r02e8 = Ps2Float.Mul(r02e8, ctx->F[5]);
                    ref var r02f0 = ref ctx->F[1];
                    r02f0 = Ps2Float.Mul(r02f0, ctx->F[4]);
                    ref var r02f8 = ref ctx->F[2];
                    r02f8 = Ps2Float.Mul(r02f8, ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
                    // Zeroes sp+24 here as the two skip paths do, so every path reaches the end
                    // with it zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                }
            }
            // With sp+16 and sp+20 zeroed too, the group copied into the twelve bytes at r18 is
            // always three zero words.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            // r16, r17, r18 and r31 are restored from the frame before the 96 bytes are released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
