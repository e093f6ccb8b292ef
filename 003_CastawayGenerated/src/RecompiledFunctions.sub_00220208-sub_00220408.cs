/*
 * Three routines run over a CpuContext register file and a byte array of RAM. Each one is entered
 * through RuntimeDispatcher.CheckEntry and left through RuntimeDispatcher.OnReturn, with the
 * return address in r31. Each lowers r29 by a fixed frame size, spills the saved registers it uses
 * plus r31, runs its body, reloads them and raises r29 back. sub_00220208 walks a chain of nodes
 * holding 36-byte records and stores helper results into the object it was given; sub_00220308
 * fills a fresh object and links it onto a global list; sub_00220408 visits a linked list through
 * indirect calls before a chain of helper calls. Arguments go in r4 to r9 and results return in
 * r2, and r0 stands for zero, so x + r0 is a plain copy.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object in r4 and returns the same address in r2. If the word at object+4 is
        /// zero, only the frame is set up and torn down. Otherwise that word names a first node,
        /// and for each node sub_00255750 is called once per 36-byte record from a start index on.
        /// Every result is written into object+4, and the scan stops at the first nonzero one. When
        /// a node yields only zeros and is not the node at object+0, sub_00223D10 supplies the next
        /// node and start index through the stack frame.
        /// </summary>
        public static unsafe void sub_00220208(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry returns true, the whole body is skipped, including frame setup and
            // OnReturn.
            if (RuntimeDispatcher.CheckEntry(0x00220208, ctx, ram)) return;
            // Reserves 160 bytes; the spill slots at offsets 32 through 144 must match the reloads
            // before r29 is raised by the same 160.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            // r19 keeps the object address across every call and is also the value returned in r2.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            // A zero at object+4 jumps straight to the epilogue, so the object comes back
            // unchanged.
            var predTaken_0 = ctx->GetU64(5) == ctx->GetU64(0);
            // r21 gets its upper half here and its lower half OR-ed in below; only the combined
            // value is used, as a multiplier.
            ctx->SetS32(21, 954400768);
            if (!predTaken_0)
            {
                // r17 is the current node and r18 the index of the next record to try, starting at
                // 0.
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(21) | 36409u);
                ctx->SetS32(22, 36);
                while (true)
                {
                    // node+240 is the base the record addresses are computed from; r20 is derived
                    // from the byte difference between the word at node+244 and that base.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    // Only the low 32 bits of the product go into r2; LO and HI are filled as the
                    // multiply instruction would leave them.
                    var tmp = (long)ctx->GetS32(2) * (long)ctx->GetS32(21); ctx->LO = (ulong)(int)tmp; ctx->HI = (ulong)((int)(tmp >> 32)); ctx->SetS32(2, (int)tmp);
                    // r20 is that low word shifted right by 2 with sign, and serves as the
                    // exclusive upper bound for r18 in the signed compare that follows.
                    ctx->SetS32(20, ctx->GetS32(2) >> 2);
                    ctx->SetU64(3, ((ctx->GetS64(18) < ctx->GetS64(20)) ? 1u : 0u));
                    var cmp_else_1 = ctx->GetU64(3) == ctx->GetU64(0);
                    
                    // With no record left to try, r2 is reloaded from object+4, and that value
                    // decides the exit test after this branch.
                    if (cmp_else_1)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    }
                    else
                    {
                        // r16 = r18 * 36 is the byte offset of the first record to try; for
                        // example r18 = 2 starts 72 bytes past the base at node+240.
                        var tmp2 = (long)ctx->GetS32(18) * (long)ctx->GetS32(22); ctx->LO = (ulong)(int)tmp2; ctx->HI = (ulong)((int)(tmp2 >> 32)); ctx->SetS32(16, (int)tmp2);
                        while (true)
                        {
                            // The base is reread on every pass rather than kept in a register.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                            // The helper gets the word at node+180 in r4 and the sign-extended
                            // halfword at record+4 in r5; r18 and r16 are advanced before the
                            // call, so they already point at the next record.
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetU64(31, 2228896u);
                            ctx->SetS32(16, ctx->GetS32(16) + 36);
                            // The result in r2 is stored into object+4 whether or not it is zero,
                            // so object+4 ends up holding the latest result.
                            sub_00255750(ctx, ram);
                            var cmp_else_7 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                            // A nonzero result ends the scan of this node.
                            if (!cmp_else_7)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                break;
                            }
                            // Reaching the bound r20 also ends the scan, with a zero left in
                            // object+4.
                            ctx->SetU64(2, ((ctx->GetS64(18) < ctx->GetS64(20)) ? 1u : 0u));
                            var cmp_else_5 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (cmp_else_5)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                break;
                            }
                        }
                    }
                    // A nonzero object+4 here ends the whole search and returns the object. This
                    // happens when a record matched, or, if no record was tried, because object+4
                    // still holds its earlier nonzero value.
                    var cmp_bne_11 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (cmp_bne_11)
                    {
                        break;
                    }
                    // The search also stops once the current node equals the word at object+0, so
                    // that node is the last one scanned.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    var predTaken_13 = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (predTaken_13)
                    {
                        break;
                    }
                    // sub_00223D10 gets the frame base in r4 and the current node in r5;
                    // afterwards the loop takes sp+12 as the next node and the word at sp+16 plus
                    // 1 as the next start index.
                    ctx->SetU64(31, 2228936u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00223D10(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(18, ctx->GetS32(3) + 1);
                    var pred_14 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    // The outer loop repeats only while object+4 is zero.
                    if (!pred_14) break;
                }
            }
            // Puts the object address in r2 and reloads the spilled registers from the same slots
            // the prologue used.
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Initialises the object at r4 and returns its address in r2. It pushes the object onto a
        /// global singly linked list: the old head from 4784128+9384 goes into object+0, and the
        /// object becomes the new head. The counter at 4784128+9388 goes into object+8 and is
        /// stored back plus one; for example, a counter of 5 leaves 5 in object+8 and 6 in the
        /// global.
        /// </summary>
        public static unsafe void sub_00220308(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00220308, ctx, ram)) return;
            // Only r16 and r31 are spilled, in a 144-byte frame.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            ctx->SetS32(6, 4784128);
            // Both globals are read into r3 and r4 before any store, so the old counter and head
            // are captured before the object replaces them.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 9388u));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, 4980736);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 9384u));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + -14304);
            // object+12 is written twice; the second value, 4980736 - 14336, is the one left at
            // return.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            ctx->SetS32(7, ctx->GetS32(16) + 8256);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + -14336);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 9388u, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(16) + 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 9384u, ctx->GetU32(16));
            ctx->SetS32(3, ctx->GetS32(16) + 8240);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            ctx->SetS32(8, ctx->GetS32(16) + 8288);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(16) + 8272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
            ctx->SetS32(9, ctx->GetS32(16) + 8304);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            ctx->SetS32(10, ctx->GetS32(16) + 8328);
            // The blocks at offsets 24, 8240, 8256, 8272, 8288, 8304 and 8328 each get their words
            // at +0, +4 and +8 cleared, through the pointers prepared in r4, r3, r7, r2, r8, r9
            // and r10.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
            ctx->SetS32(6, (int)(short)64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 8344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8240u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8256u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8272u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8288u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8304u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8320u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8324u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8328u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetU32(0));
            ctx->SetU64(31, 2229236u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8408u, ctx->GetU32(0));
            // sub_0047C480 is called with object+8344 in r4, 0 in r5 and 64 in r6, after the last
            // field store at object+8408.
            sub_0047C480(ctx, ram);
            // The object address is taken from r16, which this frame saved and still holds it
            // after the call.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes two arguments in r4 and r5, kept in r20 and r19, and returns in r2 the result of
        /// sub_00257648. It first runs sub_0021E950 and sub_0024F9D8 on global values. It then
        /// walks the list that starts at r20+40 and continues through each node's +184 field,
        /// making one indirect call per node and a further helper sequence when a word reached from
        /// the node is nonzero. It ends with sub_001DF790, sub_00257648, sub_001DF7B0, sub_00262B80
        /// and an indirect call taken from the object that r19+12 points to.
        /// </summary>
        public static unsafe void sub_00220408(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00220408, ctx, ram)) return;
            // A 256-byte frame saves r16 through r23 and r31; sp+0 to sp+8 and the area from sp+32
            // up serve as scratch for the helpers.
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
            // The offset 4294944412 wraps modulo 2^32, so this reads 22884 bytes below 5308416.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
            ctx->SetS32(16, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
            // r23 keeps 5308416 so the word 22868 bytes below it can be reread inside the loop
            // after the calls.
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2229332u);
            // The word at 4784128+9408 stays in r21 until it becomes the r8 argument of
            // sub_00257648.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9408u));
            sub_0021E950(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944428u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetS32(4, ctx->GetS32(4) + 384);
            // r18 holds the word at offset 60 of the object pointed to by 5308416+20136; it goes
            // to sub_0024F9D8 now and to sub_0024FA20 for each qualifying node.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
            ctx->SetU64(31, 2229360u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0024F9D8(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 40u));
            // A zero at r20+40 means an empty list and skips straight to the trailing calls.
            var predTaken_16 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(22, ctx->GetS32(29) + 32);
            if (!predTaken_16)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                do
                {
                    // Each node's word at +80 points to a block; its halfword at 264 is a signed
                    // amount added to the node address to form r4, and its word at 268 is the call
                    // target.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 264u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 268u));
                    var tgt_18 = ctx->GetU32(3);
                    ctx->SetU64(31, 2229392u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(((uint)tgt_18), ctx, ram);
                    // After the call, node+236 leads through +56 to a word at +192; when that word
                    // is zero, the helper sequence for this node is skipped.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
                    var predTaken_19 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!predTaken_19)
                    {
                        // The words at sp+0 to sp+8 are zeroed before sub_00243B88 gets sp and 1;
                        // then sub_003168B8 receives r16 and the same sp.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 2229432u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                        sub_00243B88(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2229444u);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003168B8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944428u));
                        ctx->SetS32(7, 1);
                        // sub_0024FA20 receives the global 22868 below 5308416 plus 384 in r4, the
                        // first word pointed to by sp+0 in r5, r18 in r6 and 1 in r7.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                        ctx->SetU64(31, 2229472u);
                        ctx->SetS32(4, ((int)(ctx->GetS32(4) + 384)));
                        sub_0024FA20(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u));
                        var cmp_else_20 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (!cmp_else_20)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            while (true)
                            {
                                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u));
                                var cmp_else_21 = ctx->GetU64(2) == ctx->GetU64(0);
                                if (cmp_else_21)
                                {
                                    break;
                                }
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                            }
                        }
                        // When sp+0 holds a nonzero pointer at this point, it is handed to
                        // sub_003C0540 in r4.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                        var cmp_else_22 = ctx->GetU64(4) == ctx->GetU64(0);
                        if (!cmp_else_22)
                        {
                            ctx->SetU64(31, 2229540u);
                            sub_003C0540(ctx, ram);
                        }
                    }
                    // The next node comes from node+184; a zero there ends the walk.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                    var pred_23 = ctx->GetU64(17) == ctx->GetU64(0);
                    if (pred_23) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                } while (true);
            }
            ctx->SetU64(31, 2229560u);
            sub_001DF790(ctx, ram);
            // r6 is built from this upper half and lower bits OR-ed in two lines below; r8 gets
            // the saved global, r4 and r5 the original arguments, and r7 gets 1.
            ctx->SetS32(6, 1331822592);
            ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(7, (int)(short)1);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2229588u);
            ctx->SetU64(6, ctx->GetU64(6) | 27213u);
            sub_00257648(ctx, ram);
            // The sub_00257648 result is moved to r16 before the next call so that it can be
            // returned in r2 at the end.
            ctx->SetU64(31, 2229596u); ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001DF7B0(ctx, ram);
            // sub_00262B80 is given sp+32, sp+40 and 64; sp+32, held in r22, is also the r8
            // argument of the final indirect call.
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetS32(5, ctx->GetS32(29) + 40);
            ctx->SetU64(31, 2229612u);
            ctx->SetS32(6, (int)(short)64);
            sub_00262B80(ctx, ram);
            // The final target is the word at offset 252 of the object pointed to by r19+12, and
            // r4 is r19 plus the signed halfword at offset 248 of that object. r5 is 0, r7 and r9
            // are 1, and r6 is composed like the earlier constant.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(6, 1146421248);
            ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248u));
            ctx->SetU64(6, ctx->GetU64(6) | 19792u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
            ctx->SetS32(7, (int)(short)1);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            var tgt_24 = ctx->GetU32(2);
            ctx->SetU64(31, 2229656u);
            ctx->SetS32(9, (int)(short)1);
            RuntimeDispatcher.CallIndirect(((uint)tgt_24), ctx, ram);
            // Returns the saved sub_00257648 result and reloads the spilled registers before
            // raising r29 by 256.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
