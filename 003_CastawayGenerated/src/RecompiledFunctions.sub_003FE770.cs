/*
 * Walks a doubly linked list reached through the object at r18+84, where r18 copies the first
 * argument r4, and adds the step in F12 to each node's accumulator at +44. A node whose
 * accumulator reaches its limit at +28 is unlinked from that list. Its header at node-16 is then
 * moved from a second list onto a free list, and both counts drop by one. Every other node gets an
 * integration step on four 16-byte rows at node+16. When flags allow, it also gets blends of
 * parameters from the record at r17, which are handed to the callback at r18+144.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003FE770(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry returns true, the method leaves at once. No frame is made, no register
            // changes, and OnReturn at the end is not reached.
            if (RuntimeDispatcher.CheckEntry(0x003FE770u, ctx, ram))
            {
                return;
            }
            // Reserves 272 bytes of stack. Every frame slot used below, from sp+0 to sp+256, lies
            // inside it, and the matching add at the end releases it.
            ctx->SetS32(29, ctx->GetS32(29) + -272);
            // F3 takes the raw bits of register 0, the value every null and zero test below
            // compares against. F3 serves both as the bound for the step test and as the value the
            // parameter sum is compared with.
            ctx->SetFpuBits(3, ctx->GetU32(0));
            // Each save comes before the first write to that register here; F22, for example, is
            // saved and then overwritten with the step from F12. Moving a write above its save
            // would hand the caller a changed value after the restore block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(22));
            ctx->SetS32(2, ctx->GetS32(29) + 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
            ctx->SetFpuBits(22, ctx->GetFpuBits(12));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
            // r18 keeps the first argument for the whole call, which frees r4 to be reused for the
            // list owner.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
            // The flag is true when F3 is less than the step in F22. Only such a step lets the sum
            // test below set r30.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[22]);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
            ctx->SetS32(19, ctx->GetS32(29) + 32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
            // r30 starts as register 0 added to itself. The later test against register 0 reads
            // this as the flag being clear.
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
            // r17 is the parameter record read from r18+136. Offsets 64 to 320 of it are read
            // throughout, and r20, r21, r22, sp+72 and sp+76 hold addresses inside it.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
            bool stepNotPositive = !ctx->Cop1Condition;
            // sp+64 holds the address sp+16. It is reloaded into r5 for the callback, so the
            // callback's second argument points into this frame.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
            if (!stepNotPositive)
            {
                // The three floats at r17+64, +68 and +72 are summed. For example, 1, 2 and 3 give
                // 6, and r30 becomes 1 unless F3 holds the same float as the sum.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[3]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(30, 1);
                }
            }

            // Resets the iteration cursor. The owner at r18+84 keeps the head at +136, the tail at
            // +140, the count at +132 and the cursor at +144, and the walk starts by copying head
            // into cursor.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 144u, ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
            // A cursor equal to register 0 means an empty list. In that case the loop is skipped
            // and control goes straight to the restore block.
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(17) + 80);
            if (!listEmpty)
            {
                // Precomputes fixed source addresses: r17+80 goes to sp+72, r17+128 to sp+76 and
                // r18+64 to sp+68, while r22, r21 and r20 take r17+64, +96 and +112. These stay
                // unchanged for every pass of the loop.
                ctx->SetS32(6, ctx->GetS32(17) + 128);
                ctx->SetS32(7, ctx->GetS32(18) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(6));
                // r23 is a base whose word at r23-488 holds the running counter for the table
                // lookup. Adding 4294966808 in 32-bit arithmetic wraps to -488.
                ctx->SetS32(23, 4849664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(7));
                ctx->SetS32(22, ctx->GetS32(17) + 64);
                ctx->SetS32(21, ctx->GetS32(17) + 96);
                ctx->SetS32(20, ctx->GetS32(17) + 112);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
                while (true)
                {
                    // Moves the cursor to r16's successor (word +0) before r16 is handled. Removal
                    // zeroes r16's links, so reading the successor first keeps the walk from
                    // losing its place.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(3));
                    // The accumulator at +44 grows by the step and is written back on both paths,
                    // and the node stays while its limit at +28 is still above the new value. For
                    // example, 0.9 + 0.2 = 1.1 against a limit of 1.0 gives limit <= value, so the
                    // node is removed.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                    bool stillActive = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetFpuBits(0));
                    if (!stillActive)
                    {
                        // Fixes the owner's ends. If r16 is the head, the head becomes r16's
                        // successor, and a null successor clears the tail too. Otherwise, if r16
                        // is the tail, the tail becomes its predecessor (word +4).
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
                        if (ctx->GetU64(16) != ctx->GetU64(2))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
                            if (ctx->GetU64(16) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetU32(2));
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            bool hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, ctx->GetU32(2));
                            if (!hasNext)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetU32(0));
                            }
                        }
                        // Splices r16 out of its neighbours. A non-null predecessor takes r16's
                        // successor as its next, and a non-null successor takes r16's predecessor
                        // as its previous; a null side is skipped.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132u));
                        }
                        // r5 is r16's header at r16-16, which belongs to a second list whose owner
                        // pointer is stored at 5767168+8304. The first owner's count at +132 drops
                        // by one, and r16's own links are zeroed.
                        ctx->SetS32(6, 5767168);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8304u));
                        ctx->SetS32(5, ctx->GetS32(16) + -16);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                        // Unlinks r5 from the second list using +0 as next and +4 as prev. If r5
                        // is that owner's head at +16, the head moves to r5's successor. Adding
                        // 4294967280 wraps to r16-16, the same address as r5. This list keeps no
                        // tail.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                        if (ctx->GetU64(5) != ctx->GetU64(2))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8304u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8304u));
                        }
                        // Pushes r5 onto the owner's free list at +12: r5's next takes the old
                        // free head, and the owner's count at +8 drops by one.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967280u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(5));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
                    }
                    else
                    {
                        // r31 receives a value before each call, just as the method hands its own
                        // r31 to OnReturn at the end.
                        ctx->SetU64(31, 4188484UL);
                        sub_004894F0(ctx, ram);
                        // r5 points at four 16-byte rows at r16+16, r4 at slot sp+48, r3 at
                        // r17+192 and r6 at the vector at r18+64. r7 carries the step bits, so
                        // VF2's first lane is the step that each BroadcastBc of VF2 with lane 0
                        // spreads.
                        ctx->SetS32(5, ctx->GetS32(16) + 16);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        ctx->SetS32(3, ctx->GetS32(17) + 192);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetS32(7, (int)ctx->GetFpuBits(22));
                        ctx->VF[2] = Vector128.AsSingle(ctx->GetVec(7));
                        ctx->VF[1] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
                        ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                        ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 16u));
                        ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 32u));
                        ctx->VF[7] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 48u));
                        ctx->VF[8] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
                        // Vdiv, called with VF5 and VF4, leaves its result in Vu0Q. That result is
                        // added to VF0 into VF11 and stored at sp+48, and F21 is later read from
                        // the first word of that slot.
                        Ps2Vu0.Vdiv(ctx, 5, 3u, 4, 3u);
                        // Row 1 is updated in two parts, and row 0 sees only the first. First
                        // row1*step*VF1.x is added to row 1, then the new row 1 times step is
                        // added to row 0, and finally the vector at r18+64 times step times VF1.w
                        // is added to row 1. Example lane: with step 0.5, row1 2, VF1.x -0.1,
                        // vector -10 and VF1.w 1, row 1 becomes 1.9, row 0 gains 0.95, and row 1
                        // ends at -3.1.
                        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(2), 0u)), 14u);
                        Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecMul(ctx->ReadVf(8), Ps2Vu0.BroadcastBc(ctx->ReadVf(2), 0u)), 14u);
                        // VF7 and VF6 are VF0 plus the old rows 2 and 0. They are stored into rows
                        // 3 and 2 before row 0 is rewritten, so the shifted copies hold values
                        // from before this step.
                        Ps2Vu0.SetVf(ctx, 7, Ps2Float.VecAdd(ctx->ReadVf(0), ctx->ReadVf(6)), 14u);
                        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecMul(ctx->ReadVf(9), Ps2Vu0.BroadcastBc(ctx->ReadVf(1), 0u)), 14u);
                        Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecMul(ctx->ReadVf(8), Ps2Vu0.BroadcastBc(ctx->ReadVf(1), 3u)), 14u);
                        Ps2Vu0.SetVf(ctx, 6, Ps2Float.VecAdd(ctx->ReadVf(0), ctx->ReadVf(4)), 14u);
                        Ps2Vu0.SetVf(ctx, 11, Ps2Float.VecAdd(ctx->ReadVf(0), Vector128.Create(ctx->Vu0Q)), 8u);
                        Ps2Vu0.SetVf(ctx, 5, Ps2Float.VecAdd(ctx->ReadVf(5), ctx->ReadVf(9)), 14u);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 32u, Vector128.AsUInt32(ctx->ReadVf(6)));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 48u, Vector128.AsUInt32(ctx->ReadVf(7)));
                        Ps2Vu0.SetVf(ctx, 10, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(2), 0u)), 14u);
                        Ps2Vu0.SetVf(ctx, 5, Ps2Float.VecAdd(ctx->ReadVf(5), ctx->ReadVf(8)), 14u);
                        Ps2Vu0.SetVf(ctx, 4, Ps2Float.VecAdd(ctx->ReadVf(4), ctx->ReadVf(10)), 14u);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), Vector128.AsUInt32(ctx->ReadVf(11)));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16u, Vector128.AsUInt32(ctx->ReadVf(5)));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), Vector128.AsUInt32(ctx->ReadVf(4)));
                        // Each path below calls sub_004894F0 once and then calls sub_00489540 only
                        // when r2, as it stands after the first call, differs from register 0.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 4188632UL);
                            sub_00489540(ctx, ram);
                        }

                        // The offset block runs only when r30 was set at entry and the float at
                        // r17+76 is at most the float at r18+132.
                        bool noJitter = ctx->GetU64(30) == ctx->GetU64(0);
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        if (!noJitter)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                            bool skipJitter = !ctx->Cop1Condition;
                            ctx->SetS32(4, 5242880);
                            if (!skipJitter)
                            {
                                // The table index is the counter at r23-488 masked by (word at
                                // 5242880-1660, wrapped from 4294965636) minus one, which acts as
                                // a modulo only when that word is a power of two. For example, a
                                // word of 8 gives mask 7, so counter 13 gives index 5 and byte
                                // offset 20 into the table at 5767168-19712, and the stored
                                // counter becomes 6.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294965636u));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                                ctx->SetS32(2, 5767168);
                                ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                                ctx->SetS32(2, ctx->GetS32(2) + -19712);
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(3));
                                // Keeps the low 23 bits of the table word and ORs in 1065353216,
                                // the IEEE single-precision bits of 1.0. The result is a float in
                                // [1, 2), and subtracting 1.0 leaves a value in [0, 1).
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
                                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
                                ctx->SetS32(8, 1065353216);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
                                ctx->SetFpuBits(0, ctx->GetU32(2));
                                ctx->SetFpuBits(4, ctx->GetU32(8));
                                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                                ctx->SetS32(3, 5767168);
                                // The three floats at r17+64..72 are multiplied lane by lane with
                                // the three at the address stored at 5767168+8312. The products
                                // are staged at sp+0..8 and added to the floats at r16+32, +36 and
                                // +40.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8312u));
                                ctx->SetS32(4, ctx->GetS32(16) + 32);
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(2));
                            }
                        }

                        // Blending runs only when the 4 bit of the word at r18+80 is set and the
                        // word at r18+180 equals register 0.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                        ctx->SetU64(2, ctx->GetU64(2) & 4UL);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                bool fadingOut;
                                // F21 selects one of three segments bounded by r17+144 and
                                // r17+148. Up to +144 it blends r17+80 toward +96 with t =
                                // F21*rate304. Up to +148 it blends +96 toward +112 with t = (F21
                                // - bound144)*rate308. Past +148 it blends +112 toward +128 with t
                                // = (F21 - bound148)*rate312.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[1]);
                                if (!ctx->Cop1Condition)
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
                                    fadingOut = !ctx->Cop1Condition;
                                    if (fadingOut)
                                    {
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
                                    }
                                    else
                                    {
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[1]);
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
                                        ctx->SetU64(31, 4188980UL);
                                        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                        sub_004894F0(ctx, ram);
                                        ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(21)));
                                        ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(20)));
                                        ctx->SetS32(8, (int)ctx->GetFpuBits(20));
                                        ctx->VF[6] = Vector128.AsSingle(ctx->GetVec(8));
                                        // Sets ACC = VF5*t - VF4*t, then VF9 = ACC + VF4 times
                                        // lane 3 of VF0. That equals VF4 + (VF5 - VF4)*t when that
                                        // lane is 1. For example, t = (1.5 - 1.0)*0.5 = 0.25
                                        // between 4 and 8 gives 5. The result goes to sp+32
                                        // through r19.
                                        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(6), 0u)), 15u);
                                        Ps2Vu0.SetAcc(ctx, Ps2Float.VecSub(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(6), 0u))), 15u);
                                        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3u))), 15u);
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(19), Vector128.AsUInt32(ctx->ReadVf(9)));
                                    }
                                }
                                else
                                {
                                    // fadingOut is false here too, so after the first segment
                                    // control joins the same tail as the middle segment.
                                    fadingOut = false;
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 304u));
                                    ctx->SetU64(31, 4188904UL);
                                    ctx->F[20] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
                                    sub_004894F0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                                    ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
                                    ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(21)));
                                    ctx->SetS32(8, (int)ctx->GetFpuBits(20));
                                    ctx->VF[6] = Vector128.AsSingle(ctx->GetVec(8));
                                    Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(6), 0u)), 15u);
                                    Ps2Vu0.SetAcc(ctx, Ps2Float.VecSub(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(6), 0u))), 15u);
                                    Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3u))), 15u);
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(19), Vector128.AsUInt32(ctx->ReadVf(9)));
                                }

                                if (fadingOut)
                                {
                                    // Only the third segment reaches here, with F0 already set to
                                    // F21 minus the +148 bound. r6 is reloaded from sp+76 because
                                    // the call may change it.
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
                                    ctx->SetU64(31, 4189048UL);
                                    ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                    sub_004894F0(ctx, ram);
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                                    ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(20)));
                                    ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
                                    ctx->SetS32(8, (int)ctx->GetFpuBits(20));
                                    ctx->VF[6] = Vector128.AsSingle(ctx->GetVec(8));
                                    Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(6), 0u)), 15u);
                                    Ps2Vu0.SetAcc(ctx, Ps2Float.VecSub(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(6), 0u))), 15u);
                                    Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3u))), 15u);
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(19), Vector128.AsUInt32(ctx->ReadVf(9)));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 4189100UL);
                                        sub_00489540(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                                    }
                                }
                                else
                                {
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 4189028UL);
                                        sub_00489540(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                                    }
                                }

                                // Computes a second curve into F13, split at r17+184. Below the
                                // split, F13 = v172 + (v176 - v172)*F21*r316. At or above it, F13
                                // = v176 + (v180 - v176)*(F21 - v184)*r320. For example, v172 0,
                                // v176 10, r316 0.5 and F21 1 give 5.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                                if (!ctx->Cop1Condition)
                                {
                                    ctx->F[2] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                    ctx->F[13] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                                }
                                else
                                {
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[21], ctx->F[1]);
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                    ctx->F[13] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                }

                                // F1 becomes the value at r16+60 times (1 + the accumulator at
                                // +44). For example, 2 and 0.5 give 3, and the callback then
                                // receives F12 = that result plus the float at r17+280.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                // The callback is passed r4 = the node, r5 = sp+16 (read from
                                // sp+64), r6 = the blended vector at sp+32 and r7 = the word at
                                // r18+160, plus F12 and F13. Its address comes from r18+144, and a
                                // value equal to register 0 there skips the call.
                                if (!noHandler)
                                {
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160u));
                                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->F[12] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
                                    uint handler = ctx->GetU32(2);
                                    ctx->SetU64(31, 4189232UL);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                                }
                            }
                        }
                    }

                    // Rereads the owner and cursor from memory, since calls and the removal path
                    // run in between. A cursor equal to register 0 ends the walk.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
                }
            }

            // Restores every saved register from the same slot it was saved to, including r31 from
            // sp+80.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
            // Releases the frame and returns through OnReturn with the restored r31, so the caller
            // sees its registers and stack pointer unchanged.
            ctx->SetS32(29, ctx->GetS32(29) + 272);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
